using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Message;
using ValdeFen.WinComponents.Project;
using ValdeFen.WinComponents.ReportGeneration;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The report wizard: a report of a workspace and its saved configuration.</summary>
	[Collection("GlobalAPI")]
	public class ReportWizardTests
	{
		static object Call(object o, string n, params object[] a)
		{
			// Takes the first non-public method with this name and argument count; argument types
			// are not compared.
			return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).First(m => m.Name == n && m.GetParameters().Length == a.Length).Invoke(o, a);
		}

		/// <summary>The dock panel the ribbon opened the wizard in.</summary>
		static DockPanel Panel()
		{
			// Single throws if the wizard was opened in more than one panel with this caption.
			return ViewTests.Field<DockManager>(BaseComp.Menu, "m_objDockManger").Panels.Single(p => p.Text == ResWinComponents.dpReportGenerator);
		}

		static ReportWizard OpenedWizard()
		{
			// The wizard sits one level down, inside a child of the panel.
			return Panel().Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<ReportWizard>()).Single();
		}

		/// <summary>The pages of the wizard's tree, one line each.</summary>
		static string Pages(ReportWizard objWizard)
		{
			// Declared first so the lambda can call itself. Each level adds one space, for example
			// "Report\nWS1\n Container\n".
			Func<IEnumerable, string, string> fnDump = null;
			fnDump = (cNodes, szIndent) => string.Concat(cNodes.Cast<TreeListNode>().Select(n => szIndent + n.GetDisplayText("name") + "\n" + fnDump(n.Nodes, szIndent + " ")));
			return fnDump(ViewTests.Field<TreeList>(objWizard, "tlReportComposer").Nodes, "");
		}

		/// <summary>The texts the report's pages print (the stand-in's page items keep them in their paint closures).</summary>
		static IEnumerable<string> Texts(object o)
		{
			if (o is string sz)
				return new[] { sz };
			// A delegate is followed into its Target; a static one has none and gives nothing.
			if (o is Delegate objDelegate)
				return Texts(objDelegate.Target);
			// Only objects whose type name contains "<>" are searched field by field; anything
			// else gives nothing, which ends the recursion.
			if (o == null || !o.GetType().Name.Contains("<>"))
				return new string[0];
			return o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SelectMany(f => Texts(f.GetValue(o)));
		}

		/// <summary>
		/// A table window of the series in the main window, the report wizard opened from the ribbon, a statistic added to the
		/// workspace's container and the report's title typed in.
		/// </summary>
		static ReportWizard Wizard(XtraForm objForm, out MeasurementPoint objMP)
		{
			// TestApi.Create runs here, so each wizard starts with a new API and project.
			MeasurementSeries objMS = ViewTests.CreateSeries(TestApi.Create(), out objMP);
			// the table window turns active: the workspace bar shows its range
			Call(BaseComp.Menu, "ChangeActiveWorkingComponent", ViewTests.ShowTable(objForm, objMS, objMP));
			// The handler's sender and event args are not used, hence the two nulls.
			Call(BaseComp.Menu, "btnReportWizard_ItemClick", null, null);
			ReportWizard objWizard = OpenedWizard();
			TreeList tlTree = ViewTests.Field<TreeList>(objWizard, "tlReportComposer");
			// The second root holds the workspace; its child tagged "Container" receives the
			// statistic.
			tlTree.FocusedNode = tlTree.Nodes[1].Nodes.Cast<TreeListNode>().Single(n => (string)n.Tag == "Container");
			ComboBoxEdit ddComp = ViewTests.Field<ComboBoxEdit>(objWizard, "ddRepComp");
			ddComp.SelectedItem = ddComp.Properties.Items.Cast<WinComponentsDropDownItem>().Single(i => (Config.MSDataSetComponents)i.Key == Config.MSDataSetComponents.Statistik);
			// The combo's second button adds the chosen component to the focused container.
			Call(objWizard, "ddRepComp_ButtonClick", null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(ddComp.Properties.Buttons[1]));
			// Focusing the first root puts the title page editor into PropPanel.Controls[0].
			tlTree.FocusedNode = tlTree.Nodes[0];
			ViewTests.Field<Control>(ViewTests.Field<PanelControl>(objWizard, "PropPanel").Controls[0], "edtTitle").Text = "Title of the report";
			return objWizard;
		}

		[Fact]
		public void ReportShowsTheTitleAndTheStatisticsOfTheSeries()
		{
			using (XtraForm objForm = new XtraForm())
			using (XtraForm objTreeForm = new XtraForm { Height = 500 })
			{
				ReportWizard objWizard = Wizard(objForm, out MeasurementPoint objMP);
				// a second series of the point with the level's values, its node in the project tree dropped on the container's series list
				MeasurementSeries objLevel = objMP.MS_List.Single();
				MeasurementSeries objFlow = new MeasurementSeries { Name = "Flow", Type = Config.MeasurmentSeriesContainer.Working, Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("l/s") };
				ValdeFenAPI.GlobalAPI.vCreateMSRepository(ValdeFenAPI.GlobalAPI.activeProject, objMP, objFlow);
				objFlow.ImportAcitve = true;
				objFlow.SetData(Guid.Empty, objLevel.GetDataNoLoad(Guid.Empty, objLevel.Start, objLevel.Stop), false);
				objFlow.Start = objLevel.Start;
				objFlow.Stop = objLevel.Stop;
				objFlow.DataChanged = true;
				objFlow.vSave(Guid.Empty);
				// ImportAcitve is on only while the values are set and saved.
				objFlow.ImportAcitve = false;
				ProjectView objView = new ProjectView(objTreeForm);
				objTreeForm.Controls.Add(objView);
				objTreeForm.Show();
				ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(null, "");
				TreeListNode objFlowNode = ViewTests.Field<TreeList>(objView, "tvProjects").FindNodeByFieldValue("Name", "Flow");
				TreeList tlTree = ViewTests.Field<TreeList>(objWizard, "tlReportComposer");
				// Focused again, so PropPanel.Controls[0] is the container's editor, which owns
				// the drop handler.
				tlTree.FocusedNode = tlTree.Nodes[1].Nodes.Cast<TreeListNode>().Single(n => (string)n.Tag == "Container");
				Call(ViewTests.Field<PanelControl>(objWizard, "PropPanel").Controls[0], "edtMSCol_DragDrop", null, new DragEventArgs(new DataObject(objFlowNode), 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
				using (OnlineTests.Answer(f => f.Modal, f => { }))
					Call(objWizard, "btnGenReport_Click", null, EventArgs.Empty);
			}
			// The preview outlives the disposed forms; the last one opened belongs to this report.
			ReportPreview objPreview = Application.OpenForms.OfType<ReportPreview>().Last();
			XtraReport objReport = (XtraReport)objPreview.Controls.OfType<DocumentViewer>().Single().DocumentSource;
			objPreview.Close();
			List<string> cTexts = objReport.Pages.SelectMany(p => ViewTests.Field<IEnumerable>(p, "m_lstBricks").Cast<object>())
				.SelectMany(b => Texts(b.GetType().GetField("Paint").GetValue(b))).ToList();
			Assert.Contains("Title of the report", cTexts);
			// the statistic of 1, 1.5, 2, 1.5, 3, 4 [m]: number, average, minimum, maximum
			Assert.Equal("2.167 [m]", cTexts[cTexts.IndexOf("Average") + 1]);
			Assert.Equal("6", cTexts[cTexts.IndexOf("Number of values") + 1]);
			Assert.Equal("1.000 [m]", cTexts[cTexts.IndexOf("Minimum") + 1]);
			Assert.Equal("4.000 [m]", cTexts[cTexts.IndexOf("Maximum") + 1]);
			// the dropped series in the table and in the statistic (the level's values as m³/s, shown in l/s)
			Assert.Contains("MP1@Flow [l/s]", cTexts);
			// Searching from "Flow" finds Flow's Average, not Level's. 2.1667 m³/s × 1000 =
			// 2166.67 l/s.
			Assert.Equal("2166.67 [l/s]", cTexts[cTexts.IndexOf("Average", cTexts.IndexOf("Flow")) + 1]);
		}

		[Fact]
		public void SavedConfigurationReopensWithTheSamePages()
		{
			using (XtraForm objForm = new XtraForm())
			{
				ReportWizard objWizard = Wizard(objForm, out MeasurementPoint objMP);
				// the save dialog: save to the measurement point's documents in the project
				using (OnlineTests.Answer(f => f.Modal, f => ViewTests.Field<Button>(f.Controls.OfType<ExportSaveAs>().Single(), "btnSaveToProject").PerformClick()))
					Call(objWizard, "btnSaveConfig_Click", null, EventArgs.Empty);
				// Read before the panel closes.
				string szPages = Pages(objWizard);
				Panel().Close();

				// opened again as the project tree opens a report document
				BaseComp.Menu.StartReportWizard(Path.Combine(objMP.DocumentsFolder, "Report.rep"));
				ReportWizard objReopened = OpenedWizard();
				// The reopened configuration gets a new wizard, so the equal pages come from the
				// saved file.
				Assert.NotSame(objWizard, objReopened);
				// The title page, then the workspace with its container, its statistic and its
				// table.
				Assert.Equal("Report\nWS1\n Container\n  Statistic\n  Table\n", szPages);
				Assert.Equal(szPages, Pages(objReopened));
				Assert.Equal("Title of the report", ViewTests.Field<XElement>(objReopened, "m_cobjReportConfig").Element("TitlePage").Element("Title").Value);
				// with its workspace's series
				Assert.Equal("Level", ViewTests.Field<Hashtable>(objReopened, "m_cobjMSDataSets").Values.Cast<MSDataSet>().Single().MSCollection.Values.Cast<MeasurementSeries>().Single().Name);
			}
		}
	}
}
