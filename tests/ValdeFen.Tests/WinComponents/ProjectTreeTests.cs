/*
 * Drives the project tree, geometry manager, unit manager and message panels on real forms and
 * checks the project model, the stored files and the panels' grids. The tests share the global
 * API, so the "GlobalAPI" collection keeps them from running at the same time. Private handlers
 * are called by reflection with hand-made event arguments, in place of real mouse and key input.
 * While a handler runs, the dialogs it opens are answered through OnlineTests.Answer, so the tests
 * do not block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities.Geometries;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.CreateItem;
using ValdeFen.WinComponents.Message;
using ValdeFen.WinComponents.Project;
using ValdeFen.WinComponents.Table;
using ValdeFen.WinComponents.Units;
using static ValdeFen.Tests.WinComponents.ViewTests;
using Xunit;
using GlobalConfig = ValdeFen.WinComponents.GlobalConfig.GlobalConfig;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The project tree, the geometry manager, the unit manager and the message panels.</summary>
	[Collection("GlobalAPI")]
	public class ProjectTreeTests
	{
		/// <summary>
		/// Flattens a tree in pre-order: each item comes before all of its descendants, and
		/// siblings keep their order. For P1 with children MP1 and MP2, this yields P1, MP1, MP1's
		/// subtree, then MP2.
		/// </summary>
		static IEnumerable<T> All<T>(IEnumerable<T> colItems, Func<T, IEnumerable<T>> fnChildren) => colItems.SelectMany(i => new[] { i }.Concat(All(fnChildren(i), fnChildren)));
		/// <summary>
		/// Walks every TreeListNode under the tree's roots in display order, so the tests can
		/// compare whole node sequences.
		/// </summary>
		static List<TreeListNode> Nodes(TreeList objTree) => All(objTree.Nodes.Cast<TreeListNode>(), n => n.Nodes.Cast<TreeListNode>()).ToList();
		/// <summary>
		/// Finds the first node whose Name column shows szName. LINQ's First throws if no node
		/// matches, which fails the test.
		/// </summary>
		static TreeListNode Node(TreeList objTree, string szName) => Nodes(objTree).First(n => n.GetDisplayText("Name") == szName);
		/// <summary>
		/// Looks up a non-public instance method by name on the runtime type and calls it. A
		/// missing name makes GetMethod return null, so the call throws.
		/// </summary>
		static void Invoke(object objOwner, string szMethod, params object[] aobjArgs) => objOwner.GetType().GetMethod(szMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objOwner, aobjArgs);
		/// <summary>Clicks a ribbon item as a click on its link does.</summary>
		static void Click(BarItem objItem) => Invoke(objItem, "OnClick");

		/// <summary>Answers each dialog that holds a T; closes the message boxes.</summary>
		static IDisposable Answer<T>(Action<T> objAnswer) where T : Control => OnlineTests.Answer(f => f.GetType().Name == "MessageBoxForm" || GraphToolTests.All(f).OfType<T>().Any(),
			f => { T objDialog = GraphToolTests.All(f).OfType<T>().FirstOrDefault(); if (objDialog == null) f.Close(); else objAnswer(objDialog); });

		/// <summary>Drops the node objWhat on objOn through the tree's own drop handler; the copy/move question is answered by szButton.</summary>
		static void Drop(ProjectView objView, TreeList objTree, TreeListNode objWhat, TreeListNode objOn, string szButton)
		{
			// The drop point is two pixels inside the target node's bounds, converted to screen
			// coordinates because DragEventArgs carries screen positions. The handler uses it to
			// find the node under the drop.
			System.Drawing.Point ptAt = objTree.PointToScreen(new System.Drawing.Point(objOn.Bounds.Left + 2, objOn.Bounds.Top + 2));
			// The copy/move question opens during the drop handler, so the answerer must already
			// be running when the handler is called.
			using (Answer<PopUpMessageComp>(p => Field<SimpleButton>(p, szButton).PerformClick()))
				Invoke(objView, "tvProjects_OnDragDrop", objTree, new DragEventArgs(new DataObject(objWhat), 0, ptAt.X, ptAt.Y, DragDropEffects.All, DragDropEffects.None));
			// A drop can add new nodes, so the tree is expanded again before the next lookup.
			objTree.ExpandAll();
		}

		/// <summary>
		/// Builds P1 with MP1 (Working &gt; Level), a campaign C1, and a second point MP2 directly
		/// in the project. It then copies a series, moves a point into the campaign and deletes a
		/// series, all through the tree.
		/// </summary>
		[Fact]
		public void TreeShowsTheProjectAndCopiesMovesAndDeletesItsItems()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP1);
			Project objProject = objApi.activeProject;
			Campaign objCA = new Campaign { Name = "C1" };
			objApi.vCreateCARepository(objProject, objCA);
			MeasurementPoint objMP2 = new MeasurementPoint { Name = "MP2" };
			objApi.vCreateMPRepository(objProject, null, objMP2);
			using (XtraForm objForm = new XtraForm { Height = 500 })
			using (OnlineTests.CloseMessageBoxes())
			{
				ProjectView objView = new ProjectView(objForm);
				objForm.Controls.Add(objView);
				objForm.Show();
				// The view fills its tree only when the project structure change is announced.
				objApi.Notify_ProjectStructureChanged(null, "");
				TreeList objTree = Field<TreeList>(objView, "tvProjects");
				objTree.ExpandAll();
				// Pre-order shows the nesting: MP1 holds the Working container and its Level
				// series, while MP2 and C1 are still empty.
				Assert.Equal(new[] { "P1", "MP1", "Working", "Level", "MP2", "C1" }, Nodes(objTree).Select(n => n.GetDisplayText("Name")));

				// The left button copies: MP2 gets its own series named Level, and MP1 keeps the
				// original object.
				Drop(objView, objTree, Node(objTree, "Level"), Node(objTree, "MP2"), "btnLeft");   // copy
				Assert.Equal("Level", objMP2.MS_List.Single().Name);
				Assert.Equal(objMS, objMP1.MS_List.Single());
				// The middle button moves MP2 from the project into C1, together with the copied
				// series.
				Drop(objView, objTree, Node(objTree, "MP2"), Node(objTree, "C1"), "btnMiddle");   // move, with its series
				Assert.Equal(("MP1", "MP2"), (objProject.MP_List.Single().Name, objCA.MP_List.Single().Name));
				Assert.Equal("Level", objCA.MP_List[0].MS_List.Single().Name);
				Assert.Equal("C1", Node(objTree, "MP2").ParentNode.GetDisplayText("Name"));
				// One Level node is MP1's original and the other is the copy under MP2.
				Assert.Equal(2, Nodes(objTree).Count(n => n.GetDisplayText("Name") == "Level"));

				objTree.FocusedNode = Node(objTree, "Level");
				// A key press with character 24 on the focused Level node removes that series from
				// MP1.
				Invoke(objView, "tvProjects_KeyPress", objTree, new KeyPressEventArgs((char)24));
				Assert.Empty(objMP1.MS_List);
				// The Level node that remains is the copy, under Working, under MP2, under C1.
				Assert.Equal("C1", Node(objTree, "Level").ParentNode.ParentNode.ParentNode.GetDisplayText("Name"));
			}
		}

		/// <summary>
		/// MP2 gets a Flow series holding the level's values, and MP1's Level is shown in a table.
		/// Dropping Flow's tree node on that table must copy the series into MP1 and leave MP2's
		/// series alone.
		/// </summary>
		[Fact]
		public void SeriesOfAnotherPointDroppedOnATableIsCopiedToTheTablesPoint()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementSeries objMS = ViewTests.CreateSeries(objApi, out MeasurementPoint objMP1);
			MeasurementPoint objMP2 = new MeasurementPoint { Name = "MP2" };
			objApi.vCreateMPRepository(objApi.activeProject, null, objMP2);
			// Flow takes the level's unit, so both series can share one table.
			MeasurementSeries objFlow = new MeasurementSeries { Name = "Flow", Type = Config.MeasurmentSeriesContainer.Working, Unit = objMS.Unit };
			objApi.vCreateMSRepository(objApi.activeProject, objMP2, objFlow);
			objFlow.ImportAcitve = true;
			// The data is read from the level without loading it again and written to Flow.
			// ImportAcitve is set first, and DataChanged is set before vSave so the values reach
			// the repository.
			objFlow.SetData(Guid.Empty, objMS.GetDataNoLoad(Guid.Empty, objMS.Start, objMS.Stop), false);
			objMP2.Start = objFlow.Start = objMS.Start;
			objMP2.Stop = objFlow.Stop = objMS.Stop;
			objFlow.DataChanged = true;
			objFlow.vSave(Guid.Empty);
			using (XtraForm objForm = new XtraForm { Height = 500 })
			using (OnlineTests.CloseMessageBoxes())
			{
				ProjectView objView = new ProjectView(objForm);
				objForm.Controls.Add(objView);
				TableView objTable = ViewTests.ShowTable(objForm, objMS, objMP1);
				// The form's Tag holds the table's workspace component.
				objForm.Tag = objTable.MSDataSet.ActiveWorkspaceComponent;
				objApi.Notify_ProjectStructureChanged(null, "");
				TreeList objTree = Field<TreeList>(objView, "tvProjects");
				objTree.ExpandAll();
				// The left button answers the copy question.
				using (Answer<PopUpMessageComp>(p => Field<SimpleButton>(p, "btnLeft").PerformClick()))   // copy
					Invoke(objTable, "gcMSData_DragDrop", null, new DragEventArgs(new DataObject(Node(objTree, "Flow")), 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
				// The copy is appended after Level and keeps the name Flow.
				Assert.Equal(new[] { "Level", "Flow" }, objMP1.MS_List.Select(m => m.Name));
				Assert.Equal(objFlow, objMP2.MS_List.Single());
				// The copy also joins the table's data set, so the table shows it at once.
				Assert.Contains(objMP1.MS_List[1], objTable.MSDataSet.MSCollection.Values.Cast<MeasurementSeries>());
			}
		}

		[Fact]
		public void GeometryManagerCreatesAndRemovesAFolder()
		{
			TestApi.Create();
			// The ribbon's geometry buttons live on the global BaseComp.Menu, so it is built on an
			// MDI ribbon form before the view is used.
			BaseComp.Menu = new BaseComp(new RibbonForm { IsMdiContainer = true }, new DockManager());
			using (XtraForm objForm = new XtraForm())
			{
				UC_GeometryView objView = new UC_GeometryView(objForm);
				objForm.Controls.Add(objView);
				objForm.Show();
				TreeList objTree = Field<TreeList>(objView, "tlGeoTree");
				using (Answer<CreateGeoContainer>(d => { d.edtName.Text = "G1"; d.btnCreate.PerformClick(); }))
					Click(BaseComp.Menu.btnCreateGeoFolder);
				// A new GeoManager also finds G1, so the folder is stored and not only kept in the
				// menu's manager.
				Assert.True(new GeoManager().ContainerExists("G1"));
				objTree.FocusedNode = Node(objTree, "G1");
				// The confirmation box is answered with its Yes button. The & mnemonic is stripped
				// from the text first; a box without Yes is closed.
				using (OnlineTests.Answer(f => f.GetType().Name == "MessageBoxForm", f => { Button objYes = GraphToolTests.All(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes"); if (objYes != null) objYes.PerformClick(); else f.Close(); }))
					Click(BaseComp.Menu.btnRemoveGeoFolder);
				// The folder is gone from the menu's manager, from a fresh manager and from the
				// tree.
				Assert.False(BaseComp.Menu.GeometryManager.ContainerExists("G1"));
				Assert.False(new GeoManager().ContainerExists("G1"));
				Assert.DoesNotContain(Nodes(objTree), n => n.GetDisplayText("Name") == "G1");
			}
		}

		/// <summary>
		/// Adds the unit "hm" to the Length category in the settings' unit manager, then reads the
		/// local units file to check it was stored.
		/// </summary>
		[Fact]
		public void UnitAddedInTheUnitManagerIsStoredInTheLocalUnits()
		{
			ValdeFenAPI objApi = TestApi.Create();
			// The Professional edition's components are switched on before the settings are built.
			objApi.AppSetting.UpdateApplicationComponents(Config.ValdeFenVersion.Professional);
			BaseComp.Menu = new BaseComp(new RibbonForm { IsMdiContainer = true }, new DockManager());
			using (XtraForm objForm = new XtraForm())
			{
				GlobalConfig objConfig = new GlobalConfig(objForm, 0);
				objForm.Controls.Add(objConfig);
				objForm.Show();
				Field<XtraTabControl>(objConfig, "tcSettings").SelectedTabPage = Field<XtraTabPage>(objConfig, "tcUnitManager");
				UC_UnitManager objManager = GraphToolTests.All(objConfig).OfType<UC_UnitManager>().Single();
				// Selecting the category decides which category the new unit goes to.
				Field<ListBoxControl>(objManager, "lbCategory").SelectedItem = "Length";
				using (Answer<PopUpMessageComp>(p => { Field<TextEdit>(p, "edtUserEntry").Text = "hm"; Field<SimpleButton>(p, "btnLeft").PerformClick(); }))
					Field<SimpleButton>(objManager, "btnAddUnit").PerformClick();
			}
			// The file is read after the form is disposed, so the check sees what was written to
			// disk.
			XElement xLocal = XElement.Load(objApi.AppSetting.AppPath + Config.LocalUnitsPath);
			Assert.Contains("hm", xLocal.Elements("Category").Single(c => c.Attribute("Name").Value == "Length").Elements("Unit").Select(u => u.Attribute("DisplayName").Value));
		}

		[Fact]
		public void MessagePanelsShowTheMessagesOfTheirKind()
		{
			ValdeFenAPI objApi = TestApi.Create();
			using (RibbonForm objMain = new RibbonForm { IsMdiContainer = true })
			{
				BaseComp.Menu = new BaseComp(objMain, new DockManager());
				objMain.Show();
				// Each handler opens one message panel. The sender and arguments are null.
				foreach (string szHandler in new[] { "btnOpenWarning_ItemClick", "btnOpenErrorMessages_ItemClick", "btnOpenInfo_ItemClick" })
					Invoke(BaseComp.Menu, szHandler, null, null);
				objApi.Notify_Message(this, new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.USER, "w1"));
				objApi.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.WRITE, MsgAccess.USER, "e1"));
				// The info message is sent with MsgAccess.Error, but it still appears in the info
				// panel, whose kind is set by its level.
				objApi.Notify_Message(this, new SysMessage(MsgLevel.Info, MsgCategory.WRITE, MsgAccess.Error, "i1"));
				// Each MessageView's Tag names its kind, and its grid's Message column holds only
				// the messages of that kind. The expected order is the order in which the panels
				// are found under the main form.
				Assert.Equal(new[] { "Info:i1", "Error:e1", "Warning:w1" }, GraphToolTests.All(objMain).OfType<MessageView>().Select(v => v.Tag + ":" +
					string.Join(",", ((DataTable)Field<GridControl>(v, "gcMessages").DataSource).AsEnumerable().Select(r => r["Message"]))));
			}
		}
	}
}
