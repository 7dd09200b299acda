/*
 * Checks the program's first start end to end. The Driver source is compiled against a copy of the
 * program's assemblies into StartCheck.exe and run under mono, with HOME pointed at an empty
 * folder. Its one line of '|'-separated output is then checked together with the settings file the
 * start writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using Xunit;

namespace ValdeFen.Tests.Start
{
	public class StartTests
	{
		/// <summary>
		/// Runs the start's setup (Program.CreateHost) in a copy of the program folder, as its own process, and answers
		/// the folder dialog of the first start by choosing the home folder; prints the data path, the edition and the form's state.
		/// </summary>
		const string Driver = @"using System; using System.Linq; using System.Windows.Forms;
class D { [STAThread] static void Main() {
	var t = new Timer { Interval = 500 };
	t.Tick += (s, e) => { foreach (var d in Application.OpenForms.Cast<Form>().ToList()) {
		var v = d.Controls.OfType<TreeView>().FirstOrDefault(); if (v == null) continue;
		v.SelectedNode = v.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == ""Personal"");
		d.Controls.OfType<Button>().First(b => b.Text == ""OK"").PerformClick(); } };
	t.Start();
	var h = ValdeFen.Program.CreateHost();
	t.Stop();
	var a = ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting;
	Console.Write(a.AppDataPath + ""|"" + a.ValdeFenVersion + ""|"" + h.IsMdiContainer + ""|"" + (h.Ribbon == ValdeFen.WinComponents.BaseMenu.BaseComp.Menu.RibbonControl));
	Environment.Exit(0); } }";

		[Fact]
		public void FirstStartAsksForTheDataFolderWritesItAndOpensTheRibbon()
		{
			// Each run gets a fresh folder under the temp path, with App for the program copy and
			// Home for the data folder.
			string szRoot = Path.Combine(Path.GetTempPath(), "vf-" + Guid.NewGuid().ToString("N")), szApp = Path.Combine(szRoot, "App");
			// The first start writes Settings/AppSettings.xml into the program folder, so it runs
			// in a copy rather than in the test's own bin folder.
			global::ValdeFen.Common.FileSystem.copyDirectory(ValdeFen.Tests.ApplStructure.TestApi.BinFolder, szApp);
			Directory.CreateDirectory(Path.Combine(szRoot, "Home"));
			string szExe = Path.Combine(szApp, "StartCheck.exe");
			CompilerResults objResults = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(new[] { "System.dll", "System.Core.dll",
				"System.Windows.Forms.dll", Path.Combine(szApp, "ValdeFen.exe"), Path.Combine(szApp, "ValdeFen.ApplStructure.dll"), Path.Combine(szApp, "ValdeFen.WinComponents.dll"),
				Path.Combine(szApp, "DevExpress.dll"), Path.Combine(szApp, "ValdeFen.Common.dll"), Path.Combine(szApp, "ValdeFen.Utilities.dll") }, szExe) { GenerateExecutable = true }, Driver);
			Assert.Empty(objResults.Errors);

			ProcessStartInfo objStart = new ProcessStartInfo("mono", "\"" + szExe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = szApp };
			objStart.EnvironmentVariables["HOME"] = Path.Combine(szRoot, "Home");
			Process objProcess = Process.Start(objStart);
			// All output is read before waiting for exit, so a filled pipe cannot block the child
			// process; the wait then allows 60 seconds.
			string[] szResult = objProcess.StandardOutput.ReadToEnd().Split('|');
			Assert.True(objProcess.WaitForExit(60000));

			// The four parts are the data path, the edition, IsMdiContainer, and whether the
			// host's ribbon is the menu's ribbon control; none of them may contain '|'.
			Assert.Equal(4, szResult.Length);
			Assert.Equal(Path.Combine(szRoot, "Home"), szResult[0]);
			Assert.True(Directory.Exists(Path.Combine(szResult[0], "~Temp")));   // the temporary folder inside it
			// The chosen folder must be both printed and saved as AppDataPath in the copied
			// settings file.
			Assert.Contains("<AppDataPath>" + szResult[0] + "</AppDataPath>", File.ReadAllText(Path.Combine(szApp, "Settings", "AppSettings.xml")));
			Assert.Equal(new[] { "Easy", "True", "True" }, new[] { szResult[1], szResult[2], szResult[3] });
		}
	}
}
