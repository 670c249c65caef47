// UtilityStandIn: a stand-in for the CVM Utility, the management server that commands the stations,
// which this machine lacks. It sends one station packet to a station's packet bus (TCP 11058:
// 32-byte "ip:port", 32-byte type, payload; one connection per packet) and, with --listen, takes
// the utility's place on the network for a while: it announces itself as the main utility on UDP
// 8064 (the station then sends its utility traffic here and flushes UtilData.dat), answers the
// stations' hello, and prints what stations send it on UDP 8065 and TCP 11057.
//
// Usage:  mono stubs/utility/bin/Debug/net48/UtilityStandIn.exe [--listen SECONDS] [--group GG]
//             [--recipes DIR] [--timing] [STATION TYPE [ARG]]
//
// The payload for TYPE (what the station's MainForm2.RXEventTimer_Tick reads):
//   CVMCommand CMD                 the command text, e.g. SwitchToFourByTwo, BumpOldestOrder,
//                                  ClearAllOrders, SetVolumeLevelLow, ExitToDesktop, ResetCVM
//   Message TEXT                   shown on the station's message card
//   Options FILE                   name=value lines (an Options.txt)
//   Recipe NAME                    the recipe reply, built from --recipes DIR: DIR/NAME.txt (the
//                                  lines up to a line "--" are Text1, the rest Text2), DIR/NAME.png
//   ReDirUpdate[Extended] T1,..    the redirect table: byte 0 the group (--group), then targets
//   NewScreenSaverImage FILE       64-byte file name, then the file
//   NewVersion FILE                64-byte file name, then the file (reboots a licensed station)
//   PlayMovie FILE, ActivateKDSLicense FILE     the file
//   ServerDateAndTime              UDP to STATION:8064, now (sets the clock of a licensed station)
//   any other type                 ARG as text, or no payload: RequestCVMDebugData, OptionsRequest,
//                                  RequestScreenShot, RequestReportData, RequestEmailAlertData,
//                                  ReDirRequest_CVMUtility, CleanScreenSaverFolder, StopMovie ...
// With --listen it answers RequestRecipe/RequestRecipe2 from --recipes as well, and saves a
// ScreenShot as ScreenShot-IP.png in the current folder. --timing tells stations UseTiming=True.
// Listen from a network namespace with no station in it: a station with the same address would be
// taken for the utility, and dropped from the stations' lists once a send to the gone utility fails.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UtilityStandIn
{
    static class Program
    {
        static string Group = "01";
        static string RecipeFolder;
        static bool Timing;
        static IPAddress MyIP = IPAddress.Loopback, Broadcast = IPAddress.Broadcast;
        static readonly object Out = new object();
        static bool SharesStationAddress;

        static int Main(string[] args)
        {
            int listen = 0, a = 0;
            for (; a < args.Length && args[a].StartsWith("--"); a++)
            {
                if (args[a] == "--listen") listen = int.Parse(args[++a]);
                else if (args[a] == "--group") Group = args[++a].PadLeft(2, '0');
                else if (args[a] == "--recipes") RecipeFolder = args[++a];
                else if (args[a] == "--timing") Timing = true;
                else return Usage();
            }
            if (listen == 0 && args.Length - a < 2) return Usage();
            FindMyAddress();
            UdpClient udp = null;
            if (listen > 0)
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Any, 8065)) { EnableBroadcast = true };
                var tcp = new TcpListener(IPAddress.Any, 11057);
                tcp.Start();
                new Thread(() => UdpLoop(udp)) { IsBackground = true }.Start();
                new Thread(() => TcpLoop(tcp)) { IsBackground = true }.Start();
                Announce(udp, Response());
                Announce(udp, Xml("<CVMDetectionRequest />"));
            }
            if (args.Length - a >= 2)
            {
                string station = args[a], type = args[a + 1], arg = args.Length - a > 2 ? args[a + 2] : null;
                if (type == "ServerDateAndTime")
                {
                    byte[] b = Xml("<ServerDateAndTime xmlns=\"" + DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\" />");
                    using (var u = new UdpClient()) u.Send(b, b.Length, station, 8064);
                    Print("sent ServerDateAndTime to " + station + ":8064 (UDP)");
                }
                else
                {
                    byte[] payload = Payload(type, arg);
                    if (payload == null) return 1;
                    Send(station, type, payload);
                }
            }
            if (listen > 0)
            {
                Thread.Sleep(listen * 1000);
                // Stations drop the utility; not when a station here shares the address (it would drop the station).
                if (!SharesStationAddress)
                    Announce(udp, Xml("<CVMRemoveIP xmlns=\"" + MyIP + "\" />"));
            }
            return 0;
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: UtilityStandIn.exe [--listen SECONDS] [--group GG] [--recipes DIR] [--timing] [STATION TYPE [ARG]]");
            return 2;
        }

        static byte[] Payload(string type, string arg)
        {
            switch (type)
            {
                case "Recipe":
                    return RecipeFor(arg);
                case "ReDirUpdate":
                case "ReDirUpdateExtended":
                    return new[] { Convert.ToByte(Group) }.Concat(arg.Split(',').Select(t => Convert.ToByte(t.Trim()))).ToArray();
                case "NewScreenSaverImage":
                case "NewVersion":
                    return Text(Path.GetFileName(arg).PadRight(64, ' ').Substring(0, 64)).Concat(File.ReadAllBytes(arg)).ToArray();
                case "PlayMovie":
                case "ActivateKDSLicense":
                case "Options":
                    return File.ReadAllBytes(arg);
                default:
                    return Text(arg ?? "");
            }
        }

        // The recipe card the station draws (ImageContainer.DrawQCard "Recipe"): BinaryWriter
        // strings "Recipe", name, ["Image", Int64 length, bytes], "Text1", t1, "Text2", t2, "EndOfData".
        static byte[] RecipeFor(string name)
        {
            string txt = RecipeFolder == null ? null : Path.Combine(RecipeFolder, name.Trim() + ".txt");
            if (txt == null || !File.Exists(txt))
            {
                Print("no recipe for '" + name.Trim() + "'" + (RecipeFolder == null ? " (no --recipes)" : " in " + RecipeFolder));
                return null;
            }
            string[] lines = File.ReadAllLines(txt);
            int split = Array.IndexOf(lines, "--");
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms, Encoding.UTF8);
            w.Write("Recipe"); w.Write(name.Trim());
            string png = Path.ChangeExtension(txt, ".png");
            if (File.Exists(png))
            {
                byte[] image = File.ReadAllBytes(png);
                w.Write("Image"); w.Write((long)image.Length); w.Write(image);
            }
            w.Write("Text1"); w.Write(string.Join("\r\n", split < 0 ? lines : lines.Take(split)));
            w.Write("Text2"); w.Write(split < 0 ? "" : string.Join("\r\n", lines.Skip(split + 1)));
            w.Write("EndOfData");
            w.Flush();
            return ms.ToArray();
        }

        static void Send(string station, string type, byte[] payload)
        {
            using (var client = new TcpClient())
            {
                client.Connect(station, 11058);
                var s = client.GetStream();
                byte[] head = Text((station + ":11058").PadRight(32, ' ') + type.PadRight(32, ' ').Substring(0, 32));
                s.Write(head, 0, 64);
                s.Write(payload, 0, payload.Length);
                client.Client.Shutdown(SocketShutdown.Send);
            }
            Print("sent " + type + " (" + payload.Length + " bytes) to " + station + ":11058");
        }

        static void TcpLoop(TcpListener tcp)
        {
            while (true)
            {
                using (TcpClient c = tcp.AcceptTcpClient())
                {
                    string from = ((IPEndPoint)c.Client.RemoteEndPoint).Address.ToString();
                    var ms = new MemoryStream();
                    c.GetStream().CopyTo(ms);
                    byte[] p = ms.ToArray();
                    if (p.Length < 64)
                    {
                        Print("TCP 11057 from " + from + ": " + p.Length + " bytes, no header");
                        continue;
                    }
                    string type = Encoding.Default.GetString(p, 32, 32).TrimEnd();
                    byte[] body = p.Skip(64).ToArray();
                    Print("TCP 11057 from " + from + ": " + type + " (" + body.Length + " bytes)\n" + Show(type, body, from));
                }
            }
        }

        static string Show(string type, byte[] body, string from)
        {
            switch (type)
            {
                case "OrderBumpedToCVMUtility":
                case "ItemBumpedToCVMUtility":
                case "ReportData":
                case "ReportDataEOD":
                case "EmailAlertData":
                    return Pairs(body);
                case "ReDirRequest":
                case "ReDirUpdate":
                case "ReDirUpdateExtended":
                    return body.Length == 0 ? "" : "  group " + body[0] + ", targets " + string.Join(",", body.Skip(1));
                case "ScreenShot":
                    string file = "ScreenShot-" + from + ".png";
                    File.WriteAllBytes(file, body);
                    return "  saved " + Path.GetFullPath(file);
                case "RequestRecipe":
                case "RequestRecipe2":
                    string name = Encoding.Default.GetString(body);
                    if (type == "RequestRecipe2" && name.Length >= 20) name = name.Substring(0, 20);
                    byte[] recipe = RecipeFor(name);
                    if (recipe != null) Send(from, "Recipe", recipe);
                    return "  " + Encoding.Default.GetString(body);
                default:
                    return Encoding.Default.GetString(body);
            }
        }

        // BinaryWriter strings, read as name/value pairs (the bump record, Stats.ToBytes).
        static string Pairs(byte[] body)
        {
            var sb = new StringBuilder();
            var r = new BinaryReader(new MemoryStream(body));
            try
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    string name = r.ReadString();
                    string value = r.BaseStream.Position < r.BaseStream.Length ? r.ReadString() : "";
                    sb.Append("  " + name + "=" + value + "\n");
                }
            }
            catch (EndOfStreamException) { sb.Append("  (cut short)\n"); }
            return sb.ToString().TrimEnd('\n');
        }

        static void UdpLoop(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] d = udp.Receive(ref from);
                if (from.Address.Equals(MyIP) && from.Port == 8065) continue;      // our own broadcast
                SharesStationAddress |= from.Address.Equals(MyIP);
                string text = Encoding.UTF8.GetString(d).TrimStart('\uFEFF');
                Print("UDP 8065 from " + from.Address + ": " + text);
                if (text.StartsWith("<CVMDetectionRequest"))
                    Announce(udp, Response());
            }
        }

        // The utility's answer to a hello (detectCVMs reads a device ID outside 1..10 as a utility).
        static byte[] Response()
        {
            return Xml("<CVMDetectionResponse xmlns=\"" + Group + "00\"><IP>" + MyIP + "</IP><Port>8065</Port><NetworkGroupID>" + Group
                + "</NetworkGroupID><DeviceID>00</DeviceID><DeviceName>" + Dns.GetHostName() + "</DeviceName><MonitorName>CVM Utility stand-in</MonitorName>"
                + (Timing ? "<UseTiming>True</UseTiming>" : "") + "<MyUtilityType>0</MyUtilityType><ActiveServer>0</ActiveServer></CVMDetectionResponse>");
        }

        static void Announce(UdpClient udp, byte[] xml)
        {
            udp.Send(xml, xml.Length, new IPEndPoint(Broadcast, 8064));
        }

        static byte[] Xml(string xml)
        {
            return new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.UTF8.GetBytes(xml)).ToArray();
        }

        static byte[] Text(string s) { return Encoding.Default.GetBytes(s); }

        // The first IPv4 address of an adapter that is up, and its subnet broadcast address.
        static void FindMyAddress()
        {
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                foreach (var u in nic.GetIPProperties().UnicastAddresses)
                {
                    if (u.Address.AddressFamily != AddressFamily.InterNetwork) continue;
                    MyIP = u.Address;
                    byte[] ip = u.Address.GetAddressBytes(), mask = u.IPv4Mask.GetAddressBytes();
                    Broadcast = new IPAddress(ip.Select((b, i) => (byte)(b | ~mask[i])).ToArray());
                    return;
                }
            }
        }

        static void Print(string s)
        {
            lock (Out) { Console.WriteLine(s); Console.Out.Flush(); }
        }
    }
}
