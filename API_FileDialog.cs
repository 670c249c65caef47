/*
 * Mirrors the Win32 OPENFILENAME structure as a sequential class and declares GetOpenFileName over
 * it. Callers fill structSize, buffers and flags, pass the object, and read the dialog's results
 * back from the same instance.
 */
namespace TORNEREL
{
	using System;
    using System.Runtime.InteropServices;

    public class API_FileDialog
	{
		public API_FileDialog()
		{}
		
		/// <summary>
		/// Field order and types must match the native structure exactly, because
		/// LayoutKind.Sequential lays fields out as declared; CharSet.Auto marshals the strings as
		/// Unicode on desktop Windows.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public class APIOpenFileName
		{
			// Required API structure for the GetOpenFileName function
		    public int structSize = 0;  
			public IntPtr dlgOwner = IntPtr.Zero;
			public IntPtr instance = IntPtr.Zero;
			public String filter = null;
			public String customFilter = null;
			public int maxCustFilter = 0;
			public int filterIndex = 0;
			public String file = null;
			public int maxFile = 0;
			public String fileTitle = null;
			public int maxFileTitle = 0;
			public String initialDir = null;
			public String title = null;
			public int flags = 0;
			public short fileOffset = 0;
			public short fileExtension = 0;
			public String defExt = null;
			public IntPtr custData = IntPtr.Zero;
			public IntPtr hook = IntPtr.Zero;
            public String templateName = null;
			public IntPtr reservedPtr = IntPtr.Zero;
			public int reservedInt = 0;
			public int flagsEx = 0;
		}
	
		public class APILibWrap
		{ // Wrapper for the Win32 lib functions
			/// <summary>
			/// [In, Out] makes the marshaler copy changes made by the native dialog back into the
			/// managed object after the call.
			/// </summary>
			[DllImport("Comdlg32.dll", CharSet=CharSet.Auto)]
			public static extern bool GetOpenFileName([In, Out] APIOpenFileName ofn);
		}
	}
}
