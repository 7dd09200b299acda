/*
 * Exchanges WM_COPYDATA messages with another top-level window that is found by its title.
 * Outgoing requests are text commands packed into Transfer.LordaTecStruct, copied to unmanaged
 * memory and sent by SendWindowMessage. Replies arrive when the host form forwards its window
 * messages to SetWndProc, which unpacks the same struct and raises OnMsgEvent. The target handle
 * and active flag are static and shared by all instances. In watch mode a shared 500 ms timer
 * refreshes them; otherwise each send looks the window up first.
 */
using System;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace LordaTec.Common
{
	/// <summary>
	/// Mirrors the Win32 COPYDATASTRUCT; the OS copies cbData bytes from lpData into the receiving
	/// process.
	/// </summary>
	public struct COPYDATASTRUCT
	{
		public IntPtr dwData;     //any value
		public int cbData;        //size of lpData buffer
		public IntPtr lpData;	//buffer containing data to be passed 
	}

	public delegate void LordaTecMessageEvent( object sender, int pnNumber, int pnCommand, string pszMsg);

	public class DataExchange
	{
		private const int INTERVAL = 500;
		/// <summary>
		/// Static, so every watching instance adds its own handler to one timer, and any instance's
		/// Dispose stops it for all of them.
		/// </summary>
		private static System.Timers.Timer m_Timer = new System.Timers.Timer(INTERVAL);

		private bool m_IsWatch;
		/// <summary>
		/// Starts true so that Dispose does nothing until the constructor has run.
		/// </summary>
		private bool m_IsDisposed = true;
		private Form m_Form;

		private static bool m_bIsLordaTecActive = false;
		private static string m_szDestWinName = "LordaTec 2010";
		/// <summary>
		/// Shared handle that all sends, WM_CLOSE and ShowWindow use; IntPtr.Zero means the target
		/// window was not found.
		/// </summary>
		private static IntPtr m_hTargetWnd = IntPtr.Zero;
		private string m_szLocalWinName = "LordaTec Import";

		public event LordaTecMessageEvent OnMsgEvent;
		
		public DataExchange( object objHost, bool isWatch)
		{
			// If objHost is not a Form, m_Form is null, and SendWindowMessage needs m_Form.Handle
			// as the sender.
			m_Form = objHost as Form;
			
			m_IsDisposed = false;

			m_IsWatch = isWatch;
			if ( m_IsWatch)
			{
				m_Timer.Elapsed += new ElapsedEventHandler(OnTimerEvent);
				GC.KeepAlive(m_Timer);
				m_Timer.Start();
			}
	}

		~DataExchange()
		{
			// Cleared before Dispose so the finalizer never disposes the host form.
			m_Form = null;
			Dispose();
		}

		public virtual void Dispose()
		{
			if ( m_IsDisposed)
				return;

			if ( m_Form != null)
				m_Form.Dispose();
			m_Form = null;

			if ( m_IsWatch)
			{
				m_Timer.Stop();
			}

			m_IsDisposed = true;
		}

		public string DestWindowName
		{
			set
			{
				m_szDestWinName = value;	
			}
			get
			{
				return m_szDestWinName;
			}
		}

		public string LocalWindowName
		{
			set
			{
				m_szLocalWinName = value;
			}
			get
			{
				return m_szLocalWinName;
			}
		}

		public IntPtr DestWindowHandle
		{
			get
			{
				return m_hTargetWnd;
			}
		}

		public bool LordaTecActive
		{
			get
			{
				// Each read runs FindWindow and overwrites the shared handle, so the result is
				// current even without watch mode.
				CheckDestWindowOfActive();
				return m_bIsLordaTecActive;
			}
		}

		/// <summary>
		/// The host must call this from its WndProc for replies to arrive. Only WM_COPYDATA is
		/// handled, and payloads whose size differs from LordaTecStruct are dropped without raising
		/// the event.
		/// </summary>
		public void SetWndProc( ref Message m)
		{
			int nMsg = m.Msg;
			switch( nMsg) 
			{
				case 0x4A:	// 74 == WM_COPYDATA
					COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
					if ( cds.cbData == Marshal.SizeOf( typeof(Transfer.LordaTecStruct))) 
					{
						object msgObj = Marshal.PtrToStructure(cds.lpData, typeof(Transfer.LordaTecStruct));
						Transfer.LordaTecStruct lordaTec = (Transfer.LordaTecStruct)msgObj;
	
						if ( OnMsgEvent != null)
							OnMsgEvent( this, lordaTec.nNumber, lordaTec.nCommand, lordaTec.szMsg);

						Application.DoEvents();
					}
					return;

			}
		}

#region CSpecial command
		
		/// <summary>
		/// nNumber is 2 when pszMSerie is null, which sends MS=ALL, and 1 when series are listed.
		/// For example, point "A" with series {"x","y"} gives MP="A" MS0="x" MS1="y" followed by
		/// the range. Dates come from the Date arguments and times from the Time arguments.
		/// </summary>
		public bool GetLordaTecMSeriesData( string pszMPoint, string[] pszMSerie, 
			DateTime DateFrom, DateTime TimeFrom, DateTime DateTo, DateTime TimeTo)
		{
			string szMessage;
			int nIdx;

			if ( pszMSerie == null)
			{
				szMessage = "MP=\"" + pszMPoint + 
					"\" MS=ALL DATEFROM=" + DateFrom.ToString("dd.MM.yy") +
					" TIMEFROM=" + TimeFrom.ToString("HH:mm:ss") +
					" DATETO=" + DateTo.ToString("dd.MM.yy") +
					" TIMETO=" + TimeTo.ToString("HH:mm:ss"); 

				return SendWindowMessage( 2, Transfer.ID_MEASURMENT_MS_DATA, szMessage);
			}	

			szMessage = "MP=\"" + pszMPoint + "\"";
			
			for( nIdx = 0; nIdx < pszMSerie.Length; nIdx++)
			{
				szMessage = szMessage + " MS" + nIdx + "=\"" + pszMSerie[nIdx] + "\"";
			}
			
			szMessage = szMessage +
				" DATEFROM=" + DateFrom.ToString("dd.MM.yy") +
				" TIMEFROM=" + TimeFrom.ToString("HH:mm:ss") +
				" DATETO=" + DateTo.ToString("dd.MM.yy") +
				" TIMETO=" + TimeTo.ToString("HH:mm:ss"); 

			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_MS_DATA, szMessage);
		}	
		
		/// <summary>
		/// Same message as the overload above, but the date and the time of each range end come
		/// from one DateTime.
		/// </summary>
		public bool GetLordaTecMSeriesData( string pszMPoint, string[] pszMSerie, 
			DateTime From, DateTime To)
		{
			string szMessage;
			int nIdx;

			if ( pszMSerie == null)
			{
				szMessage = "MP=\"" + pszMPoint + 
					"\" MS=ALL DATEFROM=" + From.ToString("dd.MM.yy") +
					" TIMEFROM=" + From.ToString("HH:mm:ss") +
					" DATETO=" + To.ToString("dd.MM.yy") +
					" TIMETO=" + To.ToString("HH:mm:ss"); 

				return SendWindowMessage( 2, Transfer.ID_MEASURMENT_MS_DATA, szMessage);
			}	

			szMessage = "MP=\"" + pszMPoint + "\"";
			
			for( nIdx = 0; nIdx < pszMSerie.Length; nIdx++)
			{
				szMessage = szMessage + " MS" + nIdx + "=\"" + pszMSerie[nIdx] + "\"";
			}
			
			szMessage = szMessage +
				" DATEFROM=" + From.ToString("dd.MM.yy") +
				" TIMEFROM=" + From.ToString("HH:mm:ss") +
				" DATETO=" + To.ToString("dd.MM.yy") +
				" TIMETO=" + To.ToString("HH:mm:ss"); 

			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_MS_DATA, szMessage);
		}
		
		public bool GetDorrarenDatMSeriesList( string pszMPoint, int pnType)
		{
			string szMessage;

			szMessage = "MP=\"" + pszMPoint + "\" " +
				"TYPE=" + pnType;
			
			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_MSERIES_LIST, szMessage);
		}

		public bool GetDorrarenDatMPointHistoryDateTime( string pszMPoint, int pnType)
		{
			string szMessage;

			szMessage = "MP=\"" + pszMPoint + "\" " +
				"TYPE=" + pnType;
			
			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_MP_HISTORYDATE, szMessage);
		}

		public bool GetLordaTecMPointList()
		{
			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_MPOINT_LIST, null);
		}

		public bool GetLordaTecWorkPath()
		{
			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_PATH, null);
		}
		
		public bool GetLordaTecVersionInformation()
		{
			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_VERSION, null);
		}
		
		/// <summary>
		/// Debug on is sent as nNumber 1, off as nNumber 0.
		/// </summary>
		public bool SetLordaTecDebugModus( bool IsDebug)
		{
			int nIdx = 0;
			if ( IsDebug)
				nIdx = 1;
			return SendWindowMessage( nIdx, Transfer.ID_LORDATEC_DEBUG, null);
		}
		
		public bool SetLordaTecStopDataTrans()
		{
			return SendWindowMessage( 1, Transfer.ID_MEASURMENT_MS_STOP_DATA, null);
		}
		
		public void LordaTecClose()
		{
			// Uses the cached handle without a fresh lookup, so it needs watch mode or an earlier
			// call that found the window.
			if (m_hTargetWnd != IntPtr.Zero)
			{
				SendMessage(0x0010, IntPtr.Zero, IntPtr.Zero); // 0x0010 == WM_CLOSE
			}
		}
		
		public void LordaTecOnLock()
		{
			SetWindowStyle(WindowShowStyle.Hide);
		}
		
		public void LordaTecLock()
		{
			SetWindowStyle(WindowShowStyle.Show);
		}

