/*
 * Tests that drive the graph window as a user would: through ribbon handlers called by name and
 * mouse handlers called by reflection, then reading the ZedGraph pane and the data set. ShowGraph
 * builds each graph in the same order, and the tests depend on it. First the display range is set,
 * then the series is added. Next the global API and the menu are told about the active data set,
 * and finally pending messages are pumped so the pane is laid out. SecondSeries writes a series
 * whose values are computed from s_adLevel, which lets the scatter and curve-selection tests
 * predict exact values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.Message;
using Xunit;
using ZedGraph;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The graph tools: zoom by mouse and its undo, the rule, the saved image, the scatter plot of two series.</summary>
	[Collection("GlobalAPI")]
	public class GraphToolTests
	{
		/// <summary>
		/// Time of the first sample; the zoom assertions and SecondSeries both count minutes from
		/// here.
		/// </summary>
		static readonly DateTime s_dtStart = new DateTime(2024, 5, 1, 10, 0, 0);
		/// <summary>
		/// One value per 10-minute step; the scatter test expects the level series from
		/// ViewTests.CreateSeries to hold exactly these values, in this order.
		/// </summary>
		static readonly double[] s_adLevel = { 1, 1.5, 2, 1.5, 3, 4 };

		/// <summary>A graph of objMS in objForm, joined as a series dropped onto it, and its window turned active.</summary>
		internal static GraphicPlot ShowGraph(XtraForm objForm, MeasurementSeries objMS, MeasurementPoint objMP)
		{
			GraphicPlot objGraph = new GraphicPlot(objForm, null, Guid.Empty, true, Guid.Empty, Config.Scaling.Linear);
			objForm.Controls.Add(objGraph);
			MSDataSet objDS = objGraph.MSDataSet;
			// The selected and displayed range both start as the whole series, so the graph opens
			// unzoomed; the zoom test's undo expects to return to exactly this range.
			objDS.SelectedStart = objDS.DisplayStart = objMS.Start;
			objDS.SelectedStop = objDS.DisplayStop = objMS.Stop;
			objDS.AddComponentToList(Config.MSDataSetComponents.Trend, objGraph, objMP, "");
			objDS.AddSeries(objMS, true, ((IWorkingComponent)objGraph).ContainerID);
			// The form's Tag is set before the activation call below, which is handed this form.
			objForm.Tag = objDS.ActiveWorkspaceComponent;
			ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(objGraph, objDS);
			objForm.Show();
			BaseComp.Menu.GraphicView_Activated(objForm, EventArgs.Empty);
			// Pumps pending messages so the pane is drawn and Chart.Rect has its laid-out size
			// before a test reads it.
			Application.DoEvents();
			return objGraph;
		}

		/// <summary>
		/// Depth-first list of every descendant control, each placed before its own children; the
		/// root itself is left out.
		/// </summary>
		internal static IEnumerable<Control> All(Control objControl) => objControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		/// <summary>
		/// The lookup uses Control's protected handler, but Invoke dispatches virtually, so
		/// ZedGraphControl's override runs; coordinates are truncated to whole pixels.
		/// </summary>
		static void Mouse(Control objControl, string szHandler, float fX, float fY) =>
			typeof(Control).GetMethod(szHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)fX, (int)fY, 0) });

		[Fact]
		public void MouseZoomSetsTheTimeRangeAndUndoRestoresIt()
		{
			MeasurementSeries objMS = ViewTests.CreateSeries(TestApi.Create(), out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm { Size = new Size(800, 600) })
			{
				GraphicPlot objGraph = ShowGraph(objForm, objMS, objMP);
				MSDataSet objDS = objGraph.MSDataSet;
				GraphPane objPane = objGraph.zedGraphControl1.GraphPane;
				RectangleF objChart = objPane.Chart.Rect;
				// a rectangle over the middle half of the 10:00-10:50 axis
				Mouse(objGraph.zedGraphControl1, "OnMouseDown", objChart.Left + objChart.Width / 4, objChart.Top + 10);
				Mouse(objGraph.zedGraphControl1, "OnMouseMove", objChart.Left + objChart.Width * 3 / 4, objChart.Bottom - 10);
				Mouse(objGraph.zedGraphControl1, "OnMouseUp", objChart.Left + objChart.Width * 3 / 4, objChart.Bottom - 10);
				Assert.InRange(objDS.DisplayStart, s_dtStart.AddMinutes(11), s_dtStart.AddMinutes(14));
				Assert.InRange(objDS.DisplayStop, s_dtStart.AddMinutes(36), s_dtStart.AddMinutes(39));
				// Axis scale limits are OLE automation dates, so the data set's range and the axis
				// must agree exactly after the zoom.
				Assert.Equal(new[] { objDS.DisplayStart, objDS.DisplayStop }, new[] { DateTime.FromOADate(objPane.XAxis.Scale.Min), DateTime.FromOADate(objPane.XAxis.Scale.Max) });
				RibbonTests.Click("btnUndoLastZoom_ItemClick");
				Assert.Equal(new[] { objMS.Start, objMS.Stop }, new[] { objDS.DisplayStart, objDS.DisplayStop });
				Assert.Equal(new[] { objMS.Start, objMS.Stop }, new[] { DateTime.FromOADate(objPane.XAxis.Scale.Min), DateTime.FromOADate(objPane.XAxis.Scale.Max) });
			}
		}

		/// <summary>A second working series of the point in the level's unit, its values made from the level's.</summary>
		static MeasurementSeries SecondSeries(ValdeFenAPI objApi, MeasurementPoint objMP, MeasurementSeries objLevel, string szName, Func<double, double> fnValue)
		{
			// The new series takes the level's unit object, and its type is Working.
			MeasurementSeries objMS = new MeasurementSeries { Name = szName, Type = Config.MeasurmentSeriesContainer.Working, Unit = objLevel.Unit };
			objApi.vCreateMSRepository(objApi.activeProject, objMP, objMS);
			// One row per level value, at the same 10-minute steps, so both series share every
			// timestamp.
			DataTable objTable = MSUtilities.GetEmptyTable();
			for (int i = 0; i < s_adLevel.Length; i++)
				objTable.Rows.Add(s_dtStart.AddMinutes(10 * i), fnValue(s_adLevel[i]), Config.IsOrgValue);
			// SetData is bracketed by ImportAcitve true and then false; the ZRX export test writes
			// its data the same way.
			objMS.ImportAcitve = true;
			objMS.SetData(Guid.Empty, objTable, false);
			objMS.ImportAcitve = false;
			return objMS;
		}

		[Fact]
		public void ClickOnTheSecondCurveAnnouncesItOnceAsTheSelectedCurve()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objLevel = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			// a second series in the same unit, the first one mirrored
			MeasurementSeries objMirror = SecondSeries(objApi, objMP, objLevel, "Mirror", f => 6 - f);
			using (XtraForm objForm = new XtraForm { Size = new Size(800, 600) })
			{
				GraphicPlot objGraph = ShowGraph(objForm, objLevel, objMP);
				objGraph.MSDataSet.AddSeries(objMirror, true, ((IWorkingComponent)objGraph).ContainerID);
				Application.DoEvents();
				GraphPane objPane = objGraph.zedGraphControl1.GraphPane;
				// a click on the last curve (the second, on its own axis) at 10:20
				CurveItem objCurve = objPane.CurveList.Last();
				RectangleF objRect = objPane.Chart.Rect;
				// The chart's bottom and top pixels are mapped into values on the curve's own Y
				// axis, so the point's pixel height can be interpolated on that axis.
				objPane.ReverseTransform(new PointF(0, objRect.Bottom), false, objCurve.IsY2Axis, objCurve.YAxisIndex, out double dX, out double dBottom);
				objPane.ReverseTransform(new PointF(0, objRect.Top), false, objCurve.IsY2Axis, objCurve.YAxisIndex, out dX, out double dTop);
				// X comes from the X-axis transform; Y is interpolated linearly between bottom and
				// top, which holds for the linear scaling ShowGraph sets.
				PointF ptAt = new PointF(objPane.GeneralTransform(objCurve.Points[2].X, 0, CoordType.AxisXYScale).X,
					objRect.Bottom + (float)((objCurve.Points[2].Y - dBottom) / (dTop - dBottom)) * (objRect.Top - objRect.Bottom));
				// the first series chosen in the ribbon before the mouse mode
				BaseComp.Menu.rbbeActiveMS.EditValue = ((CurveSettings)objPane.CurveList.First().Tag).Name;
				// Colours are captured before the click so the test can check that none changed.
				Color[] aColors = objPane.CurveList.Select(c => c.Color).ToArray();
				// Puts the graph into its mouse mode before the click.
				RibbonTests.Click("btnUseZoom_ItemClick");
				List<CurveSettings> cAnnounced = new List<CurveSettings>();
				// The listener is attached only around the click and removed right after, so it
				// records only what the click announces.
				Delegate_SelectedCurveChanged objListener = (s, objCS) => cAnnounced.Add(objCS);
				objApi.Event_SelectedCurveChanged += objListener;
				Mouse(objGraph.zedGraphControl1, "OnMouseDown", ptAt.X, ptAt.Y);
				Mouse(objGraph.zedGraphControl1, "OnMouseUp", ptAt.X, ptAt.Y);
				objApi.Event_SelectedCurveChanged -= objListener;
				// Exactly one announcement, and it carries the clicked curve's settings.
				Assert.Equal(new[] { objCurve.Tag as CurveSettings }, cAnnounced);
				// This also checks that there are exactly two curves.
				Assert.Equal(new[] { false, true }, objPane.CurveList.Select(c => ((CurveSettings)c.Tag).IsActive));
				// the ribbon shows the clicked curve's colour and gives it to no other curve
				Assert.Equal(aColors, objPane.CurveList.Select(c => c.Color));
			}
		}

		[Fact]
		public void RuleValueBoxStaysInTheChart()
		{
			MeasurementSeries objMS = ViewTests.CreateSeries(TestApi.Create(), out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm { Size = new Size(800, 600) })
			{
				GraphPane objPane = ShowGraph(objForm, objMS, objMP).zedGraphControl1.GraphPane;
				RibbonTests.Click("btnActivateRule_ItemClick");
				// Single fails unless activating the rule added exactly one text object.
				TextObj objBox = objPane.GraphObjList.OfType<TextObj>().Single();
				// The box's location is converted to pixels in its own coordinate frame and must
				// lie inside the chart rectangle.
				Assert.True(objPane.Chart.Rect.Contains(objPane.GeneralTransform(objBox.Location.X, objBox.Location.Y, objBox.Location.CoordinateFrame)));
			}
		}

		[Fact]
		public void GraphImageIsSavedToFileAtTheGraphSize()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			string szPng = Path.Combine(objApi.AppSetting.AppDataPath, "graph.png");
			using (XtraForm objForm = new XtraForm { Size = new Size(640, 480) })
			using (OnlineTests.CloseMessageBoxes())
			using (OnlineTests.Answer(f => f.Controls.OfType<ExportSaveAs>().Any(), f =>
			{
				// Unticking open-after-export keeps the saved file from being opened once it is
				// written.
				ExportSaveAs objSaveAs = f.Controls.OfType<ExportSaveAs>().Single();
				ViewTests.Field<CheckBox>(objSaveAs, "cbOpenAfterExport").Checked = false;
				ViewTests.Field<Button>(objSaveAs, "btnSaveToDisc").PerformClick();
			}))
			using (OnlineTests.Answer(f => f.GetType().Name == "DialogForm", f =>
			{
				// The file dialog's editable combo box (not the DropDownList one) takes the target
				// path, and the accept button confirms it.
				f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = szPng;
				((Button)f.AcceptButton).PerformClick();
			}))
			{
				GraphicPlot objGraph = ShowGraph(objForm, objMS, objMP);
				RibbonTests.Click("btnSaveGraphFile_ItemClick");
				// the graph as shown: the control less its scroll bar
				ZedGraphControl objZed = objGraph.zedGraphControl1;
				// Image.FromFile keeps the file open until the image is disposed, so it is
				// disposed within the assertion's scope.
				using (Image objImage = Image.FromFile(szPng))
					Assert.Equal(new Size(objZed.ClientSize.Width, objZed.ClientSize.Height - objZed.Controls.OfType<HScrollBar>().Single().Height), objImage.Size);
			}
		}

		[Fact]
		public void ScatterPlotPairsTheTwoSeriesByTime()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objLevel = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			// a second series, linear in the first: flow = 2 level + 1
			MeasurementSeries objFlow = SecondSeries(objApi, objMP, objLevel, "Flow", f => 2 * f + 1);
			using (XtraForm objForm = new XtraForm { Size = new Size(640, 480) })
			using (OnlineTests.CloseMessageBoxes())
			using (OnlineTests.Answer(f => f.Modal, f => { }))
			{
				GraphicPlot objGraph = ShowGraph(objForm, objLevel, objMP);
				objGraph.MSDataSet.AddSeries(objFlow, true, ((IWorkingComponent)objGraph).ContainerID);
				// the ribbon's scatter button opens the axis choice (level on X, flow on Y); its button makes the scatter window
				RibbonTests.Click("btnOpenSyncScatter_ItemClick");
				// The axis choice opens in a docked panel, so it is found by searching every panel
				// of the menu's dock manager.
				ScatterSelection objSelection = ViewTests.Field<DockManager>(BaseComp.Menu, "m_objDockManger").Panels.Cast<DockPanel>().SelectMany(All).OfType<ScatterSelection>().Single();
				ViewTests.Field<SimpleButton>(objSelection, "btnCreateScatter").PerformClick();
				// The scatter window opens as an MDI child of the host form.
				ScatterPlot objScatter = ViewTests.Field<Form>(BaseComp.Menu, "m_objHostForm").MdiChildren.SelectMany(All).OfType<ScatterPlot>().Single();
				CurveItem objCurve = objScatter.zedScatterGraph.GraphPane.CurveList.Single();
				// X holds the level values in time order, so points are paired by timestamp rather
				// than sorted by value.
				Assert.Equal(s_adLevel, Enumerable.Range(0, objCurve.Points.Count).Select(i => objCurve.Points[i].X));
				// Y is rounded to six decimals so floating-point residue cannot break the exact
				// comparison.
				Assert.Equal(new[] { 3, 4, 5, 4, 7, 9.0 }, Enumerable.Range(0, objCurve.Points.Count).Select(i => Math.Round(objCurve.Points[i].Y, 6)));
			}
		}
	}
}
