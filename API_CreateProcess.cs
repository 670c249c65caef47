/*
 * Starts another program on Windows CE through the native CreateProcess call and returns that
 * call's result. The platform is read from API_PlatformType before anything is started. On any
 * other platform nothing is launched and 1 is returned, so callers cannot tell that case from a
 * successful start by the value alone.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TORNEREL
{
    public class API_CreateProcess
    {
        private struct PROCESS_INFORMATION
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public Int32 dwProcessId;
            public Int32 dwThreadId;
        }


        [DllImport("coredll.dll", EntryPoint = "CreateProcess", CharSet = CharSet.Unicode)]
        private static extern Int32 CreateProcess(String pszImageName, String pszEmptyPath,
            Int32 Res1, Int32 Res2, Int32 Res3, Int32 fdwCreate, Int32 Res4, Int32 Res5, Int32 Res6,
            ref PROCESS_INFORMATION pProcInfo);
        [DllImport("coredll.dll", EntryPoint = "CloseHandle", CharSet = CharSet.Unicode)]
        private static extern int CloseHandle(IntPtr hObject);

        public static Int32 APIStartProgram(String strTargetApp, String strTargetFile)
        {
            // strTargetApp may be a file name  (i.e., CommWin.exe)
            // strTargetApp may be the fully qualified name (i.e., \Temp\CommWin.exe)


            API_PlatformType.Platform plat = API_PlatformType.GetPlatform();

            switch (plat)
            {
                case API_PlatformType.Platform.WindowsCE:
                    PROCESS_INFORMATION procInfo = new PROCESS_INFORMATION();
                    // Only the image name and the command line are passed. Every other argument is
                    // zero, so the child gets default flags and procInfo receives its handles.
                    Int32 proc = CreateProcess(strTargetApp, strTargetFile, 0, 0, 0, 0, 0, 0, 0, ref procInfo);
                    if (proc > 0)
                    {
                        // A positive result means the process started. Both returned handles are
                        // closed at once so that this process keeps no handle to the child.
                        CloseHandle(procInfo.hProcess);
                        CloseHandle(procInfo.hThread);
                    }
                    else
                    { }
                    return proc;
                default:
                    return 1;
            }

        }
    }
}
