using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.MSPeriodAlignment;
using ValdeFen.WinComponents.Table;
using ValdeFen.WinComponents.WorkCompStatistic;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The tools of the table: interval statistic, period alignment, calculator, add value, as the ribbon starts them.</summary>
	[Collection("GlobalAPI")]
	public class TableToolTests
	{
		/// <summary>Answers the modal dialog that holds a T (sets its text box, clicks OK); closes message boxes.</summary>
		static IDisposable Answer<T>(string szEdit, string szText, string szButton = "btnOK") where T : Control
		{
			// Only message boxes and dialogs holding a T are handled. Message boxes are closed
			// unanswered.
			return OnlineTests.Answer(f => f.GetType().Name == "MessageBoxForm" || f.Controls.OfType<T>().Any(), f =>
			{
				T objDialog = f.Controls.OfType<T>().FirstOrDefault();
				if (objDialog == null)
					f.Close();
				else
				{
					// A null szEdit keeps the text the dialog offers, for example a proposed name.
					if (szEdit != null)
						ViewTests.Field<TextEdit>(objDialog, szEdit).Text = szText;
					ViewTests.Field<Button>(objDialog, szButton).PerformClick();
				}
			});
		}

		/// <summary>The view T in a window that BaseComp opened in its main window (shown here).</summary>
		static T Child<T>() where T : Control
		{
			// The hidden host form that CreateSeries gave the menu. It is shown, and messages are
			// pumped, so that its MDI children exist. Single requires exactly one such view.
			Form objHost = ViewTests.Field<Form>(BaseComp.Menu, "m_objHostForm");
			objHost.Show();
			Application.DoEvents();
			return objHost.MdiChildren.SelectMany(f => f.Controls.OfType<T>()).Single();
		}

		[Fact]
		public void IntervalStatisticIsSavedShownAndRemoved()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			using (OnlineTests.CloseMessageBoxes())
			{
				TableView objTable = ViewTests.ShowTable(objForm, objMS, objMP);
				StatisticView objStat = new StatisticView(objForm, objTable.MSDataSet, ((IWorkingComponent)objTable).ContainerID, Guid.Empty);
				objTable.MSDataSet.ActiveComponent = objStat;
				// the hour 10:00 - 11:00 selected
				objTable.MSDataSet.SelectedStop = new DateTime(2024, 5, 1, 11, 0, 0);
				typeof(StatisticView).GetMethod("btnCalculateInterval_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objStat, new object[] { null, null });
				Assert.Single(((DataTable)ViewTests.Field<GridControl>(objStat, "gcStaInterval").DataSource).Rows);
				// The save-as dialog is answered with "save to project", which puts the statistic
				// into the point.
				using (Answer<ValdeFen.WinComponents.Message.ExportSaveAs>(null, null, "btnSaveToProject"))
					RibbonTests.Click("btnSaveIntervalStatistic_ItemClick");
				IntervalStatistic objIS = objMP.IStatistic.Single();
				Assert.Equal("Statistic.nis", objIS.FileName);

				BaseComp.Menu.CreateNewISView(string.Empty, null, objMP, objIS, Guid.Empty);
				DataTable objShown = (DataTable)ViewTests.Field<GridControl>(Child<IntervalStatisticView>(), "gcIntervalStatistic").DataSource;
				// the hour's average of 1.5, 2, 1.5, 3, 4 (the value at 10:00 belongs to the hour before)
				Assert.Equal("2.400", objShown.Rows.Cast<DataRow>().Single()["Level_Avg [m]"]);

				// Given the name of a statistic already in the point, it removes the statistic and
				// its file under Hour.
				objMP.AddIS2MP(objIS.FileName);
				Assert.Empty(objMP.IStatistic);
				Assert.False(System.IO.File.Exists(System.IO.Path.Combine(objMP.ISFolder, "Hour", objIS.FileName)));
			}
		}

		[Fact]
		public void PeriodAlignmentResamplesTheSeriesAndUndoRestoresIt()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			{
				TableView objTable = ViewTests.ShowTable(objForm, objMS, objMP);
				GridControl objGrid = ViewTests.Field<GridControl>(objTable, "gcMSData");
				// the main menu knows the window's data set as when it opened the window (InitWorkingComponent)
				objApi.Notify_AddMSDataSet2BaseCollection(this, objTable.MSDataSet);
				using (Answer<MSPeriodAlignment>("edtPeriod", "20"))
					RibbonTests.Click("btnPeriodAlignment_ItemClick");
				// 20-minute means at 10:20 and 10:40 of the values after the full periods' starts
				Assert.Equal(new double[] { 1.75, 2.25 }, ViewTests.Column(objGrid, 1));
				Assert.Equal(new DateTime(2024, 5, 1, 10, 40, 0), ((DataTable)objGrid.DataSource).Rows[1][0]);

				ViewTests.Undo(objApi);
				// One undo brings back all six original rows.
				Assert.Equal(new double[] { 1, 1.5, 2, 1.5, 3, 4 }, ViewTests.Column(objGrid, 1));
			}
		}

		[Fact]
		public void CalculatorComputesASeriesFromAnother()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			using (OnlineTests.CloseMessageBoxes())
			{
				MSDataSet objDS = ViewTests.ShowTable(objForm, objMS, objMP).MSDataSet;
				BaseComp.Menu.CreateNewCalcView(string.Empty, objDS, null, objDS.ActiveContainer, Guid.Empty);
				CalcView objCalc = Child<CalcView>();
				// The left side names the result series, and Level on the right is the series'
				// name.
				ViewTests.Field<TextEdit>(objCalc, "edtFormula").Text = "Twice = Level * 2";
				ViewTests.Field<SimpleButton>(objCalc, "btnCalculate").PerformClick();
				// the result joins the container as a series of its own
				MeasurementSeries objTwice = objDS.GetWCContainer(objDS.ActiveContainer).Curves.Single(c => c.ShortName == "Twice").LinkedMS;
				// Each of 1, 1.5, 2, 1.5, 3, 4 doubled.
				Assert.Equal(new double[] { 2, 3, 4, 3, 6, 8 }, Enumerable.Range(0, 6).Select(i => ViewTests.Value(objTwice, objDS, i)).ToArray());

				// saved under the name the dialog offers (change log comment, "Save Twice as"), it is a series of the point, also when the
				// project is read again, and no longer changed
				using (Answer<ValdeFen.WinComponents.Message.PopUpMessageComp>(null, null, "btnLeft"))
					RibbonTests.Click("btnSave_ItemClick");
				Assert.False(objDS.IsAnyDataChanged);
				// a second result saved under a name of its own is that one series, not changed either
				ViewTests.Field<TextEdit>(objCalc, "edtFormula").Text = "Half = Level / 2";
				ViewTests.Field<SimpleButton>(objCalc, "btnCalculate").PerformClick();
				using (Answer<ValdeFen.WinComponents.Message.PopUpMessageComp>("edtUserEntry", "Halved", "btnLeft"))
					RibbonTests.Click("btnSave_ItemClick");
				Assert.False(objDS.IsAnyDataChanged);
				// a third result whose save is declined when the workspace closes (change log and "Save Third as" cancelled) leaves
				// no series behind, in the point nor when the project is read again
				ViewTests.Field<TextEdit>(objCalc, "edtFormula").Text = "Third = Level * 3";
				ViewTests.Field<SimpleButton>(objCalc, "btnCalculate").PerformClick();
				Assert.Contains(objMP.MS_List, ms => ms.Name == "Third");
				((WorkspaceComponent)objCalc.FindForm().Tag).HostMP = objMP;
				objApi.selectedProject.SelectedMP = objMP;
				// btnRight declines both the change-log question and the "Save Third as" question.
				using (Answer<ValdeFen.WinComponents.Message.PopUpMessageComp>(null, null, "btnRight"))
					RibbonTests.Click("btnCloseWorkspace_ItemClick");
				Assert.True(objCalc.IsDisposed);
				Assert.DoesNotContain(objMP.MS_List, ms => ms.Name == "Third");
				// Read again from the project path, apart from the objMP still in memory.
				MeasurementPoint objReadMP = objApi.ReadProject(objMP.RootProject.ProjectPath).MP_List.Single();
				MeasurementSeries objRead = objReadMP.MS_List.Single(ms => ms.Name == "Twice");
				Assert.Equal(new double[] { 2, 3, 4, 3, 6, 8 }, objRead.GetData(Guid.Empty, objRead.Start, objRead.Stop, false).AsEnumerable().Select(r => r.Field<double>("Data")));
				objRead = objReadMP.MS_List.Single(ms => ms.Name == "Halved");
				// The half series is stored only under the name typed into the dialog.
				Assert.Equal(new double[] { 0.5, 0.75, 1, 0.75, 1.5, 2 }, objRead.GetData(Guid.Empty, objRead.Start, objRead.Stop, false).AsEnumerable().Select(r => r.Field<double>("Data")));
				Assert.DoesNotContain(objReadMP.MS_List, ms => ms.Name == "Half");
				Assert.DoesNotContain(objReadMP.MS_List, ms => ms.Name == "Third");
			}
		}

		[Fact]
		public void AddValueAddsAPointToTheTablesSeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			{
				TableView objTable = ViewTests.ShowTable(objForm, objMS, objMP);
				GridControl objGrid = ViewTests.Field<GridControl>(objTable, "gcMSData");
				// the first row focused: the value goes a minute after it, 10:01
				using (Answer<AddNewDataValue>("edtValue", "5"))
					RibbonTests.Click("btnAddDataPoint_ItemClick");
				objMS.GetValueByDateTimeStamp(new DateTime(2024, 5, 1, 10, 1, 0), objTable.MSDataSet.WorkSpace.ID, out double dValue);
				Assert.Equal(5, dValue);
				// The new value sits between the 10:00 and 10:10 rows.
				Assert.Equal(new double[] { 1, 5, 1.5, 2, 1.5, 3, 4 }, ViewTests.Column(objGrid, 1));
			}
		}
	}
}
