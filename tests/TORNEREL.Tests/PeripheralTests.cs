using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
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
        readonly Station m_station;
        public PeripheralTests(Station station) { m_station = station; }

        static readonly string BinDir = AppContext.BaseDirectory;
        static readonly string Repo = Path.GetFullPath(Path.Combine(BinDir, "../../../../.."));
        static readonly string Config = new DirectoryInfo(BinDir).Parent.Name;

        // Starts a stand-in (python3 SCRIPT ARGS) and waits for its first line, printed once it listens.
        static Process StandIn(string script, string args)
        {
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
            superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMIMD", records.ToArray());
        }

        static int FindOrder(string number)
        {
            for (int i = 0; i <= CVM.Orders.OrderCount; i++)
                if (CVM.Orders[i].OrderNumber.TrimStart('0') == number && CVM.Orders[i].OrderStatus == ordStatus.Finalized)
                    return i;
            return -1;
        }

        const string Order4711 = "order 4711\nchannel 1\nserver ANNA\nmain 2 CHEESEBURGER @ 13.00\ncondiment 1 NO ONIONS\nmain 1 FRIES\nbump\ntotal\n";

        // The network printer at PORT on this machine, with the TM88's codes from printercodes.
        static void PrintTo(printerInterfaces printerInterface, string ip, int port)
        {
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
            m_station.Ui(() => CVM.Orders.Clear());
            SendOrder(order);
            Station.WaitFor(() => m_station.Ui(() => FindOrder(number) > -1 && CVM.CVMMainForm.CurrentMode.CurrentIndex.Entry[0].OrderPos == FindOrder(number)), 10000);
        }

        void Key(KeyFunction key) { m_station.Ui(() => CVM.CVMMainForm.CurrentMode.KeyPress(CVM.CVMMainForm, key)); }

        static string Read(string file) { return File.Exists(file) ? Encoding.ASCII.GetString(File.ReadAllBytes(file)) : ""; }

        static int Chits(string file) { return Read(file).Split(new[] { "\u001bd\n\u001bi" }, StringSplitOptions.None).Length - 1; }

        [Fact]
        public void ChitPrintedOnBumpReachesTheNetworkPrinter()
        {
            string printed = Path.Combine(Station.Folder, "printer-bump.out");
            byte[] options = CVM.Options.ToBytes();
            var printer = StandIn("stubs/printer/printer.py", "9101 " + printed);
            try
            {
                PrintTo(printerInterfaces.Network, "127.0.0.1", 9101);
                CVM.Options.PrintChitOnBump = true;
                ShowInPanelOne(Order4711, "4711");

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
                Station.WaitFor(() => Chits(backup) == 1, 20000);
                Assert.Equal("", Read(offline));
                Assert.Contains("superTx - Unable to send packet (NetworkPrinter) to 127.0.0.1:9102", Read(Station.AppFile("ErrorLog.txt")));

                // A serial printer on COM3 of this station: the job comes back over the packet bus,
                // and the port does not open here.
                PrintTo(printerInterfaces.USB, CVM.Options.NetworkIP, 3);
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
        public void AccuviewBoardInformationIsReadAsTheStartReadsIt()
        {
            byte[] options = CVM.Options.ToBytes();
            var board = StandIn("stubs/accuview/accuview.py", "9104 " + Path.Combine(Station.Folder, "accuview.out") + " --serial AV0001234");
            try
            {
                CVM.Options.AccuviewIP = "127.0.0.1";
                CVM.Options.AccuviewPort = 9104;
                Assert.Equal("Serial No: AV0001234", CVM.Accuview.RequestInfo());
                board.Kill();
                board.WaitForExit();
                Assert.Equal("Not Connected", CVM.Accuview.RequestInfo());
            }
            finally
            {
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
                CVM.Options.RetainOrders = true;
                m_station.Ui(() => CVM.Orders.Clear());
                SendOrder("order 815\nchannel 1\nmain 1 SOUP OF THE DAY\n");    // no bump record: still Started
                Station.WaitFor(() => File.Exists(Station.AppFile("Orders.dat")) && new FileInfo(Station.AppFile("Orders.dat")).Length > 0, 10000);

                // As the next start does: new orders, then DeSerializeFromDisk.
                m_station.Ui(() => { CVM.Orders = new orders(100); CVM.Orders.DeSerializeFromDisk(); });

                Assert.Equal(0, CVM.Orders.OrderCount);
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
    }
}
