/*
 * Receives UDP datagrams on a background thread, answers each one with a fixed acknowledgement,
 * and queues each as a buffer whose byte 49 holds the received length. ParsePacketToRawData_UP700
 * takes such buffers laid end to end in 50-byte slots. It gathers the lines per register in
 * CVM.SharpRegisterBuffer, rewrites the port flags in byte 43, and copies new lines into the
 * shared CVM.Orders list, setting RawDataChanged. ParseRawDataToRawItems_UP700 later rebuilds one
 * order's display items, colours, cook states and sort priorities from those stored lines and
 * clears that flag. Start must run before Interrupt, because Interrupt uses the mutex that Start
 * creates.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace TORNEREL
{
    public class sharpUDPCom
    {
        /// <summary>
        /// Set by Interrupt and read by the reception loop before each receive; once it is true the
        /// loop ends after the current iteration.
        /// </summary>
        private bool m_bInterrupt;
        private int m_nPort;
        /// <summary>
        /// Size of each receive buffer. The default of 50 matches the slot size that
        /// ParsePacketToRawData_UP700 steps through, and index 49 of each buffer carries the
        /// length.
        /// </summary>
        private int m_nBufferSize;
        private Socket m_ListeningSocket;
        private Thread m_ListenerThread;
        /// <summary>
        /// Created in Start and held while the listener thread starts and while Interrupt clears
        /// the socket field, so those two steps do not overlap.
        /// </summary>
        private System.Threading.Mutex m_WorkMutex;
        /// <summary>
        /// Static, so it is one flag for every instance: the last Start sets it true and any
        /// reception loop that exits sets it false.
        /// </summary>
        private static bool m_bThreadRunning;
        private Queue m_UDPForwardQueue;
        private System.IO.MemoryStream m_UDPMemStream;

        /// <summary>
        /// Only stores settings and creates the queue; no socket is opened until Start is called.
        /// </summary>
        public sharpUDPCom(int port)
        {
            this.m_bInterrupt = false;
            this.m_nPort = port;
            this.m_nBufferSize = 50;
            sharpUDPCom.m_bThreadRunning = false;
            m_UDPForwardQueue = new Queue();
            m_UDPMemStream = new System.IO.MemoryStream();
        }

        /// <summary>
        /// Receive buffers go into this queue under its SyncRoot lock, and consumers must take that
        /// same lock. Replacing the queue through the setter redirects later enqueues, because the
        /// thread reads the field each time.
        /// </summary>
        public Queue UDPForwardQueue
        {
            get
            {
                return m_UDPForwardQueue;
            }
            set
            {
                m_UDPForwardQueue = value;
            }
        }

        public int Port
        {
            get
            {
                return m_nPort;
            }
            set
            {
                // Values outside 1..65535 are silently ignored and the old port stays. A change
                // only takes effect at the next Start, since the bind happens there.
                if (value > 0 & value < 65536)
                {
                    m_nPort = value;
                }
            }
        }

        public int BufferSize
        {
            get
            {
                return m_nBufferSize;
            }
            set
            {
                // Zero or negative values are ignored. The size is read for each new buffer, so a
                // change applies from the next datagram on.
                if (value > 0)
                {
                    m_nBufferSize = value;
                }
            }
        }

        public static bool ThreadRunning
        {
            get
            {
                return sharpUDPCom.m_bThreadRunning;
            }
        }

        public void Start()
        {
            // IPv4 datagram socket bound to every local interface on m_nPort; Bind throws if the
            // port is already in use.
            this.m_ListeningSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_WorkMutex = new System.Threading.Mutex();
            IPEndPoint ipEpLocal = new IPEndPoint(IPAddress.Any, m_nPort);
            this.m_ListeningSocket.Bind(ipEpLocal);
            // The mutex is held while the thread is created and started, so a concurrent Interrupt
            // cannot null the socket field in between.
            m_WorkMutex.WaitOne();
            ThreadStart ts = new ThreadStart(this.Reception);
            this.m_ListenerThread = new Thread(ts);
            this.m_ListenerThread.Start();
            m_WorkMutex.ReleaseMutex();
            sharpUDPCom.m_bThreadRunning = true;
        }

        /// <summary>
        /// Closing the socket makes the blocked ReceiveFrom in Reception throw, which is how the
        /// loop wakes up and sees the stop flag.
        /// </summary>
        public void Interrupt()
        {
            this.m_bInterrupt = true;
            if (this.m_ListeningSocket!=null)
            {
                this.m_ListeningSocket.Close();
            }
            // The field is nulled under the mutex. The reception thread keeps its own copy of the
            // reference, so this does not change the socket it is using.
            m_WorkMutex.WaitOne();
            this.m_ListeningSocket = null;
            m_WorkMutex.ReleaseMutex();
        }

        #region RECEPTION

        private void Reception()
        {
            // Local copy of the socket reference, taken once, so that Interrupt nulling the field
            // does not affect this loop.
            Socket m_TempSocket = this.m_ListeningSocket;
            // Fixed reply sent back to whoever sent each datagram.
            byte[] ack = new byte[7] { 0, 4, 254, 0, 1, 0, 0x03 };
            IPEndPoint ipEpSender = new IPEndPoint(IPAddress.Any, 0);
            // ReceiveFrom fills this with the sender's address, and SendTo then replies to that
            // same endpoint.
            EndPoint tmpRemote = ipEpSender;
            while (!this.m_bInterrupt)
            {
                int nBytesReceived = 0;
                // A fresh buffer is made for every datagram, because the queued array is handed
                // off and must not be reused.
                byte[] dataBytes = new byte[m_nBufferSize];
                try
                {
                    nBytesReceived = m_TempSocket.ReceiveFrom(dataBytes, 0, dataBytes.Length, SocketFlags.None, ref tmpRemote);
                    // The acknowledgement goes out for every datagram received, before the length
                    // is checked.
                    m_TempSocket.SendTo(ack, tmpRemote);
                    if (nBytesReceived > 0)
                    {
                        SharedSubs.LogRawData(BitConverter.ToString(dataBytes,0, nBytesReceived));
                        // Stores the datagram length in the last slot byte so the parser knows how
                        // much of the 50 bytes is real; for a 45-byte datagram, byte 49 becomes
                        // 45.
                        dataBytes[49] = (byte)nBytesReceived;
                        lock (m_UDPForwardQueue.SyncRoot)
                        {
                            m_UDPForwardQueue.Enqueue(dataBytes);
                        }
                    }
                }
                catch (SocketException ex)
                {
                    // This error code is treated as the stop signal and ends the loop; any other
                    // socket error is logged and the loop keeps receiving.
                    if (ex.ErrorCode == 10004)
                    {
                        break;
                    }
                    else
                    {
                        SharedSubs.LogError("sharpUDPCom - Receive Socket Error# - " + ex.ErrorCode.ToString() + " - " + ex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    SharedSubs.LogError("sharpUDPCom - Receive Error - " + ex.ToString());
                }
            }
            // Reached only after the loop ends, either because the stop flag was set or because
            // the break above ran.
            sharpUDPCom.m_bThreadRunning = false;
        }
        #endregion
        #region DataConversion
        /// <summary>
        /// Splits the input into 50-byte slots and processes each as one line of the register that
        /// sent it. Lines build up in that register's buffer until the order has a slot in
        /// CVM.Orders, and are then copied there.
        /// </summary>
        public void ParsePacketToRawData_UP700(byte[] m_databytes)
        {
            // Taken once, before any packet is handled, so the beep decisions below look at
            // whether the list was empty when this call began.
            bool bEmpty = CVM.Orders.IsEmpty;

            // Integer division, so a trailing partial slot is dropped; for example, 150 bytes
            // gives 3 packets.
            int nPacketCount = m_databytes.Length / 50;

            for (int nPacketCounter = 0; nPacketCounter < nPacketCount; nPacketCounter++)
            {
                // The new array's length is the count stored at byte 49 of the slot, so only the
                // received bytes are copied out.
                byte[] dBytes = new byte[m_databytes[(nPacketCounter * 50) + 49]];
                Buffer.BlockCopy(m_databytes, nPacketCounter * 50, dBytes, 0, dBytes.Length);

                UP700Data tempData = new UP700Data(dBytes);
                // Every packet goes to Accuview, whatever its length; only 44- to 46-byte packets
                // go on into order handling.
                CVM.Accuview.Process(dBytes);
                if ((dBytes.Length == 44) | (dBytes.Length == 45) | (dBytes.Length == 46))
                {
                    // Register number decoded from the packet; it selects the per-register order
                    // buffer that this line is added to.
                    int nReg = tempData.IRCtoRegisterBufferNumber;
                    order sharpOrder = CVM.SharpRegisterBuffer[nReg];

                    // Port Redirection:
                    if ((dBytes.Length == 45) | (dBytes.Length == 46)) // only long-type packets
                    {
                        BitArray bits1, bits2;
                        int a;

                        // get local function setting:
                        byte[] btemp = new byte[1];
                        // Byte 43 is treated as eight flag bits: the low three are kept as they
                        // are, and bits 3 to 7 are port flags that get remapped below.
                        btemp[0] = dBytes[43];
                        bits1 = new BitArray(btemp);
                        // Applies only when DriveTerminal is 1..8 and DriveMonitor is 1..5, for
                        // registers numbered below DriveTerminal. When any of bits 3 to 7 is set
                        // (byte value above 7), the packet is also sent to monitor bit
                        // DriveMonitor+2, which is bit 3 to 7.
                        if (CVM.Options.DriveTerminal > 0 & CVM.Options.DriveTerminal < 9)
                        {
                            if (CVM.Options.DriveMonitor > 0 & CVM.Options.DriveMonitor < 6)
                            {
                                if (nReg < CVM.Options.DriveTerminal)
                                {
                                    if (dBytes[43] > 7)
                                    {
                                        bits1.Set(CVM.Options.DriveMonitor + 2, true);
                                    }
                                }
                            }
                        }

                        // add in scanned-in port redirections:
                        bits2 = new BitArray(8);
                        // The three low bits pass through unchanged; only the port bits go through
                        // the redirection table.
                        bits2.Set(0, bits1.Get(0));
                        bits2.Set(1, bits1.Get(1));
                        bits2.Set(2, bits1.Get(2));

                        // Each set port bit a (3..7) is looked up as entry a-2 of the redirection
                        // table, and the result b sets bit b+2. For example, bit 4 set and
                        // CurrentReDir[2] = 5 sets output bit 7.
                        for (a = 3; a < bits1.Length; a++)
                        {
                            if (bits1.Get(a))
                            {
                                int b = CVM.ReDirTable.CurrentReDir[a - 2];
                                bits2.Set(b + 2, true);
                            }
                        }

                        // Packs the eight bits back into one byte at index 43. The order checks
                        // further down and ParseRawDataToRawItems_UP700 both read this rewritten
                        // value.
                        bits2.CopyTo(dBytes, 43);

                    }

                    // Byte 7 chooses how the register's order state changes; the comments on each
                    // case give the line kinds.
                    switch (dBytes[7])
                    {
                        case 83: // start line
                            // A new start line closes the register's previous order in the shared
                            // list if it was still Started, so an order whose completion line was
                            // never received does not stay open.
                            if (sharpOrder.OrderPointer > -1)
                            {
                                if (CVM.Orders[sharpOrder.OrderPointer].OrderStatus == ordStatus.Started)
                                {
                                    CVM.Orders[sharpOrder.OrderPointer].OrderStatus = ordStatus.Complete;
                                    CVM.Orders[sharpOrder.OrderPointer].LocalTimeCompleted = System.DateTime.Now;
                                }
                            }
                            sharpOrder.OrderStatus = ordStatus.Empty;
                            // The count goes to -1 so that the increment after the switch stores
                            // this start line at index 0. A pointer of -1 means the register is
                            // not yet tied to a shared order.
                            sharpOrder.RawDataCount = -1;
                            sharpOrder.OrderPointer = -1;
                            sharpOrder.LocalTimeStarted = new DateTime();
                            sharpOrder.LocalTimeCompleted = new DateTime();
                            sharpOrder.POSTimeStarted = new DateTime();
                            sharpOrder.OrderStatus = ordStatus.Started;
                            sharpOrder.LocalTimeStarted = System.DateTime.Now;
                            break;
                        case 69: // completion line
                            // Marks both the shared order and the register buffer as complete. The
                            // completion line itself is still stored and copied below.
                            if (sharpOrder.OrderPointer > -1)
                            {
                                CVM.Orders[sharpOrder.OrderPointer].OrderStatus = ordStatus.Complete;
                            }
                            sharpOrder.OrderStatus = ordStatus.Complete;
                            sharpOrder.LocalTimeCompleted = System.DateTime.Now;
                            break;
                        default: // item line or order number line
                            // Order and table numbers are captured, and a shared slot chosen, only
                            // while the register has no shared order yet; later lines skip this
                            // block.
                            if (sharpOrder.OrderPointer == -1)
                            {
                                if (tempData.LineType == UP700LineType.OrderNumberLine)
                                {
                                    // Padded to five characters so that numbers compare the same
                                    // way as stored ones; for example, "42" becomes "00042".
                                    sharpOrder.OrderNumber = (tempData.OrderNumber).PadLeft(5, '0');
                                }
                                if (tempData.LineType == UP700LineType.TableNumberLine)
                                {
                                    sharpOrder.OrderNumber = tempData.TableNumber.PadLeft(5, '0');
                                }
                                // Only long packets carry the byte-43 flags, so only they can
                                // decide that this station takes the order.
                                if ((dBytes.Length == 45) | (dBytes.Length == 46))
                                {
                                    // Called before a slot is chosen, so that room exists for the
                                    // OrderCount increment below.
                                    CVM.Orders.CheckFreeSpace_Sharp();
                                    byte[] btemp = new byte[1];
                                    btemp[0] = dBytes[43];
                                    BitArray bits = new BitArray(btemp);
                                    // The bit checked is FunctionsAs plus 2, so stations line up
                                    // with the port bits 3 and up that were remapped above. When
                                    // it is clear, no shared slot is assigned and the lines stay
                                    // only in the register buffer.
                                    int a = System.Convert.ToInt32(CVM.Options.FunctionsAs) + 2;
                                    if (bits.Get(a))
                                    {
                                        if (CVM.Options.AddToExisting >= EnumAddToExisting.Consolidate)
                                        {
                                            int b;
                                            // Searches from the newest order down to index 0 for
                                            // one with status 2 to 4 and the same number. The
                                            // first match is reused, and its RawDataCount is taken
                                            // over, so the current line is added right after that
                                            // order's existing lines. The register's earlier lines
                                            // are not copied into it.
                                            for (b = CVM.Orders.OrderCount; b > -1; b--)
                                            {
                                                if (((int)CVM.Orders[b].OrderStatus >= 2) & ((int)CVM.Orders[b].OrderStatus <= 4))
                                                {
                                                    if (CVM.Orders[b].OrderNumber == sharpOrder.OrderNumber)
                                                    {
                                                        sharpOrder.OrderPointer = b;
                                                        sharpOrder.OrderStatus = ordStatus.Started;
                                                        sharpOrder.RawDataCount = CVM.Orders[b].RawDataCount;
                                                        sharpOrder.LocalTimeStarted = CVM.Orders[b].LocalTimeStarted;
                                                        sharpOrder.LocalTimeCompleted = new DateTime();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // When no existing order matched, or consolidation is off,
                                        // a new order slot at the end of the list is used.
                                        if (sharpOrder.OrderPointer == -1)
                                        {
                                            CVM.Orders.OrderCount++;
                                            sharpOrder.OrderPointer = CVM.Orders.OrderCount;
                                        }
                                    }
                                }
                            }
                            sharpOrder.OrderStatus = ordStatus.Started;
                            break;
                    }
                    // Every handled line, including start and completion lines, is added to the
                    // register buffer at the next index.
                    sharpOrder.RawDataCount++;
                    sharpOrder.RawData[sharpOrder.RawDataCount] = new byte[dBytes.Length];
                    Buffer.BlockCopy(dBytes, 0, sharpOrder.RawData[sharpOrder.RawDataCount], 0, dBytes.Length);
                    // POS time is used to set the system clock only when neither the main nor the
                    // backup utility is connected, and only from register 1.
                    if (!CVM.DetectCVMs.MainUtility.Connected & !CVM.DetectCVMs.BackupUtility.Connected)
                    {
                        if (nReg == 1)
                        {
                            if (tempData.LineType == UP700LineType.StartLine)
                            {
                                // The start line gives only the date; the time is set to noon
                                // until an order-number line supplies hour and minute.
                                sharpOrder.POSTimeStarted = new DateTime(tempData.DateYear, tempData.DateMonth, tempData.DateDay, 12, 00, 00);
                            }
                            if (tempData.LineType == UP700LineType.OrderNumberLine)
                            {
                                DateTime dt1;
                                TimeSpan tsMax = new TimeSpan(0, 2, 0);
                                // Combines the POS date, the POS hour and minute, and the local
                                // second. If that differs from now by more than two minutes in
                                // either direction, the clock is set. For example, local 10:05:30
                                // and POS 10:02 give 10:02:30, a three-minute gap, so the clock is
                                // reset.
                                dt1 = new DateTime(sharpOrder.POSTimeStarted.Year, sharpOrder.POSTimeStarted.Month, sharpOrder.POSTimeStarted.Day, tempData.TimeHour, tempData.TimeMinute, DateTime.Now.Second);
                                TimeSpan tsActual = DateTime.Now.Subtract(dt1);
                                tsActual = tsActual.Duration();
                                if (tsActual > tsMax)
                                {
                                    API_SystemTime.SetDateTime(dt1);
                                }
                            }
                        }
                    }
                    if (sharpOrder.OrderPointer > -1)
                    {
                        // Only lines past the shared order's current count are copied, so repeated
                        // calls never duplicate lines. A start index of 0 means the shared order
                        // had no lines yet.
                        int nStartLine = CVM.Orders[sharpOrder.OrderPointer].RawDataCount + 1;
                        CVM.Orders[sharpOrder.OrderPointer].RawDataCount = sharpOrder.RawDataCount;
                        // Signals that the raw lines have changed; ParseRawDataToRawItems_UP700
                        // clears this after rebuilding the items.
                        CVM.Orders[sharpOrder.OrderPointer].RawDataChanged = true;
                        CVM.Orders[sharpOrder.OrderPointer].OrderStatus = sharpOrder.OrderStatus;
                        CVM.Orders[sharpOrder.OrderPointer].RawDataType = "SharpUP700";
                        CVM.Orders[sharpOrder.OrderPointer].LocalTimeStarted = sharpOrder.LocalTimeStarted;
                        CVM.Orders[sharpOrder.OrderPointer].LocalTimeCompleted = sharpOrder.LocalTimeCompleted;

                        for (int i = nStartLine; i <= sharpOrder.RawDataCount; i++)
                        {
                            CVM.Orders[sharpOrder.OrderPointer].RawData[i] = new byte[sharpOrder.RawData[i].Length];
                            Buffer.BlockCopy(sharpOrder.RawData[i], 0, CVM.Orders[sharpOrder.OrderPointer].RawData[i], 0, sharpOrder.RawData[i].Length);
                        }
                        // The new-order beep is only requested when this is the order's first
                        // delivery and the list was empty when the call began.
                        if (nStartLine == 0)
                        {
                            if (bEmpty)
                            {
                                CVM.KeyboardManager.ShortBeep(CVM.Options.EnableBeepOnNewOrder);
                            }
                        }
                        if (sharpOrder.OrderStatus == ordStatus.Complete)
                        {
                            if (bEmpty)
                            {
                                CVM.KeyboardManager.LongBeep(CVM.Options.EnableBeepOnComplete);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds every display item of the order at nIndex from its stored raw lines, starting
        /// from zero items each time. Flags carried from line to line decide which lines belong to
        /// this station and whether the order is a void.
        /// </summary>
        public void ParseRawDataToRawItems_UP700(int nIndex)
        {
            // Priority part of the latest main item, added to each following modifier so that
            // modifiers sort right after their main. It starts at 999 for modifiers that come
            // before any main.
            long priority0 = 999;
            // bTakePane says whether the current item and its name and amount lines are kept.
            // bTakeQuantity says whether the last main was taken, which modifiers inherit.
            bool bTakePane = false;
            bool bTakeQuantity = false;
            bool bVoid = false;

            CVM.Orders[nIndex].RawItemCount = -1;

            CVM.Orders[nIndex].Remark1 = "";
            CVM.Orders[nIndex].Remark2 = "";
            CVM.Orders[nIndex].Remark3 = "";

            // The order number is reset here and filled again by an order-number or table-number
            // line; if neither is present, it stays "00000".
            CVM.Orders[nIndex].OrderNumber = "00000";

            for (int a = 0; a <= CVM.Orders[nIndex].RawDataCount; a++)
            {
                UP700Data tempData = new UP700Data(CVM.Orders[nIndex].RawData[a]);
                switch (tempData.LineType)
                {
                    case UP700LineType.StartLine:
                        CVM.Orders[nIndex].RawDataType = tempData.RawDataType;
                        CVM.Orders[nIndex].OrderType = ordType.Normal;
                        CVM.Orders[nIndex].BreakIn = false;
                        // Keeps the time already stored and replaces only the date with the POS
                        // date from the start line.
                        CVM.Orders[nIndex].POSTimeStarted = new DateTime(tempData.DateYear, tempData.DateMonth, tempData.DateDay, CVM.Orders[nIndex].POSTimeStarted.Hour, CVM.Orders[nIndex].POSTimeStarted.Minute, CVM.Orders[nIndex].POSTimeStarted.Second);
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        CVM.Orders[nIndex].WSDesc = "";
                        CVM.Orders[nIndex].TransmitType = ordTransmitType.RealTime;
                        CVM.Orders[nIndex].SplitPosition = CVM.Options.SplitDefaultPosition;
                        break;
                    case UP700LineType.OrderNumberLine:
                        CVM.Orders[nIndex].OrderNumber = (tempData.OrderNumber).PadLeft(5, '0');
                        CVM.Orders[nIndex].ServerName = tempData.ServerName;
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        // Keeps the date and takes the hour and minute from the line; the seconds
                        // come from the local clock.
                        CVM.Orders[nIndex].POSTimeStarted = new DateTime(CVM.Orders[nIndex].POSTimeStarted.Year, CVM.Orders[nIndex].POSTimeStarted.Month, CVM.Orders[nIndex].POSTimeStarted.Day, tempData.TimeHour, tempData.TimeMinute, System.DateTime.Now.Second);
                        break;
                    case UP700LineType.TableNumberLine:
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        CVM.Orders[nIndex].OrderNumber = tempData.TableNumber.PadLeft(5, '0');
                        break;
                    case UP700LineType.VoidMode:
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        // Once a void-mode line is seen, every later item taken is marked Void and
                        // the total gets a minus sign.
                        bVoid = true;
                        break;
                    case UP700LineType.ItemQtyLine:
                        // A control code above 7 starts a main item. Whether it is taken depends
                        // on this station's bit (FunctionsAs plus 2) in the rewritten byte 43, the
                        // same bit the packet parser uses to choose a slot.
                        if (tempData.ControlCodeByteValue > 7)
                        {
                            byte[] btemp = new byte[1];
                            btemp[0] = tempData.Bytes[43];
                            var FunctionFlags = new BitArray(btemp);
                            var intFn = System.Convert.ToInt32(CVM.Options.FunctionsAs) + 2;
                            if (FunctionFlags.Get(intFn))
                            {
                                bTakePane = true;
                                bTakeQuantity = true;
                            }
                            else
                            {
                                bTakePane = false;
                                bTakeQuantity = false;
                            }
                        }
                        else
                        {
                            // A modifier (code 1 to 7) is taken only when the main before it was
                            // taken; code 0 is never taken.
                            if (bTakeQuantity & tempData.ControlCodeByteValue > 0)
                            {
                                bTakePane = true;
                            }
                            else
                            {
                                bTakePane = false;
                            }
                        }
                        if (bTakePane)
                        {
                            CVM.Orders[nIndex].RawItemCount++;
                            CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = tempData.ItemQuantity;
                            CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = tempData.ItemSign;
                            if (bVoid)
                                CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Void;
                            CVM.Orders[nIndex].RawItemClientNumber[CVM.Orders[nIndex].RawItemCount] = 0;
                            CVM.Orders[nIndex].RawItemCourseNumber[CVM.Orders[nIndex].RawItemCount] = 0;
                            CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                            CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = a;
                            // The destination is the control code as two digits; for example, 9
                            // gives "09".
                            CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = Convert.ToString(tempData.ControlCodeByteValue).PadLeft(2, '0');
                            if (tempData.ControlCodeByteValue > 7)
                            {
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Main;
                            }
                            else
                            {
                                CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Modifier;
                            }
                            Color colItemColor = Color.White; // default
                            // The low three bits of the control code pick the colour; for example,
                            // code 12 gives 12 & 7 = 4, which is Red, on a main item.
                            switch (tempData.ControlCodeByteValue & 7)
                            {
                                case 0: // default
                                    colItemColor = Color.White; // default for mains
                                    if (CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Modifier)
                                    {
                                        colItemColor = Color.Black; // special for modifiers of white main items
                                    }
                                    break;
                                case 1:
                                    colItemColor = Color.Blue;
                                    break;
                                case 2:
                                    colItemColor = Color.Lime;
                                    break;
                                case 3:
                                    colItemColor = Color.Cyan;
                                    break;
                                case 4:
                                    colItemColor = Color.Red;
                                    break;
                                case 5:
                                    colItemColor = Color.Magenta;
                                    break;
                                case 6:
                                    colItemColor = Color.Yellow;
                                    break;
                                case 7:
                                    colItemColor = Color.White;
                                    break;
                                default:
                                    colItemColor = Color.White;
                                    break;
                            }
                            CVM.Orders[nIndex].RawItemColor[CVM.Orders[nIndex].RawItemCount] = colItemColor;
                            if (CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Main
     | CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] == itemType.Combo)
                            {
                                // The cook status is set only when it is still Empty, so a state
                                // already reached on an earlier rebuild is kept.
                                if (CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] == itemSign.Positive)
                                {
                                    if (CVM.Options.EnableFire)
                                    {
                                        if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
                                        {
                                            CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.NotFired;
                                        }
                                    }
                                    else
                                    {
                                        if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
                                        {
                                            CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Fired;
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-positive main items get a state chosen by the station
                                    // function: Bumped on expo stations, Fired on prep stations.
                                    // Other functions leave the status as it is.
                                    if (CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] == itemCookStatus.Empty)
                                    {
                                        switch (CVM.Options.Prod_Function)
                                        {
                                            case enumProdFunction.Expo_1:
                                            case enumProdFunction.MgrExpo_1:
                                            case enumProdFunction.Expo_2:
                                            case enumProdFunction.MgrExpo_2:
                                            case enumProdFunction.Expo_3:
                                            case enumProdFunction.MgrExpo_3:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Bumped;
                                                break;
                                            case enumProdFunction.Prep_1:
                                            case enumProdFunction.Prep_2:
                                            case enumProdFunction.Prep_3:
                                                CVM.Orders[nIndex].RawItemCookStatus[CVM.Orders[nIndex].RawItemCount] = itemCookStatus.Fired;
                                                break;
                                        }
                                    }
                                }
                            }

                            // Set item priorities:
                            long priority1, priority2, priority3, priority4, priority;
                            priority1 = 0;
                            priority2 = 0;
                            priority3 = 0;
                            priority4 = 0;
                            switch (CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount])
                            {
                                case itemType.Main:
                                case itemType.Combo:
                                    priority1 = (long)a * 1000000000;
                                    priority2 = CVM.Orders[nIndex].RawItemCount * 1000000;
                                    priority3 = 0;
                                    priority4 = 0;
                                    priority0 = priority1 + priority2;
                                    break;
                                case itemType.Modifier:
                                    priority1 = priority0;
                                    priority2 = 0;
                                    priority3 = (long)a * 1000;
                                    priority4 = CVM.Orders[nIndex].RawItemCount;
                                    break;
                            }
                            // The 10^12 base keeps every item priority above the zero priority
                            // that end lines get.
                            priority = 1000000000000 + priority1 + priority2 + priority3 + priority4;
                            CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = priority;
                        }
                        break;
                    case UP700LineType.ItemNameLine:
                        // Name and amount lines belong to the last item counted, so they are
                        // stored only when that item was taken.
                        if (bTakePane)
                        {
                            CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                            CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = tempData.ItemDescription;
                            CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = tempData.ItemDescription;
                        }
                        break;
                    case UP700LineType.ItemAmountLine:
                        if (bTakePane)
                        {
                            CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                            CVM.Orders[nIndex].RawItemAmount[CVM.Orders[nIndex].RawItemCount] = tempData.ItemAmount;
                        }
                        break;
                    case UP700LineType.TaxLine:
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        CVM.Orders[nIndex].Tax = tempData.Tax;
                        break;
                    case UP700LineType.TotalLine:
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        CVM.Orders[nIndex].OrderAmount = tempData.Total;
                        if (bVoid)
                            CVM.Orders[nIndex].OrderAmount = "-" + CVM.Orders[nIndex].OrderAmount;
                        break;
                    case UP700LineType.Cancelled:
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        CVM.Orders[nIndex].OrderStatus = ordStatus.Cancelled;
                        break;
                    case UP700LineType.EndLine:
                        // Each end line adds a Bump item with priority 0 that shows the
                        // completed-line caption.
                        CVM.Orders[nIndex].RawItemCount++;
                        CVM.Orders[nIndex].RawItemQty[CVM.Orders[nIndex].RawItemCount] = "0";
                        CVM.Orders[nIndex].RawItemType[CVM.Orders[nIndex].RawItemCount] = itemType.Bump;
                        CVM.Orders[nIndex].RawItemText[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                        CVM.Orders[nIndex].RawItemTextAlt[CVM.Orders[nIndex].RawItemCount] = CVM.Options.Caption_CompletedLine;
                        CVM.Orders[nIndex].RawItemSign[CVM.Orders[nIndex].RawItemCount] = itemSign.Positive;
                        CVM.Orders[nIndex].RawItemDest[CVM.Orders[nIndex].RawItemCount] = "00";
                        CVM.Orders[nIndex].RawItemClientNumber[CVM.Orders[nIndex].RawItemCount] = 0;
                        CVM.Orders[nIndex].RawItemPriority[CVM.Orders[nIndex].RawItemCount] = 0;
                        CVM.Orders[nIndex].RawItem_SourceRawDataLine[CVM.Orders[nIndex].RawItemCount] = a;
                        CVM.Orders[nIndex].WSNumber = tempData.WSNumber;
                        break;
                    case UP700LineType.WhiteSpace:
                        break;
                }
            }
            // For orders still Started, hides the newest main item and its modifiers by lowering
            // RawItemCount. Scanning back stops at a Bump item, which keeps everything up to and
            // including it. For example, items main0, mod1, main2, mod3 give a count of 1.
            if (CVM.Options.OneItemDelay)
            {
                if (CVM.Orders[nIndex].OrderStatus == ordStatus.Started)
                {
                    int foundIndex = CVM.Orders[nIndex].RawItemCount;
                    for (int a = foundIndex; a >= 0; a--)
                    {
                        if (CVM.Orders[nIndex].RawItemType[a] == itemType.Main || CVM.Orders[nIndex].RawItemType[a] == itemType.Combo)
                        {
                            CVM.Orders[nIndex].RawItemCount = a - 1;
                            break;
                        }
                        else if (CVM.Orders[nIndex].RawItemType[a] == itemType.Bump)
                        {
                            CVM.Orders[nIndex].RawItemCount = a;
                            break;
                        }
                    }
                    // Keeps the count at no less than -1, the value that means no items.
                    if (CVM.Orders[nIndex].RawItemCount < 0) CVM.Orders[nIndex].RawItemCount = -1;
                }
            }
            // Marks the raw lines as consumed, so the flag set by the packet parser shows only
            // changes made after this rebuild.
            CVM.Orders[nIndex].RawDataChanged = false;
        }
        #endregion

    }
}
