/*
 * Runs the main ribbon's project commands through BaseComp's handlers and checks the model, the
 * repository files and the ribbon's state afterwards. A single answerer handles every dialog a
 * command opens. Create dialogs get names, confirmation pop-ups get their left button, and file
 * dialogs get a path. Asynchronous work is awaited by pumping messages until a condition holds.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ValdeFen.ApplStructure;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.CreateItem;
using ValdeFen.WinComponents.Message;
using ValdeFen.WinComponents.Table;
using Xunit;
using static ValdeFen.Tests.WinComponents.RibbonTests;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The main ribbon's project jobs (campaign, point and series delete, save, archive, delete project, active project, recent list) through BaseComp's handlers.</summary>
	[Collection("GlobalAPI")]
	public class RibbonProjectTests
	{
		/// <summary>Answers the create dialogs with szName, the asking message boxes with their left button (delete, OK) and the file dialogs with szFile.</summary>
		static IDisposable AnswerAll(Form objHost, Func<string> objName, string szFile = null) => Answer(objHost, f =>
		{
			// Each form is checked for a create dialog or a pop-up; a form with neither is treated
			// as a file dialog.
			CreateItem objDialog = f.Controls.OfType<CreateItem>().SingleOrDefault();
			PopUpMessageComp objPopUp = f.Controls.OfType<PopUpMessageComp>().SingleOrDefault();
			if (objDialog != null)
			{
				// objName is called once per create dialog, so a counter in it gives each new item
				// its own name. It may be null when no create dialog opens.
				objDialog.edtName.Text = objName();
				objDialog.btnCreate.PerformClick();
			}
			else if (objPopUp != null)
				objPopUp.btnLeft.PerformClick();
			else
			{
				// The exact-type check skips ComboBox subclasses. The same code serves both the
				// open and the save dialog.
				f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = szFile;
				f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			}
		});

		/// <summary>
		/// Pumps messages every 20 ms until objDone is true or 30 seconds pass. A timeout returns
		/// without an error, and the following asserts report it.
		/// </summary>
		static void WaitFor(Func<bool> objDone)
		{
			for (DateTime objEnd = DateTime.Now.AddSeconds(30); !objDone() && DateTime.Now < objEnd; System.Threading.Thread.Sleep(20))
				Application.DoEvents();
		}

		[Fact]
		public void RibbonCreatesACampaignAndDeletesSeriesPointAndCampaign()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			Project objProject = objApi.selectedProject;
			// The point's file and the series' two files (in the repository and in its Data
			// folder) are recorded first, so their removal can be checked.
			string szRepository = objApi.GetRepository("P1", false), szMPFile = Path.Combine(szRepository, objMP.LinkDataSource);
			string[] aszMSFiles = { Path.Combine(szRepository, objMS.LinkDataSource), Path.Combine(szRepository, "Data", objMS.LinkDataSource) };
			Assert.True(File.Exists(szMPFile) && aszMSFiles.All(File.Exists));
			// Every create dialog gets the name C1, and every confirmation gets its left button.
			using (AnswerAll(null, () => "C1"))
			{
				Click("btnNewCampaign_ItemClick");
				Campaign objCA = objProject.CA_List.Single();
				Assert.Equal("C1", objCA.Name);
				Assert.True(File.Exists(Path.Combine(szRepository, objCA.LinkDataSource)));

				// Each delete command acts on the project's selected item, so the selection is set
				// before each click.
				objProject.SelectedMS = objMS;
				Click("btnDeleteMS_ItemClick");
				Assert.Empty(objMP.MS_List);
				// Both of the series' files are removed.
				Assert.False(aszMSFiles.Any(File.Exists));

				objProject.SelectedMP = objMP;
				Click("btnDeleteMP_ItemClick");
				Assert.Empty(objProject.MP_List);
				Assert.False(File.Exists(szMPFile));

				objProject.SelectedCA = objCA;
				Click("btnDeleteCA_ItemClick");
				Assert.Empty(objProject.CA_List);
				Assert.False(File.Exists(Path.Combine(szRepository, objCA.LinkDataSource)));
			}
		}

		[Fact]
		public void RibbonSavesExportsDeletesAndImportsAProject()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			// The menu's load handler runs directly, since no host form raises it.
			BaseComp.Menu.BaseComp_Load(null, null);
			string szFolder = Path.GetDirectoryName(objApi.selectedProject.ProjectPath), szZip = Path.Combine(objApi.AppSetting.AppPath, "P1.zip");
			using (XtraForm objForm = new XtraForm())
			{
				TableView objTable = ViewTests.ShowTable(objForm, objMS, objMP);
				GridView objView = ViewTests.Field<GridView>(objTable, "gvMSData");
				// No create dialog opens here, so no name source is given. The zip path answers
				// both the export save dialog and the import open dialog.
				using (AnswerAll(objForm, null, szZip))
				{
					// Row 2 of the value column is set to 7.25. The saved series must keep it.
					objView.SetRowCellValue(2, objView.Columns[1], "7.25");
					Click("btnSave_ItemClick");
					// The save keeps a single series.
					Assert.Single(objMP.MS_List);
					Click("btnExportProject_ItemClick");
					Assert.True(File.Exists(szZip));

					// the point's buttons, on while it is selected, go off with the deleted project
					objApi.Notify_SelectedTreeItemChanged(objMP, string.Empty);
					// Selecting the point enables the new-series button, so its state after the
					// delete shows the reset.
					Assert.True(ViewTests.Field<BarButtonItem>(BaseComp.Menu, "btnNewMS").Enabled);
					Click("btnDeleteProject_ItemClick");
					Assert.Empty(objApi.ProjectList);
					// Deleting the project also removes its folder.
					Assert.False(Directory.Exists(szFolder));
					Assert.False(ViewTests.Field<BarButtonItem>(BaseComp.Menu, "btnNewMS").Enabled);

					Click("btnImportProject_ItemClick");
					// The imported project may appear only after the click returns, so messages
					// are pumped until the list is no longer empty.
					WaitFor(() => objApi.ProjectList.Count > 0);
				}
			}
			// the edited series was saved under its name (no changed copy) and came back from the archive
			double[] adRead = objApi.ProjectList.Single().MP_List.Single().MS_List.Select(ms => ms.GetData(Guid.Empty, DateTime.MinValue, DateTime.MaxValue, false).Rows[2].Field<double>("Data")).ToArray();
			Assert.Equal(new[] { 7.25 }, adRead);
		}

		/// <summary>
		/// Creates P1 and P2, makes P1 active through the ribbon, then twice closes P1 and reopens
		/// it from the recent-projects labels.
		/// </summary>
		[Fact]
		public void RibbonChangesTheActiveProjectAndOpensARecentProject()
		{
			ValdeFenAPI objApi = TestApi.Create();
			// Without this flag, a second project could not be open at the same time.
			objApi.WriteUserFlag(UserSettings.Flags.enfUS_AllowMultipleProjects, true);
			int nProject = 0;
			using (RibbonForm objForm = Host())
			using (AnswerAll(objForm, () => "P" + ++nProject))
			{
				Click("btnNewProject_ItemClick");
				Click("btnNewProject_ItemClick");
				Project objP1 = objApi.ProjectList[0];
				// The newest project becomes active.
				Assert.Equal(("P2", 2), (objApi.activeProject.ProjectName, objApi.ProjectList.Count));

				objApi.selectedProject = objP1;
				Click("btnChangeActiveProject_ItemClick");
				Assert.Equal(objP1, objApi.activeProject);
				// The status bar label shows the new active project's name.
				Assert.Equal("P1", ViewTests.Field<DevExpress.XtraBars.BarStaticItem>(BaseComp.Menu, "lblActiveProject2").Caption);

				// closed, P1 opens from the recent list, a second time too (when the list's value is P1 already)
				for (int nOpen = 0; nOpen < 2; nOpen++)
				{
					// The project to close is the selected one.
					objApi.selectedProject = objApi.ProjectList.Single(p => p.ProjectName == "P1");
					Click("btnCloseProject_ItemClick");
					Assert.Equal("P2", objApi.ProjectList.Single().ProjectName);
					Control objLabel = ViewTests.Field<Control>(BaseComp.Menu, "pcAppMenuFileLabels").Controls.Cast<Control>().Single(c => c.Text == "P1");
					// The recent entry is a label in the application menu, clicked through
					// Control.OnClick.
					typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(objLabel, new object[] { EventArgs.Empty });
					// The reopened project is loaded by the menu's background worker, so the wait
					// lasts until both projects are listed and the worker is idle.
					WaitFor(() => objApi.ProjectList.Count == 2 && !ViewTests.Field<System.ComponentModel.BackgroundWorker>(BaseComp.Menu, "backgroundWorker1").IsBusy);
				}
				// The reopened P1 is added after P2 and has the same path as before.
				Assert.Equal("P1", objApi.ProjectList[1].ProjectName);
				Assert.Equal(objP1.ProjectPath, objApi.ProjectList[1].ProjectPath);
			}
		}
	}
}
