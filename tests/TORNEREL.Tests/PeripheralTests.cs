using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace TORNEREL.Tests
{
    /// <summary>
    /// The station's peripherals, through the stand-ins in stubs/: the printer (stubs/printer), the
    /// Accuview board (stubs/accuview) and the POS (stubs/pos); Orders.dat; the dormant register
    /// records (UP700Data, TELBEVEX_Packet).
    /// </summary>
    [Collection("Station")]
    public class PeripheralTests
    {
        /// <summary>
        /// The shared Station fixture; every read or change of orders, keys and screen state below
        /// goes through its Ui call.
        /// </summary>
        readonly Station m_station;
        public PeripheralTests(Station station) { m_station = station; }

        static readonly string BinDir = AppContext.BaseDirectory;
        /// <summary>
        /// Five levels up from the test binaries: with BinDir at
        /// tests/TORNEREL.Tests/bin/Debug/net48/, the steps pass Debug, bin, TORNEREL.Tests and
        /// tests and end at the repository root, where stubs/ lives.
        /// </summary>
        static readonly string Repo = Path.GetFullPath(Path.Combine(BinDir, "../../../../.."));
        static readonly string Config = new DirectoryInfo(BinDir).Parent.Name;

        // Starts a stand-in (python3 SCRIPT ARGS) and waits for its first line, printed once it listens.
        static Process StandIn(string script, string args)
        {
            // The script path is joined onto the repository root, so the scripts run wherever the
            // tests are started from.
            var p = Process.Start(new ProcessStartInfo("python3", Path.Combine(Repo, script) + " " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.NotNull(p.StandardOutput.ReadLine());
            return p;
        }

        // An order written as the POS stand-in reads it, relayed onto this station's packet bus as
        // md2005TCPCom relays a POS message (type CVMIMD) to the station whose FunctionsAs is its channel.
        static void SendOrder(string order)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var pos = Process.Start(new ProcessStartInfo("mono", Path.Combine(Repo, "stubs/pos/bin", Config, "net48/PosStandIn.exe") + " 127.0.0.1 " + ((IPEndPoint)listener.LocalEndpoint).Port) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            pos.StandardInput.Write(order);
            pos.StandardInput.Close();
            var records = new MemoryStream();
            using (var client = listener.AcceptTcpClient())
                client.GetStream().CopyTo(records);
            listener.Stop();
            pos.WaitForExit();
            // Sent to this station's own address on 11058, the relay port, so the 9100 receiver is
            // skipped and the RX timer parses the packet as an order.
            superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMIMD", records.ToArray());
        }

        /// <summary>
        /// Returns the slot of the order with this number, or -1. It does not switch threads
        /// itself: callers wrap it in Ui.
        /// </summary>
        static int FindOrder(string number)
        {
            // OrderCount is the highest used slot (-1 when empty, 0 with one order, as the restore
            // and reset tests show), hence the inclusive bound. Leading zeros are stripped, so
            // "04711" matches "4711"; only Complete or Finalized orders count.
            for (int i = 0; i <= CVM.Orders.OrderCount; i++)
                if (CVM.Orders[i].OrderNumber.TrimStart('0') == number && (CVM.Orders[i].OrderStatus == ordStatus.Complete || CVM.Orders[i].OrderStatus == ordStatus.Finalized))
                    return i;
            return -1;
        }

        const string Order4711 = "order 4711\nchannel 1\nserver ANNA\nmain 2 CHEESEBURGER @ 13.00\ncondiment 1 NO ONIONS\nmain 1 FRIES\nbump\ntotal\n";

        // The network printer at PORT on this machine, with the TM88's codes from printercodes.
        static void PrintTo(printerInterfaces printerInterface, string ip, int port)
        {
            // The TM88's index into the printercodes tables, one entry per printer type.
            int tm88 = (int)printerTypes.TM88;
            CVM.Options.PrinterInterface = printerInterface;
            CVM.Options.NetworkPrinter_IP = ip;
            CVM.Options.NetworkPrinter_Port = port;
            CVM.Options.NetworkPrinter_Type = printerTypes.TM88;
            CVM.Options.NetworkPrinter_StatusInquiry = printercodes.StatusInquiry[tm88];
            CVM.Options.NetworkPrinter_StatusReady = printercodes.StatusReady[tm88];
            CVM.Options.NetworkPrinter_SingleWide = printercodes.SingleWide[tm88];
            CVM.Options.NetworkPrinter_DoubleWide = printercodes.DoubleWide[tm88];
            CVM.Options.NetworkPrinter_RedOn = printercodes.RedOn[tm88];
            CVM.Options.NetworkPrinter_RedOff = printercodes.RedOff[tm88];
            CVM.Options.NetworkPrinter_Cut = printercodes.FeedCut[tm88];
        }

        void ShowInPanelOne(string order, string number)
        {
            // Clearing first keeps orders left by earlier tests from taking the first panel.
            m_station.Ui(() => CVM.Orders.Clear());
            SendOrder(order);
            // Both checks run in one UI call, so the slot lookup and the panel entry come from the
            // same moment.
            Station.WaitFor(() => m_station.Ui(() => FindOrder(number) > -1 && CVM.CVMMainForm.CurrentMode.CurrentIndex.Entry[0].OrderPos == FindOrder(number)), 10000);
        }

        /// <summary>
        /// Feeds a key function to the current mode as a keypad press would, on the UI thread.
        /// </summary>
        void Key(KeyFunction key) { m_station.Ui(() => CVM.CVMMainForm.CurrentMode.KeyPress(CVM.CVMMainForm, key)); }

        static string Read(string file) { return File.Exists(file) ? Encoding.ASCII.GetString(File.ReadAllBytes(file)) : ""; }

        /// <summary>
        /// Counts finished chits by their feed-and-cut ending: n endings split the text into n+1
        /// pieces, so one chit ending in it gives two pieces and a count of 1.
        /// </summary>
        static int Chits(string file) { return Read(file).Split(new[] { "\u001bd\n\u001bi" }, StringSplitOptions.None).Length - 1; }

        [Fact]
        public void ChitPrintedOnBumpReachesTheNetworkPrinter()
        {
            string printed = Path.Combine(Station.Folder, "printer-bump.out");
            // The options snapshot restored in finally; without it the printer and trigger
            // settings would leak into later tests.
            byte[] options = CVM.Options.ToBytes();
            var printer = StandIn("stubs/printer/printer.py", "9101 " + printed);
            try
            {
                PrintTo(printerInterfaces.Network, "127.0.0.1", 9101);
                CVM.Options.PrintChitOnBump = true;
                ShowInPanelOne(Order4711, "4711");

                // With PrintChitOnBump set, bumping the order in the first panel prints its chit.
                Key(KeyFunction.Bump1);

                Station.WaitFor(() => Chits(printed) == 1, 15000);
                string chit = Read(printed);
                Assert.Contains("\u001b!(\r\n  #04711\r\n", chit);                                   // double wide, order number
                Assert.EndsWith("\u001b!\x02  2 CHEESEBURGER\r\n    NO ONIONS\r\n  1 FRIES\r\n\u001bd\n\u001bi", chit); // single wide items, feed and cut
            }
            finally
            {
                printer.Kill();
                CVM.Options.FromBytes(options);
                m_station.Ui(() => CVM.Orders.Clear());
            }
        }

        [Fact]
        public void ChitsPrintOnReceiptAndOnFireAsTheOptionsSay()
        {
            string printed = Path.Combine(Station.Folder, "printer-triggers.out");
            byte[] options = CVM.Options.ToBytes();
            var printer = StandIn("stubs/printer/printer.py", "9105 " + printed);
            try
            {
                PrintTo(printerInterfaces.Network, "127.0.0.1", 9105);
                CVM.Options.PrintOnOrderReceived = true;
                ShowInPanelOne(Order4711, "4711");
                // The first chit comes from receipt alone, with no key pressed.
                Station.WaitFor(() => Chits(printed) == 1, 15000);

                CVM.Options.PrintOnOrderReceived = false;
                CVM.Options.EnableFire = true;
                CVM.Options.PrintChitOnFire = true;
                ShowInPanelOne(Order4711.Replace("4711", "4712"), "4712");
                Key(KeyFunction.Bump1);                                     // fires the order, which stays on screen
                Station.WaitFor(() => Chits(printed) == 2, 15000);
                Assert.Equal(ordCookStatus.Fired, m_station.Ui(() => CVM.Orders[FindOrder("4712")].OrderCookStatus));
                // Searching from the first chit's number on requires #04712 after it, so the fire
                // chit is the second one printed.
                Assert.Contains("  #04712\r\n", Read(printed).Substring(Read(printed).IndexOf("#04711")));
            }
            finally
            {
                printer.Kill();
                CVM.Options.FromBytes(options);
                m_station.Ui(() => CVM.Orders.Clear());
            }
        }

        [Fact]
        public void PrintFailsOverToTheBackupPrinterAndLogsWhy()
        {
            string offline = Path.Combine(Station.Folder, "printer-offline.out"), backup = Path.Combine(Station.Folder, "printer-backup.out");
            byte[] options = CVM.Options.ToBytes();
            var primary = StandIn("stubs/printer/printer.py", "9102 " + offline + " --status 1E");
            var second = StandIn("stubs/printer/printer.py", "9103 " + backup);
            try
            {
                PrintTo(printerInterfaces.Network, "127.0.0.1", 9102);
                CVM.Options.BackupPrinterInterface = printerInterfaces.Network;
                CVM.Options.NetworkPrinter_BackupIP = "127.0.0.1";
                CVM.Options.NetworkPrinter_BackupPort = 9103;
                CVM.Options.ParkFunction = ParkFunc.PrintOrder;
                ShowInPanelOne(Order4711, "4711");

                // The Print key (Park as PrintOrder, then the order's bump key): the printer
                // answers its status request as not ready, three times.
                Key(KeyFunction.Park);
                Key(KeyFunction.Bump1);
                // The chit in the backup file, with nothing in the primary's file, shows the job
                // moved to the backup.
                Station.WaitFor(() => Chits(backup) == 1, 20000);
                Assert.Equal("", Read(offline));
                Assert.Contains("superTx - Unable to send packet (NetworkPrinter) to 127.0.0.1:9102", Read(Station.AppFile("ErrorLog.txt")));

                // A serial printer on COM3 of this station: the job comes back over the packet bus,
                // and the port does not open here.
                PrintTo(printerInterfaces.USB, CVM.Options.NetworkIP, 3);
                // Same Park then Bump1 sequence as before, now with the primary set to a serial
                // port, so failure must again land on the backup.
                Key(KeyFunction.Park);
                Key(KeyFunction.Bump1);
                Station.WaitFor(() => Chits(backup) == 2, 20000);
                Assert.Contains("Function_USBSendToSerialPort - error opening the serial port", Read(Station.AppFile("ErrorLog.txt")));
            }
            finally
            {
                primary.Kill();
                second.Kill();
                CVM.Options.FromBytes(options);
                m_station.Ui(() => CVM.Orders.Clear());
            }
        }

        [Fact]
        public void PrintKeyPrintsAParkedOrder()
        {
            string printed = Path.Combine(Station.Folder, "printer-parked.out");
            byte[] options = CVM.Options.ToBytes();
            var printer = StandIn("stubs/printer/printer.py", "9106 " + printed);
            try
            {
                PrintTo(printerInterfaces.Network, "127.0.0.1", 9106);
                ShowInPanelOne(Order4711, "4711");
                // ParkFunction is still the default from the restored options, so this pair parks
                // the order in the first panel.
                Key(KeyFunction.Park);                                          // ParkFunction Park: parks the order
                Key(KeyFunction.Bump1);
                // The status is read through the first panel's slot, which still holds the order
                // after parking.
                Assert.Equal(ordStatus.Parked, m_station.Ui(() => CVM.Orders[CVM.CVMMainForm.CurrentMode.CurrentIndex.Entry[0].OrderPos].OrderStatus));

                // Switching ParkFunction makes the same key pair print, and the assert after it
                // shows a parked order still prints.
                CVM.Options.ParkFunction = ParkFunc.PrintOrder;                 // the Print key
                Key(KeyFunction.Park);
                Key(KeyFunction.Bump1);
                Station.WaitFor(() => Chits(printed) == 1, 10000);
                Assert.Contains("  #04711\r\n", Read(printed));
            }
            finally
            {
                printer.Kill();
                CVM.Options.FromBytes(options);
                m_station.Ui(() => CVM.Orders.Clear());
            }
        }

        [Fact]
        public void AccuviewBoardInformationIsReadAsTheStartReadsIt()
        {
            byte[] options = CVM.Options.ToBytes();
            var board = StandIn("stubs/accuview/accuview.py", "9104 " + Path.Combine(Station.Folder, "accuview.out") + " --serial AV0001234");
            try
            {
                CVM.Options.AccuviewIP = "127.0.0.1";
                CVM.Options.AccuviewPort = 9104;
                // With the board listening, RequestInfo returns its serial behind the "Serial No:
                // " prefix.
                Assert.Equal("Serial No: AV0001234", CVM.Accuview.RequestInfo());
                board.Kill();
                // Waiting for exit makes sure the port is closed before the second request, which
                // must then report "Not Connected".
                board.WaitForExit();
                Assert.Equal("Not Connected", CVM.Accuview.RequestInfo());
            }
            finally
            {
                // The test body may already have killed the board; this only ends it when an
                // assert failed first.
                if (!board.HasExited) board.Kill();
                CVM.Options.FromBytes(options);
            }
        }

        [Fact]
        public void OrdersDatIsWrittenAndAStartedOrderIsRestoredFinalized()
        {
            byte[] options = CVM.Options.ToBytes();
            try
            {
                // With RetainOrders the station writes Orders.dat, which the wait below polls for.
                CVM.Options.RetainOrders = true;
                m_station.Ui(() => CVM.Orders.Clear());
                SendOrder("order 815\nchannel 1\nmain 1 SOUP OF THE DAY\n");    // no bump record: still Started
                Station.WaitFor(() => File.Exists(Station.AppFile("Orders.dat")) && new FileInfo(Station.AppFile("Orders.dat")).Length > 0, 10000);
                Assert.Equal(ordStatus.Started, CVM.Orders[0].OrderStatus);

                // As the next start does: new orders, then DeSerializeFromDisk.
                m_station.Ui(() => { CVM.Orders = new orders(100); CVM.Orders.DeSerializeFromDisk(); });

                // One order restored: OrderCount 0 means only slot 0 is used, and the Started
                // order comes back Finalized.
                Assert.Equal(0, CVM.Orders.OrderCount);
                // The number is stored five digits wide: 815 becomes "00815".
                Assert.Equal("00815", CVM.Orders[0].OrderNumber);
                Assert.Equal(ordStatus.Finalized, CVM.Orders[0].OrderStatus);
                Assert.Equal("SOUP OF THE DAY", CVM.Orders[0].ItemText[0].Trim());
            }
            finally
            {
                CVM.Options.FromBytes(options);
                m_station.Ui(() => CVM.Orders.Clear());
            }
        }

        [Fact]
        public void EndOfDayResetClearsOrdersStatsAndUtilityData()
        {
            byte[] options = CVM.Options.ToBytes();
            try
            {
                // RetainStats makes a bump write Stats.dat; RemoveOrdersAtResetTime makes the
                // reset remove the orders.
                CVM.Options.RetainStats = true;
                CVM.Options.RemoveOrdersAtResetTime = true;
                ShowInPanelOne(Order4711, "4711");
                Key(KeyFunction.Bump1);                                          // a bump: its stats go to Stats.dat
                ShowInPanelOne(Order4711.Replace("4711", "4712"), "4712");        // an order still on screen
                // Written by hand so the reset can be seen deleting it.
                File.WriteAllText(Station.AppFile("UtilData.dat"), "packets kept for the utility");
                Assert.True(File.Exists(Station.AppFile("Stats.dat")));

                // ResetTimer looks every 45 s for the ResetTime minute: keep that minute the current one.
                Station.WaitFor(() =>
                {
                    // Set again on every poll, so the reset minute stays current even if the wait
                    // crosses a minute; 50 s is more than one 45 s check.
                    CVM.Options.ResetTime = DateTime.Now;
                    // OrderCount -1 means no order is left, the one still on screen included.
                    return CVM.Orders.OrderCount == -1 && !File.Exists(Station.AppFile("Stats.dat")) && !File.Exists(Station.AppFile("UtilData.dat"));
                }, 50000);
            }
            finally
            {
                CVM.Options.FromBytes(options);
                m_station.Ui(() => CVM.Orders.Clear());
                File.Delete(Station.AppFile("UtilData.dat"));
                // Stats held in memory are cleared too, since only the file is checked above.
                CVM.Stats.Clear();
            }
        }

        [Fact]
        public void ACutUtilDataFileIsDroppedAndTheNextSaveStillWrites()
        {
            string file = Station.AppFile("UtilData.dat");
            try
            {
                // A bump buffered for the utility, its record cut short (the power went mid-write).
                Assert.True(SharedSubs.CVMUtility_SavePacketToDisk("OrderBumpedToCVMUtility", Encoding.ASCII.GetBytes("00042")));
                // Reverse, skip three, reverse: the file loses its last three bytes, so a file of
                // N bytes keeps N-3.
                File.WriteAllBytes(file, File.ReadAllBytes(file).Reverse().Skip(3).Reverse().ToArray());

                // The read reports failure for the cut record and deletes the file, as the next
                // assert checks.
                Assert.False(SharedSubs.CVMUtility_ReadPacketsFromDisk());
                Assert.False(File.Exists(file));

                // The next bump is saved from another thread, as the UI thread saves it.
                var save = new Thread(() => SharedSubs.CVMUtility_SavePacketToDisk("OrderBumpedToCVMUtility", Encoding.ASCII.GetBytes("00043"))) { IsBackground = true };
                save.Start();
                Assert.True(save.Join(5000), "the save still waits for the lock of the read");
                Assert.True(File.Exists(file));
            }
            finally { File.Delete(file); }
        }

        static string Shell(string command)
        {
            // The command goes inside double quotes after -c, so any double quote inside it must
            // come escaped, as in the awk filter below.
            var p = Process.Start(new ProcessStartInfo("bash", "-c \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        [Fact]
        public void NetworkWatchdogFollowsTheCableOutAndBack()
        {
            // The cable out: the peer station's end of the link goes down, so this end loses its carrier.
            string current = Shell("ip netns identify");
            // The peer namespace has this one's name with its last character changed to 2: a name
            // ending in 1 gives the same name ending in 2.
            string peer = current.Substring(0, current.Length - 1) + "2";
            // Lists the peer's links one per line, keeps each name other than lo and cuts off the
            // @ suffix a paired link shows; the peer is expected to have one such link.
            string peerLink = Shell("ip -n " + peer + " -o link show | awk -F': ' '$2 != \\\"lo\\\" {print $2}' | cut -d@ -f1");
            // The address before the outage, which recovery must bring back.
            string address = CVM.Options.NetworkIP;
            try
            {
                Shell("ip -n " + peer + " link set " + peerLink + " down");
                Station.WaitFor(() => CVM.Options.NetworkIP == "0.0.0.0", 5000);
                Assert.Contains("Detected Network Outage", File.ReadAllText(Station.AppFile("ErrorLog.txt")));

                Shell("ip -n " + peer + " link set " + peerLink + " up");
                Station.WaitFor(() => CVM.Options.NetworkIP == address, 5000);
                Assert.Contains("Recovery from Network Outage", File.ReadAllText(Station.AppFile("ErrorLog.txt")));
                // On recovery the restored address is written back into Options.txt as well.
                Assert.Contains("NetworkIP=" + address, File.ReadAllText(Station.AppFile("Options.txt")));
            }
            finally
            {
                // Brings the link up even after a failed assert, so later tests still have a
                // network.
                Shell("ip -n " + peer + " link set " + peerLink + " up");
                Station.WaitFor(() => CVM.Options.NetworkIP == address, 5000);
            }
        }

        // A Sharp UP700 register line: LENGTH blanks, the register at byte 2, then the fields.
        static UP700Data Up700(int length, int register, params (int at, string text)[] fields)
        {
            // Length counts: the last assert of the layout test shows a 43-byte line with
            // order-number text parsed as WhiteSpace.
            byte[] b = Enumerable.Repeat((byte)' ', length).ToArray();
            b[2] = (byte)register;
            foreach (var f in fields)
                Encoding.ASCII.GetBytes(f.text).CopyTo(b, f.at);
            // Fields are copied at their byte offsets over the blanks; a later field overwrites an
            // earlier one where they overlap.
            return new UP700Data(b);
        }

        [Fact]
        public void Up700LinesParseByTheirLayout()
        {
            var start = Up700(44, 1, (7, "S06/05/2024"));
            Assert.Equal(UP700LineType.StartLine, start.LineType);
            Assert.Equal("06/05/2024", start.Date);

            var number = Up700(44, 0x20, (8, "#    1234 12:15       ANNA     0007"));   // register 0x20: not 1..16, so 16
            Assert.Equal(UP700LineType.OrderNumberLine, number.LineType);
            Assert.Equal(new object[] { "1234", 12, 15, "ANNA", "0007", "16" }, new object[] { number.OrderNumber, number.TimeHour, number.TimeMinute, number.ServerName, number.ServerNumber, number.WSNumber });

            // "R" at 8 marks a refund, "-2 @" gives quantity "2", "$6.50" gives price "650"
            // without sign or point, and the backspace at 43 gives control code 8.
            var qty = Up700(45, 1, (8, "R"), (16, "   -2 @ "), (31, "       $6.50"), (43, "\b"));
            Assert.Equal(UP700LineType.ItemQtyLine, qty.LineType);
            Assert.Equal(new object[] { "2", itemSign.Refund, "650", (byte)8 }, new object[] { qty.ItemQuantity, qty.ItemSign, qty.ItemPrice, qty.ControlCodeByteValue });

            Assert.Equal("CHEESEBURGER", Up700(45, 1, (8, "CHEESEBURGER")).ItemDescription);
            // On a 46-byte line the dollar text at 31 is the item amount: "$13.00" gives "1300".
            Assert.Equal("1300", Up700(46, 1, (31, "      $13.00")).ItemAmount);
            Assert.Equal("12", Up700(44, 1, (8, "TBL#    12")).TableNumber);
            Assert.Equal("104", Up700(44, 1, (8, "TTL TAX"), (33, "     $1.04")).Tax);
            Assert.Equal("1404", Up700(44, 1, (8, "***TOTAL"), (33, "    $14.04")).Total);
            Assert.Equal(UP700LineType.VoidMode, Up700(44, 1, (19, "*VOID*")).LineType);
            Assert.Equal(UP700LineType.Cancelled, Up700(44, 1, (8, "**********")).LineType);
            Assert.Equal(UP700LineType.EndLine, Up700(44, 1, (7, "E")).LineType);
            Assert.Equal(UP700LineType.WhiteSpace, Up700(43, 1, (8, "#    1234 12:15")).LineType);
        }

        // A TELBEVEX frame as the serial input builds it: "TELBEVEX402", data, blanks to
        // 149, "*"; the packet type at byte 12 and the fields at TELBEVEX_Packet's offsets.
        static TELBEVEX_Packet Telbevex(byte type, params (int at, byte[] bytes)[] fields)
        {
            // 149 characters and the "*" make a 150-byte frame; byte 12, the packet type, lies in
            // the blanks after "TELBEVEX402".
            byte[] b = Encoding.ASCII.GetBytes("TELBEVEX402".PadRight(149) + "*");
            b[12] = type;
            foreach (var f in fields)
                f.bytes.CopyTo(b, f.at);
            return new TELBEVEX_Packet(b);
        }

        /// <summary>
        /// Four bytes in the machine's byte order, which the packet's number fields are read in.
        /// </summary>
        static byte[] U32(uint value) { return BitConverter.GetBytes(value); }
        static byte[] Text(string text) { return Encoding.ASCII.GetBytes(text); }

        [Fact]
        public void TelbevexPacketsParseByTheirLayout()
        {
            // Type 1 is a header: its numbers come back padded to five digits (1234 as "01234"),
            // its texts padded with blanks, hence the Trim calls.
            var header = Telbevex(1, (18, U32(1234)), (22, U32(42)), (26, U32(7)), (30, new byte[] { 2 }), (31, Text("TAKEOUT")), (42, new byte[] { 3 }), (43, Text("BAR")), (66, Text("ANNA")));
            Assert.Equal("TELBEV", header.RawDataType);
            Assert.Equal(new object[] { "01234", "00042", "00007", "2", "TAKEOUT", "3", "BAR", "ANNA", itemType.Empty },
                new object[] { header.CheckNumber, header.OrderNumber, header.TableNumber, header.OrderTypeID, header.OrderTypeName.Trim(), header.WSNumber, header.WSDesc.Trim(), header.EmpFirstName.Trim(), header.ItemType });

            // Type 2 is an order status with its fields at different offsets: the total stays
            // "1404" unpadded while the check and order numbers are padded, and the item type is
            // Bump.
            var status = Telbevex(2, (13, U32(1404)), (17, U32(1234)), (21, U32(42)));
            Assert.Equal(new object[] { "1404", "01234", "00042", itemType.Bump }, new object[] { status.Total, status.CheckNumber, status.OrderNumber, status.ItemType });

            // Type 5 is an item line: byte 27 picks the item type, here Modifier with the Color
            // asserted as 0x30, and byte 28 the quantity; 0x30 at byte 27 gives Main, as the last
            // assert shows.
            var modifier = Telbevex(5, (13, U32(1234)), (17, U32(42)), (27, new byte[] { 0x31, 2 }), (37, Text("NO ONIONS")));
            Assert.Equal(new object[] { "01234", "00042", itemType.Modifier, 0x30, "2", "NO ONIONS" },
                new object[] { modifier.CheckNumber, modifier.OrderNumber, modifier.ItemType, modifier.Color, modifier.Quantity, modifier.LongDesc.Trim() });
            Assert.Equal(itemType.Main, Telbevex(5, (27, new byte[] { 0x30 })).ItemType);
        }
    }
}
