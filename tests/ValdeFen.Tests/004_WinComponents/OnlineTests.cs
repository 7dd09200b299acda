using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LordaTec.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.WinComponents.NivDat_Import;
using Xunit;

namespace ValdeFen.Tests.WinComponents
{
	/// <summary>Imports from the online sources (issue 23): LordaTec 2010, MyDataNet, the D2W web service and the PCO logger.</summary>
	public class OnlineTests
	{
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
			IntPtr pData = Marshal.AllocHGlobal(Marshal.SizeOf(reply)), pCds = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
			Marshal.StructureToPtr(reply, pData, false);
			Marshal.StructureToPtr(new COPYDATASTRUCT { cbData = Marshal.SizeOf(reply), lpData = pData }, pCds, false);
			Call(objForm, "WndProc", Message.Create(IntPtr.Zero, 0x4A, IntPtr.Zero, pCds));
			Marshal.FreeHGlobal(pData);
			Marshal.FreeHGlobal(pCds);
		}

		/// <summary>Calls a protected member of Windows Forms, as the message loop would.</summary>
		static void Call(Control objControl, string szMethod, object objArg)
		{
			objControl.GetType().GetMethod(szMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { objArg is Message ? typeof(Message).MakeByRefType() : typeof(EventArgs) }, null)
				.Invoke(objControl, new[] { objArg });
		}

		static T Field<T>(object objOwner, string szName)
		{
			return (T)objOwner.GetType().GetField(szName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objOwner);
		}

		static double[] Values(MeasurementSeries objMS)
		{
			return objMS.GetData(Guid.Empty, DateTime.MinValue, DateTime.MaxValue, false).AsEnumerable().Select(r => r.Field<double>("Data")).ToArray();
		}

		[Fact]
		public void LordaTecSeriesDataReplyBecomesASeries()
		{
			ValdeFenAPI objApi = TestApi.Create();
			Project objProject = new Project("P1", "");
			objApi.CreateProjectRepository(objProject);
			objApi.activeProject = objProject;
			using (LordaTecConnect objForm = new LordaTecConnect())
			{
				// without a LordaTec window the form closes itself at once, before it is shown (IsDisposed): it is loaded and driven by hand
				Assert.True(objForm.IsDisposed);
				Call(objForm, "OnLoad", EventArgs.Empty);
				Reply(objForm, Transfer.ID_MEASURMENT_MPOINT_LIST, "North\r");
				Reply(objForm, Transfer.ID_MEASURMENT_MSERIES_LIST, "Level;m\r");
				Reply(objForm, Transfer.ID_MEASURMENT_MP_HISTORYDATE, "01.05.2024 10:00:00\r01.05.2024 10:10:00\r");
				Reply(objForm, Transfer.ID_MEASURMENT_MS_START_DATA, "");
				foreach (string szLine in new[] { "01.05.2024;10:00:00;1,5", "01.05.2024;10:05:00;2,25", "01.05.2024;10:10:00;3" })
					Reply(objForm, Transfer.ID_MEASURMENT_MS_DATA, szLine);
				// import into a new measurement point
				Field<ListBoxControl>(objForm, "lbValdeFenMPs").SelectedIndex = 0;
				Call(Field<SimpleButton>(objForm, "btnConfImport"), "OnClick", EventArgs.Empty);
			}

			MeasurementSeries objMS = objProject.GetMeasurementPointByName("North").MS_List.Single();
			Assert.Equal(("Level", "m"), (objMS.Name, objMS.Unit.DisplayUnit));
			Assert.Equal(new[] { 1.5, 2.25, 3 }, Values(objMS));
			Assert.Equal((new DateTime(2024, 5, 1, 10, 0, 0), new DateTime(2024, 5, 1, 10, 10, 0)), (objMS.Start, objMS.Stop));
		}
	}
}
