/*
 * Checks that ClassOptions writes and reads back every option and loads every caption, then drives
 * the options editor panel of the running dashboard. Other derives a different value of each
 * option type and Text turns values into comparable strings, so the round-trip test can alter and
 * compare all fields through reflection. The editor tests reuse the DashboardTests helpers for
 * reflection and UI-thread calls. They change options through the editor's combo boxes and colour
 * lists, check that each change takes effect once the dashboard closes and that a fresh
 * ClassOptions reads it back, and restore the originals in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TORNEREL.Tests
{
    /// <summary>
    /// Shares the Station fixture and its one-at-a-time running with DashboardTests, whose static
    /// helpers it calls.
    /// </summary>
    [Collection("Station")]
    public class OptionsTests
    {
        readonly Station m_station;
        public OptionsTests(Station station) { m_station = station; }

        // Another value of the same type: what a user could have set.
        static object Other(object value)
        {
            // A boxed enum does not match the int case, so enums reach the Enum case further down.
            switch (value)
            {
                case bool b: return !b;
                case int n: return n + 1;
                case string s: return s + "x";
                case DateTime t: return t.AddMinutes(15);
                case Rectangle r: return new Rectangle(r.X + 1, r.Y + 2, r.Width + 3, r.Height + 4);
                // Gives the next colour of the palette, wrapping from the last one back to index
                // 0.
                case Color c: return CVM.Colors.AllColors[(CVM.Colors.GetColorIndex(c) + 1) % CVM.Colors.AllColors.Length];
                case Enum e:
                    Array values = Enum.GetValues(e.GetType());
                    // The next declared value, wrapping round: for values A, B, C the value C
                    // gives A.
                    return values.GetValue((Array.IndexOf(values, e) + 1) % values.Length);
                case Array a:
                    Array copy = (Array)a.Clone();
                    // Each element is shifted on a clone; a null element is treated as "", so a
                    // null string becomes "x".
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Other(copy.GetValue(i) ?? ""), i);
                    return copy;
            }
            // An option of any other type stops the test here, naming that type.
            throw new ArgumentException(value.GetType().Name);
        }

        static string Text(object v)
        {
            // Colours are compared by ARGB number, because Color equality also compares the name,
            // and a named colour and the same colour read back from numbers are not equal.
            if (v is Color c) return c.ToArgb().ToString();
            if (v is Array a) return string.Join(",", a.Cast<object>().Select(Text));
            // Convert.ToString gives an empty string for null, so a field null on both sides
            // compares equal.
            return Convert.ToString(v);
        }

        [Fact]
        public void EveryOptionWrittenByToBytesIsReadBackByFromBytesAndABadLineIsSkipped()
        {
            // Captions are not options; a new group or device ID would drop the running station from discovery.
            FieldInfo[] options = typeof(ClassOptions).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => !f.Name.StartsWith("m_Caption") && f.Name != "m_strNetworkGroupID" && f.Name != "m_strDeviceID").ToArray();
            var written = new ClassOptions();
            foreach (FieldInfo f in options.Where(f => f.GetValue(written) != null))
                f.SetValue(written, Other(f.GetValue(written)));

            var read = new ClassOptions();
            read.FromBytes(written.ToBytes());
            // Not read back: Version, AppPath and CEThumbDrivePath (written for other readers), the bool that
            // EnumAddToExisting replaced, and the older options that FromBytes no longer reads (their readers
            // now use EnableFire and the course colours; EnableItemBump steers nothing).
            string[] notRead = { "m_strVersion", "m_strAppPath", "m_strCEThumbDrivePath", "m_bAddToExisting",
                                 "m_bProd_EnableFire", "m_bEnableItemFire", "m_bEnableItemBump", "m_colorCourseLine" };
            // Lists the names of the fields that differ, so a failure message names each option
            // that did not survive.
            Assert.Empty(options.Where(f => !notRead.Contains(f.Name) && Text(f.GetValue(written)) != Text(f.GetValue(read))).Select(f => f.Name));

            // A line FromBytes cannot convert is logged and skipped; the lines after it still apply.
            var bad = new ClassOptions();
            // Lines are Name=value separated by \r\n; "soon" cannot be read as a WarningTime,
            // while the TargetTime line after it can.
            bad.FromBytes(Encoding.UTF8.GetBytes("WarningTime=soon\r\nTargetTime=" + written.TargetTime + "\r\n"));
            // The bad line leaves WarningTime at the default that a fresh ClassOptions has.
            Assert.Equal(new ClassOptions().WarningTime, bad.WarningTime);
            Assert.Equal(written.TargetTime, bad.TargetTime);
            Assert.Contains("Error de-serializing bytes to options - WarningTime", File.ReadAllText(Station.AppFile("ErrorLog.txt")));
        }

        [Fact]
        public void EachCaptionFileSetsEveryCaptionAndALanguageFileUnderAppPathReplacesOne()
        {
            FieldInfo[] captions = typeof(ClassOptions).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.Name.StartsWith("m_Caption")).ToArray();
            // Indexed by the language's enum value, one slot for each of the three languages
            // loaded below.
            var texts = new string[3];
            foreach (LanguageType language in new[] { LanguageType.English, LanguageType.Spanish, LanguageType.French })
            {
                var options = new ClassOptions();
                options.LoadCaptions(language);
                // The bump bar captions are numbered from 1.
                Assert.Empty(captions.Where(f => (f.GetValue(options) is string[] a ? a.Skip(1) : new[] { (string)f.GetValue(options) }).Any(string.IsNullOrEmpty)).Select(f => f.Name));
                texts[(int)language] = options.Caption_KeyboardAndMouse;
            }
            // Three different help texts show that each language loaded its own captions.
            Assert.Equal(3, texts.Distinct().Count());

            string file = Station.AppFile("Language\\English.xml");
            // The literal backslash-r backslash-n in the file's text must come out of LoadCaptions
            // as a real line break.
            File.WriteAllText(file, "<root><c k=\"Caption_KeyboardAndMouse\">Use the\\r\\nbump bar.</c></root>");
            try
            {
                var options = new ClassOptions();
                options.LoadCaptions(LanguageType.English);
                Assert.Equal("Use the\r\nbump bar.", options.Caption_KeyboardAndMouse);
                Assert.Equal("Spanish", options.Caption_Spanish);      // from the embedded file
            }
            finally { File.Delete(file); }
        }

        /// <summary>
        /// The dashboard's OptionPanel_TabControl, read by reflection each time it is used.
        /// </summary>
        static ControlAdvancedOptionTab Editor { get { return DashboardTests.Get<ControlAdvancedOptionTab>(DashboardTests.Dashboard, "OptionPanel_TabControl"); } }

        static void Choose(string comboBox, int index)
        {
            // Setting SelectedIndex raises the combo box's change event as a user's pick does; the
            // asserts right after show that the option changes at once, not on close.
            DashboardTests.Ui(() => { DashboardTests.Get<ComboBox>(Editor, comboBox).SelectedIndex = index; });
        }

        [Fact]
        public void AnOptionsEditorChangeIsUsedOnCloseAndSurvivesARestart()
        {
            ScreenMode mode = CVM.Options.DefaultScreenMode;
            LanguageType language = CVM.Options.Language;
            BB_Type bumpBar = CVM.Options.BBType;
            try
            {
                DashboardTests.OpenDashboard();
                DashboardTests.Touch("MainMenu_Button7");
                // The panel's paint sets every control from CVM.Options (SetValues).
                Station.WaitFor(() => DashboardTests.Ui(() => DashboardTests.Get<ComboBox>(Editor, "comboBox_Mode").SelectedIndex) == (int)mode - 1, 10000);

                Choose("comboBox_Mode", (int)ScreenMode.ThreeByTwo - 1);
                Choose("comboBox_Language", (int)LanguageType.French);
                Choose("comboBox_BBType", (int)BB_Type.NEK_4x4);
                Assert.Equal(ScreenMode.ThreeByTwo, CVM.Options.DefaultScreenMode);
                Assert.Equal(LanguageType.French, CVM.Options.Language);
                Assert.Equal(BB_Type.NEK_4x4, CVM.Options.BBType);

                DashboardTests.Touch("MainMenu_ButtonClose");
                Station.WaitFor(() => !DashboardTests.Ui(() => DashboardTests.Dashboard.Visible), 10000);
                DashboardTests.RedirectApplied();
                // Closing the dashboard applies the new mode to the screen.
                Assert.Equal(ScreenMode.ThreeByTwo, DashboardTests.Ui(() => CVM.CVMMainForm.CurrentMode.ID));
                Assert.Equal("Espagnol", CVM.Options.Caption_Spanish);
                Assert.Equal(KeyFunction.ModeX2, CVM.KeyboardManager.GetKeyFunction(new KeyPressEventArgs('9')));   // the NEK pad's key 10

                // A fresh ClassOptions reads the saved options as a restart would.
                var restarted = new ClassOptions();
                Assert.Equal(ScreenMode.ThreeByTwo, restarted.DefaultScreenMode);
                Assert.Equal(LanguageType.French, restarted.Language);
                Assert.Equal(BB_Type.NEK_4x4, restarted.BBType);
            }
            finally
            {
                CVM.Options.DefaultScreenMode = mode;
                CVM.Options.Language = language;
                CVM.Options.BBType = bumpBar;
                // The restored values are written to disk too, so later instances read the
                // originals.
                CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());
                DashboardTests.Ui(() => { CVM.CVMMainForm.Function_SwitchTo(mode); CVM.CVMMainForm.RefreshAll(); });
            }
        }

        // Picks an item of a colour list and activates it (a double click).
        static void Activate(ListView list, int index)
        {
            list.BeginInvoke(new Action(() =>
            {
                foreach (ListViewItem item in list.Items) item.Selected = item.Index == index;
                // Only the target item is left selected, then the protected OnItemActivate raises
                // ItemActivate as a double click does; BeginInvoke is used because the activation
                // opens a modal colour picker.
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
            }));
        }

        [Fact]
        public void AColourPickedForAnOptionsEditorEntrySetsThatOption()
        {
            Color before = CVM.Options.Color_MonitorName;
            // Compared by ARGB so that the chosen colour truly differs from the current one.
            Color chosen = CVM.Colors.AllColors.First(c => c.ToArgb() != before.ToArgb());
            try
            {
                DashboardTests.OpenDashboard();
                var entries = DashboardTests.Get<ListView>(Editor, "OptionListView");
                // The entries list sits on a TabPage inside a TabControl, so selecting its parent
                // page brings up the colour tab before the panel is opened.
                DashboardTests.Ui(() => { ((TabControl)entries.Parent.Parent).SelectedTab = (TabPage)entries.Parent; });   // the colour tab
                DashboardTests.Touch("MainMenu_Button7");
                int entry = DashboardTests.Ui(() => entries.Items.Cast<ListViewItem>().First(i => i.Text == CVM.Options.Caption_Color_MonitorName).Index);
                // The panel's paint shows each entry in its current colour (SetValues).
                Station.WaitFor(() => DashboardTests.Ui(() => entries.Items[entry].ImageIndex) == CVM.Colors.GetColorIndex(before), 10000);
                Activate(entries, entry);
                // The picker's list is in palette order, so the chosen colour's palette index is
                // its item index.
                Activate(DashboardTests.Get<ListView>(DashboardTests.Modal<pickColorForm>(), "ColorListView"), Array.IndexOf(CVM.Colors.AllColors, chosen));
                Station.WaitFor(() => CVM.Options.Color_MonitorName == chosen, 10000);
                // The entry's image is updated to the new colour's palette index.
                Assert.Equal(CVM.Colors.GetColorIndex(chosen), DashboardTests.Ui(() => entries.Items[entry].ImageIndex));
            }
            finally
            {
                CVM.Options.Color_MonitorName = before;
                DashboardTests.Ui(() => DashboardTests.Dashboard.Close());
                DashboardTests.RedirectApplied();
            }
        }
    }
}
