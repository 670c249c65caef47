/*
 * Drives a running station through the same paths its real inputs take, then checks orders, screen
 * modes and statistics in the station's static CVM state. Kitchen builds CVMIMD packets and puts
 * them in superRx's queue. It also raises the main form's protected On* handlers by reflection,
 * each inside Station.Ui. CommandTests uses these helpers, and its constructor and Dispose both
 * empty the station and restore the default screen mode. Each option a test changes is set back in
 * a finally block, because every test in the "Station" collection shares one station and its
 * options.
 */
using System;
using System.Collections.Generic;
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
    /// What the kitchen does on the running station: orders come in the way the packet bus hands them
    /// to the main form (superRx's queue, then RXEventTimer_Tick), and keys, clicks and taps go in
    /// through the main form's own events, so each command runs from its wiring to its Function_*.
    /// </summary>
    static class Kitchen
    {
        // One 143-byte CVMIMD record: channel 1, a main item or a control line.
        static byte[] Record(int order, char type, string text, int total)
        {
            // The record starts as 143 spaces, so the empty field at offset 58 and every byte
            // after offset 101 stay blank. fields[i] is written at byte at[i], so both arrays need
            // the same 20 entries in the same order.
            byte[] r = Encoding.ASCII.GetBytes(new string(' ', 143));
            // Order 42 gives "00042" at offset 8, and a total of 1000 gives "+001000" at offset
            // 94. The text is padded to 20 characters, so it fills offsets 38 to 57.
            string[] fields = { "CVMIMD", "03", order.ToString("00000"), "00000000", DateTime.Now.ToString("HHmmss"), "01", "0", "1", "0",
                                type.ToString(), "01", "001", text.PadRight(20), "", "+000500", "+000000", "+000000", "+000000", "+" + total.ToString("000000"), "0" };
            int[] at = { 0, 6, 8, 13, 21, 27, 29, 30, 31, 32, 33, 35, 38, 58, 66, 73, 80, 87, 94, 101 };
            for (int i = 0; i < at.Length; i++)
                Encoding.ASCII.GetBytes(fields[i], 0, fields[i].Length, r, at[i]);
            return r;
        }

        /// <summary>Puts an order (items separated by commas, a condiment led by +) into superRx's queue as the bus would and waits until the main form has it.</summary>
        public static void Order(Station station, int number, string item = "BURGER", bool complete = true)
        {
            var packet = new List<byte>(Encoding.ASCII.GetBytes("10.64.58.1:40000".PadRight(32) + "CVMIMD".PadRight(32)));
            // For "BURGER,+CHEESE" this makes a type '1' record for BURGER with total 500 and a
            // type '2' record for CHEESE with total 1000. With complete, a "Bump" line with total
            // 1000 is added.
            string[] lines = item.Split(',');
            for (int i = 0; i < lines.Length; i++)                          // the running total, as a POS sends it
                packet.AddRange(Record(number, lines[i].StartsWith("+") ? '2' : '1', lines[i].TrimStart('+'), 500 * (i + 1)));
            // Without the closing Bump line the order stays Started, which
            // IncompleteOrderBumpsOnlyWithAllowBumpIncomplete relies on.
            if (complete)
                packet.AddRange(Record(number, '1', "Bump", 500 * lines.Length));
            // The enqueue holds the queue's SyncRoot, so it cannot overlap any other access that
            // locks the same object.
            lock (superRx.NetworkInQueue.SyncRoot)
                superRx.NetworkInQueue.Enqueue(packet.ToArray());
            CVM.SuperRx.FireRxEvent();
            // Checked on the UI thread, so the RX tick that parsed the order has also drawn it.
            Station.WaitFor(() => station.Ui(() => Pos(number) > -1), 10000);
        }

        /// <summary>
        /// Scans from index OrderCount down to 0, so when a number appears twice the highest index
        /// wins. The number is compared as five digits (42 as "00042"), and -1 means no such order.
        /// It reads CVM.Orders, so callers run it inside station.Ui.
        /// </summary>
        public static int Pos(int number)
        {
            for (int i = CVM.Orders.OrderCount; i > -1; i--)
                if (CVM.Orders[i].OrderNumber == number.ToString("00000"))
                    return i;
            return -1;
        }

        /// <summary>
        /// The lookup and the status read happen in one UI call, so both see the same order list.
        /// </summary>
        public static ordStatus Status(Station station, int number) { return station.Ui(() => CVM.Orders[Pos(number)].OrderStatus); }

        /// <summary>
        /// Finds Control's non-public instance On* method whose single parameter is exactly e's
        /// runtime type, then invokes it. EventArgs.Empty therefore selects OnClick(EventArgs), and
        /// a KeyPressEventArgs selects OnKeyPress.
        /// </summary>
        static void Raise(Control control, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>A character from the bump bar or keyboard, through the main form's KeyPress event.</summary>
        public static void Key(Station station, char c) { station.Ui(() => Raise(CVM.CVMMainForm, "OnKeyPress", new KeyPressEventArgs(c))); }

        /// <summary>The same, without waiting: for a key that opens a modal dialog.</summary>
        public static void KeyNoWait(char c) { CVM.CVMMainForm.BeginInvoke(new Action(() => Raise(CVM.CVMMainForm, "OnKeyPress", new KeyPressEventArgs(c)))); }

        /// <summary>A key that arrives as KeyDown (function keys), through the main form's KeyDown event.</summary>
        public static void KeyDown(Station station, Keys k) { station.Ui(() => Raise(CVM.CVMMainForm, "OnKeyDown", new KeyEventArgs(k))); }

        /// <summary>A click or double click on the main form: MouseDown keeps the point, Click/DoubleClick acts on it.</summary>
        public static void Click(Station station, Point p, bool twice = false)
        {
            // MouseDown and the Click or DoubleClick are raised in one UI call, so the point
            // MouseDown stores is the one the click acts on.
            station.Ui(() =>
            {
                Raise(CVM.CVMMainForm, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Raise(CVM.CVMMainForm, twice ? "OnDoubleClick" : "OnClick", EventArgs.Empty);
            });
        }

        /// <summary>
        /// Raises OnClick on the given control itself, such as a touch button or a bump bar button,
        /// not on the main form.
        /// </summary>
        public static void ClickControl(Station station, Control c) { station.Ui(() => Raise(c, "OnClick", EventArgs.Empty)); }

        /// <summary>The order numbers in the station's bump statistics (the report the utility receives).</summary>
        public static List<string> BumpedInStats()
        {
            var numbers = new List<string>();
            // Stats.ToBytes is read as tag/value string pairs up to the tag "EndOfData". Each
            // OrderNumber value is collected in the order found, so an order bumped twice appears
            // twice.
            using (var r = new BinaryReader(new MemoryStream(CVM.Stats.ToBytes()), Encoding.UTF8))
                for (string tag = r.ReadString(), value = r.ReadString(); tag != "EndOfData"; tag = r.ReadString(), value = r.ReadString())
                    if (tag == "OrderNumber")
                        numbers.Add(value);
            return numbers;
        }

        /// <summary>Empties the station and puts it back in its default screen mode.</summary>
        public static void Reset(Station station)
        {
            // Runs in one UI call. Because the constructor and Dispose both call it, orders or a
            // screen mode left by one test cannot reach the next.
            station.Ui(() =>
            {
                CVM.Orders.Clear();
                CVM.CVMMainForm.Function_SwitchTo(CVM.Options.DefaultScreenMode);
            });
        }
    }

    /// <summary>
    /// xUnit runs tests in one collection one after another, and these tests share the Station
    /// passed to the constructor. Each test therefore relies on the state that Reset and the
    /// finally blocks restore.
    /// </summary>
    [Collection("Station")]
    public class CommandTests : IDisposable
    {
        readonly Station m_station;
        MainForm2 Form { get { return CVM.CVMMainForm; } }
        /// <summary>
        /// Gives the index of the screen entry showing that order, or -1 when it is not on the
        /// current screen. It calls Kitchen.Pos, so it runs only inside m_station.Ui.
        /// </summary>
        int EntryOf(int number) { return Array.FindIndex(Form.CurrentMode.CurrentIndex.Entry, e => e.OrderPos == Kitchen.Pos(number)); }

        public CommandTests(Station station)
        {
            m_station = station;
            Kitchen.Reset(station);
        }

        public void Dispose() { Kitchen.Reset(m_station); }

        [Fact]
        public void BumpKeyBumpsTheCompleteOrderAndCountsItInStatsAndAverages()
        {
            // Key '1' of the KRS bump bar is Bump1 in the default overlay: the first panel.
            Assert.Equal(KeyFunction.Bump1, CVM.KeyboardManager.GetKeyFunction(new KeyPressEventArgs('1')));
            Kitchen.Order(m_station, 42);
            Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 42));
            // Read before the bump, so the test can require exactly one more order in the daily
            // averages.
            int averaged = CVM.AverageOrderTimes.DailyOrderCount;

            Kitchen.Key(m_station, '1');

            Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 42));
            Assert.Equal(-1, m_station.Ui(() => EntryOf(42)));
            Assert.Contains("00042", m_station.Ui(() => Kitchen.BumpedInStats()));
            Assert.Equal(averaged + 1, CVM.AverageOrderTimes.DailyOrderCount);
            // The first AvgList value is read as ticks; the order was bumped right after it
            // arrived, so the time must fall between 0 and 60 seconds.
            Assert.InRange(new TimeSpan(CVM.AverageOrderTimes.AvgList[0]).TotalSeconds, 0, 60);
        }

        [Fact]
        public void IncompleteOrderBumpsOnlyWithAllowBumpIncomplete()
        {
            Kitchen.Order(m_station, 43, complete: false);
            // Without the Bump control line the order is Started, and the bump key must leave both
            // its status and the stats count unchanged.
            Assert.Equal(ordStatus.Started, Kitchen.Status(m_station, 43));
            int counted = m_station.Ui(() => Kitchen.BumpedInStats().Count);

            Kitchen.Key(m_station, '1');
            Assert.Equal(ordStatus.Started, Kitchen.Status(m_station, 43));
            Assert.Equal(counted, m_station.Ui(() => Kitchen.BumpedInStats().Count));

            // Set directly on the shared options; the finally sets it back to false for the other
            // tests.
            CVM.Options.AllowBumpIncomplete = true;
            try
            {
                Kitchen.Key(m_station, '1');
                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 43));
                Assert.Equal(counted + 1, m_station.Ui(() => Kitchen.BumpedInStats().Count));
            }
            finally { CVM.Options.AllowBumpIncomplete = false; }
        }

        [Fact]
        public void IncompleteOrderBumpedCountsAllItsItemsInStats()
        {
            CVM.Options.AllowBumpIncomplete = true;
            try
            {
                Kitchen.Order(m_station, 59, "BURGER,FRIES", complete: false);
                Kitchen.Key(m_station, '1');
                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 59));
                // Two main items were sent with no Bump line, and the stats record for 00059 must
                // still count both.
                Assert.Equal("2", m_station.Ui(() => StatOf("00059", "ItemCount")));
            }
            finally { CVM.Options.AllowBumpIncomplete = false; }
        }

        // A value the bump statistics hold for an order (the last bump of that number).
        static string StatOf(string number, string tag)
        {
            // The last OrderNumber seen marks which order the following tags belong to. A later
            // match overwrites found, so the last bump of that number wins, and null means the tag
            // never followed it. For example, the pairs OrderNumber=00059 then ItemCount=2 give
            // "2".
            string order = null, found = null;
            using (var r = new BinaryReader(new MemoryStream(CVM.Stats.ToBytes()), Encoding.UTF8))
                for (string t = r.ReadString(), value = r.ReadString(); t != "EndOfData"; t = r.ReadString(), value = r.ReadString())
                    if (t == "OrderNumber") order = value;
                    else if (t == tag && order == number) found = value;
            return found;
        }

        [Fact]
        public void RecallShowsTheBumpedOrderWhichBumpsBackOnlyWithAllowUnBump()
        {
            Kitchen.Order(m_station, 44);
            Kitchen.Key(m_station, '1');
            Kitchen.Key(m_station, 'i');                                     // Recall
            int panel = m_station.Ui(() => EntryOf(44));
            Assert.True(panel > -1, "the recalled order is on screen");
            Assert.Equal(OrderType.Recall, m_station.Ui(() => Form.CurrentMode.CurrentIndex.Entry[panel].Type));
            // This is the bump key for that panel: panel 0 is '1', panel 8 is '9' and panel 9 is
            // '0'.
            char key = "1234567890"[panel];

            // With AllowUnBump off, the panel key must leave the recalled order Bumped. The
            // finally turns the option back on, which the unbump below needs.
            CVM.Options.AllowUnBump = false;
            try
            {
                Kitchen.Key(m_station, key);
                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 44));
            }
            finally { CVM.Options.AllowUnBump = true; }

            Kitchen.Key(m_station, key);
            Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 44));
            Kitchen.Key(m_station, 'j');                                     // Restore: live view again
            // After Restore no recalled orders remain, and the order is back on the live screen as
            // a Normal entry.
            Assert.Equal(0, m_station.Ui(() => Form.CurrentMode.RecallCount));
            Assert.Equal(OrderType.Normal, m_station.Ui(() => Form.CurrentMode.CurrentIndex.Entry[EntryOf(44)].Type));
        }

        [Fact]
        public void PreviewShowsTheOrderBeyondTheScreenAndRestoreReturns()
        {
            // The old X1UseCrunch value is kept and restored in finally. The test needs the fourth
            // order to stay off the three ThreeByOne panels.
            bool crunch = CVM.Options.X1UseCrunch;
            CVM.Options.X1UseCrunch = false;
            try
            {
                m_station.Ui(() => Form.Function_SwitchTo(ScreenMode.ThreeByOne));
                foreach (int n in new[] { 51, 52, 53 })
                    Kitchen.Order(m_station, n);
                Kitchen.Order(m_station, 54, "WAITING");                     // fourth order: off the 3 panels
                // Searches only entries 0 to 2, the three panels ThreeByOne shows.
                Assert.Equal(-1, m_station.Ui(() => Array.FindIndex(Form.CurrentMode.CurrentIndex.Entry, 0, 3, e => e.OrderPos == Kitchen.Pos(54))));

                Kitchen.Key(m_station, 'h');                                 // Preview
                Assert.Equal(1, m_station.Ui(() => Form.CurrentMode.PreviewCount));
                // Preview puts the hidden order 54 in the first entry as a Preview; Restore below
                // must put order 51 back there as Normal.
                var first = m_station.Ui(() => Form.CurrentMode.CurrentIndex.Entry[0]);
                Assert.Equal(OrderType.Preview, first.Type);
                Assert.Equal(m_station.Ui(() => Kitchen.Pos(54)), first.OrderPos);

                Kitchen.Key(m_station, 'j');                                 // Restore
                first = m_station.Ui(() => Form.CurrentMode.CurrentIndex.Entry[0]);
                Assert.Equal(OrderType.Normal, first.Type);
                Assert.Equal(m_station.Ui(() => Kitchen.Pos(51)), first.OrderPos);
            }
            finally { CVM.Options.X1UseCrunch = crunch; }
        }

        [Fact]
        public void ParkKeyThenBumpKeyParksAndUnparks()
        {
            // The default ParkFunction must be Park; the recipe test below changes it and restores
            // Park in its finally.
            Assert.Equal(ParkFunc.Park, CVM.Options.ParkFunction);
            Kitchen.Order(m_station, 45);

            Kitchen.Key(m_station, 'g');                                     // Park: arms it
            Assert.True(m_station.Ui(() => Form.CurrentMode.ParkSelected));
            Kitchen.Key(m_station, '1');
            Assert.Equal(ordStatus.Parked, Kitchen.Status(m_station, 45));
            Assert.False(m_station.Ui(() => Form.CurrentMode.ParkSelected));

            Kitchen.Key(m_station, 'g');                                     // again: unparks (back to Complete)
            Kitchen.Key(m_station, '1');
            Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 45));

            Kitchen.Key(m_station, 'g');                                     // a parked order bumped as such
            Kitchen.Key(m_station, '1');
            // The first '1' parks the order, and the second bumps it while parked, which gives
            // BumpedParked instead of Bumped.
            Kitchen.Key(m_station, '1');
            Assert.Equal(ordStatus.BumpedParked, Kitchen.Status(m_station, 45));
        }

        [Fact]
        public void BumpByNumberTakesTheDigitsAndRestoreBumpsThatPanel()
        {
            // With BumpByNumber the digit key only collects a number. Order 47, the second order,
            // stays Complete until Restore acts on it, and order 46 is left alone.
            CVM.Options.BumpByNumber = true;
            try
            {
                Kitchen.Order(m_station, 46);
                Kitchen.Order(m_station, 47);

                Kitchen.Key(m_station, '2');                                 // only types "2"
                Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 47));
                Kitchen.Key(m_station, 'j');                                 // Restore executes it

                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 47));
                Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 46));
            }
            finally { CVM.Options.BumpByNumber = false; }
        }

        [Fact]
        public void ModeKeysSwitchTheScreenMode()
        {
            bool ocs = CVM.Options.EnableOCS;
            CVM.Options.EnableOCS = true;
            try
            {
                // Each step presses a key and then requires that screen mode, and the steps run in
                // order. 'b' gives FiveByOne from the default FiveByTwo, then SixByOne when
                // pressed again. EnableOCS is on so that F7 can reach the OCS mode.
                var steps = new (Action press, ScreenMode mode)[]
                {
                    (() => Kitchen.Key(m_station, 'b'), ScreenMode.FiveByOne),   // X1 keeps the 5 columns of 5x2
                    (() => Kitchen.Key(m_station, 'b'), ScreenMode.SixByOne),    // pressed again: one column more
                    (() => Kitchen.Key(m_station, 'c'), ScreenMode.SixByTwo),
                    (() => Kitchen.Key(m_station, 'd'), ScreenMode.SixSplit),
                    (() => Kitchen.Key(m_station, 'e'), ScreenMode.SixSummary),
                    (() => Kitchen.Key(m_station, 'f'), ScreenMode.ItemView),
                    (() => Kitchen.KeyDown(m_station, Keys.F5), ScreenMode.Notification),
                    (() => Kitchen.KeyDown(m_station, Keys.F7), ScreenMode.OCS),
                    (() => Kitchen.KeyDown(m_station, Keys.F2), ScreenMode.FiveByTwo),
                    (() => Kitchen.KeyDown(m_station, Keys.F8), ScreenMode.FiveByTwo), // no screen saver in demo mode
                };
                foreach (var step in steps)
                {
                    step.press();
                    Assert.Equal(step.mode, m_station.Ui(() => Form.CurrentMode.ID));
                }
            }
            finally { CVM.Options.EnableOCS = ocs; }
        }

        [Fact]
        public void TouchPanelBumpButtonBumpsTheTappedOrder()
        {
            CVM.Options.Touch_Enable = true;
            try
            {
                // RefreshAll runs after touch is turned on, so the touch buttons are in place
                // before the search. The finally turns touch off and refreshes again.
                m_station.Ui(() => Form.RefreshAll());
                // Controls walks every nested control, and First takes the first visible one whose
                // touch function is Bump.
                var bump = m_station.Ui(() => Controls(Form).OfType<ClassTransparentRoundedControl>().First(b => b.Visible && b.TouchFunction == enumTouchFunction.Bump));
                Kitchen.Order(m_station, 48);
                Rectangle panel = m_station.Ui(() => Form.CurrentMode.OrderBounds[EntryOf(48)]);

                Kitchen.Click(m_station, new Point(panel.X + panel.Width / 2, panel.Bottom - 25));   // the status band selects the order
                Assert.True(m_station.Ui(() => CVM.Orders[Kitchen.Pos(48)].OrderSelected));
                Kitchen.ClickControl(m_station, bump);

                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 48));
            }
            finally
            {
                CVM.Options.Touch_Enable = false;
                m_station.Ui(() => Form.RefreshAll());
            }
        }

        [Fact]
        public void DoubleClickBumpsAndAClickOnEmptySpaceOpensTheOnScreenBumpBar()
        {
            Kitchen.Order(m_station, 49);
            Kitchen.Order(m_station, 50);
            Rectangle first = m_station.Ui(() => Form.CurrentMode.OrderBounds[EntryOf(49)]);
            // Only orders 49 and 50 are on screen, so the bounds of panel index 4 are taken as
            // empty space.
            Rectangle empty = m_station.Ui(() => Form.CurrentMode.OrderBounds[4]);

            Kitchen.Click(m_station, new Point(first.X + 10, first.Y + 10), twice: true);
            Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 49));

            Kitchen.Click(m_station, new Point(empty.X + 10, empty.Y + 10));
            // Single requires exactly one bump bar form among the open forms.
            var bar = m_station.Ui(() => Application.OpenForms.OfType<BBForm1>().Single());
            Assert.True(m_station.Ui(() => bar.Visible));
            // With 49 already bumped, order 50 is expected on the first panel, so the bar's first
            // button bumps it.
            try
            {
                Kitchen.ClickControl(m_station, m_station.Ui(() => bar.m_panelBB.Controls[0]));   // its button "1"
                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 50));
            }
            finally { m_station.Ui(() => bar.Close()); }
            Assert.False(m_station.Ui(() => bar.Visible));                      // closing only hides it
        }

        [Fact]
        public void ItemViewBumpKeyFiresThenBumpsItemsAndTheLastItemBumpsTheOrder()
        {
            CVM.Options.EnableFire = true;
            try
            {
                Kitchen.Order(m_station, 57, "SALAD,SOUP");
                Kitchen.Key(m_station, 'f');                                 // ItemView
                // Counts the order's items in a given cook status over raw indexes 0 through
                // RawItemCount, both included, in one UI call.
                Func<itemCookStatus, int> items = state => m_station.Ui(() =>
                {
                    order o = CVM.Orders[Kitchen.Pos(57)];
                    return Enumerable.Range(0, o.RawItemCount + 1).Count(i => o.RawItemCookStatus[i] == state);
                });

                Kitchen.Key(m_station, '1');                                 // fires the highlighted item,
                Assert.Equal(1, items(itemCookStatus.Fired));
                Kitchen.Key(m_station, '1');                                 // which moves below the unfired one
                Assert.Equal(2, items(itemCookStatus.Fired));
                Kitchen.Key(m_station, '1');                                 // a fired item bumps
                Assert.Equal(1, items(itemCookStatus.Bumped));
                // With one of two items bumped, the order stays Complete but already appears in
                // the bump statistics.
                Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 57));
                Assert.Contains("00057", m_station.Ui(() => Kitchen.BumpedInStats()));

                Kitchen.Key(m_station, '1');
                Assert.Equal(2, items(itemCookStatus.Bumped));
                // Bumping the second and last item bumps the whole order.
                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 57));
            }
            finally { CVM.Options.EnableFire = false; }
        }

        [Fact]
        public void WithEnableFireTheFirstBumpFiresTheOrderAndTheSecondBumpsIt()
        {
            CVM.Options.EnableFire = true;
            try
            {
                Kitchen.Order(m_station, 58);
                // With EnableFire the first bump only marks the order Fired and leaves its status
                // Complete.
                Kitchen.Key(m_station, '1');
                Assert.Equal(ordCookStatus.Fired, m_station.Ui(() => CVM.Orders[Kitchen.Pos(58)].OrderCookStatus));
                Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 58));
                Kitchen.Key(m_station, '1');
                Assert.Equal(ordStatus.Bumped, Kitchen.Status(m_station, 58));
            }
            finally { CVM.Options.EnableFire = false; }
        }

        [Fact]
        public void RecipeParkKeyThenBumpOpensTheItemPickerForThatOrder()
        {
            CVM.Options.ParkFunction = ParkFunc.Recipe;
            try
            {
                Kitchen.Order(m_station, 56, "FISH TACO");
                Kitchen.Key(m_station, 'g');                                 // arms the recipe choice
                Assert.True(m_station.Ui(() => Form.CurrentMode.RecipeSelected));

                Kitchen.KeyNoWait('1');                                      // opens the picker modally
                // The picker opens modally, so KeyNoWait returns at once; the test then polls the
                // open forms until a visible picker appears.
                Station.WaitFor(() => m_station.Ui(() => Application.OpenForms.OfType<Recipe_SelectItemForm>().Any(f => f.Visible)), 10000);
                var picker = m_station.Ui(() => Application.OpenForms.OfType<Recipe_SelectItemForm>().Single());
                // The picker's single ListBox items are read as strings before the picker is
                // closed.
                var items = m_station.Ui(() => Controls(picker).OfType<ListBox>().Single().Items.Cast<object>().Select(o => o.ToString()).ToList());
                m_station.Ui(() => picker.Close());

                Assert.Contains(items, i => i.Contains("FISH TACO"));
                // Closing the picker must disarm the recipe choice and leave the order not bumped.
                Assert.False(m_station.Ui(() => Form.CurrentMode.RecipeSelected));
                Assert.Equal(ordStatus.Complete, Kitchen.Status(m_station, 56));
            }
            finally { CVM.Options.ParkFunction = ParkFunc.Park; }
        }

        [Fact]
        public void ARecipeWithAnEmptyPictureFileShowsTheSameCardAsOneWithNoPicture()
        {
            // The utility sends the picture as an Image field of length 0, then the texts.
            string dir = Path.Combine(Station.Folder, "recipes");
            Directory.CreateDirectory(dir);
            // The "--" line splits TACO.txt into Text1 "CORN SHELL" and Text2 "FOLD AND SERVE".
            // The first send has an empty TACO.png beside it, and the second has none.
            File.WriteAllText(Path.Combine(dir, "TACO.txt"), "CORN SHELL\r\n--\r\nFOLD AND SERVE");
            File.WriteAllText(Path.Combine(dir, "TACO.png"), "");
            StationNetworkTests.Utility("--recipes", dir, "10.64.58.1", "Recipe", "TACO");
            File.Delete(Path.Combine(dir, "TACO.png"));
            StationNetworkTests.Utility("--recipes", dir, "10.64.58.1", "Recipe", "TACO");

            // m_QCard is private, so it is read by reflection; the test waits until both sent
            // cards are queued.
            var cards = (ClassQCard)typeof(MainForm2).GetField("m_QCard", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            Station.WaitFor(() => m_station.Ui(() => cards.Count) == 2, 10000);
            // Each card from GetMessage is drawn on an 800 by 600 bitmap, and Release is called
            // before the next. The PNG bytes of the two drawings must then be equal.
            var drawn = m_station.Ui(() => new[] { 0, 1 }.Select(n =>
            {
                using (var bitmap = new Bitmap(800, 600))
                using (var png = new MemoryStream())
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                        Drawing.Images.DrawQCard(g, bitmap.Width, bitmap.Height, cards.GetMessage());
                    cards.Release();
                    bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    return png.ToArray();
                }
            }).ToList());
            Assert.Equal(drawn[1], drawn[0]);
        }

        [Fact]
        public void F12OpensTheDebugInspector()
        {
            Kitchen.KeyDown(m_station, Keys.F12);
            var debug = m_station.Ui(() => Application.OpenForms.OfType<DebugForm>().Single());
            // bDebugFormAlreadyLoaded must be true while the inspector is open and false again
            // after Close.
            try { Assert.True(DebugForm.bDebugFormAlreadyLoaded && m_station.Ui(() => debug.Visible)); }
            finally { m_station.Ui(() => debug.Close()); }
            Assert.False(DebugForm.bDebugFormAlreadyLoaded);
        }

        /// <summary>
        /// Walks depth first, parent before children: for a form holding a panel with a button, it
        /// yields the panel, then the button, then the form's next control.
        /// </summary>
        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c))
                    yield return d;
            }
        }
    }
}
