using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace TORNEREL.Tests
{
    /// <summary>
    /// Orders from the point-of-sale, sent by the POS stand-in (stubs/pos) to the running station's
    /// TCP 9100: md2005TCPCom receives and relays them over 11058 (to the station itself, found by
    /// discovery), and the RX timer parses them into CVM.Orders.
    /// </summary>
    [Collection("Station")]
    public class OrderInputTests : IDisposable
    {
        readonly Station m_station;
        public OrderInputTests(Station station) { m_station = station; }

        public void Dispose()
        {
            m_station.Ui(() =>
            {
                CVM.Orders.Clear();
                CVM.Md2005TCPCom.ExtSeqDetected = false;
                CVM.CVMMainForm.CurrentMode.DrawScreen(CVM.CVMMainForm);
            });
        }

        static readonly string PosStandIn = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(OrderInputTests).Assembly.Location),
            "../../../../../stubs/pos/bin/Debug/net48/PosStandIn.exe"));

        // Runs the POS stand-in: it reads the order lines and sends them to host:port.
        static void Pos(string host, int port, string lines)
        {
            var start = new ProcessStartInfo("mono", "\"" + PosStandIn + "\" " + host + " " + port)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process pos = Process.Start(start))
            {
                pos.StandardInput.Write(lines);
                pos.StandardInput.Close();
                string error = pos.StandardError.ReadToEnd();
                pos.WaitForExit();
                Assert.True(pos.ExitCode == 0, error);
            }
        }

        // The order with this number in CVM.Orders, or null (read on the station's UI thread).
        order Find(int number)
        {
            return m_station.Ui(() => Enumerable.Range(0, CVM.Orders.Capacity).Select(i => CVM.Orders[i])
                .FirstOrDefault(o => o.OrderStatus != ordStatus.Empty && o.OrderNumber.Trim().TrimStart('0') == number.ToString()));
        }

        order WaitForOrder(int number)
        {
            Station.WaitFor(() => Find(number) != null, 10000);
            return Find(number);
        }

        static string[] Lines(order o)
        {
            return Enumerable.Range(0, o.ItemCount + 1).Select(i => o.ItemText[i].Trim()).ToArray();
        }

        [Fact]
        public void AMaitreDOrderSentTo9100IsRelayedToThisStationParsedWithItsLinesAndDrawnInOnePanel()
        {
            Pos(CVM.Options.NetworkIP, 9100, "order 4201\nchannel 1\nmain 2 CHEESEBURGER\ncondiment 1 NO ONIONS\nmain 1 FRIES\n");

            order o = WaitForOrder(4201);
            Assert.Equal("CVMIMD", o.RawDataType);
            Assert.Equal(new[] { "CHEESEBURGER", "NO ONIONS", "FRIES" }, Lines(o).Take(3));
            Assert.Equal(new[] { itemType.Main, itemType.Modifier, itemType.Main }, o.ItemType.Take(3).ToArray());
            // The order fills the first panel; the panels no order fills stay empty.
            Station.WaitFor(() => m_station.Ui(() => CVM.CVMMainForm.CurrentMode.CurrentIndex.Entry[0].OrderPos) >= 0, 5000);
            Assert.Equal(-1, m_station.Ui(() => CVM.CVMMainForm.CurrentMode.CurrentIndex.Entry[1].OrderPos));
        }

        [Fact]
        public void ACvm002TtlvOrderIsConvertedToHybridRecordsAndParsedWithItsLines()
        {
            Pos(CVM.Options.NetworkIP, 9100, "format CVM002\norder 4202\nchannel 1\nmain 1 TTLV BURGER\ncondiment 1 NO PICKLE\nmain 3 TTLV FRIES\n");

            order o = WaitForOrder(4202);
            Assert.Equal("CVMHYB", o.RawDataType);
            Assert.Equal(new[] { "TTLV BURGER", "NO PICKLE", "TTLV FRIES" }, Lines(o).Take(3));
            Assert.Equal(new[] { itemType.Main, itemType.Modifier, itemType.Main }, o.ItemType.Take(3).ToArray());
        }

        [Fact]
        public void AGeneric001OrderIsRelayedByItsMonitorMaskAndParsed()
        {
            Pos(CVM.Options.NetworkIP, 9100, "format GEN001\norder 4203\nchannel 1\nmain 1 GEN BURGER\n");

            Assert.Contains("GEN BURGER", Lines(WaitForOrder(4203)));
        }

        // The file as read alongside the program's writer: a reader that denies writing (File.ReadAllText)
        // makes a LogError that comes meanwhile fail (a sharing violation, which it swallows), so its line is lost.
        static string Shared(string file)
        {
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void AMessageWithABadRecordLengthIsLoggedAndDropped()
        {
            // The stand-in's bytes for one CVMIMD record, caught here, then sent with one byte more.
            byte[] record;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var accept = listener.AcceptTcpClientAsync();
                Pos("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "order 4204\nchannel 1\nmain 1 TOO LONG\n");
                using (TcpClient pos = accept.Result)
                using (var bytes = new MemoryStream())
                {
                    pos.GetStream().CopyTo(bytes);
                    record = bytes.ToArray();
                }
            }
            finally { listener.Stop(); }
            using (var client = new TcpClient(CVM.Options.NetworkIP, 9100))
            {
                client.GetStream().Write(record.Concat(new byte[] { 32 }).ToArray(), 0, record.Length + 1);
                client.Client.Shutdown(SocketShutdown.Send);
            }

            string log = Station.AppFile("ErrorLog.txt");
            Station.WaitFor(() => File.Exists(log) && Shared(log).Contains("Invalid Packet Length 144 for CVMIMD"), 10000);
            System.Threading.Thread.Sleep(1500);    // longer than a relay and an RX timer tick
            Assert.Null(Find(4204));
        }
    }
}
