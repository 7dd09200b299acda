using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using LordaTec.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.WinComponents.ASCI_Import_Export;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.D2W_WSPlugIn;
using ValdeFen.WinComponents.MyDataNet;
using ValdeFen.WinComponents.NivDat_Import;
using ValdeFen.WinComponents.PCO_Plugin;
using static ValdeFen.Tests.WinComponents.ViewTests;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>
	/// The host stand-in (stubs/HostStandIns, built beside the tests) on free ports of 127.0.0.1: the D2W web service and MyDataNet
	/// on HttpPort, the PCO logger on PcoPort; killed at Dispose.
	/// </summary>
	sealed class HostStandIn : IDisposable
	{
		public readonly int HttpPort, PcoPort;
		readonly Process m_objProcess;

		public HostStandIn()
		{
			// Port 0 lets the system pick a free port. The listeners are stopped again so that the
			// child process can bind the same ports.
			TcpListener objHttp = new TcpListener(IPAddress.Loopback, 0), objPco = new TcpListener(IPAddress.Loopback, 0);
			objHttp.Start();
			objPco.Start();
			HttpPort = ((IPEndPoint)objHttp.LocalEndpoint).Port;
			PcoPort = ((IPEndPoint)objPco.LocalEndpoint).Port;
			objHttp.Stop();
			objPco.Stop();
			// The ports go to the child as arguments. Standard output is redirected so that the
			// ready line below can be read.
			m_objProcess = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2}", Path.Combine(TestApi.BinFolder, "HostStandIns.exe"), HttpPort, PcoPort))
				{ UseShellExecute = false, RedirectStandardOutput = true });
			// Blocks until the child writes its first line, so no test connects before it is
			// ready.
			m_objProcess.StandardOutput.ReadLine();	// "HostStandIns ready: ..."
		}

		/// <summary>A column of one of the stand-in's data files (data/&lt;szFile&gt;, ';'-separated, below its header lines).</summary>
		public static double[] Column(string szFile, int nColumn, int nHeaderLines = 1)
		{
			// nColumn counts from zero, and empty lines are skipped. Invariant culture makes '.'
			// the decimal point whatever the current culture is; a non-numeric field throws.
			return File.ReadAllLines(Path.Combine(TestApi.BinFolder, "data", szFile)).Skip(nHeaderLines).Where(l => l != string.Empty)
				.Select(l => double.Parse(l.Split(';')[nColumn], CultureInfo.InvariantCulture)).ToArray();
		}

		public void Dispose()
		{
			// Waits for the exit so the ports are free before the next test starts another
			// process.
			m_objProcess.Kill();
			m_objProcess.WaitForExit();
		}
	}

	/// <summary>Imports from the online sources: LordaTec 2010, MyDataNet, the D2W web service and the PCO logger.</summary>
	public class OnlineTests
	{
		/// <summary>
		/// Sequential ANSI layout: the string is an inline 1024-byte buffer, so Marshal.SizeOf
		/// gives 4 + 4 + 1024 = 1032. A longer message is cut to 1023 characters plus the
		/// terminator.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		struct LordaTecReply
		{
			public int nNumber;
			public int nCommand;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
			public string szMsg;
		}

		/// <summary>Hands a reply of the LordaTec window to the form's window procedure as WM_COPYDATA.</summary>
		static void Reply(Form objForm, int nCommand, string szMsg)
		{
			LordaTecReply reply = new LordaTecReply { nNumber = 1, nCommand = nCommand, szMsg = szMsg };
			// WM_COPYDATA carries only a pointer, so both the payload and the COPYDATASTRUCT
			// pointing at it are unmanaged. They are freed only after WndProc returns, because the
			// form reads them during the call.
			IntPtr pData = Marshal.AllocHGlobal(Marshal.SizeOf(reply)), pCds = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
			Marshal.StructureToPtr(reply, pData, false);
			Marshal.StructureToPtr(new COPYDATASTRUCT { cbData = Marshal.SizeOf(reply), lpData = pData }, pCds, false);
			// No window handle is needed, since the message goes straight to the form's WndProc.
			Call(objForm, "WndProc", Message.Create(IntPtr.Zero, 0x4A, IntPtr.Zero, pCds));
			Marshal.FreeHGlobal(pData);
			Marshal.FreeHGlobal(pCds);
		}

		/// <summary>Calls a protected member of Windows Forms, as the message loop would.</summary>
		static void Call(Control objControl, string szMethod, object objArg)
		{
			// WndProc takes its Message by ref, so the lookup needs the by-ref type. Other
			// arguments are matched by their runtime type, so objArg must not be null. NonPublic
			// also finds protected members declared on base types.
			objControl.GetType().GetMethod(szMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { objArg is Message ? typeof(Message).MakeByRefType() : objArg.GetType() }, null)
				.Invoke(objControl, new[] { objArg });
		}

		static void Click(Control objOwner, string szButton)
		{
			Field<SimpleButton>(objOwner, szButton).PerformClick();
		}

		/// <summary>Clicks the check box of a grid cell: the left button's press and release, as the message loop hands them to the grid.</summary>
		static void Tick(GridControl objGrid, int nRow, string szField)
		{
			Rectangle rCell = objGrid.GetCellDisplayRectangle(objGrid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == szField).Index, nRow, false);
			// lParam holds y in the high word and x in the low word, here the cell's centre. For a
			// cell at X 100, width 40, Y 20, height 22, this gives (31 << 16) | 120 = 2031736.
			IntPtr nAt = (IntPtr)((rCell.Y + rCell.Height / 2) << 16 | (rCell.X + rCell.Width / 2));
			// wParam 1 marks the left button as down.
			Call(objGrid, "WndProc", Message.Create(objGrid.Handle, 0x201, (IntPtr)1, nAt));	// WM_LBUTTONDOWN
			Call(objGrid, "WndProc", Message.Create(objGrid.Handle, 0x202, IntPtr.Zero, nAt));	// WM_LBUTTONUP
		}

		/// <summary>Picks a value in the in-place editor of a grid cell (the D2W point combo) and commits it with Enter, as the user does.</summary>
		static void Pick(GridControl objGrid, int nRow, string szField, object objValue)
		{
			objGrid.CurrentCell = objGrid[objGrid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == szField).Index, nRow];
			objGrid.BeginEdit(true);
			// While the cell is being edited, its editor is the grid's only BaseEdit child.
			BaseEdit objEdit = objGrid.Controls.OfType<BaseEdit>().Single();
			objEdit.EditValue = objValue;
			Call(objEdit, "ProcessDialogKey", Keys.Enter);
		}

		/// <summary>
		/// While it runs, answers each open form that fnWhich picks with objAnswer, once a form (modal dialogs and message boxes wait
		/// for one); a form still open half a minute after its answer is closed, so that a failing step cannot hang the test.
		/// </summary>
		internal static System.Windows.Forms.Timer Answer(Func<Form, bool> fnWhich, Action<Form> objAnswer)
		{
			Dictionary<Form, DateTime> cAnswered = new Dictionary<Form, DateTime>();
			// A Windows Forms timer ticks on the UI thread whenever a message loop runs. That
			// includes the modal loops of ShowDialog and message boxes, which is how open dialogs
			// get answered.
			System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
			objTimer.Tick += (s, e) =>
			{
				// A snapshot, because an answer may close forms and change OpenForms during the
				// loop.
				foreach (Form objForm in Application.OpenForms.Cast<Form>().Where(fnWhich).ToList())
					if (!cAnswered.ContainsKey(objForm))
					{
						cAnswered[objForm] = DateTime.Now;
						objAnswer(objForm);
					}
					else if (cAnswered[objForm] < DateTime.Now.AddSeconds(-30))
						objForm.Close();
			};
			// Disposing the returned timer stops the answering.
			return objTimer;
		}

		/// <summary>Closes the message boxes (a failing step shows one) while it runs.</summary>
		internal static IDisposable CloseMessageBoxes()
		{
			// The message box form is matched by its type name.
			return Answer(f => f.GetType().Name == "MessageBoxForm", f => f.Close());
		}

		/// <summary>Runs the message loop until fnDone (at most a minute): the screens' background workers end through it.</summary>
		static void WaitFor(Func<bool> fnDone)
		{
			// Polls every 20 ms and gives up quietly after a minute. A step that never ends then
			// shows up in the later assertions.
			for (DateTime objEnd = DateTime.Now.AddMinutes(1); !fnDone() && DateTime.Now < objEnd; System.Threading.Thread.Sleep(20))
				Application.DoEvents();
		}

		static Project OpenProject(ValdeFenAPI objApi)
		{
			Project objProject = new Project("P1", "");
			objApi.CreateProjectRepository(objProject);
			return objApi.activeProject = objProject;
		}

		/// <summary>The D2W screen in its host form: server login at the stand-in as demo with szPassword, the devices read.</summary>
		static D2W_WSClient ReadD2WDevices(XtraForm objForm, HostStandIn objHost, string szPassword)
		{
			D2W_WSClient objClient = new D2W_WSClient(objForm);
			objForm.Controls.Add(objClient);
			objForm.Show();
			Field<TextEdit>(objClient, "edtD2WServer").Text = "http://127.0.0.1:" + objHost.HttpPort;
			Field<TextEdit>(objClient, "edtUsername").Text = "demo";
			Field<TextEdit>(objClient, "edtPassword").Text = szPassword;
			Click(objClient, "btnReadDevices");
			return objClient;
		}

		/// <summary>The MyDataNet dialog's Import between the times, of all points and all series of the focused point.</summary>
		static void ImportMyDataNet(MyDataNetConnectDialog objDialog, DateTime objStart, DateTime objStop)
		{
			Field<UC_TimeEdit>(objDialog, "UC_TimeStart").CurrentTime = objStart;
			Field<UC_TimeEdit>(objDialog, "UC_TimeStop").CurrentTime = objStop;
			Click(objDialog, "btnMPSelectAll");
			Click(objDialog, "btnMSSelectAll");
			Click(objDialog, "btnImportData");
		}

		static double[] Values(MeasurementSeries objMS)
		{
			// All values of the series over the whole time range, in the order GetData returns its
			// rows.
			return objMS.GetData(Guid.Empty, DateTime.MinValue, DateTime.MaxValue, false).AsEnumerable().Select(r => r.Field<double>("Data")).ToArray();
		}

		[Fact]
		public void LordaTecSeriesDataReplyBecomesASeries()
		{
			Project objProject = OpenProject(TestApi.Create());
			using (LordaTecConnect objForm = new LordaTecConnect())
			{
				// without a LordaTec window the form closes itself at once, before it is shown (IsDisposed): it is loaded and driven by hand
				Assert.True(objForm.IsDisposed);
				// OnLoad is called by hand. Each reply then feeds the form one message: the point
				// list, the series list, the history dates, the start of data, and one data line
				// per value.
				Call(objForm, "OnLoad", EventArgs.Empty);
				Reply(objForm, Transfer.ID_MEASURMENT_MPOINT_LIST, "North\r");
				Reply(objForm, Transfer.ID_MEASURMENT_MSERIES_LIST, "Level;m\r");
				Reply(objForm, Transfer.ID_MEASURMENT_MP_HISTORYDATE, "01.05.2024 10:00:00\r01.05.2024 10:10:00\r");
				Reply(objForm, Transfer.ID_MEASURMENT_MS_START_DATA, "");
				// Date, time and value are separated by ';' and use a decimal comma, so 1,5
				// becomes 1.5.
				foreach (string szLine in new[] { "01.05.2024;10:00:00;1,5", "01.05.2024;10:05:00;2,25", "01.05.2024;10:10:00;3" })
					Reply(objForm, Transfer.ID_MEASURMENT_MS_DATA, szLine);
				// import into a new measurement point
				Field<ListBoxControl>(objForm, "lbValdeFenMPs").SelectedIndex = 0;
				// Raises the click through OnClick, on a form that was never shown.
				Call(Field<SimpleButton>(objForm, "btnConfImport"), "OnClick", EventArgs.Empty);
			}

			MeasurementSeries objMS = objProject.GetMeasurementPointByName("North").MS_List.Single();
			Assert.Equal(("Level", "m"), (objMS.Name, objMS.Unit.DisplayUnit));
			Assert.Equal(new[] { 1.5, 2.25, 3 }, Values(objMS));
			Assert.Equal((new DateTime(2024, 5, 1, 10, 0, 0), new DateTime(2024, 5, 1, 10, 10, 0)), (objMS.Start, objMS.Stop));
		}

		[Fact]
		public void MyDataNetImportCreatesTheSeriesWithTheServersValues()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = OpenProject(objApi);
			// The culture is restored in finally, so later tests on this thread keep their own.
			CultureInfo objCulture = CultureInfo.CurrentCulture;
			MeasurementSeries objRain;
			double[] afRain;
			using (HostStandIn objHost = new HostStandIn())
			using (XtraForm objForm = new XtraForm())
			using (CloseMessageBoxes())
			try
			{
				// English as the global configuration sets it: a 12-hour clock
				CultureInfo.CurrentCulture = new CultureInfo("en-US");
				objApi.AppSetting.D2WServer = "http://127.0.0.1";
				objApi.AppSetting.D2WServerPort = objHost.HttpPort;
				objApi.UserSettings.D2WUsername = "demo";
				// This is the password the host accepts; the wrong-login test sends a different
				// one.
				objApi.UserSettings.D2WPassword = "demo123";
				MyDataNetConnectDialog objDialog = new MyDataNetConnectDialog(objForm, objProject);
				objForm.Controls.Add(objDialog);
				objForm.Show();
				Click(objDialog, "btnLogin");
				// a first import of the focused point (the first one, Gauge North: the import ends at the next points, which have no
				// series yet) from 8:00 to 8:40, then a second one into the same point from 8:50 to 9:30, read again before it, so that
				// the point is linked by name and so its series (Rain, the project's first: id 0)
				ImportMyDataNet(objDialog, new DateTime(2024, 6, 3, 8, 0, 0), new DateTime(2024, 6, 3, 8, 40, 0));
				Click(objDialog, "btnReadDevices");
				ImportMyDataNet(objDialog, new DateTime(2024, 6, 3, 8, 50, 0), new DateTime(2024, 6, 3, 9, 30, 0));
				// Single: the second import appended to the first series rather than adding
				// another.
				objRain = objProject.GetMeasurementPointByName("Gauge North").MS_List.Single();
				// Read before the automatic import, so only the two manual imports are checked.
				afRain = Values(objRain);
				// read again: the import finds its focused point among the new nodes
				Click(objDialog, "btnReadDevices");
				Click(objDialog, "btnAutomaticImport");
			}
			finally
			{
				CultureInfo.CurrentCulture = objCulture;
			}

			MeasurementPoint objMP = objProject.GetMeasurementPointByName("Bachstrasse");
			Assert.Equal(new[] { "Level", "Velocity" }, objMP.MS_List.Select(ms => ms.Name).OrderBy(n => n));
			Assert.Equal(HostStandIn.Column("mydatanet/Sewer/Bachstrasse.csv", 1), Values(objMP.MS_List.First(ms => ms.Name == "Level")));
			// the second import appended to the series of the first (mm, kept in m)
			Assert.Equal(("Rain", 0), (objRain.Name, (int)objRain.ID));
			// Stored values in m, times 1000, give the served mm: 0.0025 m reads as 2.5.
			Assert.Equal(HostStandIn.Column("mydatanet/Rain/Gauge North.csv", 1), afRain.Select(v => Math.Round(v * 1000, 6)));
		}

		[Fact]
		public void D2WImportCreatesTheSeriesWithTheServersValues()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = OpenProject(objApi);
			MeasurementPoint objMP = new MeasurementPoint { Name = "Basin" }, objPump = new MeasurementPoint { Name = "Pump" };
			// Both points exist before the screen reads the devices, so Pump can be picked in the
			// combo.
			objApi.vCreateMPRepository(objProject, null, objMP);
			objApi.vCreateMPRepository(objProject, null, objPump);
			using (HostStandIn objHost = new HostStandIn())
			using (XtraForm objForm = new XtraForm())
			{
				D2W_WSClient objClient = ReadD2WDevices(objForm, objHost, "demo123");
				GridControl objGrid = Field<GridControl>(objClient, "gridControl1");
				// The date and time edits each get the same value: start at midnight, stop at
				// 3:00.
				Field<BaseEdit>(objClient, "edtStartDate").EditValue = Field<BaseEdit>(objClient, "edtStartTime").EditValue = new DateTime(2024, 5, 1);
				Field<BaseEdit>(objClient, "edtStopDate").EditValue = Field<BaseEdit>(objClient, "edtStopTime").EditValue = new DateTime(2024, 5, 1, 3, 0, 0);
				// the second device (Pump Station) into the second point, picked last; then each device imported into its own row's
				// point, from 1 May 2024 0:00 to 3:00: the first (Basin North) into the first point, the row ticked, not the row picked
				Pick(objGrid, 1, "MP", "Pump");
				Tick(objGrid, 0, "Import");
				Click(objClient, "btnStartImport");
				Tick(objGrid, 1, "Import");
				Click(objClient, "btnStartImport");
			}

			Assert.Equal(new[] { "Flow", "Level" }, objMP.MS_List.Select(ms => ms.Name).OrderBy(n => n));
			Assert.Equal(HostStandIn.Column("d2w/D2W-1001.csv", 1), Values(objMP.MS_List.First(ms => ms.Name == "Level")));
			// the flow as the point shows it (in the series' unit) is the flow served
			MeasurementSeries objFlow = objMP.MS_List.First(ms => ms.Name == "Flow");
			// GetVisualValue converts a stored value into the series' display unit.
			Assert.Equal(HostStandIn.Column("d2w/D2W-1001.csv", 2), Values(objFlow).Select(v => objFlow.Unit.GetVisualValue(v)));
			Assert.Equal(new[] { "Flow", "Level" }, objPump.MS_List.Select(ms => ms.Name).OrderBy(n => n));
			Assert.Equal(HostStandIn.Column("d2w/D2W-1002.csv", 1), Values(objPump.MS_List.First(ms => ms.Name == "Level")));
		}

		[Fact]
		public void WrongD2WLoginIsRefusedWithItsMessage()
		{
			ValdeFenAPI objApi = TestApi.Create();
			OpenProject(objApi);
			List<string> cszMessages = new List<string>();
			objApi.Event_OnUserMessage += (s, e) => cszMessages.Add(e.SysMsg.ErrorMessage);
			using (HostStandIn objHost = new HostStandIn())
			using (XtraForm objForm = new XtraForm())
			{
				D2W_WSClient objClient = ReadD2WDevices(objForm, objHost, "demo124");
				Assert.Equal(ResMessages.erD2WLoginFailed, cszMessages.First());
				// A refused login leaves the grid empty.
				Assert.Equal(0, Field<GridControl>(objClient, "gridControl1").RowCount);
			}
		}

		[Fact]
		public void PcoRecordingIsConvertedAndImported()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = objApi.selectedProject = OpenProject(objApi);
			MeasurementPoint objMP = objProject.SelectedMP = new MeasurementPoint { Name = "Logger" };
			objApi.vCreateMPRepository(objProject, null, objMP);
			using (HostStandIn objHost = new HostStandIn())
			using (RibbonForm objMain = new RibbonForm { IsMdiContainer = true })
			using (XtraForm objForm = new XtraForm())
			using (CloseMessageBoxes())
			using (Answer(f => f.Controls.OfType<ASCI_Dialog>().Any(), f => Click(f.Controls.OfType<ASCI_Dialog>().Single(), "btnStartImport")))
			{
				// BaseComp.Menu is static, so the logger screen gets a fresh menu for this test.
				BaseComp.Menu = new BaseComp(objMain, new DockManager());
				UC_PCOConnect objPco = new UC_PCOConnect(objForm, BaseComp.Menu);
				objForm.Controls.Add(objPco);
				objForm.Show();
				// the logger's serial device server stands in the list of ports
				ComboBoxEdit objPort = Field<ComboBoxEdit>(objPco, "ddComPort");
				objPort.Properties.Items.Add("127.0.0.1:" + objHost.PcoPort);
				objPort.SelectedIndex = objPort.Properties.Items.Count - 1;
				Field<CheckEdit>(objPco, "cbAutoPortDetect").Checked = false;
				Control objTabs = Field<Control>(objPco, "tcPCO");
				Click(objPco, "btnSearchPCO");
				// Each step is awaited, for at most a minute, until the tab control is enabled
				// again before the next step starts.
				WaitFor(() => objTabs.Enabled);
				TreeView objDevices = Field<TreeView>(objPco, "tvPCODevices");
				objDevices.SelectedNode = objDevices.Nodes[0];
				WaitFor(() => objTabs.Enabled);
				Click(objPco, "btnLoadPCOData");
				WaitFor(() => objTabs.Enabled);
				// import the first recording (its row is the focused one)
				Click(objPco, "btnImportSelected");
				WaitFor(() => objTabs.Enabled);
			}

			// Column 0 below two header lines. The series name is compared trimmed.
			Assert.Equal(HostStandIn.Column("pco/rec1.csv", 0, 2), Values(objMP.MS_List.Single(ms => ms.Name.Trim() == "Level")));
		}
	}
}
