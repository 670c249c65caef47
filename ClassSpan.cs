/*
 * Coordinates a span display with its neighbouring spans: the connected devices with the same
 * FunctionsAs value whose span letter is one below or one above this display's. A timer polls the
 * shared device table on each pass. It pushes order data to a neighbour that comes online and
 * drops one that goes offline from detection. It also pings the connected neighbours.
 * BuildExcludeList records the order segments that fit on this display's panels and sends them,
 * after the list received from the previous span, to the next span. BuildIncomingExcludeList
 * parses such a list into IncomingExcludeList, and ApplyIncomingExcludeListToIndex filters the
 * orders it names out of an index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace TORNEREL
{
    public class ClassSpan
    {
        /// <summary>
        /// Entries this display excludes for the next span; BuildExcludeList appends to it and
        /// sends it after the incoming entries.
        /// </summary>
        private ExcludeContainer m_ExcludeList;
        /// <summary>
        /// List last received from the previous span. BuildIncomingExcludeList replaces it and
        /// BuildExcludeList forwards it again, so exclusions pile up along the chain of spans.
        /// </summary>
        private ExcludeContainer m_IncomingExcludeList;

        private System.Windows.Forms.Timer m_tSpanMonitorTimer;
        /// <summary>
        /// Last connection states seen for the next and previous neighbours, compared on every pass
        /// to detect changes. Both start true, so a neighbour already online at the first pass gets
        /// no orders push, while one that is offline is handled as just gone offline.
        /// </summary>
        private bool m_bNextSpanState = true;
        /// <summary>
        /// Device-table indices of the neighbours. They start at 0 and keep the last match, because
        /// the search loop only overwrites them when it finds a connected neighbour.
        /// </summary>
        private int m_nNextSpanIndex = 0;
        /// <summary>
        /// Neighbour IPs, empty until a connected neighbour has been found; the offline branches
        /// remove a device from detection only when its IP is known.
        /// </summary>
        private string m_strNextSpanIP = "";
        private bool m_bPrevSpanState = true;
        private int m_nPrevSpanIndex = 0;
        private string m_strPrevSpanIP = "";

        public ClassSpan()
        {
            m_ExcludeList = new ExcludeContainer();
            m_IncomingExcludeList = new ExcludeContainer();
            m_tSpanMonitorTimer = new System.Windows.Forms.Timer();
            m_tSpanMonitorTimer.Interval = 5000;
            m_tSpanMonitorTimer.Tick += new System.EventHandler(m_tSpanMonitorTimer_Tick);
            // Created stopped; at the end of each pass the tick handler itself turns the timer
            // back on.
            m_tSpanMonitorTimer.Enabled = false;
        }



        /// <summary>
        /// On displays with a span letter, finds the connected same-function neighbours, reacts to
        /// changes in their connection state, pings them and sends the detection hello.
        /// </summary>
        private void m_tSpanMonitorTimer_Tick(object sender, EventArgs e)
        {
            // Stopped for the whole pass, so the next 5000 ms interval is counted from the moment
            // this pass finishes.
            m_tSpanMonitorTimer.Enabled = false;
            if (CVM.Options.SpanLetter > 0)
            {
                int nNextSpan = CVM.Options.SpanLetter + 1;
                int nPrevSpan = CVM.Options.SpanLetter - 1;
                // Span letter 1 has no previous span, so its stored previous state is forced to
                // false on each pass.
                if (nPrevSpan == 0) { m_bPrevSpanState = false; }
                // Index 0 of the device table is skipped. Only connected devices with the same
                // FunctionsAs value count, and a later match overwrites an earlier one.
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; ++i)
                {
                    if (CVM.Options.FunctionsAs == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                        {
                            if ((nPrevSpan > 0) && (nPrevSpan == CVM.DetectCVMs.ConnectedDevices[i].SpanLetter))
                            {
                                m_strPrevSpanIP = CVM.DetectCVMs.ConnectedDevices[i].IP;
                                m_nPrevSpanIndex = i;
                            }
                            if (nNextSpan == CVM.DetectCVMs.ConnectedDevices[i].SpanLetter)
                            {
                                m_strNextSpanIP = CVM.DetectCVMs.ConnectedDevices[i].IP;
                                m_nNextSpanIndex = i;
                            }
                        }
                    }
                }

                // Each change of the previous neighbour's state is acted on once, because the
                // stored state is updated before the action.
                if (CVM.DetectCVMs.ConnectedDevices[m_nPrevSpanIndex].Connected != m_bPrevSpanState)
                {
                    m_bPrevSpanState = CVM.DetectCVMs.ConnectedDevices[m_nPrevSpanIndex].Connected;
                    if (m_bPrevSpanState)
                    {
                        // A neighbour that has just come online receives this display's current
                        // orders data.
                        Byte[] BytesData = CVM.Orders.ReadBytes_OrdersDat();
                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[m_nPrevSpanIndex].IP, CONSTANT.PORT_CVMDEVICE, "NewOrdersDatForSpan", BytesData);
                    }
                    else
                    {
                        //if its not the first order screen letters a,...
                        if (m_strPrevSpanIP != "")
                        {
                            CVM.DetectCVMs.ConnectedDevices[m_nPrevSpanIndex].Connected = false;
                            CVM.DetectCVMs.Remove(m_strPrevSpanIP);
                        }
                        // When the previous span drops, both lists are emptied, including the one
                        // built for the next span, and RefreshSpan is sent to this display's own
                        // NetworkIP.
                        this.ExcludeList.Clear();
                        this.IncomingExcludeList.Clear();
                        superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "RefreshSpan", null);
                    }
                }

                // If the next neighbour comes online, it gets the orders data and this display
                // gets a RefreshSpan. If it goes offline, it is only removed from detection and
                // the exclude lists are left as they are.
                if (CVM.DetectCVMs.ConnectedDevices[m_nNextSpanIndex].Connected != m_bNextSpanState)
                {
                    m_bNextSpanState = CVM.DetectCVMs.ConnectedDevices[m_nNextSpanIndex].Connected;
                    if (m_bNextSpanState)
                    {
                        Byte[] BytesData = CVM.Orders.ReadBytes_OrdersDat();
                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[m_nNextSpanIndex].IP, CONSTANT.PORT_CVMDEVICE, "NewOrdersDatForSpan", BytesData);
                        superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "RefreshSpan", null);
                    }
                    else
                    {
                        if (m_strNextSpanIP != "")
                        {
                            CVM.DetectCVMs.ConnectedDevices[m_nNextSpanIndex].Connected = false;
                            CVM.DetectCVMs.Remove(m_strNextSpanIP);
                        }
                    }
                }

                // This runs on every pass, not only on changes: each neighbour still marked
                // connected gets a one-byte SpanDetect message.
                if (CVM.DetectCVMs.ConnectedDevices[m_nPrevSpanIndex].Connected)
                {
                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[m_nPrevSpanIndex].IP, CONSTANT.PORT_CVMDEVICE, "SpanDetect", new byte[1] { 134 });
                }

                if (CVM.DetectCVMs.ConnectedDevices[m_nNextSpanIndex].Connected)
                {
                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[m_nNextSpanIndex].IP, CONSTANT.PORT_CVMDEVICE, "SpanDetect", new byte[1] { 134 });
                }

                // Sent on every pass for span displays, after the neighbour checks.
                CVM.DetectCVMs.SendHello();
            }

            m_tSpanMonitorTimer.Enabled = true;
        }
        /// <summary>
        /// Reports whether the device one span letter below nSpan in the strFuncAs group is
        /// connected; for example, nSpan 3 looks for letter 2. The first matching device decides,
        /// whether it is connected or not. An nSpan of 1 or less, or no match at all, gives false.
        /// </summary>
        public bool PreviousSpanIsOnLine(string strFuncAs, int nSpan)
        {
            bool bOnLine = false;
            if (nSpan > 1)
            {
                int nPrevSpan = nSpan - 1;
                
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; ++i)
                {
                    if (strFuncAs == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
                    {
                        if (nPrevSpan == CVM.DetectCVMs.ConnectedDevices[i].SpanLetter)
                        {
                            if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                            {
                                bOnLine = true;
                                break;
                            }
                            else
                            {
                                bOnLine = false;
                                break;
                            }
                        }
                    }
                }
            }
            return bOnLine;
        }
        /// <summary>
        /// Acts only when a connected next span exists (letter plus one, same FunctionsAs). It then
        /// appends the index entries on this display's NumberOfPanels panels to m_ExcludeList and
        /// sends the incoming list plus its own to that span. Entries are added to whatever the
        /// list already holds; the timer empties it when the previous span goes offline.
        /// </summary>
        public void BuildExcludeList(IndexContainer Index, int NumberOfPanels)
        {
            if (CVM.Options.SpanLetter > 0)
            {
                int nNextSpan = CVM.Options.SpanLetter + 1;
                // "None" means no connected next span was found; the first connected match is
                // used.
                string strNextSpanIP = "None";
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; ++i)
                {
                    if (CVM.Options.FunctionsAs == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
                    {
                        if (nNextSpan == CVM.DetectCVMs.ConnectedDevices[i].SpanLetter)
                        {
                            if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                            {
                                strNextSpanIP = CVM.DetectCVMs.ConnectedDevices[i].IP;
                                break;
                            }
                        }
                    }
                }
                if (strNextSpanIP != "None")
                {
                    int x;
                    // Index.Count is the last valid index, and the walk stops once NumberOfPanels
                    // entries have been taken.
                    for (x = 0; x <= Index.Count; ++x)
                    {
                        if (x >= NumberOfPanels) { break; }
                        // An entry on the last panel that is Continued is not excluded, and
                        // neither is the run of Continued entries just before it. Example: 4
                        // panels, entry 0 not Continued, entries 1 to 3 Continued. At x = 3 the
                        // walk back removes entries 2 and 1 and stops at 0, so only entry 0 stays
                        // from this call.
                        if (x == NumberOfPanels - 1)
                        {
                            if (Index.Entry[x].Continued)
                            {
                                int y;
                                for (y = x - 1; y >=0; --y)
                                {
                                    if (Index.Entry[y].Continued)
                                    {
                                        m_ExcludeList.Count -= 1;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        // Count is advanced before writing because it holds the index of the last
                        // filled slot. Order details are looked up in CVM.Orders through the
                        // entry's OrderPos.
                        m_ExcludeList.Count += 1;
                        m_ExcludeList.Entry[m_ExcludeList.Count].OrderID = CVM.Orders[Index.Entry[x].OrderPos].OrderID;
                        m_ExcludeList.Entry[m_ExcludeList.Count].OrderNumber = CVM.Orders[Index.Entry[x].OrderPos].OrderNumber;
                        m_ExcludeList.Entry[m_ExcludeList.Count].POSTimeStamp = CVM.Orders[Index.Entry[x].OrderPos].POSTimeCompleted;
                        m_ExcludeList.Entry[m_ExcludeList.Count].StartItem = Index.Entry[x].StartItem;
                        m_ExcludeList.Entry[m_ExcludeList.Count].EndItem = Index.Entry[x].EndItem;
                    }

                    MemoryStream ExcludeStream = new MemoryStream();
                    System.IO.BinaryWriter sr = new System.IO.BinaryWriter(ExcludeStream, System.Text.Encoding.UTF8);
                    ExcludeStream.Position = 0;

                    // Incoming entries are written first, then this display's own, so the next
                    // span receives the exclusions of every span before it as well.
                    for (x = 0; x <= m_IncomingExcludeList.Count; ++x) { SerializeEntry(sr, m_IncomingExcludeList.Entry[x]); }
                    for (x = 0; x <= m_ExcludeList.Count; ++x) { SerializeEntry(sr, m_ExcludeList.Entry[x]); }

                  // Nothing is sent when the next span's IP equals this display's own NetworkIP.
                  if (strNextSpanIP != CVM.Options.NetworkIP)  { superTx.Transmit(strNextSpanIP, CONSTANT.PORT_CVMDEVICE, "SpanExcludeList", ExcludeStream.ToArray()); }

                    sr.Close();
                    ExcludeStream.Close();
                }
            }
        }
        /// <summary>
        /// Writes each of the five fields as a name string, then the TypeCode as an Int32, then the
        /// value; BuildIncomingExcludeList reads this same layout. TypeCode's GetHashCode yields
        /// its integer value, which the reader casts back. The timestamp is written as text through
        /// CVM.ConvertDateToString.
        /// </summary>
        private void SerializeEntry(System.IO.BinaryWriter bw, excludeEntryStruct entry)
        {
            bw.Write("OrderID"); bw.Write(System.TypeCode.String.GetHashCode()); bw.Write(entry.OrderID);
            bw.Write("OrderNumber"); bw.Write(System.TypeCode.String.GetHashCode()); bw.Write(entry.OrderNumber);
            bw.Write("POSTimeStamp"); bw.Write(System.TypeCode.String.GetHashCode()); bw.Write(CVM.ConvertDateToString(entry.POSTimeStamp));
            bw.Write("StartItem"); bw.Write(System.TypeCode.Int32.GetHashCode()); bw.Write(entry.StartItem);
            bw.Write("EndItem"); bw.Write(System.TypeCode.Int32.GetHashCode()); bw.Write(entry.EndItem);

        }
        /// <summary>
        /// Replaces IncomingExcludeList with entries parsed from the name, type and value stream
        /// that SerializeEntry writes, reading until the stream ends. Any exception, including the
        /// capacity and type errors thrown here, is logged and ends parsing, and the entries read
        /// so far stay in the list.
        /// </summary>
        public void BuildIncomingExcludeList(Byte[] BytesToDeserialize)
        {
            m_IncomingExcludeList.Clear();
            try
            {
                System.IO.MemoryStream ExcludeStream = new MemoryStream(BytesToDeserialize);
                System.IO.BinaryReader sr = new System.IO.BinaryReader(ExcludeStream, System.Text.Encoding.UTF8);
                ExcludeStream.Position = 0;

                while (ExcludeStream.Position < ExcludeStream.Length)
                {
                    String s1;
                    System.TypeCode tc;
                    s1 = sr.ReadString();
                    tc = (System.TypeCode)sr.ReadInt32();

                    switch (s1)
                    {
                        case "OrderID":
                            // An OrderID record starts a new entry. The check throws once every
                            // slot is used; with 200 slots that happens when Count is already 199.
                            // The other fields fill the entry at Count, so they must follow their
                            // OrderID: a field that comes before any OrderID would index slot -1
                            // and throw into the catch.
                            if (m_IncomingExcludeList.Count + 1 >= m_IncomingExcludeList.Entry.Length)
                            {
                                throw new System.Exception("BuildIncomingExcludeList - Too many entries.");
                            }
                            m_IncomingExcludeList.Count += 1;
                            m_IncomingExcludeList.Entry[m_IncomingExcludeList.Count].OrderID = sr.ReadString(); break;
                        case "OrderNumber":
                            m_IncomingExcludeList.Entry[m_IncomingExcludeList.Count].OrderNumber = sr.ReadString(); break;
                        case "POSTimeStamp":
                            m_IncomingExcludeList.Entry[m_IncomingExcludeList.Count].POSTimeStamp = CVM.ConvertStringToDate(sr.ReadString()); break;
                        case "StartItem":
                            m_IncomingExcludeList.Entry[m_IncomingExcludeList.Count].StartItem = sr.ReadInt32(); break;
                        case "EndItem":
                            m_IncomingExcludeList.Entry[m_IncomingExcludeList.Count].EndItem = sr.ReadInt32(); break;
                        // Unknown field names are passed over by reading a value of the size their
                        // type code implies, which keeps the following fields aligned. Byte and
                        // Char values carry an Int32 length, which CheckPadLength validates first.
                        default:
                            // skip over pad
                            switch (tc)
                            {
                                case System.TypeCode.Boolean: sr.ReadBoolean(); break;
                                case System.TypeCode.Byte: { Int32 n; n = sr.ReadInt32(); CheckPadLength(ExcludeStream, n); sr.ReadBytes(n); } break;
                                case System.TypeCode.Int32: sr.ReadInt32(); break;
                                case System.TypeCode.Int64: sr.ReadInt64(); break;
                                case System.TypeCode.Single: sr.ReadSingle(); break;
                                case System.TypeCode.String: sr.ReadString(); break;
                                case System.TypeCode.UInt16: sr.ReadUInt16(); break;
                                case System.TypeCode.UInt32: sr.ReadUInt32(); break;
                                case System.TypeCode.UInt64: sr.ReadUInt32(); break;
                                case System.TypeCode.SByte: sr.ReadSByte(); break;
                                case System.TypeCode.Char: { Int32 n; n = sr.ReadInt32(); CheckPadLength(ExcludeStream, n); sr.ReadChars(n); } break;
                                case System.TypeCode.DateTime: sr.ReadString(); break;
                                case System.TypeCode.Double: sr.ReadDouble(); break;
                                case System.TypeCode.Int16: sr.ReadInt16(); break;
                                case System.TypeCode.Empty:
                                // Empty, or any type code not listed, cannot be sized, so parsing
                                // stops with an exception.
                                default: throw new System.Exception("BuildIncomingExcludeList - Data type not supported.");
                            }
                            break;
                    }
                }

                sr.Close();
                ExcludeStream.Close();
            }
            catch (System.Exception ex)
            {
                SharedSubs.LogError("Error Reading Incoming Exclude List - " + ex.ToString());
            }
        }
        /// <summary>
        /// Accepts a length only if it is non-negative and no larger than the bytes left in the
        /// stream. Example: at Position 90 of Length 100, n = 10 passes and n = 11 throws.
        /// </summary>
        private static void CheckPadLength(Stream stream, Int32 n)
        {
            if (n < 0 || n > stream.Length - stream.Position)
            {
                throw new System.Exception("BuildIncomingExcludeList - Invalid data length.");
            }
        }
        /// <summary>
        /// Returns a new IndexContainer with only the Index entries whose order is not in
        /// IncomingExcludeList; Index is only read. An order matches on OrderID, OrderNumber and
        /// POSTimeCompleted. With byItem, StartItem and EndItem must match too, so only that
        /// segment is dropped rather than every entry of the order.
        /// </summary>
        public IndexContainer ApplyIncomingExcludeListToIndex(IndexContainer Index, bool byItem)
        {
            int x = -1;
            Boolean bFound = false;
            IndexContainer TempIndex = new IndexContainer();

            for (int i = 0; i <= Index.Count; ++i)
            {
                x = Index.Entry[i].OrderPos;
                bFound = false;
                if (byItem)
                {
                    for (int j = 0; j <= m_IncomingExcludeList.Count; ++j)
                    {
                        if (CVM.Orders[x].OrderID == m_IncomingExcludeList.Entry[j].OrderID)
                        {
                            if (CVM.Orders[x].OrderNumber == m_IncomingExcludeList.Entry[j].OrderNumber)
                            {
                                if (CVM.Orders[x].POSTimeCompleted == m_IncomingExcludeList.Entry[j].POSTimeStamp)
                                {
                                    if (Index.Entry[i].StartItem == m_IncomingExcludeList.Entry[j].StartItem)
                                    {
                                        if (Index.Entry[i].EndItem == m_IncomingExcludeList.Entry[j].EndItem)
                                        {
                                            bFound = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int j = 0; j <= m_IncomingExcludeList.Count; ++j)
                    {
                        if (CVM.Orders[x].OrderID == m_IncomingExcludeList.Entry[j].OrderID)
                        {
                            if (CVM.Orders[x].OrderNumber == m_IncomingExcludeList.Entry[j].OrderNumber)
                            {
                                if (CVM.Orders[x].POSTimeCompleted == m_IncomingExcludeList.Entry[j].POSTimeStamp)
                                {
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                    }
                }			
			
                // Kept entries are appended in their original order.
                if(!bFound)
                {
				 TempIndex.Count += 1;
					 TempIndex.Entry[TempIndex.Count] = Index.Entry[i];
				}
			}
			return TempIndex;
        }

        public ExcludeContainer ExcludeList
        {
            get { return m_ExcludeList; }
        }
        public ExcludeContainer IncomingExcludeList
        {
            get { return m_IncomingExcludeList; }
        }
    }
    /// <summary>
    /// Fixed list of 200 exclude entries in which Count is the index of the last filled slot: -1
    /// means empty, and loops run from 0 to Count inclusive. The Count and Entry setters do no
    /// bounds checks.
    /// </summary>
    public class ExcludeContainer
    {
        int m_nCount;
        int m_nMaxRec = 200;
        excludeEntryStruct[] m_structEntry;

        public ExcludeContainer()
        {
            m_nCount = -1;
            m_structEntry = new excludeEntryStruct[m_nMaxRec];
			// Every slot's OrderID starts as "Empty" rather than null.
			for (Int32 x = 0; x < m_nMaxRec; ++x)
            { m_structEntry[x].OrderID = "Empty"; }
        }
        public void Clear()
        {
            m_nCount = -1;
            // Clear allocates a fresh array instead of wiping the old one, so an array obtained
            // earlier through Entry keeps its contents.
            m_structEntry = new excludeEntryStruct[m_nMaxRec];
            for (Int32 x = 0; x < m_nMaxRec; ++x)
            { m_structEntry[x].OrderID = "Empty"; }
        }
        public Int32 Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }
        public excludeEntryStruct[] Entry
        {
            get { return m_structEntry; }
            set { m_structEntry = value; }
        }
    }
}
