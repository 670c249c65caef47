/*
 * Turns keystrokes from a bump box, a full keyboard or on-screen buttons into KeyFunction values,
 * and plays queued beeps. LoadKeyMapAndOverlay builds three KeyMap tables and one KeyOverlay from
 * CVM.Options. GetKeyFunction asks the bump-box map first and translates its raw Key1–Key20 result
 * through the overlay, using the shared lower-shift flag. It then falls back to the full-keyboard
 * map and, for key presses only, to the on-screen map. The beep methods only record the strongest
 * pending beep and start a timer, whose tick plays it and then clears the request.
 */
using System;
using System.Windows.Forms;
using TORNEREL.Properties;
using System.IO;
using System.Media;

namespace TORNEREL
{
    /// <summary>
    /// Tables are replaced whole on each load, while m_bLowerShift and m_nBeepType change on
    /// lookups and beep calls; GetKeyFunction needs LoadKeyMapAndOverlay to have run, which the
    /// constructor does first.
    /// </summary>
    class ClassKeyboardManager
    {
        /// <summary>
        /// Maps a bump-box character or key description to a physical key number Key1–Key20, not to
        /// an action; m_BumpBoxOverlay supplies the action for that number.
        /// </summary>
        private KeyMap m_BumpBoxMap;
        /// <summary>
        /// Maps ordinary keyboard keys straight to actions; consulted only when the bump-box lookup
        /// yields Null.
        /// </summary>
        private KeyMap m_FullKeyboardMap;
        /// <summary>
        /// Its entries carry empty key descriptions and are reached only from the KeyPressEventArgs
        /// overload of GetKeyFunction, which asks it last.
        /// </summary>
        private KeyMap m_OnScreenKeyboardMap;

        /// <summary>
        /// Per key number, holds two functions, and GetFunctionFromKeyNumber picks between them
        /// with m_bLowerShift; rebuilt to match the bump-box type and overlay option.
        /// </summary>
        private KeyOverlay m_BumpBoxOverlay;

        /// <summary>
        /// Used as a one-shot delay: the beep methods enable it and its Tick handler disables it
        /// after playing, so requests made before the tick merge into a single sound.
        /// </summary>
        private Timer m_BeepTimer;
        /// <summary>
        /// Pending beep priority: 0 none, 1 other, 2 short, 4 long. The beep methods only ever
        /// raise it, so the strongest request since the last tick wins.
        /// </summary>
        int m_nBeepType;

        /// <summary>
        /// Each player comes from a wave file next to the application when one exists, otherwise
        /// from an embedded resource, and is preloaded in the constructor.
        /// </summary>
        SoundPlayer wavLongBeep;
        SoundPlayer wavShortBeep;
        SoundPlayer wavOtherBeep;


        /// <summary>
        /// One-shot shift for the bump box: set by a LowerShift key and cleared by most other
        /// recognised or unrecognised keys in GetKeyFunction.
        /// </summary>
        bool m_bLowerShift;

        public ClassKeyboardManager()
        {
            // Builds the maps and overlay before anything else, since GetKeyFunction dereferences
            // all four tables without null checks.
            LoadKeyMapAndOverlay();

            m_bLowerShift = false;

            m_nBeepType = 0;
            m_BeepTimer = new Timer();
            m_BeepTimer.Tick += new EventHandler(m_BeepTimer_Tick);
            // Stays off until LongBeep, ShortBeep or OtherBeep asks for a sound.
            m_BeepTimer.Enabled = false;
            // Delay between the first beep request and the sound; requests inside this window are
            // merged by priority.
            m_BeepTimer.Interval = 350;


            // Generic001 uses 1000 ms instead of 350 ms, so a wider window of requests collapses
            // into one beep.
            if (CVM.PosType == posType.Generic001)
            {
                m_BeepTimer.Interval = 1000;
            }


            // A LongBeep.wav in the Sounds folder under the application path takes precedence over
            // the built-in sound.
            if (File.Exists(CVM.Options.AppPath + @"\Sounds\LongBeep.wav"))
            { wavLongBeep = new SoundPlayer(CVM.Options.AppPath + @"\Sounds\LongBeep.wav"); }
            else
            {
                // Falls back to the embedded resource bytes, wrapped in a MemoryStream that the
                // player reads from.
                wavLongBeep = new SoundPlayer(new MemoryStream(TORNEREL.Properties.Resources.LongBeep));
            }

            // Same file-then-resource lookup as the long beep, for ShortBeep.wav.
            if (File.Exists(CVM.Options.AppPath + @"\Sounds\ShortBeep.wav"))
            { wavShortBeep = new SoundPlayer(CVM.Options.AppPath + @"\Sounds\ShortBeep.wav"); }
            else
            {
                wavShortBeep = new SoundPlayer(new MemoryStream(TORNEREL.Properties.Resources.ShortBeep));
            }

            // Same file-then-resource lookup, for OtherBeep.wav.
            if (File.Exists(CVM.Options.AppPath + @"\Sounds\OtherBeep.wav"))
            { wavOtherBeep = new SoundPlayer(CVM.Options.AppPath + @"\Sounds\OtherBeep.wav"); }
            else
            {
                wavOtherBeep = new SoundPlayer(new MemoryStream(TORNEREL.Properties.Resources.OtherBeep));
            }



            // SoundPlayer.Load reads the wave data synchronously now, so the Play calls in the
            // timer tick do not first have to load it.
            wavLongBeep.Load();
            wavShortBeep.Load();
            wavOtherBeep.Load();
        }


        /// <summary>
        /// Lets callers read or force the shift flag; setting it affects the next bump-box lookup
        /// in either GetKeyFunction overload.
        /// </summary>
        public bool LowerShiftState
        {
            get { return m_bLowerShift; }
            set { m_bLowerShift = value;}
        }

