/*
 * Restarts the device, on Windows CE through native power and kernel calls and elsewhere by
 * starting the shutdown command; both paths then call CVM.Close. SoftReset requests a plain
 * restart and HardReset a forced one. Outside Windows CE, neither does anything while CVM.DemoMode
 * is true. CTL_CODE packs the kernel control code that HardReset sends.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace TORNEREL
{
    public class API_Kernel
    {
        // CTL_CODE API
        private const UInt32 FILE_DEVICE_HAL = 0x00000101;
        private const UInt32 METHOD_BUFFERED = 0;
        private const UInt32 FILE_ANY_ACCESS = 0;

        [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState")]
        private static extern Int32 SetSystemPowerState(char[] psState,
            Int32 StateFlags, Int32 Options);

        [DllImport("coredll.dll", EntryPoint = "KernelIoControl", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern UInt32 KernelIoControl(
            UInt32 dwIoControlCode, IntPtr lpInBuf, UInt32 nInBufSize,
            IntPtr lpOutBuf, UInt32 nOutBufSize, ref UInt32 lpBytesReturned);

        public static void SoftReset()
        {
            API_PlatformType.Platform plat = API_PlatformType.GetPlatform();

            switch (plat)
            {
                case API_PlatformType.Platform.WindowsCE:
                    // A null state name means the flag value alone selects the requested power
                    // state. CVM.Close runs only after the call returns.
                    SetSystemPowerState(null, 0x00800000, 0);
                    CVM.Close();
                    break;
                default:
                    if (CVM.DemoMode == false)
                    {
                        // In demo mode the restart is skipped and the application keeps running.
                        // Otherwise shutdown restarts the machine with a zero-second delay.
                        Process.Start("shutdown", "/r /t 0");
                        CVM.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// On Windows CE the HAL reboot control code (function 15) is sent before CVM.Close.
        /// Elsewhere nothing happens in demo mode; otherwise an immediate forced reboot (/r /f with
        /// a zero timeout) is requested before closing.
        /// </summary>
        public static void HardReset()
        {
            API_PlatformType.Platform plat = API_PlatformType.GetPlatform();

            switch (plat)
            {
                case API_PlatformType.Platform.WindowsCE:
                    UInt32 bytesReturned = 0;
                    KernelIoControl(CTL_CODE(FILE_DEVICE_HAL, 15, METHOD_BUFFERED, FILE_ANY_ACCESS),
                        IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned);
                    CVM.Close();
                    break;
                default:
                    if (CVM.DemoMode == false)
                    {
                        Process.Start("shutdown", "/r /f /t 0");
                        CVM.Close();
                    }
                    break;
            }
        }

        private static UInt32 CTL_CODE(UInt32 DeviceType,
            UInt32 Func, UInt32 Method, UInt32 Access)
        {
            // Packs the device type into bits 16 and up, access at bit 14, function at bit 2 and
            // method in the low bits. For HardReset, 0x101 << 16 | 15 << 2 gives 0x0101003C.
            return ((DeviceType << 16) | (Access << 14) |
                (Func << 2) | (Method));
        }

    }
}
