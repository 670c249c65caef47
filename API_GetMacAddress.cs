/*
 * Reads the network adapter list with GetAdaptersInfo into native memory and copies it into a
 * managed byte array. GetMAC then takes six bytes from a fixed offset in that block, while
 * GetAdapterInfo returns the whole block. Native memory comes from LocalAlloc and goes back
 * through LocalFree, which come from coredll.dll on Windows CE and from kernel32.dll elsewhere.
 * AllocHGlobal and FreeHGlobal choose the library from Environment.OSVersion.Platform.
 */
using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{
    public class API_GetMacAddress
    {
        private const Int32 LMEM_FIXED = 0x0;
        private const Int32 LMEM_ZEROINIT = 0x0040;

        [DllImport("IpHlpApi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Unicode)]
        private extern static Int32 GetAdaptersInfo(IntPtr pAdapterInfo, ref Int32 pOutBufLen);

        [DllImport("coredll.dll", EntryPoint = "LocalAlloc", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr LocalAlloc_CE(Int32 fuFlags, Int32 cbBytes);
        [DllImport("kernel32.dll", EntryPoint = "LocalAlloc", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr LocalAlloc_FULL(Int32 fuFlags, Int32 cbBytes);

        [DllImport("coredll.dll", EntryPoint = "LocalFree", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr LocalFree_CE(IntPtr hMem);
        [DllImport("kernel32.dll", EntryPoint = "LocalFree", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr LocalFree_FULL(IntPtr hMem);

        public static Byte[] GetMAC()
        {
            IntPtr buffer_ptr = IntPtr.Zero;
            Int32 headerSize = 0;
            // The first call passes no buffer and a size of zero, so GetAdaptersInfo writes the
            // needed byte count into headerSize. The second call then fills a block of that size.
            Int32 retVal = GetAdaptersInfo(buffer_ptr, ref headerSize);
            Byte[] temp = new byte[headerSize];
            // The block is zero-initialized, so any bytes the second call leaves unwritten read as
            // 0.
            buffer_ptr = AllocHGlobal(headerSize);
            retVal = GetAdaptersInfo(buffer_ptr, ref headerSize);
            System.Runtime.InteropServices.Marshal.Copy(buffer_ptr, temp, 0, headerSize);

            Int32 myStart = 404; //hard coded offset.  Likely different on other devices!
            if (IntPtr.Size == 8)
            {
                myStart = 408;  //adjustment for a 64-bit architecture where pointers are longer
            }

            Byte[] tempMAC = new byte[6];
            for (Int16 i = 0; i < 6; i++)
            {
                // The indexing expects the copied block to hold at least myStart + 6 bytes, for
                // example 410 bytes in a 32-bit process.
                tempMAC[i] = (Byte)temp[i + myStart];
            }

            FreeHGlobal(buffer_ptr);
            return tempMAC;
        }

        public static Byte[] GetAdapterInfo()
        {
            IntPtr buffer_ptr = IntPtr.Zero;
            Int32 headerSize = 0;
            Int32 retVal = GetAdaptersInfo(buffer_ptr, ref headerSize);
            Byte[] temp = new byte[headerSize];
            buffer_ptr = AllocHGlobal(headerSize);
            retVal = GetAdaptersInfo(buffer_ptr, ref headerSize);
            System.Runtime.InteropServices.Marshal.Copy(buffer_ptr, temp, 0, headerSize);

            FreeHGlobal(buffer_ptr);
            return temp;
        }

        /// <summary>
        /// The allocation and the later free must come from the same library, which is why this
        /// method and FreeHGlobal test the platform in the same way.
        /// </summary>
        private static IntPtr AllocHGlobal(Int32 cb)
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                return LocalAlloc_CE(LMEM_ZEROINIT, cb);
            }
            else
            {
                return LocalAlloc_FULL(LMEM_ZEROINIT, cb);
            }
        }

        private static IntPtr AllocHGlobal(IntPtr cb)
        {
            return (IntPtr)AllocHGlobal((int)cb);
        }


        private static void FreeHGlobal(IntPtr hglobal)
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                LocalFree_CE(hglobal);
            }
            else
            {
                LocalFree_FULL(hglobal);
            }
        }
    }
}
