/*
 * Builds a window message by hand whose LParam points at a COPYDATASTRUCT holding a marshalled
 * Reply, and passes it to DataExchange.SetWndProc. It checks that the OnMsgEvent listener receives
 * the reply's number, command and text. A second message claims a data size of 8 bytes and must
 * leave the listener untouched, so the exchange accepts a block only at the full reply size.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LordaTec.Common;
using Xunit;

namespace ValdeFen.Tests.CCommon
{
	public class DataExchangeTests
	{
		/// <summary>
		/// Sequential ANSI layout with a fixed 1024-char string, so Marshal.SizeOf gives 4 + 4 +
		/// 1024 = 1032 bytes, the size that counts as a reply.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		struct Reply
		{
			public int nNumber;
			public int nCommand;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
			public string szMsg;
		}

		/// <summary>
		/// Allocates two unmanaged blocks, the reply and a COPYDATASTRUCT pointing at it. cbData
		/// comes from nSize rather than the real size, so a test can announce a wrong length. The
		/// caller owns both pointers and must free them only after SetWndProc has read them.
		/// </summary>
		static Message CopyData(Reply reply, int nSize, out IntPtr pData, out IntPtr pCds)
		{
			pData = Marshal.AllocHGlobal(Marshal.SizeOf(reply));
			Marshal.StructureToPtr(reply, pData, false);
			COPYDATASTRUCT cds = new COPYDATASTRUCT { cbData = nSize, lpData = pData };
			pCds = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
			Marshal.StructureToPtr(cds, pCds, false);
			return Message.Create(IntPtr.Zero, 0x4A, IntPtr.Zero, pCds);
		}

		[Fact]
		public void ReplyOfTheLordaTecWindowIsHandedToTheListener()
		{
			DataExchange objExchange = new DataExchange(null, false);
			int nNumber = -1, nCommand = -1; string szMsg = null;
			objExchange.OnMsgEvent += (s, n, c, m) => { nNumber = n; nCommand = c; szMsg = m; };
			Reply reply = new Reply { nNumber = 2, nCommand = Transfer.ID_MEASURMENT_MSERIES_LIST, szMsg = "MS=\"Level\"" };
			Message m1 = CopyData(reply, Marshal.SizeOf(typeof(Reply)), out IntPtr pData, out IntPtr pCds);
			objExchange.SetWndProc(ref m1);
			Assert.Equal((2, Transfer.ID_MEASURMENT_MSERIES_LIST, "MS=\"Level\""), (nNumber, nCommand, szMsg));

			// a block of another size is no LordaTec reply
			nCommand = -1;
			Message m2 = CopyData(reply, 8, out IntPtr pData2, out IntPtr pCds2);
			objExchange.SetWndProc(ref m2);
			Assert.Equal(-1, nCommand);
			// Freed only after both messages are handled, because each Message still points into
			// these blocks.
			foreach (IntPtr p in new[] { pData, pCds, pData2, pCds2 }) Marshal.FreeHGlobal(p);
		}
	}
}
