/*
 * Declares GetDC for Windows CE (coredll) and desktop Windows (user32); callers pick the entry
 * point matching the running platform, since no dispatching wrapper is provided.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TORNEREL
{
	public class API_DC
	{
		//**************** Start of API calls ****************
		[DllImport("coredll", EntryPoint="GetDC", SetLastError=true)]
		public static extern IntPtr GetDC_CE(IntPtr LWnd);

		[DllImport("user32", EntryPoint="GetDC", SetLastError=true)]
		public static extern IntPtr GetDC_FULL(IntPtr LWnd);
		
		//**************** End of API calls ****************
	}
}
