using System;
using System.Runtime.InteropServices;

namespace LordaTec.Common
{
	/// <summary>
	/// Show styles of ShowWindow (user32), as DataExchange hands them on.
	/// </summary>
	public enum WindowShowStyle
	{
		Hide = 0,
		Show = 5
	}

	/// <summary>
	/// The Win32 calls (user32) through which DataExchange talks to the LordaTec 2010 window.
	/// </summary>
	public class IPCWMNative
	{
		/// <summary>
		/// SetLastError makes Marshal.GetLastWin32Error after these calls return their error.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto, SetLastError = true)]
		static extern IntPtr FindWindowNative(string lpClassName, string lpWindowName);

		/// <summary>The window of that class and title; none where the system has no user32 (as under Mono on Linux).</summary>
		public static IntPtr FindWindow(string lpClassName, string lpWindowName)
		{
			try { return FindWindowNative(lpClassName, lpWindowName); }
			catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException) { return IntPtr.Zero; }
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// This overload marshals the COPYDATASTRUCT by reference for the length of the call, which
		/// WM_COPYDATA needs.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
	}
}
