/*
 * Forwards a window message to the native SendMessage, choosing coredll on Windows CE and user32
 * elsewhere, and returns its result unchanged. The call blocks until the target window's procedure
 * has handled the message.
 */
using System;
using System.Runtime.InteropServices;


namespace TORNEREL
{

	public class API_SendMessage
	{
		[DllImport("coredll.dll", EntryPoint="SendMessage", CharSet=CharSet.Auto)]
		private static extern IntPtr SendMessage_CE(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint="SendMessage", CharSet=CharSet.Auto)]
		private static extern IntPtr SendMessage_FULL(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
		{
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)	
			{
				return SendMessage_CE(hWnd, Msg, wParam, lParam);
			}
			else
			{
				return SendMessage_FULL(hWnd, Msg, wParam, lParam);
			}
		}
	}
}
