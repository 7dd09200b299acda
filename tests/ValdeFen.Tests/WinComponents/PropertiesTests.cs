/*
 * Opens the detailed point and series dialogs, the ribbon's tree and properties panels, the window
 * menu and the About box, and checks what they save or show. Files are picked in the open dialogs
 * by a polling timer, because those dialogs are modal. The detail dialogs are answered through
 * RibbonTests.Answer while the ribbon handlers run. Project data is checked after the project is
 * closed and read back from disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using ValdeFen.ApplStructure;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Message;
using ValdeFen.WinComponents.Project;
using ValdeFen.WinComponents.Properties;
using static ValdeFen.Tests.WinComponents.ViewTests;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>Point and series properties, the tree and properties panels, panel layout and about.</summary>
	[Collection("GlobalAPI")]
	public class PropertiesTests
	{
		/// <summary>
		/// Gathers every control under objParent in pre-order, nested ones included.
		/// </summary>
		static List<Control> Controls(Control objParent) => objParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c))).ToList();
		/// <summary>The file names the grid shows.</summary>
		static string[] Names(GridControl objGrid)
		{
			// Reads each row's Name cell and keeps only the file name. The grid may hold full
			// paths, and the file names are what the asserts compare.
			GridView objView = (GridView)objGrid.MainView;
			return Enumerable.Range(0, objView.RowCount).Select(i => Path.GetFileName((string)objView.GetRowCellValue(i, objView.Columns["Name"]))).ToArray();
		}

		/// <summary>A file szName in the data folder (a small picture for .png).</summary>
		static string NewFile(ValdeFenAPI objApi, string szName)
		{
			// Files are made in the application's data folder. A .png gets a real 20×20 picture so
			// it can be loaded as an image; any other name gets a one-line text header.
			string szFile = Path.Combine(objApi.AppSetting.AppDataPath, szName);
			if (szName.EndsWith(".png"))
				using (Bitmap objBitmap = new Bitmap(20, 20)) objBitmap.Save(szFile, ImageFormat.Png);
			else
				File.WriteAllText(szFile, "Time;Level\n");
			return szFile;
		}

		/// <summary>Picks szFile in the open file dialog that opens next (the dialog's form is used again for each showing).</summary>
		static void PickNext(string szFile)
		{
			// A Windows Forms timer ticks on the UI thread, and the modal file dialog's message
			// loop keeps it ticking. Every 300 ms it looks for the dialog.
			Timer objTimer = new Timer { Interval = 300, Enabled = true };
			objTimer.Tick += (s, e) =>
			{
				// The file dialog is taken to be the last visible open form that has an "Open"
				// button.
				Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Controls.OfType<Button>().Any(b => b.Text == "Open"));
				// No dialog yet: the timer keeps polling.
				if (f == null) return;
				// Disposing the timer stops it, so only one dialog is answered for each call.
				objTimer.Dispose();
				// The exact-type check skips ComboBox subclasses; the last plain ComboBox receives
				// the file name.
				f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = szFile;
				f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
			};
		}

		/// <summary>
		/// Edits the descriptions of a point and a series through their detail dialogs and attaches
		/// a picture and a document to the point. It then checks the grids and the project as read
		/// back from disk.
		/// </summary>
		[Fact]
		public void PointAndSeriesPropertiesSaveEditsAndShowAttachedFiles()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			Project objProject = objApi.selectedProject;
			// The detail commands act on the project's selected point and series.
			objProject.SelectedMP = objMP;
			objProject.SelectedMS = objMS;
			// The handler fills this array from inside the dialog, because the grids are gone once
			// the dialog is finished.
			string[][] aaszShown = new string[2][];
			using (RibbonTests.Answer(null, f =>
			{
				DetailedMPProperties objMPView = f.Controls.OfType<DetailedMPProperties>().SingleOrDefault();
				DetailedMSProperties objMSView = f.Controls.OfType<DetailedMSProperties>().SingleOrDefault();
				// The series dialog is checked first; each form holds at most one of the two
				// views.
				if (objMSView != null)
				{
					Field<MemoEdit>(objMSView, "edtDescription").Text = "Level behind the weir";
					Field<SimpleButton>(objMSView, "btnFinish").PerformClick();
				}
				else if (objMPView != null)
				{
					Field<MemoEdit>(objMPView, "edtDescription").Text = "Weir at the inlet";
					XtraTabControl objTabs = Field<XtraTabControl>(objMPView, "tcMPdetails");
					objTabs.SelectedTabPage = Field<XtraTabPage>(objMPView, "tcpImages");
					// The picker must start before the Add click, because the click opens the
					// modal file dialog.
					PickNext(NewFile(objApi, "Inlet.png"));
					Field<SimpleButton>(objMPView, "btnAdd").PerformClick();
					objTabs.SelectedTabPage = Field<XtraTabPage>(objMPView, "tcpDocumentsReports");
					PickNext(NewFile(objApi, "Weir.pdf"));
					Field<SimpleButton>(objMPView, "btnAddDoc").PerformClick();
					aaszShown[0] = Names(Field<GridControl>(objMPView, "gcImageCollection"));
					aaszShown[1] = Names(Field<GridControl>(objMPView, "gcDocCollection"));
					Field<SimpleButton>(objMPView, "btnFinish").PerformClick();
				}
			}))
			{
				// The point dialog opens first and the series dialog second.
				RibbonTests.Click("btnMPDetailProperties_ItemClick");
				BaseComp.Menu.ShowDetailedMSProperties(-1);
			}
			Assert.Equal(new[] { "Inlet.png" }, aaszShown[0]);
			Assert.Equal(new[] { "Weir.pdf" }, aaszShown[1]);

			// Closing the project and reading it from its path shows only what was written to
			// disk.
			objApi.vCloseProject("P1");
			MeasurementPoint objRead = objApi.ReadProject(objProject.ProjectPath).MP_List.Single();
			Assert.Equal(("Weir at the inlet", "Level behind the weir"), (objRead.Description, objRead.MS_List.Single().Description));
			// Images and Documents hold paths, so only the file names are compared.
			Assert.Equal(new[] { "Inlet.png" }, objRead.Images.Select(Path.GetFileName));
			Assert.Equal(new[] { "Weir.pdf" }, objRead.Documents.Select(Path.GetFileName));
		}

		/// <summary>
		/// Opens the project tree and properties panels from the ribbon, focuses MP1, and drops
		/// three files on its node. It then saves the panel layout and checks that a new host
		/// restores both panels.
		/// </summary>
		[Fact]
		public void RibbonPanelsShowTheSelectedItemTakeDroppedFilesAndComeBackFromTheSavedLayout()
		{
			ValdeFenAPI objApi = TestApi.Create();
			ViewTests.CreateSeries(objApi, out MeasurementPoint objMP);
			// A picture, a document and a .csv file that is offered for import.
			string[] aszFiles = { NewFile(objApi, "Inlet.png"), NewFile(objApi, "Weir.pdf"), NewFile(objApi, "Level.csv") };
			List<string> cAsked = new List<string>();
			using (RibbonForm objForm = RibbonTests.Host())
			{
				RibbonTests.Click("btnAddCompProjTree_ItemClick");
				RibbonTests.Click("btnAddCompProp_ItemClick");
				ProjectView objView = Controls(objForm).OfType<ProjectView>().Single();
				TreeList objTree = Field<TreeList>(objView, "tvProjects");
				objTree.ExpandAll();
				// Searches only the roots and their children, which is deep enough for P1 and MP1.
				TreeListNode Node(string szName) => objTree.Nodes.Cast<TreeListNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeListNode>())).First(n => n.GetDisplayText("Name") == szName);
				objTree.FocusedNode = Node("MP1");
				// Focusing MP1 in the tree makes the properties panel show that same object.
				Assert.Same(objMP, Field<PropertyGridControl>(Controls(objForm).OfType<PropertiesView>().Single(), "propertyGridControl1").SelectedObject);

				// a .csv is offered for import (yes: the file type, then the import assistant for a file of no known kind), each file is attached
				Point ptAt = objTree.PointToScreen(new Point(Node("MP1").Bounds.Left + 2, Node("MP1").Bounds.Top + 2));
				// For each form, the first known dialog type is recorded. A pop-up is answered
				// with its left button; any other form is closed.
				using (RibbonTests.Answer(objForm, f =>
				{
					cAsked.Add(Controls(f).Select(c => c.GetType().Name).FirstOrDefault(n => n == "PopUpMessageComp" || n == "SelectFileType" || n == "UC_ImportWizard"));
					if (Controls(f).OfType<PopUpMessageComp>().Any()) Field<SimpleButton>(Controls(f).OfType<PopUpMessageComp>().Single(), "btnLeft").PerformClick();
					else f.Close();
				}))
					typeof(ProjectView).GetMethod("tvProjects_OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objView, new object[] { objTree,
						new DragEventArgs(new DataObject(DataFormats.FileDrop, aszFiles), 0, ptAt.X, ptAt.Y, DragDropEffects.All, DragDropEffects.None) });
				// The .csv causes three dialogs in turn: the import question, the file-type choice
				// and the import wizard.
				Assert.Equal(new[] { "PopUpMessageComp", "SelectFileType", "UC_ImportWizard" }, cAsked);
				// The picture is attached as an image. The .pdf and the .csv are attached as
				// documents, even though the import was cancelled.
				Assert.Equal(new[] { "Inlet.png" }, objMP.Images.Select(Path.GetFileName));
				Assert.Equal(new[] { "Weir.pdf", "Level.csv" }, objMP.Documents.Select(Path.GetFileName));

				RibbonTests.Click("btnSavePanels_ItemClick");
			}
			// Saving the panels writes the layout file under the application path.
			Assert.True(File.Exists(objApi.AppSetting.AppPath + ValdeFen.Common.Config.LayoutSettingsPath));
			// The settings are read again so the next host finds the saved layout.
			objApi.ReadUserSettings();
			using (RibbonForm objForm = RibbonTests.Host())   // the start reloads the saved panels
			{
				Assert.Single(Controls(objForm).OfType<ProjectView>());
				Assert.Single(Controls(objForm).OfType<PropertiesView>());
			}
		}

		/// <summary>
		/// Toggles the tabbed-window button twice and checks the setting, the tabbed manager and
		/// the cascade button each time. It then reads the About box text.
		/// </summary>
		[Fact]
		public void WindowMenuSwitchesTabbedWindowsAndAboutShowsTheVersion()
		{
			ValdeFenAPI objApi = TestApi.Create();
			string szAbout = null;
			using (RibbonForm objForm = RibbonTests.Host())
			{
				DevExpress.XtraBars.BarButtonItem objTabbed = Field<DevExpress.XtraBars.BarButtonItem>(BaseComp.Menu, "btnMDITabbed");
				// Each click toggles the button, so the first pass expects the opposite of the
				// current state and the second pass expects the original state again.
				foreach (bool bTabbed in new[] { !objTabbed.Down, objTabbed.Down })
				{
					typeof(DevExpress.XtraBars.BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objTabbed, null);
					// When tabbed, the setting is on, the tabbed manager's MDI parent is the host
					// form, and cascade is disabled; when not tabbed, all three are reversed.
					Assert.Equal((bTabbed, bTabbed, !bTabbed), (objApi.UserSettings.MDITabbed, Field<TabbedMdiManagerX>(BaseComp.Menu, "xtraTabbedMdiManager1").MdiParent == objForm,
						Field<DevExpress.XtraBars.BarButtonItem>(BaseComp.Menu, "btnCascade").Enabled));
				}
				// The About form's caption and the texts of all its controls are joined into one
				// string, then the form is closed.
				using (RibbonTests.Answer(objForm, f => { szAbout = f.Text + ": " + string.Join(" ", Controls(f).Select(c => c.Text)); f.Close(); }))
					RibbonTests.Click("btnAbout_ItemClick");
			}
			Assert.StartsWith("About: ValdeFen ", szAbout);
			// The text must contain the application version in parentheses.
			Assert.Contains("(" + objApi.AppSetting.ValdeFenVersion + ")", szAbout);
		}
	}
}
