/*
 * Exposes native calls from coredll.dll for drawing a focus rectangle on a window's device
 * context. A DC taken with GetDC is to be handed back with ReleaseDC.
 */
using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{
    public class API_Graphics
    {
        [DllImport("coredll.dll", EntryPoint = "GetDC", CharSet = CharSet.Unicode)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("coredll.dll", EntryPoint = "ReleaseDC", CharSet = CharSet.Unicode)]
        public static extern Int32 ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("coredll.dll", EntryPoint = "DrawFocusRect", CharSet = CharSet.Unicode)]
        public extern static Int32 DrawFocusRect(IntPtr hDC, ref RECT MyRect);

        /// <summary>
        /// The field order must stay Left, Top, Right, Bottom to match the native RECT layout.
        /// </summary>
        public struct RECT
        {
            public Int32 Left;
            public Int32 Top;
            public Int32 Right;
            public Int32 Bottom;
        }

    }
}
