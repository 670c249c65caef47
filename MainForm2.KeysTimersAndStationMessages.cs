/*
 * Handles the kitchen display form's painting, timers, mouse and keyboard input, and the network
 * messages it sends to other stations and to the utility service. Painting copies a back-buffer
 * bitmap onto the form. Mouse and key events first refresh the last-activity time; they then
 * either release a pending `m_QCard` entry or pass the input to `CurrentMode`, the active screen
 * layout. The screen-saver timer reads that activity time, and the reset timer runs end-of-day
 * clearing once per configured minute. The messaging methods build fixed-width text or
 * `BinaryWriter` label/value payloads from an `CVM.Orders` entry. They then use `superTx.Transmit`
 * to send each payload to the `ConnectedDevices` entries whose function, span or IP matches,
 * scanning from index 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws the prebuilt `m_Bitmap` at the origin, so everything visible comes from that
        /// buffer. When the bump-box option is on, it lazily creates the on-screen bump box on the
        /// first paint that finds `m_BB` null.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(m_Bitmap, 0, 0);

            if (CVM.Options.ShowBumpBox)            // show on-screen pricebook bump box
            {
                if (m_BB == null)
                {
                    ShowOnScreenBumpBox();
                }
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Left empty so the background is not erased before the bitmap is drawn over the whole
        /// form.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Any of three conditions keeps the screen saver from starting: a visible dashboard, a
        /// loaded and visible debug form, or any entry waiting in `m_QCard`. Each of them pushes
        /// the last-activity time forward on every tick.
        /// </summary>
        private void ScreenSaverTimer_Tick(object sender, System.EventArgs e)
        {
            if (m_DashBoard != null)
            {
                if (m_DashBoard.Visible)
                    m_timeOfLastActivity = System.DateTime.Now;
            }

            // `bDebugFormAlreadyLoaded` is checked before `Visible`, so a debug form that exists
            // but was never loaded does not count as activity.
            if (m_Debug != null)
            {
                if (DebugForm.bDebugFormAlreadyLoaded)
                {
                    if (m_Debug.Visible)
                        m_timeOfLastActivity = System.DateTime.Now;
                }
            }

            if (m_QCard.Count > 0)
                m_timeOfLastActivity = System.DateTime.Now;

            // For example, with a 300-second timeout and last activity at 10:00:00, a tick at
            // 10:05:01 switches to the screen saver. The mode check keeps it from switching again
            // while the saver is already showing.
            if (CVM.Options.ScreenSaverEnable == true)
            {
                if (CurrentMode.ID != ScreenMode.ScreenSaver)
                {
                    if (System.DateTime.Now > m_timeOfLastActivity.AddSeconds(CVM.Options.ScreenSaverTimeout))
                    {
                        Function_SwitchToScreenSaver();
                    }
                }
            }
        }

        /// <summary>
        /// End-of-day processing. Short time strings have minute precision, so every tick inside
        /// the matching minute passes this test. The `m_bEODTriggered` latch makes only the first
        /// one do the work.
        /// </summary>
        private void ResetTimer_Tick(object sender, System.EventArgs e)
        {
            if (CVM.Options.ResetTime.ToShortTimeString() == System.DateTime.Now.ToShortTimeString())
            {
                // For example, with the reset time 03:00, ticks at 03:00:05 and 03:00:40 both
                // match, but only the first runs. The first tick at 03:01 falls into the else
                // branch and re-arms the latch for the next day.
                if (m_bEODTriggered == false)
                {
                    m_bEODTriggered = true;

                    // The timer is disabled while the reset runs, so no tick can arrive mid-way.
                    // It is re-enabled at the end.
                    ResetTimer.Enabled = false;

                    if (Custom.Custom_GartaTec_TorteTix == true)
                    {
                        if (CVM.DetectCVMs.MainUtility.Connected)                   // if Main Utility Connected
                        {
                            if (CVM.Options.DeviceID == "01")
                            {
                                if (CVM.Options.FunctionsAs == "01")
                                {
                                    // The day's statistics are serialized and sent before
                                    // `CVM.Stats.Clear` below, so the report carries the full day.
                                    // This only happens for the combination of custom flag,
                                    // connected main utility, device 01, function 01 and a mode
                                    // other than OCS.
                                    if (Mode.ID != ScreenMode.OCS)
                                    {
                                        byte[] SendBytes = CVM.Stats.ToBytes();
                                        superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, CONSTANT.PORT_CVMUTILITY, "ReportDataEOD", SendBytes);
                                    }
                                }
                            }
                        }
                    }

                    // Orders are removed only when that option is set. Statistics and average
                    // order times are always cleared.
                    if (CVM.Options.RemoveOrdersAtResetTime == true)
                    {
                        CVM.Orders.Clear();
                    }

                    CVM.Stats.Clear();
                    CVM.AverageOrderTimes.Clear();

                    // Deletes the stored utility data file under the application path, if it
                    // exists, as part of the daily reset.
                    if (System.IO.File.Exists(CVM.Options.AppPath + "\\UtilData.dat") == true)
                    {
                        System.IO.File.Delete(CVM.Options.AppPath + "\\UtilData.dat");
                    }

                    if (CVM.Options.RebootAtResetTime == true)
                    {
                        API_Kernel.SoftReset();
                    }

                    // Redraws after clearing, so emptied order lists appear at once. If the soft
                    // reset above returns, this still runs.
                    CurrentMode.DrawScreen(this);

                    ResetTimer.Enabled = true;
                }
            }
            else
            {
                // Any tick outside the reset minute re-arms the latch.
                m_bEODTriggered = false;
            }
        }

        /// <summary>
        /// Click and DoubleClick event args carry no position, so the last mouse-down point is kept
        /// here for those handlers to pass on.
        /// </summary>
        private void MainForm2_MouseDown(object sender, MouseEventArgs e)
        {
            Coordinates = new Point(e.X, e.Y);
        }

        /// <summary>
        /// A click counts as activity. While `m_QCard` holds entries, the click only releases one
        /// and redraws; the screen mode never sees that click.
        /// </summary>
        private void MainForm2_Click(object sender, System.EventArgs e)
        {
            m_timeOfLastActivity = System.DateTime.Now;

            if (m_QCard.Count == 0)
            {
                CurrentMode.MouseHandler(this, Coordinates, MouseFunction.Click);
            }
            else
            {
                m_QCard.Release();
                CurrentMode.DrawScreen(this);
            }
        }

        /// <summary>
        /// Same flow as a single click, but it passes `MouseFunction.DoubleClick` to the screen
        /// mode.
        /// </summary>
        private void MainForm2_DoubleClick(object sender, System.EventArgs e)
        {
            m_timeOfLastActivity = System.DateTime.Now;

            if (m_QCard.Count == 0)
            {
                CurrentMode.MouseHandler(this, Coordinates, MouseFunction.DoubleClick);
            }
            else
            {
                m_QCard.Release();
                CurrentMode.DrawScreen(this);
            }
        }

        /// <summary>
        /// Navigation and function keys raise no KeyPress, so they are mapped to high character
        /// codes and sent through the same handler as typed keys. Marking every KeyDown handled
        /// stops the form's default key processing.
        /// </summary>
        private void MainForm2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;                                               // *********************************************************** HANDLED **********************************************************

            // Convert the keydown values into keypress values   (Yea, there's a cleaner way to do this, but hey, KISS)
            KeyPressEventArgs kp = null;
            switch (e.KeyValue)
            {
                // Navigation keys use an offset of 0xC0. For example, Home is 0x24 and arrives as
                // 0xE4. PageUp through Down (0x21–0x28) land in 0xE1–0xE8, which stays apart from
                // the function-key range.
                case (int)Keys.Home: kp = new KeyPressEventArgs((char)(Keys.Home + 0xC0)); break;
                case (int)Keys.End: kp = new KeyPressEventArgs((char)(Keys.End + 0xC0)); break;
                case (int)Keys.PageDown: kp = new KeyPressEventArgs((char)(Keys.PageDown + 0xC0)); break;
                case (int)Keys.PageUp: kp = new KeyPressEventArgs((char)(Keys.PageUp + 0xC0)); break;
                case (int)Keys.Right: kp = new KeyPressEventArgs((char)(Keys.Right + 0xC0)); break;
                case (int)Keys.Left: kp = new KeyPressEventArgs((char)(Keys.Left + 0xC0)); break;
                case (int)Keys.Up: kp = new KeyPressEventArgs((char)(Keys.Up + 0xC0)); break;
                case (int)Keys.Down: kp = new KeyPressEventArgs((char)(Keys.Down + 0xC0)); break;

                // F1–F12 (0x70–0x7B) become 0xF1–0xFC. Any key not listed leaves `kp` null and is
                // handled only through the KeyPress event.
                case (int)Keys.F1: kp = new KeyPressEventArgs((char)(Keys.F1 + 0x81)); break;      // offset is 0x81 so that F1 (Hex 70) arrives as Hex F1
                case (int)Keys.F2: kp = new KeyPressEventArgs((char)(Keys.F2 + 0x81)); break;
                case (int)Keys.F3: kp = new KeyPressEventArgs((char)(Keys.F3 + 0x81)); break;
                case (int)Keys.F4: kp = new KeyPressEventArgs((char)(Keys.F4 + 0x81)); break;
                case (int)Keys.F5: kp = new KeyPressEventArgs((char)(Keys.F5 + 0x81)); break;
                case (int)Keys.F6: kp = new KeyPressEventArgs((char)(Keys.F6 + 0x81)); break;
                case (int)Keys.F7: kp = new KeyPressEventArgs((char)(Keys.F7 + 0x81)); break;
                case (int)Keys.F8: kp = new KeyPressEventArgs((char)(Keys.F8 + 0x81)); break;
                case (int)Keys.F9: kp = new KeyPressEventArgs((char)(Keys.F9 + 0x81)); break;
                case (int)Keys.F10: kp = new KeyPressEventArgs((char)(Keys.F10 + 0x81)); break;
                case (int)Keys.F11: kp = new KeyPressEventArgs((char)(Keys.F11 + 0x81)); break;
                case (int)Keys.F12: kp = new KeyPressEventArgs((char)(Keys.F12 + 0x81)); break;
            }

            // we emulate keypress events from the keydown events
            if (kp != null)
            {
                MainForm2_HandleKeyPress(kp);
            }
        }

        /// <summary>
        /// Typed characters arrive here and go to the shared handler. Setting `Handled` suppresses
        /// the default processing for the character.
        /// </summary>
        public void MainForm2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;                                               // *********************************************************** HANDLED **********************************************************

            MainForm2_HandleKeyPress(e);
        }

        /// <summary>
        /// KeyUp is swallowed, because all key handling happens on KeyDown and KeyPress.
        /// </summary>
        private void MainForm2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;                                               // *********************************************************** HANDLED **********************************************************
        }

        /// <summary>
        /// Shared key path for real and emulated key presses. It records activity and, when
        /// `m_QCard` is empty, translates the character into a `KeyFunction` for the screen mode. A
        /// non-empty `m_QCard` makes the key only release one entry and redraw.
        /// </summary>
        private void MainForm2_HandleKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            m_timeOfLastActivity = System.DateTime.Now;

            if (m_QCard.Count == 0)
            {
                // convert the key into our key class instance
                KeyFunction key = CVM.KeyboardManager.GetKeyFunction(e);

                // refresh the Bump Box
                if (m_BB != null)
                {
                    // Refreshes the bump box's visibility before the key is processed.
                    m_BB.SetBBVisibility();
                }

                // BumpNumberPanel
                m_BumpNumberPanel.ProcessBumpByNumber(ref key);

                // send it to the screen logic
                CurrentMode.KeyPress(this, key);
            }
            else
            {
                m_QCard.Release();
                CurrentMode.DrawScreen(this);
            }
        }

        /// <summary>
        /// Returns true only when the current screen mode is one of the eight N-by-one layouts
        /// (three through ten) and the X1 crunch option is on. Any exception, such as a missing
        /// main form or mode, yields false.
        /// </summary>
        public bool IsX1CrunchActive()
        {
            try
            {
                bool boolTF_IsX1 = false;
                switch (CVM.CVMMainForm.CurrentMode.ID)
                {
                    case ScreenMode.ThreeByOne:
                    case ScreenMode.FourByOne:
                    case ScreenMode.FiveByOne:
                    case ScreenMode.SixByOne:
                    case ScreenMode.SevenByOne:
                    case ScreenMode.EightByOne:
                    case ScreenMode.NineByOne:
                    case ScreenMode.TenByOne:
                        boolTF_IsX1 = true;
                        break;
                }

                if (boolTF_IsX1 == true && CVM.Options.X1UseCrunch == true)
                {
                    return true;
                }
            }
            catch
            {
                // nothing
            }
            return false;
        }

        /// <summary>
        /// Writes the activation bytes to `License.V1`. `FileMode.Create` truncates an existing
        /// file, so the new bytes fully replace the old license. A hard reset follows the write.
        /// The flush and close must happen before that reset so that the file is complete on disk.
        /// </summary>
        private void Function_ActivateKDSLicense(byte[] activationBytes)
        {
            FileStream FS = new FileStream(CVM.Options.AppPath + "\\License.V1", System.IO.FileMode.Create);
            FS.Position = 0;
            FS.Write(activationBytes, 0, activationBytes.Length);
            FS.Flush();
            FS.Close();

            API_Kernel.HardReset();
        }

        /// <summary>
        /// Deletes the license file and hard-resets, but only when the file exists. With no file,
        /// nothing happens and no reset occurs.
        /// </summary>
        private void Function_DeActivateKDSLicense()
        {
            string path = CVM.Options.AppPath + "\\License.V1";
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
                API_Kernel.HardReset();
            }
        }

        /// <summary>
        /// Reports one bumped item to the main utility when the option is on and the utility is
        /// connected. The payload is a `BinaryWriter` stream of length-prefixed label/value string
        /// pairs, and it holds only the item at `StartItem`.
        /// </summary>
        private void Function_SendItemBumpToCVMUtility(indexEntryStruct idx)
        {
            if (CVM.Options.SendOrderBumpedToCVMUtility == true)
            {
                if (CVM.DetectCVMs.MainUtility.Connected == true)
                {
                    MemoryStream M = new MemoryStream();
                    BinaryWriter BW = new BinaryWriter(M);
                    BW.Write("Monitor#");
                    BW.Write(CVM.Options.FunctionsAs);
                    BW.Write("ItemText");
                    BW.Write(CVM.Orders[idx.OrderPos].RawItemText[idx.StartItem]);
                    BW.Write("ItemTextAlt");
                    BW.Write(CVM.Orders[idx.OrderPos].RawItemTextAlt[idx.StartItem]);
                    BW.Write("TimeStarted");
                    // The start and bump times are sent as `DateTime.ToString` text, so their
                    // format follows the current culture.
                    BW.Write(CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem].ToString());
                    BW.Write("TimeBumped");
                    BW.Write(CVM.Orders[idx.OrderPos].RawItemBumpTime[idx.StartItem].ToString());

                    // The bytes are copied out of the memory stream before the writer and stream
                    // are closed.
                    byte[] SendBytes = M.ToArray();
                    BW.Close();
                    M.Close();
                    // Transmit To CVMUtility
                    superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, CONSTANT.PORT_CVMUTILITY, "ItemBumpedToCVMUtility", SendBytes);
                }
            }
        }

        /// <summary>
        /// Handles an expo's discovery request on a prep station; span B and later stations do
        /// nothing. The request's 21 bytes are a 2-char workstation, 5-char order number, 8-char
        /// order ID and 6-char HHmmss time. For example, workstation 3, order 42, ID 1234 and time
        /// 14:05:09 arrive as "03" + "   42" + "00001234" + "140509".
        /// </summary>
        public void Function_Timing_ProcessItemDiscoveryRequest(byte[] dataBytes, string strRequestingIP)
        {
            if (CVM.Options.SpanLetter > 1)
            {
                // right now we don't have an easy way to display in the Prep Screen (that is Span A only) the discovery items from Span B

                // PrepScreen/B gets whatever A has
            }
            else
            {
                if (CVM.Options.Prod_Function == enumProdFunction.Prep_1 ||
                        CVM.Options.Prod_Function == enumProdFunction.Prep_2 ||
                        CVM.Options.Prod_Function == enumProdFunction.Prep_3)
                {
                        // Shorter or null payloads are dropped without a reply, because the four
                        // fixed-position slices below need all 21 bytes.
                        if (dataBytes == null || dataBytes.Length < 21)
                            return;

                        // The slices keep their padding and are compared as-is with the order's
                        // stored fields.
                        string s2nd_wPair = System.Text.Encoding.Default.GetString(dataBytes, 0, 2);
                        string s2nd_wPair_Value = System.Text.Encoding.Default.GetString(dataBytes, 2, 5);
                        string s3rd_wPair_Value = System.Text.Encoding.Default.GetString(dataBytes, 7, 8);
                        string s5th_wPair_Value = System.Text.Encoding.Default.GetString(dataBytes, 15, 6);

                        // Scans every slot up to the collection's `Capacity`. The first slot whose
                        // number, ID and workstation all match, and whose status is one of the
                        // four on-screen statuses, is answered.
                        for (int i = 0; i < CVM.Orders.Capacity; i++)
                        {
                            if (CVM.Orders[i].OrderNumber == s2nd_wPair_Value)
                            {
                                if (CVM.Orders[i].OrderID == s3rd_wPair_Value)
                                {
                                    if (CVM.Orders[i].WSNumber == s2nd_wPair)
                                    {
                                        // When `AddToExisting` is 1 or more, the time check is
                                        // skipped. Otherwise the request time must pass
                                        // `TimeIsWithinLimits` against the order's POS completion
                                        // time, with a limit of 3.
                                        if (((int)CVM.Options.AddToExisting >= 1) || CVM.TimeIsWithinLimits(s5th_wPair_Value, CVM.Orders[i].POSTimeCompleted, 3))               // compares time, and accounts for Midnight Crossing while we're at it	
                                        {
                                            switch (CVM.Orders[i].OrderStatus)
                                            {
                                                case ordStatus.Started:   
                                                case ordStatus.Complete:   
                                                case ordStatus.Finalized:   
                                                case ordStatus.Parked:                                                                          // all items must be on screen to do discovery
                                                    // A found order is answered with its full item
                                                    // range, from 0 to `RawItemCount`, sent back only to
                                                    // the requesting IP.
                                                    indexEntryStruct IdxEntry;
                                                    IdxEntry = new indexEntryStruct();
                                                    IdxEntry.OrderPos = i;
                                                    IdxEntry.StartItem = 0;
                                                    IdxEntry.EndItem = CVM.Orders[i].RawItemCount;
                                                    Function_Timing_SendItemDiscovery_ToExpo(IdxEntry, "Timing_ItemDiscovery", strRequestingIP);       // this packet type is here to normalize line breaks, etc... i should be able to just use the same packet type, but leave as is for now...
                                                    return;                                                                                 // found, so we can exit function now                                                                      
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // When no matching on-screen order is found, the original request bytes
                        // are echoed back to the requester under the discovery packet type.
                        superTx.Transmit(strRequestingIP, CONSTANT.PORT_CVMDEVICE, "Timing_ItemDiscovery", dataBytes);                                   // item wasn't on screen, so return same bytes
                }
            }
        }

        /// <summary>
        /// Expo side of discovery. Expo and manager-expo 1/2/3 each map to prep 1/2/3; any other
        /// function leaves `Func` as `NotUsed`, and nothing happens. The request uses the same
        /// 21-character layout that `Function_Timing_ProcessItemDiscoveryRequest` parses.
        /// </summary>
        public void Function_Timing_SendItemDiscoveryRequest(int ordpos)
        {
            enumProdFunction Func = enumProdFunction.NotUsed;

             switch (CVM.Options.Prod_Function)
            {
                case enumProdFunction.Expo_1:
                case enumProdFunction.MgrExpo_1:
                    Func = enumProdFunction.Prep_1;
                    break;
                case enumProdFunction.Expo_2:
                case enumProdFunction.MgrExpo_2:
                    Func = enumProdFunction.Prep_2;
                    break;
                case enumProdFunction.Expo_3:
                case enumProdFunction.MgrExpo_3:
                    Func = enumProdFunction.Prep_3;
                    break;
            }

            bool boolTF_PrepIsRemote = false;
            if (Func != enumProdFunction.NotUsed)
            {
                string SendStr = CVM.Orders[ordpos].WSNumber.Trim().PadLeft(2, '0') +
                    CVM.Orders[ordpos].OrderNumber.Trim().PadLeft(5, ' ') +
                    CVM.Orders[ordpos].OrderID.Trim().PadLeft(8, '0') +
                    string.Format("{0:HHmmss}", CVM.Orders[ordpos].POSTimeCompleted);

                byte[] SendBytes = System.Text.Encoding.Default.GetBytes(SendStr);

                // Sends the request to every connected device with the matching prep function,
                // starting at index 1.
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == Func)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                        {
                            boolTF_PrepIsRemote = true;

                            // Transmit
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, "Timing_ItemDiscoveryRequest", SendBytes);
			            }
                    }
                }

                // With no connected prep for this group, the order's items are updated and
                // formatted locally, using the same path a remote prep reply would take.
                if (boolTF_PrepIsRemote == false)
                {
                    // treat my own order like a remote order for line breaks, etc.
                        CVM.Orders.OnExpo_UpdateItemsWithPrepScreenDiscovery(ordpos);
                        CVM.Orders[ordpos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                    }
            }
        }

        /// <summary>
        /// Prep-station reply to the expos. The payload is the 21-character order header followed
        /// by 26 characters per main or combo item: a 3-digit item ID, a 3-digit flex sequence
        /// number and 20 characters of item text. Span B and later stations return immediately.
        /// </summary>
        public void Function_Timing_SendItemDiscovery_ToExpo(indexEntryStruct idx, string packetType, string strRequestingIP)
        {
            if (CVM.Options.SpanLetter > 1)
            {
                // right now we don't have an easy way to display in the Prep Screen (that is Span A only) the discovery items from Span B

                // Prep A will not send to Prep B

                return;
            }
            else
            {
                if (CVM.Options.Prod_Function == enumProdFunction.Prep_1 ||
                        CVM.Options.Prod_Function == enumProdFunction.Prep_2 ||
                        CVM.Options.Prod_Function == enumProdFunction.Prep_3)
                {

                    // for now, the expo will get all discovery items

                    string Payload = CVM.Orders[idx.OrderPos].WSNumber.Trim().PadLeft(2, '0') +
                        CVM.Orders[idx.OrderPos].OrderNumber.Trim().PadLeft(5, ' ') +
                        CVM.Orders[idx.OrderPos].OrderID.Trim().PadLeft(8, '0') +
                        string.Format("{0:HHmmss}", CVM.Orders[idx.OrderPos].POSTimeCompleted);

                    // add line for each item
                    int LowItem = 0;

                    // The loop runs to `RawItemCount` inclusive, regardless of the start and end
                    // items in `idx`. Item types other than main and combo add nothing.
                    int HighItem = CVM.Orders[idx.OrderPos].RawItemCount;
                    for (int i = LowItem; i <= HighItem; i++)
                    {
                        switch (CVM.Orders[idx.OrderPos].RawItemType[i])
                        {
                            case itemType.Main:
                            case itemType.Combo:
                                // `PadLeft` and `PadRight` only set a minimum width. Longer IDs or
                                // texts keep their full length, which shifts every later field in
                                // the payload.
                                Payload = Payload + CVM.Orders[idx.OrderPos].RawItemID[i].PadLeft(3, '0') +
                                    CVM.Orders[idx.OrderPos].RawItemFlexSequenceNumber[i].ToString().PadLeft(3, '0');

                                Payload = Payload + CVM.Orders[idx.OrderPos].RawItemText[i].PadRight(20, ' ');
                                break;
                        }
                    }

                    byte[] SendBytes = System.Text.Encoding.Default.GetBytes(Payload);

                    // Transmit
                    for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                    {
                        // Only connected expo and manager-expo devices are candidates. Any other
                        // device function skips the whole switch.
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                        {
                            bool boolTF_SendIt = false;
                            switch (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc)
                            {
                                case enumProdFunction.Expo_1:
                                case enumProdFunction.MgrExpo_1:
                                case enumProdFunction.Expo_2:
                                case enumProdFunction.MgrExpo_2:
                                case enumProdFunction.Expo_3:
                                case enumProdFunction.MgrExpo_3:
                                    boolTF_SendIt = false;

                                    // With a null requester, the payload goes to the expo and
                                    // manager expo of this prep's own group number. With a
                                    // requester, only the device at that IP receives it.
                                    if (strRequestingIP == null)                            // on Bump, just send to group functions of my span
                                    {
                                        switch (CVM.Options.Prod_Function)
                                        {
                                            case enumProdFunction.Prep_1:
                                                if (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.Expo_1 || CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.MgrExpo_1)
                                                {
                                                    boolTF_SendIt = true;
                                                }
                                                break;
                                            case enumProdFunction.Prep_2:
                                                if (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.Expo_2 || CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.MgrExpo_2)
                                                {
                                                    boolTF_SendIt = true;
                                                }
                                                break;
                                            case enumProdFunction.Prep_3:
                                                if (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.Expo_3 || CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == enumProdFunction.MgrExpo_3)
                                                {
                                                    boolTF_SendIt = true;
                                                }
                                                break;
                                        }
                                    }
                                    else if (CVM.DetectCVMs.ConnectedDevices[i].IP == strRequestingIP)   // Only one response is required
                                    {
                                        boolTF_SendIt = true;
                                    }

                                    if (boolTF_SendIt == true)
                                    {
                                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, packetType, SendBytes);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a fire/bump for the items from `StartItem` to `EndItem` inclusive. It does nothing
        /// unless this station is a prep. The payload uses the same
        /// header-plus-26-characters-per-item layout as the discovery reply.
        /// </summary>
        public void Function_Timing_SendItemFireBump(indexEntryStruct idx, string packetType)
        {
            // prep screen only
            if (CVM.Options.Prod_Function == enumProdFunction.Prep_1 ||
                        CVM.Options.Prod_Function == enumProdFunction.Prep_2 ||
                        CVM.Options.Prod_Function == enumProdFunction.Prep_3)
            {
                // New Code - New Packet Type for Timing from 34.2014.0201.0		

                string Payload = CVM.Orders[idx.OrderPos].WSNumber.Trim().PadLeft(2, '0') +
                    CVM.Orders[idx.OrderPos].OrderNumber.Trim().PadLeft(5, ' ') +
                    CVM.Orders[idx.OrderPos].OrderID.Trim().PadLeft(8, '0') +
                    string.Format("{0:HHmmss}", CVM.Orders[idx.OrderPos].POSTimeCompleted);

                // add line for each item
                int LowItem = idx.StartItem;

                int HighItem = idx.EndItem;
                for (int i = LowItem; i <= HighItem; i++)
                {
                    switch (CVM.Orders[idx.OrderPos].RawItemType[i])
                    {
                        case itemType.Main:
                        case itemType.Combo:
                            Payload = Payload + CVM.Orders[idx.OrderPos].RawItemID[i].PadLeft(3, '0') +
                                CVM.Orders[idx.OrderPos].RawItemFlexSequenceNumber[i].ToString().PadLeft(3, '0');

                            Payload = Payload + CVM.Orders[idx.OrderPos].RawItemText[i].PadRight(20, ' ');
                            break;
                    }
                }

                // With item timing on, the packet goes to the active server when that server is
                // connected. Otherwise it is saved to disk through `SharedSubs`.
                byte[] SendBytes = System.Text.Encoding.Default.GetBytes(Payload);

                // item bump timing log
                if (CVM.Options.UseItemTiming == true)
                {
                    if (CVM.DetectCVMs.ActiveServerConnected == true)
                    {
                        // Transmit To ActiveServer/CVMUtility
                        superTx.Transmit(CVM.DetectCVMs.ActiveServerIP, CONSTANT.PORT_CVMUTILITY, packetType, SendBytes);
                    }
                    else
                    {
                        // Save to disk
                        SharedSubs.CVMUtility_SavePacketToDisk(packetType, SendBytes);  // timing fire bump
                    }
                }

                // send packet to connected Expos ("group mode")
                enumProdFunction Func = enumProdFunction.NotUsed;
                // Prep 1/2/3 map to expo and manager expo of the same number. The group send below
                // uses both values, so each connected device of either kind gets one copy.
                enumProdFunction MgrFunc = enumProdFunction.NotUsed;
                switch (CVM.Options.Prod_Function)
                {
                    case enumProdFunction.Prep_1:
                        Func = enumProdFunction.Expo_1;
                        MgrFunc = enumProdFunction.MgrExpo_1;
                        break;
                    case enumProdFunction.Prep_2:
                        Func = enumProdFunction.Expo_2;
                        MgrFunc = enumProdFunction.MgrExpo_2;
                        break;
                    case enumProdFunction.Prep_3:
                        Func = enumProdFunction.Expo_3;
                        MgrFunc = enumProdFunction.MgrExpo_3;
                        break;
                }

                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == Func || CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == MgrFunc)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                        {
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, packetType, SendBytes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards an order-level timing packet from a standard expo to the connected manager
        /// expos of the same number. Manager expos and every other function map to `NotUsed` and
        /// send nothing. The order number here is padded with '0', unlike the space padding in the
        /// discovery payloads.
        /// </summary>
        private void Function_Timing_SendOrderFiredBumpedToMgrExpos(int nOrdPos, string strPacketType)
        {
            enumProdFunction MgrFunction = enumProdFunction.NotUsed;

            switch (CVM.Options.Prod_Function)
            {
                case enumProdFunction.Expo_1:
                    MgrFunction = enumProdFunction.MgrExpo_1;
                    break;
                case enumProdFunction.Expo_2:
                    MgrFunction = enumProdFunction.MgrExpo_2;
                    break;
                case enumProdFunction.Expo_3:
                    MgrFunction = enumProdFunction.MgrExpo_3;
                    break;
            }

            // Expo screen only
            if (MgrFunction != enumProdFunction.NotUsed)
            {
                // New Code - New Packet Type for Timing from 34.2014.0201.0				
                string SendStr = CVM.Orders[nOrdPos].WSNumber.Trim().PadLeft(2, '0') +
                    CVM.Orders[nOrdPos].OrderNumber.Trim().PadLeft(5, '0') +
                    CVM.Orders[nOrdPos].OrderID.Trim().PadLeft(8, '0') +
                    string.Format("{0:HHmmss}", CVM.Orders[nOrdPos].POSTimeCompleted);

                byte[] SendBytes = System.Text.Encoding.Default.GetBytes(SendStr);

                // connected Manager Expo
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc == MgrFunction)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                        {
                            // Transmit
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, SendBytes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends an order fired/bumped timing record from an expo or manager expo. Either of two
        /// custom flags returns early; the second applies only to function 09.
        /// </summary>
        private void Function_Timing_SendOrderFiredBumpedToCVMUtility(int nOrdPos, string strPacketType)
        {
            if (Custom.NorveNor == true)
                return;

            if (Custom.Custom_RalteLor && CVM.Options.FunctionsAs == "09")
                return;

            if (CVM.Options.UseItemTiming == true)
            {
                switch (CVM.Options.Prod_Function)
                {
                    case enumProdFunction.Expo_1:
                    case enumProdFunction.MgrExpo_1:
                    case enumProdFunction.Expo_2:
                    case enumProdFunction.MgrExpo_2:
                    case enumProdFunction.Expo_3:
                    case enumProdFunction.MgrExpo_3:
                        // Nothing is built when no active server is configured. When one is
                        // configured but not connected, the packet is saved to disk instead of
                        // sent.
                        if (CVM.DetectCVMs.ActiveServer != enumActiveServer.None)
                        {
                            // This layout pads the order number on the right with spaces and
                            // appends a 3-digit course number. For example, workstation "3", order
                            // "42", ID "1234", time 14:05:09 and course 2 give "03" + "42   " +
                            // "00001234" + "140509" + "002".
                            string SendStr = CVM.Orders[nOrdPos].WSNumber.Trim().PadLeft(2, '0') +
                                CVM.Orders[nOrdPos].OrderNumber.Trim().PadRight(5, ' ') +
                                CVM.Orders[nOrdPos].OrderID.Trim().PadLeft(8, '0') +
                                string.Format("{0:HHmmss}", CVM.Orders[nOrdPos].POSTimeCompleted) +
                                CVM.Orders[nOrdPos].OrderCourseNumber.ToString().PadLeft(3, '0');

                            byte[] SendBytes = System.Text.Encoding.Default.GetBytes(SendStr);

                            if (CVM.DetectCVMs.ActiveServerConnected == true)
                            {
                                // Transmit To ActiveServer/CVMUtility
                                superTx.Transmit(CVM.DetectCVMs.ActiveServerIP, CONSTANT.PORT_CVMUTILITY, strPacketType, SendBytes);
                            }
                            else
                            {
                                // Save to disk
                                SharedSubs.CVMUtility_SavePacketToDisk(strPacketType, SendBytes);   // expo order fired bumped
                            }
                        }
                        break;                                                          // avoid double fire due to Manager/Std Expo present at once
                }
            }
        }

        /// <summary>
        /// Decides whether an item is shown only on expo. With item timing on, each character of
        /// the alt text is read as a destination function number, and the item is expo-only unless
        /// a connected device with that function is not an expo. For example, alt text "35" gives
        /// "03" and "05". If either function belongs to a connected non-expo device, the result is
        /// false.
        /// </summary>
        public bool Function_Timing_IsAltTextExpoOnly(string strItemText, string strItemAltText)		// 35.2015.1115.0
        {
            if (CVM.Options.UseItemTiming == true)
            {
                // 34.2015.1008.0 - refactored/simplified for Expo Only determination
                try
                {
                    // A null alt text throws on `Trim`. The exception is caught, and that case
                    // returns true.
                    string junk = strItemAltText.Trim();
                    string[] sDestFunction = new string[junk.Length];

                    for (int k = 0; k < sDestFunction.Length; k++)
                    {
                        sDestFunction[k] = junk.Substring(k, 1).PadLeft(2, '0');     // Get DestFunctions from ItemAltText
                    }
                    for (int i = 0; i < sDestFunction.Length; i++)
                    {
                        for (int nDevice = 1; nDevice < CVM.DetectCVMs.ConnectedDevices.Length; nDevice++)
                        {
                            if (CVM.DetectCVMs.ConnectedDevices[nDevice].Connected == true)
                            {
                                if (sDestFunction[i] == CVM.DetectCVMs.ConnectedDevices[nDevice].FuncAs)
                                {
                                    if (CVM.DetectCVMs.ConnectedDevices[nDevice].ProdExpo == false)                // avoid error if a FunctionsAs is selected but there is not a CVM for it
                                    {
                                        return false;                                   // not Expo Only - alt text requires pos screen item
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // nothing
                }

                return true;            // no Prod CVMs were found in Alt Text
            }
            else
            {
                // If Item Text ends in a Period or Alt Text Ends in a Period, the Item will not be seen at the POS
                try
                {
                    // Without item timing, a trailing period on either text marks the item as not
                    // shown at the POS. The non-short-circuit `|` evaluates both texts, so a null
                    // in either one throws, is caught, and returns false.
                    if (strItemText.Trim().EndsWith(".") | strItemAltText.Trim().EndsWith("."))
                    {
                        return true;
                    }
                }
                catch
                {
                    // nothing
                }

                return false;
            }
        }

        /// <summary>
        /// Broadcasts an order bump to other stations when global bump is on. The payload is
        /// length-prefixed label/value pairs that include this device's ID as the originator.
        /// </summary>
        private void Function_SendGlobalBump(int nOrdPos, string strPacketType)
        {
            if (CVM.Options.SendGlobalBump == true)
            {
                string MyIP = CVM.Options.NetworkIP;

                MemoryStream M = new MemoryStream();
                BinaryWriter B = new BinaryWriter(M);
                B.Write("WSNumber");
                B.Write(CVM.Orders[nOrdPos].WSNumber);
                B.Write("OrderNumber");
                B.Write(CVM.Orders[nOrdPos].OrderNumber);
                B.Write("OrderID");
                B.Write(CVM.Orders[nOrdPos].OrderID);
                B.Write("OrderTime");
                B.Write(CVM.Orders[nOrdPos].POSTimeCompleted_TimeString);
                B.Write("OriginatingDeviceID");
                B.Write(CVM.Options.DeviceID);
                // NOTE: Originating Device #, no "MyDeviceNumber" for routing specific order or
                //       signaling announcements.

                byte[] SendBytes = M.ToArray();
                B.Close();
                M.Close();

                //set up the default as being functions that have "Main 10 Only" enabled
                string Funcs = "01,02,03,04,05,06,07,08,09,10";

                // if GlobalBumpList is Blank then honor "Main 10" mode, rather than use the BumpList
                if (CVM.Options.GlobalBumpList.Length > 0)
                {
                    Funcs = "";                                                 // clear existing
                    // Entries of one or two characters are padded to two digits. Longer entries
                    // are skipped. For example, "1,12,105" becomes "01,12,".
                    foreach (string Lst in CVM.Options.GlobalBumpList.Split(','))
                    {
                        if (Lst.Length < 3)                                     // full [functionsas] only
                        {
                            Funcs = Funcs + Lst.PadLeft(2, '0') + ",";
                        }
                    }
                }

                // Targets are connected devices whose IP differs from this station's own IP. Their
                // function must also appear in the list; a substring search is used, so the commas
                // do not separate entries in the match.
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].IP != MyIP)
                        {
                            if (Funcs.IndexOf(CVM.DetectCVMs.ConnectedDevices[i].FuncAs) != -1)
                            {
                                superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, strPacketType, SendBytes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same routing as the global bump, driven by the park list and option. The payload carries
        /// only workstation, order number, order ID and time, with no originating device.
        /// </summary>
        private void Function_SendGlobalPark(int nOrdPos, string packetType)
        {
            if (CVM.Options.SendGlobalPark == true)
            {
                string MyIP = CVM.Options.NetworkIP;

                MemoryStream M = new MemoryStream();
                BinaryWriter B = new BinaryWriter(M);
                B.Write("WSNumber");
                B.Write(CVM.Orders[nOrdPos].WSNumber);
                B.Write("OrderNumber");
                B.Write(CVM.Orders[nOrdPos].OrderNumber);
                B.Write("OrderID");
                B.Write(CVM.Orders[nOrdPos].OrderID);
                B.Write("OrderTime");
                B.Write(CVM.Orders[nOrdPos].POSTimeCompleted_TimeString);
                byte[] SendBytes = M.ToArray();
                B.Close();
                M.Close();

                //set up the default as being functions that have "Main 10 Only" enabled
                string Funcs = "01,02,03,04,05,06,07,08,09,10";

                // if GlobalParkList is Blank then honor "Main 10" mode, rather than use the ParkList
                if (CVM.Options.GlobalParkList.Length > 0)
                {
                    Funcs = "";                                                 // clear existing
                    foreach (string Lst in CVM.Options.GlobalParkList.Split(','))
                    {
                        if (Lst.Length < 3)                                     // full [functionsas] only
                        {
                            Funcs = Funcs + Lst.PadLeft(2, '0') + ",";
                        }
                    }
                }

                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].IP != MyIP)
                        {
                            if (Funcs.IndexOf(CVM.DetectCVMs.ConnectedDevices[i].FuncAs) != -1)
                            {
                                superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, packetType, SendBytes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the requested screen-mode name as default-encoded text to the same kind of target
        /// set, built from the screen-mode list. With the list empty, functions 01–10 are the
        /// targets.
        /// </summary>
        private void Function_SendGlobalScreenMode(string strSwitchToThisScreenMode)
        {
            if (CVM.Options.SendGlobalScreenMode == true)
            {
                string MyIP = CVM.Options.NetworkIP;

                //set up the default as being functions that have "Main 10 Only" enabled
                string Funcs = "01,02,03,04,05,06,07,08,09,10";

                // if GlobalScreenModeList is Blank then honor "Main 10" mode, rather than use the ScreenModeList
                if (CVM.Options.GlobalScreenModeList.Length > 0)
                {
                    Funcs = "";                                                 // clear existing
                    foreach (string Lst in CVM.Options.GlobalScreenModeList.Split(','))
                    {
                        if (Lst.Length < 3)                                     // full [functionsas] only
                        {
                            Funcs = Funcs + Lst.PadLeft(2, '0') + ",";
                        }
                    }
                }

                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].IP != MyIP)
                        {
                            if (Funcs.IndexOf(CVM.DetectCVMs.ConnectedDevices[i].FuncAs) != -1)
                            {
                                superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, "GlobalScreenMode", System.Text.Encoding.Default.GetBytes(strSwitchToThisScreenMode));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only on a spanned station (`SpanLetter` above 0). It sends the span event, with the
        /// order keys and the item range, to every other spanned device that shares this station's
        /// function. The connection flag is not checked for these sends.
        /// </summary>
        private void Function_SendSpanEvent(indexEntryStruct IndexEntry, spanEventType SpanEventType)
        {
            if (CVM.Options.SpanLetter > 0)			//	Run Span between LaneCVMs (CN)
            {
                string MyIP = CVM.Options.NetworkIP;

                System.IO.MemoryStream M = new System.IO.MemoryStream();
                System.IO.BinaryWriter B = new System.IO.BinaryWriter(M);
                B.Write("SpanEventType");
                B.Write(SpanEventType.ToString());
                B.Write("OrderID");
                B.Write(CVM.Orders[IndexEntry.OrderPos].OrderID);
                B.Write("OrderNumber");
                B.Write(CVM.Orders[IndexEntry.OrderPos].OrderNumber);
                B.Write("POSTimeStamp");
                B.Write(CVM.ConvertDateToString(CVM.Orders[IndexEntry.OrderPos].POSTimeCompleted));
                B.Write("StartItem");
                B.Write(IndexEntry.StartItem.ToString());
                B.Write("EndItem");
                B.Write(IndexEntry.EndItem.ToString());

                byte[] SendBytes = M.ToArray();
                B.Close();
                M.Close();

                string strSpanAIP = "";
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].FuncAs == CVM.Options.FunctionsAs)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].SpanLetter > 0)
                        {
                            if (CVM.DetectCVMs.ConnectedDevices[i].IP != MyIP)
                            {
                                superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, "SpanEvent", SendBytes);

                                // Get Span A IP
                                if (CVM.DetectCVMs.ConnectedDevices[i].SpanLetter == 1)
                                {
                                    strSpanAIP = CVM.DetectCVMs.ConnectedDevices[i].IP;
                                }
                            }
                        }
                    }
                }

                // Span B/C calls Span A to refresh its screen showing 'Sent to kitchen/expo' or 'Bumped'
                if (CVM.Options.SpanLetter > 1 && strSpanAIP != "")
                {
                    superTx.Transmit(strSpanAIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", System.Text.Encoding.Default.GetBytes("RefreshMainForm"));
                }
            }
        }

        /// <summary>
        /// "00" turns load balancing off. Otherwise the request goes to the first connected device
        /// whose function equals the `LoadBalance` setting; the break stops it after one send.
        /// </summary>
        public void Function_SendLoadRequest()                                          // 34.2014.0512
        {
            if (CVM.Options.LoadBalance != "00")
            {
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].FuncAs == CVM.Options.LoadBalance)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                        {
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, "RequestLoadData", System.Text.Encoding.Default.GetBytes("RequestLoadData"));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses a load-data reply. The first 5 characters hold the partner's ratio, and the rest
        /// is a run of 5-character order entries that replaces the partner order list. A ratio that
        /// is not numeric throws from `Convert.ToInt32` before the list is cleared.
        /// </summary>
        public void Function_ProcessLoadData(byte[] dataBytes)                      // 34.2014.0512
        {
            if (CVM.Options.LoadBalance != "00")
            {
                if (dataBytes == null || dataBytes.Length < 5)
                    return;

                string strUtilKDSRatio = System.Text.Encoding.Default.GetString(dataBytes, 0, 5);
                string strOrdersInFinalize = System.Text.Encoding.Default.GetString(dataBytes, 5, dataBytes.Length - 5);

                CVM.Orders.Load_Ratio_For_Partner = Convert.ToInt32(strUtilKDSRatio);

                CVM.Orders.Load_OrderList_For_Partner.Clear();
                string Junk;
                // Integer division drops any trailing partial entry. For example, a 17-byte
                // payload gives the ratio from bytes 0–4, and its remaining 12 characters give 2
                // entries, with the last 2 characters ignored.
                int loopto = strOrdersInFinalize.Length / 5;        // should be the same as Util NumOrders in Finalize

                for (int k = 0; k < loopto; k++)
                {
                    Junk = strOrdersInFinalize.Substring((k * 5), 5);
                    CVM.Orders.Load_OrderList_For_Partner.Add(Junk);
                }
            }
        }
    }
}
