/*
 * Sends finished orders to other monitors and prints them as chits, driven by touch actions on the
 * selected orders shown on screen. The two touch handlers first collect one index entry per order
 * position from the visible panels. They then act on each selected order whose status allows it
 * and redraw the screen once if anything changed. Forwarding builds a byte payload from the
 * order's raw data, optionally behind a 32-byte elapsed-time header, and transmits it to each
 * detected device whose function number matches the destination. Printing splits an order into
 * item lists according to the per-item, per-client and conditional printing options and hands each
 * list to Function_BuildPrintJob, while a separate serial routine queries a printer's status
 * before writing a byte buffer to a COM port.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.InteropServices.ComTypes;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region To Menu

        /// <summary>
        /// Runs on a touch action and forwards each selected, finished order on screen to the
        /// monitor number set in ForwardOnBump; a value of zero or below turns the whole action
        /// off. Each forwarded order is set to Invalid, and selection is cleared on every selected
        /// Normal or Preview order, whether or not it was sent.
        /// </summary>
        public void Function_ForwardOrder_Touch()
        {
            if (CVM.Options.ForwardOnBump > 0)
            {
                int OPos =  -1;

                List<int> OrderPosses = new List<int>();
                List<indexEntryStruct> OrderIndexes = new List<indexEntryStruct>();


                // With IsX1CrunchActive false, only the entries behind the visible panels are
                // scanned; otherwise the scan runs to one past the index's Count, so Entry must
                // hold at least that many entries.
                int end_ = -1;
                if (IsX1CrunchActive() == false)
                {
                    end_ = CurrentMode.NumberOfPanels;
                }
                else
                {
                    end_ = (CurrentMode.CurrentIndex.Count + 1);
                }

                // Several entries can point at the same order position; OrderPosses keeps only the
                // first entry per order so each order is handled once. Entries with OrderPos -1
                // hold no order and are skipped.
                for (int i = 0; i < end_; i++)
                {
                    OPos = CurrentMode.CurrentIndex.Entry[i].OrderPos;
                    if (OPos > -1)
                    {
                        if (!OrderPosses.Contains(OPos))
                        {
                            OrderPosses.Add(OPos);
                            OrderIndexes.Add(CurrentMode.CurrentIndex.Entry[i]);
                        }
                    }
                }

                // The switch has only a default branch, so every Prod_Function value takes the
                // same path.
                switch (CVM.Options.Prod_Function)
                {
                    default:
                        bool refreshNeeded = false;
                        for (int i = 0; i < OrderIndexes.Count; i++)
                        {
                            OPos = OrderIndexes[i].OrderPos;

                            switch (OrderIndexes[i].Type)
                            {

                                case OrderType.Normal:
                                case OrderType.Preview:
                                    if (CVM.Orders[OPos].OrderSelected == true)
                                    {
                                        switch (CVM.Orders[OPos].OrderStatus)
                                        {
                                            // Only Complete, Finalized and Parked orders are
                                            // forwarded and then set to Invalid.
                                            // Function_ForwardOrderToCVM sends nothing for a
                                            // Parked order, so such an order is only set to
                                            // Invalid.
                                            case ordStatus.Complete:
                                            case ordStatus.Finalized:
                                            case ordStatus.Parked:
                                                {
                                                    refreshNeeded = true;
                                                    // ForwardOnBump doubles as the destination monitor
                                                    // number.
                                                    Function_ForwardOrderToCVM(OPos, CVM.Options.ForwardOnBump);
                                                    // Invalid is not among the statuses handled above,
                                                    // so a later touch will not forward this order
                                                    // again.
                                                    CVM.Orders[OPos].OrderStatus = ordStatus.Invalid;
                                                    break;
                                                }
                                        }
                                        // Selection is cleared for every selected Normal or
                                        // Preview order, including those whose status kept them
                                        // from being forwarded.
                                        CVM.Orders[OPos].OrderSelected = false;
                                    }
                                    break;
                                // Recall entries are not forwarded; they only lose their selection
                                // and force a redraw.
                                case OrderType.Recall:
                                    refreshNeeded = true;
                                    CVM.Orders[OPos].OrderSelected = false;
                                    break;
                            }
                        }

                        // The screen is redrawn once after the whole loop, not once per order.
                        if (refreshNeeded)
                        {
                            CurrentMode.DrawScreen(this);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards all raw data of an order, from item 0 up to RawDataCount, when its status is
        /// Complete, Finalized, Bumped or BumpedParked; other statuses send nothing.
        /// </summary>
        public void Function_ForwardOrderToCVM(int ordpos, int DestinationMonitor)
        {
            switch (CVM.Orders[ordpos].OrderStatus)
            {
                case ordStatus.Complete:
                case ordStatus.Finalized:
                case ordStatus.Bumped:
                case ordStatus.BumpedParked:
                    Function_ForwardItemsToCVM(ordpos, 0, CVM.Orders[ordpos].RawDataCount, DestinationMonitor);
                    break;
            }
        }

        /// <summary>
        /// Builds the byte payload for items nStartItem to nEndItem of one order and transmits it
        /// to each connected device whose function number equals nDestinationMonitor; zero or below
        /// sends nothing.
        /// </summary>
        private void Function_ForwardItemsToCVM(int nOrdPos, int nStartItem, int nEndItem, int nDestinationMonitor)
        {
            if (nDestinationMonitor > 0)
            {

                // The destination is matched as a two-character string: 5 becomes "05", 12 stays
                // "12", and 123 is cut to "12".
                string monitor = nDestinationMonitor.ToString().PadLeft(2, '0').Substring(0, 2);
                byte[] data;


                // With ForwardElapsedTime on, the payload gets a 32-byte header carrying the time
                // the order has been in work, and GEN001 data is also re-addressed.
                if (CVM.Options.ForwardElapsedTime == true)
                {
                    string elapsedInfo = "0";

                    TimeSpan ts = new TimeSpan(0L);

                    // In the item view no time is sent; elsewhere the span runs from the start
                    // time (with StartTimeAtFirstItem) or from the completion time, up to the bump
                    // time.
                    if (CurrentMode != ModeItemView)
                    {
                        if (CVM.Options.StartTimeAtFirstItem == true)
                        {
                            ts = CVM.Orders[nOrdPos].LocalTimeBumped.Subtract(CVM.Orders[nOrdPos].LocalTimeStarted);
                            // A negative span means the bump time lies before the start time, as
                            // for an order not yet bumped, so the span is measured up to now
                            // instead.
                            if (ts.Ticks < 0)
                            {
                                ts = DateTime.Now.Subtract(CVM.Orders[nOrdPos].LocalTimeStarted);
                            }
                        }
                        else
                        {
                            ts = CVM.Orders[nOrdPos].LocalTimeBumped.Subtract(CVM.Orders[nOrdPos].LocalTimeCompleted);
                            if (ts.Ticks < 0)
                            {//Order not bumped yet. Calculate through order completetion till now                    
                                ts = DateTime.Now.Subtract(CVM.Orders[nOrdPos].LocalTimeCompleted);
                            }
                        }
                    }
                    else
                    {
                        ts = new TimeSpan(0L);
                    }

                    // Any span still negative is clamped to zero so the tick string never starts
                    // with a minus sign.
                    if (ts.Ticks < 0L)
                        ts = new TimeSpan(0L);

                    // The value is sent as raw ticks of 100 nanoseconds: 90 seconds gives
                    // 900000000, nine digits. Strings longer than 16 characters are cut to their
                    // first 16 digits.
                    elapsedInfo = ts.Ticks.ToString();

                    if (elapsedInfo.Length > 16)
                        elapsedInfo = elapsedInfo.Substring(0, 16);

                    // The label "Forward" plus nine spaces fills 16 characters, and the tick
                    // string padded to 32 follows. Only the first 32 bytes of the encoded text are
                    // copied below, so the header keeps the label and the first part of the tick
                    // field.
                    byte[] elapsedInfoBytes = Encoding.Default.GetBytes("Forward         " + elapsedInfo
                    .PadRight(32, ' '));

                    byte[] dataBytes = CVM.Orders[nOrdPos].ToRawDataBytes(nStartItem, nEndItem);

                    // For GEN001 data, starting at byte 30 and then once per packet length, the
                    // routing byte is rewritten. If the bit numbered FunctionsAs - 1 is set, the
                    // byte becomes one with only bit nDestinationMonitor - 1 set; otherwise it
                    // becomes zero. Example: with FunctionsAs 3 and destination 5, byte 0x04
                    // becomes 0x10 and byte 0x02 becomes 0x00. BitArray.Set needs a destination of
                    // 1 to 8.
                    if (CVM.Orders[nOrdPos].RawDataType == "GEN001")
                    {
                        for (int i = 30; i < dataBytes.Length; i += CONSTANT.PACKET_LENGTH_GENERIC_GEN001)
                        {
                            BitArray orig = new BitArray(new byte[1] { dataBytes[i] });
                            BitArray replaceWith = new BitArray(8);

                            if (orig[Convert.ToInt32(CVM.Options.FunctionsAs) - 1] == true)
                                replaceWith.Set(nDestinationMonitor - 1, true);

                            replaceWith.CopyTo(dataBytes, i);
                        }
                    }

                    // The final payload is the 32-byte header followed by all of the data bytes.
                    data = new byte[dataBytes.Length + 32];

                    System.Buffer.BlockCopy(elapsedInfoBytes, 0, data, 0, 32);
                    System.Buffer.BlockCopy(dataBytes, 0, data, 32, dataBytes.Length);
                }
                else
                {
                    // Without elapsed time, the raw data bytes are sent as they are, with no
                    // header and no GEN001 rewrite.
                    data = CVM.Orders[nOrdPos].ToRawDataBytes(nStartItem, nEndItem);
                }


                // Index 0 of ConnectedDevices is skipped. Each device with a matching FuncAs gets
                // its own transmission of the same payload, tagged with the order's RawDataType.
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (monitor == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
                    {
                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, CVM.Orders[nOrdPos].RawDataType, data);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the named COM port, asks the printer for its status and writes bytePrintData only
        /// if the reply allows it. Returns true only after a completed write; each failure is
        /// logged, closes the port and returns false.
        /// </summary>
        private bool Function_SendToSerialPort(byte[] bytePrintData, string strComPort)
        {
            SerialPort comPortObject = new SerialPort();
            try
            {
                comPortObject.PortName = strComPort;
                // Fixed settings: 9600 baud, 8 data bits, no parity, one stop bit, RTS/CTS
                // handshake.
                comPortObject.BaudRate = Convert.ToInt32(9600);
                comPortObject.Parity = Parity.None;
                comPortObject.DataBits = Convert.ToInt32(8);
                comPortObject.StopBits = StopBits.One;
                comPortObject.Handshake = Handshake.RequestToSend;

                // With one-second timeouts, a printer that does not answer makes ReadByte throw,
                // and the status catch below turns that into a logged false result.
                comPortObject.ReadTimeout = Convert.ToInt32(1000);
                comPortObject.WriteTimeout = Convert.ToInt32(1000);

                comPortObject.Open();

                try
                {
                    // Discards any bytes already waiting so the status reply read below is not
                    // mixed with older input.
                    comPortObject.ReadExisting();

                    // The inquiry and ready bytes come from hex-string options, so the status
                    // exchange is set per printer in the options.
                    byte[] byteStatusInquiry = SharedSubs.HexStringToByteArray(CVM.Options.NetworkPrinter_StatusInquiry);
                    comPortObject.Write(byteStatusInquiry, 0, byteStatusInquiry.Length);

                    byte[] byteStatusReady = SharedSubs.HexStringToByteArray(CVM.Options.NetworkPrinter_StatusReady);
                    // Exactly as many bytes are read as the ready reply holds; each ReadByte
                    // blocks for up to the read timeout.
                    byte[] byteReply = new byte[byteStatusReady.Length];
                    for (int i = 0; i < byteStatusReady.Length; i++)
                    {
                        byteReply[i] = (byte)comPortObject.ReadByte();
                    }

                    // Only the first byte of each is compared. A reply byte at or below the ready
                    // byte counts as ready: with a ready byte of 0x12, a reply of 0x10 prints and
                    // 0x14 is refused.
                    int printerReply = Convert.ToInt32(byteReply[0]);
                    int printerReady = Convert.ToInt32(byteStatusReady[0]);

                    if (printerReply <= printerReady)
                    {
                        try
                        {
                            comPortObject.Write(bytePrintData, 0, bytePrintData.Length);
                        }
                        catch
                        {
                            SharedSubs.LogError("Function_USBSendToSerialPort - error sending data");

                            if (!object.Equals(comPortObject, null))
                                comPortObject.Close();

                            return false;
                        }
                    }
                    else
                    {
                        SharedSubs.LogError("Function_USBSendToSerialPort - error printer not ready");

                        if (!object.Equals(comPortObject, null))
                            comPortObject.Close();

                        return false;
                    }
                }
                catch
                {
                    SharedSubs.LogError("Function_USBSendToSerialPort - error requesting printer status");

                    if (!object.Equals(comPortObject, null))
                        comPortObject.Close();

                    return false;
                }
            }
            catch
            {
                // The outer catch covers the port settings and Open, for example a port name that
                // does not exist or is in use.
                SharedSubs.LogError("Function_USBSendToSerialPort - error opening the serial port");

                if (!object.Equals(comPortObject, null))
                    comPortObject.Close();

                return false;
            }

            // Reached only after a successful write; the port is closed on every path so a later
            // call can open it again.
            if (!object.Equals(comPortObject, null))
                comPortObject.Close();

            return true;
        }

        /// <summary>
        /// Prints a chit with status type Bumped for each order flagged PrintOnOrderReceived, then
        /// clears the flag so the order is printed once. The scan covers Orders.Capacity positions.
        /// </summary>
        private void Function_PrintOnOrderReceived()
        {
            for (int i = 0; i < CVM.Orders.Capacity; i++)
            {
                if (CVM.Orders[i].PrintOnOrderReceived == true)
                {
                    // itemCookStatus.Bumped is passed as the status type here; the touch print
                    // path passes Empty instead.
                    Function_PrintOrderChit(i, itemCookStatus.Bumped);
                    CVM.Orders[i].PrintOnOrderReceived = false;
                }
            }
        }

        /// <summary>
        /// Touch handler for printing: collects one entry per order from the visible panels, as the
        /// forward handler does. It prints each selected Normal or Preview order whose status is
        /// Complete, Finalized or Parked, with status type Empty. bDeselect decides whether those
        /// orders stay selected afterwards; Recall entries always lose their selection.
        /// </summary>
        private void Function_PrintOrderChit_Touch(bool bDeselect)
        {
            int OPos;

            List<int> OrderPosses = new List<int>();
            List<indexEntryStruct> OrderIndexes = new List<indexEntryStruct>();

            int end_;
            if (!(IsX1CrunchActive()))
            {
                end_ = CurrentMode.NumberOfPanels;
            }
            else
            {
                end_ = CurrentMode.CurrentIndex.Count + 1;
            }

            for (int i = 0; i < end_; i++)
            {
                OPos = CurrentMode.CurrentIndex.Entry[i].OrderPos;
                if (OPos > -1)
                {
                    if (!OrderPosses.Contains(OPos))
                    {
                        OrderPosses.Add(OPos);
                        OrderIndexes.Add(CurrentMode.CurrentIndex.Entry[i]);
                    }
                }
            }

            switch (CVM.Options.Prod_Function)
            {
                default:
                    bool refreshNeeded = false;

                    for (int i = 0; i < OrderIndexes.Count; i++)
                    {
                        OPos = OrderIndexes[i].OrderPos;

                        switch (OrderIndexes[i].Type)
                        {
                            case OrderType.Normal:
                            case OrderType.Preview:
                                if (CVM.Orders[OPos].OrderSelected == true)
                                {
                                    switch (CVM.Orders[OPos].OrderStatus)
                                    {
                                        case ordStatus.Complete:
                                        case ordStatus.Finalized:
                                        case ordStatus.Parked:
                                            {
                                                refreshNeeded = true;
                                                // Printing leaves the order's status unchanged,
                                                // unlike forwarding, which sets it to Invalid.
                                                Function_PrintOrderChit(OPos, itemCookStatus.Empty);
                                                break;
                                            }
                                    }

                                    // With bDeselect false, selected orders stay selected after
                                    // printing, including those whose status did not allow a
                                    // print.
                                    if (bDeselect)
                                    {
                                        CVM.Orders[OPos].OrderSelected = false;
                                    }
                                }
                                break;
                            case OrderType.Recall:
                                refreshNeeded = true;
                                CVM.Orders[OPos].OrderSelected = false;
                                break;
                        }
                    }

                    if (refreshNeeded)
                    {
                        CurrentMode.DrawScreen(this);
                    }

                    break;
            }
        }

        /// <summary>
        /// Prints one order as one or more chits, splitting its items by the printing options. Only
        /// Complete, Finalized, Bumped, BumpedParked and Parked orders are printed.
        /// </summary>
        private void Function_PrintOrderChit(int ordpos, itemCookStatus TypeBumpOrFire)
        {
            switch (CVM.Orders[ordpos].OrderStatus)
            {
                case ordStatus.Complete:
                case ordStatus.Finalized:
                case ordStatus.Bumped:
                case ordStatus.BumpedParked:
                case ordStatus.Parked:

                    indexEntryStruct indexEntry;
                    indexEntry.OrderPos = ordpos;
                    indexEntry.StartItem = 0;
                    if (CVM.Options.ShowCompletedLine == true)
                    {
                        indexEntry.EndItem = CVM.Orders[ordpos].ItemCount;
                    }
                    else
                    {
                        indexEntry.EndItem = CVM.Orders[ordpos].ItemCount - 1;
                    }
                    indexEntry.Continued = false;
                    indexEntry.Type = OrderType.Normal;

                    bool bPrintChit = true;
                    // With conditional printing on, the chit is printed only if
                    // ConditionalPrintingText contains the trimmed revenue, mode or server name of
                    // the order; one match is enough. The & operator evaluates all three tests.
                    if (CVM.Options.ConditionalPrinting)
                    {
                        string condition = CVM.Options.ConditionalPrintingText;

                        if (!condition.Contains(CVM.Orders[ordpos].RevenueName.Trim()) & !condition.Contains(CVM.Orders[ordpos].ModeName.Trim()) & !condition.Contains(CVM.Orders[ordpos].ServerName.Trim()))
                        {
                            bPrintChit = false;
                        }
                    }

                    if (bPrintChit)
                    {
                        // Three layouts follow: the whole order on one chit, one chit per client,
                        // or one chit per main item with its combos and modifiers.
                        if (!CVM.Options.PrintChitForEachItem)
                        {
                            //Not printing for each item
                            if (!CVM.Options.PrintChitForEachClient)
                            {
                                List<int> SelectedItems2 = new List<int>();

                                // Item positions run inclusively from 0 to ItemCount, or to
                                // ItemCount - 1 when ShowCompletedLine is off. For example, with
                                // ItemCount 4 and the option off, items 0 to 3 go on one chit.
                                int end_ = CVM.Orders[ordpos].ItemCount;
                                if (!CVM.Options.ShowCompletedLine)
                                {
                                    end_ -= 1;
                                }

                                for (int j = 0; j <= end_; j++)
                                {
                                    SelectedItems2.Add(j);
                                }

                                Function_BuildPrintJob(ordpos, SelectedItems2, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                            }
                            else
                            {
                                //Print only one chit for each client 
                                int nClientNum = 0;
                                int j = 0;

                                // The highest client number over items 0 to ItemCount decides how
                                // many client passes follow; client numbers 0, 1 and 2 give three
                                // passes.
                                for (; j <= CVM.Orders[ordpos].ItemCount; j++)
                                {
                                    if (CVM.Orders[ordpos].ItemClientNumber[j] > nClientNum)
                                    {
                                        nClientNum = CVM.Orders[ordpos].ItemClientNumber[j];
                                    }
                                }
                                //count clients

                                List<int> SelectedItems3 = new List<int>();

                                // Each pass collects the Main, Combo and Modifier items of one
                                // client; other item types are left out, and a client with none of
                                // these items gets no chit.
                                for (int i4 = 0; i4 <= nClientNum; i4++)
                                {
                                    SelectedItems3.Clear();

                                    j = 0;
                                    for (; j <= CVM.Orders[ordpos].ItemCount; j++)
                                    {
                                        switch (CVM.Orders[ordpos].ItemType[j])
                                        {
                                            case itemType.Main:
                                            case itemType.Combo:
                                            case itemType.Modifier:
                                                if (CVM.Orders[ordpos].ItemClientNumber[j] == i4)
                                                    SelectedItems3.Add(j);

                                                break;
                                        }
                                    }

                                    if (SelectedItems3.Count > 0)
                                    {
                                        Function_BuildPrintJob(ordpos, SelectedItems3, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Custom.NorveNor switches to the raw item buffers, where quantity
                            // lines are not stacked and a main item is printed once per unit.
                            if (!Custom.NorveNor)
                            {
                                List<int> SelectedItems4 = new List<int>();
                                int j = 0;

                                // Walks items 0 to ItemCount inclusive and groups each Main with
                                // the Combo and Modifier items after it. A new Main, a Bump or a
                                // Course item sends the group collected so far; Bump and Course
                                // items are not printed themselves.
                                for (; j <= CVM.Orders[ordpos].ItemCount; j++)
                                {
                                    switch (CVM.Orders[ordpos].ItemType[j])
                                    { // if item is a main, start a new list, and add the main to the list
                                        case itemType.Main:
                                            if (SelectedItems4.Count > 0)
                                            {
                                                Function_BuildPrintJob(ordpos, SelectedItems4, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                            }

                                            SelectedItems4.Clear();
                                            SelectedItems4.Add(j);
                                            break;
                                        case itemType.Combo:
                                        case itemType.Modifier:
                                            SelectedItems4.Add(j);
                                            break;
                                        case itemType.Bump:
                                            if (SelectedItems4.Count > 0)
                                            {
                                                Function_BuildPrintJob(ordpos, SelectedItems4, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                            }
                                            SelectedItems4.Clear();
                                            break;
                                        case itemType.Course:
                                            if (SelectedItems4.Count > 0)
                                            {
                                                Function_BuildPrintJob(ordpos, SelectedItems4, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                            }
                                            SelectedItems4.Clear();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                //New method for stacked, don't respect (Qty x) lines, print individual

                                int SelectedQty = 1;

                                List<int> SelectedItems5 = new List<int>();

                                int j = 0;
                                // Same grouping over the raw items, printed from the raw buffer.
                                // SelectedQty comes from the Main that opened the group, so a Main
                                // with quantity 3 and two modifiers gives three identical chits
                                // when the next Main arrives.
                                for (; j <= CVM.Orders[ordpos].RawItemCount; j++)
                                {
                                    switch (CVM.Orders[ordpos].RawItemType[j])
                                    { // if item is a main, start a new list, and add the main to the list
                                        case itemType.Main:

                                            if (SelectedItems5.Count > 0)
                                            {
                                                for (int i5 = 0; i5 < SelectedQty; i5++)
                                                {
                                                    Function_BuildPrintJob(ordpos, SelectedItems5, UseRawOrFormattedBuffer.Raw, TypeBumpOrFire);
                                                }
                                            }

                                            SelectedItems5.Clear();
                                            SelectedItems5.Add(j);

                                            try
                                            {
                                                // A quantity that does not convert to a number falls
                                                // back to one chit.
                                                SelectedQty = Convert.ToInt32(CVM.Orders[ordpos].RawItemQty[j]);
                                            }
                                            catch
                                            {
                                                SelectedQty = 1;
                                            }

                                            break;
                                        case itemType.Combo:
                                        case itemType.Modifier:
                                            SelectedItems5.Add(j);
                                            break;
                                        case itemType.Bump:
                                            // A group closed by a Bump or Course item is printed
                                            // once, whatever its quantity.
                                            if (SelectedItems5.Count > 0)
                                            {
                                                Function_BuildPrintJob(ordpos, SelectedItems5, UseRawOrFormattedBuffer.Raw, TypeBumpOrFire);
                                            }
                                            SelectedItems5.Clear();
                                            break;
                                        case itemType.Course:
                                            if (SelectedItems5.Count > 0)
                                            {
                                                Function_BuildPrintJob(ordpos, SelectedItems5, UseRawOrFormattedBuffer.Raw, TypeBumpOrFire);
                                            }
                                            SelectedItems5.Clear();
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Prints a given list of item positions of one order, using the same conditional and
        /// layout options as Function_PrintOrderChit. Here Parked orders are not printed, and a
        /// trailing group is sent after the loop.
        /// </summary>
        private void Function_PrintSelectedItemsChit(int ordpos, List<int> SelectedItems, itemCookStatus TypeBumpOrFire)
        {
            switch (CVM.Options.Prod_Function)
            {
                default:
                    switch (CVM.Orders[ordpos].OrderStatus)
                    {
                        case ordStatus.Complete:
                        case ordStatus.Finalized:
                        case ordStatus.Bumped:
                        case ordStatus.BumpedParked:

                            bool bPrintChit = true;
                            if (CVM.Options.ConditionalPrinting)
                            {
                                string condition = CVM.Options.ConditionalPrintingText;

                                if (!condition.Contains(CVM.Orders[ordpos].RevenueName.Trim()) & !condition.Contains(CVM.Orders[ordpos].ModeName.Trim()) & !condition.Contains(CVM.Orders[ordpos].ServerName.Trim()))
                                {
                                    bPrintChit = false;
                                }
                            }

                            if (bPrintChit)
                            {
                                if (!CVM.Options.PrintChitForEachItem)
                                {
                                    //Not printing for each item
                                    if (!CVM.Options.PrintChitForEachClient)
                                    {
                                        // An empty list prints nothing.
                                        if (SelectedItems.Count > 0)
                                        {
                                            Function_BuildPrintJob(ordpos, SelectedItems, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                        }

                                    }
                                    else
                                    {
                                        //Print only one chit for each client 
                                        int nClientNum = 0;

                                        int j = 0;
                                        // The highest client number is taken from the listed items
                                        // only.
                                        for (; j < SelectedItems.Count; j++)
                                        {
                                            if (CVM.Orders[ordpos].ItemClientNumber[SelectedItems[j]] > nClientNum)
                                            {
                                                nClientNum = CVM.Orders[ordpos].ItemClientNumber[SelectedItems[j]];
                                            }
                                        }
                                        //count clients

                                        List<int> SelectedItems2 = new List<int>();

                                        for (int i4 = 0; i4 <= nClientNum; i4++)
                                        {
                                            SelectedItems2.Clear();

                                            j = 0;
                                            // Each client pass collects items by their
                                            // ItemSelected flag across positions 0 to ItemCount,
                                            // not from SelectedItems, so the chits follow the
                                            // flags on the order.
                                            for (; j <= CVM.Orders[ordpos].ItemCount; j++)
                                            {
                                                if (CVM.Orders[ordpos].ItemSelected[j])
                                                {
                                                    if (CVM.Orders[ordpos].ItemClientNumber[j] == i4)
                                                        SelectedItems2.Add(j);
                                                }
                                            }

                                            if (SelectedItems2.Count > 0)
                                            {
                                                Function_BuildPrintJob(ordpos, SelectedItems2, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    List<int> SelectedItems3 = new List<int>();
                                    int j = 0;

                                    // Items are grouped in the order they appear in SelectedItems:
                                    // each Main opens a group, Combo and Modifier items join it,
                                    // and Bump or Course items close it.
                                    for (; j < SelectedItems.Count; j++)
                                    {
                                        switch (CVM.Orders[ordpos].ItemType[SelectedItems[j]])
                                        { // if item is a main, start a new list, and add the main to the list
                                            case itemType.Main:
                                                if (SelectedItems3.Count > 0)
                                                {
                                                    Function_BuildPrintJob(ordpos, SelectedItems3, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                                }

                                                SelectedItems3.Clear();
                                                SelectedItems3.Add(SelectedItems[j]);
                                                break;
                                            case itemType.Combo:
                                            case itemType.Modifier:
                                                SelectedItems3.Add(SelectedItems[j]);
                                                break;
                                            case itemType.Bump:
                                                if (SelectedItems3.Count > 0)
                                                {
                                                    Function_BuildPrintJob(ordpos, SelectedItems3, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                                }
                                                SelectedItems3.Clear();
                                                break;
                                            case itemType.Course:
                                                if (SelectedItems3.Count > 0)
                                                {
                                                    Function_BuildPrintJob(ordpos, SelectedItems3, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                                }
                                                SelectedItems3.Clear();
                                                break;
                                        }
                                    }
                                    // The last group has no following Main, Bump or Course item to
                                    // send it, so it is sent here.
                                    if (SelectedItems3.Count > 0)
                                    {
                                        Function_BuildPrintJob(ordpos, SelectedItems3, UseRawOrFormattedBuffer.Formatted, TypeBumpOrFire);
                                    }
                                }
                            }

                            break;
                    }

                    break;
            }
        }

        #endregion To Menu
    }
}
