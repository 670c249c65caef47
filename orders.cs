/*
 * Keeps a fixed number of order slots in one array, with m_nOrderCount as the highest used index,
 * and applies holds, bumps, parks, span events and Expo fire, bump and discovery packets to the
 * orders it finds there. Saves go through SerializeToDisk, which restarts a timer so WriteToDisk
 * writes every live order into fixed-size slots of Orders.dat only once the calls stop.
 * DeSerializeFromDisk reads those slots back into array positions 0 upward, and
 * ParseRawDataToRawItems then rebuilds each loaded order's items. When the array is full,
 * CheckFreeSpace shifts every order down one index and drops the oldest, so indexes held elsewhere
 * go stale unless they are adjusted. GetOrderPointerLists turns the slots into index lists for the
 * screen, by order or by item, and refreshes the load counters that Load_Ratio reports.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORNEREL
{
    /// <summary>
    /// Enumeration covers only slots 0 through OrderCount, through OrdersEnumerator. Several
    /// methods below still scan every slot up to Capacity, so they also see slots above OrderCount.
    /// </summary>
    public class orders : IEnumerable
    {

        /// <summary>
        /// Number of slots, fixed at construction; Clear rebuilds the array at this same size.
        /// </summary>
        int m_nMaxOrders;
        /// <summary>
        /// Index of the highest used slot, or -1 when none is used. A new order goes at OrderCount
        /// + 1 once CheckFreeSpace has made room.
        /// </summary>
        int m_nOrderCount;
        /// <summary>
        /// The constructor and Clear fill every slot with a new order object. Unused slots are told
        /// apart from used ones by OrderStatus, not by null.
        /// </summary>
        order[] m_aobjOrders;
        /// <summary>
        /// Delays disk writes so that a burst of changes leads to a single WriteToDisk.
        /// </summary>
        Timer m_tWriteDelayTimer;
        /// <summary>
        /// Bytes per order slot in Orders.dat, so saved order k starts at k times this value.
        /// WriteToDisk and DeSerializeFromDisk both use it, so a file written with one slot size
        /// does not read back correctly with another.
        /// </summary>
        int m_nMaxOrderDiskSize;

        /// <summary>
        /// These load fields are rebuilt by each GetOrderPointerLists call from the orders it puts
        /// on screen, and Load_Ratio adds the first two. The partner fields are only stored and
        /// returned by their properties.
        /// </summary>
        int m_nLoad_OrderCount;
        int m_nLoad_ItemCount;
        List<string> m_strLoad_OrderList;
        int m_nLoad_Ratio_For_Partner;
        List<string> m_strLoad_OrderList_For_Partner;

        /// <summary>
        /// Each call returns a new enumerator that starts before slot 0.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new OrdersEnumerator(this);
        }
        /// <summary>
        /// The constructor picks the write delay and the slot size for the platform, then puts a
        /// new order object in every slot.
        /// </summary>
        public orders(int nNumberOfOrders)
        {

            m_nMaxOrders = nNumberOfOrders;
            m_nOrderCount = -1;
            m_aobjOrders = new order[m_nMaxOrders];
            m_tWriteDelayTimer = new Timer();
            // On Windows CE, slots are 50000 bytes. The write delay is 10000 ms for the first two
            // POS types listed and 1000 ms for the rest. On other platforms, slots are 100000
            // bytes and the delay is 1000 ms.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                m_nMaxOrderDiskSize = 50000;
                switch (CVM.PosType)
                {
                    case posType.MaitreD_2005:
                    case posType.Sharp_UDP:
                        m_tWriteDelayTimer.Interval = 10000;
                        break;
                    case posType.TELBEVEX_Serial:
                    default:
                        m_tWriteDelayTimer.Interval = 1000;
                        break;
                }
            }
            else
            {
                m_tWriteDelayTimer.Interval = 1000;
                m_nMaxOrderDiskSize = 100000;
            }
            // Generic001 is checked after the platform branch, so on any platform it sets the
            // desktop values and overrides the Windows CE ones.
            if (CVM.PosType == posType.Generic001)
            {
                m_tWriteDelayTimer.Interval = 1000;
                m_nMaxOrderDiskSize = 100000;
            }
            // The timer starts off, and only SerializeToDisk turns it on.
            m_tWriteDelayTimer.Tick += new EventHandler(m_tWriteDelayTimer_Tick);
            m_tWriteDelayTimer.Enabled = false;

            m_nLoad_OrderCount = 0;
            m_nLoad_ItemCount = 0;
            m_strLoad_OrderList = new List<string>();
            m_nLoad_Ratio_For_Partner = 0;
            m_strLoad_OrderList_For_Partner = new List<string>();
            for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++)
            {
                m_aobjOrders[nOrdPos] = new order();
            } // ' nOrdpos
        }

        /// <summary>
        /// Disabling the timer first makes the write run once per burst. A Windows Forms timer
        /// raises Tick on the UI thread, so WriteToDisk, including its retry pauses, runs on that
        /// thread.
        /// </summary>
        void m_tWriteDelayTimer_Tick(object sender, EventArgs e)
        {
            m_tWriteDelayTimer.Enabled = false;
            WriteToDisk();
        }


        /// <summary>
        /// The array's own bounds are the only range check, so the index must be 0 to Capacity - 1.
        /// The setter replaces a slot's object, and the shift in CheckFreeSpace relies on this.
        /// </summary>
        public order this[int index]
        {
            get
            {
                return m_aobjOrders[index];
            }
            set
            {
                m_aobjOrders[index] = value;
            }
        }

        /// <summary>
        /// Marks an order as held only if it is not held already and is Started, Complete,
        /// Finalized or Parked. It then schedules a save and redraws the current mode.
        /// GetOrderPointerLists leaves held orders out of the active lists and collects them in
        /// ordersOnHold.
        /// </summary>
        public void AddHold( int nOrdPos) 
        {
            if( !this[nOrdPos].OrderOnHold)
            {
                switch( this[nOrdPos].OrderStatus)
                {
                    case ordStatus.Started:
                    case ordStatus.Complete:
                    case ordStatus.Finalized:
                    case ordStatus.Parked:
                        this[nOrdPos].OrderOnHold = true;
                        SerializeToDisk();
                        CVM.CVMMainForm.CurrentMode.DrawScreen(CVM.CVMMainForm);
                        break;
                }
            }
        }

        /// <summary>
        /// Releases the held, live order with the given number. The check at the top of each pass
        /// ends the scan once one order is released, so when several held orders share the number,
        /// only the lowest index is freed. The loop bound is the capacity of the shared CVM.Orders.
        /// </summary>
        public void RemoveHold(string strOrderNumber)
        {
            bool bFound = false;
            for (int nOrdPos = 0; nOrdPos < CVM.Orders.Capacity; nOrdPos++)
            {
                if (bFound)
                {
                    return;
                }
                if (this[nOrdPos].OrderOnHold)
                {
                    if (this[nOrdPos].OrderNumber == strOrderNumber)
                    {
                        switch (this[nOrdPos].OrderStatus)
                        {
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                                bFound = true;
                                RemoveHold(nOrdPos);
                                break;
                        }
                    }
                }
            }
        }
        public void RemoveHold( int nHoldOrdPos) 
        {
            // Frees a slot first. If the list is full, this can move the held order down one
            // index, so the held order is kept by reference rather than by nHoldOrdPos.
            order objHeldOrder = this[nHoldOrdPos];
            // CheckFreeSpace has to run before OrderCount goes up, because it compares
            // m_nOrderCount + 1 with the capacity to decide whether to shift.
            CheckFreeSpace();
            OrderCount += 1;
            int nNewOrdPos = OrderCount;
            // A clone goes into the new slot because the old slot keeps its own object. If the
            // same object sat in both slots, marking the old slot Invalid below would also hide
            // the released order.
            this[nNewOrdPos] = (order)objHeldOrder.Clone();
            this[nNewOrdPos].OrderOnHold = false;
            // The old slot is marked Invalid rather than removed. It drops out of the screen lists
            // and the next disk write, and every other index stays where it is.
            objHeldOrder.OrderStatus = ordStatus.Invalid;
            objHeldOrder.OrderOnHold = false;
            SerializeToDisk();
            CVM.CVMMainForm.CurrentMode.DrawScreen(CVM.CVMMainForm);
        }

        /// <summary>
        /// Reports 99999 while load balancing is suspended. Otherwise it adds the orders and items
        /// counted by the last GetOrderPointerLists; for example, 3 orders holding 7 items give 10.
        /// The setter ignores its value.
        /// </summary>
        public int Load_Ratio
        {
            get
            {
                if (CVM.Options.SuspendLoadBalancing)
                {
                    return 99999;
                }
                else
                    return m_nLoad_OrderCount + m_nLoad_ItemCount;
            }
            set { }
        }


        /// <summary>
        /// Stored and returned as given; this class never sets it itself.
        /// </summary>
        public int Load_Ratio_For_Partner
        {
            get
            {
                return m_nLoad_Ratio_For_Partner;
            }
            set
            {
                m_nLoad_Ratio_For_Partner = value;
            }
        }
        /// <summary>
        /// Reset to 0 and recounted on every GetOrderPointerLists call, so a value set here lasts
        /// only until the next call.
        /// </summary>
        public int Load_OrderCount
        {
            get
            {
                return m_nLoad_OrderCount;
            }
            set
            {
                m_nLoad_OrderCount = value;
            }
        }
        /// <summary>
        /// Reset to 0 on every GetOrderPointerLists call and rebuilt from menu items in order view,
        /// or from unfired and fired items in item view.
        /// </summary>
        public int Load_ItemCount
        {
            get
            {
                return m_nLoad_ItemCount;
            }
            set
            {
                m_nLoad_ItemCount = value;
            }
        }

        /// <summary>
        /// GetOrderPointerLists clears this list in place and then adds the number of each order it
        /// shows, so a list assigned here is the one that gets cleared.
        /// </summary>
        public List<string> Load_OrderList
        {
            get
            {
                return m_strLoad_OrderList;
            }
            set
            {
                m_strLoad_OrderList = value;
            }
        }


        /// <summary>
        /// The constructor creates this list empty, and this class never adds to it.
        /// </summary>
        public List<string> Load_OrderList_For_Partner
        {
            get
            {
                return m_strLoad_OrderList_For_Partner;
            }
            set
            {
                m_strLoad_OrderList_For_Partner = value;
            }
        }
        /// <summary>
        /// The highest used slot index, so the number of used slots is OrderCount + 1. The setter
        /// does no range check. RemoveHold raises it only after CheckFreeSpace has run.
        /// </summary>
        public int OrderCount
        {
            get
            {
                return m_nOrderCount;
            }
            set
            {
                m_nOrderCount = value;
            }
        }

        /// <summary>
        /// Number of slots, including unused ones above OrderCount.
        /// </summary>
        public int Capacity
        {
            get
            {
                return m_nMaxOrders;
            }
        }

        /// <summary>
        /// Scans slots 0 to OrderCount and stops at the first Started, Complete, Finalized or
        /// Parked order. When OrderCount is -1 the loop does not run and the result is false.
        /// </summary>
        public bool HasActiveOrders
        {
            get
            {
                bool bHas = false;
                for (int i = 0;  !(i > m_nOrderCount) ; i = i + 1) 
                {
                    switch (m_aobjOrders[i].OrderStatus)
                    {
                        case ordStatus.Started:    
                        case ordStatus.Complete:
                        case ordStatus.Finalized:
                        case ordStatus.Parked:
                            bHas = true;
                            break;
                    }
                    if (bHas == true)
                        break;
                } // ' i
                return bHas;
            }
        } // ' hasactiveorders

        /// <summary>
        /// Looks at the orders only when EnableBeepOnBlank is on; otherwise it reports true
        /// whatever the slots hold. It scans the whole capacity and, unlike HasActiveOrders, does
        /// not count Started orders as content.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                bool bIsEmpty = true;
                if (CVM.Options.EnableBeepOnBlank == true)
                {
                    for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos = nOrdPos + 1)
                    {
                        switch (m_aobjOrders[nOrdPos].OrderStatus)
                        {
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                                bIsEmpty = false;
                                break;
                        }
                        if (bIsEmpty == false)
                            break;
                    } // ' nordpos stuff
                }
                return bIsEmpty;
            }
        }

        /// <summary>
        /// Returns the whole of Orders.dat as one array, in the slot layout WriteToDisk produces.
        /// On any exception it logs the error and returns an empty array rather than throwing.
        /// </summary>
        public byte[] ReadBytes_OrdersDat()  // ' I/O function
        {

            byte[] myBytes = new byte[0];
            try
            {
                FileStream fs = new FileStream(CVM.Options.AppPath + "\\Orders.dat", FileMode.OpenOrCreate, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                fs.Position = 0;
                myBytes = br.ReadBytes((int)fs.Length);
                br.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                SharedSubs.LogError(@"Error reading Orders.Data - " + ex.ToString());
            }
            return myBytes;
        }

         /// <summary>
         /// Replaces Orders.dat with exactly the given bytes; FileMode.Create truncates the file
         /// first. The array is not touched, so orders in memory change only when
         /// DeSerializeFromDisk next reads the file, and a scheduled timer write will overwrite
         /// this content.
         /// </summary>
         public void WriteBytes_OrdersDat(byte[] mybytes)  // ' I/O function
         {

            try
            {
                FileStream fs = new FileStream(CVM.Options.AppPath + "\\Orders.dat", FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs);
                fs.Position = 0;
                bw.Write(mybytes);
                bw.Flush();
                bw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                SharedSubs.LogError(@"Error writing Orders.Dat - " + ex.ToString());
            }
        }


        /// <summary>
        /// Schedules a save instead of writing now. Turning the timer off and on restarts its
        /// countdown, so one write happens one interval after the last call. Example with a 1000 ms
        /// interval: calls at 0, 400 and 900 ms produce a single write at about 1900 ms.
        /// </summary>
        public void SerializeToDisk()
        {
            m_tWriteDelayTimer.Enabled = false;
            m_tWriteDelayTimer.Enabled = true;
        }

        /// <summary>
        /// Does nothing unless RetainOrders is on. It tries the write up to three times, 500 ms
        /// apart, logs each exception, and logs a final failure if all three fail.
        /// </summary>
        void WriteToDisk()
        {
            if (CVM.Options.RetainOrders == true)
            {
                for (int nAttempt = 1; nAttempt < 4; nAttempt++)
                {
                    try
                    {
                        // FileMode.Create truncates the file, so it ends after the last order
                        // written and holds only the orders that are live now.
                        FileStream fs = new FileStream(CVM.Options.AppPath + "\\Orders.dat", FileMode.Create);
                        BinaryWriter bw = new BinaryWriter(fs);
                        // Live orders are packed into consecutive file slots in array order, and
                        // all other slots are skipped. After a reload, an order's index can
                        // therefore be lower than before. Example: live orders in slots 0, 3 and 7
                        // go to file slots 0, 1 and 2.
                        int nSerializationPosition = -1;

                        for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++)
                        {
                            switch (m_aobjOrders[nOrdPos].OrderStatus)
                            {
                                case ordStatus.Started:
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    byte[] myBytes = m_aobjOrders[nOrdPos].ToBytes();
                                    // Each slot holds a 4-byte length followed by the order's
                                    // bytes, and the 10-byte margin keeps both inside one slot.
                                    // Example with 50000-byte slots: a 30000-byte order in file
                                    // slot 2 is written from position 100000. An order that is too
                                    // large is logged and left out, and the next order takes its
                                    // slot.
                                    if (myBytes.Length < (m_nMaxOrderDiskSize - 10))
                                    {
                                        nSerializationPosition++;
                                        fs.Position = nSerializationPosition * m_nMaxOrderDiskSize;
                                        bw.Write(myBytes.Length);
                                        bw.Write(myBytes);
                                    }
                                    else
                                    {
                                        SharedSubs.LogError(@"Error Serializing Orders - Order too large");
                                    }
                                    break;
                            } // ' select
                        } // ' nOrdpos
                        bw.Flush();
                        bw.Close();
                        fs.Close();
                        return;
                    }
                    catch (Exception ex)
                    {
                        SharedSubs.LogError(@"Attempt" + nAttempt.ToString() + " Error Serializing Orders - " + ex.ToString());
                    }
                    // Pauses before the next attempt; it is reached only after an exception, since
                    // a successful write returns.
                    System.Threading.Thread.Sleep(500);
                } // ' nattempt
                SharedSubs.LogError(@"Serializing Orders - Failed");
            } // ' if nretain = true
        }

        /// <summary>
        /// Does nothing unless RetainOrders is on. If the file is missing, an empty one is created
        /// first. An empty file yields a count of 0, so the slots and OrderCount are left as they
        /// were.
        /// </summary>
        public void DeSerializeFromDisk()
        {
            if (CVM.Options.RetainOrders == true)
            {
                string strRetainOrderFile = CVM.Options.AppPath + "\\Orders.dat";
                for (int nAttempt = 1; nAttempt < 4; nAttempt++)
                {
                    try
                    {
                        if (File.Exists(strRetainOrderFile) == false)
                        {
                            FileStream fs = new FileStream(strRetainOrderFile, FileMode.Create);
                            fs.Close();
                        }
                        FileInfo fi = new FileInfo(strRetainOrderFile);
 
                        // The slot count rounds up, because the last slot ends right after its
                        // bytes and is shorter than a full slot. Example with 50000-byte slots: a
                        // 100004-byte file holds 2 full slots plus 4 bytes, so 3 orders are read.
                        int nOrderCount = (int)(fi.Length / m_nMaxOrderDiskSize);
                        if ((fi.Length - (nOrderCount * m_nMaxOrderDiskSize)) > 0)
                            nOrderCount++;

                        if (nOrderCount > 0)
                        {
                            using (FileStream fs = new FileStream(strRetainOrderFile, FileMode.Open))
                            {

                            BinaryReader br = new BinaryReader(fs);
                            bool bSuccess = false;
                            for (int n = 0; n < nOrderCount; n++)
                            {

                                // File slot n loads into array slot n, starting from 0. Each read
                                // starts at the slot's 4-byte length and then takes that many
                                // bytes.
                                fs.Position = n * m_nMaxOrderDiskSize;
                                int myCount = br.ReadInt32();
                                bSuccess = m_aobjOrders[n].FromBytes(br.ReadBytes(myCount));
                                if (bSuccess == true)
                                {
                                    // An order saved while Started comes back as Finalized, with
                                    // its completed times copied from its started times, so after
                                    // a restart it shows as a finished order.
                                    if (m_aobjOrders[n].OrderStatus == ordStatus.Started)
                                    {
                                        m_aobjOrders[n].OrderStatus = ordStatus.Finalized;
                                        m_aobjOrders[n].LocalTimeCompleted = m_aobjOrders[n].LocalTimeStarted;
                                        m_aobjOrders[n].POSTimeCompleted = m_aobjOrders[n].POSTimeStarted;
                                    }
                                }
                                else
                                {
                                    // An order whose bytes do not parse is marked Invalid, so it
                                    // is neither shown nor saved again. Its slot still counts
                                    // toward OrderCount.
                                    m_aobjOrders[n].OrderStatus = ordStatus.Invalid;
                                    SharedSubs.LogError(@"Error De-Serializing an order, data invalid.");
                                }
                                // Marking every loaded order as changed makes
                                // ParseRawDataToRawItems below rebuild its items from the raw
                                // data.
                                m_aobjOrders[n].RawDataChanged = true;

                            } // ' nOrdpos
                            br.Close();
                            fs.Close();
                            }
                            // OrderCount becomes the last loaded index; for example, it is 2 after
                            // 3 slots are read.
                            m_nOrderCount = nOrderCount - 1; // ' for zero based array
                            ParseRawDataToRawItems();
                        } // ' if fs exists'
                        return;
                    }
                    catch (Exception ex)
                    {
                        SharedSubs.LogError(@"Attempt" + nAttempt.ToString() + " Error DeSerializing Orders - " + ex.ToString());
                    }
                    System.Threading.Thread.Sleep(500);
                } // ' nattempts
                // After three failed attempts the orders are cleared, which also deletes
                // Orders.dat, and an empty file is created in its place.
                SharedSubs.LogError(@"Error DeSerializing Orders - Failed");
                Clear();
                if (File.Exists(strRetainOrderFile) == false)
                {
                    FileStream fs = new FileStream(strRetainOrderFile, FileMode.Create);
                    fs.Close();
                }
            } // ' if nretain = true
        }

        /// <summary>
        /// Puts a new order in every slot, sets OrderCount to -1, and deletes Orders.dat. The write
        /// timer is not stopped, so a save that is already scheduled still runs afterwards.
        /// </summary>
        public void Clear()
        {
            m_nOrderCount = -1;
            m_aobjOrders = new order[m_nMaxOrders];
            for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++)
            {
                m_aobjOrders[nOrdPos] = new order();
            } // ' nOrdpos
            if (File.Exists(CVM.Options.AppPath + "\\Orders.dat") == true)
            {
                File.Delete(CVM.Options.AppPath + "\\Orders.dat");
            }
        }


        public void CheckFreeSpace_Sharp()
        {
            //Hack due to changes in the Sharp Register buffer and the order index
            if( !(m_nOrderCount + 1 < m_nMaxOrders) )
            {
                // Performs the same shift as CheckFreeSpace; the worked case there applies here.
                for( int nOrdPos = 1;  nOrdPos < m_nMaxOrders;  nOrdPos++ )
                {
                    this[nOrdPos - 1] = this[nOrdPos];
                }
                this[m_nOrderCount] = new order();
                m_nOrderCount--;
                // After the shift every order sits one index lower. The call on
                // CVM.SharpRegisterBuffer follows so that the order pointers it keeps can move
                // down with them.
                CVM.SharpRegisterBuffer.DecrementOrderPointers_SharpOnly();
            }
        }

        /// <summary>
        /// Lowers by one every OrderPointer that is 0 or more, across all slots, used or not; -1 is
        /// left alone. Example: pointers 0, 4 and -1 become -1, 3 and -1.
        /// </summary>
        public void DecrementOrderPointers_SharpOnly()
        {
            for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++)
            {
                if (this[nOrdPos].OrderPointer > -1)
                {
                    this[nOrdPos].OrderPointer -= 1;
                }
            }
        }
        public void CheckFreeSpace()
        {

            //Removes oldest order and adds newest order
            //By moving shifting all the orders back 1, discarding the oldest order.
            if (!(m_nOrderCount + 1 < m_nMaxOrders))
            {
                // The shift happens only when the last slot is in use. Example with capacity 3 and
                // OrderCount 2: slot 1 moves to 0, slot 2 moves to 1, slot 2 gets a new order, and
                // OrderCount drops to 1, so the caller's next order lands in slot 2.
                for (int nOrdPos = 1; nOrdPos < m_nMaxOrders; nOrdPos++)
                {
                    this[nOrdPos - 1] = this[nOrdPos];
                }

                // After the shift, the last two slots hold the same object; putting a new order in
                // the last slot separates them again.
                this[m_nOrderCount] = new order();
                m_nOrderCount -= 1;
            } // ' checkfreespace   
        }

        /// <summary>
        /// Applies a bump or un-bump sent by another station to every slot whose order number, ID
        /// and workstation number all match. No save or redraw happens here.
        /// </summary>
        public void ParseGlobalBumpReceived(byte[] bytesReceived, string packetType)
        {
            if (CVM.Options.ReceiveGlobalBump == false)
            {
                return;
            }
            MemoryStream msNetReturn = new MemoryStream(bytesReceived);
            BinaryReader brNetReturn = new BinaryReader(msNetReturn);
            msNetReturn.Position = 0;
            string strWSNumber = "";
            string strOrderNumber = "";
            string strOrderID = "";
            string strOrderTime = "";
            string strOriginatingDeviceID = "";
            // The packet is a run of BinaryReader strings in name and value pairs. For an unknown
            // name, its value is still read and dropped so the reader stays aligned with the
            // pairs.
            while (msNetReturn.Position < msNetReturn.Length)
            {
                string strField = brNetReturn.ReadString();
                switch (strField)
                {
                    case "WSNumber":
                        strWSNumber = brNetReturn.ReadString();
                        break;
                    case "OrderNumber":
                        strOrderNumber = brNetReturn.ReadString();
                        break;
                    case "OrderID":
                        strOrderID = brNetReturn.ReadString();
                        break;
                    case "OrderTime":
                        strOrderTime = brNetReturn.ReadString();
                        break;
                    case "OriginatingDeviceID":
                        strOriginatingDeviceID = brNetReturn.ReadString();
                        break;
                    default:
                        brNetReturn.ReadString();
                        break;
                }
            }
            brNetReturn.Close();
            msNetReturn.Close();
 
            for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++)
            {
                if (m_aobjOrders[nOrdPos].OrderNumber == strOrderNumber)
                {
                    if (m_aobjOrders[nOrdPos].OrderID == strOrderID)
                    {
                        if (m_aobjOrders[nOrdPos].WSNumber == strWSNumber)
                        {
                            bool bMakeRequestedChange = false;
                            // An empty OrderTime skips the time check. Otherwise the sent time
                            // must fall within the limit of 3, passed to CVM.TimeIsWithinLimits,
                            // of the order's POSTimeCompleted.
                            if (strOrderTime == "" | CVM.TimeIsWithinLimits(strOrderTime, m_aobjOrders[nOrdPos].POSTimeCompleted, 3))
                            {
                                bMakeRequestedChange = true;
                                // With the Custom_Grecque flag on and FunctionsAs "01", a Fired
                                // order refuses the change.
                                if (Custom.Custom_Grecque == true)
                                {
                                    if (CVM.Options.FunctionsAs == "01")
                                    {
                                        if (m_aobjOrders[nOrdPos].OrderCookStatus == ordCookStatus.Fired)
                                        {
                                            bMakeRequestedChange = false;
                                        }
                                    }
                                }
                            }

                            // This check sits outside the time test, so it can only cancel a
                            // change that was already allowed; it never allows one.
                            if (Custom.Custom_ObdaNix_MltDwn)
                            {
                                if (CVM.Options.FunctionsAs == "01")
                                {
                                    if (m_aobjOrders[nOrdPos].OrderCookStatus == ordCookStatus.Fired)
                                    {
                                        bMakeRequestedChange = false;
                                    }
                                }
                            }
                            // With dual cook lines, a Fired order keeps its state on the station
                            // with the lower device ID. Example: this device 2 and sender 5 means
                            // the change is refused; this device 5 and sender 2 means it is
                            // applied.
                            if (CVM.Options.EnableDualCookLine == true)
                            {
                                if (this[nOrdPos].OrderCookStatus == ordCookStatus.Fired)
                                {
                                    int nMyID = Convert.ToInt32(CVM.Options.DeviceID);
                                    int nOriginatingID = Convert.ToInt32(strOriginatingDeviceID);
                                    if (nMyID < nOriginatingID)
                                    {
                                        bMakeRequestedChange = false;
                                    }
                                }
                            }
                            if (bMakeRequestedChange == true)
                            {
                                // A bump moves a Complete, Finalized, Parked or Cancelled order to
                                // Bumped. It stamps every raw item Bumped with one time, which
                                // also becomes the Expo ready time. An un-bump returns any bumped
                                // state to Finalized. Other pairings of packet type and status
                                // change nothing.
                                switch (m_aobjOrders[nOrdPos].OrderStatus)
                                {
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        if (packetType == "GlobalBump")
                                        {
                                            m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Bumped;
                                            m_aobjOrders[nOrdPos].LocalTimeBumped = DateTime.Now;
                                            m_aobjOrders[nOrdPos].OrderSelected = false;
                                            for (int nItmPos = 0; nItmPos < m_aobjOrders[nOrdPos].RawItemCount; nItmPos++)
                                            {
                                                m_aobjOrders[nOrdPos].RawItemCookStatus[nItmPos] = itemCookStatus.Bumped;
                                                m_aobjOrders[nOrdPos].RawItemBumpTime[nItmPos] = m_aobjOrders[nOrdPos].LocalTimeBumped;
                                            }
                                            m_aobjOrders[nOrdPos].Expo_LocalTimeOrderReady = m_aobjOrders[nOrdPos].LocalTimeBumped;
                                        }
                                        break;
                                    case ordStatus.Bumped:
                                    case ordStatus.BumpedParked:
                                    case ordStatus.BumpedCancelled:
                                        if (packetType == "GlobalUnBump")
                                        {
                                            m_aobjOrders[nOrdPos ].OrderStatus = ordStatus.Finalized;
                                        }
                                        break;
                                } // ' select
                            } // ' if ntimechange < global bump time limit                            
                        } // ' if strwsnumber was in orderpos            
                    } // ' if strorderid was in orderpos                    
                } // ' if strordernumber was in orderpos'                    
            } // ' for norderpos'        
        }

        /// <summary>
        /// Reads and matches packets the same way as ParseGlobalBumpReceived, but without the
        /// custom and cook-line checks. Only Complete or Finalized orders park, and only Parked
        /// ones unpark to Finalized; Started, Cancelled and bumped orders are left alone.
        /// </summary>
        public void ParseGlobalParkReceived(byte[] bytesReceived, string packetType)
        {
            if (CVM.Options.ReceiveGlobalPark == false)
            {
                return;
            }
            MemoryStream msNetReturn = new MemoryStream(bytesReceived);
            BinaryReader brNetReturn = new BinaryReader(msNetReturn);
            msNetReturn.Position = 0;
            string strWSNumber = "";
            string strOrderNumber = "";
            string strOrderID = "";
            string strOrderTime = "";

            while (msNetReturn.Position < msNetReturn.Length)
            {
                string strField = brNetReturn.ReadString();
                switch (strField)
                {
                    case "WSNumber":
                        strWSNumber = brNetReturn.ReadString();
                        break;
                    case "OrderNumber":
                        strOrderNumber = brNetReturn.ReadString();
                        break;
                    case "OrderID":
                        strOrderID = brNetReturn.ReadString();
                        break;
                    case "OrderTime":
                        strOrderTime = brNetReturn.ReadString();
                        break;
                    default:
                        brNetReturn.ReadString();
                        break;
                }
            }
            brNetReturn.Close();
            msNetReturn.Close();

            for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++)
            {
                if (m_aobjOrders[nOrdPos].OrderNumber == strOrderNumber)
                {
                    if (m_aobjOrders[nOrdPos].OrderID == strOrderID)
                    {
                        if (m_aobjOrders[nOrdPos].WSNumber == strWSNumber)
                        {
                            if (strOrderTime == "" | CVM.TimeIsWithinLimits(strOrderTime, m_aobjOrders[nOrdPos].POSTimeCompleted, 3))
                            {
                                switch (m_aobjOrders[nOrdPos].OrderStatus)
                                {
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                        if (packetType == "GlobalPark")
                                        {
                                            m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Parked;
                                            m_aobjOrders[nOrdPos].LocalTimeParked = DateTime.Now;
                                        }
                                        break;
                                    case ordStatus.Parked:
                                        if (packetType == "GlobalUnPark")
                                        {
                                            m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Finalized;
                                        }
                                        break;
                                } // ' select
                            } // ' if ntimechange < global bump time limit                            
                        } // ' if strwsnumber was in orderpos            
                    } // ' if strorderid was in orderpos                    
                } // ' if strordernumber was in orderpos'                    
            } // ' for norderpos
        }

        /// <summary>
        /// Runs only when SpanLetter is above 0. It matches on order ID and order number only, not
        /// on workstation, and always applies the time check.
        /// </summary>
        public void ParseSpanEventReceived( byte[] bytesReceived)
        {
            if( CVM.Options.SpanLetter <= 0)
            {
                return;
            }
            MemoryStream msNetReturn = new MemoryStream(bytesReceived);
            BinaryReader brNetReturn = new BinaryReader(msNetReturn);
            msNetReturn.Position = 0;
            // If the packet has no SpanEventType field, the event counts as a bump. StartItem and
            // EndItem stay -1 when absent.
            spanEventType enSpanEventType = spanEventType.SpanOrderBump;
            string strOrderID = "";
            string strOrderNumber = "";
            string strPOSTimeStamp = "";
            int nStartItem = -1;
            int nEndItem = -1;

            while (msNetReturn.Position < msNetReturn.Length)
            {
                string strField = brNetReturn.ReadString();
                switch (strField)
                {
                    case "SpanEventType":
                        // Enum.Parse is case-sensitive here, and a name that is not in
                        // spanEventType throws.
                        enSpanEventType = (spanEventType)Enum.Parse(typeof(spanEventType), brNetReturn.ReadString(), false);
                        break;
                    case "OrderID":
                        strOrderID = brNetReturn.ReadString();
                        break;
                    case "OrderNumber":
                        strOrderNumber = brNetReturn.ReadString();
                        break;
                    case "POSTimeStamp":
                        // The timestamp is reduced to HHmmss, the six-character form that the Expo
                        // packets also compare against POSTimeCompleted.
                        strPOSTimeStamp = CVM.ConvertStringToDate(brNetReturn.ReadString()).ToString("HHmmss");
                        break;
                    case "StartItem":
                        nStartItem = Convert.ToInt32(brNetReturn.ReadString());
                        break;
                    case "EndItem":
                        nEndItem = Convert.ToInt32(brNetReturn.ReadString());
                        break;

                    default:
                        brNetReturn.ReadString();
                        break;
                }
            }
            brNetReturn.Close();
            msNetReturn.Close();

            for( int nOrdPos = 0; nOrdPos < m_nMaxOrders;  nOrdPos ++ )
            {
                if( m_aobjOrders[nOrdPos].OrderID == strOrderID)
                {
                    if( m_aobjOrders[nOrdPos].OrderNumber == strOrderNumber)
                    {
                        if (CVM.TimeIsWithinLimits(strPOSTimeStamp, m_aobjOrders[nOrdPos].POSTimeCompleted, 3))
                        {
                            switch (m_aobjOrders[nOrdPos].OrderStatus)
                            {
                                case ordStatus.Started:
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                case ordStatus.Cancelled:
                                    switch (enSpanEventType)
                                    {
                                        // A span bump also passes this slot and the item range to
                                        // Function_Timing_SendItemFireBump as Timing_ItemBumped.
                                        case spanEventType.SpanOrderBump:
                                            m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Bumped;
                                            m_aobjOrders[nOrdPos].LocalTimeBumped = DateTime.Now;
                                            m_aobjOrders[nOrdPos].OrderSelected = false;
                                            indexEntryStruct myIndex = new indexEntryStruct();
                                            myIndex.OrderPos = nOrdPos;
                                            myIndex.StartItem = nStartItem;
                                            myIndex.EndItem = nEndItem;
                                            CVM.CVMMainForm.Function_Timing_SendItemFireBump(myIndex, "Timing_ItemBumped");
                                            break;
                                        case spanEventType.SpanOrderUnBump:
                                            m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Finalized;
                                            m_aobjOrders[nOrdPos].OrderSelected = false;
                                            break;
                                        case spanEventType.SpanOrderPark:
                                            m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Parked;
                                            m_aobjOrders[nOrdPos].LocalTimeParked = DateTime.Now;
                                            m_aobjOrders[nOrdPos].OrderSelected = false;
                                            break;
                                        case spanEventType.SpanOrderUnPark:
                                            m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Finalized;
                                            m_aobjOrders[nOrdPos].OrderSelected = false;
                                            break;
                                    } // ' select
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On an Expo or MgrExpo station, reads the 21-byte key (workstation 2, order number 5, ID
        /// 8, time 6, in the system default encoding). It returns true at the first matching shown
        /// order, and false when nothing matches or the packet is too short. Other stations return
        /// true without reading the packet.
        /// </summary>
        public bool ProcessOrderFireBumpFromExpoCVM( byte[] dataBytes, string strPacketType, string strSendersIP) {
            bool returnBool = false;
            switch (CVM.Options.Prod_Function) {
                case enumProdFunction.Expo_1:
                case enumProdFunction.MgrExpo_1:
                case enumProdFunction.Expo_2:
                case enumProdFunction.MgrExpo_2:
                case enumProdFunction.Expo_3:
                case enumProdFunction.MgrExpo_3: {
                  if (dataBytes == null || dataBytes.Length < 21) {
                    break;
                  }
                  string strWSNumber = System.Text.Encoding.Default.GetString(dataBytes, 0, 2);
                  string strOrderNumber = System.Text.Encoding.Default.GetString(dataBytes, 2, 5);
                  string strOrderID = System.Text.Encoding.Default.GetString(dataBytes, 7, 8);
                  string strTime = System.Text.Encoding.Default.GetString(dataBytes, 15, 6);
                  for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++) {
                    if (m_aobjOrders[nOrdPos].OrderNumber == strOrderNumber) {
                      if (m_aobjOrders[nOrdPos].OrderID == strOrderID) {
                        if (m_aobjOrders[nOrdPos].WSNumber == strWSNumber) {
                          // An AddToExisting value of 1 or more skips the time check.
                          if ((int)CVM.Options.AddToExisting >= 1 || CVM.TimeIsWithinLimits(strTime, m_aobjOrders[nOrdPos].POSTimeCompleted, 3)) {
                            switch (m_aobjOrders[nOrdPos].OrderStatus) {
                              case ordStatus.Started:
                              case ordStatus.Complete:
                              case ordStatus.Finalized:
                              case ordStatus.Parked:
                              case ordStatus.Cancelled:
                                // Only MgrExpo stations record the change: a bump marks the order
                                // Ready and flags it as bumped by the Expo, and a fire marks it
                                // Fired. A plain Expo only reports the match.
                                if (CVM.Options.Prod_Function == enumProdFunction.MgrExpo_1 | CVM.Options.Prod_Function == enumProdFunction.MgrExpo_2 | CVM.Options.Prod_Function == enumProdFunction.MgrExpo_3) {
                                  if (strPacketType == "Timing_OrderBumped") {
                                    m_aobjOrders[nOrdPos].MgrExpo_BumpRcvdFromExpo = true;
                                    m_aobjOrders[nOrdPos].OrderCookStatus = ordCookStatus.Ready;
                                  }
                                  if (strPacketType == "Timing_OrderFired") {
                                    m_aobjOrders[nOrdPos].OrderCookStatus = ordCookStatus.Fired;
                                  }
                                }
                                return true;
                            } // ' select
                          } // ' if strTime
                        } // ' if wsnumber
                      } // ' if orderid 
                    } // ' if ordernumber
                  } // ' for nOrdPos                
                }
                break;
                default:
                    returnBool = true;
                    break;
            }
            return returnBool;
        } // ' ProcessOrderFireBumpFromExpoCVM

        /// <summary>
        /// Applies an item packet from a Prep display on an Expo. The packet is the 21-byte order
        /// key (workstation 2, order number 5, order ID 8, POS time HHmmss 6) followed by 26 bytes
        /// per Main or Combo item (ID 3, flex sequence 3, text 20), as
        /// Function_Timing_SendItemFireBump and Function_Timing_SendItemDiscovery_ToExpo build it.
        /// Each entry takes one matching item: Timing_ItemFired fires it, or un-fires it when it is
        /// already Fired (the Prep fires a Fired item again to undo it), Timing_ItemBumped bumps it,
        /// and Timing_ItemDiscovery counts it as still on the Prep. The lines after the item take
        /// its status. Returns false when the order, or for a fire or bump every item, is not found.
        /// Non-expo stations always return true.
        /// </summary>
        public bool ProcessItemFireBumpDiscoveryFromPrepCVM(byte[] dataBytes, string strPacketType, string strSendersIP)
        {
            bool returnBool = false;
            switch (CVM.Options.Prod_Function)
            {
                case enumProdFunction.Expo_1:
                case enumProdFunction.MgrExpo_1:
                case enumProdFunction.Expo_2:
                case enumProdFunction.MgrExpo_2:
                case enumProdFunction.Expo_3:
                case enumProdFunction.MgrExpo_3:
                    {
                        if (dataBytes == null || dataBytes.Length < 21)
                        {
                            break;
                        }
                        string strWSNumber = System.Text.Encoding.Default.GetString(dataBytes, 0, 2);
                        string strOrderNumber = System.Text.Encoding.Default.GetString(dataBytes, 2, 5);
                        string strOrderID = System.Text.Encoding.Default.GetString(dataBytes, 7, 8);
                        string strTime = System.Text.Encoding.Default.GetString(dataBytes, 15, 6);
                        for (int nOrdPos = 0; nOrdPos < m_nMaxOrders; nOrdPos++)
                        {
                            order ord = m_aobjOrders[nOrdPos];
                            if (ord.OrderNumber == strOrderNumber && ord.OrderID == strOrderID && ord.WSNumber == strWSNumber)
                            {
                                // Uses the same key match and time rule as
                                // ProcessOrderFireBumpFromExpoCVM. The first matching shown order
                                // handles the whole packet, and its result is returned.
                                if ((int)CVM.Options.AddToExisting >= 1 || CVM.TimeIsWithinLimits(strTime, ord.POSTimeCompleted, 3))
                                {
                                    switch (ord.OrderStatus)
                                    {
                                        case ordStatus.Started:
                                        case ordStatus.Complete:
                                        case ordStatus.Finalized:
                                        case ordStatus.Parked:
                                        case ordStatus.Cancelled:
                                            if (strPacketType == "Timing_ItemDiscovery")
                                            {
                                                // The Prep lists every item it has, so count again;
                                                // the bare order key means the Prep has none.
                                                for (int i = 0; i <= ord.RawItemCount; i++)
                                                {
                                                    ord.RawItem_PrepCount[i] = 0;
                                                }
                                                returnBool = true;
                                            }
                                            DateTime dtNow = DateTime.Now;
                                            // Entries start right after the key and are 26 bytes
                                            // each; a trailing piece shorter than 26 bytes is
                                            // ignored. Example: a 73-byte packet gives entries at
                                            // 21 and 47.
                                            for (int nEntry = 21; nEntry + 26 <= dataBytes.Length; nEntry += 26)
                                            {
                                                string strEntry = System.Text.Encoding.Default.GetString(dataBytes, nEntry, 26);
                                                for (int i = 0; i <= ord.RawItemCount; i++)
                                                {
                                                    if (ord.RawItemType[i] != itemType.Main && ord.RawItemType[i] != itemType.Combo)
                                                    {
                                                        continue;
                                                    }
                                                    // The item's key is rebuilt the way the Prep sends
                                                    // it, with ID and flex sequence zero-padded to 3 and
                                                    // text space-padded to 20. Example: ID 7, sequence 2
                                                    // and text Soup give 007002, then Soup and 16
                                                    // spaces.
                                                    if (ord.RawItemID[i].PadLeft(3, '0') + ord.RawItemFlexSequenceNumber[i].ToString().PadLeft(3, '0') + ord.RawItemText[i].PadRight(20, ' ') != strEntry)
                                                    {
                                                        continue;
                                                    }
                                                    // Each entry takes only the first item that both
                                                    // matches and can change, so two identical items
                                                    // need two entries. For discovery, the count going
                                                    // from 0 to 1 sends the second identical entry on to
                                                    // the next item.
                                                    bool bTaken = false;
                                                    switch (strPacketType)
                                                    {
                                                        case "Timing_ItemFired":
                                                            if (ord.RawItemCookStatus[i] == itemCookStatus.Fired)
                                                            {
                                                                ord.RawItemCookStatus[i] = itemCookStatus.NotFired;
                                                                bTaken = true;
                                                            }
                                                            else if (ord.RawItemCookStatus[i] != itemCookStatus.Bumped)
                                                            {
                                                                ord.RawItemCookStatus[i] = itemCookStatus.Fired;
                                                                ord.RawItemStartTime[i] = dtNow;
                                                                bTaken = true;
                                                            }
                                                            break;
                                                        case "Timing_ItemBumped":
                                                            if (ord.RawItemCookStatus[i] != itemCookStatus.Bumped)
                                                            {
                                                                ord.RawItemCookStatus[i] = itemCookStatus.Bumped;
                                                                ord.RawItemBumpTime[i] = dtNow;
                                                                bTaken = true;
                                                            }
                                                            break;
                                                        case "Timing_ItemDiscovery":
                                                            if (ord.RawItem_PrepCount[i] == 0)
                                                            {
                                                                ord.RawItem_PrepCount[i]++;
                                                                bTaken = true;
                                                            }
                                                            break;
                                                    }
                                                    if (bTaken)
                                                    {
                                                        if (strPacketType != "Timing_ItemDiscovery")
                                                        {
                                                            // The lines after the item (its mods) follow it
                                                            for (int j = i + 1; j <= ord.RawItemCount; j++)
                                                            {
                                                                if (ord.RawItemType[j] == itemType.Main || ord.RawItemType[j] == itemType.Combo)
                                                                {
                                                                    break;
                                                                }
                                                                ord.RawItemCookStatus[j] = ord.RawItemCookStatus[i];
                                                            }
                                                        }
                                                        returnBool = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            // After discovery, every Main and Combo item is reset
                                            // from the counts: counted items become NotFired and
                                            // uncounted ones Bumped.
                                            if (strPacketType == "Timing_ItemDiscovery")
                                            {
                                                OnExpo_UpdateItemsWithPrepScreenDiscovery(nOrdPos);
                                            }
                                            if (returnBool)
                                            {
                                                // The order is reformatted with the current priority
                                                // and consolidation options only when something
                                                // changed.
                                                ord.FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                            }
                                            return returnBool;
                                    }
                                }
                            }
                        }
                    }
                    break;
                default:
                    returnBool = true;
                    break;
            }
            return returnBool;
        } // ' ProcessItemFireBumpDiscoveryFromPrepCVM

        /// <summary>
        /// Runs after a discovery packet has filled RawItem_PrepCount for slot ordpos of the shared
        /// CVM.Orders. A Main or Combo item still on a Prep goes back to NotFired, and one the Prep
        /// no longer lists becomes Bumped. Every other line takes the status of the Main or Combo
        /// before it, and lines before the first one get Empty. Example: Main counted, mod, Main
        /// not counted, mod gives NotFired, NotFired, Bumped, Bumped.
        /// </summary>
        public void OnExpo_UpdateItemsWithPrepScreenDiscovery( int ordpos) 
        {
            itemCookStatus objCookStatus = itemCookStatus.Empty;

            for( int i = 0;  i < CVM.Orders[ordpos].RawItemCount;  i++ )
            {
                if( CVM.Orders[ordpos].RawItemType[i] == itemType.Combo || CVM.Orders[ordpos].RawItemType[i] == itemType.Main )
                {
                    if( CVM.Orders[ordpos].RawItem_PrepCount[i] > 0 )
                    {
                        CVM.Orders[ordpos].RawItemCookStatus[i] = itemCookStatus.NotFired;
                        objCookStatus = itemCookStatus.NotFired;
                    }else
                    {
                        CVM.Orders[ordpos].RawItemCookStatus[i] = itemCookStatus.Bumped;
                        objCookStatus = itemCookStatus.Bumped;
                    } // ' if rawprepcoutn
                }else
                {
                    CVM.Orders[ordpos].RawItemCookStatus[i] = objCookStatus;
                }
            } // ' for i
        }

        /// <summary>
        /// For slots 0 to OrderCount with RawDataChanged set, rebuilds the items with the parser
        /// for the order's RawDataType, formats the order and clears the flag, so later calls skip
        /// it until the raw data changes again. CVM002, MDVer8 and any unlisted type are not parsed
        /// but are still formatted.
        /// </summary>
        public void ParseRawDataToRawItems()
        {

            for (int nOrdPos = 0;  !(nOrdPos > m_nOrderCount); nOrdPos++)
            {
                if (m_aobjOrders[nOrdPos].RawDataChanged == true)
                {
                    switch (m_aobjOrders[nOrdPos].RawDataType)
                    {
                        case "GEN001":
                            CVM.Md2005TCPCom.ParseRawDataToRawItems_GENERIC(nOrdPos);
                            break;
                        case "CVM002":
                            break;


                        case "CVMIMD":
                        case "CVM001":
                        case "CVMHYB":
                            CVM.Md2005TCPCom.ParseRawDataToRawItems_MD2005(nOrdPos);
                            break;

                        case "MDVer8":
                            break;

                        case "SharpUP700": 
                            CVM.SharpUDPCom.ParseRawDataToRawItems_UP700(nOrdPos);
                            break;
                        case "TELBEVEX402":
                                CVM.Md2005TCPCom.ParseRawDataToRawItems_TELBEVEX402(nOrdPos);
                            break;

                    } // ' select
                    

                    m_aobjOrders[nOrdPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                    
                    m_aobjOrders[nOrdPos].RawDataChanged = false;

                    // With the Custom_ObdaNix_MltDwn flag, an order left with no items is marked
                    // Invalid. When FunctionsAs is "01", the order is first forwarded to whichever
                    // of the ForwardOnFire and ForwardOnBump targets is not 0.
                    if (Custom.Custom_ObdaNix_MltDwn)
                    {
                        if (CVM.Options.FunctionsAs == "01")
                        {
                            if (m_aobjOrders[nOrdPos].ItemCount == 0)
                            {
                                if (CVM.Options.ForwardOnFire != 0)
                                {
                                    CVM.CVMMainForm.Function_ForwardOrderToCVM(nOrdPos, CVM.Options.ForwardOnFire);
                                }
                                if (CVM.Options.ForwardOnBump != 0)
                                {
                                    CVM.CVMMainForm.Function_ForwardOrderToCVM(nOrdPos, CVM.Options.ForwardOnBump);
                                }
                                m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Invalid;
                            }
                        }
                        else
                        {
                            if (m_aobjOrders[nOrdPos].ItemCount == 0)
                            {
                                m_aobjOrders[nOrdPos].OrderStatus = ordStatus.Invalid;
                            }
                        }
                    }

                } // ' nEnt
            }
        } // Parse
        /// <summary>
        /// Reformats slots 0 to OrderCount with the current PrioritizeBy and ConsolidateBy options.
        /// </summary>
        public void FormatAllOrders()
        {

            for (int nOrdPos = 0;  !(nOrdPos > m_nOrderCount) ; nOrdPos++)
            {
                m_aobjOrders[nOrdPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
            }
               
        }

        public  orderpointerlist GetOrderPointerLists(IndexBy indexBy, IndexSearchParameter searchParam) 
         //search param needed extra info for carving out screen/line views
         {

            // In demo mode, outside the regression-test build, an OrderCount of 25 or more clears
            // retained orders, shows the thank-you message and calls CVM.Close.
            if (CVM.DemoMode == true & Custom.Custom_RegressionTestVersion == false)
            {
                if (OrderCount >= 25)
                {
                    if (CVM.Options.RetainOrders == true)
                    {
                        CVM.Orders.Clear();
                    }
                    if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed)
                    {
                        CVM.CVMMessageBox = new MessageBoxForm();
                    }
                    CVM.CVMMessageBox.ShowMessage("KDS", CVM.Options.Caption_Error_DemoThankYou, 200, null);
                    CVM.Close();
                }
            }
            orderpointerlist returnIndex = new orderpointerlist();

            // The load counters restart from zero on every call, so afterwards they describe only
            // the orders put in the lists this time.
            m_nLoad_OrderCount = 0;
            m_nLoad_ItemCount = 0;
            m_strLoad_OrderList.Clear();
            switch (indexBy)
            {
                case IndexBy.Order:
                    // In order view, each of the two bins (matching the split parameter or not)
                    // has three lists: front-of-page active orders, other active orders and bumped
                    // orders. Held orders go into one shared list whichever bin they fall in.
                    // Counts start at -1 and hold the last used index.
                    int[] nMatchingActive = new int[m_nMaxOrders];
                    int nMatchingActiveTailCount = -1;
                    int[] nMatchingActiveIndexes = new int[m_nMaxOrders];
                    int nMatchingActiveCount = -1;
                    int[] nMatchingBumpedIndexes = new int[m_nMaxOrders];
                    int nMatchingBumpedCount = -1;

                    int[] nNonMatchingActive = new int[m_nMaxOrders];
                    int nNonMatchingActiveTailCount = -1;
                    int[] nNonMatchingActiveIndexes = new int[m_nMaxOrders];
                    int nNonMatchingActiveCount = -1;
                    int[] nNonMatchingBumpedIndexes = new int[m_nMaxOrders];
                    int nNonMatchingBumpedCount = -1;

                    int[] nOnHold = new int[m_nMaxOrders];
                    int nOnHoldCount = -1;
                    bool bSelectTopBin = true;
                    bool bEnqueueOrder;

                    //for normal kds operation dont worry
                    //but for line view, they activate order status views
                    // the parameter indicates which enum to switch on for normal operations
                    bool bPage1Order;

                    for (int i = 0;  i < CVM.Orders.Capacity; i++) 
                    {
                       bSelectTopBin = false;

                        // bSelectTopBin picks the bin. None puts every order in the matching bin;
                        // the other parameters test workstation number, split position, server,
                        // revenue or mode name, park status or course 1. IndexOf is a substring
                        // test, so a value of 1 also matches inside 12.
                        switch (searchParam)
                        {
                            case IndexSearchParameter.None:
                                bSelectTopBin = true;
                                break;
                            case IndexSearchParameter.ByWSNumber:
                                if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[i].WSNumber.Trim()) >= 0)
                                {
                                    bSelectTopBin = true;
                                }
                                break;
                            case IndexSearchParameter.ByServerConfig:
                                if (CVM.Options.SplitDefaultPosition.ToString().IndexOf(m_aobjOrders[i].SplitPosition.ToString().Trim()) >= 0)
                                {
                                    bSelectTopBin = true;
                                }
                                break;
                            case IndexSearchParameter.ByTextValue:
                                if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[i].ServerName.Trim()) >= 0)
                                {
                                    bSelectTopBin = true;
                                }
                                else if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[i].RevenueName.Trim()) >= 0)
                                {
                                    bSelectTopBin = true;
                                }
                                else if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[i].ModeName.Trim()) >= 0)
                                {
                                    bSelectTopBin = true;
                                }
                                break;
                            case IndexSearchParameter.ByParkStatus:                                
                                if (m_aobjOrders[i].OrderStatus == ordStatus.Parked)
                                {
                                    bSelectTopBin = true;
                                }
                                if (m_aobjOrders[i].OrderStatus == ordStatus.BumpedParked)
                                {
                                    bSelectTopBin = true;
                                }
                                break;
                            case IndexSearchParameter.ByCourse:
                                if (m_aobjOrders[i].ContainsCourse1)
                                {
                                    bSelectTopBin = true;
                                }
                                break;
                        }

                        // With the split default at Bottom the bins swap, so orders that pass the
                        // test go to the non-matching lists.
                        if (searchParam != IndexSearchParameter.None) // ' none = selecting primary screen, not secondary
                        {
                            if (CVM.Options.SplitDefaultPosition == ordSplitPosition.Bottom)
                            {
                                bSelectTopBin = !bSelectTopBin;
                            }
                        }

 
                        switch (this[i].OrderStatus)
                        {
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                // A shown order is left out when its ItemCount is below 0, when it
                                // is Started and DontShowTilComplete is on, when it is Cancelled
                                // and ShowCancelledOrders is off, or when it is held. Held orders
                                // are still recorded in the hold list.
                                bEnqueueOrder = true;
                                if (this[i].ItemCount < 0)
                                {
                                    bEnqueueOrder = false;
                                }
                                if( this[i].OrderStatus == ordStatus.Started && CVM.Options.DontShowTilComplete == true)
                                {
                                    bEnqueueOrder = false;
                                }
                                if (this[i].OrderStatus == ordStatus.Cancelled && CVM.Options.ShowCancelledOrders == false)
                                {
                                    bEnqueueOrder = false;
                                }
                                if (this[i].OrderOnHold == true)
                                {
                                    bEnqueueOrder = false;
                                    nOnHoldCount++;
                                    nOnHold[nOnHoldCount] = i;
                                }
                                if (bEnqueueOrder == true)
                                {
                                    // Only orders that go on screen add to the load counters: one
                                    // for the order plus its MenuItemCount.
                                    m_nLoad_OrderCount = m_nLoad_OrderCount + 1;
                                    m_nLoad_ItemCount = m_nLoad_ItemCount + this[i].MenuItemCount;
                                    m_strLoad_OrderList.Add(this[i].OrderNumber);

                                    bPage1Order = false;
                                    // Break-in orders always go to the front. On an Expo with
                                    // Timing_ShowReadyOrdersFirst, orders whose items are all
                                    // bumped also go to the front.
                                    switch( CVM.Options.Prod_Function)
                                    {
                                        case enumProdFunction.Expo_1:
                                        case enumProdFunction.MgrExpo_1:
                                        case enumProdFunction.Expo_2:
                                        case enumProdFunction.MgrExpo_2:
                                        case enumProdFunction.Expo_3:
                                        case enumProdFunction.MgrExpo_3:
                                            if( CVM.Options.Timing_ShowReadyOrdersFirst == true)
                                            {
                                                bPage1Order = this[i].AllItemsBumped | this[i].BreakIn;
                                            }else
                                            {
                                                bPage1Order = this[i].BreakIn;
                                            }
                                            break;
                                        default:
                                            bPage1Order = this[i].BreakIn;
                                            break;
                                     }
                                    if( bPage1Order )
                                    {
                                        if (bSelectTopBin)
                                        {
                                            nMatchingActiveCount++;
                                            nMatchingActiveIndexes[nMatchingActiveCount] = i;
                                        }
                                        else
                                        {
                                            nNonMatchingActiveCount++;
                                            nNonMatchingActiveIndexes[nNonMatchingActiveCount] = i;
                                        }
                                    }else
                                    {
                                        if (bSelectTopBin)
                                        {
                                            nMatchingActiveTailCount++;
                                            nMatchingActive[nMatchingActiveTailCount] = i;
                                        }
                                        else
                                        {
                                            nNonMatchingActiveTailCount++;
                                            nNonMatchingActive[nNonMatchingActiveTailCount] = i;
                                        }
                                    }
                                } // ' if not onhold
                                break;

                            // Bumped orders are listed only when their ItemCount is 0 or more.
                            // BumpedCancelled orders fall into neither case, so they appear in no
                            // list in this view.
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                                if (this[i].ItemCount > -1)
                                {
                                    if (bSelectTopBin)
                                    {
                                        nMatchingBumpedCount++;
                                        nMatchingBumpedIndexes[nMatchingBumpedCount] = i;
                                    }
                                    else
                                    {
                                        nNonMatchingBumpedCount++;
                                        nNonMatchingBumpedIndexes[nNonMatchingBumpedCount] = i;
                                    }
                                }
                                    break;
                         } // ' select
                    } // ' kententries

 
                    switch( CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            // On an Expo without Prod_SortByTime, only the two front lists are
                            // sorted by Expo_LocalTimeOrderReady, and the other lists keep slot
                            // order. Example: front slots 4 and 1, ready at 10:05 and 10:02,
                            // become 1, 4.
                            if( CVM.Options.Prod_SortByTime == false)
                            {
                                //We need to sort by time after rejiggering for prod view

                                DateTime[] objTimes = new DateTime[(nMatchingActiveCount + 1)];
                                for (int i = 0; i < objTimes.Length; i++)
                                {
                                    objTimes[i] = this[nMatchingActiveIndexes[i]].Expo_LocalTimeOrderReady;
                                }
                                Array.Sort(objTimes, nMatchingActiveIndexes, 0, nMatchingActiveCount + 1);

                                objTimes = new DateTime[(nNonMatchingActiveCount + 1)];
                                for (int i = 0; i < objTimes.Length; i++)
                                {
                                    objTimes[i] = this[nNonMatchingActiveIndexes[i]].Expo_LocalTimeOrderReady;
                                }
                                Array.Sort(objTimes, nNonMatchingActiveIndexes, 0, nNonMatchingActiveCount + 1);
                            }
                            break;
                    }
                    // Each active list is its front part followed by its other part. Example:
                    // front 1, 4 and others 0, 2, 3 give 1, 4, 0, 2, 3.
                    returnIndex.activeMatching = new int[nMatchingActiveCount + 1 + (nMatchingActiveTailCount + 1)];
                    Array.Copy(nMatchingActiveIndexes, 0, returnIndex.activeMatching, 0, nMatchingActiveCount + 1);
                    Array.Copy(nMatchingActive, 0, returnIndex.activeMatching, nMatchingActiveCount + 1, nMatchingActiveTailCount + 1);

                    returnIndex.bumpedMatching = new int[nMatchingBumpedCount + 1];
                    Array.Copy(nMatchingBumpedIndexes, 0, returnIndex.bumpedMatching, 0, nMatchingBumpedCount + 1);
                    Array.Reverse(returnIndex.bumpedMatching);

                    returnIndex.activeNonMatching = new int[nNonMatchingActiveCount + 1 + (nNonMatchingActiveTailCount + 1)];
                    Array.Copy(nNonMatchingActiveIndexes, 0, returnIndex.activeNonMatching, 0, nNonMatchingActiveCount + 1);
                    Array.Copy(nNonMatchingActive, 0, returnIndex.activeNonMatching, nNonMatchingActiveCount + 1, nNonMatchingActiveTailCount + 1);

                    returnIndex.bumpedNonMatching = new int[nNonMatchingBumpedCount + 1];
                    Array.Copy(nNonMatchingBumpedIndexes, 0, returnIndex.bumpedNonMatching, 0, nNonMatchingBumpedCount + 1);                
                    Array.Reverse(returnIndex.bumpedNonMatching);

                    // Held orders are listed in slot order.
                    returnIndex.ordersOnHold = new int[nOnHoldCount + 1];
                    Array.Copy(nOnHold, 0, returnIndex.ordersOnHold, 0, nOnHoldCount + 1);                

                   // '   end index building for kds views


                    DateTime[] dtBumped = new DateTime[returnIndex.bumpedMatching.Length];
                    // The final order of the bumped lists comes from this sort and the reverse
                    // after it: latest LocalTimeBumped first.
                    for (int i = 0; i < returnIndex.bumpedMatching.Length; i++)
                    {
                        dtBumped[i] =
                            this[returnIndex.bumpedMatching[i]].LocalTimeBumped;
                    }
                    Array.Sort(dtBumped, returnIndex.bumpedMatching);
                    Array.Reverse(returnIndex.bumpedMatching);

                    dtBumped = new DateTime[returnIndex.bumpedNonMatching.Length];
                    for (int i = 0; i < returnIndex.bumpedNonMatching.Length; i++)
                    {
                        dtBumped[i] =
                            this[returnIndex.bumpedNonMatching[i]].LocalTimeBumped;
                    }
                    Array.Sort(dtBumped, returnIndex.bumpedNonMatching);
                    Array.Reverse(returnIndex.bumpedNonMatching);


                    break;
 
                //            '=================================================             
                //' I N D E X  by  I T E M
                //'-------------------------------------------------
                case IndexBy.Item:
                    // Room for 10 items per order, or for every item the orders hold when they
                    // hold more.
                    int nItemCapacity = m_nMaxOrders * 10;
                    // Adds up ItemCount over all slots, counting only positive values, to size the
                    // lists. Example: capacity 50 leaves room for 500 items, but orders holding
                    // 620 items make room for 620.
                    int nTotalItems = 0;
                    for (int i = 0; i < CVM.Orders.Capacity; i++)
                    {
                        if (CVM.Orders[i].ItemCount > 0)
                        {
                            nTotalItems += CVM.Orders[i].ItemCount;
                        }
                    }
                    if (nTotalItems > nItemCapacity)
                    {
                        nItemCapacity = nTotalItems;
                    }
                    int[] nActiveOrder = new int[nItemCapacity];
                    int[] nActiveItem = new int[nItemCapacity];
                    int nActiveCount = -1;

                    int[] nFiredAtOrder = new int[nItemCapacity];
                    int[] nFiredAtItem = new int[nItemCapacity];
                    DateTime[] dtScheduledBumpTime = new DateTime[nItemCapacity];
                    DateTime[] dtFiredAt = new DateTime[nItemCapacity];
                    int nFiredCount = -1;

                    int[] nBumpedOrder = new int[nItemCapacity];
                    int[] nBumpedItem = new int[nItemCapacity];
                    int nBumpedCount = -1;

                    nOnHold = new int[m_nMaxOrders];
                    nOnHoldCount = -1;

                    for (int i = 0; i < CVM.Orders.Capacity; i++)
                    {
                        // In item view, bumped orders are scanned too so that their items can be
                        // listed as bumped. Cancelled orders are not scanned here.
                        switch (this[i].OrderStatus)
                        {
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                                bEnqueueOrder = true;
                                if (this[i].ItemCount < 0)
                                {
                                    bEnqueueOrder = false;
                                }
                                if (this[i].OrderStatus == ordStatus.Started && CVM.Options.DontShowTilComplete == true)
                                {
                                    bEnqueueOrder = false;
                                }
                                if (this[i].OrderOnHold == true)
                                {
                                    bEnqueueOrder = false;
                                    nOnHoldCount++;
                                    nOnHold[nOnHoldCount] = i;
                                }

                                if (bEnqueueOrder == true)
                                {
                                    m_nLoad_OrderCount = m_nLoad_OrderCount + 1;
                                    m_strLoad_OrderList.Add(this[i].OrderNumber);

                                    for (int j = 0; j < CVM.Orders[i].ItemCount; j++)
                                    {
                                        // Course and Bump lines are never listed. NotFired items
                                        // go to the active list. Fired items go to the fired list
                                        // with a scheduled bump time of start plus cook minutes;
                                        // for example, a start of 10:00 and 7 minutes gives 10:07.
                                        // Both of these add to the item load, and bumped items do
                                        // not.
                                        if (!(this[i].ItemType[j] == itemType.Course | this[i].ItemType[j] == itemType.Bump))
                                        {
                                            switch (this[i].ItemCookStatus[j])
                                            {
                                                case itemCookStatus.NotFired:
                                                    nActiveCount++;
                                                    nActiveOrder[nActiveCount] = i;
                                                    nActiveItem[nActiveCount] = j;
                                                    m_nLoad_ItemCount++;
                                                    break;
                                                case itemCookStatus.Fired:
                                                    nFiredCount++;
                                                    nFiredAtOrder[nFiredCount] = i;
                                                    nFiredAtItem[nFiredCount] = j;
                                                    dtScheduledBumpTime[nFiredCount] =
                                                        this[i].ItemStartTime[j].AddMinutes(this[i].ItemCookTime[j]);
                                                    dtFiredAt[nFiredCount] = dtScheduledBumpTime[nFiredCount];
                                                    m_nLoad_ItemCount++;
                                                    break;
                                                case itemCookStatus.Bumped:
                                                    nBumpedCount++;
                                                    nBumpedOrder[nBumpedCount] = i;
                                                    nBumpedItem[nBumpedCount] = j;
                                                    break;
                                            } // ' select
                                        } // ' if itemtye is not a bump or course item
                                    } // ' nitmpos
                                } // ' if not onhold
                                break;
                        } // ' select
                    } // ' norderpos

                    // With Prod_SortByTime, the fired lists are ordered earliest scheduled bump
                    // first. dtFiredAt holds the same times as dtScheduledBumpTime, so both sorts
                    // use the same keys.
                    if (CVM.Options.Prod_SortByTime)
                    {
                    Array.Sort(dtFiredAt, nFiredAtOrder, 0, nFiredCount+1);
                    Array.Sort(dtScheduledBumpTime, nFiredAtItem, 0, nFiredCount+1);

                    }
                    // The active lists hold unfired items first, in slot and item order, followed
                    // by the fired items.
                    returnIndex.activeOrder = new int[(nActiveCount + 1) + (nFiredCount + 1)];
                    returnIndex.activeItem = new int[(nActiveCount + 1) + (nFiredCount + 1)];
                    Array.Copy(nActiveOrder, 0, returnIndex.activeOrder, 0, nActiveCount + 1);
                    Array.Copy(nActiveItem, 0, returnIndex.activeItem, 0, nActiveCount + 1);
                    Array.Copy(nFiredAtOrder, 0, returnIndex.activeOrder, nActiveCount + 1, nFiredCount + 1);
                    Array.Copy(nFiredAtItem, 0, returnIndex.activeItem, nActiveCount + 1, nFiredCount + 1);

                    returnIndex.bumpedOrder = new int[nBumpedCount + 1];
                    returnIndex.bumpedItem = new int[nBumpedCount + 1];
                    Array.Copy(nBumpedOrder, 0, returnIndex.bumpedOrder, 0, nBumpedCount + 1);
                    Array.Copy(nBumpedItem, 0, returnIndex.bumpedItem, 0, nBumpedCount + 1);
                    // The bumped item lists are reversed, so the last one found, with the highest
                    // slot and item, comes first.
                    Array.Reverse(returnIndex.bumpedOrder);
                    Array.Reverse(returnIndex.bumpedItem);

                    returnIndex.ordersOnHold = new int[nOnHoldCount + 1];
                    Array.Copy(nOnHold, 0, returnIndex.ordersOnHold, 0, nOnHoldCount + 1);

                    break;
            } // ' select

            // if in line view, also take the call to update load balance codes
            if (CVM.CVMMainForm != null)
            {
                // These calls come after the lists are built, so the load counters rebuilt above
                // are current when they run.
                CVM.CVMMainForm.Function_SendLoadRequest();
                CVM.CVMMainForm.Function_BuildAndSendLoadData();
            }
            return returnIndex;
        }

        /// <summary>
        /// Walks slots 0 to the owner's OrderCount. OrderCount is read on each MoveNext, so
        /// changing it during the walk moves the end point.
        /// </summary>
        private class OrdersEnumerator : IEnumerator
        {

            orders m_aobjCurrentOrders;
            int m_nIndex;
 
            public OrdersEnumerator( orders objOrders)
            {
                m_aobjCurrentOrders = objOrders;
                m_nIndex = -1;
            }

            /// <summary>
            /// Example: with OrderCount 2, MoveNext returns true at indexes 0, 1 and 2 and false at
            /// 3. With OrderCount -1, the first call returns false.
            /// </summary>
            public bool MoveNext()
            {
                m_nIndex++;
                if (m_nIndex > m_aobjCurrentOrders.OrderCount)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            /// <summary>
            /// Puts the enumerator back before slot 0, so the next MoveNext starts again from the
            /// first slot.
            /// </summary>
            public void Reset()
            {
                m_nIndex = -1;
            }

            /// <summary>
            /// Returns the slot at the current index through the owner's indexer.
            /// </summary>
            public object Current
            {
                get
                {
                    return m_aobjCurrentOrders[m_nIndex];
                }
            }
        } // ' orders enumerator


       }

} // ' orders
