using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{

	/// <summary>
	/// Reads the system-wide idle, kernel and user processor times from GetSystemTimes as
	/// milliseconds.
	/// </summary>
	public class API_SystemTimes
	{
		// Class Constructor
		public API_SystemTimes()
		{

		}

		// Class Routines

		///<summary>
		/// Returns system idle time
		///</summary>
		///<param name="">
		/// <LI>Returns int system idle time
		///</param>
		public static Int32 GetIdleTime()
		{
			FILETIME idleTime, kernelTime, userTime;
			GetSystemTimes(out idleTime, out kernelTime, out userTime);
			// FILETIME counts 100 ns units across two 32-bit halves. Dividing by 10000 gives
			// milliseconds. The Int32 cast keeps only the low 32 bits once the total passes about
			// 24.8 days (2147483647 ms).
			UInt64 Time64 = ((UInt64)idleTime.dwHighDateTime << 32) + idleTime.dwLowDateTime;
			return (Int32) (Time64 / 10000);
		}

		///<summary>
		/// Returns system kernel time
		///</summary>
		///<param name="">
		/// <LI>Returns int system kernel time
		///</param>
		public static Int32 GetKernelTime()
		{
			FILETIME idleTime, kernelTime, userTime;
			GetSystemTimes(out idleTime, out kernelTime, out userTime);
			UInt64 Time64 = ((UInt64)kernelTime.dwHighDateTime << 32) + kernelTime.dwLowDateTime;
			return (Int32) (Time64 / 10000);
		}

		///<summary>
		/// Returns system user time
		///</summary>
		///<param name="">
		/// <LI>Returns int system user time
		///</param>
		public static Int32 GetUserTime()
		{
			FILETIME idleTime, kernelTime, userTime;
			GetSystemTimes(out idleTime, out kernelTime, out userTime);
			UInt64 Time64 = ((UInt64)userTime.dwHighDateTime << 32) + userTime.dwLowDateTime;
			return (Int32) (Time64 / 10000);
		}

		///<summary>
		/// GetSystemTimes API click wrapper
		/// <para>Returns true if successful</para>
		///</summary>
		///<param name="lpIdleTime">
		/// <LI>FILETIME for idle time
		///<param name="lpKernelTime">
		/// <LI>FILETIME for kernel time
		///<param name="lpUserTime">
		/// <LI>FILETIME for user time
		///</param>
		[DllImport("kernel32.dll", SetLastError=true)]
		static extern bool GetSystemTimes(out FILETIME lpIdleTime, out FILETIME lpKernelTime, out FILETIME lpUserTime);

		// inner classes
		private struct FILETIME
		{
			public uint dwLowDateTime;
			public uint dwHighDateTime;
		}
	}
}
