/*
 * Wraps serial data from a TELBEVEX point-of-sale source into fixed-length packets and routes each
 * one through the channel redirection table. A packet is either queued locally or sent over the
 * network to connected devices. The file also reapplies the current options to the main form and
 * debounces receive events. The receive path runs in this order: build the packet, read its
 * channel from TELBEVEX_Packet, map it through CurrentReDir, then either enqueue it to
 * NetworkInQueue and call FireRxEvent, or pass it to superTx.Transmit. RxEventInvoker moves
 * receive notifications onto the UI thread, where RxEvent restarts RXEventTimer.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Text;

namespace TORNEREL
{
	public partial class MainForm2 : System.Windows.Forms.Form
	{
		//Serial port
		public void m_SerialPort_DataReceived(object sender, SerialPortEventArgs arg)
		{
			if (CVM.PosType == posType.TELBEVEX_Serial)
			{
				string sData = arg.ReceivedData;
				// A 39-character status string has the character at index 9 removed, leaving 38
				// characters, after the raw bytes are logged.
				if (sData.Length == 39)
				{
					SharedSubs.LogError("MainForm2.SerialPort_DataReceived TELBEVEX - StatusPacket too long.\r\n");
					byte[] buffer = Encoding.Default.GetBytes(sData);
					SharedSubs.LogError(BitConverter.ToString(buffer, 0, buffer.Length) + "\r\n");
					SharedSubs.LogRawData("-----" + DateTime.Now.ToString() + "\r\n");

					//String is 1 char too long
					string sDataNew = sData.Substring(0, 9) + sData.Substring(10);
					sData = sDataNew;
				}

				StringBuilder sb = new StringBuilder();
				// The prefix is 11 characters, so 38 data characters give 49, padded to 149, plus
				// the '*' for 150 bytes. Input longer than 149 is not cut.
				sb.Append(("TELBEVEX402" + sData).PadRight(149, ' ') + "*");

				byte[] TELBEVEXPacket = Encoding.Default.GetBytes(sb.ToString());
				SharedSubs.LogRawData(BitConverter.ToString(TELBEVEXPacket, 0, TELBEVEXPacket.Length) + "\r\n");
				SharedSubs.LogRawData("-----" + DateTime.Now.ToString() + "\r\n");

				TELBEVEX_Packet telbevex_packet = new TELBEVEX_Packet(TELBEVEXPacket);

				//Find where it should go
				short chan = telbevex_packet.Channel;
				// The channel is checked against the table length before it is used as an index.
				if (chan < 0 || chan >= CVM.ReDirTable.CurrentReDir.Length)
				{
					SharedSubs.LogError("MainForm2.SerialPort_DataReceived TELBEVEX - Channel out of range.\r\n");
					return;
				}
				int iReDirChan = CVM.ReDirTable.CurrentReDir[chan];
				// Only positive redirection entries are forwarded. Zero or negative entries drop
				// the packet without logging.
				if (iReDirChan > 0)
				{
					//Properly redirected

					telbevex_packet.Channel = (byte)iReDirChan;

					//Check if it is one of our own
					string sChanString = iReDirChan.ToString().PadLeft(2, '0');
					if (CVM.Options.NetworkIP == "0.0.0.0" & CVM.Options.FunctionsAs == sChanString)
					{
						// The local record is a 32-byte address field, then a 32-byte identifier
						// field, then the packet. The extra 64 bytes of capacity cover those two
						// headers.
						MemoryStream ms = new MemoryStream(TELBEVEXPacket.Length + 64);
						string sIP = "0.0.0.0:11058";
						ms.Write(Encoding.Default.GetBytes(sIP.PadRight(32, ' ')), 0, 32);
						string sCLI = "TELBEVEX402".PadRight(32, ' ').Substring(0, 32);
						ms.Write(Encoding.Default.GetBytes(sCLI), 0, 32);
						ms.Write(TELBEVEXPacket, 0, TELBEVEXPacket.Length);
						// The queue is filled under its SyncRoot lock, which other users of the
						// queue must also take.
						lock (superRx.NetworkInQueue.SyncRoot)
						{
							superRx.NetworkInQueue.Enqueue(ms.ToArray());
						}

						CVM.SuperRx.FireRxEvent();

						ms.Close();

						//This packet has been processed, don't do any more with it.
						return;
					}
					else
					{
						// Index 0 is skipped. Every later connected device whose FuncAs matches
						// gets its own copy, so duplicates each receive one.
						int i = 1;
						for (; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
						{
							if (sChanString == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
							{
								if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
								{
									superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, 11058, "TELBEVEX402", TELBEVEXPacket);
								}
							}
						}
					}
				}
			}
		}



		public void RefreshAll()
		{
			// Screen bounds are reapplied only when not on Windows CE and not in demo mode.
			if (Environment.OSVersion.Platform != PlatformID.WinCE)
			{
				if (CVM.DemoMode == false)
				{
					CVM.SetCVMScreenBounds();
					CVM.CVMMainForm.Left = CVM.CVMScreenBounds.Left;
					CVM.CVMMainForm.Top = CVM.CVMScreenBounds.Top;
					CVM.CVMMainForm.Width = CVM.CVMScreenBounds.Width;
					CVM.CVMMainForm.Height = CVM.CVMScreenBounds.Height;
				}
			}

			commandPanel.Visible = CVM.Options.Touch_Enable;
			if (commandPanel.IsVisible == true)
			{
				Function_CommandPanel_On();
			}
			else
			{
				Function_CommandPanel_Off();
			}

            CurrentMode.ReSize();
			CVM.CVMMainForm.StartTELBEVEXSerialPort();
			CVM.Options.LoadCaptions(CVM.Options.Language);
			CVM.KeyboardManager.LoadKeyMapAndOverlay();

			// ***** Average Order Time ***** //
			if (CVM.Options.AverageOrderCapacity != CVM.AverageOrderTimes.Capacity)
			{
				CVM.AverageOrderTimes.ReSizeBuffer(CVM.Options.AverageOrderCapacity);
			}

			if (m_DashBoard != null)
			{
				if (m_DashBoard.Visible)
				{
					m_DashBoard.Visible = false;
				}
				m_DashBoard.DashBoardForm_Refresh();
			}

			// When the code page changes, each order is marked as changed so the reparse decodes
			// its raw data again with the new code page.
			int iOldCodePage = CVM.CodePage.Number;
			CVM.CodePage.Refresh();
			if (iOldCodePage != CVM.CodePage.Number)
			{
				for (int i = 0; i <= CVM.Orders.OrderCount; i++)
				{
					CVM.Orders[i].RawDataChanged = true;
				}
				CVM.Orders.ParseRawDataToRawItems();
			}

			Drawing.Images.Refresh();

			if (m_BB != null) m_BB.Refresh();

			m_ItemFont = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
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

			//Hide mouse pointer
			if (ControlBox == true) CVM.Options.ShowMousePointer = true;
			API_SetCursorPos.ShowCursor(System.Boolean.Parse(CVM.Options.ShowMousePointer.ToString()));

			if (CVM.CVMMainForm.ModeOCS != null)
			{
				ModeOCS.ReSize();
			}

			// The screen is redrawn last, so it uses the fonts, colours and sizes set above.
			CurrentMode.DrawScreen(this);
		}

		/// <summary>
		/// Invoke runs the handler on the form's UI thread. Any exception from the call is
		/// discarded.
		/// </summary>
		private void MainForm2_RxEventInvoker(object sender, EventArgs e)
		{
			try
			{
				Invoke(MainForm2_RxEventHandler);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each event restarts the 350 ms countdown, because disabling and re-enabling the timer
		/// resets it. A burst of events therefore ends in a single tick 350 ms after the last one.
		/// </summary>
		private void MainForm2_RxEvent(object sender, EventArgs e)
		{
			int iInterval = 350;
			if (RXEventTimer.Enabled == true)
			{
				RXEventTimer.Enabled = false;
				RXEventTimer.Interval = iInterval;
				RXEventTimer.Enabled = true;
			}
			else
			{
				RXEventTimer.Interval = iInterval;
				RXEventTimer.Enabled = true;
			}
		}
	}
}
