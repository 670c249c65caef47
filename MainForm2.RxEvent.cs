/*
 * Handles serial data from a TELBEVEX point-of-sale, refreshes the form from the current options,
 * and smooths bursts of receive events. When the POS type is TELBEVEX_Serial, each received string
 * is wrapped into a "TELBEVEX402" frame and logged as hex. Its channel is then remapped through
 * the redirect table, and the frame is either queued locally on the network receive queue or sent
 * to every connected device with the matching function. RefreshAll reapplies screen bounds,
 * captions, fonts, code page, orders and colours, then redraws. Receive events are marshalled to
 * the UI thread and restart a 350 ms timer, so a burst of arrivals produces one tick.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        public void m_SerialPort_DataReceived(object sender, SerialPortEventArgs arg)
        {
            if (CVM.PosType == posType.TELBEVEX_Serial)
            {
                string vs = arg.ReceivedData;
                // A 39-character packet is logged as bad, in hex, and the character at index 9 is
                // dropped, giving 38 characters; other lengths pass through unchanged.
                if (vs.Length == 39)
                {
                    SharedSubs.LogError("MainForm2.SerialPort_DataReceived TELBEVEX - StatusPacket too long.\r\n");
                    byte[] badPkt = System.Text.Encoding.Default.GetBytes(vs);
                    SharedSubs.LogError(BitConverter.ToString(badPkt, 0, badPkt.Length) + "\r\n");
                    SharedSubs.LogRawData("-----" + DateTime.Now.ToString() + "\r\n");

                    string sizedPacket = vs.Substring(0, 9) + vs.Substring(10); //Removes 10th Byte
                    vs = sizedPacket;
                }
                StringBuilder vb = new StringBuilder();
                // Builds a fixed 150-character frame: "TELBEVEX402" plus the data, padded with spaces
                // to 149, then "*". For a 38-character packet that is 6 + 38 = 44, padded to 149,
                // plus "*" = 150. PadRight never truncates, so data longer than 143 characters
                // gives a longer frame.
                vb.Append(("TELBEVEX402" + vs).PadRight(149, ' ') + "*");
                byte[] b = System.Text.Encoding.Default.GetBytes(vb.ToString());

                SharedSubs.LogRawData(BitConverter.ToString(b, 0, b.Length) + "\r\n");
                SharedSubs.LogRawData("-----" + DateTime.Now.ToString() + "\r\n");

                TELBEVEX_Packet TELBEVEX_CVM402_Packet = new TELBEVEX_Packet(b);

                //Check ReDirTable
                short Function = TELBEVEX_CVM402_Packet.Channel;
                // The packet's channel indexes the redirect table. Only a positive entry leads
                // anywhere; with zero or less the frame is logged but not delivered.
                int ReDir = CVM.ReDirTable.CurrentReDir[Function];
                if (ReDir > 0)
                {
                    TELBEVEX_CVM402_Packet.Channel = (byte)ReDir;
                    // The redirect number becomes a two-digit function id, e.g. 5 gives "05" and
                    // 12 stays "12", for comparison with FunctionsAs and each device's FuncAs.
                    string FuncAs = ReDir.ToString().PadLeft(2, '0');

                    //Take pkt and if MasterTELBEVEX, deliver locally
                    if (CVM.Options.NetworkIP == "0.0.0.0" & CVM.Options.FunctionsAs == FuncAs)
                    {
                        // The local entry is a 32-byte address field, then a 32-byte header field,
                        // then the frame, which is why the capacity is the frame length plus 64.
                        MemoryStream ms = new MemoryStream(b.Length + 64);
                        string ipPort = "0.0.0.0:11058";
                        // Exactly 32 bytes are written, so the padded address must encode to at
                        // least 32 bytes.
                        ms.Write(System.Text.Encoding.Default.GetBytes(ipPort.PadRight(32, ' ')), 0, 32);
                        // PadRight then Substring(0, 32) gives exactly 32 characters.
                        string Header = "TELBEVEX402".PadRight(32, ' ').Substring(0, 32);
                        ms.Write(System.Text.Encoding.Default.GetBytes(Header), 0, 32);
                        ms.Write(b, 0, b.Length);
                        // The enqueue runs under the queue's SyncRoot lock so it is serialized
                        // with other users of the queue.
                        lock (superRx.NetworkInQueue.SyncRoot)
                        {
                            superRx.NetworkInQueue.Enqueue(ms.ToArray());
                        }
                        // The event fires only after the enqueue, so its handler finds the new
                        // entry waiting.
                        CVM.SuperRx.FireRxEvent();
                        ms.Close();

                    }
                    else
                    {
                        //otherwise send pkt to appropriate networked master
                        for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                        {
                            if (FuncAs == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
                            {
                                if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                                {
                                    //With Header TELBEVEX402
                                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, "TELBEVEX402", b);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        #region REFRESH FUNCTION
        public void RefreshAll()
        {
            // Screen bounds are reapplied only when not running on Windows CE.
            if (Environment.OSVersion.Platform != PlatformID.WinCE) // IF NOT WINDOWS CE
            {
                // The form is stretched to the screen bounds only outside demo mode and when not
                // set to run in a window.
                if (!CVM.DemoMode & !CONSTANT.CVM_RUNS_IN_A_WINDOW)
                {
                    CVM.SetCVMScreenBounds();
                    CVM.CVMMainForm.Left = CVM.CVMScreenBounds.Left;
                    CVM.CVMMainForm.Top = CVM.CVMScreenBounds.Top;
                    CVM.CVMMainForm.Width = CVM.CVMScreenBounds.Width;
                    CVM.CVMMainForm.Height = CVM.CVMScreenBounds.Height;
                }
            }
            this.commandPanel.Visible = CVM.Options.Touch_Enable;
            if (this.commandPanel.IsVisible == true)
            {
                this.Function_CommandPanel_On();
            }
            else
            {
                this.Function_CommandPanel_Off();
            }            
            this.CurrentMode.ReSize();
            CVM.CVMMainForm.StartTELBEVEXSerialPort();
            CVM.Options.LoadCaptions(CVM.Options.Language);
            CVM.KeyboardManager.LoadKeyMapAndOverlay();
            // The order-time buffer is resized only when the configured capacity differs from its
            // current one.
            if (CVM.Options.AverageOrderCapacity != CVM.AverageOrderTimes.Capacity)
            {
                CVM.AverageOrderTimes.ReSizeBuffer(CVM.Options.AverageOrderCapacity);
            }
            if (m_DashBoard != null)
            {
                // The dashboard is hidden before its refresh, so it is not left showing after
                // RefreshAll.
                if (m_DashBoard.Visible == true)
                {
                    m_DashBoard.Visible = false;
                }
                m_DashBoard.DashBoardForm_Refresh();
            }
            // The code page number is captured before Refresh. If it changed, orders are flagged
            // RawDataChanged and reparsed so their raw data is decoded with the new page.
            int currCode = CVM.CodePage.Number;            
            CVM.CodePage.Refresh();
            if (currCode != CVM.CodePage.Number) //implies codepage has been changed  
            {
                for (int i = 0; i <= CVM.Orders.OrderCount; i++)
                {
                    CVM.Orders[i].RawDataChanged = true;
                }
                CVM.Orders.ParseRawDataToRawItems();
            }
            Drawing.Images.Refresh();
            if (m_BB != null) m_BB.Refresh();
            // The fonts are rebuilt from the options; the strikeout font is the item font with
            // Strikeout added to its style.
            m_ItemFont = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
            m_ItemFontStrikeout = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle | FontStyle.Strikeout);
            m_MessageFont = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox, CVM.Options.FontStyle);
            this.BackColor = CVM.Options.Color_Form_Background;
            CVM.Orders.FormatAllOrders();
            if (m_BumpNumberPanel != null)
            {
                if (CVM.Options.BumpByNumber == false)
                {
                    m_BumpNumberPanel.Visible = false;
                    m_BumpNumberPanel.StringValue = "";
                }
                m_BumpNumberPanel.Invalidate();
            }
            // With a control box the mouse pointer is forced on, and the value is written back
            // into the options.
            if (this.ControlBox)
            {
                CVM.Options.ShowMousePointer = true;
            }
            API_SetCursorPos.ShowCursor(CVM.Options.ShowMousePointer);
            if (CVM.CVMMainForm.ModeOCS != null)
            {
                ModeOCS.ReSize();
            }
            // Drawing comes last so the screen uses every setting applied above.
            this.CurrentMode.DrawScreen(this);
        }
        #endregion
        #region RX EVENT
        /// <summary>
        /// Invoke runs the handler on the form's UI thread and waits for it. Any exception it
        /// throws, including one from a disposed form or a missing handle, is swallowed by the
        /// empty catch.
        /// </summary>
        private void MainForm2_RxEventInvoker(object sender, EventArgs e)
        {
            try
            {
                Invoke(MainForm2_RxEventHandler);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each event restarts the 350 ms countdown, so the timer ticks only after 350 ms pass with
        /// no further event.
        /// </summary>
        private void MainForm2_RxEvent(object sender, EventArgs e)
        {
            int Interval = 350;

            if (RXEventTimer.Enabled)
            {
                RXEventTimer.Enabled = false;
                RXEventTimer.Interval = Interval;
                RXEventTimer.Enabled = true;
            }
            else
            {
                RXEventTimer.Interval = Interval;
                RXEventTimer.Enabled = true;
            }
        }
        #endregion
    }
}
