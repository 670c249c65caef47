/*
 * Empties the packets that the network receiver has queued and acts on each one by its type, once
 * per tick of this form's timer. Each queued entry is a byte array: the first 32 bytes hold the
 * sender's address text, the next 32 hold the packet type text, and the rest is the payload. The
 * type selects a case in one large switch. Cases parse order data, replace options or switch
 * screen modes, answer requests through superTx, drive a serial or backup printer, play movies, or
 * log unknown types. Most cases that change orders do not act at once but raise three flags, so a
 * whole batch of packets leads to at most one reparse, one redraw and one save of the orders file
 * at the end of the tick. The queue is shared with whoever fills it, so every read of it happens
 * under its SyncRoot lock.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using CVM;
using CVM.Shared;


namespace TORNEREL
{
	public partial class MainForm2 : Form
	{
        /// <summary>
        /// Handles one tick in three stages. It reads a snapshot count of the queued packets, then
        /// dequeues and dispatches exactly that many. Finally it runs the deferred reparse,
        /// optional print, redraw and save, in that order. Packets that arrive after the count is
        /// read stay queued and are not handled by this call.
        /// </summary>
        private void RXEventTimer_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before any work starts, so no further Tick fires while a
            // possibly long batch runs (file writes, one-second sleeps, process starts). Nothing
            // in this method switches it back on.
            RXEventTimer.Enabled = false;
            // Every tick is recorded as activity, whether or not any packet was waiting.
            this.m_timeOfLastActivity = System.DateTime.Now;

            // This array is reused for each dequeued packet. The empty array is only a starting
            // value and is replaced before it is ever read.
            byte[] _RxPacket = new byte[0];
            int _RxPacketCount = 0;
            // The three flags collect what the batch needs, and the work they stand for runs once
            // after the loop. For example, ten order packets in one tick cause one
            // ParseRawDataToRawItems, one DrawScreen and one SerializeToDisk instead of ten of
            // each.
            bool _NeedsDrawScreen = false;
            bool _NeedsReParsing = false;
            bool _NeedsSavingOrdersDat = false;

            //Fast check for new network in data first, to free up comm port as quickly as possible.
            try { Monitor.Enter(superRx.NetworkInQueue.SyncRoot); _RxPacketCount = superRx.NetworkInQueue.Count; }
            finally { Monitor.Exit(superRx.NetworkInQueue.SyncRoot); }
            // The loop runs exactly the snapshot count. Each Dequeue takes the lock again for just
            // that one item, so the producer can keep adding between items. With a count of 0 the
            // body never runs, but the steps after the loop still do.
            for (int i = 0; i < _RxPacketCount; i++)
            {
                //Note: RxPacket also has the PacketArrivalTime prepended to it.
                try { Monitor.Enter(superRx.NetworkInQueue.SyncRoot); _RxPacket = (byte[])superRx.NetworkInQueue.Dequeue(); }
                finally { Monitor.Exit(superRx.NetworkInQueue.SyncRoot); }

                // Header layout: bytes 0-31 hold the sender text and bytes 32-63 hold the packet
                // type, both decoded with the system default encoding. TrimEnd removes trailing
                // white space, so a type such as "CVM001" padded with spaces to 32 bytes matches
                // its case label.
                string rxPacketType = System.Text.Encoding.Default.GetString(_RxPacket, 32, 32).TrimEnd();
                // The payload is everything after the 64-byte header; for example, a 200-byte
                // packet gives a 136-byte rxData. Every packet is expected to be at least 64 bytes
                // long.
                byte[] rxData = new byte[_RxPacket.Length - 64];
                Buffer.BlockCopy(_RxPacket, 64, rxData, 0, _RxPacket.Length - 64);
                // The sender text holds an address and a port separated by a colon, and only the
                // part before the first colon is kept, so "host:port" becomes "host". The replies
                // sent below go back to that address.
                string _FromIP = System.Text.Encoding.Default.GetString(_RxPacket, 0, 32).TrimEnd();

                // Take The Port Part out of the From IP String.
                _FromIP = _FromIP.Substring(0, _FromIP.IndexOf(":"));

                // switching on network packet type
                switch (rxPacketType)
                {
                    // Order packet in this format: free space is checked, the extended sequence
                    // flag is set, and the payload is parsed into raw data. The orders file is
                    // always saved at the end of the tick. Whether the raw data is reparsed and
                    // the screen redrawn depends on the span setting below.
                    case "TELBEVEX402":
                        {
                            // Called before parsing, so the space check runs ahead of any new data
                            // being added.
                            CVM.Orders.CheckFreeSpace();
                            CVM.Md2005TCPCom.ExtSeqDetected = true;
                            CVM.Md2005TCPCom.ParsePacketToRawData_TELBEVEX402(rxData);
                            _NeedsSavingOrdersDat = true;
                            // SpanLetter 0 or 1 always reparses and redraws. The single |
                            // evaluates both comparisons, which gives the same result here as ||.
                            if (CVM.Options.SpanLetter == 0 | CVM.Options.SpanLetter == 1)
                            {
                                //If Span is OFF or Master Mode - Always need to ReParse when we get new data
                                //as we may need to remove the current contents and replace with the new stuff.
                                _NeedsReParsing = true;
                                _NeedsDrawScreen = true;
                            }
                            // SpanLetter 2 or higher reparses only when PreviousSpanIsOnLine
                            // returns false for this station's FunctionsAs and SpanLetter. In that
                            // case both exclude lists are emptied first, so the reparse works from
                            // the full set of items. A negative SpanLetter matches neither branch:
                            // the data is parsed but no reparse is requested.
                            if (CVM.Options.SpanLetter > 1)
                            {
                                //If span is ON and the Last packet received was not from some other Span Zone...  Clear The Exclude List.
                                //But only do this if we find an item on our screen from Span 1...  Then clear exclusion list and resort & redraw ours
                                //so items are correct order as before before they moved to the exclusion list.
                                if (SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter) == false)
                                {
                                    SpanInfo.ExcludeList.Clear(); //Don't have to lock with SpanInfo.SyncRoot as each CVM is on it's own thread
                                    // Cleared together with ExcludeList, so neither the local
                                    // exclusions nor the received ones carry into the reparse.
                                    SpanInfo.IncomingExcludeList.Clear();
                                    _NeedsReParsing = true;
                                    _NeedsDrawScreen = true;
                                }
                            }
                            break;
                        }
                    // This header type can carry two payload forms. Nothing in this method sets
                    // ExtSeqDetected back to false. The other order cases set it, and so does the
                    // test below, so once it is true every later CVMIMD packet goes to the
                    // CVM001/HYBRID parser without being tested again.
                    case "CVMIMD":
                        {
                            CVM.Orders.CheckFreeSpace();
                            // The detection test runs only while the flag is still false.
                            if (CVM.Md2005TCPCom.ExtSeqDetected == false)
                            {
                                // CVMIMD doesn't use the Extended Sequence #, but this code right here was intended to take the
                                // value of the Packet Length and make Literal Packet 2's Digit into the 3rd Digit place for
                                // historical purposes.  This code didn't break normally, but when you ported from CVM ---> A5DM
                                // On onExpo_dll, the literal Packet #'s started with 65 and not 0.  For example 65 instead of 0.
                                // if this continued we'd be in big swimmy trouble - The last number of the first xx # packets
                                // had a null value that was forced to 0 because the string didn't have that byte location.
                                // Test string value for containing CVMIMD - if we find it bool _ExtSeqDetected so it 
                                // can be used to parse out the packet number as it should be!
                                string LiteralMessageType = System.Text.Encoding.Default.GetString(rxData, 0, 6);
                                // Only a payload that starts with the six characters CVMIMD is
                                // tested further. The read above needs at least 6 payload bytes,
                                // and the test below needs at least 102.
                                if (LiteralMessageType == "CVMIMD")
                                {
                                    // At this point, parsing the CVMIMD look at the Ext O66 Sequence # To make sure its actually
                                    // Ext Seq # and not using Literal O66 II
                                    // Look at Field 102's contents and see if its less than
                                    // '0'(48).  If so it's an Extended Packet
                                    if (rxData[101] < 48)
                                    {
                                        // Index 101 is the 102nd payload byte. A byte below 48
                                        // ('0'), such as 32 for a space, marks the extended form.
                                        // A digit such as '7' (55) leaves the flag false, so the
                                        // CVMIMD parser is used.
                                        CVM.Md2005TCPCom.ExtSeqDetected = true;
                                    }
                                }
                            }
                            // The parser is chosen by the flag as it stands now, whether it was
                            // set just above or by an earlier packet.
                            if (CVM.Md2005TCPCom.ExtSeqDetected == true)
                            {
                                CVM.Md2005TCPCom.ParsePacketToRawData_CVM001_and_HYBRID(rxData);
                            }
                            else
                            {
                                CVM.Md2005TCPCom.ParsePacketToRawData_CVMIMD(rxData);
                            }
                            // From here the handling matches the other order cases: the file is
                            // always saved, and reparse and redraw follow the span setting.
                            _NeedsSavingOrdersDat = true;
                            if (CVM.Options.SpanLetter == 0 | CVM.Options.SpanLetter == 1)
                            {
                                //If Span is OFF or Master Mode - Always need to ReParse when we get new data
                                //as we may need to remove the current contents and replace with the new stuff.
                                _NeedsReParsing = true;
                                _NeedsDrawScreen = true;
                            }
                            if (CVM.Options.SpanLetter > 1)
                            {
                                //If span is ON and the Last packet received was not from some other Span Zone...  Clear The Exclude List.
                                //But only do this if we find an item on our screen from Span 1...  Then clear exclusion list and resort & redraw ours
                                //so items are correct order as before before they moved to the exclusion list.
                                if (SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter) == false)
                                {
                                    SpanInfo.ExcludeList.Clear(); //Don't have to lock with SpanInfo.SyncRoot as each CVM is on it's own thread
                                    SpanInfo.IncomingExcludeList.Clear();
                                    _NeedsReParsing = true;
                                    _NeedsDrawScreen = true;
                                }
                            }
                            break;
                        }
                    // Both type names go through one parser and always set the extended sequence
                    // flag. Setting it also changes how any later CVMIMD packet is parsed.
                    case "CVM001":
                    case "CVMHYB":
                        {
                            CVM.Orders.CheckFreeSpace();
                            CVM.Md2005TCPCom.ExtSeqDetected = true;
                            CVM.Md2005TCPCom.ParsePacketToRawData_CVM001_and_HYBRID(rxData);
                            _NeedsSavingOrdersDat = true;
                            if (CVM.Options.SpanLetter == 0 | CVM.Options.SpanLetter == 1)
                            {
                                //If Span is OFF or Master Mode - Always need to ReParse when we get new data
                                //as we may need to remove the current contents and replace with the new stuff.
                                _NeedsReParsing = true;
                                _NeedsDrawScreen = true;
                            }
                            if (CVM.Options.SpanLetter > 1)
                            {
                                //If span is ON and the Last packet received was not from some other Span Zone...  Clear The Exclude List.
                                //But only do this if we find an item on our screen from Span 1...  Then clear exclusion list and resort & redraw ours
                                //so items are correct order as before before they moved to the exclusion list.
                                if (SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter) == false)
                                {
                                    SpanInfo.ExcludeList.Clear(); //Don't have to lock with SpanInfo.SyncRoot as each CVM is on it's own thread
                                    SpanInfo.IncomingExcludeList.Clear();
                                    _NeedsReParsing = true;
                                    _NeedsDrawScreen = true;
                                }
                            }
                            break;
                        }
                    // This type is accepted and dropped with no action, so it is not logged as
                    // invalid. MDVer8, SpanDetect and the other empty cases below work the same
                    // way.
                    case "CVM002":
                        {
                            break;
                        }
                    // General order format: the same flow as the other order cases, with its own
                    // parser.
                    case "GEN001":
                        {
                            CVM.Orders.CheckFreeSpace();
                            CVM.Md2005TCPCom.ExtSeqDetected = true;
                            CVM.Md2005TCPCom.ParsePacketToRawData_GEN001(rxData);
                            _NeedsSavingOrdersDat = true;
                            if (CVM.Options.SpanLetter == 0 | CVM.Options.SpanLetter == 1)
                            {
                                //If Span is OFF or Master Mode - Always need to ReParse when we get new data
                                //as we may need to remove the current contents and replace with the new stuff.
                                _NeedsReParsing = true;
                                _NeedsDrawScreen = true;
                            }
                            if (CVM.Options.SpanLetter > 1)
                            {
                                //If span is ON and the Last packet received was not from some other Span Zone...  Clear The Exclude List.
                                //But only do this if we find an item on our screen from Span 1...  Then clear exclusion list and resort & redraw ours
                                //so items are correct order as before before they moved to the exclusion list.
                                if (SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter) == false)
                                {
                                    SpanInfo.ExcludeList.Clear(); //Don't have to lock with SpanInfo.SyncRoot as each CVM is on it's own thread
                                    SpanInfo.IncomingExcludeList.Clear();
                                    _NeedsReParsing = true;
                                    _NeedsDrawScreen = true;
                                }
                            }
                            break;
                        }
                    case "MDVer8":
                        {
                            break;
                        }
                    // Parsed by the Sharp UDP parser. Unlike the order cases above, it skips
                    // CheckFreeSpace and leaves ExtSeqDetected untouched.
                    case "SharpUP700":
                        {
                            CVM.SharpUDPCom.ParsePacketToRawData_UP700(rxData);
                            _NeedsSavingOrdersDat = true;
                            if (CVM.Options.SpanLetter == 0 | CVM.Options.SpanLetter == 1)
                            {
                                //If Span is OFF or Master Mode - Always need to ReParse when we get new data
                                //as we may need to remove the current contents and replace with the new stuff.
                                _NeedsReParsing = true;
                                _NeedsDrawScreen = true;
                            }
                            if (CVM.Options.SpanLetter > 1)
                            {
                                //If span is ON and the Last packet received was not from some other Span Zone...  Clear The Exclude List.
                                //But only do this if we find an item on our screen from Span 1...  Then clear exclusion list and resort & redraw ours
                                //so items are correct order as before before they moved to the exclusion list.
                                if (SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter) == false)
                                {
                                    SpanInfo.ExcludeList.Clear(); //Don't have to lock with SpanInfo.SyncRoot as each CVM is on it's own thread
                                    SpanInfo.IncomingExcludeList.Clear();
                                    _NeedsReParsing = true;
                                    _NeedsDrawScreen = true;
                                }
                            }
                            break;
                        }
                    // The payload is printer data for a local serial port, named by the number at
                    // the end of the type.
                    case "SerialPrinterCOM1":
                    case "SerialPrinterCOM2":
                    case "SerialPrinterCOM3":
                    case "SerialPrinterCOM4":
                    case "SerialPrinterCOM5":
                    case "SerialPrinterCOM6":
                    case "SerialPrinterCOM7":
                    case "SerialPrinterCOM8":
                        {
                            // THIS SECTION IS FOR SENDING ITEMS TO AN OCS PRINTER connected DIRECTLY TO THIS CVM VIA A SERIAL PORT
                            // 1.)  Try to write the packet to the Serial port.
                            // 2.)  If that fails - Send to the backup printer instead.
                            string ComPort = "COM" + rxPacketType.Replace("SerialPrinterCOM", "");
                            // The port name is built from the type; for example,
                            // "SerialPrinterCOM3" gives "COM3". A backup is tried only when
                            // Function_SendToSerialPort returns false.
                            if (Function_SendToSerialPort(rxData, ComPort) == false)
                            {
                                //Extract port number from rxPacketType
                                int PortNumber = Convert.ToInt32(rxPacketType.Replace("SerialPrinterCOM", ""));
                                // PortNumber is the same suffix as an integer (3 in the example).
                                // The backup path runs only for the port set as
                                // NetworkPrinter_Port; a failed send on any other port gets no
                                // further handling here.
                                if (PortNumber == CVM.Options.NetworkPrinter_Port)
                                {
                                    if (CVM.Options.NetworkPrinter_BackupIP != "0.0.0.0" & CVM.Options.NetworkPrinter_BackupIP != "")
                                    {
                                        // A network backup receives the payload as a
                                        // "NetworkPrinter" packet on its configured backup port.
                                        if (CVM.Options.BackupPrinterInterface == printerInterfaces.Network)
                                        {
                                            //Client & Server are both open now.  Deliver data to printer attached to the anser. (secondary ocs).
                                            byte[] Data = new byte[_RxPacket.Length - 64];
                                            // Data holds the same bytes as rxData; it is copied
                                            // again from the raw packet.
                                            Buffer.BlockCopy(_RxPacket, 64, Data, 0, _RxPacket.Length - 64);
                                            superTx.Transmit(CVM.Options.NetworkPrinter_BackupIP, CVM.Options.NetworkPrinter_BackupPort, "NetworkPrinter", Data);
                                        }
                                        // A USB backup is sent to port 11058 of the backup
                                        // address, with a type in the same "SerialPrinterCOM" form
                                        // this case handles. For example, backup port 2 gives
                                        // "SerialPrinterCOM2". If the interface is neither Network
                                        // nor USB, nothing is sent.
                                        if (CVM.Options.BackupPrinterInterface == printerInterfaces.USB)
                                        {
                                            //Client & Server are both open now.  Deliver data to printer attached to the anser. (secondary ocs).
                                            byte[] Data = new byte[_RxPacket.Length - 64];
                                            Buffer.BlockCopy(_RxPacket, 64, Data, 0, _RxPacket.Length - 64);
                                            superTx.Transmit(CVM.Options.NetworkPrinter_BackupIP, 11058, "SerialPrinterCOM" + CVM.Options.NetworkPrinter_BackupPort.ToString(), Data);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    // Unlike the deferred cases, this one draws the screen at once. It may draw
                    // again at the end of the tick if other packets set the draw flag.
                    case "MD2005_BreakIn":
                        //Parse the Optional Break-In message & force Repaint of Screen so it's recieved by Kids within 1 second of being sent.
                        CVM.Md2005TCPCom.ParseBreakIn(rxData); //parse the data received on the packets
                        _NeedsSavingOrdersDat = true;
                        CurrentMode.DrawScreen(this);
                        break;
                    case "SpanDetect":
                        break;
                    // Replaces the whole order set. Memory is cleared, the payload is written as
                    // the orders file, and the orders are loaded back from that file. Reparse and
                    // draw are raised, but not save, since the new file was just written.
                    case "NewOrdersDatForSpan":
                        //Clear any current orders, then set the new data.
                        CVM.Orders.Clear();
                        CVM.Orders.WriteBytes_OrdersDat(rxData);
                        CVM.Orders.DeSerializeFromDisk();
                        _NeedsReParsing = true;
                        _NeedsDrawScreen = true;
                        break;
                    // Forces only a reparse and redraw of the data already held.
                    case "RefreshSpan":
                        _NeedsReParsing = true;
                        _NeedsDrawScreen = true;
                        break;
                    // Shows and activates the form. On platforms other than Windows CE the window
                    // state is also set to Normal.
                    case "BringToFront":
                        this.Visible = true;
                        this.Activate();
                        //XP does not handle the highest windows state of Maximized well.  
                        //It keeps them all with the same z-order instead of just a toggle.
                        //CE on the other hand, gives a bright flashing screen between each form...  Unless set this way
                        if (System.Environment.OSVersion.Platform != PlatformID.WinCE)
                        {
                            this.WindowState = FormWindowState.Normal;
                        }
                        break;
                    // Replies to the sender on port 11057 with the serialized options.
                    case "OptionsRequest":
                        superTx.Transmit(_FromIP, 11057, "Options", CVM.Options.ToBytes());
                        break;
                    case "Options":
                        // All options are replaced from the received bytes. Under NorveNor,
                        // ShowBuildItems is then turned off for the six expo production functions
                        // listed, before anything is saved.
                        CVM.Options.FromBytes(rxData);
                        //For NorveNor, don't allow ExpoIII Prod To Expo mode
                        if (Custom.NorveNor == true)
                        {
                            switch (CVM.Options.Prod_Function)
                            {
                                case enumProdFunction.Expo_1:
                                case enumProdFunction.MgrExpo_1:
                                case enumProdFunction.Expo_2:
                                case enumProdFunction.MgrExpo_2:
                                case enumProdFunction.Expo_3:
                                case enumProdFunction.MgrExpo_3:
                                    {
                                        CVM.Options.ShowBuildItems = false;
                                        break;
                                    }
                                default:
                                    {
                                        break;
                                    }
                            }
                        }

                        // Saving comes after the NorveNor adjustment, so the stored options
                        // already include it.
                        CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());
                        // The default screen mode is read from the options just received, so the
                        // screen can change even if the old mode was different.
                        Function_SwitchTo(CVM.Options.DefaultScreenMode);
                        RefreshAll();
                        break;
                    case "NewVersion":
                        SaveNewCVMVersion(rxData);
                        break;
                    // Empties the screen saver folder and has the dashboard reload its images
                    // before everything is refreshed.
                    case "CleanScreenSaverFolder":
                        CVM.CVMMainForm.ModeScreenSaver.CleanUpScreenSaverFolder();
                        CVM.CVMMainForm.m_DashBoard.ForceUpdateScreenSaverImages();
                        RefreshAll();
                        break;
                    case "NewScreenSaverImage":
                        SaveNewScreenSaverImage(rxData);
                        break;
                    case "RequestScreenSaverImage":
                        break;
                    case "GlobalBump":
                        // The type name is passed on, so one parser handles both bump and unbump;
                        // the park pair below works the same way. Each of these raises save and
                        // draw but not reparse.
                        CVM.Orders.ParseGlobalBumpReceived(rxData, "GlobalBump".ToString());
                        _NeedsSavingOrdersDat = true;
                        _NeedsDrawScreen = true;
                        break;
                    case "GlobalUnBump":
                        CVM.Orders.ParseGlobalBumpReceived(rxData, "GlobalUnBump".ToString());
                        _NeedsSavingOrdersDat = true;
                        _NeedsDrawScreen = true;
                        break;
                    case "GlobalPark":
                        CVM.Orders.ParseGlobalParkReceived(rxData, "GlobalPark".ToString());
                        _NeedsSavingOrdersDat = true;
                        _NeedsDrawScreen = true;
                        break;
                    case "GlobalUnPark":
                        CVM.Orders.ParseGlobalParkReceived(rxData, "GlobalUnPark".ToString());
                        _NeedsSavingOrdersDat = true;
                        _NeedsDrawScreen = true;
                        break;
                    // Acted on only when ReceiveGlobalScreenMode is on. Each case switches only if
                    // the current mode differs, so a repeated broadcast does not rebuild the
                    // screen. A name that matches no case has no effect.
                    case "GlobalScreenMode":
                        //IF we aren't receiving Global ScreenMode Commands - Ignore it...  Other CVM1 can just be set to do it's seperate thing.
                        if (CVM.Options.ReceiveGlobalScreenMode == true)
                        {
                            // The name must match a case label exactly, since the whole payload is
                            // used with no trimming.
                            string NewScreenMode = System.Text.Encoding.Default.GetString(rxData, 0, rxData.Length);
                            switch (NewScreenMode)
                            {
                                case "SwitchToThreeByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.ThreeByOne) { Function_SwitchTo3x1(true); }
                                        break;
                                    }
                                case "SwitchToFourByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FourByOne) { Function_SwitchTo4x1(true); }
                                        break;
                                    }
                                case "SwitchToFiveByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FiveByOne) { Function_SwitchTo5x1(true); }
                                        break;
                                    }
                                case "SwitchToSixByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SixByOne) { Function_SwitchTo6x1(true); }
                                        break;
                                    }
                                case "SwitchToSevenByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SevenByOne) { Function_SwitchTo7x1(true); }
                                        break;
                                    }
                                case "SwitchToEightByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.EightByOne) { Function_SwitchTo8x1(true); }
                                        break;
                                    }
                                case "SwitchToNineByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.NineByOne) { Function_SwitchTo9x1(true); }
                                        break;
                                    }
                                case "SwitchToTenByOne":
                                    {
                                        if (CurrentMode.ID != ScreenMode.TenByOne) { Function_SwitchTo10x1(true); }
                                        break;
                                    }
                                case "SwitchToThreeByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.ThreeByTwo) { Function_SwitchTo3x2(true); }
                                        break;
                                    }
                                case "SwitchToFourByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FourByTwo) { Function_SwitchTo4x2(true); }
                                        break;
                                    }
                                case "SwitchToFiveByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FiveByTwo) { Function_SwitchTo5x2(true); }
                                        break;
                                    }
                                case "SwitchToSixByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SixByTwo) { Function_SwitchTo6x2(true); }
                                        break;
                                    }
                                case "SwitchToSevenByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SevenByTwo) { Function_SwitchTo7x2(true); }
                                        break;
                                    }
                                case "SwitchToEightByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.EightByTwo) { Function_SwitchTo8x2(true); }
                                        break;
                                    }
                                case "SwitchToNineByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.NineByTwo) { Function_SwitchTo9x2(true); }
                                        break;
                                    }
                                case "SwitchToTenByTwo":
                                    {
                                        if (CurrentMode.ID != ScreenMode.TenByTwo) { Function_SwitchTo10x2(true); }
                                        break;
                                    }
                                case "SwitchToThreeSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.ThreeSplit) { Function_SwitchTo3Split(true); }
                                        break;
                                    }
                                case "SwitchToFourSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FourSplit) { Function_SwitchTo4Split(true); }
                                        break;
                                    }
                                case "SwitchToFiveSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FiveSplit) { Function_SwitchTo5Split(true); }
                                        break;
                                    }
                                case "SwitchToSixSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SixSplit) { Function_SwitchTo6Split(true); }
                                        break;
                                    }
                                case "SwitchToSevenSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SevenSplit) { Function_SwitchTo7Split(true); }
                                        break;
                                    }
                                case "SwitchToEightSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.EightSplit) { Function_SwitchTo8Split(true); }
                                        break;
                                    }
                                case "SwitchToNineSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.NineSplit) { Function_SwitchTo9Split(true); }
                                        break;
                                    }
                                case "SwitchToTenSplit":
                                    {
                                        if (CurrentMode.ID != ScreenMode.TenSplit) { Function_SwitchTo10Split(true); }
                                        break;
                                    }
                                case "SwitchToThreeSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.ThreeSummary) { Function_SwitchTo3Summary(true); }
                                        break;
                                    }
                                case "SwitchToFourSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FourSummary) { Function_SwitchTo4Summary(true); }
                                        break;
                                    }
                                case "SwitchToFiveSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.FiveSummary) { Function_SwitchTo5Summary(true); }
                                        break;
                                    }
                                case "SwitchToSixSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SixSummary) { Function_SwitchTo6Summary(true); }
                                        break;
                                    }
                                case "SwitchToSevenSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.SevenSummary) { Function_SwitchTo7Summary(true); }
                                        break;
                                    }
                                case "SwitchToEightSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.EightSummary) { Function_SwitchTo8Summary(true); }
                                        break;
                                    }
                                case "SwitchToNineSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.NineSummary) { Function_SwitchTo9Summary(true); }
                                        break;
                                    }
                                case "SwitchToTenSummary":
                                    {
                                        if (CurrentMode.ID != ScreenMode.TenSummary) { Function_SwitchTo10Summary(true); }
                                        break;
                                    }
                                case "SwitchToNotification":
                                    {
                                        if (CurrentMode.ID != ScreenMode.Notification) { Function_SwitchToNotification(true); }
                                        break;
                                    }
                                case "SwitchToProduction":
                                    {
                                        if (CurrentMode.ID != ScreenMode.Production) { Function_SwitchToProduction(true); }
                                        break;
                                    }
                                case "SwitchToOCS":
                                    {
                                        if (CurrentMode.ID != ScreenMode.OCS) { Function_SwitchToOCS(true); }
                                        break;
                                    }
                            }
                        }
                        break;
                    // The three item timing types share one handler, which gets the type and the
                    // sender. A true result means the item was found and changed. On false, only
                    // fired and bumped are logged, with a readable dump of the payload; a failed
                    // discovery is not logged.
                    case "Timing_ItemFired":
                    case "Timing_ItemBumped":
                    case "Timing_ItemDiscovery":
                        {
                            if (CVM.Orders.ProcessItemFireBumpDiscoveryFromPrepCVM(rxData, rxPacketType, _FromIP) == true)
                            {
                                _NeedsSavingOrdersDat = true;
                                _NeedsDrawScreen = true;
                            }
                            else
                            {
                                if (rxPacketType == "Timing_ItemFired")
                                {
                                    SharedSubs.LogError("MainForm2.RXEventTimer.ProcessItemFire from " + _FromIP + " - Item not found. Data=" + SharedSubs.GetHumanReadableStringOf_PACKET_TYPE_TIMING_ITEM_BUMPED_FIRED_DISCOVERY(rxData, 0, rxData.Length));
                                }
                                else if (rxPacketType == "Timing_ItemBumped")
                                {
                                    SharedSubs.LogError("MainForm2.RXEventTimer.ProcessItemBump from " + _FromIP + " - Item not found. Data=" + SharedSubs.GetHumanReadableStringOf_PACKET_TYPE_TIMING_ITEM_BUMPED_FIRED_DISCOVERY(rxData, 0, rxData.Length));
                                }
                            }
                            break;
                        }
                    case "Timing_ItemDiscoveryRequest":
                        {
                            // The request is handled by passing the payload and the sender's
                            // address on.
                            Function_Timing_ProcessItemDiscoveryRequest(rxData, _FromIP);
                            break;
                        }
                    case "Timing_OrderFired":
                    case "Timing_OrderBumped":
                        {
                            // Order-level fire or bump from an expo station. A true result raises
                            // save and draw.
                            if (CVM.Orders.ProcessOrderFireBumpFromExpoCVM(rxData, rxPacketType, _FromIP) == true)
                            {
                                _NeedsSavingOrdersDat = true;
                                _NeedsDrawScreen = true;
                            }
                            else
                            {
                                // DO NOTHING...  Its possible, that the other CVM received the packet, and processed it and we're not the 1 with it anymore.
                                // Possibly removed from QCard because an auto-bump, or bumped from an item in a multi-zone order, etc. Either way, nothing to worry
                                // about.  Only expo fired and bumped orders are sent, otherwise too much network traffic.
                            }
                            break;
                        }
                    case "Timing_Util_DeleteAllFiles":
                        {
                            break;
                        }
                    case "Timing_Util_DeleteFile":
                        {
                            break;
                        }
                    case "Timing_Util_SaveFile":
                        {
                            break;
                        }
                    // Control commands sent as text and matched exactly against the whole payload.
                    // Unlike GlobalScreenMode, no option gates these, and the screen mode cases
                    // run even when that mode is already showing.
                    case "CVMCommand":
                        {
                            //This could be a receipt to many things.
                            string CommandIn = System.Text.Encoding.Default.GetString(rxData, 0, rxData.Length);
                            switch (CommandIn)
                            {
                                case "SetVolumeLevelHigh":
                                    {
                                        // The volume option is changed and saved only when it
                                        // actually differs, so a repeated command causes no disk
                                        // write.
                                        if (CVM.Options.LowVolume == true)
                                        {
                                            CVM.Options.LowVolume = false;
                                            CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());
                                        }
                                        break;
                                    }
                                case "SetVolumeLevelLow":
                                    {
                                        if (CVM.Options.LowVolume == false)
                                        {
                                            CVM.Options.LowVolume = true;
                                            CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());
                                        }
                                        break;
                                    }
                                case "SwitchToThreeByOne":
                                    {
                                        Function_SwitchTo3x1(true);
                                        break;
                                    }
                                case "SwitchToFourByOne":
                                    {
                                        Function_SwitchTo4x1(true);
                                        break;
                                    }
                                case "SwitchToFiveByOne":
                                    {
                                        Function_SwitchTo5x1(true);
                                        break;
                                    }
                                case "SwitchToSixByOne":
                                    {
                                        Function_SwitchTo6x1(true);
                                        break;
                                    }
                                case "SwitchToSevenByOne":
                                    {
                                        Function_SwitchTo7x1(true);
                                        break;
                                    }
                                case "SwitchToEightByOne":
                                    {
                                        Function_SwitchTo8x1(true);
                                        break;
                                    }
                                case "SwitchToNineByOne":
                                    {
                                        Function_SwitchTo9x1(true);
                                        break;
                                    }
                                case "SwitchToTenByOne":
                                    {
                                        Function_SwitchTo10x1(true);
                                        break;
                                    }
                                case "SwitchToThreeByTwo":
                                    {
                                        Function_SwitchTo3x2(true);
                                        break;
                                    }
                                case "SwitchToFourByTwo":
                                    {
                                        Function_SwitchTo4x2(true);
                                        break;
                                    }
                                case "SwitchToFiveByTwo":
                                    {
                                        Function_SwitchTo5x2(true);
                                        break;
                                    }
                                case "SwitchToSixByTwo":
                                    {
                                        Function_SwitchTo6x2(true);
                                        break;
                                    }
                                case "SwitchToSevenByTwo":
                                    {
                                        Function_SwitchTo7x2(true);
                                        break;
                                    }
                                case "SwitchToEightByTwo":
                                    {
                                        Function_SwitchTo8x2(true);
                                        break;
                                    }
                                case "SwitchToNineByTwo":
                                    {
                                        Function_SwitchTo9x2(true);
                                        break;
                                    }
                                case "SwitchToTenByTwo":
                                    {
                                        Function_SwitchTo10x2(true);
                                        break;
                                    }
                                case "SwitchToThreeSplit":
                                    {
                                        Function_SwitchTo3Split(true);
                                        break;
                                    }
                                case "SwitchToFourSplit":
                                    {
                                        Function_SwitchTo4Split(true);
                                        break;
                                    }
                                case "SwitchToFiveSplit":
                                    {
                                        Function_SwitchTo5Split(true);
                                        break;
                                    }
                                case "SwitchToSixSplit":
                                    {
                                        Function_SwitchTo6Split(true);
                                        break;
                                    }
                                case "SwitchToSevenSplit":
                                    {
                                        Function_SwitchTo7Split(true);
                                        break;
                                    }
                                case "SwitchToEightSplit":
                                    {
                                        Function_SwitchTo8Split(true);
                                        break;
                                    }
                                case "SwitchToNineSplit":
                                    {
                                        Function_SwitchTo9Split(true);
                                        break;
                                    }
                                case "SwitchToTenSplit":
                                    {
                                        Function_SwitchTo10Split(true);
                                        break;
                                    }
                                case "SwitchToThreeSummary":
                                    {
                                        Function_SwitchTo3Summary(true);
                                        break;
                                    }
                                case "SwitchToFourSummary":
                                    {
                                        Function_SwitchTo4Summary(true);
                                        break;
                                    }
                                case "SwitchToFiveSummary":
                                    {
                                        Function_SwitchTo5Summary(true);
                                        break;
                                    }
                                case "SwitchToSixSummary":
                                    {
                                        Function_SwitchTo6Summary(true);
                                        break;
                                    }
                                case "SwitchToSevenSummary":
                                    {
                                        Function_SwitchTo7Summary(true);
                                        break;
                                    }
                                case "SwitchToEightSummary":
                                    {
                                        Function_SwitchTo8Summary(true);
                                        break;
                                    }
                                case "SwitchToNineSummary":
                                    {
                                        Function_SwitchTo9Summary(true);
                                        break;
                                    }
                                case "SwitchToTenSummary":
                                    {
                                        Function_SwitchTo10Summary(true);
                                        break;
                                    }
                                case "SwitchToNotification":
                                    {
                                        Function_SwitchToNotification(true);
                                        break;
                                    }
                                case "SwitchToProduction":
                                    {
                                        Function_SwitchToProduction(true);
                                        break;
                                    }
                                case "SwitchToOCS":
                                    {
                                        Function_SwitchToOCS(true);
                                        break;
                                    }
                                case "SwitchToScreenSaver":
                                    {
                                        // The screen saver switch takes no argument and has no
                                        // counterpart in GlobalScreenMode.
                                        Function_SwitchToScreenSaver();
                                        break;
                                    }
                                case "BumpOldestOrder":
                                    {
                                        // Only the save flag is set; the draw flag is not set
                                        // here.
                                        _NeedsSavingOrdersDat = true;
                                        Function_BumpOldestOrder();
                                        break;
                                    }
                                case "ClearAllOrders":
                                    {
                                        // Orders, average order times and stats are cleared
                                        // together; then the now empty order set is saved and the
                                        // screen redrawn.
                                        CVM.Orders.Clear();
                                        CVM.AverageOrderTimes.Clear();
                                        CVM.Stats.Clear();
                                        _NeedsSavingOrdersDat = true;
                                        _NeedsDrawScreen = true;
                                        break;
                                    }
                                case "ResetCVM":
                                    {
                                        // Reset and exit act at once rather than through the
                                        // flags.
                                        API_Kernel.SoftReset();
                                        break;
                                    }
                                case "ExitToDesktop":
                                    {
                                        CVM.Close();
                                        break;
                                    }
                            }
                            break;
                        }
                    case "SpanExcludeList":
                        {
                            // spanData holds the same bytes as rxData. The received list is built
                            // into SpanInfo, then a reparse and redraw apply it.
                            byte[] spanData = new byte[_RxPacket.Length - 64];
                            Buffer.BlockCopy(_RxPacket, 64, spanData, 0, _RxPacket.Length - 64);
                            SpanInfo.BuildIncomingExcludeList(spanData);
                            _NeedsReParsing = true;
                            _NeedsDrawScreen = true;
                            break;
                        }
                    case "SpanEvent":
                        // A span event changes orders directly, so it saves and redraws without a
                        // reparse.
                        CVM.Orders.ParseSpanEventReceived(rxData);
                        _NeedsSavingOrdersDat = true;
                        _NeedsDrawScreen = true;
                        break;
                    case "ReDirRequest_CVMUtility":
                        // Both redirect requests reply with the current table serialized. The
                        // utility request is answered on port 11057 and the plain one on 11058.
                        superTx.Transmit(_FromIP, 11057, "ReDirUpdate", CVM.ReDirTable.Serialize(CVM.ReDirTable.CurrentReDir));
                        break;
                    case "ReDirRequest":
                        superTx.Transmit(_FromIP, 11058, "ReDirUpdate", CVM.ReDirTable.Serialize(CVM.ReDirTable.CurrentReDir));
                        break;
                    case "ReDirUpdate":
                        // Replaces the redirect table from the payload. No redraw or save is
                        // raised.
                        CVM.ReDirTable.Deserialize(rxData);
                        break;
                    case "PlayMovie":
                        // Any running player is stopped first. Exceptions while closing it are
                        // swallowed, so the new file is still written. The one-second sleep runs
                        // before ShowNow.wmv is replaced.
                        try
                        {
                            m_pMovie.CloseMainWindow();
                            m_pMovie.Close();
                            System.Threading.Thread.Sleep(1000);
                            m_pMovie = null;
                        }
                        catch
                        {
                        }
                        // The Movies folder under AppPath is created on first use.
                        string moviePath = CVM.Options.AppPath + "\\Movies";
                        if ((!(System.IO.Directory.Exists(moviePath))))
                        {
                            System.IO.Directory.CreateDirectory(moviePath);
                        }
                        // FileMode.Create truncates an existing ShowNow.wmv, so each PlayMovie
                        // overwrites the previous file.
                        System.IO.FileStream pFS = new System.IO.FileStream(moviePath + "\\ShowNow.wmv", System.IO.FileMode.Create);
                        pFS.Position = 0;
                        pFS.Write(rxData, 0, rxData.Length);
                        pFS.Flush();
                        pFS.Close();
                        try
                        {
                            // Windows CE uses ceplayer from \Windows, and other platforms start
                            // wmplayer.exe by name. The started Process is kept in m_pMovie, so
                            // StopMovie and the next PlayMovie can close it. A failure to start is
                            // logged, not thrown.
                            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
                            {
                                m_pMovie = System.Diagnostics.Process.Start(@"\Windows\ceplayer.exe", CVM.Options.AppPath + "\\Movies\\ShowNow.wmv");
                            }
                            else
                            {
                                m_pMovie = System.Diagnostics.Process.Start("wmplayer.exe", CVM.Options.AppPath + "\\Movies\\ShowNow.wmv");
                            }
                        }
                        catch
                        {
                            SharedSubs.LogError("Error while attempting to play movie file.");
                        }
                        break;
                    case "StopMovie":
                        // Same shutdown as in PlayMovie: close, a one-second sleep, clear the
                        // reference, and swallow any exception.
                        try
                        {
                            m_pMovie.CloseMainWindow();
                            m_pMovie.Close();
                            System.Threading.Thread.Sleep(1000);
                            m_pMovie = null;
                        }
                        catch
                        {
                        }
                        break;
                    case "Message":
                        // A Message beeps first. Then the full packet, header included, goes into
                        // m_QCard, not just the payload; Recipe below does the same without the
                        // beep.
                        CVM.KeyboardManager.ShortBeep(true);
                        m_QCard.Add(_RxPacket);
                        _NeedsDrawScreen = true;
                        break;
                    case "Recipe":
                        m_QCard.Add(_RxPacket);
                        _NeedsDrawScreen = true;
                        break;
                    // These request and data types are accepted without action, so they are not
                    // logged as invalid.
                    case "RequestRecipe":
                    case "RequestRecipe2":
                        break;
                    case "ScreenShot":
                        break;
                    case "RequestScreenShot":
                        // The reply functions get the sender's address.
                        Function_TransmitScreenShot(_FromIP);
                        break;
                    case "RequestReportData":
                        Function_TransmitReportData(_FromIP);
                        break;
                    case "ReportData":
                        break;
                    case "RequestEmailAlertData":
                        Function_TransmitEmailAlertData(_FromIP);
                        break;
                    case "EmailAlertData":
                        break;
                    case "SendPage":
                        break;
                    case "CVMErrorLog":
                        break;
                    case "RequestCVMDebugData":
                        // Sends both the raw data log and the error log to the requester.
                        SharedSubs.SendRawDataToCVMUtility(_FromIP);
                        SharedSubs.SendErrorLogToCVMUtility(_FromIP);
                        break;
                    case "RequestLoadData":
                        // The load data is built and sent without using the sender's address.
                        Function_BuildAndSendLoadData();
                        break;
                    case "LoadData":
                        Function_ProcessLoadData(rxData);
                        break;
                    default:
                        {
                            // Any other type is logged, first the payload as text, then an error
                            // naming the type. The packet is otherwise dropped and the loop goes
                            // on.
                            byte[] errData = new byte[_RxPacket.Length - 64];
                            Buffer.BlockCopy(_RxPacket, 64, errData, 0, _RxPacket.Length - 64);
                            SharedSubs.LogRawData(System.Text.Encoding.Default.GetString(errData, 0, errData.Length));
                            SharedSubs.LogError("MainForm2.RXEventTimer - Invalid Packet Type - " + rxPacketType);
                            break;
                        }
                }
            }
            // Runs after every packet is dispatched, so raw data from all order packets in the
            // batch is parsed into items in one pass. It also runs before DrawScreen, so the
            // screen shows the new items.
            if (_NeedsReParsing == true)
            {
                CVM.Orders.ParseRawDataToRawItems();

            }

            // Runs on every tick while the option is on, even when no packet arrived.
            if (CVM.Options.PrintOnOrderReceived == true)
            {
                Function_PrintOnOrderReceived();
            }

            if (_NeedsDrawScreen == true)
            {
                // One redraw covers the whole batch, after any reparse.
                CurrentMode.DrawScreen(this);
            }
            if (_NeedsSavingOrdersDat == true)
            {
                // The orders file is saved last, after the reparse and the redraw.
                CVM.Orders.SerializeToDisk();
            }
        }
	}
}
