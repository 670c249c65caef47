/*
 * Flushes the local-machine registry hive to storage on Windows CE. Other platforms get 0 without
 * any native call.
 */
using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{
    public class API_Registry
    {
        private const uint HKEY_LOCAL_MACHINE = 0x80000002;

        [DllImport("coredll.dll", EntryPoint = "RegFlushKey", CharSet = CharSet.Unicode)]
        private static extern Int32 RegFlushKey(uint hKey);

        private static void ReadRegistryEntry()
        {
            try
            {
                Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
                // If the key is missing, OpenSubKey returns null, so GetValue throws and the empty
                // catch discards the error.
                Microsoft.Win32.RegistryKey hdProfile = hklm.OpenSubKey("System\\StorageManager\\Profiles\\HDProfile", false);
                String Folder = "\\" + (String)hdProfile.GetValue("Folder") + "2";
            }
            catch
            {
            }
        }

        public static Int32 SaveRegistry()
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // Returns RegFlushKey's result directly, which is 0 on success.
                return RegFlushKey(HKEY_LOCAL_MACHINE);
            }
            else
            {
                return 0;
            }
        }
    }
}
