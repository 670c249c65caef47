// PosStandIn: a stand-in for the point-of-sale (POS), which this machine lacks. It reads one order
// written as plain lines from standard input and sends it to a station's TCP 9100 as the POS does:
// all records of the order in one TCP message, then it shuts down the send side and closes (the
// station reads until 0 bytes, 5 s per read, and never replies). It prints what it sent.
//
// Usage:  mono stubs/pos/bin/Debug/net48/PosStandIn.exe HOST [PORT] < order.txt     (PORT 9100)
//
// Record layouts: the fields are written as the station reads them
// (md2005TCPCom.cs Reception, ParsePacketToRawData_*, ParseRawDataToRawItems_MD2005/GENERIC,
// ConvertTTLVCVM002_to_CVMHYB; MD2005Data.cs, GENERICData.cs). CVM002 is built with the
// TTLV library's TTlvMessage<int>.
//
// Input: one statement a line; blank lines and lines starting with '#' are skipped; the first
// word is case-insensitive. A setting applies to the lines after it until it is set again.
//   Settings, "WORD VALUE":
//     format T       CVMIMD (143-byte records, default), CVM001 (149), CVMHYB (500), GEN001 (250)
//                    or CVM002 (TTLV); once, before the first item line
//     order N        order number 1..99999 (CVM002 1..32767); required
//     table N        table: CVMHYB at 157, CVM002 element 1002 (which the station also takes as
//                    the order number); default the order number; the other formats have none
//     channel N...   destination monitor 1..10, byte 30 '1'..'9', '0' = 10 (default 1);
//                    GEN001: one or more of 1..32 as a big-endian bitmask in bytes 27-30
//                    (bit N-1 = monitor N; the parser reads monitors 1..8 in byte 30)
//     workstation N  0..99 (default 1)         server NAME    up to 15 characters
//     time HHMMSS    POS time (default now)    date YYYYMMDD  (default today; CVMHYB, GEN001, CVM002)
//     menu N         menu / revenue centre 0..99 (byte 27; not GEN001, where 27-30 is the mask)
//     info D         packet info digit 0..9 (byte 31, read as a hex nibble): 4 (bit 2) = real-time,
//                    default 0 = batch
//     color N        palette 0..99 (default 1)
//     revenue TEXT   up to 12 characters       mode TEXT      up to 12 characters
//     seat N         client/seat 0..999 (CVM001, CVMHYB, GEN001, CVM002)
//     course N       course 0..99              customer NAME  up to 40 (CVMHYB, CVM002)
//     sequence D     order sequence digit, byte 101 (default 0)
//   Item lines, "KIND [QTY] DESCRIPTION [/ ALT] [@ PRICE]", one record each:
//     KIND: void 0 (voided main), main 1, condiment 2, voidmod 3, instruction 4, heading 5,
//     gclo 6, combo 7, remark 8, build 9 (the item type digit at byte 32).
//     QTY 0..999, default 1 (write it when the description starts with a number).
//     DESCRIPTION up to 20 characters; ALT the alternate text (short description: its first 8);
//     PRICE such as 6.50 or -6.50, written +nnnnnn in cents.
//   Control lines, one record each, the long description padded to 20:
//     bump [N] | total [N] | clear N | clearorder N     (N is the quantity field, default 0)
// Each record carries the running total of the prices so far (byte 94), and the records are
// numbered 1, 2, ... in the extended sequence (146-148; CVM002 element 1034).
// Text is ASCII. See order-example.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using TTLVProtocol;

namespace PosStandIn
{
    class Settings
    {
        public string Format = "CVMIMD";
        public int Order = -1;
        public int Table = -1;
        public int[] Channels = { 1 };
        public int Workstation = 1;
        public string Server = "";
        public string Time = DateTime.Now.ToString("HHmmss");
        public string Date = DateTime.Now.ToString("yyyyMMdd");
        public int Menu;
        public int Info;
        public int Color = 1;
        public string Revenue = "";
        public string Mode = "";
        public int Seat;
        public int Course;
        public string Customer = "";
        public int Sequence;

        public Settings Copy() { return (Settings)MemberwiseClone(); }
        public int TableOrOrder { get { return Table >= 0 ? Table : Order; } }
    }

    class Line
    {
        public Settings S;
        public char Type;
        public int Qty;
        public string Desc;
        public string Alt = "";
        public long Price;
        public long Total;
        public int Seq;
    }

    static class Program
    {
        const string Kinds = "void main condiment voidmod instruction heading gclo combo remark build";

