using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{

	/// <summary>
	/// Window focus helpers. The _CF entries bind to coredll for Windows CE, and the _FULL entries
	/// bind to user32 for the desktop.
	/// </summary>
	public class API_Focus
	{
		// Class Constructor (None)

		// Class Routines

		///<summary>
		/// API SetForegroundWindow_FULL click wrapper.
		///<para> Platform invoke for the unmanaged API SetForegroundWindow.
		/// Activates the window to place it at the top of the windows hierarchy</para>
		///</summary>
		///<param name="wndHwnd">
		/// <LI>Window handle.
		///</param>
		[DllImport("user32.dll", EntryPoint="SetForegroundWindow", SetLastError=true)]
		public static extern Int32 SetForegroundWindow_FULL(IntPtr hWnd);

		///<summary>
		/// API SetForegroundWindow_CF click wrapper.
		///<para> Platform invoke for the unmanaged API SetForegroundWindow.
		/// Activates the window to place it at the top of the windows hierarchy</para>
		///</summary>
		///<param name="wndHwnd">
		/// <LI>Window handle.
		///</param>
		[DllImport("coredll.dll", EntryPoint="SetForegroundWindow", SetLastError=true)]
		public static extern Int32 SetForegroundWindow_CF(IntPtr hWnd);

		///<summary>
		/// API GetFocus click wrapper.
		/// <para> Platform invoke for the unmanaged API GetFocus.
		/// Obtains the window that has the keyboard focus</para>
		///</summary>
		///<param name="none">
		/// <LI>None
		///</param>
		[DllImport("coredll.dll", EntryPoint="GetFocus", SetLastError=true)]
		public static extern IntPtr GetFocus_CF();

		///<summary>
		/// API GetForegroundWindow click wrapper.
		/// <para> Platform invoke for the unmanaged API GetForegroundWindow.
		/// Obtains the window that is in the foreground</para>
		///</summary>
		///<param name="none">
		/// <LI>None
		///</param>
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		///<summary>
		/// API GetWindowThreadProcessId click wrapper.
		/// <para> Platform invoke for the unmanaged API GetWindowThreadProcessId.
		/// Obtains the thread id of the associated window</para>
		///</summary>
		///<param name="wndHwnd">
		/// <LI>Window handle.
		///</param>
		///<param name="lpdwProcessId">
		/// <LI>IntPtr process id of window
		///</param>
		[DllImport("user32.dll", SetLastError=true)]
		public static extern UInt32 GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId);

		///<summary>
		/// API GetCurrentThreadId click wrapper.
		/// <para> Platform invoke for the unmanaged API GetCurrentThreadId.
		/// Obtains the thread id of the calling thread</para>
		///</summary>
		///<param name="none">
		/// <LI>None
		///</param>
		[DllImport("kernel32.dll")]
		public static extern UInt32 GetCurrentThreadId();

		///<summary>
		/// API AttachThreadInput click wrapper.
		/// <para> Platform invoke for the unmanaged API AttachThreadInput.
		/// Associates calling threads input with other threads input</para>
		///</summary>
		///<param name="idAttach">
		/// <LI>Calling thread id
		///<param name="idAttachTo">
		/// <LI>Thread id to associate with calling thread id
		///<param name="fAttach">
		/// <LI>Associate or disassociate threads
		///</param>
		[DllImport("user32.dll")]
		public static extern Boolean AttachThreadInput(UInt32 idAttach, UInt32 idAttachTo, Boolean fAttach);

		///<summary>
		/// API BringWindowToTop click wrapper.
		/// <para> Platform invoke for the unmanaged API BringWindowToTop.
		/// Brings window to top</para>
		///</summary>
		///<param name="hWnd">
		/// <LI>Window handle.
		///</param>
		[DllImport("user32.dll", SetLastError=true)]
		public static extern Boolean BringWindowToTop(IntPtr hWnd);

		///<summary>
		/// API ShowWindow click wrapper.
		/// <para> Platform invoke for the unmanaged API ShowWindow.
		/// Sets showstate of window</para>
		///</summary>
		///<param name="hWnd">
		/// <LI>Window handle
		///<param name="nCmdShow">
		/// <LI>Defines how to show the window
		///</param>
		[DllImport("user32.dll")]
		public static extern Boolean ShowWindow(IntPtr hWnd, Int32 nCmdShow);

		///<summary>
		/// API FindWindow click wrapper.
		/// <para> Platform invoke for the unmanaged API FindWindow.
		/// Find specified window
		/// <para>(See platform SDK for details.)</para></para>
		///</summary>
		///<param name="lpClassName">
		/// <LI>Classname of window
		///<param name="lpWindowName">
		/// <LI>Windowname
		///</param>
		[DllImport("user32.dll", SetLastError=true)]
		public static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

		///<summary>
		/// API IsWindowVisible click wrapper.
		/// <para> Platform invoke for the unmanaged API IsWindowVisible.
		/// Determines whether window is visible or not</para>
		///</summary>
		///<param name="hWnd">
		/// <LI>Window handle.
		///</param>
		[DllImport("user32.dll", SetLastError=true)]
		public static extern Boolean IsWindowVisible(IntPtr hWnd);

		///<summary>
		/// Sets the window to the foreground
		///</summary>
		///<param name="wndHwnd">
		/// <LI>Window handle.
		///</param>
		public static void SetForegroundWindow(IntPtr hWnd)
		{
			// Chooses the CE or desktop entry point at run time, so only the DLL present on the
			// running platform is loaded.
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)
			{
				API_Focus.SetForegroundWindow_CF(hWnd);
			}
			else
			{
				API_Focus.SetForegroundWindow_FULL(hWnd);
			}
		}
	}
}
