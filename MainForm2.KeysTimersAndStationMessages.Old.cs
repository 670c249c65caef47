/*
 * Handles the main form's painting, mouse and keyboard input, two timers, and the network messages
 * sent between stations. Clicks and key presses all go through the same check on m_QCard before
 * they reach CurrentMode, and each of them refreshes m_timeOfLastActivity, which the screen-saver
 * tick reads. The reset tick does the end-of-day work once per matching minute. The remaining
 * methods build payloads from Orders, either fixed-width key strings or label/value pairs from a
 * BinaryWriter, and hand them to superTx. In this file port 11057 is used for the utility or
 * active server, and 11058 for peer devices taken from DetectCVMs.ConnectedDevices, which are
 * filtered by production function, FuncAs, expo flag or span letter.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using System.Drawing;

using static TORNEREL.CVM;
using static TORNEREL.CVM.DetectCVMs;

using System.IO;


namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Draws the whole m_Bitmap at the form's origin on every paint, then passes the event on
        /// to the base Form.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(m_Bitmap, 0, 0);
            
            // The bump box is only created from OnPaint when the option is on and m_BB is still
            // null at the time of the paint.
            if (Options.ShowBumpBox)
            {
                if (m_BB == null)
                {
                    ShowOnScreenBumpBox();
                }
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Left empty so WinForms does not fill the background before OnPaint runs; the bitmap
        /// drawn at (0,0) is the only thing that paints the surface.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }
        
        /// <summary>
        /// Keeps pushing m_timeOfLastActivity forward while the dashboard, the loaded debug form or
        /// a queued m_QCard is showing, so the saver cannot start over them. Otherwise it switches
        /// modes once the timeout has passed.
        /// </summary>
        private void ScreenSaverTimer_Tick(object sender, EventArgs e)
        {
            if(m_DashBoard != null)
            {
                if(m_DashBoard.Visible == true)
                    m_timeOfLastActivity = DateTime.Now;
            }

            if (m_Debug != null)
            {
                if (DebugForm.bDebugFormAlreadyLoaded == true)
                {
                    if (m_Debug.Visible == true)
                        m_timeOfLastActivity = DateTime.Now;
                }
            }

       
			// Any entry in m_QCard counts as activity on every tick, so the screen saver waits
			// until the queue is empty.
			if (m_QCard.Count > 0)
				m_timeOfLastActivity = DateTime.Now;
			

            //if we are enabled and aren't already screen sav'in'
            if (Options.ScreenSaverEnable)
            {
                if (!(CurrentMode.ID == ScreenMode.ScreenSaver))
                {
                    // Timeout is in seconds: with the last activity at 10:00:00 and a timeout of
                    // 300, the first tick after 10:05:00 switches to the saver.
                    if (DateTime.Now > m_timeOfLastActivity.AddSeconds(Options.ScreenSaverTimeout))
                    {
                        Function_SwitchToScreenSaver();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the end-of-day reset when the clock reaches Options.ResetTime. The comparison works
        /// at minute resolution, so several ticks can fall inside the same minute, and
        /// m_bEODTriggered makes sure the work runs only once in that minute.
        /// </summary>
        private void ResetTimer_Tick(object sender, EventArgs e)
        {
            // Both sides are formatted with ToShortTimeString in the same culture, so only hours
            // and minutes take part in the match; seconds and date are ignored.
            if (Options.ResetTime.ToShortTimeString() == DateTime.Now.ToShortTimeString())
            {
                // The latch is set before any work starts, so ticks that arrive later in the same
                // minute skip straight past this block.
                if (!m_bEODTriggered)
                {
                    m_bEODTriggered = true;

                    // The timer is stopped while the end-of-day steps run and is enabled again
                    // only after the screen has been redrawn.
                    ResetTimer.Enabled = false;

                    // Only under this custom flag, with the utility connected, device "01" acting
                    // as "01", and a mode other than OCS, are the day's stats sent before they are
                    // cleared.
                    if(Custom.Custom_GartaTec_TorteTix)
                    {
						if (MainUtility.Connected)
						{
							if (Options.DeviceID == "01")
							{
								if (Options.FunctionsAs == "01")
								{
									if (Mode.ID != ScreenMode.OCS)
									{
                                        // The stats are serialized here, before Stats.Clear
                                        // further down, so that the report carries the full day's
                                        // figures.
                                        byte[] bytes = Stats.ToBytes();
                                        superTx.Transmit(MainUtility.IP, 11057, "ReportDataEOD", bytes);
									}
								}
							}
						}
                    }


                    // Orders are removed only when the option asks for it; stats, average order
                    // times and UtilData.dat are cleared at every reset.
                    if (Options.RemoveOrdersAtResetTime)
                    {
						Orders.Clear();
                    }

                    Stats.Clear();
					AverageOrderTimes.Clear();

					if (File.Exists(Options.AppPath + @"\UtilData.dat"))
					{
						File.Delete(Options.AppPath + @"\UtilData.dat");
					}
					

                    if (Options.RebootAtResetTime)
                    {
                        API_Kernel.SoftReset();
                    }

                    // Redraws with the current mode so the cleared orders and stats are shown at
                    // once.
                    CurrentMode.DrawScreen(this);

                    ResetTimer.Enabled = true;
                }
            }
            else
            {
                // Once the clock has moved past the reset minute, the latch is released so the
                // next day's match can fire.
                m_bEODTriggered = false;
            }
        }

        /// <summary>
        /// Click and DoubleClick carry no position, so the point of the preceding MouseDown is
        /// stored and used by those handlers.
        /// </summary>
        private void MainForm2_MouseDown(object sender, MouseEventArgs e)
        {
            Coordinates = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Feeds the last MouseDown point to the current mode as a click. While m_QCard holds
        /// entries, the click only releases it and redraws, and the mode never sees the click.
        /// </summary>
        private void MainForm2_Click(object sender, EventArgs e)
        {
            m_timeOfLastActivity = DateTime.Now;
			if (m_QCard.Count == 0)
			{
				CurrentMode.MouseHandler(this, this.Coordinates, MouseFunction.Click);

			}
			else
			{
                m_QCard.Release();
				CurrentMode.DrawScreen(this);
			}
        }

        /// <summary>
        /// Works the same way as the single click, but passes DoubleClick to the mode.
        /// </summary>
        private void MainForm2_DoubleClick(object sender, EventArgs e)
        {
            m_timeOfLastActivity = DateTime.Now;
			if (m_QCard.Count == 0)
			{
            	CurrentMode.MouseHandler(this, this.Coordinates, MouseFunction.DoubleClick);
			}
			else
			{
				m_QCard.Release();
				CurrentMode.DrawScreen(this);
			}
        }

		/// <summary>
		/// Turns navigation and function keys, which produce no KeyPress event, into chars and
		/// sends them through the shared key handler. Other keys leave KPE null and arrive through
		/// KeyPress instead.
		/// </summary>
		private void MainForm2_KeyDown(object sender, KeyEventArgs e)
        {
			e.Handled = true;
			KeyPressEventArgs KPE = null;

			// Prior through Down (33 to 40) become chars 225 to 232 by adding 192. For example,
			// Home is 36 + 192 = char 228.
			switch (e.KeyValue)
			{
				case 33:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192)); //prior
					break;
                case 34:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192)); //next
					break;
                case 35:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192)); //end
					break;
                case 36:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192)); //home
					break;
                case 37:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192)); //arrows
					break;
                case 38:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192));
					break;
                case 39:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192));
					break;
                case 40:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 192));
					break;
				// F1 through F12 (112 to 123) become chars 241 to 252 by adding 129. For example,
				// F5 is 116 + 129 = char 245.
				case 112:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129)); //f1
					break;
                case 113:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 114:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 115:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 116:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 117:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 118:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 119:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 120:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 121:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 122:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
                case 123:
					KPE = new KeyPressEventArgs((char)(e.KeyValue + 129));
					break;
			}
			
			// Keys that are not in the switch do nothing here.
			if (KPE != null)
			{
				MainForm2_HandleKeyPress(KPE);
			}
        }

        /// <summary>
        /// Character keys come in here and share the same handling as the keys mapped in KeyDown.
        /// </summary>
        public void MainForm2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
			MainForm2_HandleKeyPress(e);

        }

        /// <summary>
        /// Only marks key-up as handled; no action is taken.
        /// </summary>
        void MainForm2_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

		/// <summary>
		/// Common path for all keyboard input. It refreshes the activity time, then either releases
		/// a queued m_QCard and redraws, or maps the key to a KeyFunction and passes it to the
		/// current mode.
		/// </summary>
		void MainForm2_HandleKeyPress(KeyPressEventArgs e)
		{
			m_timeOfLastActivity = DateTime.Now;
			if (m_QCard.Count == 0)
			{
				// KeyboardManager converts the raw char, including the chars made in KeyDown, into
				// a KeyFunction.
				KeyFunction keyFunc = KeyboardManager.GetKeyFunction(e);

				if (m_BB != null)
				{
					m_BB.SetBBVisibility();
				}

				// keyFunc is passed by ref so the bump-by-number panel can change it before
				// CurrentMode.KeyPress sees it; the order of these two calls matters.
				m_BumpNumberPanel.ProcessBumpByNumber(ref keyFunc);
				CurrentMode.KeyPress(this, keyFunc);
			}
			else
			{
				m_QCard.Release();
				CurrentMode.DrawScreen(this);
			}
		}

        #region Order OnTimingDevice Functions
        /// <summary>
        /// Sends one bumped item, the one at idx.StartItem of the order at idx.OrderPos, to the
        /// utility, but only when the option is on and the utility is connected.
        /// </summary>
        void Function_SendItemBumpToCVMUtility(indexEntryStruct idx)
        {
            if (Options.SendOrderBumpedToCVMUtility)
            {
                if (MainUtility.Connected)
                {
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(ms);

                    // BinaryWriter writes each string with a length prefix, so the payload is a
                    // run of label, value pairs that the receiver reads back in this same order.
                    w.Write("Monitor#");
                    w.Write(Options.FunctionsAs);

                    w.Write("ItemText");
                    w.Write(Orders[idx.OrderPos].RawItemText[idx.StartItem]);

                    w.Write("ItemTextAlt");
                    w.Write(Orders[idx.OrderPos].RawItemTextAlt[idx.StartItem]);

                    w.Write("TimeStarted");
                    w.Write(Orders[idx.OrderPos].RawItemStartTime[idx.StartItem].ToString());

                    w.Write("TimeBumped");
                    w.Write(Orders[idx.OrderPos].RawItemBumpTime[idx.StartItem].ToString());

                    // The bytes are copied out with ToArray before the writer and stream are
                    // closed.
                    byte[] bytes = ms.ToArray();

                    w.Close();
                    ms.Close();

                    // send it
                    superTx.Transmit(MainUtility.IP, 11057, "ItemBumpedToCVMUtility", bytes);
                }
            }
        }

        /// <summary>
        /// A prep screen answers an expo's discovery request. A matching order with an eligible
        /// status gets its items sent back to the requester only; when nothing matches, the request
        /// bytes are echoed back unchanged.
        /// </summary>
        public void Function_Timing_ProcessItemDiscoveryRequest(byte[] dataBytes, string strRequestingIP)
        {
            // Only unspanned screens or span letter 1 answer, so the other span members of a
            // station do not reply twice.
            if (Options.SpanLetter > 1)
                return;

            if (Options.Prod_Function == enumProdFunction.Prep_1 |
                Options.Prod_Function == enumProdFunction.Prep_2 |
                Options.Prod_Function == enumProdFunction.Prep_3)
            {
                // The request is the 21-character key built by
                // Function_Timing_SendItemDiscoveryRequest: workstation (2), order number (5),
                // order ID (8), time HHmmss (6). Shorter data is ignored.
                if (dataBytes == null || dataBytes.Length < 21)
                    return;

                string WS = Encoding.Default.GetString(dataBytes, 0, 2);
                string order = Encoding.Default.GetString(dataBytes, 2, 5);
                string orderID = Encoding.Default.GetString(dataBytes, 7, 8);
                string orderTime = Encoding.Default.GetString(dataBytes, 15, 6);

                for (int m = 0; m < Orders.Capacity; m++)
                {
                    if (Orders[m].OrderNumber == order)
                    {
                        if (Orders[m].OrderID == orderID)
                        {
                            if (Orders[m].WSNumber == WS)
                            {
                                // With AddToExisting set, the POS time is not checked; otherwise
                                // the request time must fall within the limits of this order's
                                // completed time.
                                if ((Options.AddToExisting) || TimeIsWithinLimits(orderTime, Orders[m].POSTimeCompleted))
                                {
                                    // Only orders that are started, complete, finalized or parked
                                    // are reported. Any other status keeps the search going.
                                    switch (Orders[m].OrderStatus)
                                    {
                                        case ordStatus.Started:
                                        case ordStatus.Complete:
                                        case ordStatus.Finalized:
                                        case ordStatus.Parked:
                                            {
                                                // The index covers the whole order, from item 0 to
                                                // RawItemCount, and the requester's IP limits the
                                                // reply to that one expo.
                                                indexEntryStruct idx = new indexEntryStruct()
                                                {
                                                    OrderPos = m,
                                                    StartItem = 0,
                                                    EndItem = Orders[m].RawItemCount,
                                                };

                                                Function_Timing_SendItemDiscovery_ToExpo(idx, "Timing_ItemDiscovery", strRequestingIP);
                                                return;
                                            }
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when no order matched. The requester gets back its own 21-byte key under
                // the discovery packet type, with no items after it.
                superTx.Transmit(strRequestingIP, 11058, "Timing_ItemDiscovery", dataBytes);
            }
        }

        /// <summary>
        /// Asks every connected prep screen for the items of the order at ordpos. If none are
        /// connected, the expo updates its items locally and formats the order again.
        /// </summary>
        public void Function_Timing_SendItemDiscoveryRequest(int ordpos)
        {
            // Example key: workstation "3", order "42", ID "1234", completed at 14:05:09 gives "03
            // 4200001234140509", which is 21 characters.
            string str = Orders[ordpos].WSNumber.Trim().PadLeft(2, '0') + Orders[ordpos].OrderNumber.Trim().PadLeft(5, ' ') + Orders[ordpos].OrderID.Trim().PadLeft(8, '0') + String.Format("{0:HHmmss}", Orders[ordpos].POSTimeCompleted);
            byte[] OrderBytes = Encoding.Default.GetBytes(str);

            // check to make sure there are any active prep screens on, else we do this locally
            bool bPreppingStuff = false;

            // Index 0 of ConnectedDevices is skipped, as it is in every device loop in this file.
            for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
            {
                if (DetectCVMs.ConnectedDevices[i].Connected)
                {
                    if (DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.Prep_1 |
                        DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.Prep_2 |
                        DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.Prep_3)
                    {
                        bPreppingStuff = true;
                        superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, "Timing_ItemDiscoveryRequest", OrderBytes);
                    }
                }
            }
            
            // With no prep screen connected, nobody can answer the request, so the discovery
            // update is done here on the order directly.
            if(!bPreppingStuff)
            {
                Orders.OnExpo_UpdateItemsWithPrepScreenDiscovery(ordpos);
                Orders[ordpos].FormatOrder(Options.PrioritizeBy, Options.ConsolidateBy);
            }
        }

        /// <summary>
        /// A prep screen sends the order key followed by its main and combo items to connected expo
        /// and manager-expo screens. A null strRequestingIP means all of them; otherwise only the
        /// device with that IP.
        /// </summary>
        public void Function_Timing_SendItemDiscovery_ToExpo(indexEntryStruct idx, string packetType, string strRequestingIP)
        {
            if (Options.SpanLetter > 1)
                return;

            if (Options.Prod_Function == enumProdFunction.Prep_1 |
                Options.Prod_Function == enumProdFunction.Prep_2 |
                Options.Prod_Function == enumProdFunction.Prep_3)
            {
                string IP = Options.NetworkIP;

                // The 21-character order key, built the same way as the one in the discovery
                // request, so the expo can match it.
                string str = Orders[idx.OrderPos].WSNumber.Trim().PadLeft(2, '0') + Orders[idx.OrderPos].OrderNumber.Trim().PadLeft(5, ' ') + Orders[idx.OrderPos].OrderID.Trim().PadLeft(8, '0') + String.Format("{0:HHmmss}", Orders[idx.OrderPos].POSTimeCompleted);
                int startItem = 0;
                int endItem = Orders[idx.OrderPos].RawItemCount;

                // Each main or combo item adds 26 characters; item types other than these add
                // nothing.
                for (int i = startItem; i <= endItem; i++)
                {
                    switch (Orders[idx.OrderPos].RawItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                            {
                                // Example: item ID 7, sequence 2, text "BURGER" adds "007002" and
                                // then "BURGER" padded to 20. PadLeft and PadRight never truncate,
                                // so a longer value moves every field that follows it.
                                str = str + Orders[idx.OrderPos].RawItemID[i].PadLeft(3, '0') + Orders[idx.OrderPos].RawItemFlexSequenceNumber[i].ToString().PadLeft(3, '0');
                                str += Orders[idx.OrderPos].RawItemText[i].PadRight(20, ' ');
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }

                byte[] OrderBytes = Encoding.Default.GetBytes(str);

                for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (DetectCVMs.ConnectedDevices[i].Connected)
                    {
                        switch (DetectCVMs.ConnectedDevices[i].ProdFunc)
                        {
                            case enumProdFunction.Expo_1:
                            case enumProdFunction.MgrExpo_1:
                            case enumProdFunction.Expo_2:
                            case enumProdFunction.MgrExpo_2:
                            case enumProdFunction.Expo_3:
                            case enumProdFunction.MgrExpo_3:
                                {
                                    bool bCheckTheBox = false;

                                    // A null requester is the broadcast case; with an IP given,
                                    // only that expo gets the packet.
                                    if (strRequestingIP == null)
                                    {
                                        bCheckTheBox = true;
                                    }
                                    else
                                    {
                                        if (DetectCVMs.ConnectedDevices[i].IP == strRequestingIP)
                                            bCheckTheBox = true;
                                    }

                                    if (bCheckTheBox)
                                        superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, packetType, OrderBytes);
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two independent blocks. The relay block runs only on an Expo_1 under Custom_RalteLor,
        /// and the prep block runs only on prep screens, so on any one screen at most one block
        /// sends.
        /// </summary>
        public void Function_Timing_SendItemFireBump(indexEntryStruct idx, string packetType)
        {
            // Under Custom_RalteLor, a non-"09" Expo_1 relays the whole order, items 0 through
            // RawItemCount, to "09" expos only. Prep screens fall through to the block below.
            if (Custom.Custom_RalteLor)
            {
                if (Options.Prod_Function == enumProdFunction.Expo_1)
                {
                    if (Options.FunctionsAs != "09")
                    {
                        string IP = Options.NetworkIP;

                        string str = Orders[idx.OrderPos].WSNumber.Trim().PadLeft(2, '0') + Orders[idx.OrderPos].OrderNumber.Trim().PadLeft(5, ' ') + Orders[idx.OrderPos].OrderID.Trim().PadLeft(8, '0') + String.Format("{0:HHmmss}", Orders[idx.OrderPos].POSTimeCompleted);
                        int startItem = 0;
                        int endItem = Orders[idx.OrderPos].RawItemCount;

                        for (int i = startItem; i <= endItem; i++)
                        {
                            switch (Orders[idx.OrderPos].RawItemType[i])
                            {
                                case itemType.Main:
                                case itemType.Combo:
                                    {
                                        str = str + Orders[idx.OrderPos].RawItemID[i].PadLeft(3, '0') + Orders[idx.OrderPos].RawItemFlexSequenceNumber[i].ToString().PadLeft(3, '0');
                                        str += Orders[idx.OrderPos].RawItemText[i].PadRight(20, ' ');
                                        break;
                                    }
                                default:
                                    {
                                        break;
                                    }
                            }
                        }

                        byte[] OrderBytes = Encoding.Default.GetBytes(str);

                        for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                        {
                            if (DetectCVMs.ConnectedDevices[i].Connected)
                            {
                                if (DetectCVMs.ConnectedDevices[i].ProdExpo)
                                {
                                    if (DetectCVMs.ConnectedDevices[i].IP != IP)
                                    {
                                        if (DetectCVMs.ConnectedDevices[i].FuncAs == "09")
                                        {
                                            superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, packetType, OrderBytes);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (Options.Prod_Function == enumProdFunction.Prep_1 |
                Options.Prod_Function == enumProdFunction.Prep_2 |
                Options.Prod_Function == enumProdFunction.Prep_3)
            {
                string IP = Options.NetworkIP;

                string str = Orders[idx.OrderPos].WSNumber.Trim().PadLeft(2, '0') + Orders[idx.OrderPos].OrderNumber.Trim().PadLeft(5, ' ') + Orders[idx.OrderPos].OrderID.Trim().PadLeft(8, '0') + String.Format("{0:HHmmss}", Orders[idx.OrderPos].POSTimeCompleted);
                string strAlt = str;

                // Unlike discovery, only the item range in idx is sent, so a bump of part of an
                // order reports just those items.
                int startItem = idx.StartItem;
                int endItem = idx.EndItem;

                for (int i = startItem; i <= endItem; i++)
                {
                    switch (Orders[idx.OrderPos].RawItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                            {
                                str = str + Orders[idx.OrderPos].RawItemID[i].PadLeft(3, '0') + Orders[idx.OrderPos].RawItemFlexSequenceNumber[i].ToString().PadLeft(3, '0');
                                str += Orders[idx.OrderPos].RawItemText[i].PadRight(20, ' ');

                                // The alternate payload includes ID and sequence only for items
                                // whose alt text starts with "0"; the text itself is added for
                                // every main or combo item.
                                if (Orders[idx.OrderPos].RawItemTextAlt[i].StartsWith("0"))
                                {
                                    strAlt = strAlt + Orders[idx.OrderPos].RawItemID[i].PadLeft(3, '0') + Orders[idx.OrderPos].RawItemFlexSequenceNumber[i].ToString().PadLeft(3, '0');
                                }
                                strAlt += Orders[idx.OrderPos].RawItemText[i].PadRight(20, ' ');
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }

                byte[] OrderBytes = Encoding.Default.GetBytes(str);
                byte[] OrderBytesAlt = Encoding.Default.GetBytes(strAlt);

                // With item timing on, the payload goes to the active server, or is saved to disk
                // through SharedSubs when the server is not connected.
                if (Options.UseItemTiming)
                {
                    if (DetectCVMs.ActiveServerConnected)
                    {
                        superTx.Transmit(DetectCVMs.ActiveServerIP, 11057, packetType, OrderBytes);
                    }
                    else
                    {
                        SharedSubs.CVMUtility_SavePacketToDisk(packetType, OrderBytes);
                    }
                }

                // Every connected expo other than this one receives the standard payload.
                for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (DetectCVMs.ConnectedDevices[i].Connected)
                    {
                        if (DetectCVMs.ConnectedDevices[i].ProdExpo)
                        {
                            if (DetectCVMs.ConnectedDevices[i].IP != IP)
                            {
                                if (Custom.Custom_RalteLor)
                                {
                                    if (DetectCVMs.ConnectedDevices[i].FuncAs == "09")
                                    {
                                        // Under Custom_RalteLor, the Prep_1 screen sends the
                                        // alternate payload to the first connected "09" expo. The
                                        // break then ends the loop, so devices later in the list
                                        // get nothing from this call.
                                        if (Options.Prod_Function == enumProdFunction.Prep_1)
                                        {
                                            superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, packetType, OrderBytesAlt);
                                            break;
                                        }
                                    }
                                }

                                // Every expo reached in the loop gets OrderBytes here, including
                                // "09" expos when the screen is not Prep_1.
                                superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, packetType, OrderBytes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only on Expo_1, Expo_2 and Expo_3 screens, the order key is sent to every other
        /// connected device flagged ProdExpo. Other production functions send nothing.
        /// </summary>
        void Function_Timing_SendOrderFiredBumpedToMgrExpos(int nOrdPos, string strPacketType)
        {
            // This key zero-pads the order number: order "42" becomes "00042", where the item
            // payloads use "   42".
            string ordstr = Orders[nOrdPos].WSNumber.Trim().PadLeft(2, '0') + Orders[nOrdPos].OrderNumber.Trim().PadLeft(5, '0') + Orders[nOrdPos].OrderID.Trim().PadLeft(8, '0') + String.Format("{0:HHmmss}", Orders[nOrdPos].POSTimeCompleted);
            byte[] arr = Encoding.Default.GetBytes(ordstr);

            switch (Options.Prod_Function)
            {
                case enumProdFunction.Expo_1:
                case enumProdFunction.Expo_2:
                case enumProdFunction.Expo_3:
                    {
                        for (int i = 1; i < ConnectedDevices.Length; i++)
                        {
                            if (ConnectedDevices[i].Connected)
                            {
                                if (ConnectedDevices[i].ProdExpo)
                                {
                                    string thisIP = Options.NetworkIP;

                                    if (ConnectedDevices[i].IP != thisIP)
                                    {
                                        superTx.Transmit(ConnectedDevices[i].IP, 11058, strPacketType, arr);
                                    }
                                }
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// With item timing on, an expo or manager-expo screen reports the fired or bumped order to
        /// the active server. It sends nothing when no active server is set, and saves the packet
        /// to disk when the server is set but not connected.
        /// </summary>
        void Function_Timing_SendOrderFiredBumpedToCVMUtility(int nOrdPos, string strPacketType)
        {
            // Under NorveNor nothing is sent, and under Custom_RalteLor a "09" screen sends
            // nothing either, because that station is fed by the relays above.
            if (Custom.NorveNor)
                return;

            if (Custom.Custom_RalteLor)
            {
                if (Options.FunctionsAs == "09")
                    return;
            }

            if (Options.UseItemTiming)
            {
                switch (Options.Prod_Function)
                {
                    case enumProdFunction.Expo_1:
                    case enumProdFunction.MgrExpo_1:
                    case enumProdFunction.Expo_2:
                    case enumProdFunction.MgrExpo_2:
                    case enumProdFunction.Expo_3:
                    case enumProdFunction.MgrExpo_3:
                        {
                            if (DetectCVMs.ActiveServer != enumActiveServer.None)
                            {
                                // 24 characters: the order number is padded on the right, and a
                                // 3-digit course is added at the end. For example, order "42" on
                                // course 2 gives "42   " and "002".
                                string ordstr = Orders[nOrdPos].WSNumber.Trim().PadLeft(2, '0') + Orders[nOrdPos].OrderNumber.Trim().PadRight(5, ' ') + Orders[nOrdPos].OrderID.Trim().PadLeft(8, '0') +
                                                    String.Format("{0:HHmmss}", Orders[nOrdPos].POSTimeCompleted) + Orders[nOrdPos].OrderCourseNumber.ToString().PadLeft(3, '0');
                                byte[] arr = Encoding.Default.GetBytes(ordstr);

                                // When the server is not connected, the same packet type and bytes
                                // are saved to disk through SharedSubs.
                                if (DetectCVMs.ActiveServerConnected)
                                {
                                    superTx.Transmit(DetectCVMs.ActiveServerIP, 11057, strPacketType, arr);
                                }
                                else
                                {
                                    SharedSubs.CVMUtility_SavePacketToDisk(strPacketType, arr);
                                }
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Decides whether an item is for expo only. With item timing on, each character of the alt
        /// text is read as a device number; without it, a trailing "." on either text marks the
        /// item.
        /// </summary>
        public bool Function_Timing_IsAltTextExpoOnly(string strItemText, string strItemAltText)
        {
            if (Options.UseItemTiming)
            {
                try
                {
                    // Each character becomes a two-digit device ID. For example, alt text "13"
                    // gives "01" and "03".
                    string strDevices = strItemAltText.Trim();
                    string[] arr = new string[strDevices.Length];

                    for (int i = 0; i < arr.Length; i++)
                    {
                        arr[i] = strDevices.Substring(i, 1).PadLeft(2, '0');
                    }

                    for (int m = 0; m < arr.Length; m++)
                    {
                        for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                        {
                            if (DetectCVMs.ConnectedDevices[i].Connected)
                            {
                                if (arr[m] == DetectCVMs.ConnectedDevices[i].FuncAs)
                                {
                                    // One connected device with a matching FuncAs that is not an
                                    // expo is enough to make the item count as not expo-only.
                                    if (DetectCVMs.ConnectedDevices[i].ProdExpo == false)
                                        return false;
                                }
                            }
                        }
                    }
                }
                catch
                {

                }

                // Reached when no listed device is a connected non-expo. That includes empty alt
                // text and exceptions caught above, such as Trim on null text.
                return true;
            }
            else
            {
                try
                {
                    // Both sides of | are evaluated, so a null in either text throws; the throw is
                    // caught and the method returns false.
                    if (strItemText.Trim().EndsWith(".") | strItemAltText.Trim().EndsWith("."))
                    {
                        return true;
                    }
                }
                catch
                {

                }

                return false;
            }
        }

        /// <summary>
        /// When enabled, sends the order's identity and this device's ID to connected peers whose
        /// FuncAs appears in the global bump list. This device is excluded by IP.
        /// </summary>
        void Function_SendGlobalBump(int nOrdPos, string strPacketType)
        {
            if (Options.SendGlobalBump)
            {
                string IP = Options.NetworkIP;

                MemoryStream ms = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ms);

                // The payload is label, value pairs from BinaryWriter. The order time goes as the
                // string from POSTimeCompleted_TimeString.
                w.Write("WSNumber");
                w.Write(Orders[nOrdPos].WSNumber);

                w.Write("OrderNumber");
                w.Write(Orders[nOrdPos].OrderNumber);

                w.Write("OrderID");
                w.Write(Orders[nOrdPos].OrderID);

                w.Write("OrderTime");
                w.Write(Orders[nOrdPos].POSTimeCompleted_TimeString);

                w.Write("OriginatingDeviceID");
                w.Write(Options.DeviceID);

                byte[] bytes = ms.ToArray();

                w.Close();
                ms.Close();



                // With no list configured, devices "01" through "10" are the targets.
                string devicelist = "01,02,03,04,05,06,07,08,09,10";

                // Each entry is zero-padded to 2 digits and entries of 3 or more characters are
                // dropped. For example, "1,2,123" gives "01,02,".
                if (Options.GlobalBumpList.Length > 0)
                {
                    devicelist = "";
                    string[] st = (Options.GlobalBumpList).Split(',');

                    for (int j = 0; j < st.Length; j++)
                    {
                        if (st[j].Length < 3)
                            devicelist = devicelist + st[j].PadLeft(2, '0') + ",";
                    }
                }


                for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (DetectCVMs.ConnectedDevices[i].Connected)
                    {
                        if (DetectCVMs.ConnectedDevices[i].IP != IP)
                        {
                            // Membership is a substring test of FuncAs against the comma-joined
                            // list, not an exact match on entries.
                            if (devicelist.IndexOf(DetectCVMs.ConnectedDevices[i].FuncAs) != -1)
                            {
                                superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, strPacketType, bytes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the global bump but uses the park option and list. The payload has no
        /// originating device ID.
        /// </summary>
        void Function_SendGlobalPark(int nOrdPos, string packetType)
        {
            if (Options.SendGlobalPark)
            {
                string IP = Options.NetworkIP;

                MemoryStream ms = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ms);

                w.Write("WSNumber");
                w.Write(Orders[nOrdPos].WSNumber);

                w.Write("OrderNumber");
                w.Write(Orders[nOrdPos].OrderNumber);

                w.Write("OrderID");
                w.Write(Orders[nOrdPos].OrderID);

                w.Write("OrderTime");
                w.Write(Orders[nOrdPos].POSTimeCompleted_TimeString);

                byte[] bytes = ms.ToArray();

                w.Close();
                ms.Close();



                String devicelist = "01,02,03,04,05,06,07,08,09,10";

                if (Options.GlobalParkList.Length > 0)
                {
                    devicelist = "";
                    string[] st = (Options.GlobalParkList).Split(',');

                    for (int j = 0; j < st.Length; j++)
                    {
                        if (st[j].Length < 3)
                            devicelist = devicelist + st[j].PadLeft(2, '0') + ",";
                    }
                }

                for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (DetectCVMs.ConnectedDevices[i].Connected)
                    {
                        if (DetectCVMs.ConnectedDevices[i].IP != IP)
                        {
                            if (devicelist.IndexOf(DetectCVMs.ConnectedDevices[i].FuncAs) != -1)
                            {
                                superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, packetType, bytes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the raw mode name as bytes to listed peers, using the same list rules as global
        /// bump and park.
        /// </summary>
        void Function_SendGlobalScreenMode(string strSwitchToThisScreenMode)
        {
            if (Options.SendGlobalScreenMode)
            {
                string IP = Options.NetworkIP;

                String devicelist = "01,02,03,04,05,06,07,08,09,10";
                if (Options.GlobalScreenModeList.Length > 0)
                {
                    devicelist = "";
                    string[] st = (Options.GlobalScreenModeList).Split(',');

                    for (int j = 0; j < st.Length; j++)
                    {
                        if (st[j].Length < 3)
                            devicelist = devicelist + st[j].PadLeft(2, '0') + ",";
                    }
                }

                for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (DetectCVMs.ConnectedDevices[i].Connected)
                    {
                        if (DetectCVMs.ConnectedDevices[i].IP != IP)
                        {
                            if (devicelist.IndexOf(DetectCVMs.ConnectedDevices[i].FuncAs) != -1)
                            {
                                superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, "GlobalScreenMode", Encoding.Default.GetBytes(strSwitchToThisScreenMode));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On a spanned screen, sends the bump or other span event for an item range to every other
        /// device with the same FuncAs and a span letter. A non-first span member then also asks
        /// span letter 1 to refresh.
        /// </summary>
        void Function_SendSpanEvent(indexEntryStruct IndexEntry, spanEventType SpanEventType)
        {
            if (Options.SpanLetter > 0)
            {
                string IP = Options.NetworkIP;

                MemoryStream ms = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ms);

                w.Write("SpanEventType");
                w.Write(SpanEventType.ToString());

                w.Write("OrderID");
                w.Write(Orders[IndexEntry.OrderPos].OrderID);

                w.Write("OrderNumber");
                w.Write(Orders[IndexEntry.OrderPos].OrderNumber);

                w.Write("POSTimeStamp");
                // The POS time is sent in the format produced by ConvertDateToString, so the span
                // peers can match the order.
                w.Write(ConvertDateToString(Orders[IndexEntry.OrderPos].POSTimeCompleted));

                w.Write("StartItem");
                w.Write(IndexEntry.StartItem.ToString());

                w.Write("EndItem");
                w.Write(IndexEntry.EndItem.ToString());
                
                byte[] bytes = ms.ToArray();

                w.Close();
                ms.Close();

                    

                string ActiveIP = "";

                // Span peers are the devices that share this screen's FuncAs and have a nonzero
                // span letter. This device is skipped by IP.
                for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (DetectCVMs.ConnectedDevices[i].FuncAs == Options.FunctionsAs)
                    {
                        if (DetectCVMs.ConnectedDevices[i].SpanLetter > 0)
                        {
                            if (DetectCVMs.ConnectedDevices[i].IP != IP)
                            {
                                superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, "SpanEvent", bytes);

                                // Records the IP of span letter 1 among the peers, for the refresh
                                // request that follows.
                                if (DetectCVMs.ConnectedDevices[i].SpanLetter == 1)
                                {
                                    ActiveIP = DetectCVMs.ConnectedDevices[i].IP;
                                }
                            }
                        }
                    }
                }


                // Only span members after the first, and only when letter 1 was found, ask it to
                // refresh its main form.
                if (Options.SpanLetter > 1 && ActiveIP != "")
                {
                    superTx.Transmit(ActiveIP, 11058, "CVMCommand", Encoding.Default.GetBytes("RefreshMainForm"));
                }
            }
        }
        #endregion

		#region Load Balance
		/// <summary>
		/// A LoadBalance of "00" turns this off. Otherwise only the first connected device whose
		/// FuncAs equals LoadBalance is asked for its load data.
		/// </summary>
		public void Function_SendLoadRequest()
		{
			if (Options.LoadBalance != "00")
			{
				for (int i = 1; i < DetectCVMs.ConnectedDevices.Length; i++)
				{
					if (DetectCVMs.ConnectedDevices[i].FuncAs == Options.LoadBalance)
					{
						if (DetectCVMs.ConnectedDevices[i].Connected == true)
						{
							superTx.Transmit(DetectCVMs.ConnectedDevices[i].IP, 11058, "RequestLoadData", Encoding.Default.GetBytes("RequestLoadData"));
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads the partner's reply: a 5-character ratio, then a run of 5-character order numbers
		/// that replaces the partner order list.
		/// </summary>
		public void Function_ProcessLoadData(byte[] dataBytes)
		{
			if (Options.LoadBalance != "00")
			{
				if (dataBytes == null || dataBytes.Length < 5)
					return;

				string ratio = Encoding.Default.GetString(dataBytes, 0, 5);
				string orders = Encoding.Default.GetString(dataBytes, 5, (dataBytes.Length - 5));
				int nRatio;
				// A ratio that does not parse ends processing before anything is cleared, so the
				// previous ratio and order list are kept.
				if (!int.TryParse(ratio, out nRatio))
					return;
				CVM.Orders.Load_Ratio_For_Partner = nRatio;
				CVM.Orders.Load_OrderList_For_Partner.Clear();

				// Only whole 5-character chunks are read. For example, 13 characters after the
				// ratio give 2 orders, and the last 3 characters are ignored.
				int k = (orders.Length / 5);
				string nextOrder = "";

				for (int x = 0; x < k; x++)
				{
					nextOrder = orders.Substring(x * 5, 5);
					CVM.Orders.Load_OrderList_For_Partner.Add(nextOrder);
				}
			}
		}
		#endregion
    }
}