        /// <summary>
        /// Rebuilds every table from the current CVM.Options, so it can be called again after
        /// options change. The full-keyboard and on-screen maps do not depend on options. Only
        /// BBType KRS_10x2 gets the KRS map and an overlay chosen by BBOverlay; every other type
        /// gets the NEK map and overlay. m_bLowerShift is left as it was.
        /// </summary>
        public void LoadKeyMapAndOverlay()
        {
            Load_FullKeyboard_Map();
            Load_OnScreenBB_Map();

            if (CVM.Options.BBType == BB_Type.KRS_10x2)
            { 
                Load_KRS_Map();

                // Any overlay value not listed, including a non-KRS choice, falls to the KRS
                // default overlay.
                switch(CVM.Options.BBOverlay)
                {
                    case BB_Overlay.KRS_8:
                        Load_KRS_8_Overlay();
                        break;

                    case BB_Overlay.KRS_10:
                        Load_KRS_10_Overlay();
                        break;

                    case BB_Overlay.KRS_12:
                        Load_KRS_12_Overlay();
                        break;

                    case BB_Overlay.KRS_14:
                        Load_KRS_14_Overlay();
                        break;

                    case BB_Overlay.KRS_16:
                        Load_KRS_16_Overlay();
                        break;

                    case BB_Overlay.KRS_ItemView:
                        Load_KRS_ItemView_Overlay();
                        break;

                    default:
                        Load_KRS_Default_Overlay();
                        break;
                }
            }
            else
            { 
                // NEK map and overlay go together: both use 16 key numbers, Key1–Key16.
                Load_NEK_Map();
                Load_NEK_Default_Overlay();
            }
        }


        /// <summary>
        /// Sixteen physical keys. The "-" and "+" keys sit between the digits, so "9" is Key10 and
        /// "0" is Key11, not Key9 and Key10. Escape and carriage return, built from their character
        /// codes, take Key15 and Key16.
        /// </summary>
        private void Load_NEK_Map()
        {
            m_BumpBoxMap = new KeyMap(100);

            m_BumpBoxMap.Add("1", "D1",      KeyFunction.Key1);
            m_BumpBoxMap.Add("2", "D2",      KeyFunction.Key2);
            m_BumpBoxMap.Add("3", "D3",      KeyFunction.Key3);
            m_BumpBoxMap.Add("4", "D4",      KeyFunction.Key4);
            m_BumpBoxMap.Add("5", "D5",      KeyFunction.Key5);
            m_BumpBoxMap.Add("6", "D6",      KeyFunction.Key6);
            m_BumpBoxMap.Add("7", "D7",      KeyFunction.Key7);
            m_BumpBoxMap.Add("8", "D8",      KeyFunction.Key8);
            m_BumpBoxMap.Add("-", "Subtract",KeyFunction.Key9);
            m_BumpBoxMap.Add("9", "D9",      KeyFunction.Key10);
            m_BumpBoxMap.Add("0", "D0",      KeyFunction.Key11);
            m_BumpBoxMap.Add("+", "Add",     KeyFunction.Key12);
            // Shifted "1" gets its own key number, so "1" and "!" reach different overlay entries.
            m_BumpBoxMap.Add("!", "D1, Shift",KeyFunction.Key13);
            m_BumpBoxMap.Add("\"","N, NumLock, Shift",KeyFunction.Key14);

            m_BumpBoxMap.Add(((char)27).ToString(), "Escape",  KeyFunction.Key15);
            m_BumpBoxMap.Add(((char)13).ToString(), "Return", KeyFunction.Key16);
        }