        static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: PosStandIn.exe HOST [PORT] < order.txt");
                return 2;
            }
            string host = args[0];
            int port = args.Length > 1 ? int.Parse(args[1]) : 9100;

            List<Line> lines;
            try
            {
                lines = Parse(Console.In);
            }
            catch (FormatException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
            Settings first = lines[0].S;
            byte[] message = first.Format == "CVM002" ? Cvm002(lines) : lines.SelectMany(Record).ToArray();

            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(host, port);
                    client.GetStream().Write(message, 0, message.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                }
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("could not send to {0}:{1}: {2}", host, port, ex.Message);
                return 1;
            }
            Console.WriteLine("sent {0} order {1}: {2} records, {3} bytes to {4}:{5}",
                first.Format, first.Order, lines.Count, message.Length, host, port);
            return 0;
        }

        static List<Line> Parse(TextReader input)
        {
            Settings s = new Settings();
            List<Line> lines = new List<Line>();
            long total = 0;
            string text;
            int n = 0;
            while ((text = input.ReadLine()) != null)
            {
                n++;
                text = text.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                {
                    continue;
                }
                int sp = text.IndexOf(' ');
                string word = (sp < 0 ? text : text.Substring(0, sp)).ToLowerInvariant();
                string value = sp < 0 ? "" : text.Substring(sp + 1).Trim();
                try
                {
                    Line line = null;
                    switch (word)
                    {
                        case "format":
                            if (lines.Count > 0 || !new[] { "CVMIMD", "CVM001", "CVMHYB", "GEN001", "CVM002" }.Contains(value.ToUpperInvariant()))
                                throw new FormatException("format is CVMIMD, CVM001, CVMHYB, GEN001 or CVM002, before the first item");
                            s.Format = value.ToUpperInvariant();
                            break;
                        case "order": s.Order = Int(value, 1, 99999); break;
                        case "table": s.Table = Int(value, 0, 99999); break;
                        case "channel":
                            s.Channels = value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(v => Int(v, 1, 32)).ToArray();
                            break;
                        case "workstation": s.Workstation = Int(value, 0, 99); break;
                        case "server": s.Server = value; break;
                        case "time":
                            DateTime.ParseExact(value, "HHmmss", CultureInfo.InvariantCulture);
                            s.Time = value;
                            break;
                        case "date":
                            DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
                            s.Date = value;
                            break;
                        case "menu": s.Menu = Int(value, 0, 99); break;
                        case "info": s.Info = Int(value, 0, 9); break;
                        case "color": s.Color = Int(value, 0, 99); break;
                        case "revenue": s.Revenue = value; break;
                        case "mode": s.Mode = value; break;
                        case "seat": s.Seat = Int(value, 0, 999); break;
                        case "course": s.Course = Int(value, 0, 99); break;
                        case "customer": s.Customer = value; break;
                        case "sequence": s.Sequence = Int(value, 0, 9); break;
                        case "bump":
                        case "total":
                        case "clear":
                        case "clearorder":
                            line = new Line { Type = '1', Qty = value == "" && (word == "bump" || word == "total") ? 0 : Int(value, 0, 999) };
                            line.Desc = word == "clearorder" ? "ClearOrder" : char.ToUpperInvariant(word[0]) + word.Substring(1);
                            break;
                        default:
                            int kind = Array.IndexOf(Kinds.Split(' '), word);
                            if (kind < 0)
                                throw new FormatException("unknown word '" + word + "'");
                            line = Item((char)('0' + kind), value);
                            break;
                    }
                    if (line != null)
                    {
                        if (s.Order < 0)
                            throw new FormatException("no 'order N' before the first item");
                        if (s.Format == "CVM002" && (s.Order > short.MaxValue || s.TableOrOrder > short.MaxValue))
                            throw new FormatException("CVM002 carries order and table as Int16 (up to 32767)");
                        if (s.Format == "GEN001" ? s.Channels.Length == 0 : (s.Channels.Length != 1 || s.Channels[0] > 10))
                            throw new FormatException("channel: one monitor 1..10 (GEN001: 1..32, one or more)");
                        total += line.Price;
                        if (Math.Abs(total) > 999999)
                            throw new FormatException("running total above 9999.99");
                        line.Total = total;
                        line.S = s.Copy();
                        line.Seq = lines.Count + 1;
                        lines.Add(line);
                    }
                }
                catch (FormatException ex)
                {
                    throw new FormatException("line " + n + ": " + ex.Message + ": " + text);
                }
            }
            if (lines.Count == 0)
                throw new FormatException("no item or control lines");
            if (lines.Count > 999)
                throw new FormatException("more than 999 records");
            return lines;
        }

        // "[QTY] DESCRIPTION [/ ALT] [@ PRICE]"
        static Line Item(char type, string value)
        {
            Line line = new Line { Type = type, Qty = 1 };
            int at = value.LastIndexOf('@');
            if (at >= 0)
            {
                line.Price = (long)Math.Round(decimal.Parse(value.Substring(at + 1).Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture) * 100);
                if (Math.Abs(line.Price) > 999999)
                    throw new FormatException("price above 9999.99");
                value = value.Substring(0, at).Trim();
            }
            int slash = value.IndexOf(" / ");
            if (slash >= 0)
            {
                line.Alt = value.Substring(slash + 3).Trim();
                value = value.Substring(0, slash).Trim();
            }
            int sp = value.IndexOf(' ');
            string head = sp < 0 ? value : value.Substring(0, sp);
            if (head.Length > 0 && head.Length <= 3 && head.All(char.IsDigit))
            {
                line.Qty = int.Parse(head);
                value = sp < 0 ? "" : value.Substring(sp + 1).Trim();
            }
            line.Desc = value;
            return line;
        }

        static int Int(string value, int min, int max)
        {
            int v;
            if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out v) || v < min || v > max)
                throw new FormatException("expected a number " + min + ".." + max);
            return v;
        }

        // One fixed record: CVMIMD 143, CVM001 149, GEN001 250, CVMHYB 500 bytes.
        static byte[] Record(Line l)
        {
            Settings s = l.S;
            string f = s.Format;
            bool gen = f == "GEN001";
            byte[] r = Encoding.ASCII.GetBytes(new string(' ', f == "CVMIMD" ? 143 : f == "CVM001" ? 149 : gen ? 250 : 500));
            Text(r, 0, 6, f);
            Num(r, 6, 2, s.Workstation);
            // GENERICData pads the order number with blanks, MD2005Data with zeros.
            Put(r, 8, gen ? s.Order.ToString().PadLeft(5, ' ') : s.Order.ToString().PadLeft(5, '0'));
            Num(r, 13, 8, 0);                       // item/speed ID
            Put(r, 21, s.Time);
            if (gen)
            {
                // Bytes 27-30: the monitor bitmask, big-endian (md2005TCPCom's Reception relays it so).
                uint mask = 0;
                foreach (int c in s.Channels)
                    mask |= 1u << (c - 1);
                for (int i = 0; i < 4; i++)
                    r[27 + i] = (byte)(mask >> (8 * (3 - i)));
            }
            else
            {
                Num(r, 27, 2, s.Menu);
                Put(r, 29, "0");                    // option: split position top
                Num(r, 30, 1, s.Channels[0] % 10);  // monitor 10 is '0'
            }
            Num(r, 31, 1, s.Info);
            Put(r, 32, l.Type.ToString());
            Num(r, 33, 2, s.Color);
            Num(r, 35, 3, l.Qty);
            Text(r, 38, 20, l.Desc);
            Text(r, 58, 8, l.Alt);
            Put(r, 66, Money(l.Price));
            Put(r, 73, Money(0));                   // taxes
            Put(r, 80, Money(0));                   // coupon
            Put(r, 87, Money(0));                   // discount
            if (f != "CVMHYB")
                Num(r, 92, 2, s.Course);            // course shares 92-93 with the discount
            Put(r, 94, Money(l.Total));
            Num(r, 101, 1, s.Sequence);
            Text(r, 102, 12, s.Revenue);
            Text(r, 114, 12, s.Mode);
            Text(r, 128, 15, s.Server);             // 126-127 transaction ID stays blank
            if (f == "CVMIMD")
                return r;
            Num(r, 143, 3, s.Seat);
            Num(r, 146, 3, l.Seq);
            if (gen)
            {
                Num(r, 149, 8, 0);                  // item cook time; category, store, ingredient blank
                Num(r, 205, 3, 0);                  // ingredient quantity
                Put(r, 208, s.Date);
            }
            else if (f == "CVMHYB")
            {
                Put(r, 149, s.Date);
                Num(r, 157, 5, s.TableOrOrder);
                Num(r, 162, 8, 0);                  // item ID
                Num(r, 170, 8, 0);                  // alt item ID
                Num(r, 178, 3, 0);                  // department
                Num(r, 181, 3, 0);                  // category
                Num(r, 184, 3, 0);                  // line
                Num(r, 187, 6, 0);                  // waiter number
                Num(r, 193, 2, s.Course);
                Num(r, 195, 6, 0);                  // parent item
                Text(r, 201, 40, s.Customer);       // phone, address, city, state blank
                Num(r, 401, 6, 0);                  // priority
                Text(r, 407, 20, l.Alt != "" ? l.Alt : l.Desc);
                Num(r, 427, 6, 0);                  // recipe
                Num(r, 433, 1, 0);                  // print-first
                Num(r, 434, 8, 0);                  // delivery date
                Num(r, 442, 6, 0);                  // delivery time
                Num(r, 448, 6, 0);                  // prep time
                Put(r, 499, "*");
            }
            return r;
        }

        // "CVM002" and one OPERATION_ITEM (1050) structure per record; the station converts each
        // into a CVMHYB record (ConvertTTLVCVM002_to_CVMHYB), so the same values as Record() go in.
        static byte[] Cvm002(List<Line> lines)
        {
            List<byte> message = new List<byte>(Encoding.ASCII.GetBytes("CVM002"));
            foreach (Line l in lines)
            {
                Settings s = l.S;
                message.AddRange(Structure(1050,
                    El(1001, (byte)s.Workstation),
                    El(1002, (short)s.TableOrOrder),
                    El(1003, (short)s.Order),
                    El(1004, 0L),                   // speed ID
                    El(1005, s.Date),
                    El(1006, s.Time),
                    El(1007, (byte)s.Menu),
                    El(1008, (byte)0),              // key options
                    El(1009, (byte)(s.Channels[0] % 10)),
                    El(1010, (byte)s.Info),
                    El(1011, (byte)(l.Type - '0')),
                    El(1012, (short)s.Color),
                    El(1013, (short)l.Qty),
                    El(1014, l.Desc),
                    El(1015, l.Alt.Length > 8 ? l.Alt.Substring(0, 8) : l.Alt),
                    El(1016, l.Price),
                    El(1017, 0L),                   // taxes
                    El(1018, 0L),                   // coupon
                    El(1019, 0L),                   // discount
                    El(1020, l.Total),
                    El(1021, (byte)s.Sequence),
                    El(1022, s.Revenue),
                    El(1023, s.Mode),
                    El(1025, 0L),                   // item ID
                    El(1026, 0L),                   // alt item ID
                    El(1027, (byte)0),              // department
                    El(1028, (byte)0),              // category
                    El(1029, (byte)0),              // line
                    El(1030, s.Server),
                    El(1031, (short)0),             // waiter number
                    El(1032, (short)s.Course),
                    El(1033, (short)0),             // parent item
                    El(1034, (short)l.Seq),
                    Structure(1035,
                        El(1036, s.Customer),
                        El(1037, (short)s.Seat),
                        El(1038, ""),               // phone
                        El(1039, ""),               // address
                        El(1040, ""),               // city
                        El(1041, "")),              // state
                    El(1051, (short)0),             // priority
                    El(1052, l.Alt),                // blank: the station uses the long description
                    El(1053, (short)0),             // recipe
                    El(1054, (byte)0),              // print-first
                    El(1055, "000000")));           // prep time
            }
            return message.ToArray();
        }

        static byte[] El(int id, byte value) { TTlvMessage<int> m = new TTlvMessage<int> { Identifier = id }; m.SetContent(value); return m.ToByteArray(); }
        static byte[] El(int id, short value) { TTlvMessage<int> m = new TTlvMessage<int> { Identifier = id }; m.SetContent(value); return m.ToByteArray(); }
        static byte[] El(int id, long value) { TTlvMessage<int> m = new TTlvMessage<int> { Identifier = id }; m.SetContent(value); return m.ToByteArray(); }
        static byte[] El(int id, string value) { TTlvMessage<int> m = new TTlvMessage<int> { Identifier = id }; m.SetContent(value); return m.ToByteArray(); }

        static byte[] Structure(int id, params byte[][] elements)
        {
            TTlvMessage<int> m = new TTlvMessage<int> { Identifier = id };
            m.SetContent(elements.SelectMany(e => e).ToArray());
            return m.ToByteArray();
        }

        // Signed amount in cents, as the station writes it: "+001250", "-000650".
        static string Money(long cents) { return (cents < 0 ? "-" : "+") + Math.Abs(cents).ToString().PadLeft(6, '0'); }

        static void Num(byte[] r, int at, int width, long value) { Put(r, at, value.ToString().PadLeft(width, '0')); }
        static void Text(byte[] r, int at, int width, string value) { Put(r, at, value.PadRight(width).Substring(0, width)); }
        static void Put(byte[] r, int at, string value) { Encoding.ASCII.GetBytes(value, 0, value.Length, r, at); }
    }
}
