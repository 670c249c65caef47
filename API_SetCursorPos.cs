/*
 * Moves the mouse pointer and shows or hides it, through user32.dll on desktop Windows and
 * coredll.dll on Windows CE. The library is picked from Environment.OSVersion.Platform on every
 * call.
 */
using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{
    public class API_SetCursorPos
    {
        [DllImport("coredll.dll", EntryPoint = "SetCursorPos", CharSet = CharSet.Unicode)]
        private static extern Boolean SetCursorPos_CE(Int32 intX, Int32 intY);

        [DllImport("user32.dll", EntryPoint = "SetCursorPos", CharSet = CharSet.Unicode)]
        private static extern Boolean SetCursorPos_FULL(Int32 intX, Int32 intY);

        [DllImport("coredll.dll", EntryPoint = "ShowCursor", CharSet = CharSet.Unicode)]
        private static extern Int32 ShowCursor_CE(Boolean bShow);
        [DllImport("user32.dll", EntryPoint = "ShowCursor", CharSet = CharSet.Unicode)]
        private static extern Int32 ShowCursor_FULL(Boolean bShow);

        //Reposition mouse out of the viewable screen
        public static Boolean HideMouse()
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // x equals the screen width, one pixel past the last visible column (0 to Width -
                // 1), and y is the top edge.
                return SetCursorPos_CE(CVM.CVMScreenBounds.Width, 0);
            }
            else
            {
                return SetCursorPos_FULL(CVM.CVMScreenBounds.Width, 0);
            }
        }

        //Show or hide the mousepointer
        public static Int32 ShowCursor(Boolean bShow)
        {
            // ShowCursor changes a display counter by one per call, and the pointer is visible
            // only while that counter is 0 or more. A single call may therefore not be enough.
            Int32 intRes;
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                if (bShow == true)
                {
                    //Show the mousepointer
                    do
                    {
                        // Repeats until the counter reaches 0 or higher. From -3 the calls return
                        // -2, -1 and 0, so the loop stops after three calls.
                        intRes = ShowCursor_CE(bShow);
                    } while (intRes < 0);
                }
                else
                {
                    //hide the mousepointer
                    do
                    {
                        // Repeats until the counter drops below 0. From 1 the calls return 0 and
                        // then -1.
                        intRes = ShowCursor_CE(bShow);
                    } while (intRes > -1);
                }
            }
            else
            {
                if (bShow == true)
                {
                    //Show the mousepointer
                    do
                    {
                        intRes = ShowCursor_FULL(bShow);
                    } while (intRes < 0);
                }
                else
                {
                    //hide the mousepointer
                    do
                    {
                        intRes = ShowCursor_FULL(bShow);
                    } while (intRes > -1);
                }
            }
            
            // Returns the counter value left by the last call.
            return intRes;
        }
    }
}