        /// <summary>
        /// Twenty physical keys: digits 1–0 form Key1–Key10 and letters a–j form Key11–Key20,
        /// matching the 20-entry KRS overlays.
        /// </summary>
        private void Load_KRS_Map()
        {
            m_BumpBoxMap = new KeyMap(100);

            // BBInvert reverses the numbering, so character n maps to Key(21 − n). For example,
            // "3" gives Key3 normally and Key18 inverted; "j" gives Key20 normally and Key1
            // inverted.
            if (CVM.Options.BBInvert == false)
            {
                m_BumpBoxMap.Add("1", "D1", KeyFunction.Key1);
                m_BumpBoxMap.Add("2", "D2", KeyFunction.Key2);
                m_BumpBoxMap.Add("3", "D3", KeyFunction.Key3);
                m_BumpBoxMap.Add("4", "D4", KeyFunction.Key4);
                m_BumpBoxMap.Add("5", "D5", KeyFunction.Key5);
                m_BumpBoxMap.Add("6", "D6", KeyFunction.Key6);
                m_BumpBoxMap.Add("7", "D7", KeyFunction.Key7);
                m_BumpBoxMap.Add("8", "D8", KeyFunction.Key8);
                m_BumpBoxMap.Add("9", "D9", KeyFunction.Key9);
                m_BumpBoxMap.Add("0", "D0", KeyFunction.Key10);

                m_BumpBoxMap.Add("a", "A", KeyFunction.Key11);
                m_BumpBoxMap.Add("b", "B", KeyFunction.Key12);
                m_BumpBoxMap.Add("c", "C", KeyFunction.Key13);
                m_BumpBoxMap.Add("d", "D", KeyFunction.Key14);
                m_BumpBoxMap.Add("e", "E", KeyFunction.Key15);
                m_BumpBoxMap.Add("f", "F", KeyFunction.Key16);
                m_BumpBoxMap.Add("g", "G", KeyFunction.Key17);
                m_BumpBoxMap.Add("h", "H", KeyFunction.Key18);
                m_BumpBoxMap.Add("i", "I", KeyFunction.Key19);
                m_BumpBoxMap.Add("j", "J", KeyFunction.Key20);


                // Return shares Key20 with "j", so Enter does whatever the overlay gives the last
                // key, Restore in the KRS default overlay.
                m_BumpBoxMap.Add(((char)13).ToString(), "Return", KeyFunction.Key20);
            }
            else
            {
                m_BumpBoxMap.Add("1", "D1", KeyFunction.Key20);
                m_BumpBoxMap.Add("2", "D2", KeyFunction.Key19);
                m_BumpBoxMap.Add("3", "D3", KeyFunction.Key18);
                m_BumpBoxMap.Add("4", "D4", KeyFunction.Key17);
                m_BumpBoxMap.Add("5", "D5", KeyFunction.Key16);
                m_BumpBoxMap.Add("6", "D6", KeyFunction.Key15);
                m_BumpBoxMap.Add("7", "D7", KeyFunction.Key14);
                m_BumpBoxMap.Add("8", "D8", KeyFunction.Key13);
                m_BumpBoxMap.Add("9", "D9", KeyFunction.Key12);
                m_BumpBoxMap.Add("0", "D0", KeyFunction.Key11);

                m_BumpBoxMap.Add("a", "A", KeyFunction.Key10);
                m_BumpBoxMap.Add("b", "B", KeyFunction.Key9);
                m_BumpBoxMap.Add("c", "C", KeyFunction.Key8);
                m_BumpBoxMap.Add("d", "D", KeyFunction.Key7);
                m_BumpBoxMap.Add("e", "E", KeyFunction.Key6);
                m_BumpBoxMap.Add("f", "F", KeyFunction.Key5);
                m_BumpBoxMap.Add("g", "G", KeyFunction.Key4);
                m_BumpBoxMap.Add("h", "H", KeyFunction.Key3);
                m_BumpBoxMap.Add("i", "I", KeyFunction.Key2);
                m_BumpBoxMap.Add("j", "J", KeyFunction.Key1);


                // In the inverted layout Return follows "j" to Key1, which the KRS default overlay
                // turns into Bump1 rather than Restore.
                m_BumpBoxMap.Add(((char)13).ToString(), "Return", KeyFunction.Key1);
            }
        }

        /// <summary>
        /// Direct key-to-action table used when no bump-box entry applies. Several keys are listed
        /// twice under different characters or descriptions so either form reaches the same
        /// function.
        /// </summary>
        private void Load_FullKeyboard_Map()
        {
            m_FullKeyboardMap = new KeyMap(100);

            // Top-row digits bump 1–9, and "0" bumps 10.
            m_FullKeyboardMap.Add("1", "D1",       KeyFunction.Bump1);
            m_FullKeyboardMap.Add("2", "D2",       KeyFunction.Bump2);
            m_FullKeyboardMap.Add("3", "D3",       KeyFunction.Bump3);
            m_FullKeyboardMap.Add("4", "D4",       KeyFunction.Bump4);
            m_FullKeyboardMap.Add("5", "D5",       KeyFunction.Bump5);
            m_FullKeyboardMap.Add("6", "D6",       KeyFunction.Bump6);
            m_FullKeyboardMap.Add("7", "D7",       KeyFunction.Bump7);
            m_FullKeyboardMap.Add("8", "D8",       KeyFunction.Bump8);
            m_FullKeyboardMap.Add("9", "D9",       KeyFunction.Bump9);
            m_FullKeyboardMap.Add("0", "D0",       KeyFunction.Bump10);

            // Numeric-pad digits repeat the top-row entries with NumPad descriptions, so both rows
            // bump the same orders.
            m_FullKeyboardMap.Add("1", "NumPad1", KeyFunction.Bump1);
            m_FullKeyboardMap.Add("2", "NumPad2", KeyFunction.Bump2);
            m_FullKeyboardMap.Add("3", "NumPad3", KeyFunction.Bump3);
            m_FullKeyboardMap.Add("4", "NumPad4", KeyFunction.Bump4);
            m_FullKeyboardMap.Add("5", "NumPad5", KeyFunction.Bump5);
            m_FullKeyboardMap.Add("6", "NumPad6", KeyFunction.Bump6);
            m_FullKeyboardMap.Add("7", "NumPad7", KeyFunction.Bump7);
            m_FullKeyboardMap.Add("8", "NumPad8", KeyFunction.Bump8);
            m_FullKeyboardMap.Add("9", "NumPad9", KeyFunction.Bump9);
            m_FullKeyboardMap.Add("0", "NumPad0", KeyFunction.Bump10);

            // Lower and upper case are both listed so Shift or Caps Lock does not change the
            // action.
            m_FullKeyboardMap.Add("p", "P",        KeyFunction.Park);
            m_FullKeyboardMap.Add("P", "P, Shift", KeyFunction.Park);

            m_FullKeyboardMap.Add("r", "R",        KeyFunction.RequestRecipe);
            m_FullKeyboardMap.Add("R", "R, Shift", KeyFunction.RequestRecipe);


            // "<" and "," both give Preview, and ">" and "." both give Recall, so the shifted and
            // unshifted forms of each key act alike.
            m_FullKeyboardMap.Add("<", "Back, ShiftKey, LMenu, Shift", KeyFunction.Preview);
            m_FullKeyboardMap.Add(",", "Back, ShiftKey, LMenu",        KeyFunction.Preview);

            m_FullKeyboardMap.Add(">", "Back, Menu, LMenu, Shift",     KeyFunction.Recall);
            m_FullKeyboardMap.Add(".", "Back, Menu, LMenu",            KeyFunction.Recall);

            // Both bump-box maps also bind Return and GetKeyFunction asks them first, so what
            // Enter does normally comes from the bump-box overlay.
            m_FullKeyboardMap.Add("\r", "Return", KeyFunction.Restore);

            m_FullKeyboardMap.Add(" ", "Space",   KeyFunction.CloseApp);


            // F1–F8 switch display modes. They use the same characters as the on-screen mode
            // buttons, so both sources yield identical functions.
            m_FullKeyboardMap.Add("ñ", "F1", KeyFunction.ModeX1);
            m_FullKeyboardMap.Add("ò", "F2", KeyFunction.ModeX2);
            m_FullKeyboardMap.Add("ó", "F3", KeyFunction.ModeSplit);
            m_FullKeyboardMap.Add("ô", "F4", KeyFunction.ModeSummary);
            m_FullKeyboardMap.Add("õ", "F5", KeyFunction.ModeNotification);
            m_FullKeyboardMap.Add("ö", "F6", KeyFunction.ModeItemView);
            m_FullKeyboardMap.Add("÷", "F7", KeyFunction.ModeOCS);
            m_FullKeyboardMap.Add("ø", "F8", KeyFunction.ModeScreenSaver);

            // F9–F11 are bound explicitly to Null, and F12 to Debug.
            m_FullKeyboardMap.Add("ù", "F9",  KeyFunction.Null);
            m_FullKeyboardMap.Add("ú", "F10", KeyFunction.Null);
            m_FullKeyboardMap.Add("û", "F11", KeyFunction.Null);
            m_FullKeyboardMap.Add("ü", "F12", KeyFunction.Debug);
            
            // In Windows Forms Keys, Prior and PageUp are the same value, as are Next and
            // PageDown, so each pair lists both spellings for one key.
            m_FullKeyboardMap.Add("á", "Prior",   KeyFunction.PageUp);
            m_FullKeyboardMap.Add("á", "PageUp",  KeyFunction.PageUp);

            m_FullKeyboardMap.Add("â", "Next",     KeyFunction.PageDown);
            m_FullKeyboardMap.Add("â", "PageDown", KeyFunction.PageDown);

            m_FullKeyboardMap.Add("ã", "End",     KeyFunction.End);    
            m_FullKeyboardMap.Add("ä", "Home",    KeyFunction.Home);
            m_FullKeyboardMap.Add("å", "Left",    KeyFunction.Left);
            m_FullKeyboardMap.Add("æ", "Up",      KeyFunction.Up);
            m_FullKeyboardMap.Add("ç", "Right",   KeyFunction.Right);
            m_FullKeyboardMap.Add("è", "Down",    KeyFunction.Down);


            // Tab moves right, the same as the Right arrow key.
            m_FullKeyboardMap.Add("\t", "Tab",   KeyFunction.Right);


        }

