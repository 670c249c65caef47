/*
 * Tests how each screen mode draws orders. The test switches modes on the station's UI thread,
 * copies the main form's bitmap into an int array, and counts pixels that differ from the same
 * mode drawn with no orders, inside the area the mode's layout gives each order. Kitchen.Reset
 * runs in both the constructor and Dispose, so each test starts and ends from the same kitchen
 * state. Other tests check the summary's row limit and how it groups modifiers, the item index
 * with over 1000 items, and the screen saver command going through the bus queue. Changed options
 * are put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace TORNEREL.Tests
{
    [Collection("Station")]
    public class ScreenModeTests : IDisposable
    {
        readonly Station m_station;
        MainForm2 Form { get { return CVM.CVMMainForm; } }

        public ScreenModeTests(Station station)
        {
            m_station = station;
            Kitchen.Reset(station);
        }

        public void Dispose() { Kitchen.Reset(m_station); }

        static readonly ScreenMode[] Modes =
        {
            ScreenMode.FiveByOne, ScreenMode.FiveByTwo, ScreenMode.FiveSplit, ScreenMode.FiveSummary,
            ScreenMode.Notification, ScreenMode.ItemView, ScreenMode.OCS,
        };

        /// <summary>Switches the way DefaultScreenMode does (Function_SwitchTo, which draws) and copies the main form's bitmap.</summary>
        int[] Draw(ScreenMode mode, out Rectangle[] bounds)
        {
            // C# does not allow an out parameter inside a lambda, so the bounds go through this
            // local and are copied out after Ui returns.
            Rectangle[] b = null;
            int[] pixels = m_station.Ui(() =>
            {
                Form.Function_SwitchTo(mode);
                b = Form.CurrentMode.OrderBounds;
                return Pixels(Form.MainFormBitmap);
            });
            bounds = b;
            return pixels;
        }

        static int[] Pixels(Bitmap bitmap)
        {
            // Locking as Format32bppArgb gives one int per pixel whatever the bitmap's own format.
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[bitmap.Width * bitmap.Height];
            // Each row can be padded beyond Width * 4 bytes, so rows are copied one at a time at
            // Scan0 + y * Stride. For a width of 800, row y lands at index y * 800.
            for (int y = 0; y < bitmap.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bitmap.Width, bitmap.Width);
            bitmap.UnlockBits(data);
            return pixels;
        }

        /// <summary>
        /// Counts the pixels that differ between two same-sized captures inside r, clipped to the
        /// image. The height is a.Length / width, so a rectangle from x = -10 to 50 only checks x =
        /// 0 to 49.
        /// </summary>
        static int Differing(int[] a, int[] b, int width, Rectangle r)
        {
            int n = 0;
            for (int y = Math.Max(0, r.Top); y < Math.Min(a.Length / width, r.Bottom); y++)
                for (int x = Math.Max(0, r.Left); x < Math.Min(width, r.Right); x++)
                    if (a[y * width + x] != b[y * width + x]) n++;
            return n;
        }

        [Fact]
        public void EachScreenModeDrawsTheTwoOrdersWhereItsLayoutPutsThem()
        {
            Rectangle[] bounds;
            // The empty drawings are captured before any order is added, so they serve as the
            // baseline for each mode. The bounds from this pass are not used.
            var empty = Modes.ToDictionary(m => m, m => Draw(m, out bounds));
            m_station.Ui(() => Form.Function_SwitchTo(CVM.Options.DefaultScreenMode));
            Kitchen.Order(m_station, 61, "HAMBURGER");
            Kitchen.Order(m_station, 62, "MILKSHAKE");
            int width = m_station.Ui(() => Form.MainFormBitmap.Width);

            // OCS is checked on its own below, because it shows only the newest order and changes
            // that order's status.
            foreach (var mode in Modes.Where(m => m != ScreenMode.OCS))
            {
                int[] full = Draw(mode, out bounds);
                foreach (int number in new[] { 61, 62 })
                {
                    // The entry the mode built for the order, and the area it drew it in: the order's
                    // own box where the layout packs orders (X1 crunch), else the entry's panel or row.
                    var entries = m_station.Ui(() => Form.CurrentMode.CurrentIndex.Entry);
                    int i = m_station.Ui(() => Array.FindIndex(entries, e => e.OrderPos == Kitchen.Pos(number)));
                    Assert.True(i > -1 && i < bounds.Length, mode + " holds order " + number);
                    // An empty OrderBoxRectangle means the layout did not pack the order into its
                    // own box, so the whole panel or row is checked.
                    Rectangle area = entries[i].OrderBoxRectangle.IsEmpty ? bounds[i] : entries[i].OrderBoxRectangle;
                    Assert.True(Differing(full, empty[mode], width, area) > 0, mode + " draws order " + number + " in " + area);
                }
            }

            // The customer display shows the newest order's total once, then lets it go.
            int[] ocs = Draw(ScreenMode.OCS, out bounds);
            // bounds[0] is the OCS layout's first area, where the total is drawn.
            Assert.True(Differing(ocs, empty[ScreenMode.OCS], width, bounds[0]) > 0, "OCS draws the order total");
            Assert.Equal(ordStatus.Invalid, Kitchen.Status(m_station, 62));
        }

        [Fact]
        public void SummaryOfMoreThan200ItemNamesFillsTheBox()
        {
            for (int n = 64; n < 68; n++)                                       // four orders of 70 items: 280 names
                Kitchen.Order(m_station, n, string.Join(",", Enumerable.Range(0, 70).Select(i => "ITEM " + (n * 100 + i))));
            // Options are shared by every test in the collection, so the old SummaryBy is saved
            // here and restored in finally.
            SummaryFunction by = CVM.Options.SummaryBy;
            CVM.Options.SummaryBy = SummaryFunction.ItemsOnly;
            try
            {
                Rectangle[] bounds;
                Draw(ScreenMode.FiveSummary, out bounds);
                Assert.Equal(200, MainForm2.Sum_Subs.SummaryArray.count);      // rows 0 to 200, its limit
            }
            finally { CVM.Options.SummaryBy = by; }
        }

        [Fact]
        public void SummaryWithModifiersKeepsApartAMainWithOtherModifiers()
        {
            Kitchen.Order(m_station, 68, "BURGER,+SIDE A,+SIDE D");
            Kitchen.Order(m_station, 69, "BURGER,+SIDE B,+SIDE C");           // its modifiers add up to the same character codes
            SummaryFunction by = CVM.Options.SummaryBy;
            CVM.Options.SummaryBy = SummaryFunction.ItemsAndModifiers;
            try
            {
                Rectangle[] bounds;
                Draw(ScreenMode.FiveSummary, out bounds);
                // count is the last used index, so count + 1 names are read. Null names become
                // empty strings before trimming.
                var rows = m_station.Ui(() => MainForm2.Sum_Subs.SummaryArray.name.Take(MainForm2.Sum_Subs.SummaryArray.count + 1).Select(n => (n ?? "").Trim()).ToList());
                // Two separate BURGER rows show that the two orders were not merged, even though
                // their modifier codes add up to the same total.
                Assert.Equal(2, rows.Count(n => n == "BURGER"));
                Assert.Contains("SIDE B", rows);
            }
            finally { CVM.Options.SummaryBy = by; }
        }

        [Fact]
        public void ItemViewListsTheItemsOfOrdersHoldingMoreThan1000()
        {
            for (int n = 71; n < 78; n++)                                       // seven orders of 150 items: 1050
                Kitchen.Order(m_station, n, string.Join(",", Enumerable.Repeat("BURGER", 150)));
            Rectangle[] bounds;
            Draw(ScreenMode.ItemView, out bounds);
            // Each BURGER counts as one pointer in the item index: 7 × 150 = 1050.
            Assert.Equal(1050, m_station.Ui(() => CVM.Orders.GetOrderPointerLists(IndexBy.Item, IndexSearchParameter.None).activeOrder.Length));
            // The first entry in the item view holds the lowest order, 71.
            Assert.Equal(m_station.Ui(() => Kitchen.Pos(71)), m_station.Ui(() => Form.CurrentMode.CurrentIndex.Entry[0].OrderPos));
        }

        [Fact]
        public void ScreenSaverCommandBlanksTheScreenAndAKeyBringsTheOrdersBack()
        {
            Kitchen.Order(m_station, 63);
            // The screen counts as blank only when every pixel equals Color.Black's ARGB value.
            Func<bool> black = () => m_station.Ui(() => Pixels(Form.MainFormBitmap).All(p => p == Color.Black.ToArgb()));
            Assert.False(black());

            // The utility's CVMCommand, through the bus queue as it arrives (F8 and the idle timer
            // need ScreenSaverEnable, which demo mode turns off).
            var packet = System.Text.Encoding.ASCII.GetBytes("10.64.58.1:40000".PadRight(32) + "CVMCommand".PadRight(32) + "SwitchToScreenSaver");
            // The enqueue happens under the queue's SyncRoot lock, and FireRxEvent then makes the
            // bus process the queued packet.
            lock (superRx.NetworkInQueue.SyncRoot)
                superRx.NetworkInQueue.Enqueue(packet);
            CVM.SuperRx.FireRxEvent();
            Station.WaitFor(() => m_station.Ui(() => Form.CurrentMode.ID) == ScreenMode.ScreenSaver, 10000);
            Assert.True(black());

            // A key press leaves the screen saver and returns to the default mode, with order 63
            // back in the first panel.
            Kitchen.Key(m_station, 'h');
            Assert.Equal(CVM.Options.DefaultScreenMode, m_station.Ui(() => Form.CurrentMode.ID));
            Assert.False(black());
            Assert.True(m_station.Ui(() => Form.CurrentMode.CurrentIndex.Entry[0].OrderPos == Kitchen.Pos(63)));
        }
    }
}
