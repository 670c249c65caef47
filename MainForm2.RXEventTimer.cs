/*
 * Drains the inbound network queue on the form's thread and handles each packet according to the
 * type name in its header. Order feeds are parsed into raw order data. Control packets change
 * options, screen modes, redirection tables, printing, movies or licensing, and request packets
 * are answered by transmitting back to the sender's address. Every packet starts with a 64-byte
 * text header: a 32-byte sender field, then a 32-byte type field, then the body. Most cases only
 * set three flags. After the whole batch, the tick turns raw data into items, optionally prints,
 * redraws the current mode and saves orders, always in that order, so a burst of many packets
 * costs one parse, one draw and one save.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Diagnostics;

using System.Windows.Forms;
using System.Drawing.Text;
using System.Media;

namespace TORNEREL 
{
    public partial class MainForm2 : Form
    {
        #region Form events.

        /// <summary>
        /// Handles one tick of the receive timer by taking every packet that is queued when the
        /// tick starts, dispatching each one, and then doing the deferred parsing, printing,
        /// drawing and saving once for the whole batch. With an empty queue the loop body never
        /// runs, but the activity time is still stamped and the print-on-receive step still runs
        /// when its option is on.
        /// </summary>
        private void RXEventTimer_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before any work starts, so no second Tick is raised while
            // this batch is being handled, even when a case takes a long time such as the
            // one-second pause in the movie cases.
            RXEventTimer.Enabled = false;
            // The last-activity time is stamped on every tick, whether or not any packet was
            // waiting.
            m_timeOfLastActivity = DateTime.Now;

            // The current packet is kept outside the switch because a few cases copy from or store
            // the whole packet, header included, instead of using the body.
            byte[] p = new byte[0];
            int nPacketCount = 0;
            // Set by cases whose effect must be shown. The current mode is redrawn once after the
            // loop, no matter how many packets asked for it.
            bool drawScreen = false;
            // Set by cases that changed order state. It makes the order collection be written to
            // disk once after the loop.
            bool orders_received = false;
            // Set when raw order data or span tables changed. It makes the raw data be converted
            // into items once after the loop, before the screen is drawn from them.
            bool processRaw = false;

            // Only the packets present at this moment are handled. Packets the receiver adds while
            // this loop runs stay queued for a later tick, so one tick cannot run forever under
            // steady traffic.
            lock (superRx.NetworkInQueue.SyncRoot)
                nPacketCount = superRx.NetworkInQueue.Count;

            // Each pass removes exactly one packet. The loop count was fixed above, so the queue
            // is not checked again inside the loop.
            for (int nPacketIndex = 0; nPacketIndex < nPacketCount; nPacketIndex++)
            {
                // The lock is taken again for each dequeue rather than held for the whole loop, so
                // the receiving side can keep adding packets while earlier ones are being handled.
                lock (superRx.NetworkInQueue.SyncRoot)
                    p = (byte[])(superRx.NetworkInQueue.Dequeue());

                // Bytes 32 to 63 hold the type name, padded at the end. TrimEnd strips the padding
                // so that, for example, "GlobalBump" followed by 22 spaces matches its case label
                // exactly.
                string packetType = System.Text.Encoding.Default.GetString(p, 32, 32).TrimEnd();
                
                // Everything after the 64-byte header is the body. For example, a 300-byte packet
                // yields a 236-byte body copied from offset 64. Every case that reads data uses
                // this copy.
                byte[] body = new byte[p.Length - 64];
                Buffer.BlockCopy(p, 64, body, 0, p.Length - 64);

                // Bytes 0 to 31 hold the sender as text, padded at the end, in a form that
                // contains a colon.
                string IPWhereFrom = System.Text.Encoding.Default.GetString(p, 0, 32).TrimEnd();
                // Only the text before the first colon is kept, so a field such as "host:port"
                // gives "host". This address is the target of every reply sent by the request
                // cases below.
                string ip = IPWhereFrom.Substring(0, IPWhereFrom.IndexOf(":"));

                // The type string picks exactly one case. Several listed types have empty cases,
                // so those packets are taken off the queue and dropped silently. Types not listed
                // fall to the default case, which logs them.
                switch (packetType)
                {
                    // Order feed that always marks the extended sequence as detected and parses
                    // the body with its own parser.
                    case "TELBEVEX402":
                        {
                            // Free space is checked before each order parse, as in the other order
                            // feed cases except the SharpUP700 one.
                            CVM.Orders.CheckFreeSpace();
                            // Once set, this flag also changes how later CVMIMD packets are
                            // parsed. Nothing in this method sets it back to false.
                            CVM.Md2005TCPCom.ExtSeqDetected = true;
                            CVM.Md2005TCPCom.ParsePacketToRawData_TELBEVEX402(body);
                            orders_received = true;

                            // In automatic span mode or on span A, new order data is always
                            // converted and drawn.
                            if (CVM.Options.SpanLetter == CVM.enumSpanLetter.Automatic_Span || CVM.Options.SpanLetter == CVM.enumSpanLetter.Span_A)
                            {
                                processRaw = true;
                                drawScreen = true;
                            }
                            // This test is the exact opposite of the one above, so exactly one of
                            // the two blocks applies. On any other span, the packet triggers
                            // processing only when the preceding span is reported as not on line.
                            if (CVM.Options.SpanLetter != CVM.enumSpanLetter.Automatic_Span && CVM.Options.SpanLetter != CVM.enumSpanLetter.Span_A)
                            {
                                // When the preceding span is still on line, the body has been
                                // parsed into raw data but this packet does not convert or draw
                                // it. orders_received is still set, so the orders are saved after
                                // the loop.
                                if (!SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter))
                                {
                                    //We just switched to a lower span, reset span tables
                                    SpanInfo.ExcludeList.Clear();
                                    SpanInfo.IncomingExcludeList.Clear();
                                    // Both exclusion tables are emptied before processRaw is set,
                                    // so the conversion after the loop starts from empty tables
                                    // instead of ones built while the preceding span was on line.
                                    processRaw = true;
                                    drawScreen = true;
                                }
                            }

                            break;
                        }
                    // Order feed that may arrive in either of two layouts. The extended-sequence
                    // flag decides which parser is used.
                    case "CVMIMD":
                        {
                            CVM.Orders.CheckFreeSpace();
                            // Detection is tried only while the flag is still false. Once it is
                            // true from any earlier packet, every CVMIMD body goes to the combined
                            // parser.
                            if (!CVM.Md2005TCPCom.ExtSeqDetected)
                            {
                                // The body must start with its own six-byte "CVMIMD" marker before
                                // its content is inspected. A body that reaches the next check
                                // must be at least 102 bytes long.
                                if (Encoding.Default.GetString(body, 0, 6) == "CVMIMD")
                                {
                                    // A byte value below 48 at body offset 101 switches this and
                                    // all later CVMIMD packets to the extended parser. Values of
                                    // 48 or more leave the flag alone, and the plain CVMIMD parser
                                    // is used.
                                    if (body[101] < 48)
                                    {
                                        //only pos, archive, or notification going to a new site
                                        CVM.Md2005TCPCom.ExtSeqDetected = true;
                                    }
                                }
                            }

                            // This reads the flag after the detection step above, so the packet
                            // that triggered detection is already parsed in the extended layout.
                            if (CVM.Md2005TCPCom.ExtSeqDetected)
                            {
                                CVM.Md2005TCPCom.ParsePacketToRawData_CVM001_and_HYBRID(body);
                            }

                            else
                            {
                                CVM.Md2005TCPCom.ParsePacketToRawData_CVMIMD(body);
                            }

                            // From here on, the span handling is the same as in the TELBEVEX402
                            // case: automatic mode or span A always converts and draws, and other
                            // spans do so only when the preceding span is not on line.
                            orders_received = true;
                            if (CVM.Options.SpanLetter == CVM.enumSpanLetter.Automatic_Span || CVM.Options.SpanLetter == CVM.enumSpanLetter.Span_A)
                            {
                                processRaw = true;
                                drawScreen = true;
                            }
                            if (CVM.Options.SpanLetter != CVM.enumSpanLetter.Automatic_Span && CVM.Options.SpanLetter != CVM.enumSpanLetter.Span_A)
                            {
                                if (!SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter))
                                {
                                    //We just switched to a lower span, reset span tables
                                    SpanInfo.ExcludeList.Clear();
                                    SpanInfo.IncomingExcludeList.Clear();
                                    processRaw = true;
                                    drawScreen = true;
                                }
                            }
                            
                            break;
                        }
                    // Both type names go to one combined parser and also set the extended-sequence
                    // flag, so later CVMIMD packets use the same parser.
                    case "CVM001":
                    case "CVMHYB":
                        {
                            CVM.Orders.CheckFreeSpace();
                            CVM.Md2005TCPCom.ExtSeqDetected = true;
                            CVM.Md2005TCPCom.ParsePacketToRawData_CVM001_and_HYBRID(body);
                            orders_received = true;

                            if (CVM.Options.SpanLetter == CVM.enumSpanLetter.Automatic_Span || CVM.Options.SpanLetter == CVM.enumSpanLetter.Span_A)
                            {
                                processRaw = true;
                                drawScreen = true;
                            }
                            if (CVM.Options.SpanLetter != CVM.enumSpanLetter.Automatic_Span && CVM.Options.SpanLetter != CVM.enumSpanLetter.Span_A)
                            {
                                if (!SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter))
                                {
                                    //We just switched to a lower span, reset span tables
                                    SpanInfo.ExcludeList.Clear();
                                    SpanInfo.IncomingExcludeList.Clear();
                                    processRaw = true;
                                    drawScreen = true;
                                }
                            }
                            
                            break;
                        }
                    // Accepted but ignored. The packet is dropped without logging.
                    case "CVM002":
                        {
                            break;
                        }
                    // Same flow as the other order feeds: check free space, mark the extended
                    // sequence, parse with the GEN001 parser, then apply the span rule.
                    case "GEN001":
                        {
                            CVM.Orders.CheckFreeSpace();
                            CVM.Md2005TCPCom.ExtSeqDetected = true;
                            CVM.Md2005TCPCom.ParsePacketToRawData_GEN001(body);
                            orders_received = true;

                            if (CVM.Options.SpanLetter == CVM.enumSpanLetter.Automatic_Span || CVM.Options.SpanLetter == CVM.enumSpanLetter.Span_A)
                            {
                                processRaw = true;
                                drawScreen = true;
                            }
                            if (CVM.Options.SpanLetter != CVM.enumSpanLetter.Automatic_Span && CVM.Options.SpanLetter != CVM.enumSpanLetter.Span_A)
                            {
                                if (!SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter))
                                {
                                    //We just switched to a lower span, reset span tables
                                    SpanInfo.ExcludeList.Clear();
                                    SpanInfo.IncomingExcludeList.Clear();
                                    processRaw = true;
                                    drawScreen = true;
                                }
                            }
                            
                            break;
                        }
                    // Accepted but ignored, like CVM002.
                    case "MDVer8":
                        {
                            break;
                        }
                    // This feed is parsed by the UDP-side parser. Unlike the other order feeds, it
                    // neither checks free space nor touches the extended-sequence flag, but it
                    // follows the same span rule.
                    case "SharpUP700":
                        {
                            CVM.SharpUDPCom.ParsePacketToRawData_UP700(body);
                            orders_received = true;

                            if (CVM.Options.SpanLetter == CVM.enumSpanLetter.Automatic_Span || CVM.Options.SpanLetter == CVM.enumSpanLetter.Span_A)
                            {
                                processRaw = true;
                                drawScreen = true;
                            }
                            if (CVM.Options.SpanLetter != CVM.enumSpanLetter.Automatic_Span && CVM.Options.SpanLetter != CVM.enumSpanLetter.Span_A)
                            {
                                if (!SpanInfo.PreviousSpanIsOnLine(CVM.Options.FunctionsAs, CVM.Options.SpanLetter))
                                {
                                    //We just switched to a lower span, reset span tables
                                    SpanInfo.ExcludeList.Clear();
                                    SpanInfo.IncomingExcludeList.Clear();
                                    processRaw = true;
                                    drawScreen = true;
                                }
                            }

                            break;
                        }
                    // Eight type names, one per COM port number, that carry print data for a local
                    // serial port.
                    case "SerialPrinterCOM1": 
                    case "SerialPrinterCOM2":
                    case "SerialPrinterCOM3": 
                    case "SerialPrinterCOM4":
                    case "SerialPrinterCOM5": 
                    case "SerialPrinterCOM6":
                    case "SerialPrinterCOM7": 
                    case "SerialPrinterCOM8":
                        {
                            //the packet was already received on the port, print it out.
                            string sComPortToSendTo = "COM" + packetType.Replace("SerialPrinterCOM", "");
                            // A false result means the data did not go out on the local port. Only
                            // then is a backup printer considered.
                            bool b01 = Function_SendToSerialPort(body, sComPortToSendTo);

                            if (!b01)
                            {
                                //No Serial Printer currently connected, check for network printer to backup to

                                int nPortNumberFromPacketType = Convert.ToInt32(packetType.Replace("SerialPrinterCOM", ""));
                                // The backup is used only when the failed port number matches the
                                // configured printer port. For example, when COM5 fails and
                                // NetworkPrinter_Port is 5, the backup is tried. If the option
                                // were 3, the print data is dropped.
                                if (nPortNumberFromPacketType == CVM.Options.NetworkPrinter_Port)
                                {
                                    if (CVM.Options.NetworkPrinter_BackupIP != "0.0.0.0" & CVM.Options.NetworkPrinter_BackupIP != "")
                                    {
                                        // The interface setting can equal only one of the two
                                        // values tested, so at most one of these two transmissions
                                        // happens.
                                        if (CVM.Options.BackupPrinterInterface == printerInterfaces.Network)
                                        {
                                            // This copy holds the same bytes as body, taken again
                                            // from the full packet after the header.
                                            byte[] data01 = new byte[p.Length - 64];
                                            Buffer.BlockCopy(p, 64, data01, 0, p.Length - 64);
                                            superTx.Transmit(CVM.Options.NetworkPrinter_BackupIP, CVM.Options.NetworkPrinter_BackupPort, "NetworkPrinter", data01);
                                        }
                                        // USB backup sends the data to the backup address on the
                                        // device port. It is labelled as a serial printer job
                                        // whose COM number is the configured backup port, so the
                                        // receiving unit treats it as data for its own serial
                                        // port.
                                        if (CVM.Options.BackupPrinterInterface == printerInterfaces.USB)
                                        {
                                            byte[] data01 = new byte[p.Length - 64];
                                            Buffer.BlockCopy(p, 64, data01, 0, p.Length - 64);
                                            superTx.Transmit(CVM.Options.NetworkPrinter_BackupIP, CONSTANT.PORT_CVMDEVICE, "SerialPrinterCOM" + CVM.Options.NetworkPrinter_BackupPort, data01);
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    // The body is handed to the license routine. The deactivation case below takes
                    // no body at all.
                    case "ActivateKDSLicense":
                        {
                            Function_ActivateKDSLicense(body);
                            break;
                        }
                    case "DeActivateKDSLicense":
                        {
                            Function_DeActivateKDSLicense();
                            break;
                        }
                    // Break-in data is parsed and marked for saving.
                    case "MD2005_BreakIn":
                        {
                            CVM.Md2005TCPCom.ParseBreakIn(body);
                            orders_received = true;

                            // This case draws the screen at once instead of setting drawScreen, so
                            // a batch that includes it may draw both here and again after the
                            // loop.
                            CurrentMode.DrawScreen(this);

                            break;
                        }
                    // Accepted but ignored.
                    case "SpanDetect":
                        {
                            break;
                        }
                    // Replaces the whole order set with a file sent for this span. The order
                    // matters: clear memory, write the body as the order file, then reload from
                    // that file.
                    case "NewOrdersDatForSpan":
                        {
                            CVM.Orders.Clear();
                            CVM.Orders.WriteBytes_OrdersDat(body);
                            CVM.Orders.DeSerializeFromDisk();

                            // The reloaded orders are converted and drawn after the loop.
                            // orders_received is not set, so this case alone does not write the
                            // orders back to disk.
                            processRaw = true;
                            drawScreen = true;

                            break;
                        }
                    // Forces conversion and a redraw without changing any data.
                    case "RefreshSpan":
                        {
                            processRaw = true;
                            drawScreen = true;

                            break;
                        }
                    // Shows and activates the form, so it can be raised by another unit on the
                    // network.
                    case "BringToFront":
                        {
                            Visible = true;
                            Activate();
                            // The window state is reset from minimized or maximized only off
                            // Windows CE.
                            if (Environment.OSVersion.Platform != PlatformID.WinCE)
                            {
                                WindowState = FormWindowState.Normal;
                            }

                            break;
                        }
                    // Replies to the sender's utility port with the full current options,
                    // serialized as bytes.
                    case "OptionsRequest":
                        {
                            superTx.Transmit(ip, CONSTANT.PORT_CVMUTILITY, "Options", CVM.Options.ToBytes());
                            break;
                        }
                    case "Options":
                        {
                            // The received options replace the current ones in memory before any
                            // check below reads them.
                            CVM.Options.FromBytes(body);

                            // For this custom build, every expo or manager-expo production
                            // function has build items forced off, whatever the received options
                            // said.
                            if (Custom.NorveNor)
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
                                            //Never allow Expo/Building CVMs To Show Build Items;
                                            CVM.Options.ShowBuildItems = false;
                                            break;
                                        }
                                }
                            }
                            
                            // Saving happens after the adjustment above, so the copy on disk also
                            // has build items off for those functions.
                            CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());

                            // The form goes to the default screen mode from the new options and
                            // then refreshes everything, so option changes show at once instead of
                            // waiting for the end of the batch.
                            Function_SwitchTo(CVM.Options.DefaultScreenMode);
                            RefreshAll();

                            break;
                        }
                    case "NewVersion":
                        {
                            // Incoming program update data is handed to the save routine as is.
                            SaveNewCVMVersion(body);
                            break;
                        }
                    case "CleanScreenSaverFolder":
                        {
                            // The screen saver folder is cleaned before the dashboard is told to
                            // reload its images, so the reload cannot pick up files that were just
                            // removed.
                            CVM.CVMMainForm.ModeScreenSaver.CleanUpScreenSaverFolder();
                            CVM.CVMMainForm.m_DashBoard.ForceUpdateScreenSaverImages();

                            RefreshAll();
                            break;
                        }
                    case "NewScreenSaverImage":
                        {
                            // Each packet carries one image, which is saved by the helper.
                            SaveNewScreenSaverImage(body);
                            break;
                        }
                    case "RequestScreenSaverImage":
                        {
                            // Accepted but ignored.
                            break;
                        }
                    case "GlobalBump":
                        {
                            // Bump and unbump share one parser. The type name is passed on so that
                            // the parser can tell the two apart, and the result is both saved and
                            // drawn.
                            CVM.Orders.ParseGlobalBumpReceived(body, "GlobalBump");
                            orders_received = true;
                            drawScreen = true;
                            break;
                        }
                    case "GlobalUnBump":
                        {
                            CVM.Orders.ParseGlobalBumpReceived(body, "GlobalUnBump");
                            orders_received = true;
                            drawScreen = true;
                            break;
                        }
                    case "GlobalPark":
                        {
                            // Park and unpark share one parser in the same way as the bump cases.
                            CVM.Orders.ParseGlobalParkReceived(body, "GlobalPark");
                            orders_received = true;
                            drawScreen = true;
                            break;
                        }
                    case "GlobalUnPark":
                        {
                            CVM.Orders.ParseGlobalParkReceived(body, "GlobalUnPark");
                            orders_received = true;
                            drawScreen = true;
                            break;
                        }
                    case "GlobalScreenMode":
                        {
                            // Screen-wide mode changes from other units are obeyed only when this
                            // option is on. Otherwise the packet is dropped.
                            if (CVM.Options.ReceiveGlobalScreenMode)
                            {
                                // The whole body is read as the command text and is not trimmed,
                                // so any trailing bytes stop it matching any label below.
                                string global_screen_mode = System.Text.Encoding.Default.GetString(body, 0, body.Length);
                                // Each label maps to one screen mode. Text that matches none is
                                // ignored without logging.
                                switch (global_screen_mode)
                                {
                                    case "SwitchToThreeByOne":
                                        {
                                            // Each switch runs only when the current mode differs,
                                            // so repeated broadcasts of the same mode do not
                                            // rebuild the screen.
                                            if (CurrentMode.ID != ScreenMode.ThreeByOne)
                                            {
                                                Function_SwitchTo3x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFourByOne":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FourByOne)
                                            {
                                                Function_SwitchTo4x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFiveByOne":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FiveByOne)
                                            {
                                                Function_SwitchTo5x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSixByOne":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SixByOne)
                                            {
                                                Function_SwitchTo6x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSevenByOne":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SevenByOne)
                                            {
                                                Function_SwitchTo7x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToEightByOne":
                                        {
                                            if (CurrentMode.ID != ScreenMode.EightByOne)
                                            {
                                                Function_SwitchTo8x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToNineByOne":
                                        {
                                            if (CurrentMode.ID != ScreenMode.NineByOne)
                                            {
                                                Function_SwitchTo9x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToTenByOne":
                                        {
                                            if (CurrentMode.ID != ScreenMode.TenByOne)
                                            {
                                                Function_SwitchTo10x1(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToThreeByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.ThreeByTwo)
                                            {
                                                Function_SwitchTo3x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFourByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FourByTwo)
                                            {
                                                Function_SwitchTo4x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFiveByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FiveByTwo)
                                            {
                                                Function_SwitchTo5x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSixByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SixByTwo)
                                            {
                                                Function_SwitchTo6x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSevenByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SevenByTwo)
                                            {
                                                Function_SwitchTo7x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToEightByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.EightByTwo)
                                            {
                                                Function_SwitchTo8x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToNineByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.NineByTwo)
                                            {
                                                Function_SwitchTo9x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToTenByTwo":
                                        {
                                            if (CurrentMode.ID != ScreenMode.TenByTwo)
                                            {
                                                Function_SwitchTo10x2(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToThreeSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.ThreeSplit)
                                            {
                                                Function_SwitchTo3Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFourSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FourSplit)
                                            {
                                                Function_SwitchTo4Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFiveSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FiveSplit)
                                            {
                                                Function_SwitchTo5Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSixSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SixSplit)
                                            {
                                                Function_SwitchTo6Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSevenSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SevenSplit)
                                            {
                                                Function_SwitchTo7Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToEightSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.EightSplit)
                                            {
                                                Function_SwitchTo8Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToNineSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.NineSplit)
                                            {
                                                Function_SwitchTo9Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToTenSplit":
                                        {
                                            if (CurrentMode.ID != ScreenMode.TenSplit)
                                            {
                                                Function_SwitchTo10Split(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToThreeSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.ThreeSummary)
                                            {
                                                Function_SwitchTo3Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFourSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FourSummary)
                                            {
                                                Function_SwitchTo4Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToFiveSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.FiveSummary)
                                            {
                                                Function_SwitchTo5Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSixSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SixSummary)
                                            {
                                                Function_SwitchTo6Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToSevenSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.SevenSummary)
                                            {
                                                Function_SwitchTo7Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToEightSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.EightSummary)
                                            {
                                                Function_SwitchTo8Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToNineSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.NineSummary)
                                            {
                                                Function_SwitchTo9Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToTenSummary":
                                        {
                                            if (CurrentMode.ID != ScreenMode.TenSummary)
                                            {
                                                Function_SwitchTo10Summary(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToNotification":
                                        {
                                            if (CurrentMode.ID != ScreenMode.Notification)
                                            {
                                                Function_SwitchToNotification(true);
                                            }
                                            break;
                                        }
                                    // In this switch the label "SwitchToProduction" selects the
                                    // item view. The direct-command switch further down uses
                                    // "SwitchToItemView" for the same mode.
                                    case "SwitchToProduction":
                                        {
                                            if (CurrentMode.ID != ScreenMode.ItemView)
                                            {
                                                Function_SwitchToItemView(true);
                                            }
                                            break;
                                        }
                                    case "SwitchToOCS":
                                        {
                                            if (CurrentMode.ID != ScreenMode.OCS)
                                            {
                                                Function_SwitchToOCS(true);
                                            }
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // Item timing events from another unit share one handler. The type name is
                    // passed on so that the handler knows which event it was.
                    case "Timing_ItemFired":
                    case "Timing_ItemBumped":
                    case "Timing_ItemDiscovery":
                        {
                            // A true result means an item was matched and changed, so the orders
                            // are saved and redrawn. A false result changes nothing here.
                            if (CVM.Orders.ProcessItemFireBumpDiscoveryFromPrepCVM(body, packetType, ip))
                            {
                                orders_received = true;
                                drawScreen = true;
                            }
                            else
                            {
                                // Misses are logged for fired and bumped items only. A discovery
                                // packet that finds no item is dropped without a log entry.
                                if (packetType == "Timing_ItemFired")
                                {
                                    SharedSubs.LogError("MainForm2.RXEventTimer.ProcessItemFire from " + ip + " - Item not found. Data=" + SharedSubs.GetHumanReadableStringOf_PACKET_TYPE_TIMING_ITEM_BUMPED_FIRED_DISCOVERY(body, 0, body.Length));
                                }
                                else if (packetType == "Timing_ItemBumped")
                                {
                                    SharedSubs.LogError("MainForm2.RXEventTimer.ProcessItemBump from " + ip + " - Item not found. Data=" + SharedSubs.GetHumanReadableStringOf_PACKET_TYPE_TIMING_ITEM_BUMPED_FIRED_DISCOVERY(body, 0, body.Length));
                                }
                            }
                            break;
                        }
                    case "Timing_ItemDiscoveryRequest":
                        {
                            // The request body and the sender's address go to the helper, which
                            // answers the request.
                            Function_Timing_ProcessItemDiscoveryRequest(body, ip);
                            break;
                        }
                    // Order-level fire and bump events share one handler and, like the item
                    // events, are saved and drawn only when it returns true.
                    case "Timing_OrderFired":
                    case "Timing_OrderBumped":
                        {
                            //if is last item on order PREP order just bumped from
                            //and there is no other CVM on the system.
                            if (CVM.Orders.ProcessOrderFireBumpFromExpoCVM(body, packetType, ip))
                            {
                                orders_received = true;
                                drawScreen = true;
                            }
                            break;
                        }
                    // The three utility file commands are accepted but do nothing here.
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
                    // Direct commands, sent as plain text filling the whole body.
                    case "CVMCommand":
                        {
                            string PACKET_TYPE_CVM_COMMAND = System.Text.Encoding.Default.GetString(body, 0, body.Length);

                            // There is no default label, so an unknown command is ignored without
                            // logging. Unlike the global screen mode switch, no option gates these
                            // commands.
                            switch (PACKET_TYPE_CVM_COMMAND)
                            {
                                case "SetVolumeLevelHigh":
                                    {
                                        // The options are written to disk only when the value
                                        // actually changes, so repeating the same volume command
                                        // does not rewrite the options file.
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
                                    // Unlike the global screen mode switch, these switches run
                                    // even when that mode is already showing.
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
                                // The label here is "SwitchToItemView", while the global screen
                                // mode switch uses "SwitchToProduction" for the same target.
                                case "SwitchToItemView":
                                    {
                                        Function_SwitchToItemView(true);
                                        break;
                                    }
                                case "SwitchToOCS":
                                    {
                                        Function_SwitchToOCS(true);
                                        break;
                                    }
                                case "SwitchToScreenSaver":
                                    {
                                        // The screen saver switch takes no argument, unlike the
                                        // mode switches.
                                        Function_SwitchToScreenSaver();
                                        break;
                                    }
                                case "BumpOldestOrder":
                                    {
                                        // The flag is set before the bump, so the result is saved
                                        // after the loop. drawScreen is not set by this command.
                                        orders_received = true;
                                        Function_BumpOldestOrder();
                                        break;
                                    }
                                case "ClearAllOrders":
                                    {
                                        // Orders, average times and statistics are all cleared.
                                        // The now empty order set is then saved and the screen
                                        // redrawn after the loop.
                                        CVM.Orders.Clear();
                                        CVM.AverageOrderTimes.Clear();
                                        CVM.Stats.Clear();

                                        orders_received = true;
                                        drawScreen = true;
                                        break;
                                    }
                                case "ResetCVM":
                                    {
                                        // A reset started here cuts off the rest of the batch,
                                        // including the deferred save.
                                        API_Kernel.SoftReset();
                                        break;
                                    }
                                case "ExitToDesktop":
                                    {
                                        // Closing starts while the loop is still running. The
                                        // remaining packets and the deferred steps follow only if
                                        // control comes back here.
                                        CVM.Close();
                                        break;
                                    }
                            }

                            break;
                        }
                    case "SpanExcludeList":
                        {
                            // This copy holds the same bytes as body and is taken again from the
                            // full packet.
                            byte[] w = new byte[p.Length - 64];
                            Buffer.BlockCopy(p, 64, w, 0, p.Length - 64);
                            // The incoming exclusion table is rebuilt from the packet, and then
                            // conversion and drawing are requested so that the new exclusions take
                            // effect.
                            SpanInfo.BuildIncomingExcludeList(w);
                            processRaw = true;
                            drawScreen = true;
                            break;
                        }
                    case "SpanEvent":
                        {
                            // A span event may bump an order, so the order set is saved as well as
                            // redrawn.
                            CVM.Orders.ParseSpanEventReceived(body);
                            orders_received = true;//potentially resulted in an order bump trans for site
                            drawScreen = true;
                            break;
                        }
                    case "ReDirRequest_CVMUtility":
                        {
                            // A request from the utility is answered on the utility port, and one
                            // from a device on the device port. Both get the current table in the
                            // extended format.
                            superTx.Transmit(ip, CONSTANT.PORT_CVMUTILITY, "ReDirUpdateExtended", CVM.ReDirTable.Serialize(CVM.ReDirTable.CurrentReDir));
                            break;
                        }
                    case "ReDirRequest":
                        {
                            superTx.Transmit(ip, CONSTANT.PORT_CVMDEVICE, "ReDirUpdateExtended", CVM.ReDirTable.Serialize(CVM.ReDirTable.CurrentReDir));
                            break;
                        }
                    case "ReDirUpdate":                 // what redirTable.SendReDir sends
                    case "ReDirUpdateExtended":
                        {
                            // Both the older and the extended type names are read by the same
                            // deserializer, which replaces the current redirection table.
                            CVM.ReDirTable.Deserialize(body);
                            break;
                        }
                    case "PlayMovie":
                        {
                            // Any player that is already running is closed first. If none was
                            // started or it has already exited, the exception is swallowed and
                            // playback goes on.
                            try
                            {
                                m_pMovie.CloseMainWindow();
                                m_pMovie.Close();
                                // The one-second sleep runs on the form's thread, so the form does
                                // not respond during it. It is skipped when the close above
                                // throws.
                                Thread.Sleep(1000);
                                m_pMovie = null;
                            }
                            catch
                            {
                                //do nothing
                            }

                            // The movie folder sits under the application path and is created on
                            // first use.
                            string SpoolFile_MoviesFolder = CVM.Options.AppPath + "\\Movies";
                            if (!Directory.Exists(SpoolFile_MoviesFolder))
                            {
                                Directory.CreateDirectory(SpoolFile_MoviesFolder);
                            }

                            // FileMode.Create truncates any earlier movie, so ShowNow.wmv always
                            // holds only the latest body.
                            FileStream fs01 = new FileStream(SpoolFile_MoviesFolder + "\\ShowNow.wmv", FileMode.Create);

                            fs01.Position = 0;
                            fs01.Write(body, 0, body.Length);
                            fs01.Flush();
                            fs01.Close();

                            try
                            {
                                // The player program is chosen by platform: the built-in player on
                                // Windows CE and wmplayer.exe elsewhere. The process is kept in
                                // m_pMovie so a later StopMovie or PlayMovie can close it.
                                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                                {
                                    m_pMovie = Process.Start("\\Windows\\ceplayer.exe", CVM.Options.AppPath + "\\Movies\\ShowNow.wmv");
                                }
                                else
                                {
                                    m_pMovie = Process.Start("wmplayer.exe", CVM.Options.AppPath + "\\Movies\\ShowNow.wmv");
                                }
                            }
                            catch
                            {
                                // A failed start is logged and m_pMovie keeps its earlier value,
                                // which may be null.
                                SharedSubs.LogError("Error while attempting to play movie file.");
                            }
                            break;
                        }
                    case "StopMovie":
                        {
                            // Same close sequence as at the start of PlayMovie. With no running
                            // player, the failure is swallowed.
                            try
                            {
                                m_pMovie.CloseMainWindow();
                                m_pMovie.Close();
                                Thread.Sleep(1000);
                                m_pMovie = null;
                            }
                            catch
                            {
                                //do nothing
                            }
                            break;
                        }
                    case "Message":
                        {
                            // Messages sound a short beep. Recipes below are queued the same way
                            // but silently.
                            CVM.KeyboardManager.ShortBeep(true);
                            
                            // The whole packet, header included, goes into the card queue, not
                            // just the body.
                            m_QCard.Add(p);
                            drawScreen = true;
                            break;
                        }
                    case "Recipe":
                        {
                            m_QCard.Add(p);
                            drawScreen = true;
                            break;
                        }
                    // The request types listed from here on that have empty cases are accepted and
                    // dropped without a reply.
                    case "RequestRecipe":
                        {
                            break;
                        }
                    case "RequestRecipe2":
                        {
                            break;
                        }
                    case "ScreenShot":
                        {

                            break;
                        }
                    case "RequestScreenShot":
                        {
                            // Screen shots, report data and email alert data are sent back to the
                            // sender's address by their helpers.
                            Function_TransmitScreenShot(ip);
                            break;
                        }
                    case "RequestReportData":
                        {
                            Function_TransmitReportData(ip);
                            break;
                        }
                    case "ReportData":
                        {
                            break;
                        }
                    case "RequestEmailAlertData":
                        {
                            Function_TransmitEmailAlertData(ip);
                            break;
                        }
                    case "EmailAlertData":
                        {
                            break;
                        }
                    case "SendPage":
                        {
                            break;
                        }
                    case "CVMErrorLog":
                        {
                            break;
                        }
                    case "RequestCVMDebugData":
                        {
                            // Raw data is sent before the error log, both to the requesting
                            // utility.
                            SharedSubs.SendRawDataToCVMUtility(ip);
                            SharedSubs.SendErrorLogToCVMUtility(ip);
                            break;
                        }
                    case "RequestLoadData":
                        {
                            // The load data reply is built and sent by the helper, which takes no
                            // address from this packet.
                            Function_BuildAndSendLoadData();
                            break;
                        }
                    case "LoadData":
                        {
                            // The received load data body is handed to the helper for processing.
                            Function_ProcessLoadData(body);
                            break;
                        }
                    default:
                        {
                            // Unknown types are logged twice: the body as text in the raw data
                            // log, and the type name in the error log.
                            SharedSubs.LogRawData(System.Text.Encoding.Default.GetString(body, 0, body.Length));
                            SharedSubs.LogError("MainForm2.RXEventTimer - Invalid Packet Type - " + packetType);
                            break;
                        }
                }
            }

            // Conversion runs after all packets in the batch, so several order packets in one tick
            // are turned into items once, before the screen is drawn from them.
            if (processRaw)
            {
                CVM.Orders.ParseRawDataToRawItems();
            }

            // This runs on every tick while the option is on, even when no packet arrived or none
            // carried orders.
            if (CVM.Options.PrintOnOrderReceived)
            {
                Function_PrintOnOrderReceived();
            }

            // Drawing comes after conversion, so the screen shows items built from this batch's
            // data.
            if (drawScreen)
            {
                CurrentMode.DrawScreen(this);
            }

            if (orders_received)
            {
                // Saving is last, after conversion and drawing, and happens at most once per tick
                // whatever number of cases set the flag.
                CVM.Orders.SerializeToDisk();
            }
        }

        #endregion
    }
}