        /// <summary>
        /// Character-only entries with empty key descriptions, used for on-screen buttons.
        /// Bump1–Bump20 come from their own characters. The navigation and mode characters repeat
        /// those in the full-keyboard map, and since that map is asked first, those shared
        /// characters resolve there.
        /// </summary>
        private void Load_OnScreenBB_Map()
        {
            m_OnScreenKeyboardMap = new KeyMap(100);

            m_OnScreenKeyboardMap.Add("±", "", KeyFunction.Bump1);
            m_OnScreenKeyboardMap.Add("²", "", KeyFunction.Bump2);
            m_OnScreenKeyboardMap.Add("³", "", KeyFunction.Bump3);
            m_OnScreenKeyboardMap.Add("´", "", KeyFunction.Bump4);
            m_OnScreenKeyboardMap.Add("µ", "", KeyFunction.Bump5);
            m_OnScreenKeyboardMap.Add("¶", "", KeyFunction.Bump6);
            m_OnScreenKeyboardMap.Add("·", "", KeyFunction.Bump7);
            m_OnScreenKeyboardMap.Add("¸", "", KeyFunction.Bump8);
            m_OnScreenKeyboardMap.Add("¹", "", KeyFunction.Bump9);
            m_OnScreenKeyboardMap.Add("°", "", KeyFunction.Bump10);

            m_OnScreenKeyboardMap.Add("Á", "", KeyFunction.Bump11);
            m_OnScreenKeyboardMap.Add("Â", "", KeyFunction.Bump12);
            m_OnScreenKeyboardMap.Add("Ã", "", KeyFunction.Bump13);
            m_OnScreenKeyboardMap.Add("Ä", "", KeyFunction.Bump14);
            m_OnScreenKeyboardMap.Add("Å", "", KeyFunction.Bump15);
            m_OnScreenKeyboardMap.Add("Æ", "", KeyFunction.Bump16);
            m_OnScreenKeyboardMap.Add("Ç", "", KeyFunction.Bump17);
            m_OnScreenKeyboardMap.Add("È", "", KeyFunction.Bump18);
            m_OnScreenKeyboardMap.Add("É", "", KeyFunction.Bump19);
            m_OnScreenKeyboardMap.Add("À", "", KeyFunction.Bump20);

            m_OnScreenKeyboardMap.Add("Ñ", "", KeyFunction.Park);
            m_OnScreenKeyboardMap.Add("Ò", "", KeyFunction.Preview);
            m_OnScreenKeyboardMap.Add("Ó", "", KeyFunction.Recall);
            m_OnScreenKeyboardMap.Add("Ô", "", KeyFunction.Restore);

            // LowerShift is bound only here and in KRS overlays. When it comes from this map,
            // GetKeyFunction toggles the flag instead of setting it.
            m_OnScreenKeyboardMap.Add("Õ", "", KeyFunction.LowerShift);

            m_OnScreenKeyboardMap.Add("á", "", KeyFunction.PageUp);
            m_OnScreenKeyboardMap.Add("â", "", KeyFunction.PageDown);
            m_OnScreenKeyboardMap.Add("ã", "", KeyFunction.End);
            m_OnScreenKeyboardMap.Add("ä", "", KeyFunction.Home);
            m_OnScreenKeyboardMap.Add("å", "", KeyFunction.Left);
            m_OnScreenKeyboardMap.Add("æ", "", KeyFunction.Up);
            m_OnScreenKeyboardMap.Add("ç", "", KeyFunction.Right);
            m_OnScreenKeyboardMap.Add("è", "", KeyFunction.Down);

            m_OnScreenKeyboardMap.Add("ñ", "", KeyFunction.ModeX1);
            m_OnScreenKeyboardMap.Add("ò", "", KeyFunction.ModeX2);
            m_OnScreenKeyboardMap.Add("ó", "", KeyFunction.ModeSplit);
            m_OnScreenKeyboardMap.Add("ô", "", KeyFunction.ModeSummary);
            m_OnScreenKeyboardMap.Add("õ", "", KeyFunction.ModeNotification);
            m_OnScreenKeyboardMap.Add("ö", "", KeyFunction.ModeItemView);
            m_OnScreenKeyboardMap.Add("÷", "", KeyFunction.ModeOCS);
            m_OnScreenKeyboardMap.Add("ø", "", KeyFunction.ModeScreenSaver);

            // The characters for F9–F11 yield Null here too, so those keys resolve to Null through
            // both maps.
            m_OnScreenKeyboardMap.Add("ù", "",  KeyFunction.Null);
            m_OnScreenKeyboardMap.Add("ú", "", KeyFunction.Null);
            m_OnScreenKeyboardMap.Add("û", "", KeyFunction.Null);
            m_OnScreenKeyboardMap.Add("ü", "", KeyFunction.Debug);



        }

