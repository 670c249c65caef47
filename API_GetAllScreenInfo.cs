/*
 * Returns the bounds of each display as Rectangles. On Windows CE only the primary screen is
 * reported. Elsewhere EnumDisplayMonitors calls MonitorEnum once per monitor; MonitorEnum queries
 * GetMonitorInfo and appends to the static AllMonitors list, which GetScreenInfo then converts to
 * an array.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace TORNEREL
{

	public class API_GetAllScreenInfo
	{
		[DllImport("user32.dll")]
		static extern bool EnumDisplayMonitors(IntPtr hdc, IntPtr lprcClip, MonitorEnumDelegate lpfnEnum, IntPtr dwData);

		[DllImport("user32.dll")]
		static extern bool GetMonitorInfo(IntPtr hmon, ref MonitorInfo mi);

		private delegate bool MonitorEnumDelegate(IntPtr hMonitor, IntPtr hdcMonitor, ref Rect lprcMonitor, IntPtr dwData);

		struct Rect
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		struct MonitorInfo
		{
			public uint size;
			public Rect monitor;
			public Rect work;
			public uint flags;
		}

		private static List<MonitorInfo> AllMonitors = new List<MonitorInfo>();

		private static bool MonitorEnum(IntPtr hMonitor, IntPtr hdcMonitor, ref Rect lprcMonitor, IntPtr dwData)
		{
			MonitorInfo mi = new MonitorInfo();
			// GetMonitorInfo requires size to hold the structure's byte count: 4 + 16 + 16 + 4 =
			// 40.
			mi.size = (uint)Marshal.SizeOf(mi);
			bool success = GetMonitorInfo(hMonitor, ref mi);
			if (success) AllMonitors.Add(mi);
			// Returning true keeps the enumeration going; a monitor whose info query fails is
			// skipped rather than ending it.
			return true;
		}

		public static System.Drawing.Rectangle[] GetScreenInfo()
		{
			// The static list is replaced on each call, so monitors found by an earlier call are
			// not reported again.
			AllMonitors = new List<MonitorInfo>();
			System.Drawing.Rectangle[] Result = null;
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)	
			{
				// Result is an array of screens....
				Result = new System.Drawing.Rectangle[1];
				Result[0].X = Screen.PrimaryScreen.Bounds.X;
				Result[0].Y = Screen.PrimaryScreen.Bounds.Y;
				Result[0].Width = Screen.PrimaryScreen.Bounds.Width;
				Result[0].Height = Screen.PrimaryScreen.Bounds.Height;
			}
			else
			{
				// Result is an array of screens....
				MonitorEnumDelegate callback = new MonitorEnumDelegate(MonitorEnum);
				// The callback runs synchronously for each monitor before this returns, so
				// AllMonitors is complete when the loop below reads it, and the local delegate
				// stays reachable for that time.
				EnumDisplayMonitors(IntPtr.Zero,IntPtr.Zero,callback,IntPtr.Zero);
                                // Convert to array
                                Result = new System.Drawing.Rectangle[AllMonitors.Count];
                                for (int i = 0; i < AllMonitors.Count; i++)
                                {
                                    Result[i].X = AllMonitors[i].monitor.left;
                                    Result[i].Y = AllMonitors[i].monitor.top;    
                                    // RECT stores edges, not sizes: a monitor with left -1920 and
                                    // right 0 gives X -1920 and Width 1920.
                                    Result[i].Width = AllMonitors[i].monitor.right - AllMonitors[i].monitor.left;      
                                    Result[i].Height = AllMonitors[i].monitor.bottom - AllMonitors[i].monitor.top;
                                }
			}
            return Result;
		}
	}
}
