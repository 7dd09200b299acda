using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ValdeFen.ApplStructure;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.CreateItem;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.Message;
using ValdeFen.WinComponents.Table;
using ValdeFen.WinComponents.WorkCompStatistic;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The main ribbon's jobs (project, series, workspace windows, redo), through BaseComp's handlers on a host form as the start joins them.</summary>
	[Collection("GlobalAPI")]
	public class RibbonTests
	{
		/// <summary>The host form with BaseComp's ribbon, shown, as the start (Program.CreateHost) joins them.</summary>
		internal static RibbonForm Host()
		{
			// The ribbon's handlers open their windows as MDI children of this form, and the tests
			// look for them in MdiChildren.
			RibbonForm objForm = new RibbonForm { IsMdiContainer = true };
			BaseComp objBaseComp = new BaseComp(objForm, new DockManager());
			objForm.Ribbon = objBaseComp.RibbonControl;
			// Click invokes the handlers on BaseComp.Menu, so the host's BaseComp must be the
			// static one.
			BaseComp.Menu = objBaseComp;
			// Hooked before Show so that BaseComp_Load runs when the form is first shown.
			objForm.Load += objBaseComp.BaseComp_Load;
			objForm.Show();
			return objForm;
		}

		/// <summary>
		/// Calls the private ribbon handler named szHandler with a null sender and null event args.
		/// A renamed handler makes GetMethod return null and the call throw.
		/// </summary>
		internal static void Click(string szHandler)
		{
			typeof(BaseComp).GetMethod(szHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(BaseComp.Menu, new object[] { null, null });
		}

		/// <summary>
		/// While it runs, answers each dialog but objHost once with objAnswer (after the timer's tick, so that the dialog's own
		/// message boxes get answered too) and closes message boxes; a dialog still open half a minute later is closed.
		/// </summary>
		internal static IDisposable Answer(Form objHost, Action<Form> objAnswer)
		{
			// Holds the time each dialog was first answered. A form found here is never answered
			// twice, and it is closed once 30 seconds have passed.
			Dictionary<Form, DateTime> cAnswered = new Dictionary<Form, DateTime>();
			// The timer ticks on the UI thread only while messages are pumped, by a modal dialog's
			// own loop or by DoEvents. Disposing the returned timer stops it.
			Timer objTimer = new Timer { Interval = 200, Enabled = true };
			objTimer.Tick += (s, e) =>
			{
				// Copied with ToList because closing a form changes Application.OpenForms while it
				// is being enumerated.
				foreach (Form objForm in Application.OpenForms.Cast<Form>().Where(f => f != objHost).ToList())
					if (objForm.GetType().Name == "MessageBoxForm" || cAnswered.ContainsKey(objForm) && cAnswered[objForm] < DateTime.Now.AddSeconds(-30))
						objForm.Close();
					else if (!cAnswered.ContainsKey(objForm))
					{
						cAnswered[objForm] = DateTime.Now;
						// Posted, so the answer runs after this tick returns. A modal box that the
						// answer opens runs its own loop, in which the timer keeps ticking.
						objForm.BeginInvoke(objAnswer, objForm);
					}
			};
			return objTimer;
		}

		[Fact]
		public void RibbonCreatesClosesAndOpensAProjectAndCreatesASeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			string szFile = Path.Combine(objApi.AppSetting.AppDataPath, "P1", "P1.niv");
			using (RibbonForm objForm = Host())
			using (Answer(objForm, f =>
			{
				// Series windows the ribbon opens are forms too, and must not be answered.
				if (f.IsMdiChild) return;
				CreateItem objDialog = f.Controls.OfType<CreateItem>().SingleOrDefault();
				// The series dialog needs a unit; "m" is checked against the read series below.
				if (objDialog is CreateMSItem)
					ViewTests.Field<ComboBoxEdit>(objDialog, "ddUnit").EditValue = "m";
				// P1 on the first new project. Once P1's file exists, the second new project (the
				// last step) is named P2.
				if (objDialog != null)
					objDialog.edtName.Text = objDialog is CreateProjectItem ? (File.Exists(szFile) ? "P2" : "P1") : "Level";
				else // the file dialog of open project
					f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = szFile;
				(objDialog?.btnCreate ?? f.Controls.OfType<Button>().First(b => b.Text == "Open")).PerformClick();
			}))
			{
				Click("btnNewProject_ItemClick");
				Assert.True(File.Exists(szFile));
				Project objProject = objApi.ProjectList.Single();
				Assert.Equal(("P1", objProject, objProject), (objProject.ProjectName, objApi.activeProject, objApi.selectedProject));

				objApi.vCreateMPRepository(objProject, null, objProject.SelectedMP = new MeasurementPoint { Name = "MP1" });
				Click("btnNewMS_ItemClick");
				Click("btnCloseProject_ItemClick");
				Assert.Empty(objApi.ProjectList);

				// the project is read again from its file in the background
				Click("btnLoadProject_ItemClick");
				// Polls for up to 30 seconds, pumping messages so that the background load can
				// finish and the dialogs keep being answered.
				for (DateTime objEnd = DateTime.Now.AddSeconds(30); objApi.ProjectList.Count == 0 && DateTime.Now < objEnd; System.Threading.Thread.Sleep(20))
					Application.DoEvents();
				MeasurementSeries objMS = objApi.ProjectList.Single().MP_List.Single(mp => mp.Name == "MP1").MS_List.Single();
				Assert.Equal(("Level", "m"), (objMS.Name, objMS.Unit.DisplayUnit));
				Assert.Equal("P1", objApi.activeProject.ProjectName);

				// New project closes P1 and the windows of its series with it
				XtraForm objWindow = new XtraForm { MdiParent = objForm };
				objMS.Start = objMS.Stop = DateTime.Today;
				MSDataSet objDS = ViewTests.ShowTable(objWindow, objMS, (MeasurementPoint)objMS.Parent).MSDataSet;
				// The next three steps make the window known to the menu as if the menu had opened
				// it: the data set registered, the workspace component in the form's Tag, and the
				// host point set. Without them, closing the project would leave the window open.
				objApi.Notify_AddMSDataSet2BaseCollection(null, objDS);
				objWindow.Tag = objDS.ActiveWorkspaceComponent;
				objDS.ActiveWorkspaceComponent.HostMP = objDS.RootMP;
				Click("btnNewProject_ItemClick");
				Assert.Equal("P2", objApi.ProjectList.Single().ProjectName);
				Assert.Empty(objForm.MdiChildren);
			}
		}

		[Fact]
		public void RibbonRedoesAnUndoneTableEdit()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			using (XtraForm objForm = new XtraForm())
			{
				TableView objTable = ViewTests.ShowTable(objForm, objMS, objMP);
				GridView objView = ViewTests.Field<GridView>(objTable, "gvMSData");
				objView.SetRowCellValue(2, objView.Columns[1], "7.25");
				ViewTests.Undo(objApi);
				Assert.Equal(2, ViewTests.Value(objMS, objTable.MSDataSet, 2));
				Click("btnRedo_ItemClick");
				Assert.Equal(7.25, ViewTests.Value(objMS, objTable.MSDataSet, 2));
			}
		}

		[Fact]
		public void RibbonSaveOfAnUnchangedSeriesAsksNothing()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			int nAsked = 0;
			using (RibbonForm objHost = Host())
			// the change-log comment and "copy as changed series" questions
			using (Answer(objHost, f => { if (f.Controls.OfType<PopUpMessageComp>().Any()) { nAsked++; f.Close(); } }))
			{
				ViewTests.ShowTable(new XtraForm { MdiParent = objHost }, objMS, objMP);
				Click("btnSave_ItemClick");
			}
			Assert.Equal(0, nAsked);
		}

		[Fact]
		public void RibbonSaveWritesTheChangeLogCommentAndAsksNoMoreAboutTheCopy()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			MeasurementSeries objDepth = ViewTests.AddSeries(objApi, objMP, "Depth");
			// Taken in the order the questions come: comment and copy name for Level on Save, then
			// the same for Depth at Exit.
			string[] aAnswers = { "checked", "Lvl2", "at exit", "Depth2" };
			int nAsked = 0;
			using (RibbonForm objHost = Host())
			// the change-log comment, then "Save Level as" Lvl2; at Exit the same for Depth
			using (Answer(objHost, f =>
			{
				PopUpMessageComp objPopUp = f.Controls.OfType<PopUpMessageComp>().Single();
				// nAsked indexes aAnswers, so a fifth question would throw
				// IndexOutOfRangeException.
				ViewTests.Field<TextEdit>(objPopUp, "edtUserEntry").Text = aAnswers[nAsked++];
				objPopUp.btnLeft.PerformClick();
			}))
			{
				TableView objDepthTable = ViewTests.ShowTable(new XtraForm { MdiParent = objHost }, objDepth, objMP);
				GridView objView = ViewTests.Field<GridView>(objDepthTable, "gvMSData");
				objView.SetRowCellValue(1, objView.Columns[1], "4.5");
				TableView objTable = ViewTests.ShowTable(new XtraForm { MdiParent = objHost }, objMS, objMP);
				objView = ViewTests.Field<GridView>(objTable, "gvMSData");
				objView.SetRowCellValue(2, objView.Columns[1], "7.25");
				Click("btnSave_ItemClick");
				// asked once each; the saved copy leaves no change behind to ask about again (here or at Exit)
				Assert.Equal(2, nAsked);
				Assert.False(objTable.MSDataSet.IsAnyDataChanged);
				// Exit saves the data set of the window that is not the active one, asking its own comment
				typeof(BaseComp).GetMethod("m_bPrepareMSDataSetClose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(BaseComp.Menu, new object[] { objDepthTable.MSDataSet, false });
				Assert.Equal(4, nAsked);
			}
			// the point's change log holds both comments and each copy's values carry its own comment's ID
			XElement[] aLog = XElement.Load(Path.Combine(objApi.GetRepository("P1", false), objMP.LinkDataSource)).Element("ChangeLog").Elements("add").ToArray();
			Assert.Equal(new[] { "checked", "at exit" }, aLog.Select(x => x.Attribute("Comment").Value));
			// Each copy is paired with the log entry of the comment asked just before its name.
			foreach ((string szCopy, int nRow, double dValue, XElement xLog) in new[] { ("Lvl2", 2, 7.25, aLog[0]), ("Depth2", 1, 4.5, aLog[1]) })
			{
				MeasurementSeries objCopy = objMP.MS_List.Single(ms => ms.Name == szCopy);
				DataTable objData = objCopy.GetData(Guid.Empty, objCopy.Start, objCopy.Stop, false);
				Assert.Equal(dValue, objData.Rows[nRow].Field<double>("Data"));
				Assert.All(objData.AsEnumerable(), r => Assert.Equal((int)xLog.Attribute("LOG_ID"), r.Field<int>("LogId")));
			}
		}

		[Fact]
		public void RibbonOpensGraphTableAndStatisticsWindows()
		{
			TestApi.Create();
			RibbonForm objForm = Host();
			foreach (string szHandler in new[] { "btnEmptyGraph_ItemClick", "btnEmptyTable_ItemClick", "btnEmptyStatistic_ItemClick" })
				Click(szHandler);
			// Lets the three windows be created before MdiChildren is read. Their order follows
			// the click order, as asserted below.
			Application.DoEvents();

			Control[] aViews = objForm.MdiChildren.Select(f => f.Controls.Cast<Control>().FirstOrDefault(c => c is GraphicPlot || c is TableView || c is StatisticView)).ToArray();
			Assert.Equal(3, aViews.Length);
			Assert.IsType<GraphicPlot>(aViews[0]);
			Assert.IsType<TableView>(aViews[1]);
			Assert.IsType<StatisticView>(aViews[2]);
			objForm.Dispose();
		}
	}
}
