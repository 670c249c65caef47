using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{

	/// <summary>
	/// GetSystemMetrics, bound to coredll on CE and to user32 elsewhere.
	/// </summary>
	public class API_SystemMetrics
	{
		//**************** Start of API calls ****************
		[DllImport("coredll.dll", EntryPoint="GetSystemMetrics", CharSet=CharSet.Auto)] 
		private static extern int GetSystemMetrics_CE(int smIndex);

		[DllImport("user32.dll", EntryPoint="GetSystemMetrics", CharSet=CharSet.Auto)] 
		private static extern int GetSystemMetrics_FULL(int smIndex);
		//**************** End of API calls ****************

		///<summary>
		/// API Function to retrieve parts of the user interface
		///<para>Returns the size of the specified metric</para>
		///</summary>
		///<param name="smIndex">
		/// <LI>Metric to retrieve (see platform SDK for details)
		///</param>
		public static int GetSystemMetrics(int smIndex)
		{
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)	
			{
				return GetSystemMetrics_CE(smIndex);
			}
			else
			{
				return GetSystemMetrics_FULL(smIndex);
			}
		}
	}
}
