using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Media;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace TORNEREL
{
    public class orders:IEnumerable
    {

        //******************************************************************************************
        //Orders Class
        //Description:      Object that stores and manages an array of the order class.
        //                  is the main organizer data structure for orders that arrive in CVM from POS
        //09/02/04
        //******************************************************************************************
        #region "Class Constructors"

        #region "Private Members"
        private int m_nMaxOrders; //CVM will have a set number of orders the stores to process
        private int m_nOrderCount; //number of actual orders stored in orders array
        private order[] m_aobjOrders; //array storing the orders in the class
        private System.Windows.Forms.Timer m_tWriteDelayTimer; //Write Orders to the Disk after a short delay if there is any changes
        //5.7.2006 disk order size needed to be increase because of ds trailers and background pictures
        private int m_nMaxOrderDiskSize; //Max amount of bytes that will be used to store the data for an order (this should be more than big enough
        #endregion
        #region "Get Enumerator to allow myorders to return ienum object when GetEnumerator is called"
        //7.2.06 - creating this adds the ability to use the foreach loop on this entire class
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new OrdersEnumerator(this);
        }

        private class OrdersEnumerator : System.Collections.IEnumerator
        {

            private orders m_aobjCurrentOrders;
            private int m_nIndex;

            public OrdersEnumerator(orders m_aobjCurrentOrders)
            {
                this.m_aobjCurrentOrders = m_aobjCurrentOrders;
                m_nIndex = -1;
            }

            public bool MoveNext()
            {
                m_nIndex++; //bump index
                if (m_nIndex > m_aobjCurrentOrders.OrderCount) //is index past ordercount;
                {
                    return false;
                }
                else
                {
                    return true; //keep going                    
                }
            }

            public void Reset()
            {
                m_nIndex = -1;//put index back to -1 (start)
            }

            public object Current
            {
                get //return item in array
                {
                    return m_aobjCurrentOrders[m_nIndex]; //return current selected order in the orders class
                }
            }
        }
        #endregion

        public orders(int nNumberOfOrders)
        {
            //CONSTRUCTOR
            //Creates an array of orders class for use by CVM
            m_nMaxOrders = nNumberOfOrders; //set max orders
            m_nOrderCount = -1; //initialize ordercount property
            m_aobjOrders = new order[m_nMaxOrders]; //initialize array of orders

            m_tWriteDelayTimer = new System.Windows.Forms.Timer(); //Initialize Write Delay Timer
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                //CE Side
                m_nMaxOrderDiskSize = 50000;
                switch (CVM.PosType)
                {
                    case posType.MaitreD_2005:
                    case posType.Sharp_UDP:
                        m_tWriteDelayTimer.Interval = 10000;
                        break;
                    default:
                        m_tWriteDelayTimer.Interval = 1000; //Write Orders to the Disk every 1 sec if there is any changes
                        break;
                }

            }
            else
            {
                m_tWriteDelayTimer.Interval = 1000; //Write Orders to the Disk every 1 sec if there is any changes
                m_nMaxOrderDiskSize = 100000;
            }
            if (CVM.PosType == posType.Generic001)
            {
                m_tWriteDelayTimer.Interval = 1000; //Write Orders to the Disk every 1 sec if there is any changes
                m_nMaxOrderDiskSize = 100000;
            }
            m_tWriteDelayTimer.Tick += new EventHandler(m_tWriteDelayTimer_Tick);
            m_tWriteDelayTimer.Enabled = false;

            m_nLoad_OrderCount = 0;
            m_nLoad_ItemCount = 0;
            m_strLoad_OrderList = new List<string>();

            m_nLoad_Ratio_For_Partner = 0;
            m_strLoad_OrderList_For_Partner = new List<string>();

            //initialize orders inside orders array
            for (int i = 0; i < m_nMaxOrders; i++)
            {
                m_aobjOrders[i] = new order();
            }
        }
        private void m_tWriteDelayTimer_Tick(Object sender, EventArgs e)
        {
            //stop timer, write to disk. this will restart timer when serializetodisk is called again
            m_tWriteDelayTimer.Enabled = false;
            WriteToDisk();
        }
        #endregion

        #region "Class Public Properties"
        public order this[int index]
        {
            get
            {
                //GET
                //Returns a particular order found within the order array
                return (m_aobjOrders[index]); //return order object
            }
            set
            {
                //SET
                //Updates a particular order within the order array
                m_aobjOrders[index] = value;
            }
        }
        private int m_nLoad_OrderCount;
        private int m_nLoad_ItemCount;
        private List<string> m_strLoad_OrderList;

        public int Load_Ratio //this is now obsolete.
        {
            get
            {
                //5.20.2007 - do not use load balancing option
                if (CVM.Options.SuspendLoadBalancing)
                {
                    return 99999;
                }
                return (m_nLoad_OrderCount + m_nLoad_ItemCount);
            }
            set { ; } //get only
        }

        private int m_nLoad_Ratio_For_Partner;
        public int Load_Ratio_For_Partner
        {
            get
            {
                return (m_nLoad_Ratio_For_Partner);
            }
            set
            {
                m_nLoad_Ratio_For_Partner = value;
            }
        }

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

        public int Load_ItemCount
        {
            get
            {
                return (m_nLoad_ItemCount);
            }
            set
            {
                m_nLoad_ItemCount = value;
            }
        }

        public List<string> Load_OrderList
        {
            get
            {
                return (m_strLoad_OrderList);
            }
            set
            {
                m_strLoad_OrderList = value;
            }

        }

        //10.24.2007 added for load balancing
        private List<string> m_strLoad_OrderList_For_Partner;
        public List<string> Load_OrderList_For_Partner
        {
            get
            {
                return (m_strLoad_OrderList_For_Partner);
            }
            set
            {
                m_strLoad_OrderList_For_Partner = value;
            }
        }
        //end 10.24.2007
        public int OrderCount
        {
            get
            {
                //GET
                //Returns the number of orders within this order class
                return (m_nOrderCount);
            }
            set
            {
                //SET
                //Sets the number of orders within this order class
                m_nOrderCount = value;
            }
        }
        public int Capacity
        {
            get
            {
                //GET
                //Returns the maximum number of orders this order class can handle
                return (m_nMaxOrders);
            }
        }
        public bool HasActiveOrders
        {
            get
            {
                //GET
                //Returns the status of orders within this order class regarding if any orders are considered "active"
                bool bolHasActiveOrders = false;
                for (int i = 0; i <= m_nOrderCount; i++)
                {
                    if (this.m_aobjOrders[i].OrderStatus > ordStatus.Empty & this.m_aobjOrders[i].OrderStatus < ordStatus.Bumped)
                    {
                        //This order object holds a valid order AND the order status is currently active
                        bolHasActiveOrders = true;
                        break;
                    }
                }
                return (bolHasActiveOrders);
            }
        }
        public bool IsEmpty
        {
            get
            {
                //GET
                //Returns the status of this order class holding any data
                bool bolIsEmpty = true;
                if (CVM.Options.EnableBeepOnBlank)
                {
                    for (int i = 0; i < m_nMaxOrders; i++)
                    {
                        if (this.m_aobjOrders[i].OrderStatus > ordStatus.Started & this.m_aobjOrders[i].OrderStatus < ordStatus.Bumped)
                        {
                            //This order object holds a valid order AND the order status is currently active: set Is Empty flag
                            bolIsEmpty = false;
                            break;
                        }
                    }
                }
                return (bolIsEmpty);
            }
        }
        #endregion

        #region "Reading and writing orders.dat files periodically"
        public byte[] ReadBytes_OrdersDat()
        {
            //open a file to read the data
            byte[] mybytes = new byte[0];
            try
            {
                FileStream fstream = new FileStream(CVM.Options.AppPath + "\\" + @"Orders.dat", FileMode.OpenOrCreate, FileAccess.Read);
                BinaryReader breader = new BinaryReader(fstream);

                fstream.Position = 0;
                //read bytes from file
                mybytes = breader.ReadBytes((int)fstream.Length);

                //close reader
                breader.Close();

                //close stream
                fstream.Close();
            }
            catch (Exception ex)
            {
                //catch error and log message
                SharedSubs.LogError("Error reading Orders.Data - " + ex.ToString());
            }
            return (mybytes);
        }
        public void WriteBytes_OrdersDat(byte[] mybytes)
        {
            //This subroutine takes all orders that are currently considered active and writes their raw data to the disk

            //open a file to save the data
            try
            {
                FileStream fstream = new FileStream(CVM.Options.AppPath + "\\" + @"Orders.dat", FileMode.Create);
                BinaryWriter bwriter = new BinaryWriter(fstream);

                fstream.Position = 0;
                //write bytes into file
                bwriter.Write(mybytes);

                //close writer
                bwriter.Flush();
                bwriter.Close();

                //close stream
                fstream.Close();
            }
            catch (Exception ex)
            {
                //catch error and log message
                SharedSubs.LogError("Error writing Orders.Dat - " + ex.ToString());
            }
        }
        public void SerializeToDisk()
        {
            //This subroutine takes all orders that are currently considered active and writes their raw data to the disk
            //This allows CVM to recover all orders in the event of a power failure
            //timer set if there are changes to orders
            //adjusted for retain orders option NOT enabled
            m_tWriteDelayTimer.Enabled = false; //"turn off the weiner"
            m_tWriteDelayTimer.Enabled = true;  //"wiener on"
        }
        private void WriteToDisk()
        {
            if (CVM.Options.RetainOrders)
            {
                //Retain Orders is enabled writing order.dat file
                //open a file to save the data
                try
                {
                    FileStream fstream = new FileStream(CVM.Options.AppPath + "\\" + @"Orders.dat", FileMode.Create);
                    BinaryWriter bwriter = new BinaryWriter(fstream);

                    int nFileOrderCount = -1;
                    for (int i = 0; i < m_nMaxOrders; i++)
                    {
                        //only process valid and active orders
                        if (this[i].OrderStatus > ordStatus.Empty & this[i].OrderStatus < ordStatus.Bumped)
                        {
                            byte[] curbytes = this[i].ToBytes();
                            if (curbytes.Length < m_nMaxOrderDiskSize - 10) //account for order size bytes as well
                            {
                                nFileOrderCount++;
                                fstream.Position = nFileOrderCount * m_nMaxOrderDiskSize;
                                bwriter.Write(curbytes.Length);
                                bwriter.Write(curbytes);
                            }
                            else
                            {
                                //order is too large
                                SharedSubs.LogError("Error Serializing Orders - Order too large");
                            }
                        }
                    }

                    //close writer
                    bwriter.Flush();
                    bwriter.Close();

                    //close stream
                    fstream.Close();
                }
                catch (Exception ex)
                {
                    //catch error and log message
                    SharedSubs.LogError("Error Serializing Orders - " + ex.ToString());
                }
            }
        }
        public void DeSerializeFromDisk()
        {
            if (CVM.Options.RetainOrders)
            {
                //Retain Orders is enabled reading Orders.dat file
                //This subroutine takes all orders that were saved in the event of power failure and reloads them in CVM

                //This subroutine takes all orders that were written to disk to redistribute into CVM
                try
                {
                    if (File.Exists(CVM.Options.AppPath + "\\" + "Orders.dat"))
                    {
                        FileInfo fi = new FileInfo(CVM.Options.AppPath + "\\" + "Orders.dat");
                        int numWholeOrders = (int)(fi.Length / m_nMaxOrderDiskSize);
                        int numPartialOrders = (int)(fi.Length - (numWholeOrders * m_nMaxOrderDiskSize));
                        int numTotalOrders = numWholeOrders;
                        if (numPartialOrders > 0) { numTotalOrders = numTotalOrders + 1; }
                        if (numTotalOrders > 0)
                        {
                            //at least 1 order
                            FileStream fstream = new FileStream(CVM.Options.AppPath + "\\" + @"Orders.dat", FileMode.Open);
                            BinaryReader breader = new BinaryReader(fstream);

                            bool success = false;
                            for (int tmpOrderPos = 0; tmpOrderPos < numTotalOrders; tmpOrderPos++)
                            {
                                fstream.Position = tmpOrderPos * m_nMaxOrderDiskSize;
                                int curSize = breader.ReadInt32();
                                success = m_aobjOrders[tmpOrderPos].FromBytes(breader.ReadBytes(curSize));
                                if (success)
                                {
                                    if (m_aobjOrders[tmpOrderPos].OrderStatus == ordStatus.Started)
                                    {
                                        m_aobjOrders[tmpOrderPos].OrderStatus = ordStatus.Finalized;
                                        m_aobjOrders[tmpOrderPos].LocalTimeCompleted = m_aobjOrders[tmpOrderPos].LocalTimeStarted;
                                        m_aobjOrders[tmpOrderPos].POSTimeCompleted = m_aobjOrders[tmpOrderPos].POSTimeStarted;
                                    }
                                }
                                else
                                {
                                    //6.4.2007 - checking to see if we are implementing correctly
                                    m_aobjOrders[tmpOrderPos].OrderStatus = ordStatus.Invalid;
                                }
                                m_aobjOrders[tmpOrderPos].RawDataChanged = true; //flags order to be parsed again
                            }

                            //close reader
                            breader.Close();

                            //close stream
                            fstream.Close();

                            m_nOrderCount = numTotalOrders - 1; //reset ordercount
                            ParseRawDataToRawItems(); //have orders reparse their raw data and construct orders
                        }
                    }
                }
                catch (Exception ex)
                {
                    //catch error and log message
                    SharedSubs.LogError("Error DeSerializing Orders - " + ex.ToString());
                }
            }
        }
        public void Clear()
        {
            //This subroutine resets all the orders in CVM
            m_nOrderCount = -1; //reset ordercount
            m_aobjOrders = new order[m_nMaxOrders]; //reset array of orders

            //initialize orders inside orders array
            for (int i = 0; i < m_nMaxOrders; i++)
            {
                m_aobjOrders[i] = new order();
            }
            if (File.Exists(CVM.Options.AppPath + "\\" + "Orders.dat"))
            {
                //delete file
                File.Delete(CVM.Options.AppPath + "\\" + "Orders.dat");
            }
        }
        #endregion

        #region "Order Methods"
        public void CheckFreeSpace_Sharp()
        {
            //5Y2006 - sharps use orders differently than other non uds pos. if max is reached we need to move all orders down 1 to make room for the newest one
            //processed by CVM.
            //if max orders have been reached, shift all orders down then overwrite top order if orders beyond max were processed
            //During ParseMenuOrder we check if orderspace is open. so ordercount check will never go beyond max. rather, 
            if (this.m_nOrderCount + 1 >= this.m_nMaxOrders)
            {
                for (int ordpos = 1; ordpos < this.m_nMaxOrders; ordpos++)
                {
                    this[ordpos - 1] = this[ordpos];
                }
                //add weiner to the last order
                this[this.m_nOrderCount] = new order();

                //now bump down the order counter by 1 since we cleared the last order
                this.m_nOrderCount = this.m_nOrderCount - 1;
                //5Y2006 - adjust orderpointer by -1 since order has been shifted. Sharps Only
                CVM.SharpRegisterBuffer.DecrementOrderPointers_SharpOnly();
            }

        }
        public void DecrementOrderPointers_SharpOnly()
        {
            //5Y2006 - OrderPointer only used in SharpUDP.
            //This looks to match orders between orders of same OPR, Order#, and time and decrement the orderpointer by 1
            for (int ordpos = 0; ordpos < this.m_nMaxOrders; ordpos++)
            {
                if (this[ordpos].OrderPointer > -1)
                {
                    this[ordpos].OrderPointer = this[ordpos].OrderPointer - 1;
                }
            }
        }
        public void CheckFreeSpace()
        {
            //if max orders have been reached, shift all orders down then overwrite top order if orders beyond max were processed
            //During ParseMenuOrder we check if orderspace is open. so ordercount check will never go beyond max. rather, 
            if (this.m_nOrderCount + 1 >= this.m_nMaxOrders)
            {

                for (int ordpos = 1; ordpos < this.m_nMaxOrders; ordpos++)
                {
                    this[ordpos - 1] = this[ordpos];
                }
                //add new blank order to the last order
                this[this.m_nOrderCount] = new order();
                //now bump down the order counter by 1 since we cleared the last order
                this.m_nOrderCount = this.m_nOrderCount - 1;

            }
        }
        public void ParseGlobalBumpReceived(byte[] bytesReceived, string packetType)
        {
            //This subroutine controls the bumping and unbumping of orders
            if (CVM.Options.ReceiveGlobalBump)
            {
                //IF Receive Bump Orders is enabled
                MemoryStream myms = new MemoryStream(bytesReceived);
                BinaryReader mybr = new BinaryReader(myms);

                //read packet bytes
                myms.Position = 0;
                string strWSNumber = "";
                string strOrderNumber = "";
                string strOrderID = "";
                string strOrder_POSTimeCompleted = "";
                string strOriginatingDeviceID = "";
                while (myms.Position < myms.Length)
                {
                    string tmpMessageWord = mybr.ReadString();
                    //8.6.2007 data type as of this version has changed
                    //All packets now have 2 words for each data storage WORDTYPE1 then data, WORDTYPE2 then data
                    //previously, the data word would be unmarked.
                    switch (tmpMessageWord)
                    {
                        case "WSNumber":
                            strWSNumber = mybr.ReadString();
                            break;
                        case "OrderNumber":
                            strOrderNumber = mybr.ReadString();
                            break;
                        case "OrderID":
                            strOrderID = mybr.ReadString();
                            break;
                        case "OrderTime":
                            strOrder_POSTimeCompleted = mybr.ReadString();
                            break;
                        case "OriginatingDeviceID":
                            strOriginatingDeviceID = mybr.ReadString();
                            break;
                        default:
                            string tmpDataWord = mybr.ReadString();
                            break;
                    }
                }
                mybr.Close();
                myms.Close();

                for (int ordpos = 0; ordpos < this.m_nMaxOrders; ordpos++)
                {
                    if (this[ordpos].OrderNumber == strOrderNumber)
                    {
                        if (this[ordpos].OrderID == strOrderID)
                        {
                            //Check for Bump Order by Cook counter location
                            if (this[ordpos].WSNumber == strWSNumber)
                            {
                                bool bolValidBumpScenario = false;
                                if (strOrder_POSTimeCompleted.Length == 0 | CVM.TimeIsWithinLimits(strOrder_POSTimeCompleted, this[ordpos].POSTimeCompleted))
                                {
                                    bolValidBumpScenario = true;
                                    if (Custom.Custom_Grecque)
                                    {
                                        if (CVM.Options.FunctionsAs == "01")
                                        {
                                            //fire from assembly - do not let anybody bump until the fired flag is set
                                            if (this[ordpos].OrderCookStatus == ordCookStatus.Fired)
                                            {
                                                bolValidBumpScenario = false;
                                            }
                                        }
                                    }
                                }
                                if (Custom.Custom_ObdaNix_MltDwn)
                                {
                                    if (CVM.Options.FunctionsAs == "01")
                                    {
                                        //fire from assembly - do not let anybody bump until the fired flag is set
                                        if (this[ordpos].OrderCookStatus == ordCookStatus.Fired)
                                        {
                                            bolValidBumpScenario = false;
                                        }
                                    }
                                }

                                //if item has to be fired to bump, the cook must fire it first then the expo can bump it
                                if (CVM.Options.EnableDualCookLine)
                                {
                                    //fire from cckasmbly - do not let anybody bump until the fired flag is set by a lower device id
                                    if (this[ordpos].OrderCookStatus == ordCookStatus.Fired)
                                    {
                                        int intDeviceID = System.Convert.ToInt32(CVM.Options.DeviceID);
                                        int intOriginatingDeviceID = System.Convert.ToInt32(strOriginatingDeviceID);
                                        //identify who can bump or unbump
                                        if (intDeviceID < intOriginatingDeviceID)
                                        {
                                            bolValidBumpScenario = false;
                                        }
                                    }
                                }
                                if (bolValidBumpScenario)
                                {
                                    switch (this[ordpos].OrderStatus)
                                    {
                                        case ordStatus.Complete:
                                        case ordStatus.Finalized:
                                        case ordStatus.Parked:
                                        case ordStatus.Cancelled:
                                            //can only bump orders that are in active status.
                                            if (packetType == "GlobalBump")
                                            {
                                                //mark as bumped and set bump time to current time
                                                this[ordpos].OrderStatus = ordStatus.Bumped;
                                                this[ordpos].LocalTimeBumped = System.DateTime.Now;
                                                this[ordpos].OrderSelected = false;
                                                //bump all items for remote bumps
                                                for (int myitempos = 0; myitempos < this[ordpos].RawItemCount; myitempos++)
                                                {
                                                    this[ordpos].RawItemCookStatus[myitempos] = itemCookStatus.Bumped;
                                                    this[ordpos].RawItemBumpTime[myitempos] = this[ordpos].LocalTimeBumped;
                                                }
                                                //6.5.2007 new option for local ready of orders
                                                this[ordpos].Expo_LocalTimeOrderReady = this[ordpos].LocalTimeBumped;
                                            }
                                            break;
                                        case ordStatus.Bumped:
                                        case ordStatus.BumpedParked:
                                        case ordStatus.BumpedCancelled:
                                            //can only unbump orders that are in bumped status
                                            if (packetType == "GlobalUnBump")
                                            {
                                                //mark as unbumped
                                                this[ordpos].OrderStatus = ordStatus.Finalized;
                                            }
                                            break;
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
        public void ParseGlobalParkReceived(byte[] bytesReceived, string packetType)
        {
            //This subroutine controls the parking and unparking of orders
            if (CVM.Options.ReceiveGlobalPark)
            {
                //IF Receive Park Orders is enabled
                MemoryStream myms = new MemoryStream(bytesReceived);
                BinaryReader mybr = new BinaryReader(myms);

                //read packet bytes
                myms.Position = 0;
                string strWSNumber = "";
                string strOrderNumber = "";
                string strOrderID = "";
                string strOrder_POSTimeCompleted = "";
                while (myms.Position < myms.Length)
                {
                    string tmpMessageWord = mybr.ReadString();
                    //8.6.2007 data type as of this version has changed
                    //All packets now have 2 words for each data storage WORDTYPE1 then data, WORDTYPE2 then data
                    //previously, the data word would be unmarked.
                    switch (tmpMessageWord)
                    {
                        case "WSNumber":
                            strWSNumber = mybr.ReadString();
                            break;
                        case "OrderNumber":
                            strOrderNumber = mybr.ReadString();
                            break;
                        case "OrderID":
                            strOrderID = mybr.ReadString();
                            break;
                        case "OrderTime":
                            strOrder_POSTimeCompleted = mybr.ReadString();
                            break;
                        default:
                            string tmpDataWord = mybr.ReadString();
                            break;
                    }
                }
                mybr.Close();
                myms.Close();

                for (int ordpos = 0; ordpos < this.m_nMaxOrders; ordpos++)
                {
                    if (this[ordpos].OrderNumber == strOrderNumber)
                    {
                        if (this[ordpos].OrderID == strOrderID)
                        {
                            if (this[ordpos].WSNumber == strWSNumber)
                            {
                                if (strOrder_POSTimeCompleted.Length == 0 | CVM.TimeIsWithinLimits(strOrder_POSTimeCompleted, this[ordpos].POSTimeCompleted))
                                {
                                    switch (this[ordpos].OrderStatus)
                                    {
                                        case ordStatus.Complete:
                                        case ordStatus.Finalized:
                                            if (packetType == "GlobalPark")
                                            {
                                                //mark as parked and set park time to current time
                                                this[ordpos].OrderStatus = ordStatus.Parked;
                                                this[ordpos].LocalTimeParked = System.DateTime.Now;
                                            }
                                            break;
                                        case ordStatus.Parked:
                                            if (packetType == "GlobalUnPark")
                                            {
                                                //mark as unparked
                                                this[ordpos].OrderStatus = ordStatus.Finalized;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }


        }
        public void ParseSpanEventReceived(byte[] bytesReceived)
        {
            //This subroutine controls the bumping, unbumping, parking and unparking of a set of items inside an order called a span

            if (CVM.Options.SpanLetter > 0)
            {
                //IF Receive SpanEvents is enabled
                MemoryStream myms = new MemoryStream(bytesReceived);
                BinaryReader mybr = new BinaryReader(myms);

                //read packet bytes
                myms.Position = 0;
                spanEventType evntType = spanEventType.SpanOrderBump;
                string strOrderID = "";
                string strOrderNumber = "";
                string strPOSTimeStamp = "";
                int intStartItem = -1;
                int intEndItem = -1;
                while (myms.Position < myms.Length)
                {
                    string tmpMessageWord = mybr.ReadString();
                    //8.6.2007 data type as of this version has changed
                    //All packets now have 2 words for each data storage WORDTYPE1 then data, WORDTYPE2 then data
                    //previously, the data word would be unmarked.
                    switch (tmpMessageWord)
                    {
                        case "SpanEventType":
                            string tmpData = mybr.ReadString();
                            evntType = (spanEventType)Enum.Parse(typeof(spanEventType), tmpData, false);
                            break;
                        case "OrderID":
                            strOrderID = mybr.ReadString();
                            break;
                        case "OrderNumber":
                            strOrderNumber = mybr.ReadString();
                            break;
                        case "POSTimeStamp":
                            strPOSTimeStamp = CVM.ConvertStringToDate(mybr.ReadString()).ToString("HHmmss");
                            break;
                        case "StartItem":
                            intStartItem = Convert.ToInt32(mybr.ReadString());
                            break;
                        case "EndItem":
                            intEndItem = Convert.ToInt32(mybr.ReadString());
                            break;
                        default:
                            string tmpDataWord = mybr.ReadString();
                            break;
                    }
                }
                mybr.Close();
                myms.Close();

                for (int i = 0; i < m_nMaxOrders; i++)
                {
                    //filter through orders to find orders with matching ID
                    if (this[i].OrderID == strOrderID)
                    {
                        if (this[i].OrderNumber == strOrderNumber)
                        {
                            //Time Check - 
                            //span bump check time against orderbumptime = object.compareto = 1 means checker time is later than orderbumptime
                            if (CVM.TimeIsWithinLimits(strPOSTimeStamp, this[i].POSTimeCompleted))
                            {
                                switch (this[i].OrderStatus)
                                {
                                    case ordStatus.Started:
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        //span events only work with orders that are not bumped/parkedbumped/bumpedcancelled.
                                        switch (evntType)
                                        {
                                            case spanEventType.SpanOrderBump:
                                                this[i].OrderStatus = ordStatus.Bumped;
                                                this[i].LocalTimeBumped = DateTime.Now;
                                                this[i].OrderSelected = false;
                                                //5.13.2007 - using CVMs version of  CVM.CVMMainForm.Function_Timing_SendOrderFireBump until a more generic subroutine can be written for both apps
                                                indexEntryStruct mystruc = new indexEntryStruct();
                                                mystruc.OrderPos = i;
                                                mystruc.StartItem = intStartItem;
                                                mystruc.EndItem = intEndItem;
                                                CVM.CVMMainForm.Function_Timing_SendItemFireBump(mystruc, "Timing_ItemBumped");
                                                break;
                                            case spanEventType.SpanOrderUnBump:
                                                this[i].OrderStatus = ordStatus.Finalized;
                                                this[i].OrderSelected = false;
                                                break;
                                            case spanEventType.SpanOrderPark:
                                                this[i].OrderStatus = ordStatus.Parked;
                                                this[i].LocalTimeParked = System.DateTime.Now;
                                                this[i].OrderSelected = false;
                                                break;
                                            case spanEventType.SpanOrderUnPark:
                                                this[i].OrderStatus = ordStatus.Finalized;
                                                this[i].OrderSelected = false;
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }

        }
        public bool ProcessOrderFireBumpFromExpoCVM(byte[] dataBytes, string strPacketType, string strSendersIP)
        {
            //This sub routine was written because the processing performed on a in sequence showing of a fire/bump 
            //changes from CVM to CVM. IE if someone wants to go into a liquid station CVM and have the following behavior at the
            //main expo screens

            //Orders In Order             Separated by
            //MgrExpo_Bumped              KDS_SC_*_Timing_Bump
            //MgrExpo_Activepaid          MgrExpo_Bumped_*_Expo_FiredRcvd
            //Expo_ActivePaid             Expo_ActivePaid_*_Expo_FiredSent
            //Expo_ActiveUnPaid           Expo_ActiveUnPaid

            //Processing Received 
            //If we have an order in a paid state, you are receiving KDS_SC_*_Timing_Bump. use built into function.
            //If we have an order in an unpaid state, you are receiving MgrExpo_Bumped_*_Expo_FiredRcvd. This updates the order as bumped in activepaid state
            //If we have an order in an paid state, you are receiving Expo_ActivePaid_*_Expo_FiredSent. This updates the order as bumped in activepaid state
            //If we have an oder in an unpaid state (that is bumped), you are receiving. Expo_ActiveUnPaid. This updates the order as fired in active unpaid state
            bool strReturn = false;
            switch (CVM.Options.Prod_Function)
            {
                case enumProdFunction.Expo_1:
                case enumProdFunction.MgrExpo_1:
                case enumProdFunction.Expo_2:
                case enumProdFunction.MgrExpo_2:
                case enumProdFunction.Expo_3:
                case enumProdFunction.MgrExpo_3:
                    string tmpDeviceID;
                    string tmpOrderNumber;
                    string tmpOrderID;
                    string tmpOrder_POSTimeCompleted;
                    //6.30.2007 - get data from fixed positions in the message
                    tmpDeviceID = System.Text.Encoding.Default.GetString(dataBytes, 0, 2);
                    tmpOrderNumber = System.Text.Encoding.Default.GetString(dataBytes, 2, 5);
                    tmpOrderID = System.Text.Encoding.Default.GetString(dataBytes, 7, 8);
                    tmpOrder_POSTimeCompleted = System.Text.Encoding.Default.GetString(dataBytes, 15, 6);
                    //6.30.2007 parse order similar to individual CVM packets
                    for (int i = 0; i < m_nMaxOrders; i++)
                    {
                        //filter through orders to find orders with matching ID
                        if (m_aobjOrders[i].OrderNumber == tmpOrderNumber)
                        {
                            if (m_aobjOrders[i].OrderID == tmpOrderID)
                            {
                                if (m_aobjOrders[i].WSNumber == tmpDeviceID)
                                {
                                    if (CVM.Options.AddToExisting || CVM.TimeIsWithinLimits(tmpOrder_POSTimeCompleted, m_aobjOrders[i].POSTimeCompleted))
                                    {
                                        switch (m_aobjOrders[i].OrderStatus)
                                        {
                                            case ordStatus.Started:
                                            case ordStatus.Complete:
                                            case ordStatus.Finalized:
                                            case ordStatus.Parked:
                                            case ordStatus.Cancelled:
                                                if (CVM.Options.Prod_Function == enumProdFunction.MgrExpo_1 | CVM.Options.Prod_Function == enumProdFunction.MgrExpo_2 | CVM.Options.Prod_Function == enumProdFunction.MgrExpo_3)
                                                {
                                                    if (strPacketType == "Timing_OrderBumped")
                                                    {
                                                        m_aobjOrders[i].MgrExpo_BumpRcvdFromExpo = true;
                                                        m_aobjOrders[i].OrderCookStatus = ordCookStatus.Ready;
                                                    }
                                                    if (strPacketType == "Timing_OrderFired")
                                                    {
                                                        m_aobjOrders[i].OrderCookStatus = ordCookStatus.Fired;
                                                    }
                                                }
                                                return (true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                default:
                    strReturn = true;
                    break;
            }
            return (strReturn);
        }
        public void OnExpo_UpdateItemsWithPrepScreenDiscovery(int ordpos)
        {
            itemCookStatus tmpRST = itemCookStatus.Empty;//reverse sequence time
            for (int myitempos = 0; myitempos < CVM.Orders[ordpos].RawItemCount; myitempos++)
            {
                if (CVM.Orders[ordpos].RawItemType[myitempos] == itemType.Combo | CVM.Orders[ordpos].RawItemType[myitempos] == itemType.Main)
                {
                    if (CVM.Orders[ordpos].RawItem_PrepCount[myitempos] > 0)
                    {
                        CVM.Orders[ordpos].RawItemCookStatus[myitempos] = itemCookStatus.NotFired;
                        tmpRST = itemCookStatus.NotFired;
                    }
                    else
                    {
                        CVM.Orders[ordpos].RawItemCookStatus[myitempos] = itemCookStatus.Bumped;
                        tmpRST = itemCookStatus.Bumped;
                    }
                }
                else
                {
                    CVM.Orders[ordpos].RawItemCookStatus[myitempos] = tmpRST;
                }
            }
        }
        #endregion

        #region "Sorting and Indexing functions"
        public void ParseRawDataToRawItems()
        {
            for (int ordpos = 0; ordpos <= this.m_nOrderCount; ordpos++)
            {
                //Only process orders and items that have been changed
                if (this[ordpos].RawDataChanged)
                {
                    switch (this[ordpos].RawDataType)
                    {
                        case "GEN001":
                            CVM.Md2005TCPCom.ParseRawDataToRawItems_GENERIC(ordpos);
                            break;
                        case "CVM002":
                            break;
                        case "CVMIMD":
                        case "CVM001":
                        case "CVMHYB":
                            CVM.Md2005TCPCom.ParseRawDataToRawItems_MD2005(ordpos);
                            break;
                        case "MDVer8":
                            break;
                        case "SharpUP700":
                            CVM.SharpUDPCom.ParseRawDataToRawItems_UP700(ordpos);
                            break;
                        case "TELBEVEX402":
                            CVM.Md2005TCPCom.ParseRawDataToRawItems_TELBEVEX402(ordpos);
                            break;
                    }
                    this[ordpos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                    this[ordpos].RawDataChanged = false;
                    //7.19.06 - indicate transaction is complete by order status "invalid" if customer requires DS forwarding
                    if (Custom.Custom_ObdaNix_MltDwn)
                    {
                        if (CVM.Options.FunctionsAs == "01")
                        {
                            if (this[ordpos].ItemCount == 0)
                            {
                                if (CVM.Options.ForwardOnFire != 0)
                                {
                                    CVM.CVMMainForm.Function_ForwardOrderToCVM(ordpos, CVM.Options.ForwardOnFire);
                                }
                                if (CVM.Options.ForwardOnBump != 0)
                                {
                                    CVM.CVMMainForm.Function_ForwardOrderToCVM(ordpos, CVM.Options.ForwardOnBump);
                                }
                                this[ordpos].OrderStatus = ordStatus.Invalid;
                            }
                        }
                        else
                        {
                            if (this[ordpos].ItemCount == 0)
                            {
                                this[ordpos].OrderStatus = ordStatus.Invalid;
                            }
                        }
                    }
                }
            }

        }
        public void FormatAllOrders()
        {
            for (int ordpos = 0; ordpos <= this.m_nOrderCount; ordpos++)
            {
                this[ordpos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
            }
        }
        public orderpointerlist GetOrderPointerLists(IndexBy indexBy, IndexSearchParameter searchParam)
        {
            //6.30.2007 This sub has been updated to return a orderpointerlist collection.. 
            //test for demo time
            if (CVM.DemoMode & !Custom.Custom_RegressionTestVersion)
            {
                if (OrderCount >= 25)
                {
                    //reset orders
                    if (CVM.Options.RetainOrders)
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

            orderpointerlist mypointerlist = new orderpointerlist();

            m_nLoad_OrderCount = 0;
            m_nLoad_ItemCount = 0;
            m_strLoad_OrderList.Clear();

            switch (indexBy)
            {
                case IndexBy.Order:
                    //separate orders into containers
                    //1-active orders
                    int[] activeMatchingAry = new int[m_nMaxOrders];
                    int activeMatchingCnt = -1;
                    //1a-break in orders
                    int[] activeMatchingBreakInAry = new int[m_nMaxOrders];
                    int activeMatchingBreakInCnt = -1;

                    int[] activeNonMatchingAry = new int[m_nMaxOrders];
                    int activeNonMatchingCnt = -1;
                    //1B-break in orders
                    int[] activeNonMatchingBreakInAry = new int[m_nMaxOrders];
                    int activeNonMatchingBreakInCnt = -1;

                    //2-bumped orders
                    int[] bumpedMatchingAry = new int[m_nMaxOrders];
                    int bumpedMatchingCnt = -1;
                    int[] bumpedNonMatchingAry = new int[m_nMaxOrders];
                    int bumpedNonMatchingCnt = -1;

                    //boolean to test if order should match display
                    //later, it will be negated to work right with sort order
                    bool tmpMatchBool = true;
                    for (int a = 0; a < CVM.Orders.Capacity; a++)
                    {
                        tmpMatchBool = false;//needs to be false the next time around since it is reintialized in this for loop
                        switch (searchParam)
                        {
                            case IndexSearchParameter.None:
                                tmpMatchBool = true;
                                break;
                            case IndexSearchParameter.ByWSNumber:
                                if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[a].WSNumber.Trim()) > -1)
                                {
                                    tmpMatchBool = true;
                                }
                                break;
                            case IndexSearchParameter.ByServerConfig:
                                if (CVM.Options.SplitDefaultPosition.ToString().IndexOf(m_aobjOrders[a].SplitPosition.ToString().Trim()) > -1)
                                {
                                    tmpMatchBool = true;
                                }
                                break;
                            case IndexSearchParameter.ByTextValue:
                                if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[a].ServerName.Trim()) > -1)
                                {
                                    tmpMatchBool = true;
                                }
                                else if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[a].RevenueName.Trim()) > -1)
                                {
                                    tmpMatchBool = true;
                                }
                                else if (CVM.Options.SplitByText.IndexOf(m_aobjOrders[a].ModeName.Trim()) > -1)
                                {
                                    tmpMatchBool = true;
                                }
                                break;
                            case IndexSearchParameter.ByParkStatus:
                                if (m_aobjOrders[a].OrderStatus == ordStatus.Parked)
                                {
                                    tmpMatchBool = true;
                                }
                                if (m_aobjOrders[a].OrderStatus == ordStatus.BumpedParked)
                                {
                                    tmpMatchBool = true;
                                }
                                break;
                            case IndexSearchParameter.ByMainOrStarter:
                                //7.22.2009 allow filter by main or starter (for starter bar box)
                                if (m_aobjOrders[a].ContainsStarters)
                                {
                                    tmpMatchBool = true;
                                }
                                break;
                        }
                        if (searchParam != IndexSearchParameter.None)//only flip 
                        {
                            if (CVM.Options.SplitDefaultPosition == ordSplitPosition.Bottom)
                            {
                                //Match: Bottom, Ready: Top
                                tmpMatchBool = !tmpMatchBool;
                            }
                        }
                        switch (this[a].OrderStatus)
                        {
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Cancelled:
                                bool tmpIncludeOrderInPending = true;
                                if (this[a].ItemCount < 0)
                                {
                                    //-1 itemcount suggests not all items have been transferred over to CVM from POS
                                    tmpIncludeOrderInPending = false;
                                }

                                if (this[a].OrderStatus == ordStatus.Started & CVM.Options.DontShowTilComplete)//if dont show until completr is on and order has not been stored as complete yet, do not add this order to order array
                                {
                                    tmpIncludeOrderInPending = false;
                                }

                                if (this[a].OrderStatus == ordStatus.Cancelled & !CVM.Options.ShowCancelledOrders)//if show cancelled orders is false dont include cancelled on the next ds
                                {
                                    tmpIncludeOrderInPending = false;
                                }
                                if (tmpIncludeOrderInPending)
                                {
                                    m_nLoad_OrderCount++;
                                    m_nLoad_ItemCount += this[a].MenuItemCount;
                                    m_strLoad_OrderList.Add(this[a].OrderNumber);

                                    bool tmpIsNonMatchingOrder = false;
                                    switch (CVM.Options.Prod_Function)
                                    {
                                        case enumProdFunction.Expo_1:
                                        case enumProdFunction.MgrExpo_1:
                                        case enumProdFunction.Expo_2:
                                        case enumProdFunction.MgrExpo_2:
                                        case enumProdFunction.Expo_3:
                                        case enumProdFunction.MgrExpo_3:
                                            //5.7.2007 adding functionality for cccas to have bumped orders appear on expo from the CCD/CCB
                                            if (CVM.Options.Timing_ShowReadyOrdersFirst)
                                            {
                                                tmpIsNonMatchingOrder = this[a].AllItemsBumped | this[a].BreakIn;
                                            }
                                            else
                                            {
                                                tmpIsNonMatchingOrder = this[a].BreakIn;
                                            }
                                            break;
                                        default:
                                            tmpIsNonMatchingOrder = this[a].BreakIn;
                                            break;
                                    }

                                    if (tmpIsNonMatchingOrder)
                                    {
                                        if (tmpMatchBool)
                                        {
                                            //matching
                                            activeMatchingBreakInCnt++;
                                            activeMatchingBreakInAry[activeMatchingBreakInCnt] = a;
                                        }
                                        else
                                        {
                                            //nonmatching
                                            activeNonMatchingBreakInCnt++;
                                            activeNonMatchingBreakInAry[activeNonMatchingBreakInCnt] = a;
                                        }
                                    }
                                    else
                                    {
                                        if (tmpMatchBool)
                                        {
                                            //matching
                                            activeMatchingCnt++;
                                            activeMatchingAry[activeMatchingCnt] = a;
                                        }
                                        else
                                        {
                                            //nonmatching
                                            activeNonMatchingCnt++;
                                            activeNonMatchingAry[activeNonMatchingCnt] = a;
                                        }
                                    }
                                }
                                break;
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                                //7.6.06 - bumped orders themselves should not be stored as valid order until full numbers are recieved.
                                //but items should be flagged as bumped. 
                                //-1 itemcount suggests not all items have been transferred over to CVM from POS
                                if (this[a].ItemCount > -1)
                                {
                                    if (tmpMatchBool)
                                    {
                                        //matching
                                        bumpedMatchingCnt++;
                                        bumpedMatchingAry[bumpedMatchingCnt] = a;
                                    }
                                    else
                                    {
                                        //nonmatching
                                        bumpedNonMatchingCnt++;
                                        bumpedNonMatchingAry[bumpedNonMatchingCnt] = a;
                                    }
                                }
                                break;
                        }
                    }

                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            //6.26.09 user can choose to sort active orders by ready order time instead of sequenc
                            if (!CVM.Options.Prod_SortByTime)
                            {
                                //Expo_LocalTimeOrderReady sort thru. bumping time should not be accounted for since an order can be not bumped and 
                                //its ready status can be matched. This sort will need to be done twice since the match/nonmatch sections are seperated
                                System.DateTime[] tmpDTARY = new System.DateTime[activeMatchingBreakInCnt + 1];
                                for (int i = 0; i < tmpDTARY.Length; i++)
                                {
                                    tmpDTARY[i] = this[activeMatchingBreakInAry[i]].Expo_LocalTimeOrderReady;
                                }
                                Array.Sort(tmpDTARY, activeMatchingBreakInAry);
                                tmpDTARY = new System.DateTime[activeNonMatchingBreakInCnt + 1];
                                for (int i = 0; i < tmpDTARY.Length; i++)
                                {
                                    tmpDTARY[i] = this[activeNonMatchingBreakInAry[i]].Expo_LocalTimeOrderReady;
                                }
                                Array.Sort(tmpDTARY, activeNonMatchingBreakInAry);
                            }
                            break;
                    }

                    //create array [BreakIn] + [Active] - bumped orders reverse sequence
                    mypointerlist.activeMatching = new int[(activeMatchingBreakInCnt + 1) + (activeMatchingCnt + 1)];
                    Array.Copy(activeMatchingBreakInAry, 0, mypointerlist.activeMatching, 0, activeMatchingBreakInCnt + 1);
                    Array.Copy(activeMatchingAry, 0, mypointerlist.activeMatching, activeMatchingBreakInCnt + 1, activeMatchingCnt + 1);
                    mypointerlist.bumpedMatching = new int[bumpedMatchingCnt + 1];
                    Array.Copy(bumpedMatchingAry, 0, mypointerlist.bumpedMatching, 0, bumpedMatchingCnt + 1);
                    Array.Reverse(mypointerlist.bumpedMatching);

                    mypointerlist.activeNonMatching = new int[(activeNonMatchingBreakInCnt + 1) + (activeNonMatchingCnt + 1)];
                    Array.Copy(activeNonMatchingBreakInAry, 0, mypointerlist.activeNonMatching, 0, activeNonMatchingBreakInCnt + 1);
                    Array.Copy(activeNonMatchingAry, 0, mypointerlist.activeNonMatching, activeNonMatchingBreakInCnt + 1, activeNonMatchingCnt + 1);
                    mypointerlist.bumpedNonMatching = new int[bumpedNonMatchingCnt + 1];
                    Array.Copy(bumpedNonMatchingAry, 0, mypointerlist.bumpedNonMatching, 0, bumpedNonMatchingCnt + 1);
                    Array.Reverse(mypointerlist.bumpedNonMatching);


                    //sort the bumped orders to be in reverse order based on completion times - two step sorting process
                    //step 1 - sort by end time but provide hooks for a delayed order sort
                    System.DateTime[] tmpBumpedOrderDT = new System.DateTime[mypointerlist.bumpedMatching.Length];
                    for (int i = 0; i < mypointerlist.bumpedMatching.Length; i++)
                    {
                        tmpBumpedOrderDT[i] = this[mypointerlist.bumpedMatching[i]].LocalTimeBumped;
                    }
                    Array.Sort(tmpBumpedOrderDT, mypointerlist.bumpedMatching);
                    //now reverse it
                    Array.Reverse(mypointerlist.bumpedMatching);
                    //repeat for non matching
                    tmpBumpedOrderDT = new System.DateTime[mypointerlist.bumpedNonMatching.Length];
                    for (int i = 0; i < mypointerlist.bumpedNonMatching.Length; i++)
                    {
                        tmpBumpedOrderDT[i] = this[mypointerlist.bumpedNonMatching[i]].LocalTimeBumped;
                    }
                    Array.Sort(tmpBumpedOrderDT, mypointerlist.bumpedNonMatching);
                    //now reverse it
                    Array.Reverse(mypointerlist.bumpedNonMatching);
                    break;
                case IndexBy.Item:
                    //separate orders into containers
                    int nItemCapacity = m_nMaxOrders * 10;
                    int nTotalRawItems = 0;
                    for (int a = 0; a < CVM.Orders.Capacity; a++)
                    {
                        if (CVM.Orders[a].RawItemCount > 0)
                        {
                            nTotalRawItems += CVM.Orders[a].RawItemCount;
                        }
                    }
                    if (nTotalRawItems > nItemCapacity)
                    {
                        nItemCapacity = nTotalRawItems;
                    }
                    int[] intActiveOrder = new int[nItemCapacity];
                    int[] intActiveItem = new int[nItemCapacity];
                    int intActiveCnt = -1;

                    int[] intBumpedOrder = new int[nItemCapacity];
                    int[] intBumpedItem = new int[nItemCapacity];
                    System.DateTime[] dtRevBumped = new System.DateTime[nItemCapacity];
                    System.DateTime[] dtBumped = new System.DateTime[nItemCapacity];
                    int intBumpedCnt = -1;

                    int[] intPrepOrder = new int[nItemCapacity];
                    int[] intPrepItem = new int[nItemCapacity];
                    int intPrepCnt = -1;
                    for (int a = 0; a < CVM.Orders.Capacity; a++)
                    {
                        switch (this[a].OrderStatus)
                        {
                            case ordStatus.Started:
                            case ordStatus.Complete:
                            case ordStatus.Finalized:
                            case ordStatus.Parked:
                            case ordStatus.Bumped:
                            case ordStatus.BumpedParked:
                                bool tmpIncludeOrderInPending = true;
                                if (this[a].ItemCount < 0)
                                {
                                    //-1 itemcount suggests not all items have been transferred over to CVM from POS
                                    tmpIncludeOrderInPending = false;
                                }

                                if (this[a].OrderStatus == ordStatus.Started & CVM.Options.DontShowTilComplete)//if dont show until completr is on and order has not been stored as complete yet, do not add this order to order array
                                {
                                    tmpIncludeOrderInPending = false;
                                }
                                if (tmpIncludeOrderInPending)
                                {
                                    m_nLoad_OrderCount++;
                                    m_strLoad_OrderList.Add(this[a].OrderNumber);

                                    for (int itempos = 0; itempos < CVM.Orders[a].RawItemCount; itempos++)
                                    {
                                        switch (this[a].RawItemCookStatus[itempos])
                                        {
                                            case itemCookStatus.NotFired:
                                                intActiveCnt++;
                                                intActiveOrder[intActiveCnt] = a;
                                                intActiveItem[intActiveCnt] = itempos;
                                                m_nLoad_ItemCount++;
                                                break;
                                            case itemCookStatus.Fired:
                                                intBumpedCnt++;
                                                intBumpedOrder[intBumpedCnt] = a;
                                                intBumpedItem[intBumpedCnt] = itempos;
                                                //complicated sort routine - sorry for making the computer's life harder
                                                //I am converting the start time to cook end completion time. this allows LTFT status to be picked up correctly during sorting
                                                dtBumped[intBumpedCnt] = this[a].RawItemStartTime[itempos].AddMinutes(this[a].RawItemCookTime[itempos]);
                                                dtRevBumped[intBumpedCnt] = dtBumped[intBumpedCnt];
                                                m_nLoad_ItemCount++;
                                                break;
                                            case itemCookStatus.Bumped:
                                                intPrepCnt++;
                                                intPrepOrder[intPrepCnt] = a;
                                                intPrepItem[intPrepCnt] = itempos;
                                                break;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    //7.9.2007 implement sorting by fire and by chrono
                    if (CVM.Options.Prod_SortByTime)
                    {
                        //this sorts items by end time tracking.
                        //Note: in reverse order earliest at top, however since items can be completed at any time.
                        //cook times of each item need to be accounted. that is the sorting of for the bumped items
                        //before they are transferred to mypointerlist.bumpedorder and bumpedarray
                        Array.Sort(dtBumped, intBumpedOrder, 0, intBumpedCnt + 1);
                        Array.Sort(dtRevBumped, intBumpedItem, 0, intBumpedCnt + 1);
                    }
                    //create array [Active Items] + [Bumped Items]
                    mypointerlist.activeOrder = new int[intActiveCnt + 1 + (intBumpedCnt + 1)];
                    mypointerlist.activeItem = new int[intActiveCnt + 1 + (intBumpedCnt + 1)];
                    Array.Copy(intActiveOrder, 0, mypointerlist.activeOrder, 0, intActiveCnt + 1);
                    Array.Copy(intActiveItem, 0, mypointerlist.activeItem, 0, intActiveCnt + 1);
                    Array.Copy(intBumpedOrder, 0, mypointerlist.activeOrder, intActiveCnt + 1, intBumpedCnt + 1);
                    Array.Copy(intBumpedItem, 0, mypointerlist.activeItem, intActiveCnt + 1, intBumpedCnt + 1);
                    mypointerlist.bumpedOrder = new int[intPrepCnt + 1];
                    mypointerlist.bumpedItem = new int[intPrepCnt + 1];
                    Array.Copy(intPrepOrder, 0, mypointerlist.bumpedOrder, 0, intPrepCnt + 1);
                    Array.Copy(intPrepItem, 0, mypointerlist.bumpedItem, 0, intPrepCnt + 1);
                    Array.Reverse(mypointerlist.bumpedOrder);
                    Array.Reverse(mypointerlist.bumpedItem);
                    break;
            }
            if (CVM.CVMMainForm != null)
            {
                CVM.CVMMainForm.Function_SendLoadRequest();
                CVM.CVMMainForm.Function_BuildAndSendLoadData();
            }
            return (mypointerlist);
        }
        #endregion
    }
}
