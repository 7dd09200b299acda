/*
 * Tests of the project screens: the create dialogs, the edition code and update download in the
 * global config, the CSV import wizard, the ASCII import dialog and the ZRX export. Open gives
 * each test a project with one selected point, and Guard closes the message boxes a screen raises.
 * Each test places a screen on a form and sets its private fields through ViewTests.Field or
 * reflection. It then presses the screen's button or invokes its handler, and checks the project,
 * the stored settings or the written file. Screens built against the menu get a fresh
 * BaseComp.Menu first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using GlobalConfig = ValdeFen.WinComponents.GlobalConfig.GlobalConfig;
using ValdeFen.WinComponents.ASCI_Import_Export;
using ValdeFen.WinComponents.CommonExport;
using ValdeFen.WinComponents.CreateItem;
using ValdeFen.WinComponents.DorrarenVersion;
using ValdeFen.WinComponents.BaseMenu;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using static ValdeFen.Tests.WinComponents.ViewTests;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>Project item creation and global config, the import assistant and the ZRX export.</summary>
	[Collection("GlobalAPI")]
	public class ProjectScreenTests
	{
		/// <summary>Closes the message boxes and, half a minute after it opened, any other form but objHost.</summary>
		static IDisposable Guard(Form objHost)
		{
			// Every form except the host matches, but only one whose type is named MessageBoxForm
			// is closed.
			return OnlineTests.Answer(f => f != objHost, f => { if (f.GetType().Name == "MessageBoxForm") f.Close(); });
		}

		/// <summary>A project P1 with a measurement point MP1, selected and active.</summary>
		static Project Open(ValdeFenAPI objApi)
		{
			Project objProject = new Project("P1", "");
			objApi.CreateProjectRepository(objProject);
			MeasurementPoint objMP = new MeasurementPoint { Name = "MP1" };
			// The point is created directly under the project, with no campaign as parent.
			objApi.vCreateMPRepository(objProject, null, objMP);
			objProject.SelectedMP = objMP;
			// The chained assignment makes the project both selected and active and returns it.
			return objApi.selectedProject = objApi.activeProject = objProject;
		}

		/// <summary>Fills in the create dialog in a form and clicks create, once without and once with szName.</summary>
		static void Create(Func<XtraForm, CreateItem> fnDialog, string szName, Func<int> fnCount)
		{
			// Each name gets a fresh form and dialog, so the rejected empty attempt leaves no
			// state behind for the named one.
			foreach (string szText in new[] { "", szName })
				using (XtraForm objForm = new XtraForm())
				using (Guard(objForm))
				{
					CreateItem objDialog = fnDialog(objForm);
					objForm.Controls.Add(objDialog);
					objForm.Show();
					int nBefore = fnCount();
					objDialog.edtName.Text = szText;
					objDialog.btnCreate.PerformClick();
					// An empty name must leave the count unchanged; a given name must add exactly
					// one item.
					Assert.Equal(nBefore + (szText == "" ? 0 : 1), fnCount());
				}
		}

		static double[] Values(MeasurementSeries objMS)
		{
			// The full range from MinValue to MaxValue returns every stored row; only the Data
			// column is compared.
			return objMS.GetData(Guid.Empty, DateTime.MinValue, DateTime.MaxValue, false).AsEnumerable().Select(r => r.Field<double>("Data")).ToArray();
		}

		[Fact]
		public void CreateDialogsAddTheItemAndRefuseAnEmptyName()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = Open(objApi);
			MeasurementPoint objMP1 = objProject.SelectedMP;
			objApi.AppSetting.UpdateApplicationComponents(Config.ValdeFenVersion.Professional);   // campaigns are a Professional feature

			Create(f => new CreateMPItem(f), "MP2", () => objProject.MP_List.Count);
			Assert.Contains(objProject.MP_List, mp => mp.Name == "MP2");
			Create(f => new CreateCAItem(f), "C1", () => objProject.CA_List.Count);
			Assert.Contains(objProject.CA_List, ca => ca.Name == "C1");
			// The point is selected again so the series is created under MP1, whatever the point
			// dialog left selected.
			MeasurementPoint objMP = objProject.SelectedMP = objMP1;
			// The unit must be chosen before create; "m" must be an entry the dialog's unit list
			// accepts.
			Create(f => { CreateMSItem d = new CreateMSItem(f); Field<ComboBoxEdit>(d, "ddUnit").EditValue = "m"; return d; }, "Level", () => objMP.MS_List.Count);
			// Single also checks that the rejected empty name created no series.
			Assert.Equal(("Level", "m"), (objMP.MS_List.Single().Name, objMP.MS_List.Single().Unit.DisplayUnit));
		}

		[Fact]
		public void UnknownEditionCodeLeavesTheEditionUnchanged()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Open(objApi);
			// Precondition: the edition starts as Easy, so the checks below show the code changed
			// nothing.
			Assert.Equal(Config.ValdeFenVersion.Easy, objApi.AppSetting.ValdeFenVersion);
			using (RibbonForm objMain = new RibbonForm { IsMdiContainer = true })
			using (XtraForm objForm = new XtraForm())
			using (Guard(objForm))
			{
				BaseComp.Menu = new BaseComp(objMain, new DockManager());
				GlobalConfig objConfig = new GlobalConfig(objForm, 0);
				objForm.Controls.Add(objConfig);
				objForm.Show();
				// A fresh random GUID cannot match any known edition code.
				Field<TextEdit>(objConfig, "edtAppCode").Text = Guid.NewGuid().ToString();
				// The click handler is invoked directly, with a null sender.
				typeof(GlobalConfig).GetMethod("btnSetAppCode_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objConfig, new object[] { null, EventArgs.Empty });
			}
			Assert.Equal(Config.ValdeFenVersion.Easy, objApi.AppSetting.ValdeFenVersion);
			// Settings are read back from storage, so the edition must be unchanged on disk and
			// not only in memory.
			objApi.ReadAppSettings();
			Assert.Equal(Config.ValdeFenVersion.Easy, objApi.AppSetting.ValdeFenVersion);
		}

		[Fact]
		public void UpdateDownloadThatGetsNoPacketIsNotTakenAsDone()
		{
			ValdeFenAPI objApi = TestApi.Create();
			// The download goes to the test's own data folder, which is where the missing-file
			// check below looks.
			objApi.AppSetting.TempDirectory = objApi.AppSetting.AppDataPath;
			// the update server stops answering once the download is open: a port nothing listens on
			TcpListener objPort = new TcpListener(IPAddress.Loopback, 0);
			objPort.Start();
			objApi.AppSetting.D2WServer = "http://127.0.0.1:" + ((IPEndPoint)objPort.LocalEndpoint).Port;
			objPort.Stop();
			using (RibbonForm objMain = new RibbonForm { IsMdiContainer = true })
			using (XtraForm objForm = new XtraForm())
			{
				BaseComp.Menu = new BaseComp(objMain, new DockManager());
				GlobalConfig objConfig = new GlobalConfig(objForm, 0);
				typeof(GlobalConfig).GetField("m_objDorrarenVersion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objConfig, new DorrarenVersion());
				// The worker is told to expect two packets, so receiving none must not count as a
				// finished download.
				typeof(GlobalConfig).GetField("m_nNumDownloadPackets", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(objConfig, 2);
				// DoWork runs synchronously on the test thread; WorkerReportsProgress is set
				// because BackgroundWorker.ReportProgress throws when it is false.
				DoWorkEventArgs e = new DoWorkEventArgs(null);
				typeof(GlobalConfig).GetMethod("WorkerProcess_DoWork", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(objConfig, new object[] { new BackgroundWorker { WorkerReportsProgress = true }, e });
				Assert.False(File.Exists(Path.Combine(objApi.AppSetting.TempDirectory, "AutoUpdate.msi")));
				// The handler has to mark the work cancelled as well as leave no installer file
				// behind.
				Assert.True(e.Cancel);
			}
		}

		[Fact]
		public void ImportWizardImportsTheColumnsAsSeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementPoint objMP = Open(objApi).SelectedMP;
			string szFile = Path.Combine(objApi.AppSetting.AppDataPath, "in.csv");
			// Fields are split by semicolons, dates are day.month.year and decimals use a comma,
			// so 1,5 must import as 1.5.
			File.WriteAllLines(szFile, new[] { "Datum;Uhrzeit;Level;Flow", "01.02.2024;10:00:00;1,5;10", "01.02.2024;10:01:00;1,75;11", "01.02.2024;10:02:00;2;12" });
			using (XtraForm objForm = new XtraForm())
			using (Guard(objForm))
			{
				UC_ImportWizard objWizard = new UC_ImportWizard(objForm, szFile);
				objForm.Controls.Add(objWizard);
				objForm.Show();
				Field<RadioGroup>(objWizard, "rgSeparator").SelectedIndex = 1;
				Field<ComboBoxEdit>(objWizard, "ddDateParseString").EditValue = "dd.MM.yyyy";
				Field<SimpleButton>(objWizard, "btnImport").PerformClick();
			}

			// Names are sorted first because this test does not check the order of the series.
			Assert.Equal(new[] { "Flow", "Level" }, objMP.MS_List.Select(ms => ms.Name).OrderBy(n => n));
			Assert.Equal(new[] { 1.5, 1.75, 2 }, Values(objMP.MS_List.Single(ms => ms.Name == "Level")));
			Assert.Equal(new[] { 10.0, 11, 12 }, Values(objMP.MS_List.Single(ms => ms.Name == "Flow")));
		}

		[Fact]
		public void AsciiDialogImportsADorrarenFile()
		{
			ValdeFenAPI objApi = TestApi.Create();
			MeasurementPoint objMP = Open(objApi).SelectedMP;
			string szFile = Path.Combine(objApi.AppSetting.AppDataPath, "in.csv");
			// Two header lines, then seven rows one minute apart; the repeated 2;12 rows must be
			// kept as separate values.
			File.WriteAllLines(szFile, new[] { "Dorraren_Debit;MP1", "Datum;Uhrzeit;Level [m];Flow [l/s];" }
				.Concat(new[] { "1,5;10", "1,75;11", "2;12", "2;12", "2;12", "2;12", "2,5;13" }.Select((v, i) => string.Format("01.02.2024;10:{0:00}:00;{1}", i, v))));
			List<string> cszMessages = new List<string>();
			// Any message the import sends to the user counts as a failure.
			objApi.Event_OnUserMessage += (s, e) => cszMessages.Add(e.SysMsg.ErrorMessage);
			using (RibbonForm objMain = new RibbonForm { IsMdiContainer = true })
			using (XtraForm objForm = new XtraForm())
			using (Guard(objForm))
			using (OnlineTests.Answer(f => f == objForm, f => Field<SimpleButton>(f.Controls.OfType<ASCI_Dialog>().Single(), "btnStartImport").PerformClick()))
			{
				BaseComp.Menu = new BaseComp(objMain, new DockManager());
				objForm.Controls.Add(new ASCI_Dialog(objForm, szFile, Config.ImportFileType.NivusimUnknown));
				// ShowDialog blocks until the form closes, so the import has finished before the
				// assertions run.
				objForm.ShowDialog();
			}

			Assert.Empty(cszMessages);
			// Series come out in the column order of the file's header.
			Assert.Equal(new[] { "Level", "Flow" }, objMP.MS_List.Select(ms => ms.Name));
			Assert.Equal(new[] { 1.5, 1.75, 2, 2, 2, 2, 2.5 }, Values(objMP.MS_List[0]));
			// the project as the program reads it when it is opened again
			MeasurementPoint objRead = objApi.ReadProject(objMP.RootProject.ProjectPath).MP_List.Single();
			Assert.Equal(new[] { "Level", "Flow" }, objRead.MS_List.Select(ms => ms.Name));
			Assert.Equal(new[] { 1.5, 1.75, 2, 2, 2, 2, 2.5 }, Values(objRead.MS_List[0]));
		}

		[Fact]
		public void ZrxExportWritesTheSeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = Open(objApi);
			MeasurementSeries objMS = new MeasurementSeries { Name = "Level", Type = Config.MeasurmentSeriesContainer.Series, Unit = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m") };
			objApi.vCreateMSRepository(objProject, objProject.SelectedMP, objMS);
			DataTable objTable = MSUtilities.GetEmptyTable();
			// Three rows one minute apart, with values 0, 1.5 and 3.
			for (int i = 0; i < 3; i++)
				objTable.Rows.Add(new DateTime(2010, 1, 1).AddMinutes(i), 1.5 * i, Config.IsOrgValue);
			objMS.ImportAcitve = true;
			objMS.SetData(Guid.Empty, objTable, false);
			// Start and Stop are set to the first and last sample, and DataChanged is raised so
			// vSave writes the rows.
			objMS.Start = new DateTime(2010, 1, 1);
			objMS.Stop = new DateTime(2010, 1, 1, 0, 2, 0);
			objMS.DataChanged = true;
			objMS.vSave(Guid.Empty);
			objMS.ImportAcitve = false;
			// The point's range matches the series range.
			objProject.SelectedMP.Start = objMS.Start;
			objProject.SelectedMP.Stop = objMS.Stop;

			using (XtraForm objForm = new XtraForm())
			using (Guard(objForm))
			{
				UC_ZrxExport objExport = new UC_ZrxExport(objForm);
				objForm.Controls.Add(objExport);
				objForm.Show();
				Field<SimpleButton>(objExport, "btnOK").PerformClick();
			}

			// The file name ends in today's date, and the file goes in a ZRX folder of the project
			// under a folder named for the point.
			string[] szLines = File.ReadAllLines(Path.Combine(objApi.AppSetting.AppDataPath, "P1", "ZRX", "MP1", "P1_MP1_" + DateTime.Now.ToString("yyyyMMdd") + ".zrx"));
			Assert.Contains(szLines, l => l.Contains("#REXCHANGE+P1+MP1+Level"));
			// Each data line is a yyyyMMddHHmmss stamp, a tab and the value; 1.5 must be written
			// with a decimal point.
			Assert.Contains("20100101000000\t0", szLines);
			Assert.Contains("20100101000100\t1.5", szLines);
			Assert.Contains("20100101000200\t3", szLines);
		}
	}
}
