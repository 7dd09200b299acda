/*
 * Drives the export and import screens through their dialogs. Each OnlineTests.Answer timer
 * watches the open forms for one kind of control, then fills it in and clicks it when it appears,
 * so modal dialogs opened by a ribbon click or a button get answered without a user. Controls are
 * reached through their private fields with ViewTests.Field. Results are checked in the saved
 * profiles, the written file and the imported series.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.WinComponents.ASCI_Import_Export;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.CommonExport;
using Xunit;
using static ValdeFen.Tests.WinComponents.ViewTests;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>The common export with an export profile and the import assistant with an import profile.</summary>
	[Collection("GlobalAPI")]
	public class ExportTests
	{
		static T Control<T>(Form objForm) where T : System.Windows.Forms.Control
		{
			// Single looks only at direct children and throws when the form holds none, or more
			// than one, of type T.
			return objForm.Controls.OfType<T>().Single();
		}

		[Fact]
		public void CommonExportWithASavedProfileWritesTheChosenColumns()
		{
			ValdeFenAPI objApi = TestApi.Create();
			CreateSeries(objApi, out MeasurementPoint objMP);
			// A second series, Flow in l/s, sits beside the Level series, so the export must go by
			// the checked list entry.
			objApi.vCreateMSRepository(objApi.selectedProject, objMP, new MeasurementSeries { Name = "Flow", Type = Config.MeasurmentSeriesContainer.Working, Unit = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("l/s") });
			objApi.selectedProject.SelectedMP = objMP;

			// Each Answer runs on its own timer while the ribbon click blocks, so the answers
			// nest: the export screen's '+' opens the format dialog, and its Save As opens the
			// profile name dialog.
			using (OnlineTests.CloseMessageBoxes())
			// a new format (tab, one date/time column, decimal comma) saved as profile "Tab", then Level exported with it to out.txt
			using (OnlineTests.Answer(f => f.Controls.OfType<UC_SaveExportProfile>().Any(), f =>
			{
				Control<UC_SaveExportProfile>(f).ProfileName = "Tab";
				Field<SimpleButton>(Control<UC_SaveExportProfile>(f), "btnOK").PerformClick();
			}))
			using (OnlineTests.Answer(f => f.Controls.OfType<UC_ExportFormatConfig>().Any(), f =>
			{
				UC_ExportFormatConfig objConfig = Control<UC_ExportFormatConfig>(f);
				Field<RadioGroup>(objConfig, "rgcSeparator").SelectedIndex = 0;
				Field<CheckEdit>(objConfig, "cbSingleDateTime").Checked = true;
				Field<RadioGroup>(objConfig, "rgcDecimalSeparator").SelectedIndex = 0;
				Field<SimpleButton>(objConfig, "btnSaveAs").PerformClick();
			}))
			using (OnlineTests.Answer(f => f.Controls.OfType<UC_CommonExport>().Any(), f =>
			{
				UC_CommonExport objExport = Control<UC_CommonExport>(f);
				// The '+' button sits in a panel inside the format combo; Single fails unless
				// there is exactly one.
				Field<ComboBoxEdit>(objExport, "ddFormat").Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "+").PerformClick();
				// Only the first series entry is checked, and the header asserted below shows that
				// it is Level.
				Field<CheckedListBoxControl>(objExport, "lbMSSelection").Items[0].CheckState = CheckState.Checked;
				Field<TextEdit>(objExport, "edtFilename").Text = "out";
				Field<SimpleButton>(objExport, "btnOK").PerformClick();
				f.Close();
			}))
				RibbonTests.Click("btnExportData_ItemClick");

			// Exactly one export profile exists after the run, and it is named Tab.
			Assert.Equal("Tab", (string)objApi.ReadExportProfiles().Elements("ExportConfig").Single().Attribute("ProfileName"));
			string[] aszLines = File.ReadAllLines(Path.Combine(objApi.AppSetting.AppDataPath, "out.txt"));
			// The header names the single combined column Date/Time, and the values carry the
			// decimal comma, 1,5 for 1.5.
			Assert.Equal(new[] { "Date/Time\tLevel [m]", "01.05.2024 10:00:00\t1", "01.05.2024 10:10:00\t1,5" }, aszLines.Take(3));
			Assert.Equal(7, aszLines.Length);

			// "Tab" as a system profile, saved as "Mine": the copy is the user's own profile
			System.Xml.Linq.XElement xSystem = objApi.ReadExportProfiles().Elements("ExportConfig").Single();
			// The flag is changed only on the element read here, which is then handed to a format
			// dialog built by hand.
			xSystem.Attribute("IsSystemProfile").Value = bool.TrueString;
			using (XtraForm objForm = new XtraForm())
			using (OnlineTests.Answer(f => f.Controls.OfType<UC_SaveExportProfile>().Any(), f =>
			{
				Control<UC_SaveExportProfile>(f).ProfileName = "Mine";
				Field<SimpleButton>(Control<UC_SaveExportProfile>(f), "btnOK").PerformClick();
			}))
			{
				UC_ExportFormatConfig objConfig = new UC_ExportFormatConfig(objForm, xSystem) { ProfileConfigurations = new System.Collections.Hashtable() };
				objForm.Controls.Add(objConfig);
				objForm.Show();
				Field<SimpleButton>(objConfig, "btnSaveAs").PerformClick();
			}
			// Saving a system profile under a new name stores the copy with IsSystemProfile set to
			// False.
			Assert.Equal(bool.FalseString, (string)objApi.ReadExportProfiles().Elements("ExportConfig").Single(x => (string)x.Attribute("ProfileName") == "Mine").Attribute("IsSystemProfile"));
		}

		[Fact]
		public void SavedImportProfileIsOfferedAgainAndGivesTheSameSeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = new Project("P1", "");
			objApi.CreateProjectRepository(objProject);
			objApi.selectedProject = objApi.activeProject = objProject;
			MeasurementPoint[] aobjMP = { new MeasurementPoint { Name = "MP1" }, new MeasurementPoint { Name = "MP2" } };
			string szFile = Path.Combine(objApi.AppSetting.AppDataPath, "in.txt");
			// The file is tab-separated, with separate date and time columns and decimal commas.
			File.WriteAllLines(szFile, new[] { "Datum\tUhrzeit\tLevel", "01.02.2024\t10:00:00\t1,5", "01.02.2024\t10:01:00\t1,75" });

			// the first import saves its settings (tab, day first) as profile "Acme"; the second picks it instead of the defaults
			foreach (MeasurementPoint objMP in aobjMP)
				using (XtraForm objForm = new XtraForm())
				using (OnlineTests.CloseMessageBoxes())
				using (OnlineTests.Answer(f => f.Controls.OfType<UC_SaveImportProfile>().Any(), f =>
				{
					// The name typed here is the one the second pass selects in ddProfile.
					Field<TextEdit>(Control<UC_SaveImportProfile>(f), "edtCompany").Text = "Acme";
					Field<SimpleButton>(Control<UC_SaveImportProfile>(f), "btnOK").PerformClick();
				}))
				{
					// Each point is stored and selected before its wizard opens; the asserts below
					// expect the import in that selected point.
					objApi.vCreateMPRepository(objProject, null, objMP);
					objProject.SelectedMP = objMP;
					UC_ImportWizard objWizard = new UC_ImportWizard(objForm, szFile);
					objForm.Controls.Add(objWizard);
					objForm.Show();
					if (objMP == aobjMP[0])
					{
						Field<RadioGroup>(objWizard, "rgSeparator").SelectedIndex = 0;
						Field<ComboBoxEdit>(objWizard, "ddDateParseString").EditValue = "dd.MM.yyyy";
						Field<SimpleButton>(objWizard, "btnSaveProfile").PerformClick();
					}
					else
						Field<ComboBoxEdit>(objWizard, "ddProfile").EditValue = "Acme";
					Field<SimpleButton>(objWizard, "btnImport").PerformClick();
				}

			foreach (MeasurementPoint objMP in aobjMP)
			{
				Assert.Equal("Level", objMP.MS_List.Single().Name);
				// Both imports parse 1,5 and 1,75 to the same values, which shows the profile
				// carried the separator and date settings.
				Assert.Equal(new[] { 1.5, 1.75 }, objMP.MS_List.Single().GetData(Guid.Empty, DateTime.MinValue, DateTime.MaxValue, false).AsEnumerable().Select(r => r.Field<double>("Data")));
			}
		}
	}
}