        /// <summary>
        /// Sixteen entries, one per NEK key, with the same function in both columns, so
        /// m_bLowerShift never changes an NEK result.
        /// </summary>
        private void Load_NEK_Default_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(16);

            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.Bump1,    KeyFunction.Bump1);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.Bump2,    KeyFunction.Bump2);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.Bump3,    KeyFunction.Bump3);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.Bump4,    KeyFunction.Bump4);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.Bump5,    KeyFunction.Bump5);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Bump6,    KeyFunction.Bump6);
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.Bump7,    KeyFunction.Bump7);
            m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.Bump8,    KeyFunction.Bump8);

            // Key10 and Key11 are the "9" and "0" keys. GetKeyFunction turns their ModeX2 and
            // ModeSplit into Bump9 and Bump10 when BumpByNumber is set.
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.ModeX1,     KeyFunction.ModeX1);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.ModeX2,     KeyFunction.ModeX2);
            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.ModeSplit,  KeyFunction.ModeSplit);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.Park,       KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.ModeSummary,KeyFunction.ModeSummary);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.Preview,    KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.Recall,     KeyFunction.Recall);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.Restore,    KeyFunction.Restore);
        }

        /// <summary>
        /// The only overlay whose two columns differ. With Key11 bound to LowerShift, the shift
        /// flag decides whether Key1–Key10 give Bump1–Bump10 or Bump11–Bump20. For example, Key3
        /// gives Bump3 or Bump13.
        /// </summary>
        private void Load_KRS_Default_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(20);

            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.Bump1,      KeyFunction.Bump11);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.Bump2,      KeyFunction.Bump12);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.Bump3,      KeyFunction.Bump13);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.Bump4,      KeyFunction.Bump14);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.Bump5,      KeyFunction.Bump15);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Bump6,      KeyFunction.Bump16);
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.Bump7,      KeyFunction.Bump17);
            m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.Bump8,      KeyFunction.Bump18);
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.Bump9,      KeyFunction.Bump19);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.Bump10,     KeyFunction.Bump20);


            // The "a" key in the normal layout, or "0" when inverted. Reaching it sets
            // m_bLowerShift unless BumpByNumber suppresses it.
            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.LowerShift, KeyFunction.LowerShift);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.ModeX1,     KeyFunction.ModeX1);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.ModeX2,     KeyFunction.ModeX2);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.ModeSplit,  KeyFunction.ModeSplit);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.ModeSummary,KeyFunction.ModeSummary);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.ModeItemView, KeyFunction.ModeItemView);
            m_BumpBoxOverlay.Add(KeyFunction.Key17, KeyFunction.Park,       KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.Preview,    KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key19, KeyFunction.Recall,     KeyFunction.Recall);
            m_BumpBoxOverlay.Add(KeyFunction.Key20, KeyFunction.Restore,    KeyFunction.Restore);
        }

        /// <summary>
        /// Eight bump keys split four per row, with mode keys on the top right and order actions on
        /// the bottom right. Key5, Key6, Key15 and Key16 are Null, so pressing them makes
        /// GetKeyFunction return Null at once.
        /// </summary>
        private void Load_KRS_8_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(20);

            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.Bump1,      KeyFunction.Bump1);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.Bump2,      KeyFunction.Bump2);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.Bump3,      KeyFunction.Bump3);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.Bump4,      KeyFunction.Bump4);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.Null,       KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Null,       KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.ModeX1,     KeyFunction.ModeX1);
            m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.ModeX2,     KeyFunction.ModeX2);
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.ModeSplit,  KeyFunction.ModeSplit);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.ModeSummary, KeyFunction.ModeSummary);


            // The bottom row continues the bump numbering: Key11 is Bump5, directly below Key1's
            // Bump1.
            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.Bump5,      KeyFunction.Bump5);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.Bump6,      KeyFunction.Bump6);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.Bump7,      KeyFunction.Bump7);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.Bump8,      KeyFunction.Bump8);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.Null,       KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.Null,       KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key17, KeyFunction.Park,       KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.Preview,    KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key19, KeyFunction.Recall,     KeyFunction.Recall);
            m_BumpBoxOverlay.Add(KeyFunction.Key20, KeyFunction.Restore,    KeyFunction.Restore);
        }

        /// <summary>
        /// Ten bump keys, five per row. Only Key6 and Key16 stay Null, and the mode and
        /// order-action columns are the same as in the 8-bump layout.
        /// </summary>
        private void Load_KRS_10_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(20);

            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.Bump1,      KeyFunction.Bump1);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.Bump2,      KeyFunction.Bump2);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.Bump3,      KeyFunction.Bump3);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.Bump4,      KeyFunction.Bump4);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.Bump5,      KeyFunction.Bump5);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Null,       KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.ModeX1,     KeyFunction.ModeX1);
            m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.ModeX2,     KeyFunction.ModeX2);
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.ModeSplit,  KeyFunction.ModeSplit);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.ModeSummary, KeyFunction.ModeSummary);


            // Bottom-row bumps start at Bump6, below Key1's Bump1.
            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.Bump6,      KeyFunction.Bump6);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.Bump7,      KeyFunction.Bump7);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.Bump8,      KeyFunction.Bump8);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.Bump9,      KeyFunction.Bump9);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.Bump10,     KeyFunction.Bump10);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.Null,       KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key17, KeyFunction.Park,       KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.Preview,    KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key19, KeyFunction.Recall,     KeyFunction.Recall);
            m_BumpBoxOverlay.Add(KeyFunction.Key20, KeyFunction.Restore,    KeyFunction.Restore);
        }

        /// <summary>
        /// Twelve bump keys, six per row, which uses every slot left of the four action columns.
        /// </summary>
        private void Load_KRS_12_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(20);

            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.Bump1,      KeyFunction.Bump1);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.Bump2,      KeyFunction.Bump2);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.Bump3,      KeyFunction.Bump3);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.Bump4,      KeyFunction.Bump4);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.Bump5,      KeyFunction.Bump5);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Bump6,      KeyFunction.Bump6);
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.ModeX1,     KeyFunction.ModeX1);
            m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.ModeX2,     KeyFunction.ModeX2);
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.ModeSplit,  KeyFunction.ModeSplit);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.ModeSummary, KeyFunction.ModeSummary);


            // Bottom-row bumps run Bump7–Bump12.
            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.Bump7,      KeyFunction.Bump7);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.Bump8,      KeyFunction.Bump8);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.Bump9,      KeyFunction.Bump9);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.Bump10,     KeyFunction.Bump10);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.Bump11,     KeyFunction.Bump11);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.Bump12,     KeyFunction.Bump12);
            m_BumpBoxOverlay.Add(KeyFunction.Key17, KeyFunction.Park,       KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.Preview,    KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key19, KeyFunction.Recall,     KeyFunction.Recall);
            m_BumpBoxOverlay.Add(KeyFunction.Key20, KeyFunction.Restore,    KeyFunction.Restore);
        }

        /// <summary>
        /// Fourteen bump keys, seven per row. Preview and Recall move to the top-right pair, and
        /// Park and Restore take the bottom-right pair.
        /// </summary>
        private void Load_KRS_14_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(20);

            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.Bump1,      KeyFunction.Bump1);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.Bump2,      KeyFunction.Bump2);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.Bump3,      KeyFunction.Bump3);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.Bump4,      KeyFunction.Bump4);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.Bump5,      KeyFunction.Bump5);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Bump6,      KeyFunction.Bump6);
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.Bump7,      KeyFunction.Bump7);
            
            // Key8 and Key18 are inert unless the Custom_EvroVik_KRS14_Mod flag is set. With the
            // flag, they become ModeX2 and ModeSummary.
            if(Custom.Custom_EvroVik_KRS14_Mod == false)
                m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.Null,       KeyFunction.Null);
            else
                m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.ModeX2,     KeyFunction.ModeX2);

            // Preview and Recall replace the mode keys that the smaller layouts put here.
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.Preview,    KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.Recall,     KeyFunction.Recall);


            // Bottom-row bumps run Bump8–Bump14, below Key1–Key7.
            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.Bump8,      KeyFunction.Bump8);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.Bump9,      KeyFunction.Bump9);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.Bump10,     KeyFunction.Bump10);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.Bump11,     KeyFunction.Bump11);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.Bump12,     KeyFunction.Bump12);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.Bump13,     KeyFunction.Bump13);
            m_BumpBoxOverlay.Add(KeyFunction.Key17, KeyFunction.Bump14,     KeyFunction.Bump14);

            if (Custom.Custom_EvroVik_KRS14_Mod == false)
                m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.Null,       KeyFunction.Null);
            else
                m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.ModeSummary, KeyFunction.ModeSummary);

            m_BumpBoxOverlay.Add(KeyFunction.Key19, KeyFunction.Park,       KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key20, KeyFunction.Restore,    KeyFunction.Restore);
        }

        /// <summary>
        /// Sixteen bump keys, eight per row, leaving only Preview, Recall, Park and Restore as
        /// action keys and no mode keys.
        /// </summary>
        private void Load_KRS_16_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(20);

            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.Bump1,      KeyFunction.Bump1);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.Bump2,      KeyFunction.Bump2);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.Bump3,      KeyFunction.Bump3);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.Bump4,      KeyFunction.Bump4);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.Bump5,      KeyFunction.Bump5);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Bump6,      KeyFunction.Bump6);
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.Bump7,      KeyFunction.Bump7);
            m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.Bump8,      KeyFunction.Bump8);
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.Preview,    KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.Recall,     KeyFunction.Recall);


            // Bottom-row bumps run Bump9–Bump16.
            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.Bump9,      KeyFunction.Bump9);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.Bump10,     KeyFunction.Bump10);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.Bump11,     KeyFunction.Bump11);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.Bump12,     KeyFunction.Bump12);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.Bump13,     KeyFunction.Bump13);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.Bump14,     KeyFunction.Bump14);
            m_BumpBoxOverlay.Add(KeyFunction.Key17, KeyFunction.Bump15,     KeyFunction.Bump15);
            m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.Bump16,      KeyFunction.Bump16);
            m_BumpBoxOverlay.Add(KeyFunction.Key19, KeyFunction.Park,       KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key20, KeyFunction.Restore,    KeyFunction.Restore);
        }

        /// <summary>
        /// Layout for browsing items. The top row holds the mode keys and upward navigation, and
        /// the bottom row holds the order actions and downward navigation. Key10 and Key20 both
        /// give Bump1, the only bump on this overlay.
        /// </summary>
        private void Load_KRS_ItemView_Overlay()
        {
            m_BumpBoxOverlay = new KeyOverlay(20);

            // Key1–Key5 switch among the five modes, including ItemView itself.
            m_BumpBoxOverlay.Add(KeyFunction.Key1,  KeyFunction.ModeX1,       KeyFunction.ModeX1);
            m_BumpBoxOverlay.Add(KeyFunction.Key2,  KeyFunction.ModeX2,       KeyFunction.ModeX2);
            m_BumpBoxOverlay.Add(KeyFunction.Key3,  KeyFunction.ModeSplit,    KeyFunction.ModeSplit);
            m_BumpBoxOverlay.Add(KeyFunction.Key4,  KeyFunction.ModeSummary,  KeyFunction.ModeSummary);
            m_BumpBoxOverlay.Add(KeyFunction.Key5,  KeyFunction.ModeItemView, KeyFunction.ModeItemView);
            m_BumpBoxOverlay.Add(KeyFunction.Key6,  KeyFunction.Null,         KeyFunction.Null);
            // Home, PageUp and Up on the top row line up with End, PageDown and Down on the bottom
            // row.
            m_BumpBoxOverlay.Add(KeyFunction.Key7,  KeyFunction.Home,         KeyFunction.Home);
            m_BumpBoxOverlay.Add(KeyFunction.Key8,  KeyFunction.PageUp,       KeyFunction.PageUp);
            m_BumpBoxOverlay.Add(KeyFunction.Key9,  KeyFunction.Up,           KeyFunction.Up);
            m_BumpBoxOverlay.Add(KeyFunction.Key10, KeyFunction.Bump1,        KeyFunction.Bump1);


            m_BumpBoxOverlay.Add(KeyFunction.Key11, KeyFunction.Park,         KeyFunction.Park);
            m_BumpBoxOverlay.Add(KeyFunction.Key12, KeyFunction.Preview,      KeyFunction.Preview);
            m_BumpBoxOverlay.Add(KeyFunction.Key13, KeyFunction.Recall,       KeyFunction.Recall);
            m_BumpBoxOverlay.Add(KeyFunction.Key14, KeyFunction.Restore,      KeyFunction.Restore);
            m_BumpBoxOverlay.Add(KeyFunction.Key15, KeyFunction.Null,           KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key16, KeyFunction.Null,         KeyFunction.Null);
            m_BumpBoxOverlay.Add(KeyFunction.Key17, KeyFunction.End,          KeyFunction.End);
            m_BumpBoxOverlay.Add(KeyFunction.Key18, KeyFunction.PageDown,     KeyFunction.PageDown);
            m_BumpBoxOverlay.Add(KeyFunction.Key19, KeyFunction.Down,         KeyFunction.Down);
            m_BumpBoxOverlay.Add(KeyFunction.Key20, KeyFunction.Bump1,        KeyFunction.Bump1);
        }

        /// <summary>
        /// Runs once after the delay and plays only the highest-priority request collected since
        /// the last tick. When CVM.Options.BeepUsingPCSpeakers is false it signals the bump box
        /// through API_Keyboard; KRS_10x2 has its own call, while NEK_4x4 and any other type use
        /// the NEK call. Otherwise it plays the preloaded wave.
        /// </summary>
        void m_BeepTimer_Tick(object sender, EventArgs e)
        {
            switch (m_nBeepType)
            {
                case 4:
                    if (CVM.Options.BeepUsingPCSpeakers == false)
                    {
                        switch (CVM.Options.BBType)
                        {
                            case BB_Type.KRS_10x2:  API_Keyboard.LongBeep_KRS();break;
                            case BB_Type.NEK_4x4:
                            default:                API_Keyboard.LongBeep_NEK();break;
                        } 
                    }
                    else
                        wavLongBeep.Play();
                    break;

                // Short beep, used when no long beep was requested in the same window.
                case 2:
                    if (CVM.Options.BeepUsingPCSpeakers == false)
                    {
                        switch (CVM.Options.BBType)
                        {
                            case BB_Type.KRS_10x2:          API_Keyboard.ShortBeep_KRS();break;
                            case BB_Type.NEK_4x4:
                            default:                        API_Keyboard.ShortBeep_NEK();break;
                        }
                    }
                    else
                        wavShortBeep.Play();
                    break;

                // Lowest priority: heard only when neither a long nor a short beep was requested
                // before the tick.
                case 1:
                    if (CVM.Options.BeepUsingPCSpeakers == false)
                    {
                        switch (CVM.Options.BBType)
                        {
                            case BB_Type.KRS_10x2: API_Keyboard.OtherBeep_KRS(); break;
                            case BB_Type.NEK_4x4:
                            default: API_Keyboard.OtherBeep_NEK(); break;
                        }
                    }
                    else
                        wavOtherBeep.Play();
                    break;
            }

            // Resets the priority so the next window starts empty, and stops the timer so it does
            // not fire again until another request arrives.
            m_nBeepType = 0;
            m_BeepTimer.Enabled = false;
        }

        /// <summary>
        /// When bDoBeep is false, nothing happens and any pending request is left as it is.
        /// Otherwise the pending level is raised to 4 and the timer started; for example, ShortBeep
        /// then LongBeep before the tick plays one long beep.
        /// </summary>
        public void LongBeep(bool bDoBeep)
        {
            if (bDoBeep)
            {
                if(m_nBeepType < 4)
                    m_nBeepType = 4;
                m_BeepTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Raises the pending level to 2 only if nothing stronger is pending; a LongBeep already
        /// queued stays long.
        /// </summary>
        public void ShortBeep(bool bDoBeep)
        {
            if (bDoBeep)
            {
                if (m_nBeepType < 2)
                    m_nBeepType = 2;
                m_BeepTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Raises the pending level to 1 only when nothing is pending, so it never downgrades a
        /// queued short or long beep.
        /// </summary>
        public void OtherBeep(bool bDoBeep)
        {
            if (bDoBeep)
            {
                if (m_nBeepType < 1)
                    m_nBeepType = 1;
                m_BeepTimer.Enabled = true;
            }
        }



        /// <summary>
        /// Resolves a character key press in priority order: bump-box map plus overlay, then
        /// full-keyboard map, then on-screen map. Along the way it updates m_bLowerShift, which
        /// makes the outcome depend on earlier calls.
        /// </summary>
        public KeyFunction GetKeyFunction(KeyPressEventArgs e)
        {
            KeyFunction K = KeyFunction.Null;


            // A character absent from the bump-box map is expected to come back as Null, which is
            // what lets the later fallbacks run.
            K = m_BumpBoxMap.GetFunction(e);
            // The range test relies on Key1–Key20 being contiguous in KeyFunction, so every raw
            // bump-box number is sent through the overlay.
            if (K >= KeyFunction.Key1 && K <= KeyFunction.Key20)
            {
                K = m_BumpBoxOverlay.GetFunctionFromKeyNumber(K, m_bLowerShift);
                // A bump-box key bound to Null ends the lookup here. The other maps are not
                // consulted, and the shift flag is left unchanged.
                if (K == KeyFunction.Null)
                { return KeyFunction.Null; }


                // On NEK with BumpByNumber, the "9" and "0" keys bump by their digit. "9" → Key10
                // → ModeX2 → Bump9, and "0" → Key11 → ModeSplit → Bump10. These returns also leave
                // the shift flag untouched.
                if (CVM.Options.BumpByNumber && CVM.Options.BBType == BB_Type.NEK_4x4)
                {
                    if (K == KeyFunction.ModeX2)
                        return KeyFunction.Bump9;
                    if (K == KeyFunction.ModeSplit)
                        return KeyFunction.Bump10;
                }

                // On KRS with BumpByNumber, the LowerShift key is disabled and returns Null
                // without setting the flag.
                if (CVM.Options.BumpByNumber && CVM.Options.BBType == BB_Type.KRS_10x2)
                {
                    if (K == KeyFunction.LowerShift)
                        return KeyFunction.Null;
                }

                // Shift lasts for exactly one more bump-box key. For example, on the KRS default
                // overlay, Key11 sets the flag, the next "3" resolves Key3 with the flag set, and
                // because that result is not LowerShift the flag is cleared. Pressing LowerShift
                // twice here leaves it set rather than toggling it.
                if (K == KeyFunction.LowerShift)
                    m_bLowerShift = true;
                else
                    m_bLowerShift = false;
            }

            // Reached only when the bump-box map had no entry for the character.
            if (K == KeyFunction.Null)
            {
                K = m_FullKeyboardMap.GetFunction(e);
                // Any full-keyboard action cancels a pending lower shift.
                if (K != KeyFunction.Null)
                { m_bLowerShift = false; }
            }

            // Last resort, and the only place the on-screen map is used.
            if (K == KeyFunction.Null)
            {
                K = m_OnScreenKeyboardMap.GetFunction(e);
                // The on-screen LowerShift button toggles the flag. Any other result clears it,
                // including no match at all, so an unrecognised key also cancels the shift.
                if (K == KeyFunction.LowerShift)
                { m_bLowerShift = !m_bLowerShift; }
                else
                    m_bLowerShift = false;
            }

            return K;
        }

        /// <summary>
        /// Key-down counterpart of the other overload, with fewer steps. It has no BumpByNumber
        /// remapping, never consults the on-screen map, and never changes m_bLowerShift.
        /// </summary>
        public KeyFunction GetKeyFunction(KeyEventArgs e)
        { 
            KeyFunction K = KeyFunction.Null;


            K = m_BumpBoxMap.GetFunction(e);
            if (K >= KeyFunction.Key1 && K <= KeyFunction.Key20)
            {
                // Uses the current shift flag to pick the overlay column but does not clear or set
                // it afterwards.
                K = m_BumpBoxOverlay.GetFunctionFromKeyNumber(K, m_bLowerShift);
                // A Null overlay entry ends the lookup here, so the full-keyboard map is not tried
                // for that key.
                if (K == KeyFunction.Null)
                { return KeyFunction.Null; }
            }

            // Falls back to the full-keyboard map only when the bump-box map gave no match.
            if (K == KeyFunction.Null)
            {
                K = m_FullKeyboardMap.GetFunction(e);
            }

            return K;
        }
    }
}
