/*
 * Drives ValdeFen's template layer end to end. A script compiled at run time by
 * TemplateLoader.ExecuteCode edits a series through the host, and TemplateHost computes a formula,
 * the sum of two series and a trapezoid channel flow. A script that does not compile must surface
 * as ErrorException. An add-on source is loaded in its own application domain and installed
 * through the global configuration form, inside a helper program compiled here and run under mono.
 * Runtime-compiled code reaches test objects only through static fields, which, like
 * ValdeFenAPI.GlobalAPI, require the tests to run one at a time.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.TemplateInAppDomain;
using ValdeFen.Templates;
using ValdeFen.Utilities;
using Xunit;

namespace ValdeFen.Tests.Templates
{
	/// <summary>
	/// Hand-off to the runtime-compiled Doubler script, which references this assembly and reads
	/// the series and workspace ID set by the test, since Execute receives only TemplateData.
	/// </summary>
	public static class ScriptTarget { public static object MS; public static Guid WorkspaceID; }

	public class TemplateTests
	{
		/// <summary>
		/// Minimal ITemplateComponent add-on. The last test writes it to MyAddOn.cs and expects the
		/// helper to print GetName and GetTemplateID exactly as returned here.
		/// </summary>
		const string AddOnCode = @"using System; using System.IO; using ValdeFen.Templates;
public class MyAddOn : MarshalByRefObject, ITemplateComponent {
	public static ITemplateComponent CreateDataHandler() { return new MyAddOn(); }
	public ITemplateHost Host { set { } }
	public void InitializeComponent(ref TemplateData data) { }
	public object GetUserControl() { return null; }
	public string GetName() { return ""MyAddOn""; }
	public MemoryStream GetComponentIcon() { return new MemoryStream(Convert.FromBase64String(""iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="")); }
	public void Dispose() { }
	public string GetTemplateID() { return ""3f2504e0-4f89-11d3-9a0c-0305e82c3301""; } }";

		/// <summary>
		/// A new folder with a GUID in its name under the system temp path, so no two runs share
		/// output files.
		/// </summary>
		static string TempDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vf-" + Guid.NewGuid().ToString("N"))).FullName;

		[Fact]
		public void ScriptChangesTheValuesOfASeries()
		{
			// Replaces the process-wide API, one reason the tests in this assembly run one after
			// another.
			ValdeFenAPI.GlobalAPI = new ValdeFenAPI();
			MeasurementSeries objMS = new MeasurementSeries { Name = "H" };
			MSDataSet objDataSet = new MSDataSet();
			ITemplateMS objTemplateMS = new TemplateMS(objMS);
			DataTable objTable = objTemplateMS.GetEmptyTable();
			// Rows are added by position: time, value and a third int column, giving hourly values
			// 0, 1, 2.
			for (int i = 0; i < 3; i++)
				objTable.Rows.Add(new DateTime(2020, 1, 1).AddHours(i), (double)i, i);
			objTemplateMS.SetData(objDataSet.WorkSpace.ID, objTable);
			ScriptTarget.MS = objMS;
			ScriptTarget.WorkspaceID = objDataSet.WorkSpace.ID;

			TemplateData objData = new TemplateData("d", 1, new TemplateHost(string.Empty), false);
			// Compiles Doubler and calls Execute. The script decodes ScriptTarget.MS into an
			// ITemplateMS, reads every row over the whole time range, doubles Data and writes the
			// table back.
			new TemplateLoader("x", TempDir()).ExecuteCode("Doubler", @"using System; using System.Data; using ValdeFen.Templates; using ValdeFen.Tests.Templates;
public class Doubler : ITemplateScript { public ITemplateHost Host { set { } }
	public void Execute(ref TemplateData data) {
		ITemplateMS ms = (ITemplateMS)data.Host.DecodeNode(ScriptTarget.MS);
		DataTable t = ms.GetData(ScriptTarget.WorkspaceID, DateTime.MinValue, DateTime.MaxValue);
		foreach (DataRow r in t.Rows) r[""Data""] = (double)r[""Data""] * 2;
		ms.SetData(ScriptTarget.WorkspaceID, t); }
	public string Print(TemplateData d) { return """"; } public string GetName() { return ""Doubler""; } }", ref objData);

			// Reads TotalData of the original object, so the script's SetData must have reached
			// this very series: 0, 1, 2 become 0, 2, 4.
			Assert.Equal(new[] { 0.0, 2, 4 }, objMS.TotalData.AsEnumerable().Select(r => (double)r["Data"]));
		}

		[Fact]
		public void HostCalculatesAFormulaTwoSeriesAndATrapezChannelFlow()
		{
			ValdeFen.Tests.ApplStructure.TestApi.Create();
			ITemplateHost objHost = new TemplateHost(string.Empty);
			ITemplateMSDataSet objDS = objHost.CreateNewMSDataSet();
			ITemplateMS[] aobjMS = new ITemplateMS[2];
			for (int n = 0; n < 2; n++)
			{
				// Start and Stop cover 00:00 to 02:00, the three hourly rows added below.
				MeasurementSeries objMS = new MeasurementSeries { Name = "S" + n, Start = new DateTime(2020, 1, 1), Stop = new DateTime(2020, 1, 1, 2, 0, 0) };
				aobjMS[n] = objHost.DecodeNode(objMS);
				DataTable objTable = aobjMS[n].GetEmptyTable();
				// Series n holds (n + 1) * (i + 1): S0 is 1, 2, 3 and S1 is 2, 4, 6.
				for (int i = 0; i < 3; i++)
					objTable.Rows.Add(new DateTime(2020, 1, 1).AddHours(i), (n + 1) * (i + 1.0), Config.IsOrgValue);
				aobjMS[n].SetData(((TemplateHost)objHost).MSDataSet.WorkSpace.ID, objTable);
			}
			// The formula result comes back as a string.
			Assert.Equal("14", objHost.DoCalculation("2 * (3 + 4)"));
			// Point-by-point sum of S0 and S1: 1 + 2, 2 + 4, 3 + 6 gives 3, 6, 9.
			ITemplateMS objSum = objHost.StandardCalculation(aobjMS[0], aobjMS[1], "+");
			Assert.Equal(new[] { 3.0, 6, 9 }, objSum.GetData(((TemplateHost)objHost).MSDataSet.WorkSpace.ID, objSum.Start, objSum.Stop).AsEnumerable().Select(r => (double)r["Data"]));
			// levels 1, 2, 3 cm in a 1 m wide channel with vertical walls: Q = A * 26 / ks^(1/6) * R^(2/3) * I^(1/2)
			ITemplateMS objQ = objHost.CalculateTrapezChannel(aobjMS[0], 0.01, 1, 0, 0.0015, 0.001, 1);
			// Only the first point is checked, the lowest level.
			double fQ = objQ.GetData(((TemplateHost)objHost).MSDataSet.WorkSpace.ID, objQ.Start, objQ.Stop).AsEnumerable().Select(r => (double)r["Data"]).First();
			Assert.Equal(0.01 * 26 / Math.Pow(0.0015, 1 / 6.0) * Math.Pow(0.01 / 1.02, 2 / 3.0) * Math.Sqrt(0.001), fQ, 9);
		}

		[Fact]
		public void ScriptWithACompileErrorRaisesItsSysMessage()
		{
			TemplateData objData = new TemplateData("d", 1, null, false);
			// The source cannot compile, so ExecuteCode must throw ErrorException and fill
			// SysMessage.
			ErrorException e = Assert.Throws<ErrorException>(() => new TemplateLoader("x", TempDir()).ExecuteCode("S", "class S { int = ; }", ref objData));
			Assert.NotNull(e.SysMessage);
		}

		[Fact]
		public void AddOnFromAFolderLoadsInItsOwnDomainAndInstallsThroughTheGlobalConfiguration()
		{
			string szDir = TempDir(), szFile = Path.Combine(szDir, "MyAddOn.cs");
			File.WriteAllText(szFile, AddOnCode);
			// as in the program, the add-on host runs in a process whose own folder holds Templates.dll
			// (Mono bases a new domain on the process's first domain, which under the test host is elsewhere)
			string szBin = ValdeFen.Tests.ApplStructure.TestApi.BinFolder, szExe = Path.Combine(szBin, "AddOnCheck.exe");
			// Compiles AddOnCheck.exe into the program's bin folder, referencing its assemblies
			// there. Main takes the add-on source path as a[0] and creates the data handler in a
			// TemplateHostInAppDomain rooted at that folder. It prints the name, the identifier,
			// whether the compiled assembly file exists and whether any MyAddOn assembly is in the
			// helper's own domain. It then installs a broken source and the real one through the
			// GlobalConfig form's private edtAddOnFile field and btnInstall_Click handler, found
			// by reflection, and prints the single add-on row's name and whether its assembly
			// exists.
			var objResults = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters(
				new[] { "System.dll", "System.Core.dll", "System.Data.dll", "System.Xml.dll", "System.Windows.Forms.dll", "System.Web.Services.dll" }.Concat(new[] { "ValdeFen.TemplateInAppDomain", "ValdeFen.Tests",
					"ValdeFen.ApplStructure", "ValdeFen.Common", "ValdeFen.Utilities", "ValdeFen.WinComponents", "DevExpress" }.Select(n => Path.Combine(szBin, n + ".dll"))).ToArray(), szExe) { GenerateExecutable = true },
				@"using System; using System.Linq; using System.Reflection; class P { static void Main(string[] a) {
					using (var h = new ValdeFen.TemplateInAppDomain.TemplateHostInAppDomain(System.IO.Path.GetDirectoryName(a[0]))) {
						h.CreateDataHandler(a[0], false);
						Console.Write(string.Join(""|"", h.GetName(), h.GetIdentifier(), System.IO.File.Exists(h.GetAssemblyName()),
							AppDomain.CurrentDomain.GetAssemblies().Any(x => x.GetName().Name.StartsWith(""MyAddOn"")))); }
					// the global configuration's own install: checked in the program's cache folder, copied below its add-ons
					var objApi = ValdeFen.Tests.ApplStructure.TestApi.Create();
					new ValdeFen.WinComponents.DorrarenVersion.DorrarenVersion();   // a SOAP client, as the update tab makes, loads its serializers first
					ValdeFen.WinComponents.BaseMenu.BaseComp.Menu = new ValdeFen.WinComponents.BaseMenu.BaseComp(new DevExpress.XtraBars.Ribbon.RibbonForm { IsMdiContainer = true }, new DevExpress.XtraBars.Docking.DockManager());
					var c = new ValdeFen.WinComponents.GlobalConfig.GlobalConfig(new DevExpress.XtraEditors.XtraForm(), (short)1);
					Action<string> Install = f => { ((System.Windows.Forms.Control)c.GetType().GetField(""edtAddOnFile"", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c)).Text = f;
						c.GetType().GetMethod(""btnInstall_Click"", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { null, EventArgs.Empty }); };
					System.IO.File.WriteAllText(a[0] + "".broken.cs"", ""class Broken {"");
					Install(a[0] + "".broken.cs"");   // its compile error comes back from the add-on's domain as the ErrorException the install catches
					Install(a[0]);
					System.Data.DataRow r = objApi.LoadAddOns().Rows.Cast<System.Data.DataRow>().Single();
					Console.Write(""|"" + r[""colName""] + ""|"" + System.IO.File.Exists(r[""colAssembly""].ToString())); } }");
			// A failed compile would otherwise show up only later, as a missing executable or
			// wrong output.
			Assert.Empty(objResults.Errors);
			// Copied as AddOnCheck.exe.config, the file the runtime reads as the helper's
			// application configuration.
			File.Copy(Path.Combine(szBin, "ValdeFen.exe.config"), szExe + ".config", true);   // the program's settings
			// Needs mono on the path; both paths are quoted so folders with spaces survive.
			var objProcess = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + szExe + "\" \"" + szFile + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			// Reading all output before WaitForExit keeps a full output pipe from blocking the
			// child while the test waits.
			string szOutput = objProcess.StandardOutput.ReadToEnd();
			objProcess.WaitForExit();
			// The fields are: name, template ID, assembly file present, False because the add-on
			// stayed out of the helper's main domain, then the installed row's name and its
			// assembly present. Single also proves that the broken install added no row.
			Assert.Equal("MyAddOn|3f2504e0-4f89-11d3-9a0c-0305e82c3301|True|False|MyAddOn|True", szOutput);
		}
	}
}
