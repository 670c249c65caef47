/*
 * The code sends load-balance data to a peer device and reports bumped orders, either as a binary
 * name/value packet to the utility host or as an XML document to an outside server. It also
 * handles touch selection and touch bump/fire on the order display. Selection works on display
 * rows (ItemSelected) and mirrors each change onto the raw rows behind them.
 * ItemsPositionInRawItems links the two: it holds a string of three-digit raw indexes for each
 * display row. Function_Touch_BumpFire_ItemsWithinOrder expands the chosen display rows into raw
 * rows and passes each one to Function_BumpFireItem. That method decides per raw row whether to
 * bump or fire from its cook status, the command, the order status and the production function.
 * All paths share CVM.Orders, CVM.Options and CurrentMode, and most end by calling
 * CurrentMode.DrawScreen to repaint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;

namespace TORNEREL
{
    //**********************************************************************************
    // Declaration of MainForm - which represents the main display within the CVM app
    //**********************************************************************************
    public partial class MainForm2 : Form
    {
        //*****************************************************************
        // Declaration of Public Functions - Sends Load Data to OCP 
        //*****************************************************************
        public void Function_BuildAndSendLoadData()
        {
            // A LoadBalance value of "00" turns load data off. Any other value is matched against
            // each device's FuncAs to pick the receiver.
            if (CVM.Options.LoadBalance != "00")
            {
                // The packet is fixed-width text: the ratio padded to five characters, then each
                // order-list entry padded to five. For example, ratio 3 with entries "12" and "7"
                // gives "000030001200007". PadLeft never shortens, so a value longer than five
                // characters is kept whole.
                string outBuf = CVM.Orders.Load_Ratio.ToString().PadLeft(5, '0');
                for (int x = 0; x < CVM.Orders.Load_OrderList.Count; x++)
                {
                    outBuf += CVM.Orders.Load_OrderList[x].PadLeft(5, '0');
                }
                // The search starts at index 1, so entry 0 of ConnectedDevices is never checked. A
                // matching device that is not connected is passed over and the search goes on.
                for (int x = 1; x < CVM.DetectCVMs.ConnectedDevices.Length; x++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[x].FuncAs == CVM.Options.LoadBalance)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[x].Connected)
                        {
                            // The break means only the first connected device whose FuncAs matches
                            // receives the data.
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[x].IP, CONSTANT.PORT_CVMDEVICE, "LoadData", Encoding.Default.GetBytes(outBuf));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a binary record of one bumped order and sends it to the main utility, or saves it
        /// to disk when the utility is not connected. Nothing happens for a NorveNor build, a
        /// training order, a status other than Bumped or BumpedParked, or when
        /// SendOrderBumpedToCVMUtility is off.
        /// </summary>
        private void Function_SendOrderBumpedToCVMUtility(int nOrdPos)
        {
            // A NorveNor build never reports bumps to the utility; it sends XML to the third party
            // instead.
            if (Custom.NorveNor)
            {
                return; // Exit Function
            }

            // If this was a training order, exit withou doing anything.
            if (CVM.Orders[nOrdPos].TrainingMode)
            {
                return; // exit sub
            }

            // Any status other than the two bumped ones falls through the switch, and no packet is
            // built.
            switch (CVM.Orders[nOrdPos].OrderStatus)
            {
                case ordStatus.Bumped:
                case ordStatus.BumpedParked:
                    if (CVM.Options.SendOrderBumpedToCVMUtility)
                    {
                        // BinaryWriter.Write(string) stores each string with a length prefix
                        // followed by its UTF-8 bytes. The record is therefore a sequence of
                        // label/value string pairs, and the receiver must read them in exactly
                        // this order. TargetTime is turned into text so that every value is also a
                        // string.
                        MemoryStream ms = new MemoryStream();
                        BinaryWriter writer = new BinaryWriter(ms);
                        writer.Write("OrderID");
                        writer.Write(CVM.Orders[nOrdPos].OrderID);
                        writer.Write("OrderNumber");
                        writer.Write(CVM.Orders[nOrdPos].OrderNumber);
                        writer.Write("FuncAs");
                        writer.Write(CVM.Options.FunctionsAs);
                        writer.Write("MonitorName");
                        writer.Write(CVM.Options.MonitorName.Trim()); // 35.181212 - this fixes any trailing blanks
                        writer.Write("TargetTime");
                        writer.Write(CVM.Options.TargetTime.ToString());
                        writer.Write("WSNumber");
                        writer.Write(CVM.Orders[nOrdPos].WSNumber.Trim());
                        // 35.181212 - fixes trailing blanks issue on 4 following items
                        writer.Write("Server");
                        writer.Write(CVM.Orders[nOrdPos].ServerName.Trim());
                        writer.Write("Revenue");
                        writer.Write(CVM.Orders[nOrdPos].RevenueName.Trim());
                        writer.Write("Mode");
                        writer.Write(CVM.Orders[nOrdPos].ModeName.Trim());
                        writer.Write("Amount");
                        writer.Write(CVM.Orders[nOrdPos].OrderAmount.Trim());
                        // 35.181212 - done
                        writer.Write("Started");
                        // Times go through CVM.ConvertDateToString here, while the XML report
                        // formats its dates and times directly.
                        writer.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeStarted));
                        writer.Write("Completed");
                        writer.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeCompleted));
                        writer.Write("Parked");
                        writer.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeParked));
                        writer.Write("Bumped");
                        writer.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeBumped));

                        // The bytes are copied out of the MemoryStream before the writer and
                        // stream are closed, so clientBuf keeps the full record.
                        byte[] clientBuf = ms.ToArray();
                        writer.Close();
                        ms.Close();

                        // When the utility is not connected, the same packet is written to disk
                        // under the same label rather than dropped.
                        if (CVM.DetectCVMs.MainUtility.Connected)
                        {
                            superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, CONSTANT.PORT_CVMUTILITY, "OrderBumpedToCVMUtility", clientBuf);
                        }
                        else
                        {
                            SharedSubs.CVMUtility_SavePacketToDisk("OrderBumpedToCVMUtility", clientBuf);
                        }
                    }
                    break;
            }
        }

        private void Function_SendOrderBumpedXMLTo3rdParty(int nOrdPos)
        {
            // If this was a training order, exit withou doing anything.
            if (CVM.Orders[nOrdPos].TrainingMode)
            {
                return; // exit sub
            }
            switch (CVM.Orders[nOrdPos].OrderStatus)
            {
                case ordStatus.Bumped:
                case ordStatus.BumpedParked:
                    bool SendViaTCP = true;
                    if (CVM.Options.IPofServerWithoutCVMUtility.Trim() == "0.0.0.0")
                    {
                        SendViaTCP = false;
                    }
                    // Only a NorveNor build sends this XML; every other build leaves SendViaTCP
                    // false. This is the reverse of the utility report, which a NorveNor build
                    // never sends.
                    if (!Custom.NorveNor)
                    {
                        SendViaTCP = false;
                    }
                    // The & on two bools is a non-short-circuit AND, which gives the same result
                    // as && here.
                    if (CVM.Options.SendOrderBumpedToCVMUtility & SendViaTCP)
                    {
                        //<?xml version="1.0" encoding="us-ascii" standalone="yes" ?>
                        //<BumpData>
                        //	<Bump>
                        //		<StoreNumber><![CDATA[No_Data_Found]]></StoreNumber>
                        //		<StoreType><![CDATA[No_Data_Found]]></StoreType>
                        //		<MonitorNumber>3</MonitorNumber>
                        //		<MonitorName><![CDATA[CVM2]]></MonitorName>
                        //		<IdealPrepTime>45</IdealPrepTime>
                        //		<OrderNumber><![CDATA[0010]]></OrderNumber>
                        //		<CheckNumber><![CDATA[0026]]></CheckNumber>
                        //		<TableNumber><![CDATA[0000]]></TableNumber>
                        //		<OrderID><![CDATA[00125777]]></OrderID>
                        //		<WSNumber><![CDATA[003E]]></WSNumber>
                        //		<Server><![CDATA[No_Data_Found]]></Server>
                        //		<Revenue><![CDATA[Sit Down]]></Revenue>
                        //		<Mode><![CDATA[Dine In]]></Mode>
                        //		<Amount>45.20</Amount>
                        //		<Started>
                        //			<Date>2013-09-04</Date>
                        //			<Time>09:07:15</Time>
                        //		</Started>
                        //		<Completed>
                        //			<Date>2013-09-04</Date>
                        //			<Time>09:09:27</Time>
                        //		</Completed>
                        //		<Parked>
                        //			<Date>2013-09-04</Date>
                        //			<Time>10:42:39</Time>
                        //		</Parked>
                        //		<Bumped>
                        //			<Date>2013-09-04</Date>
                        //			<Time>10:42:47</Time>
                        //		</Bumped>
                        //		<MenuItems>
                        //			<Item>
                        //				<Quantity>1</Quantity>
                        //				<Text><![CDATA[STK SANDWICHES]]></Text>
                        //				<PrepTime>45</PrepTime>
                        //			</Item>
                        //		</MenuItems>
                        //	</Bump>
                        //</BumpData>

                        try
                        {
                            // IPAddress.Parse throws on a malformed address. The catch below logs
                            // that, and nothing is sent.
                            IPAddress address;
                            address = IPAddress.Parse(CVM.Options.IPofServerWithoutCVMUtility.Trim()); // Server w/o CVMUtility
                            StringBuilder sbPacket = new StringBuilder();
                            // The XML is built by string concatenation. Text fields are wrapped in
                            // CDATA so characters such as & or < in names need no escaping.
                            // Numeric and date fields are written bare.
                            sbPacket.Append("<?xml version=\"1.0\" encoding=\"us-ascii\" standalone=\"yes\" ?>");
                            sbPacket.Append("<BumpData>");
                            sbPacket.Append("<Bump>");
                            sbPacket.Append("<StoreNumber><![CDATA[" + CVM.Options.StoreNumber.Trim() + "]]></StoreNumber>");
                            sbPacket.Append("<StoreType><![CDATA[" + CVM.Options.StoreType.Trim() + "]]></StoreType>");
                            // MonitorNumber carries this display's FunctionsAs value.
                            sbPacket.Append("<MonitorNumber>" + CVM.Options.FunctionsAs.Trim() + "</MonitorNumber>");
                            sbPacket.Append("<MonitorName><![CDATA[" + CVM.Options.MonitorName.Trim() + "]]></MonitorName>");
                            // The IdealPrepTime source depends on the POS type and, for
                            // Generic001, on the NorveNor build flag and the Countdown option.
                            switch (CVM.PosType)
                            {
                                case posType.Generic001:
                                    if (Custom.NorveNor || CVM.Options.Countdown)
                                    {
                                        // For Generic001 with NorveNor or countdown, the ideal
                                        // prep time comes from the longest item cook time in
                                        // minutes, rounded to whole seconds; e.g. 0.75 becomes 45.
                                        sbPacket.Append("<IdealPrepTime>" + ((int)Math.Round(CVM.Orders[nOrdPos].LongestItemCookTime * 60, 0)).ToString() + "</IdealPrepTime>");
                                    }
                                    else
                                    {
                                        // Generic001 without NorveNor or countdown falls back to
                                        // the fixed TargetTime setting.
                                        sbPacket.Append("<IdealPrepTime>" + CVM.Options.TargetTime + "</IdealPrepTime>");
                                    }
                                    break;
                                case posType.MaitreD_2005:
                                // MaitreD_2005 and every other POS type always use the TargetTime
                                // setting.
                                default:
                                    sbPacket.Append("<IdealPrepTime>" + CVM.Options.TargetTime + "</IdealPrepTime>");
                                    break;
                            }
                            sbPacket.Append("<OrderNumber><![CDATA[" + CVM.Orders[nOrdPos].OrderNumber.Trim() + "]]></OrderNumber>");
                            sbPacket.Append("<CheckNumber><![CDATA[" + CVM.Orders[nOrdPos].Check_Number.Trim() + "]]></CheckNumber>");
                            sbPacket.Append("<TableNumber><![CDATA[" + CVM.Orders[nOrdPos].Table_Number.Trim() + "]]></TableNumber>");
                            // OrderID is left-padded with zeros to eight characters but not
                            // trimmed; for example, "125777" becomes "00125777".
                            sbPacket.Append("<OrderID><![CDATA[" + CVM.Orders[nOrdPos].OrderID.PadLeft(8, '0') + "]]></OrderID>");
                            sbPacket.Append("<WSNumber><![CDATA[" + CVM.Orders[nOrdPos].WSNumber.Trim() + "]]></WSNumber>");
                            sbPacket.Append("<Server><![CDATA[" + CVM.Orders[nOrdPos].ServerName.Trim() + "]]></Server>");
                            sbPacket.Append("<Revenue><![CDATA[" + CVM.Orders[nOrdPos].RevenueName.Trim() + "]]></Revenue>");
                            sbPacket.Append("<Mode><![CDATA[" + CVM.Orders[nOrdPos].ModeName.Trim() + "]]></Mode>");
                            string sAmount = (Convert.ToDouble(CVM.Orders[nOrdPos].OrderAmount.Trim()) * 0.01).ToString("0.00");
                            // The sign is added when the raw text begins with "-" and the
                            // scaled value does not already show it.
                            if (CVM.Orders[nOrdPos].OrderAmount.Trim().StartsWith("-") && !sAmount.StartsWith("-"))
                            {
                                sAmount = "-" + sAmount;
                            }
                            sbPacket.Append("<Amount>" + sAmount + "</Amount>");
                            sbPacket.Append("<Started>");
                            // Dates use yyyy-MM-dd and times use 24-hour HH:mm:ss. All four
                            // timestamps are written whatever their values, including Parked for
                            // an order that was never parked.
                            sbPacket.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeStarted.ToString("yyyy-MM-dd") + "</Date>");
                            sbPacket.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeStarted.ToString("HH:mm:ss") + "</Time>");
                            sbPacket.Append("</Started>");
                            sbPacket.Append("<Completed>");
                            sbPacket.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeCompleted.ToString("yyyy-MM-dd") + "</Date>");
                            sbPacket.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeCompleted.ToString("HH:mm:ss") + "</Time>");
                            sbPacket.Append("</Completed>");
                            sbPacket.Append("<Parked>");
                            sbPacket.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeParked.ToString("yyyy-MM-dd") + "</Date>");
                            sbPacket.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeParked.ToString("HH:mm:ss") + "</Time>");
                            sbPacket.Append("</Parked>");
                            sbPacket.Append("<Bumped>");
                            sbPacket.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeBumped.ToString("yyyy-MM-dd") + "</Date>");
                            sbPacket.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeBumped.ToString("HH:mm:ss") + "</Time>");
                            sbPacket.Append("</Bumped>");
                            sbPacket.Append("<MenuItems>");
                            // The upper bound is inclusive, so index RawItemCount itself is read.
                            // The raw arrays must therefore hold RawItemCount + 1 entries.
                            for (int w = 0; w <= CVM.Orders[nOrdPos].RawItemCount; w++)
                            {
                                // Only Main and Combo raw rows become Item elements. Modifiers and
                                // course rows are left out of MenuItems.
                                if ((CVM.Orders[nOrdPos].RawItemType[w] == itemType.Main) || (CVM.Orders[nOrdPos].RawItemType[w] == itemType.Combo))
                                {
                                    sbPacket.Append("<Item>");
                                    sbPacket.Append("<Quantity>" + CVM.Orders[nOrdPos].RawItemQty[w].Trim() + "</Quantity>");
                                    sbPacket.Append("<Text><![CDATA[" + CVM.Orders[nOrdPos].RawItemText[w].Trim() + "]]></Text>");
                                    // Cook time in minutes becomes seconds; for example, 1.5 gives
                                    // 90. Math.Round with no mode rounds exact halves to the even
                                    // number.
                                    sbPacket.Append("<PrepTime>" + ((int)Math.Round(CVM.Orders[nOrdPos].RawItemCookTime[w] * 60, 0)).ToString() + "</PrepTime>");
                                    sbPacket.Append("</Item>");
                                }
                            }
                            sbPacket.Append("</MenuItems>");
                            sbPacket.Append("</Bump>");
                            sbPacket.Append("</BumpData>");
                            // Encoding.ASCII replaces any non-ASCII character with '?', which
                            // keeps the bytes consistent with the us-ascii declaration.
                            Byte[] send_bytes = System.Text.Encoding.ASCII.GetBytes(sbPacket.ToString());
                            superTx.Transmit(CVM.Options.IPofServerWithoutCVMUtility.Trim(), 11057, "OrderBumpedTo3rdParty", send_bytes);
                        }
                        catch (Exception ex)
                        {
                            // An exception anywhere in building or sending is only logged. Unlike
                            // the utility report, the XML is not saved to disk for later.
                            SharedSubs.LogError("Error Sending XML Export Bump data - " + ex.ToString());
                        }
                    }
                    break;
            }
        }

        //*****************************************************************
        // Highlight Item
        //*****************************************************************
        // This function handles highlighting items
        //*****************************************************************
        private void Function_HighlightItem(int OrderPosition, int ItemPosition)
        {
            // 03.09.05.0
            bool AllowSelect = false;
            // Selection is allowed for Complete, Finalized and Parked orders on any screen, and
            // for Bumped or BumpedParked orders only in ItemView mode. A negative OrderPosition or
            // any other status does nothing and skips the redraw.
            if (OrderPosition > -1)
            {
                switch (CVM.Orders[OrderPosition].OrderStatus)
                {
                    case ordStatus.Complete:
                    case ordStatus.Finalized:
                    case ordStatus.Parked:
                        AllowSelect = true;
                        break;
                    case ordStatus.Bumped:
                    case ordStatus.BumpedParked:
                        if (CurrentMode.ID == ScreenMode.ItemView)
                        {
                            AllowSelect = true;
                        }
                        break;
                }
            }
            if (AllowSelect)
            {
                // If the entire order is selected, then unselect it.
                if (CVM.Orders[OrderPosition].OrderSelected)
                {
                    // Order-level and item-level selection exclude each other, so clicking an item
                    // clears the whole-order selection. The new state is then the inverse of the
                    // clicked row's own current flag.
                    CVM.Orders[OrderPosition].OrderSelected = false;
                }

                // don't support selection of eithe/or by item and course
                // so it's one or the other.
                // Whatever is clicked, we want to invert the selection
                bool bState = !(CVM.Orders[OrderPosition].ItemSelected[ItemPosition]);

                // Get the combined setting for Course and Item selection
                string sSelection = "None";
                // The two options map to one mode. Both set, or only item set, gives "Item"; only
                // course set gives "Course"; neither gives "None", which matches no case below. In
                // that last case nothing toggles, but the screen is still redrawn.
                if (CVM.Options.SelectByItem & CVM.Options.SelectByCourse)
                {
                    sSelection = "Item";
                }
                if (CVM.Options.SelectByItem & !CVM.Options.SelectByCourse)
                {
                    sSelection = "Item";
                }
                if (!CVM.Options.SelectByItem & CVM.Options.SelectByCourse)
                {
                    sSelection = "Course";
                }

                switch (sSelection)
                {
                    case "Item":
                        // Select the Combo or Main Item
                        if (CVM.Orders[OrderPosition].ItemType[ItemPosition] == TORNEREL.itemType.Course)
                        {
                            if (CVM.Options.SelectByCourse)
                            {
                                // In Item mode, a click on a course header row acts as a course
                                // selection only when SelectByCourse is also on. Otherwise a
                                // header click changes nothing.
                                goto case "Course";
                            }
                        }
                        else
                        {
                            // change the status of the clicked order item
                            CVM.Orders[OrderPosition].ItemSelected[ItemPosition] = bState;

                            // Update the Raw_Item_Selected array
                            int Item_Count = CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Length / 3;
                            // ItemsPositionInRawItems holds three-digit raw indexes joined
                            // together. For example, "004005" means raw rows 4 and 5, and its
                            // length of 6 divided by 3 gives 2.
                            int Raw_Position = 0;
                            for (int i = 0; i < Item_Count; i++)
                            {
                                // Substring(i * 3, 3) picks the i-th index; for i = 1 on "004005"
                                // that is "005", which gives raw row 5.
                                Raw_Position = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Substring(i * 3, 3));
                                CVM.Orders[OrderPosition].Raw_Item_Selected[Raw_Position] = bState;
                                // Only the first raw row of a newly selected item is kept in
                                // m_Touch_LastItemSelected, as a one-row range. Deselecting leaves
                                // the stored value as it was.
                                if (i == 0)
                                {
                                    if (bState)
                                    {
                                        m_Touch_LastItemSelected.OrderPos = OrderPosition;
                                        m_Touch_LastItemSelected.StartItem = Raw_Position;
                                        m_Touch_LastItemSelected.EndItem = Raw_Position;
                                    }
                                }
                            }

                            // Select the Mods for that Combo or Main Item
                            for (int q = ItemPosition + 1; q < CVM.Orders[OrderPosition].ItemCount; q++)
                            {
                                //03-09-23.0 - this could be the end of a list of mods -- so exit For loop
                                //             Also this caused a problem with Combos. the mods were casuing "extra" selection.
                                if (CVM.Orders[OrderPosition].ItemType[q] == TORNEREL.itemType.Modifier)
                                {
                                    // Each modifier directly after the clicked item takes the same
                                    // state, on both its display row and all its raw rows.
                                    CVM.Orders[OrderPosition].ItemSelected[q] = bState;
                                    int End_Item_Position = CVM.Orders[OrderPosition].ItemsPositionInRawItems[q].Length / 3;
                                    for (int i = 0; i < End_Item_Position; i++)
                                    {
                                        Raw_Position = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[q].Substring(i * 3, 3));
                                        CVM.Orders[OrderPosition].Raw_Item_Selected[Raw_Position] = bState;
                                    }
                                }
                                else
                                {
                                    // The first row that is not a modifier ends the clicked item's
                                    // modifier run, so the next main item keeps its own state.
                                    break;
                                }
                            }

                            // [02-06-13] Custom Start
                            // This is a custom TELBEVEX feature.
                            // See if this is the last selected item for this course
                            // -----------------------------------------------------
                            int CourseNumber = CVM.Orders[OrderPosition].ItemCourseNumber[ItemPosition];
                            // This pass selects the course header only when every Main, Combo and
                            // Modifier row in the same course is selected. The scan stops at the
                            // first unselected row in the course. A header row placed after that
                            // row is therefore not reached and keeps its old state.
                            bool AllModsForItemAreSelections = true;
                            int ParentCourseItemPosition = -1;
                            for (int z = 0; z < CVM.Orders[OrderPosition].ItemCount; z++)
                            {
                                if (CVM.Orders[OrderPosition].ItemCourseNumber[z] == CourseNumber)
                                {
                                    switch (CVM.Orders[OrderPosition].ItemType[z])
                                    {
                                        case itemType.Course:
                                            ParentCourseItemPosition = z;
                                            break;
                                        case TORNEREL.itemType.Main:
                                        case TORNEREL.itemType.Combo:
                                        case TORNEREL.itemType.Modifier:
                                            if (!CVM.Orders[OrderPosition].ItemSelected[z])
                                            {
                                                AllModsForItemAreSelections = false;
                                            }
                                            break;
                                    }
                                    if (!AllModsForItemAreSelections)
                                    {
                                        break;
                                    }
                                }
                            }
                            // ParentCourseItemPosition stays -1 when the course has no header row
                            // or the scan stopped before reaching it; in that case no header is
                            // changed.
                            if (ParentCourseItemPosition > -1)
                            {
                                // The header row and all its raw rows take the combined result. A
                                // header can thus become deselected when one item of its course is
                                // deselected.
                                CVM.Orders[OrderPosition].ItemSelected[ParentCourseItemPosition] = AllModsForItemAreSelections;

                                // Update the Raw_Item_Selected array
                                Item_Count = CVM.Orders[OrderPosition].ItemsPositionInRawItems[ParentCourseItemPosition].Length / 3;
                                for (int i = 0; i < Item_Count; i++)
                                {
                                    Raw_Position = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[ParentCourseItemPosition].Substring(i * 3, 3));
                                    CVM.Orders[OrderPosition].Raw_Item_Selected[Raw_Position] = AllModsForItemAreSelections;
                                }
                            }
                            // [02-06-13] Custom End
                        }
                        break;
                    // Every display row with the clicked row's course number is set to bState,
                    // including the header and modifiers. Because bState is the inverse of the
                    // clicked row's flag, clicking a selected header deselects the whole course.
                    case "Course":
                        // based on course number, find all items for that course
                        int Course = CVM.Orders[OrderPosition].ItemCourseNumber[ItemPosition];
                        for (int SearchPosition = 0; SearchPosition < CVM.Orders[OrderPosition].ItemCount; SearchPosition++)
                        {
                            if (CVM.Orders[OrderPosition].ItemCourseNumber[SearchPosition] == Course)
                            {
                                // change the status of the order
                                CVM.Orders[OrderPosition].ItemSelected[SearchPosition] = bState;

                                // Update the Raw_Item_Selected array
                                int Item_Count = CVM.Orders[OrderPosition].ItemsPositionInRawItems[SearchPosition].Length / 3;
                                int Raw_Position = 0;
                                for (int i = 0; i < Item_Count; i++)
                                {
                                    Raw_Position = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[SearchPosition].Substring(i * 3, 3));
                                    CVM.Orders[OrderPosition].Raw_Item_Selected[Raw_Position] = bState;
                                }
                            }
                        }
                        break;
                }

                // redraw it all
                CurrentMode.DrawScreen(this);
            }
        }

        /// <summary>
        /// Handles a touch on an order. A pending recipe request or park request is applied to an
        /// eligible order instead of selecting it. Recall orders always toggle their selection.
        /// When the order's status is not eligible, a pending recipe or park request stays set and
        /// nothing changes.
        /// </summary>
        private void Function_HighlightOrder(indexEntryStruct idx)
        {
            // If this is a valid order (order pos > -1)
            if (idx.OrderPos > -1)
            {
                bool bAllowSelect = false;
                switch (idx.Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        if (CurrentMode.RecipeSelected)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    // The order goes to Function_Recipe_SelectItem. The recipe
                                    // request is then cleared, so the next touch selects as usual.
                                    Function_Recipe_SelectItem(idx.OrderPos);

                                    CurrentMode.RecipeSelected = false;
                                    CurrentMode.DrawScreen(this);
                                    break;
                            }
                        }
                        else if (CurrentMode.ParkSelected)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    // Unparking always sets Finalized, even for an order that was
                                    // Complete before it was parked. LocalTimeParked is left
                                    // unchanged on unpark.
                                    if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Parked)
                                    {
                                        // Unpark it
                                        CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Finalized;
                                    }
                                    else
                                    {
                                        // Park it
                                        CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Parked;
                                        // Parking stamps the park time used later in the bump
                                        // reports.
                                        CVM.Orders[idx.OrderPos].LocalTimeParked = DateTime.Now;
                                    }

                                    CurrentMode.ParkSelected = false;
                                    CurrentMode.DrawScreen(this); // draw the screen
                                    break;
                            }
                        }
                        else
                        {
                            // With no pending request, Normal and Preview orders can be selected
                            // when Complete, Finalized, Parked or Cancelled.
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                case ordStatus.Cancelled:
                                    bAllowSelect = true;
                                    break;
                            }
                        }
                        break;
                    // Recall orders toggle their selection whatever their status.
                    case OrderType.Recall:
                        bAllowSelect = true;
                        break;
                }
                if (bAllowSelect)
                {
                    // The order-level flag is inverted. Item-level flags are not touched here.
                    CVM.Orders[idx.OrderPos].OrderSelected = !(CVM.Orders[idx.OrderPos].OrderSelected);
                    CurrentMode.DrawScreen(this); // draw the screen
                }
            }
        }

        private void Function_CloseApp()
        {
            CVM.Close(); // Save orders and close app       
        }

        /// <summary>
        /// The debug window is never opened for the Custom_GartaTec_TorteTix build. Otherwise an
        /// open window is brought forward, or a new one is made and kept in m_Debug. This relies on
        /// DebugForm.bDebugFormAlreadyLoaded staying in step with m_Debug.
        /// </summary>
        private void Function_Debug()
        {
            if (Custom.Custom_GartaTec_TorteTix)
            {
                return;
            }
            if (DebugForm.bDebugFormAlreadyLoaded)
            {
                m_Debug.BringToFront();
            }
            else
            {
                m_Debug = new DebugForm(this); // Load the Debug FORM Window
                m_Debug.Show();
            }
        }

        /// <summary>
        /// Prints a chit of the selected rows, then bumps or fires each raw row behind the display
        /// rows listed in SelectedItems. The chit list comes from the order's ItemSelected flags,
        /// not from SelectedItems. A state other than Bumped or Fired prints the chit but changes
        /// no items.
        /// </summary>
        private void Function_Touch_BumpFire_ItemsWithinOrder(int OrderPosition, List<int> SelectedItems, itemCookStatus state)
        {
            // Validate that this is correct order
            if (OrderPosition > -1)
            {
                List<int> ListOfAllItems = new List<int>();
                // The loop below is inclusive. With ShowCompletedLine off, an order of 5 items
                // checks indexes 0 to 4. With it on, index 5 is also checked.
                int upperBounds = CVM.Orders[OrderPosition].ItemCount;
                if (!CVM.Options.ShowCompletedLine)
                {
                    upperBounds--;
                }
                for (int i = 0; i <= upperBounds; i++)
                {
                    bool bPrintThisItem = false;
                    switch (CVM.Options.Prod_Function)
                    {
                        // On any expo or manager-expo function, a selected row goes on the chit
                        // only if its display cook status is already Bumped, or if
                        // AllowBumpIncomplete is set.
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            if (CVM.Orders[OrderPosition].ItemSelected[i])
                            {
                                if (CVM.Orders[OrderPosition].ItemCookStatus[i] == itemCookStatus.Bumped)
                                {
                                    bPrintThisItem = true;
                                }
                                else
                                {
                                    if (CVM.Options.AllowBumpIncomplete)
                                    {
                                        bPrintThisItem = true;
                                    }
                                }
                            }
                            break;
                        // Every other production function puts each selected row on the chit.
                        default:
                            if (CVM.Orders[OrderPosition].ItemSelected[i])
                            {
                                bPrintThisItem = true;
                            }
                            break;
                    }
                    if (bPrintThisItem)
                    {
                        ListOfAllItems.Add(i);
                    }
                }
                // The chit is printed before any bump or fire, so it shows cook states as they
                // were before this touch.
                Function_PrintSelectedItemsChit(OrderPosition, ListOfAllItems, state);
                for (int i = 0; i < SelectedItems.Count; i++)
                {
                    // Each display row is expanded into its raw rows through the same three-digit
                    // index string used by selection.
                    int NumberOfItems = CVM.Orders[OrderPosition].ItemsPositionInRawItems[SelectedItems[i]].Length / 3;
                    int Pos = 0;
                    for (int q = 0; q < NumberOfItems; q++)
                    {
                        Pos = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[SelectedItems[i]].Substring(q * 3, 3));
                        // Each raw row is sent alone as a Normal range with StartItem equal to
                        // EndItem. Modifier rows return at once inside Function_BumpFireItem. With
                        // TouchBump and TouchFire, that method also skips per-row reformatting,
                        // redrawing and saving.
                        indexEntryStruct idx = new indexEntryStruct();
                        idx.OrderPos = OrderPosition;
                        idx.StartItem = Pos;
                        idx.EndItem = Pos;
                        idx.Type = OrderType.Normal;
                        if (state == itemCookStatus.Bumped)
                        {
                            Function_BumpFireItem(idx, enumBumpCommandList.TouchBump);
                        }
                        if (state == itemCookStatus.Fired)
                        {
                            Function_BumpFireItem(idx, enumBumpCommandList.TouchFire);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bumps or fires one raw row, chosen by its cook status, the command and the order's
        /// status and production function. It can instead open a recipe, or, for recall orders,
        /// undo a bump. At most one of bump or fire is carried out per call.
        /// </summary>
        private void Function_BumpFireItem(indexEntryStruct idx, enumBumpCommandList cmd)
        {
            // Any command other than Normal cancels a pending recipe request, so touch commands
            // never open recipes.
            if (cmd != enumBumpCommandList.Normal)
            {
                CurrentMode.RecipeSelected = false;
            }
            if (idx.OrderPos > -1)
            {
                // Modifier rows are ignored when touched directly. They take part only through the
                // parent row's bump handling below.
                if (CVM.Orders[idx.OrderPos].RawItemType[idx.StartItem] == itemType.Modifier)
                {
                    return;
                }
                switch (idx.Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        // One timestamp is shared by every time this call records, so bump time,
                        // fire time and elapsed time agree.
                        DateTime dtBumpFireTime = DateTime.Now;
                        // In recipe mode, an eligible order requests the recipe for this raw row's
                        // text, recipe ID and RawDataType instead of changing its cook state.
                        if (CurrentMode.RecipeSelected)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    string sItem = CVM.Orders[idx.OrderPos].RawItemText[idx.StartItem].Trim();
                                    string sRecipeID = CVM.Orders[idx.OrderPos].Raw_Item_RecipeID[idx.StartItem].Trim();
                                    string sTerminal = CVM.Orders[idx.OrderPos].RawDataType;
                                    Function_RequestRecipe(sItem, sRecipeID, sTerminal);
                                    CurrentMode.RecipeSelected = false;
                                    CurrentMode.DrawScreen(this);
                                    break;
                            }
                        }
                        else
                        {
                            bool bBumpThisItem = false;
                            bool bFireThisItem = false;
                            // The default action comes from cook status. Fired leads to bump.
                            // NotFired leads to fire, or straight to bump when EnableFire is off.
                            // Bumped leads to bump again only on Expo_1, Expo_2 and Expo_3, not on
                            // the manager-expo functions.
                            switch (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem])
                            {
                                case itemCookStatus.Fired:
                                    bBumpThisItem = true;
                                    break;
                                case itemCookStatus.NotFired:
                                    bFireThisItem = true;
                                    if (!CVM.Options.EnableFire)
                                    {
                                        bBumpThisItem = true;
                                        bFireThisItem = false;
                                    }
                                    break;
                                case itemCookStatus.Bumped:
                                    // [34.140216] Refeer to herd-cats list.
                                    // Exception 001, 201 and 003 have Bump button...
                                    // However, Bump button was not working for items that were ALREADY bumped
                                    // On Expo screens, the Bump button now also acts on items that are already bumped. [02.12.00.0]
                                    if (CVM.Options.Prod_Function == enumProdFunction.Expo_1
                                        | CVM.Options.Prod_Function == enumProdFunction.Expo_2
                                        | CVM.Options.Prod_Function == enumProdFunction.Expo_3)
                                    {
                                        bFireThisItem = false;
                                        bBumpThisItem = true;
                                    }
                                    break;
                            }
                            // Explicit touch commands override that default. TouchBump always aims
                            // to bump and TouchFire always aims to fire, still subject to the
                            // gates below.
                            if (cmd == enumBumpCommandList.TouchBump)
                            {
                                bBumpThisItem = true;
                                bFireThisItem = false;
                            }
                            if (cmd == enumBumpCommandList.TouchFire)
                            {
                                bBumpThisItem = false;
                                bFireThisItem = true;
                            }
                            // Firing is gated by order status. Started orders need
                            // AllowBumpIncomplete; Complete, Finalized, Parked and Cancelled are
                            // allowed; any other status blocks it.
                            if (bFireThisItem)
                            {
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Started:
                                        bFireThisItem = false;
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            bFireThisItem = true;
                                        }
                                        break;
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        bFireThisItem = true;
                                        break;
                                    default:
                                        bFireThisItem = false;
                                        break;
                                }
                                //02.12.00.0
                                switch (CVM.Options.Prod_Function)
                                {
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_3:
                                        bFireThisItem = false;
                                        if ((int)CVM.Orders[idx.OrderPos].OrderCookStatus > 1)
                                        {
                                            bFireThisItem = true;
                                        }
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            bFireThisItem = true;
                                        }
                                        break;
                                }
                            }
                            if (bBumpThisItem)
                            {
                                // Bumping uses the same order-status gate as firing.
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Started:
                                        bBumpThisItem = false;
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            bBumpThisItem = true;
                                        }
                                        break;
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        bBumpThisItem = true;
                                        break;
                                    default:
                                        bBumpThisItem = false;
                                        break;
                                }
                                //02.12.00.0
                                switch (CVM.Options.Prod_Function)
                                {
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_3:
                                        bBumpThisItem = false;
                                        if (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] == itemCookStatus.Bumped)
                                        {
                                            bBumpThisItem = true;
                                        }
                                        // Bypass bump, force fire minor issue at EXPO
                                        // Apply a setting play safe
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            bBumpThisItem = true;
                                        }
                                        //02.12.00.0 - Allow Course Bumping by screen touch
                                        if (CVM.Orders[idx.OrderPos].RawItemType[idx.StartItem] == itemType.Course)
                                        {
                                            CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[idx.StartItem] = true;
                                            bBumpThisItem = true;
                                        }
                                        break;
                                }
                            }
                            // Only one of the two flags can be true at this point, because every
                            // path above sets one and clears the other.
                            if (bBumpThisItem)
                            {
                                CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] = itemCookStatus.Bumped;
                                CVM.Orders[idx.OrderPos].RawItemBumpTime[idx.StartItem] = dtBumpFireTime;
                                DateTime dtStartTime = CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem];
                                // Elapsed time from the row's start time to now is recorded
                                // against a target. Under Countdown the target is the longest cook
                                // time converted to seconds; for example, 2.5 minutes gives 150.
                                int nTargetTime = CVM.Options.TargetTime;
                                if (CVM.Options.Countdown)
                                {
                                    nTargetTime = (int)Math.Round(CVM.Orders[idx.OrderPos].LongestItemCookTime * 60, 0);
                                }
                                CVM.AverageOrderTimes.RecordElapsedTime(dtBumpFireTime.Subtract(dtStartTime), nTargetTime);
                                // Bumping a touch item
                                CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[idx.StartItem] = true;
                                for (int i = idx.StartItem + 1; i < CVM.Orders[idx.OrderPos].RawItemCount; i++)
                                {
                                    if (CVM.Orders[idx.OrderPos].RawItemType[i] == itemType.Modifier)
                                    {
                                        CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[i] = true;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                // When the order reports that all raw main items are touch-bumped,
                                // the whole order becomes Bumped. The order is then deselected,
                                // its touch flags are cleared and a span order-bump event is sent.
                                if (CVM.Orders[idx.OrderPos].AllRawMainItemsTouchBumped)
                                {
                                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Bumped;
                                    CVM.Orders[idx.OrderPos].LocalTimeBumped = dtBumpFireTime;
                                    CVM.Orders[idx.OrderPos].OrderSelected = false;
                                    CVM.Orders[idx.OrderPos].ClearRawItemsBumpedByTouch();
                                    Function_SendSpanEvent(idx, spanEventType.SpanOrderBump);
                                }
                                // Each bumped row is reported to the utility and timing, forwarded
                                // to another display per ForwardOnBump using the source raw-data
                                // lines of the range, and counted in the stats.
                                Function_SendItemBumpToCVMUtility(idx);
                                Function_Timing_SendItemFireBump(idx, "Timing_ItemBumped");
                                Function_ForwardItemsToCVM(idx.OrderPos, CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.StartItem], CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.EndItem], CVM.Options.ForwardOnBump);
                                CVM.Stats.RecordItemBump(CVM.Orders[idx.OrderPos], idx);
                                //02.01.00.0 - When Parking/Unparking, DO NOT Format the Machine Order at each bump
                                // this allows the formatting function to be called after the parking is completed
                                // This also applies to a bump-all command issued from 3rd party
                                if (!(cmd == enumBumpCommandList.TouchBump))
                                {
                                    // Normal and TouchFire commands reformat, redraw and save the
                                    // orders right after each bump.
                                    CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                    CurrentMode.DrawScreen(this);
                                    CVM.Orders.SerializeToDisk();
                                }
                            }
                            if (bFireThisItem)
                            {
                                // Firing a row that is already Fired reverts it to NotFired. It
                                // also deselects the row and its following modifiers, and nothing
                                // is forwarded. This path is reached through TouchFire, since the
                                // default action for Fired is a bump.
                                if (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] == itemCookStatus.Fired)
                                {
                                    CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] = itemCookStatus.NotFired;
                                    Function_Timing_SendItemFireBump(idx, "Timing_ItemFired");
                                    CVM.Orders[idx.OrderPos].Raw_Item_Selected[idx.StartItem] = false;
                                    for (int i = idx.StartItem + 1; i < CVM.Orders[idx.OrderPos].RawItemCount; i++)
                                    {
                                        if (CVM.Orders[idx.OrderPos].RawItemType[i] == itemType.Modifier)
                                        {
                                            CVM.Orders[idx.OrderPos].Raw_Item_Selected[i] = false;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    //02.12.00.0 - Allows "undo" of an Bumped status
                                    //NotFired: Item showing in this cook state will change to "Fired" state if bFireThisItem = true
                                    //Fired: Item showing in this state will change to "Bumped" state if bBumpThisItem = true
                                    //Bumped: Item stays that way IF bBumpThisItem = true
                                    if (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] == itemCookStatus.NotFired
                                        | CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] == itemCookStatus.Fired)
                                    {
                                        // A NotFired row becomes Fired, and its start time is
                                        // reset to now; a later bump measures elapsed time from
                                        // this point. A row that is already Bumped is left
                                        // unchanged by this branch.
                                        CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] = itemCookStatus.Fired;
                                        CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem] = dtBumpFireTime;
                                        Function_Timing_SendItemFireBump(idx, "Timing_ItemFired");
                                        // A fire is forwarded according to ForwardOnFire, over the
                                        // same source raw-data line range as a bump.
                                        Function_ForwardItemsToCVM(idx.OrderPos, CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.StartItem], CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.EndItem], CVM.Options.ForwardOnFire);
                                        if (!(cmd == enumBumpCommandList.TouchFire))
                                        {
                                            // Every command except TouchFire reformats, redraws
                                            // and saves right after the fire.
                                            CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                            CurrentMode.DrawScreen(this);
                                            CVM.Orders.SerializeToDisk();
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case OrderType.Recall:
                        // For a recall order with AllowUnBump on, the row goes back to Fired and
                        // the order back to Complete. Only this raw row's touch and selection
                        // flags are cleared, not its modifiers'. Without AllowUnBump nothing
                        // changes.
                        if (CVM.Options.AllowUnBump)
                        {
                            CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] = itemCookStatus.Fired;
                            CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Complete;
                            CVM.Orders[idx.OrderPos].OrderSelected = false;
                            CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[idx.StartItem] = false;
                            CVM.Orders[idx.OrderPos].Raw_Item_Selected[idx.StartItem] = false;
                            CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                            CurrentMode.DrawScreen(this);
                        }
                        break;
                }
            }
        }
    }
}
