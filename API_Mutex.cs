using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;

namespace TORNEREL
{

	/// <summary>
	/// Detects a second instance through a named mutex. The name is the executing assembly's file
	/// name without its extension.
	/// </summary>
	public class API_Mutex
	{
		private const int NATIVE_ERROR_ALREADY_EXISTS = 183;
		
		//Platform invoke for the native CreateMutex API call
		[DllImport("coredll.dll", EntryPoint="CreateMutex", SetLastError=true)] 
		private static extern IntPtr CreateMutex_CE(IntPtr lpMutexAttributes, bool InitialOwner, string MutexName);

		[DllImport("kernel32.dll", EntryPoint="CreateMutex", SetLastError=true)] 
		private static extern IntPtr CreateMutex_FULL(IntPtr lpMutexAttributes, bool InitialOwner, string MutexName);
		
		//Check the last error code to see if the mutex already exists, native code returns the existing handle
		public static bool IsThisAppRunning()
		{
			string strAssemblyName = Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().GetName().CodeBase);
			IntPtr ptrSemiSignal;
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)	
			{
				ptrSemiSignal = CreateMutex_CE(IntPtr.Zero, true, strAssemblyName);
			}
			else
			{
				ptrSemiSignal = CreateMutex_FULL(IntPtr.Zero, true, strAssemblyName);
			}
			// A zero handle means the mutex was not created. The error is reported in hex.
			if (ptrSemiSignal == IntPtr.Zero)
				throw new ApplicationException("Failure creating mutex: " + Marshal.GetLastWin32Error().ToString("X"));
			// When the name already exists, CreateMutex still returns a handle, and the last error
			// is 183. SetLastError=true on the import is what makes this value readable here.
			if (Marshal.GetLastWin32Error() == NATIVE_ERROR_ALREADY_EXISTS)
				return true;
			return false;
		}
	}
}
