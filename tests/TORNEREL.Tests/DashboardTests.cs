/*
 * Drives the running station's dashboard from the test thread as a user would: private fields and
 * protected key handlers are reached by reflection, every control access is run on the main form's
 * UI thread through Invoke or BeginInvoke, and each step is followed by a poll with
 * Station.WaitFor until its effect shows. The helpers open the dashboard with the park key, open
 * panels by menu keys, press panel keys, touch buttons and answer password prompts. The tests
 * chain them to check the panels' toggles, the password gates, the stats reports and Stats.dat,
 * the redirect table and its file, and the calibration button. Each test that closes the dashboard
 * then waits for the redirect sent on close to be applied before the next test runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TORNEREL.Tests
{
    /// <summary>
    /// Being in the Station collection, these tests share one Station fixture with the other
    /// classes of that collection, and xUnit runs them one at a time, which matters because they
    /// all change the static CVM state.
    /// </summary>
    [Collection("Station")]
    public class DashboardTests
    {
        readonly Station m_station;
        public DashboardTests(Station station) { m_station = station; }

        /// <summary>
        /// GetField with these flags only finds a private or internal instance field declared on
        /// the object's runtime type, not one declared on a base class; a wrong name makes GetField
        /// return null, so GetValue throws.
        /// </summary>
        internal static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Read afresh on each use, so it always gives the main form's current dashboard object.
        /// </summary>
        internal static DashBoardForm Dashboard { get { return Get<DashBoardForm>(CVM.CVMMainForm, "m_DashBoard"); } }

        /// <summary>
        /// Control.Invoke runs the delegate synchronously on the thread that owns the main form and
        /// returns its result as object, hence the cast; an exception thrown inside comes back on
        /// the calling thread.
        /// </summary>
        internal static T Ui<T>(Func<T> function) { return (T)CVM.CVMMainForm.Invoke(function); }

        internal static void Ui(Action action) { CVM.CVMMainForm.Invoke(action); }

        /// <summary>
        /// Control.Visible is also false while a parent is hidden, so a panel counts as not shown
        /// whenever the dashboard itself is hidden.
        /// </summary>
        internal static bool Shown(string panel) { return Ui(() => Get<Control>(Dashboard, panel).Visible); }

        // A modal form of the program, once it is up.
        internal static T Modal<T>() where T : Form
        {
            T form = null;
            // Polls for up to 10 s for the first visible open form of type T; the assignment
            // inside the lambda keeps the form the last poll found, and that form is returned.
            Station.WaitFor(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null, 10000);
            return form;
        }

        // A key of the on-screen bump box, which hands its characters to the main form's key handler.
        internal static void PressOnMainForm(char key)
        {
            // BeginInvoke queues the call and returns at once, so the test thread can go on and
            // answer a prompt the handler opens, as AnswerPassword does right after a 'p'.
            CVM.CVMMainForm.BeginInvoke(new Action(() => CVM.CVMMainForm.MainForm2_KeyPress(null, new KeyPressEventArgs(key))));
        }

        // A bump bar key as a form with KeyPreview gets it: key down, then key up.
        internal static void Press(Form form, Keys key)
        {
            form.BeginInvoke(new Action(() =>
            {
                // Both handlers run in one queued UI call, down before up, and raise the form's
                // KeyDown and KeyUp events; BeginInvoke keeps the test thread free if the key
                // opens a dialog.
                foreach (string e in new[] { "OnKeyDown", "OnKeyUp" })
                    typeof(Control).GetMethod(e, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
            }));
        }

        // A touch on a dashboard button (the bump keys press them the same way).
        internal static void Touch(string button)
        {
            var b = Get<ClassTransparentRoundedControl>(Dashboard, button);
            // A press followed by a release, both in one queued UI call.
            b.BeginInvoke(new Action(() => { b.extDrawPushedButton(true); b.extDrawPushedButton(false); }));
        }

        // Answers the password prompt as a user would: types into its box and presses Enter.
        static void AnswerPassword(string text)
        {
            PasswordForm prompt = Modal<PasswordForm>();
            // Single throws unless the prompt holds exactly one TextBox.
            prompt.Invoke(new Action(() => prompt.Controls.OfType<TextBox>().Single().Text = text));
            Press(prompt, Keys.Enter);
            // Waiting for the prompt to be disposed means the caller's next check sees the outcome
            // of the answer.
            Station.WaitFor(() => prompt.IsDisposed, 10000);
        }

        internal static void OpenDashboard()
        {
            ParkFunc park = CVM.Options.ParkFunction;
            // ParkFunction is Disable only for the 'p' press and is put back once the dashboard is
            // visible; the password test sets it the same way before its own 'p'.
            CVM.Options.ParkFunction = ParkFunc.Disable;
            PressOnMainForm('p');
            Station.WaitFor(() => Ui(() => Dashboard.Visible), 10000);
            CVM.Options.ParkFunction = park;
        }

        /// <summary>
        /// The redirect table's private flag, read again on every call.
        /// </summary>
        static bool Applying { get { return Get<bool>(CVM.ReDirTable, "m_bUpdateReDirThreadRunning"); } }

        // Each dashboard close sends its redirect table to the stations listed, this one too
        // (SendReDir). Waits until this station has applied it: one that came in meanwhile would be dropped.
        internal static void RedirectApplied()
        {
            // Waiting only for the flag to be false could pass before the apply has started, so
            // the flag must first be seen raised and then cleared.
            Station.WaitFor(() => Applying, 10000);
            Station.WaitFor(() => !Applying, 20000);
        }

        static void Open(Keys menuKey, string panel)
        {
            Press(Dashboard, menuKey);
            Station.WaitFor(() => Shown(panel), 10000);
        }

        // Presses a key of the open panel and waits for what it does.
        static void Expect(Keys key, Func<bool> done)
        {
            Press(Dashboard, key);
            // done runs on the test thread, so callers wrap any control read in it with Ui.
            Station.WaitFor(done, 10000);
        }

        [Fact]
        public void ParkKeyOpensTheDashboardAndEachPanelDoesItsJobFromTheBumpBar()
        {
            // These are saved without a finally: each option is toggled twice and the mode is
            // switched back, which leaves them as they were.
            int size = CVM.Options.FontSizeForItems;
            bool name = CVM.Options.ShowMonitorName, four = CVM.Options.Enable4ScreenButton, suspend = CVM.Options.SuspendLoadBalancing;
            ScreenMode mode = Ui(() => CVM.CVMMainForm.CurrentMode.ID);
            OpenDashboard();
            Assert.True(Shown("ReportPanel"));              // DefaultDashboardPanel
            var report = Get<TextBox>(Dashboard, "ReportPanel_TextBox");
            // Key 2 of the report panel fills the box with a report whose text opens with the
            // SOS-by caption followed by the revenue caption.
            Expect(Keys.D2, () => Ui(() => report.Text).StartsWith(CVM.Options.Caption_Stats_SOSBy + CVM.Options.Caption_Stats_Revenue));
            Expect(Keys.Enter, () => !Shown("ReportPanel"));   // Restore closes a panel

            Open(Keys.D3, "ModePanel");                     // Recall (KRS key 19) steps the screen mode
            Expect(Keys.I, () => Ui(() => CVM.CVMMainForm.CurrentMode.ID) != mode);
            Expect(Keys.Enter, () => !Shown("ModePanel"));
            Ui(() => CVM.CVMMainForm.Function_SwitchTo(mode));
            Open(Keys.D4, "FontPanel");
            // Key 1 adds one to the item font size and key 2 takes one off, e.g. 12 becomes 13 and
            // then 12 again.
            Expect(Keys.D1, () => CVM.Options.FontSizeForItems == size + 1);
            Expect(Keys.D2, () => CVM.Options.FontSizeForItems == size);
            Expect(Keys.Enter, () => !Shown("FontPanel"));
            Open(Keys.D5, "OrderPanel");
            Expect(Keys.D1, () => CVM.Options.ShowMonitorName != name);
            Expect(Keys.D1, () => CVM.Options.ShowMonitorName == name);
            Expect(Keys.Enter, () => !Shown("OrderPanel"));
            Open(Keys.D6, "BumpBoxPanel");
            Expect(Keys.D1, () => CVM.Options.Enable4ScreenButton != four);
            Expect(Keys.D1, () => CVM.Options.Enable4ScreenButton == four);
            Expect(Keys.Enter, () => !Shown("BumpBoxPanel"));
            Open(Keys.D8, "Panel8");                        // load balancing
            Expect(Keys.D1, () => CVM.Options.SuspendLoadBalancing != suspend);
            Expect(Keys.D1, () => CVM.Options.SuspendLoadBalancing == suspend);
            Expect(Keys.Enter, () => !Shown("Panel8"));

            // CVMMessageBox is checked for null first, since it may not exist until a message has
            // been shown.
            Expect(Keys.D7, () => CVM.CVMMessageBox != null && Ui(() => CVM.CVMMessageBox.Visible));   // bump 7: the help box
            Assert.Equal(CVM.Options.Caption_KeyboardAndMouse, Ui(() => CVM.CVMMessageBox.Controls.OfType<Label>().Single().Text));
            Ui(() => CVM.CVMMessageBox.Close());
            Expect(Keys.Enter, () => !Ui(() => Dashboard.Visible));   // Restore on the main menu closes the dashboard
            // Closing the dashboard sent a redirect, which has to be applied before the next test.
            RedirectApplied();
        }

        [Fact]
        public void PasswordsKeepTheDashboardAndItsPanelsClosedUntilTheRightOneIsGiven()
        {
            ParkFunc park = CVM.Options.ParkFunction;
            try
            {
                CVM.Options.DashRequirePassword = true;
                CVM.Options.ParkFunction = ParkFunc.Disable;
                PressOnMainForm('p');
                // AnswerPassword only returns once the prompt is disposed, so the dashboard check
                // after it sees the refusal.
                AnswerPassword("nope");
                Assert.False(Ui(() => Dashboard.Visible));
                PressOnMainForm('p');
                AnswerPassword(CVM.Options.DashPassword);
                Station.WaitFor(() => Ui(() => Dashboard.Visible), 10000);

                // Set only once the dashboard is open, so this prompt belongs to the redirect
                // panel and not to the dashboard.
                CVM.Options.DashPanel2RequirePassword = true;
                Touch("MainMenu_Button2");                  // the redirect panel
                AnswerPassword("nope");
                Assert.False(Shown("ReDirPanel"));
                Touch("MainMenu_Button2");
                AnswerPassword(CVM.Options.DashPassword);
                Assert.True(Shown("ReDirPanel"));
            }
            finally
            {
                CVM.Options.DashRequirePassword = false;
                CVM.Options.DashPanel2RequirePassword = false;
                CVM.Options.ParkFunction = park;
                // The close runs on the UI thread and sends a redirect like any other close, hence
                // the wait after it.
                Ui(() => Dashboard.Close());
                RedirectApplied();
            }
        }

        static order Bumped(string number, string revenue, string mode, string cents, int seconds, ordStatus status = ordStatus.Bumped, bool training = false)
        {
            // OrderAmount is given in cents as text, so "500" appears in the reports as 5.00.
            var o = new order { OrderNumber = number, RevenueName = revenue, ModeName = mode, OrderAmount = cents, OrderStatus = status, TrainingMode = training };
            o.LocalTimeBumped = DateTime.Now;
            // Completion is set the given number of seconds before the bump, which is the time the
            // reports show, e.g. 200 s as 3:20.
            o.LocalTimeCompleted = o.LocalTimeBumped.AddSeconds(-seconds);
            return o;
        }

        [Fact]
        public void ReportsShowTheOrdersBumpedAndStatsDatKeepsThem()
        {
            bool retain = CVM.Options.RetainStats;
            CVM.Stats.Clear();
            // With RetainStats on, the recorded bumps are also kept in Stats.dat, which the second
            // ClassStats of the loop reads back.
            CVM.Options.RetainStats = true;
            try
            {
                // As Function_BumpOrder records them: one over the 180 s target, one under, and two
                // that the reports leave out (cancelled, training).
                CVM.Stats.RecordBump(Bumped("7101", "BAR", "TAKEOUT", "500", 200));
                CVM.Stats.RecordBump(Bumped("7102", "PATIO", "DINEIN", "750", 60));
                CVM.Stats.RecordBump(Bumped("7103", "BAR", "TAKEOUT", "900", 60, ordStatus.BumpedCancelled));
                CVM.Stats.RecordBump(Bumped("7104", "BAR", "TAKEOUT", "900", 60, training: true));

                foreach (ClassStats stats in new[] { CVM.Stats, new ClassStats(ref CVM.Options) })   // the second reads Stats.dat
                {
                    // 7101 took 200 s, over the 180 s target, and 7102 took 60 s, under it: over
                    // 1, under 1, total 2, and the average (200 + 60) / 2 = 130 s shows as 2:10.
                    Assert.EndsWith(CVM.Options.Caption_Stats_Total + "1     1     2      2:10\r\n\r\n", stats.GenerateStatReport(ReportType.OverUnder));
                    string revenue = stats.GenerateStatReport(ReportType.Revenue), mode = stats.GenerateStatReport(ReportType.Mode);
                    Assert.Contains("\r\n BAR          1   5.00  5.00   3:20\r\n", revenue);  // count, sales, average, time
                    Assert.Contains("\r\n PATIO        1   7.50  7.50   1:00\r\n", revenue);
                    Assert.Contains("\r\n TAKEOUT      1   5.00  5.00   3:20\r\n", mode);
                    Assert.Contains("\r\n DINEIN       1   7.50  7.50   1:00\r\n", mode);
                    string transactions = stats.GenerateStatReport(ReportType.Transaction);
                    // Lines end in \r\n, and in multiline mode $ matches before the \n, hence the
                    // \r before it; the order number may be zero-padded and the time of day ends
                    // in A or P.
                    Assert.Matches(@"(?m)^\d\d:\d\d[AP]  0*7101  \$  5\.00   3:20\r$", transactions);
                    Assert.Matches(@"(?m)^\d\d:\d\d[AP]  0*7102  \$  7\.50   1:00\r$", transactions);
                    Assert.DoesNotContain("7103", transactions + revenue + mode);
                    Assert.DoesNotContain("7104", transactions + revenue + mode);
                }
            }
            finally
            {
                CVM.Stats.Clear();
                CVM.Options.RetainStats = retain;
            }
            // Clear is expected to have deleted Stats.dat, since RetainStats was still on when it
            // ran.
            Assert.False(File.Exists(Station.AppFile("Stats.dat")));
        }

        [Fact]
        public void ARedirectSetOnTheDashboardIsSentOnCloseAppliedAndKeptInReDirDat()
        {
            bool retain = CVM.Options.RetainRedirection;
            CVM.Options.RetainRedirection = true;
            try
            {
                // This station is device 1 in its list of stations, found by its own hello.
                Station.WaitFor(() => CVM.DetectCVMs.ConnectedDevices[1].IP == CVM.Options.NetworkIP, 10000);
                OpenDashboard();
                // Key 2 of the default report panel would print a report, so that panel is closed
                // first and the menu keys reach the main menu.
                Expect(Keys.Enter, () => !Shown("ReportPanel"));
                Open(Keys.D2, "ReDirPanel");
                foreach (Keys digit in new[] { Keys.D0, Keys.D1, Keys.D0, Keys.D3 })   // monitor 01 goes to 03
                    Press(Dashboard, digit);
                // The destination panel hides once the fourth digit is in; the local array,
                // indexed by monitor number, must then send monitor 1 to 3.
                Station.WaitFor(() => !Shown("NewDestPanel") && Ui(() => Get<int[]>(Dashboard, "LocalReDirArray")[1]) == 3, 10000);
                Expect(Keys.Enter, () => !Shown("ReDirPanel"));
                Expect(Keys.Enter, () => !Ui(() => Dashboard.Visible));
                RedirectApplied();                  // once no order is being made
                // CurrentReDir, indexed by monitor number, now sends monitor 1 to 3.
                Assert.Equal(3, CVM.ReDirTable.CurrentReDir[1]);

                var restarted = new redirTable(10);
                // A new table built as at start-up must come to the kept value from ReDir.dat; it
                // is polled rather than read at once.
                Station.WaitFor(() => restarted.CurrentReDir[1] == 3, 20000);
                // Every other monitor, 2 to 10, still goes to itself.
                Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, restarted.CurrentReDir.Skip(2));
            }
            finally
            {
                CVM.Options.RetainRedirection = retain;
                // Round-trips the identity table 0 to 10 through Serialize and Deserialize, then
                // waits until it is applied and monitor 1 maps to 1 again.
                CVM.ReDirTable.Deserialize(CVM.ReDirTable.Serialize(Enumerable.Range(0, 11).ToArray()));
                Station.WaitFor(() => !Applying && CVM.ReDirTable.CurrentReDir[1] == 1, 20000);
            }
        }

        [Fact]
        public void CalibrationRunsTheCalibrationProgramOrSaysItCannot()
        {
            string program = Path.Combine(Station.Folder, "calibrate.sh"), done = program + ".done";
            // The script sleeps one second and then creates the .done file, whose existence shows
            // that the dashboard really ran it.
            File.WriteAllText(program, "#!/bin/sh\nsleep 1\ntouch '" + done + "'\n");
            // The script is made executable with chmod and run through /bin/sh, so this test needs
            // a Unix-like host.
            Process.Start("chmod", "+x '" + program + "'").WaitForExit();
            string path = CVM.Options.CalibratePath;
            try
            {
                CVM.Options.EnableCalibration = true;
                CVM.Options.CalibratePath = program;
                Ui(() => CVM.CVMMainForm.RefreshAll());     // as after an options change: the button shows
                OpenDashboard();
                Touch("MainMenu_ButtonCalibrateTouch");
                Station.WaitFor(() => File.Exists(done), 10000);

                CVM.Options.CalibratePath = program + ".missing";
                Touch("MainMenu_ButtonCalibrateTouch");
                // With the path pointing at no file, the dashboard must show a message box whose
                // text names that path.
                MessageBoxForm box = Modal<MessageBoxForm>();
                Assert.Contains(CVM.Options.CalibratePath, Ui(() => box.Controls.OfType<Label>().Single().Text));
                Ui(() => box.Close());
            }
            finally
            {
                CVM.Options.EnableCalibration = false;
                CVM.Options.CalibratePath = path;
                Ui(() => CVM.CVMMainForm.RefreshAll());
                // Closing the dashboard sends a redirect, hence the wait that follows.
                Ui(() => Dashboard.Close());
                RedirectApplied();
            }
        }
    }
}
