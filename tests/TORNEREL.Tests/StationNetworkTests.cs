using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace TORNEREL.Tests
{
    /// <summary>
    /// The second station of the station network: this same program (the tests' copy of
    /// TORNEREL.exe) in the peer namespace (this one's name with its last digit 1 -> 2, address
    /// 10.64.58.2), in its own working folder, with its own Options.txt (DeviceID 02, FunctionsAs 02,
    /// SendGlobalBump) and its own Xvfb. It is ready when the test station lists it.
    /// </summary>
    public sealed class PeerStation : IDisposable
    {
        public const string IP = "10.64.58.2";
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        readonly Process m_xvfb, m_station;
        readonly string m_ns, m_display;

        public PeerStation()
        {
            string ns = Run("ip", "netns identify").Trim();
            m_ns = ns.Substring(0, ns.Length - 1) + "2";
            string folder = Path.Combine(Path.GetTempPath(), "tornerel-peer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, @"C:\Users\Public\CVM\Options.txt"),
                "[2]\nDeviceID=02\nFunctionsAs=02\nMonitorName=Monitor 2\nSendGlobalBump=True\n");
            m_xvfb = Start("ip", "netns exec " + m_ns + " Xvfb -displayfd 1 -screen 0 1024x768x24 -nolisten tcp", Bin, true);
            string display = m_display = ":" + m_xvfb.StandardOutput.ReadLine().Trim();
            m_station = Start("ip", "netns exec " + m_ns + " env DISPLAY=" + display + " mono " + Path.Combine(Bin, "TORNEREL.exe"), folder, false);
            // The demo-mode message holds the start until a key closes it; the network comes up after it.
            DateTime until = DateTime.Now.AddSeconds(90);
            while (!CVM.DetectCVMs.ConnectedDevices[2].Connected)
            {
                if (DateTime.Now > until || m_station.HasExited)
                {
                    Dispose();
                    throw new TimeoutException("the peer station did not join the network");
                }
                Run("ip", "netns exec " + m_ns + " env DISPLAY=" + display + " xdotool key Return");
                Thread.Sleep(1000);
            }
        }

        /// <summary>A key pressed on the peer's main window (xdotool sends it to the window).</summary>
        public void Key(string key)
        {
            Run("ip", "netns exec " + m_ns + " env DISPLAY=" + m_display + " xdotool search --name Kitchen key --window %1 " + key);
        }

        public void Dispose()
        {
            if (!m_station.HasExited)
                StationNetworkTests.Utility(IP, "CVMCommand", "ExitToDesktop");
            if (!m_station.WaitForExit(20000))
                m_station.Kill();
            m_xvfb.Kill();
        }

        static Process Start(string file, string args, string folder, bool output)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = folder, RedirectStandardOutput = output });
        }

        public static string Run(string file, string args, string input = null)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            p.StandardInput.Write(input ?? "");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    /// <summary>
    /// The station network: the test station (10.64.58.1, FunctionsAs 01) and the
    /// peer station (10.64.58.2, FunctionsAs 02), driven by the POS and CVM Utility stand-ins.
    /// </summary>
    [Collection("Station")]
    public class StationNetworkTests : IClassFixture<PeerStation>
    {
        const string Here = "10.64.58.1";
        static readonly string Stubs = Path.Combine(PeerStation.Bin, "..", "..", "..", "..", "..", "stubs");
        readonly Station m_station;
        readonly PeerStation m_peer;

        public StationNetworkTests(Station station, PeerStation peer) { m_station = station; m_peer = peer; }

        public static string Utility(params string[] args)
        {
            return PeerStation.Run("mono", Path.Combine(Stubs, "utility", "bin", "Debug", "net48", "UtilityStandIn.exe") + " " + string.Join(" ", args));
        }

        static void Pos(string station, int order, int channel, string format = "CVMIMD")
        {
            PeerStation.Run("mono", Path.Combine(Stubs, "pos", "bin", "Debug", "net48", "PosStandIn.exe") + " " + station,
                "format " + format + "\norder " + order + "\nchannel " + channel + "\nworkstation 3\ntime 121500\nmain 1 BURGER\nbump\ntotal\n");
        }

        // The utility's Options packet: the name=value lines change those options on the peer.
        static void PeerOptions(string lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, lines);
            Utility(PeerStation.IP, "Options", file);
            File.Delete(file);
        }

        ordStatus StatusOf(int order)
        {
            return m_station.Ui(() =>
            {
                ordStatus status = ordStatus.Empty;
                for (int i = 0; i < CVM.Orders.Capacity; i++)
                    if (CVM.Orders[i].OrderNumber == order.ToString("00000") && CVM.Orders[i].OrderStatus != ordStatus.Empty)
                        status = CVM.Orders[i].OrderStatus;
                return status;
            });
        }

        void Until(Func<bool> condition, Action retry = null)
        {
            Station.WaitFor(() => { retry?.Invoke(); return condition(); }, 30000);
        }

        // Both stations clear their orders the program's way, which redraws them (the load figures
        // that partners exchange are counted as the screen is drawn).
        void ClearAllOrders()
        {
            Utility(Here, "CVMCommand", "ClearAllOrders");
            Utility(PeerStation.IP, "CVMCommand", "ClearAllOrders");
            Until(() => !m_station.Ui(() => CVM.Orders.HasActiveOrders));
        }

        // Until the peer has the order this bumps nothing. The pause lets the peer's receive timer run:
        // each packet restarts its 350 ms wait.
        static void BumpOldestOrderOnThePeer()
        {
            Utility(PeerStation.IP, "CVMCommand", "BumpOldestOrder");
            Thread.Sleep(1500);
        }

        // As the dashboard does when it closes: the discovery response is rebuilt and every
        // station answers the hello with its own.
        void Announce()
        {
            m_station.Ui(() => { CVM.DetectCVMs.BuildResponsePacket(); CVM.DetectCVMs.SendHello(); });
            Thread.Sleep(500);
        }

        static string FirstOrderShown()
        {
            int pos = CVM.CVMMainForm.CurrentMode.CurrentIndex.Entry[0].OrderPos;
            return pos < 0 ? "" : CVM.Orders[pos].OrderNumber;
        }

        static itemCookStatus ItemStatusOf(int order)
        {
            for (int i = 0; i < CVM.Orders.Capacity; i++)
                if (CVM.Orders[i].OrderNumber == order.ToString("00000") && CVM.Orders[i].OrderStatus != ordStatus.Empty)
                    return CVM.Orders[i].RawItemCookStatus[0];
            return itemCookStatus.NotFired;
        }

        [Fact]
        public void DiscoveryListsBothStationsWithTheirFunctions()
        {
            connecteddevicestructure[] devices = CVM.DetectCVMs.ConnectedDevices;
            Assert.Equal(new[] { Here, "01" }, new[] { devices[1].IP, devices[1].FuncAs });
            Assert.Equal(new[] { PeerStation.IP, "02", "Monitor 2" }, new[] { devices[2].IP, devices[2].FuncAs, devices[2].MonitorName });
        }

        [Fact]
        public void AnOrderRelayedToThePeerComesBackWhenThePeerForwardsItOnBump()
        {
            PeerOptions("ForwardOnBump=1\nForwardElapsedTime=True\n");
            try
            {
                Pos(Here, 61, 2);
                // The order goes to the peer (channel 2), which bumps it and forwards it to monitor 1.
                Until(() => StatusOf(61) == ordStatus.Finalized, BumpOldestOrderOnThePeer);
            }
            finally
            {
                PeerOptions("ForwardOnBump=0\nForwardElapsedTime=False\n");
                ClearAllOrders();
            }
        }

        [Fact]
        public void AGlobalBumpFromThePeerBumpsTheSameOrderHere()
        {
            CVM.Options.ReceiveGlobalBump = true;
            try
            {
                Pos(Here, 62, 1);
                Pos(PeerStation.IP, 62, 2);
                Until(() => StatusOf(62) == ordStatus.Finalized);
                Until(() => StatusOf(62) == ordStatus.Bumped, BumpOldestOrderOnThePeer);
            }
            finally
            {
                CVM.Options.ReceiveGlobalBump = false;
                ClearAllOrders();
            }
        }

        [Fact]
        public void AnOrderParkedOnThePeerIsParkedHere()
        {
            CVM.Options.ReceiveGlobalPark = true;
            PeerOptions("SendGlobalPark=True\n");
            try
            {
                Pos(Here, 67, 1);
                Pos(PeerStation.IP, 67, 2);
                Until(() => StatusOf(67) == ordStatus.Finalized);
                Thread.Sleep(1500);
                m_peer.Key("g");                // Park, then the bump key of the peer's only order
                m_peer.Key("1");
                Until(() => StatusOf(67) == ordStatus.Parked);
            }
            finally
            {
                PeerOptions("SendGlobalPark=False\n");
                CVM.Options.ReceiveGlobalPark = false;
                ClearAllOrders();
            }
        }

        [Fact]
        public void TheRedirectTableSentToThePeerSendsItsChannelHere()
        {
            int[] table = (int[])CVM.ReDirTable.CurrentReDir.Clone();
            try
            {
                table[2] = 1;
                m_station.Ui(() => CVM.ReDirTable.SendReDir(table));
                Until(() => CVM.ReDirTable.CurrentReDir[2] == 1);
                Thread.Sleep(3000);             // the peer applies it as this station does, up to a second later
                Pos(PeerStation.IP, 63, 2);
                Until(() => StatusOf(63) == ordStatus.Finalized);
            }
            finally
            {
                ClearAllOrders();
                table[2] = 2;
                m_station.Ui(() => CVM.ReDirTable.SendReDir(table));
                Until(() => CVM.ReDirTable.CurrentReDir[2] == 2);
                Thread.Sleep(3000);
            }
        }

        [Fact]
        public void ThePeerSendsItsScreenModeHere()
        {
            CVM.Options.ReceiveGlobalScreenMode = true;
            try
            {
                // The Options packet switches the peer to its default mode, which it sends on.
                PeerOptions("SendGlobalScreenMode=True\nDefaultScreenMode=" + (int)ScreenMode.FourByTwo + "\n");
                Until(() => m_station.Ui(() => CVM.CVMMainForm.CurrentMode.ID) == ScreenMode.FourByTwo);
            }
            finally
            {
                PeerOptions("SendGlobalScreenMode=False\nDefaultScreenMode=" + (int)ScreenMode.FiveByTwo + "\n");
                CVM.Options.ReceiveGlobalScreenMode = false;
                m_station.Ui(() => CVM.CVMMainForm.Function_SwitchTo(CVM.Options.DefaultScreenMode));
            }
        }

        [Fact]
        public void ALoadedPeerHandsTheNextOrderToItsPartner()
        {
            bool extended = CVM.Md2005TCPCom.ExtSeqDetected;
            CVM.Options.LoadBalance = "02";
            PeerOptions("LoadBalance=01\n");
            try
            {
                // The first order loads the peer; the partners swap their loads; the next order comes here.
                Pos(PeerStation.IP, 64, 2, "CVM001");
                Thread.Sleep(2000);
                Pos(PeerStation.IP, 65, 2, "CVM001");
                Until(() => StatusOf(65) == ordStatus.Finalized);
                Assert.Equal(ordStatus.Empty, StatusOf(64));
            }
            finally
            {
                PeerOptions("LoadBalance=00\n");
                CVM.Options.LoadBalance = "00";
                CVM.Md2005TCPCom.ExtSeqDetected = extended;
                ClearAllOrders();
            }
        }

        [Fact]
        public void AnItemBumpedOnAPrepStationIsMarkedOnItsExpo()
        {
            m_station.Ui(() => CVM.Options.Prod_Function = enumProdFunction.Expo_1);
            Announce();
            PeerOptions("Prod_Function=" + (int)enumProdFunction.Prep_1 + "\n");
            try
            {
                Pos(Here, 66, 1);
                Pos(PeerStation.IP, 66, 2);
                Until(() => StatusOf(66) == ordStatus.Finalized);
                Until(() => m_station.Ui(() => ItemStatusOf(66)) == itemCookStatus.Bumped, BumpOldestOrderOnThePeer);
                Assert.Equal(ordStatus.Finalized, StatusOf(66));
            }
            finally
            {
                PeerOptions("Prod_Function=0\n");
                m_station.Ui(() => CVM.Options.Prod_Function = enumProdFunction.NotUsed);
                Announce();
                ClearAllOrders();
            }
        }

        [Fact]
        public void ASpanGoesOnOnTheNextStationWhenThePreviousOneIsFull()
        {
            // The peer becomes span A of monitor 1, this station span B; both show six orders (3x2).
            PeerOptions("FunctionsAs=01\nSpanLetter=1\nDefaultScreenMode=" + (int)ScreenMode.ThreeByTwo + "\n");
            m_station.Ui(() => { CVM.Options.SpanLetter = 2; CVM.CVMMainForm.Function_SwitchTo(ScreenMode.ThreeByTwo); });
            try
            {
                Until(() => CVM.DetectCVMs.ConnectedDevices[2].SpanLetter == 1, Announce);
                for (int order = 81; order <= 87; order++)
                    Pos(Here, order, 1);
                Until(() => m_station.Ui(() => FirstOrderShown()) == "00087");
            }
            finally
            {
                PeerOptions("FunctionsAs=02\nSpanLetter=0\nDefaultScreenMode=" + (int)ScreenMode.FiveByTwo + "\n");
                m_station.Ui(() => { CVM.Options.SpanLetter = 0; CVM.CVMMainForm.Function_SwitchTo(CVM.Options.DefaultScreenMode); });
                Until(() => CVM.DetectCVMs.ConnectedDevices[2].FuncAs == "02", Announce);
                ClearAllOrders();
            }
        }

        [Fact]
        public void ACVMCommandFromTheUtilitySwitchesTheScreenMode()
        {
            try
            {
                Utility(Here, "CVMCommand", "SwitchToFourByTwo");
                Until(() => m_station.Ui(() => CVM.CVMMainForm.CurrentMode.ID) == ScreenMode.FourByTwo);
            }
            finally
            {
                m_station.Ui(() => CVM.CVMMainForm.Function_SwitchTo(CVM.Options.DefaultScreenMode));
            }
        }
    }
}