#endregion

		private void SendMessage(int Msg, IntPtr wParam, IntPtr lParam)
		{
			if (m_hTargetWnd != IntPtr.Zero)
			{
				// Unlike SendWindowMessage, this never refreshes the handle; it silently does
				// nothing while the handle is zero.
				IPCWMNative.SendMessage(m_hTargetWnd, Msg, wParam, lParam);
			}
		}
	
		/// <summary>
		/// In non-watch mode the window is looked up on every call. The struct is marshalled into a
		/// buffer of its fixed size, wrapped in COPYDATASTRUCT and sent with the form's handle as
		/// wParam. A zero handle returns false without sending.
		/// </summary>
		private bool SendWindowMessage( int nNumber, int nCommand, string szMsg)
		{
			Transfer.LordaTecStruct msgStruct;
			COPYDATASTRUCT cd;
			bool bRetValue = false;

			if ( !m_IsWatch)
			{
				m_hTargetWnd = IPCWMNative.FindWindow( null, m_szDestWinName);
			}

			if (m_hTargetWnd != IntPtr.Zero)
			{
				msgStruct.nNumber	= nNumber;
				msgStruct.nCommand	= nCommand;
				msgStruct.szMsg = szMsg;
			
				IntPtr wMsgData = Marshal.AllocHGlobal( Marshal.SizeOf(msgStruct));
				Marshal.StructureToPtr(msgStruct, wMsgData, true);
			
				cd = new COPYDATASTRUCT();
				cd.cbData = Marshal.SizeOf(msgStruct);
				cd.lpData =	wMsgData;

				IPCWMNative.SendMessage( m_hTargetWnd, 0x004A, m_Form.Handle, ref cd);

				// The SendMessage return value is ignored; a last Win32 error of zero is taken as
				// success.
				int nError = Marshal.GetLastWin32Error();
				if ( nError == 0)
					bRetValue = true;
				
				// Freeing here is possible because SendMessage is synchronous and the receiver has
				// already had the copied data.
				Marshal.FreeHGlobal(wMsgData);
			}
			return bRetValue;
		}

		private void CheckDestWindowOfActive()
		{
			m_hTargetWnd = IPCWMNative.FindWindow(null, m_szDestWinName);
			if ( m_hTargetWnd == IntPtr.Zero)
			{
				m_hTargetWnd = IntPtr.Zero;
				m_bIsLordaTecActive = false;
				return;
			}

			m_bIsLordaTecActive = true;
		}
		/// <summary>
		/// Does the same as CheckDestWindowOfActive but is static, and it runs on a timer thread
		/// every 500 ms.
		/// </summary>
		private static void OnTimerEvent( object source, ElapsedEventArgs e) 
		{
			m_hTargetWnd = IPCWMNative.FindWindow(null, m_szDestWinName);
			if ( m_hTargetWnd == IntPtr.Zero)
			{
				m_hTargetWnd = IntPtr.Zero;
				m_bIsLordaTecActive = false;
				return;
			}

			m_bIsLordaTecActive = true;
		}

		private void SetWindowStyle(WindowShowStyle Style)
		{
			if ( m_hTargetWnd != IntPtr.Zero)
			{
				// The WindowShowStyle value is passed straight to ShowWindow; LordaTecOnLock hides
				// the window and LordaTecLock shows it.
				IPCWMNative.ShowWindow( m_hTargetWnd, (int)Style);
			}
		}
	}
}
