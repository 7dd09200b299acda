/*
 * Tests for the graph, table and statistic views over one series of six values, plus the helpers
 * the other view tests share. Each test calls TestApi.Create, then CreateSeries, then ShowTable or
 * builds a view itself. CreateSeries makes a fresh global BaseComp menu, opens project P1 with
 * point MP1, and lets AddSeries write and save the values. ShowTable connects a TableView's data
 * set as the main window does. Field reads controls through reflection, Column and Value read
 * values back from the grid and the series, and Undo waits for the undo entry before clicking the
 * ribbon's Undo.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.Table;
using ValdeFen.WinComponents.WorkCompStatistic;
using Xunit;
using ZedGraph;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The graph, table and statistics views of a working series.</summary>
	[Collection("GlobalAPI")]
	public class ViewTests
	{
		/// <summary>
		/// The series' values at 10-minute steps: 10:00 is 1, 10:10 is 1.5, and so on to 10:50 at
		/// 4. Every expected number in these tests is derived from them, such as the average 13 / 6
		/// = 2.167.
		/// </summary>
		static readonly double[] s_adValues = { 1, 1.5, 2, 1.5, 3, 4 };

		/// <summary>
		/// Fields are looked up on the runtime type, public or not. A private field declared in a
		/// base class is not found, and then GetValue on the null FieldInfo throws a
		/// NullReferenceException.
		/// </summary>
		internal static T Field<T>(object objOwner, string szName)
		{
			return (T)objOwner.GetType().GetField(szName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(objOwner);
		}

		/// <summary>Clicks the main menu's Undo once the undo list holds an action.</summary>
		internal static void Undo(ValdeFenAPI objApi)
		{
			// Polls for up to 30 seconds, pumping the message loop, until the undo list holds an
			// action at its current key. After the timeout the click happens anyway.
			for (DateTime objEnd = DateTime.Now.AddSeconds(30); objApi.ValdeFenUndoThread.GetUndoActionByIndex(objApi.ValdeFenUndoThread.CurrentUndoKey) == null && DateTime.Now < objEnd; System.Threading.Thread.Sleep(20))
				Application.DoEvents();
			// Goes through BaseComp.Menu by reflection, so a menu must already be set, as
			// CreateSeries does.
			RibbonTests.Click("btnUndo_ItemClick");
		}

		/// <summary>A working series with 10-minute values from 1.5.2024 10:00, in a measurement point of an open project.</summary>
		internal static MeasurementSeries CreateSeries(ValdeFenAPI objApi, out MeasurementPoint objMP)
		{
			objApi.AppSetting.UpdateApplicationComponents(Config.ValdeFenVersion.Professional);
			// This hidden MDI host becomes the global menu that RibbonTests.Click uses. It is
			// replaced each time a series is created.
			BaseComp.Menu = new BaseComp(new RibbonForm { IsMdiContainer = true }, new DockManager());
			Project objProject = new Project("P1", "");
			objApi.CreateProjectRepository(objProject);
			// AddSeries reads activeProject, so this must come before it.
			objApi.activeProject = objApi.selectedProject = objProject;
			objMP = new MeasurementPoint { Name = "MP1" };
			objApi.vCreateMPRepository(objProject, null, objMP);
			return AddSeries(objApi, objMP, "Level");
		}

		/// <summary>A working series in m named szName with CreateSeries' values, in objMP of the active project.</summary>
		internal static MeasurementSeries AddSeries(ValdeFenAPI objApi, MeasurementPoint objMP, string szName)
		{
			MeasurementSeries objMS = new MeasurementSeries { Name = szName, Type = Config.MeasurmentSeriesContainer.Working, Unit = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m") };
			objApi.vCreateMSRepository(objApi.activeProject, objMP, objMS);
			// Each row holds a time stamp, a value and the Config.IsOrgValue flag. The loop gives
			// six rows, from 10:00 to 10:50.
			DataTable objTable = MSUtilities.GetEmptyTable();
			for (int i = 0; i < s_adValues.Length; i++)
				objTable.Rows.Add(new DateTime(2024, 5, 1, 10, 0, 0).AddMinutes(10 * i), s_adValues[i], Config.IsOrgValue);
			// ImportAcitve is set only around SetData and vSave and is cleared again before
			// returning.
			objMS.ImportAcitve = true;
			objMS.SetData(Guid.Empty, objTable, false);
			// Start and Stop of both the point and the series are set to the first and last row's
			// time stamps.
			objMP.Start = objMS.Start = new DateTime(2024, 5, 1, 10, 0, 0);
			objMP.Stop = objMS.Stop = new DateTime(2024, 5, 1, 10, 50, 0);
			objMS.DataChanged = true;
			objMS.vSave(Guid.Empty);
			objMS.ImportAcitve = false;
			return objMS;
		}

		/// <summary>A table view in objForm showing objMS, as the program joins it.</summary>
		internal static TableView ShowTable(XtraForm objForm, MeasurementSeries objMS, MeasurementPoint objMP)
		{
			TableView objTable = new TableView(objForm, null, Guid.Empty, Guid.Empty);
			MSDataSet objDS = objTable.MSDataSet;
			// The active component and container are set before AddSeries, which receives the same
			// container ID.
			objDS.ActiveComponent = objTable;
			objDS.ActiveContainer = ((IWorkingComponent)objTable).ContainerID;
			// The selected and displayed range equal the series' range, so all six rows are shown.
			objDS.SelectedStart = objDS.DisplayStart = objMS.Start;
			objDS.SelectedStop = objDS.DisplayStop = objMS.Stop;
			objDS.AddComponentToList(Config.MSDataSetComponents.Table, objTable, objMP, "");
			objDS.AddSeries(objMS, true, ((IWorkingComponent)objTable).ContainerID);
			// the main window makes the data set of the window that turns active the menu's current one
			ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(objTable, objDS);
			// The view was built with objForm, and this check keeps it from being added a second
			// time.
			if (!objForm.Controls.Contains(objTable))
				objForm.Controls.Add(objTable);
			objForm.Show();
			return objTable;
		}

		internal static double[] Column(GridControl objGrid, int nColumn)
		{
			// Column 0 holds the time stamp and column 1 the value. Each cell is converted to
			// double.
			return ((DataTable)objGrid.DataSource).AsEnumerable().Select(r => Convert.ToDouble(r[nColumn])).ToArray();
		}

		internal static double Value(MeasurementSeries objMS, MSDataSet objDS, int nIndex)
		{
			// Index i maps to 10:00 plus 10·i minutes; for example, 2 is 10:20, whose value starts
			// at 2. The value is read in the data set's workspace, so edits made there are
			// visible.
			objMS.GetValueByDateTimeStamp(new DateTime(2024, 5, 1, 10, 0, 0).AddMinutes(10 * nIndex), objDS.WorkSpace.ID, out double dValue);
			return dValue;
		}

		[Fact]
		public void GraphShowsTheSeriesCurve()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			{
				GraphicPlot objGraph = new GraphicPlot(objForm, null, Guid.Empty, true, Guid.Empty, Config.Scaling.Linear);
				MSDataSet objDS = objGraph.MSDataSet;
				objDS.SelectedStart = objDS.DisplayStart = objMS.Start;
				objDS.SelectedStop = objDS.DisplayStop = objMS.Stop;
				objDS.AddSeries(objMS, true, ((IWorkingComponent)objGraph).ContainerID);
				// Collects curves across every pane and expects exactly one.
				CurveItem objCurve = objGraph.zedGraphControl1.MasterPane.PaneList.SelectMany(p => p.CurveList).Single();
				Assert.Equal(s_adValues, Enumerable.Range(0, objCurve.Points.Count).Select(i => objCurve.Points[i].Y).ToArray());
			}
		}

		[Fact]
		public void TableShowsAndEditsTheSeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			{
				TableView objTable = ShowTable(objForm, objMS, objMP);
				GridControl objGrid = Field<GridControl>(objTable, "gcMSData");
				Assert.Equal(s_adValues, Column(objGrid, 1));

				// a value typed into the third row is written to the series
				GridView objView = Field<GridView>(objTable, "gvMSData");
				// Row 2 is 10:20. The value is typed as text, as the grid editor would pass it.
				objView.SetRowCellValue(2, objView.Columns[1], "7.25");
				Assert.Equal(7.25, Value(objMS, objTable.MSDataSet, 2));
				// Undo restores both the series and the grid row.
				Undo(objApi);
				Assert.Equal(2, Value(objMS, objTable.MSDataSet, 2));
				Assert.Equal(2.0, Column(objGrid, 1)[2]);

				// replace all in the column (from the find/replace dialog, with a cell of the table clicked)
				objGrid.CurrentCell = objGrid.Rows[0].Cells[1];
				// Rows 1 and 3 (10:10 and 10:30) hold 1.5 and become 2.75. Row 0 keeps 1.
				objApi.Notify_ReplaceAllInColumn(this, "1.5", "2.75", objView.Columns[1].Caption, objTable.MSDataSet.WorkSpace.ID);
				Assert.Equal(2.75, Value(objMS, objTable.MSDataSet, 1));
				Assert.Equal(2.75, Value(objMS, objTable.MSDataSet, 3));
				Assert.Equal(1, Value(objMS, objTable.MSDataSet, 0));

				// replace all in the table, then undo: that replace, then the one before
				objApi.Notify_AddMSDataSet2BaseCollection(this, objTable.MSDataSet);
				objApi.Notify_ReplaceAll(this, "2.75", "3.5", objTable.MSDataSet.WorkSpace.ID);
				Assert.Equal(3.5, Value(objMS, objTable.MSDataSet, 3));
				// Two undos step back through the two replaces in reverse order, ending at the
				// original 1.5.
				Undo(objApi);
				Assert.Equal(2.75, Value(objMS, objTable.MSDataSet, 3));
				Undo(objApi);
				Assert.Equal(1.5, Value(objMS, objTable.MSDataSet, 3));
			}
		}

		[Fact]
		public void StatisticsAverageTheSeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			{
				TableView objTable = ShowTable(objForm, objMS, objMP);
				StatisticView objStat = new StatisticView(objForm, objTable.MSDataSet, ((IWorkingComponent)objTable).ContainerID, Guid.Empty);
				DataTable objResult = (DataTable)Field<GridControl>(objStat, "gcStatistic").DataSource;
				// (1 + 1.5 + 2 + 1.5 + 3 + 4) / 6 with the unit's 3 decimal places
				Assert.Equal("2.167 [m]", objResult.Rows.Cast<DataRow>().Single()["Average"]);
			}
		}
	}
}
