using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace TORNEREL
{
    /// <summary>
    /// Beeps are made by toggling lock keys with synthesized keystrokes. Flag 1 is an extended
    /// key-down and flag 3 is an extended key-up, so each 1 must be followed by its 3. Otherwise
    /// the key is left held.
    /// </summary>
    public class API_Keyboard
    {
        [DllImport("coredll.dll", EntryPoint = "keybd_event", CharSet = CharSet.Unicode)]
        private static extern void keybd_event_CE(Byte bVk, Byte bScan, Int32 dwFlags, Int32 dwExtraInfo);
        [DllImport("user32", EntryPoint = "keybd_event", CharSet = CharSet.Unicode)]
        private static extern void keybd_event_FULL(Byte bVk, Byte bScan, Int32 dwFlags, Int32 dwExtraInfo);

        [DllImport("coredll.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Unicode)]
        private static extern Int16 GetKeyState_CE(Int32 intKeyState);
        [DllImport("user32", EntryPoint = "GetKeyState", CharSet = CharSet.Unicode)]
        private static extern Int16 GetKeyState_FULL(Int32 intKeyState);

        [DllImport("Kernel32.dll", EntryPoint = "Beep", CharSet = CharSet.Unicode)]
        private static extern Boolean Beep(UInt32 frequency, UInt32 duration);
        [DllImport("coredll.dll", EntryPoint = "MessageBeep", CharSet = CharSet.Unicode)]
        public static extern void MessageBeep(UInt32 type);

        //Calling sequence KRS
        public static void LongBeep_KRS()
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // A positive GetKeyState means toggled on and not held down. Turning Caps Lock off
                // first makes the on/off pair below leave it off.
                if (GetKeyState(0x14) > 0)
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                }
                //send key codes: 0x14 caps lock , 0x3a scan code for caps lock
                keybd_event(0x14, 0x3A, 1, 0);
                keybd_event(0x14, 0x3A, 3, 0);
                // The gap between the two toggles sets the beep length. Here it is 500 ms on CE
                // and 700 ms on desktop, against 100 ms and 300 ms in ShortBeep_KRS.
                System.Threading.Thread.CurrentThread.Join(500);
                keybd_event(0x14, 0x3A, 1, 0); //caps lock
                keybd_event(0x14, 0x3A, 3, 0);
            }
            else //windows
            {
                // On desktop all three lock keys are cleared first. The 300 ms wait runs only if
                // at least one of them was on.
                Boolean blnAnyKeyDown = false;
                if (GetKeyState(0x14) > 0) //caps lock
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x90) > 0) //num lock
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x91) > 0) //scroll lock
                {
                    keybd_event(0x91, 0x46, 1, 0); //scroll lock
                    keybd_event(0x91, 0x46, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (blnAnyKeyDown == true)
                {
                    System.Threading.Thread.CurrentThread.Join(300); //wait for it to turn back on
                }
                //send key codes: 0x14 caps lock , 0x3a scan code for caps lock
                keybd_event(0x14, 0x3A, 1, 0);
                keybd_event(0x14, 0x3A, 3, 0);
                System.Threading.Thread.CurrentThread.Join(700);
                keybd_event(0x14, 0x3A, 1, 0); //caps lock
                keybd_event(0x14, 0x3A, 3, 0);

            }
        }

        //Calling sequence NPK
        public static void ShortBeep_KRS()
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                if (GetKeyState(0x14) > 0)
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                }
                //send key codes: 0x14 caps lock , 0x3a scan code for caps lock
                keybd_event(0x14, 0x3A, 1, 0);
                keybd_event(0x14, 0x3A, 3, 0);
                System.Threading.Thread.CurrentThread.Join(100);
                keybd_event(0x14, 0x3A, 1, 0); //caps lock
                keybd_event(0x14, 0x3A, 3, 0);
            }
            else //windows
            {
                Boolean blnAnyKeyDown = false;
                if (GetKeyState(0x14) > 0) //caps lock
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x90) > 0) //num lock
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x91) > 0) //scroll lock
                {
                    keybd_event(0x91, 0x46, 1, 0); //scroll lock
                    keybd_event(0x91, 0x46, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (blnAnyKeyDown == true)
                {
                    System.Threading.Thread.CurrentThread.Join(300); //wait for it to turn back on
                }
                //send key codes: 0x14 caps lock , 0x3a scan code for caps lock
                keybd_event(0x14, 0x3A, 1, 0);
                keybd_event(0x14, 0x3A, 3, 0);
                System.Threading.Thread.CurrentThread.Join(300);
                keybd_event(0x14, 0x3A, 1, 0); //caps lock
                keybd_event(0x14, 0x3A, 3, 0);

            }
        }

        //Calling sequence NPK
        public static void OtherBeep_KRS()
        {
            // This differs from ShortBeep_KRS on CE only in also clearing Num Lock before the Caps
            // Lock pair.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                if (GetKeyState(0x14) > 0)
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                }
                if (GetKeyState(0x90) > 0)
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                }

                //send key codes: 0x14 caps lock , 0x3a scan code for caps lock
                keybd_event(0x14, 0x3A, 1, 0);
                keybd_event(0x14, 0x3A, 3, 0);
                System.Threading.Thread.CurrentThread.Join(100);
                keybd_event(0x14, 0x3A, 1, 0); //caps lock
                keybd_event(0x14, 0x3A, 3, 0);
            }
            else //windows
            {
                Boolean blnAnyKeyDown = false;
                if (GetKeyState(0x14) > 0) //caps lock
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x90) > 0) //num lock
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x91) > 0) //scroll lock
                {
                    keybd_event(0x91, 0x46, 1, 0); //scroll lock
                    keybd_event(0x91, 0x46, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (blnAnyKeyDown == true)
                {
                    System.Threading.Thread.CurrentThread.Join(300); //wait for it to turn back on
                }
                //send key codes: 0x14 caps lock , 0x3a scan code for caps lock 
                keybd_event(0x14, 0x3A, 1, 0);
                keybd_event(0x14, 0x3A, 3, 0);
                System.Threading.Thread.CurrentThread.Join(300);
                keybd_event(0x14, 0x3A, 1, 0); //caps lock
                keybd_event(0x14, 0x3A, 3, 0);

            }
        }

        //Calling sequence NPK
        public static void LongBeep_NEK()
        {
            // This uses Num Lock instead of Caps Lock. On CE it is toggled twice with no pause and
            // ends off. On desktop it is toggled once after clearing, so Num Lock is left on when
            // the call returns.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                if (GetKeyState(0x14) > 0)
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                }
                if (GetKeyState(0x90) > 0)
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                }

                //send key codes: 0x90 is Num LK , 0x45 scan code for Num LK
                keybd_event(0x90, 0x45, 1, 0);
                keybd_event(0x90, 0x45, 3, 0);
                keybd_event(0x90, 0x45, 1, 0);
                keybd_event(0x90, 0x45, 3, 0);
            }
            else //windows
            {
                Boolean blnAnyKeyDown = false;
                if (GetKeyState(0x14) > 0) //caps lock
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x90) > 0) //num lock
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x91) > 0) //scroll lock
                {
                    keybd_event(0x91, 0x46, 1, 0); //scroll lock
                    keybd_event(0x91, 0x46, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (blnAnyKeyDown == true)
                {
                    System.Threading.Thread.CurrentThread.Join(100); //wait for it to turn back on
                }
                //Beep
                keybd_event(0x90, 0x45, 1, 0);
                keybd_event(0x90, 0x45, 3, 0);
            }

        }

        //Calling sequence NPK
        public static void ShortBeep_NEK()
        {
            // The same pattern with Scroll Lock. On CE only Caps Lock and Num Lock are cleared
            // first, so the double toggle leaves Scroll Lock as it was found. On desktop the
            // single toggle leaves it on.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                if (GetKeyState(0x14) > 0)
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                }
                if (GetKeyState(0x90) > 0)
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                }

                //send key codes: 0x91 is Scroll LK , 0x46 scan code for Scroll LK
                keybd_event(0x91, 0x46, 1, 0);
                keybd_event(0x91, 0x46, 3, 0);
                keybd_event(0x91, 0x46, 1, 0);
                keybd_event(0x91, 0x46, 3, 0);
            }
            else //windows
            {
                Boolean blnAnyKeyDown = false;
                if (GetKeyState(0x14) > 0) //caps lock
                {
                    keybd_event(0x14, 0x3A, 1, 0); //caps lock
                    keybd_event(0x14, 0x3A, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x90) > 0) //num lock
                {
                    keybd_event(0x90, 0x45, 1, 0); //num lock
                    keybd_event(0x90, 0x45, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (GetKeyState(0x91) > 0) //scroll lock
                {
                    keybd_event(0x91, 0x46, 1, 0); //scroll lock
                    keybd_event(0x91, 0x46, 3, 0);
                    blnAnyKeyDown = true;
                }
                if (blnAnyKeyDown == true)
                {
                    System.Threading.Thread.CurrentThread.Join(100); //wait for it to turn back on
                }
                //Beep
                keybd_event(0x91, 0x46, 1, 0);
                keybd_event(0x91, 0x46, 3, 0);
            }
        }

        //Calling sequence NPK
        public static void OtherBeep_NEK()
        {
            // Caps Lock is not checked first. The two back-to-back toggles leave it in whatever
            // state it was found.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)  //windows ce
            {
                //send key codes: 0x14 caps lock , 0x3a scan code for caps lock
                keybd_event(0x14, 0x3A, 1, 0);
                keybd_event(0x14, 0x3A, 3, 0);
                keybd_event(0x14, 0x3A, 1, 0); //caps lock
                keybd_event(0x14, 0x3A, 3, 0);
            }
            else  //windows
            {
            }
        }

        /// <summary>
        /// Every keystroke in this class goes through here, so the platform choice is made in one
        /// place.
        /// </summary>
        private static void keybd_event(Byte bVk, Byte bScan, Int32 dwFlags, Int32 dwExtraInfo)
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                keybd_event_CE(bVk, bScan, dwFlags, dwExtraInfo);
            }
            else
            {
                keybd_event_FULL(bVk, bScan, dwFlags, dwExtraInfo);
            }
        }

        /// <summary>
        /// The result is negative when the high bit is set (key held down). The low bit is set when
        /// the key is toggled on, so "&gt; 0" means on and not held.
        /// </summary>
        private static Int16 GetKeyState(Int32 intKeyState)
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                return GetKeyState_CE(intKeyState);
            }
            else
            {
                return GetKeyState_FULL(intKeyState);
            }
        }

    }
}
