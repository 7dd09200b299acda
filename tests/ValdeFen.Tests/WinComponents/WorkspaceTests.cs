/*
 * Drives the ribbon's workspace jobs against a table shown in an MDI child of RibbonTests.Host.
 * ShowTable builds the series, the host and the table. It then calls BaseComp's
 * TableView_Activated by reflection, as window activation would, so that the menu works on this
 * table's data set. Editor finds the live editor of a ribbon edit item by matching its repository
 * item. Answer fills in the change-log, time-selection and point-properties dialogs. Most tests
 * check the grid's value column after each action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using ValdeFen.ApplStructure;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.Properties;
using ValdeFen.WinComponents.Message;
using ValdeFen.WinComponents.Table;
using Xunit;
using ZedGraph;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The workspace jobs of the ribbon: time range, reload, remove a series, workspaces, the calculator.</summary>
	[Collection("GlobalAPI")]
	public class WorkspaceTests
	{

		/// <summary>The editor of the ribbon's item objItem, as the user types into it.</summary>
		static BaseEdit Editor(Form objHost, string szItem)
		{
			// The in-place editor shares this repository item as its Properties, which is how it
			// is matched.
			RepositoryItem objEdit = ViewTests.Field<BarEditItem>(BaseComp.Menu, szItem).Edit;
			// Searches the controls that GraphToolTests.All yields for an editor hosted in a
			// ToolStrip. First throws if no editor uses the item.
			return GraphToolTests.All(objHost).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<ToolStripControlHost>()).Select(h => h.Control).OfType<BaseEdit>().First(c => c.Properties == objEdit);
		}

		/// <summary>Answers the change log question with a comment, the reload dialog with 10:10-10:30, the MP properties by loading the first workspace.</summary>
		static IDisposable Answer(Form objHost) => RibbonTests.Answer(objHost, f =>
		{
			// A dialog that holds none of these three controls is not handled here.
			// RibbonTests.Answer closes it after 30 seconds.
			PopUpMessageComp objPopUp = f.Controls.OfType<PopUpMessageComp>().SingleOrDefault();
			UC_WorkspaceTimeSelection objSel = f.Controls.OfType<UC_WorkspaceTimeSelection>().SingleOrDefault();
			DetailedMPProperties objProps = f.Controls.OfType<DetailedMPProperties>().SingleOrDefault();
			if (objPopUp != null)
			{
				ViewTests.Field<TextEdit>(objPopUp, "edtUserEntry").Text = "test";
				objPopUp.btnLeft.PerformClick();
			}
			else if (objSel != null)
			{
				// 10:10 to 10:30 covers three rows, with values 1.5, 2 and 1.5.
				objSel.StartDate = new DateTime(2024, 5, 1, 10, 10, 0);
				objSel.StopDate = new DateTime(2024, 5, 1, 10, 30, 0);
				ViewTests.Field<SimpleButton>(objSel, "btnLoad").PerformClick();
			}
			else if (objProps != null)
			{
				ViewTests.Field<ListBoxControl>(objProps, "lcWorkspaces").SelectedIndex = 0;
				ViewTests.Field<SimpleButton>(objProps, "btnLoadWS").PerformClick();
			}
		});

		static MSDataSet ShowTable(out MeasurementSeries objMS, out RibbonForm objHost, out GridControl objGrid)
		{
			// The API is created here, so each test that uses this helper starts from a fresh one.
			objMS = ViewTests.CreateSeries(TestApi.Create(), out MeasurementPoint objMP);
			objHost = RibbonTests.Host();
			XtraForm objForm = new XtraForm { MdiParent = objHost };
			TableView objTable = ViewTests.ShowTable(objForm, objMS, objMP);
			objGrid = ViewTests.Field<GridControl>(objTable, "gcMSData");
			typeof(BaseComp).GetMethod("TableView_Activated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(BaseComp.Menu, new object[] { objForm, EventArgs.Empty });
			return objTable.MSDataSet;
		}

		[Fact]
		public void TimeRangeButtonsAndEditorsMoveTheTable()
		{
			MSDataSet objDS = ShowTable(out MeasurementSeries objMS, out RibbonForm objHost, out GridControl objGrid);
			using (objHost)
			{
				// the user sets the stop time to 10:20 (the ribbon's time editor)
				Editor(objHost, "rbbeStopTime").EditValue = new DateTime(2024, 5, 1, 10, 20, 0);
				// Start 10:00 and stop 10:20 give the rows at 10:00, 10:10 and 10:20.
				Assert.Equal(new[] { 1, 1.5, 2 }, ViewTests.Column(objGrid, 1));
				// The range moves forward to 10:20–10:40 (values 2, 1.5 and 3). The new range
				// starts at the old stop.
				RibbonTests.Click("barButtonItem2_ItemClick");
				Assert.Equal(new[] { 2, 1.5, 3 }, ViewTests.Column(objGrid, 1));
				// The range goes back to 10:00–10:20.
				RibbonTests.Click("btnPrevTimeRange_ItemClick");
				Assert.Equal(new[] { 1, 1.5, 2 }, ViewTests.Column(objGrid, 1));
				// With the last duration in the list, all six rows are expected.
				Editor(objHost, "rbbeDuration").EditValue = ((ComboBoxEdit)Editor(objHost, "rbbeDuration")).Properties.Items.Cast<object>().Last();
				Assert.Equal(6, ViewTests.Column(objGrid, 1).Length);
			}
		}

		[Fact]
		public void ReloadReadsTheChosenPeriod()
		{
			MSDataSet objDS = ShowTable(out MeasurementSeries objMS, out RibbonForm objHost, out GridControl objGrid);
			using (objHost)
			using (Answer(objHost))
			{
				RibbonTests.Click("btnReload_ItemClick");
				Assert.Equal(new DateTime(2024, 5, 1, 10, 10, 0), objDS.SelectedStart);
				Assert.Equal(new[] { 1.5, 2, 1.5 }, ViewTests.Column(objGrid, 1));
			}
		}

		[Fact]
		public void DeleteActiveSeriesRemovesItFromTheWorkspace()
		{
			MSDataSet objDS = ShowTable(out MeasurementSeries objMS, out RibbonForm objHost, out GridControl objGrid);
			using (objHost)
			{
				// Afterwards the data set holds no series.
				RibbonTests.Click("btnDeleteActiveMS_ItemClick");
				Assert.Empty(objDS.MSCollection);
			}
		}

		[Fact]
		public void WorkspaceIsSavedAtCloseAndRestored()
		{
			MSDataSet objDS = ShowTable(out MeasurementSeries objMS, out RibbonForm objHost, out GridControl objGrid);
			ValdeFenAPI objApi = ValdeFenAPI.GlobalAPI;
			MeasurementPoint objMP = objDS.RootMP;
			using (objHost)
			using (Answer(objHost))
			{
				// as the series dropped onto the table does; then the graph of the same series
				objGrid.FindForm().Tag = objDS.ActiveWorkspaceComponent;
				objDS.ActiveWorkspaceComponent.HostMP = objMP;
				// Opens a graph of the same series beside the table.
				RibbonTests.Click("btnOpenSyncGraph_ItemClick");
				// Close workspace uses the selected point.
				objApi.selectedProject.SelectedMP = objMP;
				// Answer fills in the change-log comment. Afterwards all windows are closed and
				// one workspace is stored for the point.
				RibbonTests.Click("btnCloseWorkspace_ItemClick");
				Assert.Empty(objHost.MdiChildren);
				Assert.Single(objApi.ReadWorkspaces(objMP));

				// Answer selects the first workspace in the point's properties dialog, which
				// brings back both the graph and the table.
				RibbonTests.Click("btnRestoreWorkspace_ItemClick");
				GraphicPlot objGraph = objHost.MdiChildren.SelectMany(f => f.Controls.OfType<GraphicPlot>()).Single();
				CurveItem objCurve = objGraph.zedGraphControl1.MasterPane.PaneList.SelectMany(p => p.CurveList).Single();
				Assert.Equal(new[] { 1, 1.5, 2, 1.5, 3, 4 }, Enumerable.Range(0, objCurve.Points.Count).Select(i => objCurve.Points[i].Y));
				TableView objTable = objHost.MdiChildren.SelectMany(f => f.Controls.OfType<TableView>()).Single();
				Assert.Equal(new[] { 1, 1.5, 2, 1.5, 3, 4 }, ViewTests.Column(ViewTests.Field<GridControl>(objTable, "gcMSData"), 1));

				// a new table of the point beside the restored windows is a second workspace (the active one)
				Guid nRestored = objApi.ReadWorkspaces(objMP).Single().ID;
				XtraForm objNewForm = new XtraForm { MdiParent = objHost };
				MSDataSet objNewDS = ViewTests.ShowTable(objNewForm, objMS, objMP).MSDataSet;
				objNewForm.Tag = objNewDS.ActiveWorkspaceComponent;
				objNewDS.ActiveWorkspaceComponent.HostMP = objMP;

				// the restored windows belong to the point: Close workspace closes them again, and keeps both workspaces, each its own
				RibbonTests.Click("btnCloseWorkspace_ItemClick");
				Assert.Empty(objHost.MdiChildren);
				List<Workspace> cobjKept = objApi.ReadWorkspaces(objMP);
				// The workspace IDs are sorted on both sides, so the order of storage does not
				// matter.
				Assert.Equal(new[] { nRestored, objNewDS.WorkSpace.ID }.OrderBy(n => n), cobjKept.Select(ws => ws.ID).OrderBy(n => n));
				// The restored workspace keeps its two windows, and the new table's workspace has
				// one.
				Assert.Equal(2, cobjKept.Single(ws => ws.ID == nRestored).NumComponents);
				Assert.Equal(1, cobjKept.Single(ws => ws.ID == objNewDS.WorkSpace.ID).NumComponents);
			}
		}

		[Fact]
		public void EmptyCalculatorOpens()
		{
			TestApi.Create();
			using (RibbonForm objHost = RibbonTests.Host())
			{
				// Expects exactly one child window, with the calculator as its first control.
				RibbonTests.Click("btnEmptyCalc_ItemClick");
				Assert.IsType<ValdeFen.WinComponents.Calculation.CalcView>(objHost.MdiChildren.Single().Controls[0]);
			}
		}
	}
}
