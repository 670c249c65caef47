/*
 * Handles several jobs of the main form. It sends screenshots, stats and page requests over
 * superTx, saves received screen-saver images and new application builds under AppPath, and reacts
 * to its timers. It also sends touch command-panel buttons to the current mode and defines the
 * mode base classes. ElapsedTimer_Tick toggles m_bFlash, and Function_TransmitScreenShot waits on
 * that toggle before it captures m_Bitmap. CurrentMode drives redraws from the timer and touch
 * handlers; the screen-saver mode swaps CurrentMode back to the mode it replaced on any input. The
 * ScrnSavr folder is written by SaveNewScreenSaverImage, then checked, pruned and read by the
 * screen-saver mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Drawing.Drawing2D;

namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        #region IdleBumpBox

        void ShowOnScreenBumpBox()
        {
            // The form is created only once; later calls make the same instance visible again and
            // restore it from minimized, so its state and event wiring survive between showings.
            if (m_BB == null)
            {
                m_BB = new BBForm1(this.Location, this.Size);
                // Key pushes on the panel are sent into the main form's own key-press handler, so
                // the panel drives the same key logic as the physical keyboard.
                m_BB.m_panelBB.BBKeypushed += new PanelBumpBox1.BBKeypushHandler(MainForm2_KeyPress);
                m_BB.Show();
            }
            else
            {
                m_BB.Visible=true;                
                m_BB.WindowState=FormWindowState.Normal;
            }
        }
        #endregion


        #region Subs

        void Function_TransmitScreenShot(string strDestinationIP)
        {
            // Spins until the flash phase is on, pumping messages so ElapsedTimer_Tick can run and
            // flip m_bFlash. Without DoEvents this loop could never end on the UI thread.
            while (!this.m_bFlash)
            {
                Application.DoEvents();
            }
            MemoryStream ms = new MemoryStream();
            this.m_Bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // Each transmit helper sends to port 11057 and labels the payload with a tag string,
            // so the receiver tells payloads apart by tag rather than by port.
            superTx.Transmit(strDestinationIP, 11057, "ScreenShot", ms.ToArray());
            ms.Close();
        }
        void Function_TransmitReportData(string strDestinationIP)
        {
            byte[] bytes;
            bytes = CVM.Stats.ToBytes();
            // The same Stats bytes are sent here and by Function_TransmitEmailAlertData; only the
            // tag differs.
            superTx.Transmit(strDestinationIP, 11057, "ReportData", bytes);
        }
        void Function_TransmitEmailAlertData(string strDestinationIP)
        {
            byte[] bytes;
            bytes = CVM.Stats.ToBytes();
            superTx.Transmit(strDestinationIP, 11057, "EmailAlertData", bytes);
        }
        void Function_SendPage(string strPagerNumber)
        {
            // The pager number is sent as text in the system default encoding to the main
            // utility's address, not to a caller-supplied destination.
            superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, 11057, "SendPage", System.Text.Encoding.Default.GetBytes(strPagerNumber));
        }

        void SaveNewScreenSaverImage(byte[] NewImageBytes)
        {
            // The payload layout is a 64-byte name field followed by the file content, so the name
            // is read from bytes 0 to 63 and the content from byte 64 on. The name is trimmed and
            // upper-cased before use.
            string strImageName = System.Text.Encoding.Default.GetString(NewImageBytes, 0, 64).Trim().ToUpper();
            try
            {
                // Rejects any name that resolves outside ScrnSavr, such as one using "..\"
                // segments, and quietly drops the image.
                if (!IsPathInsideFolder(CVM.Options.AppPath + "\\ScrnSavr\\", CVM.Options.AppPath + "\\ScrnSavr\\" + strImageName))
                {
                    return;
                }
                System.IO.FileStream oFile;
                oFile = new FileStream(CVM.Options.AppPath + "\\ScrnSavr\\" + strImageName, FileMode.Create);
                oFile.Position = 0;
                // Writes everything after the 64-byte name field; FileMode.Create replaces any
                // existing file of the same name.
                oFile.Write(NewImageBytes, 64, NewImageBytes.Length - 64);
                oFile.Flush();
                oFile.Close();
            }
            catch { }
        }

        /// <summary>
        /// Resolves both paths to full form and requires the target to start with the folder path
        /// plus a trailing backslash, compared case-insensitively. The target must also be strictly
        /// longer than that prefix. For example, folder "C:\App\ScrnSavr\" with target
        /// "C:\App\ScrnSavr\..\X.PNG" resolves to "C:\App\X.PNG" and fails. A target equal to the
        /// folder itself fails the length test. Any exception from path resolution returns false.
        /// </summary>
        private static bool IsPathInsideFolder(string strFolder, string strPath)
        {
            try
            {
                string strBase = Path.GetFullPath(strFolder);
                // Adding the separator stops a sibling folder that shares the prefix, such as
                // "ScrnSavrOld", from passing the StartsWith test.
                if (!strBase.EndsWith("\\"))
                {
                    strBase += "\\";
                }
                string strFull = Path.GetFullPath(strPath);
                return strFull.Length > strBase.Length && strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        void SaveNewCVMVersion(byte[] NewVersionBytes)
        {
            bool bOK = false;
            // The payload is accepted only in two length bands. With lengths of 700,000 bytes,
            // 1,100,000 bytes and 1,200,000 bytes, the first matches the first test and the last
            // matches the second. The middle value matches neither, so nothing happens at all. The
            // single & on bools evaluates both sides but gives the same result as &&.
            if (NewVersionBytes.Length > 647200 & NewVersionBytes.Length < 1000000)
            {
                bOK = true;
            }
            if (NewVersionBytes.Length > 1175600)
            {
                bOK = true;
            }

            if (bOK)
            {
                // Builds a message card and queues it on m_QCard, then redraws, so the loading
                // notice is on screen before the file write and reset start.
                string sTemp = "127.0.0.1:8686                  Message                         " + CVM.Options.Caption_LoadingNewVersion + "\r\n";
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    sTemp += "Debugger active, actual load will not occur.\r\n";
                }
                Byte[] NewCard = System.Text.Encoding.Default.GetBytes(sTemp);
                m_QCard.Add(NewCard);
                CurrentMode.DrawScreen(this);
                // The file name comes from the first 64 bytes, as in SaveNewScreenSaverImage, but
                // here it is only trimmed, not upper-cased.
                string strCVMVersionName = System.Text.Encoding.Default.GetString(NewVersionBytes, 0, 64).Trim();
                // With a debugger attached the notice is shown but no file is written and no reset
                // happens. A name that resolves outside the Applications folder is also skipped.
                if (!System.Diagnostics.Debugger.IsAttached
                    && IsPathInsideFolder(CVM.Options.AppPath + "\\" + "Applications\\", CVM.Options.AppPath + "\\" + "Applications\\" + strCVMVersionName))
                {
                    System.IO.FileStream oFile;
                    oFile = new FileStream(CVM.Options.AppPath + "\\" + "Applications\\" + strCVMVersionName, FileMode.Create);
                    oFile.Position = 0;
                    oFile.Write(NewVersionBytes, 64, NewVersionBytes.Length - 64);
                    oFile.Flush();
                    oFile.Close();
                    // AppToStart.txt is overwritten with the new file name after the build is
                    // fully written. The write has to finish before the reset below, or the
                    // restart would point at an incomplete file.
                    System.IO.StreamWriter sw = File.CreateText(CVM.Options.AppPath + "\\AppToStart.txt");
                    sw.WriteLine(strCVMVersionName);
                    sw.Flush();
                    sw.Close();
                    // Pumps messages once so pending paint work can run before the device resets
                    // or the app closes.
                    Application.DoEvents();
                    if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                    {
                        API_Kernel.SoftReset();
                    }
                    else
                    {
                        // On platforms other than Windows CE, demo mode only closes the
                        // application; otherwise the kernel soft reset is used, the same as on CE.
                        if (CVM.DemoMode)
                        {
                            CVM.Close();
                        }
                        else
                        {
                            API_Kernel.SoftReset();
                        }
                    }
                }
            }
        }

        static string[] GetStorageCardNames()
        {
            ArrayList a_strStorageCard = new ArrayList();
            // Enumerates the directories directly under the filesystem root.
            DirectoryInfo rootDirectory = new DirectoryInfo(@"\");
            FileAttributes fa = 0;
            foreach (DirectoryInfo StorageCardEntry in rootDirectory.GetDirectories())
            {
                // Because the mask fa is zero, (Attributes & 0) == 0 holds for every entry, so
                // every root subdirectory name is added.
                if ((StorageCardEntry.Attributes & fa) == fa)
                {
                    a_strStorageCard.Add(StorageCardEntry.Name);
                }
            }
            return (string[])a_strStorageCard.ToArray(typeof(System.String));
        }

        #endregion

        private void button1_Click(object sender, System.EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ulong ulTotalVirt = 0;
            ulong ulAvailVirt = 0;
            API_Memory.VirtualMemStats(ref ulTotalVirt, ref ulAvailVirt);
            // Shows used virtual memory as (total - available) divided by one million. For
            // example, total 32,000,000 and available 12,000,000 gives "Used 20.00M".
            button2.Text = string.Format("Used {0:#0.00}M", (float)(ulTotalVirt - ulAvailVirt) / 1000000f);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The button text holds the current state: clicking while it reads "Flat" switches the
            // drawing style to gradient and relabels the button, and the other way round.
            if (button3.Text == "Flat")
            {
                button3.Text = "Gradient";
                CVM.Options.DrawStyle = drawStyle.Gradient;
            }
            else
            {
                button3.Text = "Flat";
                CVM.Options.DrawStyle = drawStyle.Flat;
            }
        }
        
        private void ElapsedTimer_Tick(object sender, System.EventArgs e)
        {
            // This toggle is the flash phase that Function_TransmitScreenShot waits on and that
            // the current mode can use when drawing elapsed times.
            m_bFlash = !m_bFlash;

            bool bNoFlash = false;
            // Passes false, so the mode's normal flash handling is not overridden on timer ticks.
            CurrentMode.DrawElapsedTime(this,bNoFlash);
            // Free physical and virtual memory is shown in textBox1 only while a debugger is
            // attached.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                ulong ulTotalPhys = 0;
                ulong ulAvailPhys = 0;
                API_Memory.PhysicalMemStats(ref ulTotalPhys, ref ulAvailPhys);
                ulong ulTotalVirt = 0;
                ulong ulAvailVirt = 0;
                API_Memory.VirtualMemStats(ref ulTotalVirt, ref ulAvailVirt);
                textBox1.Text = "Physical:" + ulAvailPhys.ToString() + "   Virtual:" + ulAvailVirt.ToString();
            }
        }

        private void NetworkDetectionTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled while the adapter query runs and re-enabled at the end, so a
            // slow query cannot overlap the next tick.
            NetworkDetectionTimer.Enabled = false;

            byte[] bytesAdapterInfo = TORNEREL.API_GetMacAddress.GetAdapterInfo();
            int nAdapters = bytesAdapterInfo.Length / 640;

            string s = System.Text.Encoding.Default.GetString(bytesAdapterInfo, 432, 15);
            string strAdapterIP = s.TrimEnd('\0');

            if (strAdapterIP == "0.0.0.0")
            {
                // Only the transition from connected to disconnected is logged, so a long outage
                // produces one log entry, not one per tick.
                if (m_bIsNetworkConnected)
                {
                    m_bIsNetworkConnected = false;

                    if (CVM.PosType == posType.MaitreD_2005)
                    {
                        CVM.Options.NetworkIP = strAdapterIP;
                    }
                    SharedSubs.LogError("Detected Network Outage. Windows reports IP as 0.0.0.0");
                }
            }
            else
            {
                if (!m_bIsNetworkConnected)
                {
                    m_bIsNetworkConnected = true;
                    if (CVM.PosType == posType.MaitreD_2005)  // If the POS was MaitreD and the network saw an outage, we now have a problem
                    {                                         // Since we no longer maintain a socket to MaitreD
                                                              // We need to reset the KDS in order to re-connect
                        if (CVM.Options.NetworkIP == "0.0.0.0")
                        {
                            SharedSubs.LogError("Recovery from Network Outage, Network is now connected. Resetting KDS");
                            API_Kernel.SoftReset();
                        }
                    }
                }
            }

            NetworkDetectionTimer.Enabled = true;
        }

        private void FocusTimer_Tick(object sender, EventArgs e)
        {
            // The tick can arrive after the form is disposed, so nothing is done in that case.
            if (!IsDisposed)
            {
                // Focus monitoring runs only on desktop Windows outside demo mode; on Windows CE
                // or in demo mode the timer turns itself off on its first tick.
                if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                {
                    this.FocusTimer.Enabled = false;
                }
                else
                {
                    if (CVM.DemoMode)
                    {
                        this.FocusTimer.Enabled = false;
                    }
                    else
                    {
                        // GetWindowThreadProcessId returns the thread id of the foreground window,
                        // despite the hWnd name. That id is compared with this UI thread's id to
                        // tell whether another thread owns the foreground.
                        uint hWndfore = API_Focus.GetWindowThreadProcessId(API_Focus.GetForegroundWindow(), IntPtr.Zero);
                        uint thisId = API_Focus.GetCurrentThreadId();

                        if (hWndfore != thisId)
                        {
                            SharedSubs.LogError("MainForm2.FocusMonitor - Focus lost to process " + hWndfore.ToString());
                            // Input is attached to the foreground thread while the window is
                            // raised and shown, then detached again, and the form is activated
                            // last. The attach has to come first for the raise to take effect.
                            API_Focus.AttachThreadInput(hWndfore, thisId, true);
                            API_Focus.BringWindowToTop(this.Handle);
                            API_Focus.ShowWindow(this.Handle, 5);
                            API_Focus.AttachThreadInput(hWndfore, thisId, false);
                            this.Activate();
                            SharedSubs.LogError("MainForm2.FocusMonitor - Focus returned to KDS");
                        }
						else
						{
                            // While focus is held, the NorveNor setting keeps the timer running at
                            // a one-second interval; otherwise the timer stops once focus is
                            // confirmed.
                            if (Custom.NorveNor)
                            {
                                this.FocusTimer.Interval = 1000;
                            }
							else
							{
								this.FocusTimer.Enabled = false;
							}
						}
                    }
                }
            }
        }

        private void MainForm2_Activated(object sender, EventArgs e)
        {
        }

        private void MainForm2_Deactivate(object sender, EventArgs e)
        {
        }

        private void MainForm2_GotFocus(object sender, EventArgs e)
        {
        }

        private void MainForm2_LostFocus(object sender, EventArgs e)
        {
        }

        #region Command Panel
        private void button_CommandPanel1_Click(object sender, EventArgs e)
        {
            // Each command-panel button forwards its configured TouchFunction, so what a button
            // does is set by data rather than by which handler runs.
            TouchPanelPerformFunction(button_CommandPanel1.TouchFunction);
        }

        private void button_CommandPanel2_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel2.TouchFunction);
        }

        private void button_CommandPanel3_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel3.TouchFunction);
        }

        private void button_CommandPanel4_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel4.TouchFunction);
        }

        private void button_CommandPanel5_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel5.TouchFunction);
        }

        private void button_CommandPanel6_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel6.TouchFunction);
        }

        private void button_CommandPanel7_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel7.TouchFunction);
        }

        private void button_CommandPanel8_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel8.TouchFunction);
        }

        private void button_CommandPanel9_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel9.TouchFunction);
        }

        private void button_CommandPanel10_Click(object sender, EventArgs e)
        {
            TouchPanelPerformFunction(button_CommandPanel10.TouchFunction);
        }

        private void TouchPanelPerformFunction(enumTouchFunction func)
        {
            // Any queued message card is released and the screen redrawn before the function runs,
            // so a touch first dismisses a pending message.
            if (m_QCard.Count > 0)
            {
                m_QCard.Release();
                CurrentMode.DrawScreen(this);
            }
            switch (func)
            {
                case enumTouchFunction.None:
                    break;
                case enumTouchFunction.Preview:
                    // Preview and Recall step by one order, or by a full page of NumberOfPanels
                    // when the option is set to ByPage. For example, a mode with 4 panels passes
                    // 4.
                    int nPreview = 1;
                    if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                    {
                        nPreview = CurrentMode.NumberOfPanels;
                    }
                    Function_Preview(nPreview);
                    break;
                case enumTouchFunction.Recall:
                    int nRecall = 1;
                    if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                    {
                        nRecall= CurrentMode.NumberOfPanels;
                    }
                    Function_Recall(nRecall);
                    break;
                case enumTouchFunction.Restore:
                    // Restore runs the touch-specific step first and then the common restore.
                    Function_Restore_Touch();
                    Function_Restore();
                    break;
                case enumTouchFunction.Dashboard:
                    Function_ShowDashboard();
                    break;
                case enumTouchFunction.Bump:
                    Function_TouchBumpSelectedItemsAndOrders();
                    break;
                case enumTouchFunction.Fire:
                    // Fire runs only if production fire or item fire is enabled; otherwise the
                    // touch does nothing beyond releasing the message card.
                    if (CVM.Options.Prod_EnableFire | CVM.Options.EnableItemFire)
                    {
                        Function_TouchFireSelectedItemsAndOrders();
                    }
                    break;
                case enumTouchFunction.Forward:
                    Function_ForwardOrder_Touch();
                    break;
                case enumTouchFunction.Print:
                    Function_PrintOrderChit_Touch();
                    break;
                case enumTouchFunction.Recipe:
                    Function_Recipe_Touch();
                    break;
                case enumTouchFunction.Park:
                    Function_Park_Touch();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Base class for screen modes. Each mode supplies key, mouse, draw and elapsed-time
        /// handling, and inherits the preview and recall counts, the selection flags and the
        /// current index that MainForm2 reads through CurrentMode.
        /// </summary>
        public abstract class ModeTemplate
        {
            public abstract void KeyPress(MainForm2 mainform, KeyFunction func);
            public abstract void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func);
            public abstract void DrawScreen(MainForm2 mainform);
            public abstract void DrawElapsedTime(MainForm2 mainform, bool overrideFlash);
            private int t_nPreviewCount;
            private int t_nRecallCount;
            private bool t_bParkSelected;
            private bool t_bForwardSelected;
            private bool t_bPrintAndBumpSelectedOrder;
            private bool t_bPrintSelectedOrder;
            private bool t_bRecipeSelected;
            private IndexContainer t_CurrentIndex;
            private ScreenMode t_ScreenMode;

            public ModeTemplate()
            {
                this.t_nPreviewCount = 0;
                this.t_nRecallCount = 0;
                this.t_bParkSelected = false;
                this.t_bForwardSelected = false;
                this.t_bPrintAndBumpSelectedOrder = false;
                this.t_bPrintSelectedOrder = false;
                this.t_bRecipeSelected = false;
                this.t_CurrentIndex = new IndexContainer();
            }
            /// <summary>
            /// Restores the same defaults the constructor sets, including a fresh IndexContainer.
            /// ID is not reset, so a mode keeps its ScreenMode across resets.
            /// </summary>
            public virtual void ResetData()
            {
                this.t_nPreviewCount = 0;
                this.t_nRecallCount = 0;
                this.t_bParkSelected = false;
                this.t_bForwardSelected = false;
                this.t_bPrintAndBumpSelectedOrder = false;
                this.t_bPrintSelectedOrder = false;
                this.t_bRecipeSelected = false;
                this.t_CurrentIndex = new IndexContainer();
            }
            public virtual ScreenMode ID
            {
                get { return this.t_ScreenMode; }
                set { this.t_ScreenMode = value; }
            }
            public virtual int PreviewCount
            {
                get { return this.t_nPreviewCount; }
                set { this.t_nPreviewCount = value; }
            }
            public virtual int RecallCount
            {
                get { return this.t_nRecallCount; }
                set { this.t_nRecallCount = value; }
            }
            public virtual bool ParkSelected
            {
                get { return this.t_bParkSelected; }
                set { this.t_bParkSelected = value; }
            }
            public virtual bool ForwardSelected
            {
                get { return this.t_bForwardSelected; }
                set { this.t_bForwardSelected = value; }
            }
            public virtual bool PrintAndBumpSelectedOrder
            {
                get { return this.t_bPrintAndBumpSelectedOrder; }
                set { this.t_bPrintAndBumpSelectedOrder = value; }
            }
            public virtual bool PrintSelectedOrder
            {
                get { return this.t_bPrintSelectedOrder; }
                set { this.t_bPrintSelectedOrder = value; }
            }
            public virtual bool RecipeSelected
            {
                get { return this.t_bRecipeSelected; }
                set { this.t_bRecipeSelected = value; }
            }
            public virtual IndexContainer CurrentIndex
            {
                get { return this.t_CurrentIndex; }
                set { this.t_CurrentIndex = value; }
            }
            /// <summary>
            /// The layout members return 0 or null here, so a mode that does not override them
            /// reports no panels and no order bounds. For example, ByPage preview on such a mode
            /// would pass 0.
            /// </summary>
            public virtual int NumberOfPanels
            {
                get { return (0); }
            }
            public virtual int PanelHeight
            {
                get { return (0); }
            }
            public virtual int PanelWidth
            {
                get { return (0); }
            }
            public virtual Rectangle[] OrderBounds
            {
                get { return (null); }
            }
            public virtual void ReSize()
            {
            }
        }
        /// <summary>
        /// Screen-saver mode. It stands in for the mode stored in PreviousScreenMode, cycles images
        /// from ScrnSavr on the elapsed-time tick, and restores the previous mode on any key, mouse
        /// or redraw.
        /// </summary>
        public class ModeScreenSaverTemplate : ModeTemplate
        {
            private int m_nScreenSaverNumberOfImages = 0;
            /// <summary>
            /// Slot 0 is never filled; names are stored at indexes 1 up to
            /// m_nScreenSaverNumberOfImages.
            /// </summary>
            private string[] m_astrScreenSaverFileNames = new string[11]; // max 10
            private int m_nScreenSaverImageToDisplay = 0;
            private DateTime m_dateScreenSaverLastRotated = DateTime.Now;
            private ModeTemplate m_PrevScreenMode;

            public ModeScreenSaverTemplate()
            {
                // Makes sure the image folder exists before any scan or save uses it.
                if (!Directory.Exists(CVM.Options.AppPath + "\\ScrnSavr\\"))
                {
                    Directory.CreateDirectory(CVM.Options.AppPath + "\\ScrnSavr\\");
                }
            }
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    case KeyFunction.Debug:
                        mainform.Function_Debug();
                        break;

                    case KeyFunction.CloseApp:
                        mainform.Function_CloseApp();
                        break;

                    // Debug and CloseApp are handled directly; any other key leaves the screen
                    // saver.
                    default:
                        SwitchBackToPreviousMode(mainform);
                        break;
                }
            }
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                SwitchBackToPreviousMode(mainform);
            }
            public override void DrawScreen(MainForm2 mainform)
            {
                // A redraw request also leaves the screen saver, so any code path that redraws the
                // current mode returns to the previous screen.
                SwitchBackToPreviousMode(mainform);
            }


            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                // The rotation timeout is raised to at least one second and written back to the
                // options.
                if (CVM.Options.ScreenSaverRotationTimeout < 1)
                    CVM.Options.ScreenSaverRotationTimeout = 1;
                if (DateTime.Now > m_dateScreenSaverLastRotated.AddSeconds(CVM.Options.ScreenSaverRotationTimeout))
                {
                    if (mainform.commandPanel.IsVisible)
                    {
                        mainform.Function_CommandPanel_Off();
                    }

                    ValidateScreenSavers();
                    m_dateScreenSaverLastRotated = DateTime.Now;
                    // The screen is cleared to black when images are disabled or none passed
                    // validation.
                    if (!CVM.Options.ScreenSaverUseImages | m_nScreenSaverNumberOfImages == 0)
                    {
                        mainform.m_Graphics.Clear(Color.Black);
                    }
                    else
                    {
                        // Advances through slots 1 to the image count and wraps. For example, with
                        // 3 images the shown index runs 1, 2, 3, 1.
                        m_nScreenSaverImageToDisplay++;
                        if (m_nScreenSaverImageToDisplay > m_nScreenSaverNumberOfImages) m_nScreenSaverImageToDisplay = 1;
                        try
                        {
                            // A collection is forced before loading the image to free memory; any
                            // load or draw error is swallowed and the screen keeps what it had.
                            System.GC.Collect(); //  To handle the OutOfMemoryException, Since we use a lot of commands on this form, This may need to be done in other places
                            Bitmap ScreenSaverImage = new Bitmap(m_astrScreenSaverFileNames[m_nScreenSaverImageToDisplay]);
                            // The image is stretched to the full size of the form's bitmap
                            // whatever its own size.
                            Rectangle DestRec = new Rectangle(0, 0, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height);
                            Rectangle SourceRec = new Rectangle(0, 0, ScreenSaverImage.Width, ScreenSaverImage.Height);
                            mainform.m_Graphics.DrawImage(ScreenSaverImage, DestRec, SourceRec, GraphicsUnit.Pixel);
                            ScreenSaverImage.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    mainform.Refresh();
                }
            }

            public ModeTemplate PreviousScreenMode
            {
                get { return m_PrevScreenMode; }
                // Setting the previous mode resets the image index to 0 and the last-rotated time
                // to DateTime.MinValue. The first elapsed-time tick afterwards then rotates at
                // once and shows image 1.
                set
                {
                    m_nScreenSaverImageToDisplay = 0;
                    m_dateScreenSaverLastRotated = new DateTime();
                    m_PrevScreenMode = value;
                }
            }

            /// <summary>
            /// Requires PreviousScreenMode to be set before this mode becomes current. The restored
            /// mode is resized before drawing so its layout matches the current form.
            /// </summary>
            void SwitchBackToPreviousMode(MainForm2 mainform)
            {
                if (CVM.Options.Touch_Enable)
                {
                    mainform.Function_CommandPanel_On();
                }
                mainform.CurrentMode = m_PrevScreenMode;
                mainform.CurrentMode.ReSize();
                mainform.CurrentMode.DrawScreen(mainform);
            }

            public void CleanUpScreenSaverFolder()
            {
                string strImageFolder = CVM.Options.AppPath + "\\ScrnSavr\\";
                string strValidFileNames = CVM.Options.ScreenSaverFileNames.ToUpper();
                DirectoryInfo root = new DirectoryInfo(strImageFolder);
                FileInfo[] a_InfoImageFiles = root.GetFiles();
                foreach (FileInfo InfoImageFile in a_InfoImageFiles)
                {
                    // Keeps a file if its upper-cased name appears anywhere in the upper-cased
                    // ScreenSaverFileNames string. This is a substring test, so a name found
                    // inside a longer listed name is kept too.
                    if (!strValidFileNames.Contains(InfoImageFile.Name.ToUpper()))
                    {
                        System.IO.File.Delete(InfoImageFile.FullName);
                    }
                }
            }

            /// <summary>
            /// Rebuilds the list from the configured names on each rotation. Missing files are
            /// skipped. Files with an extension other than PNG, BMP or JPG are deleted, and so are
            /// files of 1,000,000 bytes or more.
            /// </summary>
            void ValidateScreenSavers()
            {
                int i;
                for (i = 0 ; i < m_astrScreenSaverFileNames.Length ; i++)
                {
                    m_astrScreenSaverFileNames[i] = "";
                }
                m_nScreenSaverNumberOfImages = 0;

                string strImageFolder = CVM.Options.AppPath + "\\ScrnSavr\\";

                string[] a_strImageFileNames = CVM.Options.ScreenSaverFileNameArray;
                for (i = 0 ; i < a_strImageFileNames.Length ; i++)
                {
                    if (a_strImageFileNames[i] != "")
                    {
                        if (System.IO.File.Exists(strImageFolder + a_strImageFileNames[i]))
                        {
                            if (a_strImageFileNames[i].ToUpper().EndsWith(".PNG")
                                                                        | a_strImageFileNames[i].ToUpper().EndsWith(".BMP")
                                                                        | a_strImageFileNames[i].ToUpper().EndsWith(".JPG"))
                            {
                                FileInfo InfoImageFile = new FileInfo(strImageFolder + a_strImageFileNames[i]);
                                long lngFileSize = InfoImageFile.Length;
                                if (lngFileSize < 1000000) // Should always be less than a meg
                                {
                                    m_nScreenSaverNumberOfImages++;
                                    // The count is incremented before storing, so the first
                                    // accepted name goes to slot 1, matching the rotation in
                                    // DrawElapsedTime.
                                    m_astrScreenSaverFileNames[m_nScreenSaverNumberOfImages] = strImageFolder + a_strImageFileNames[i];
                                }
                                else
                                {
                                    System.IO.File.Delete(strImageFolder + a_strImageFileNames[i]);
                                }
                            }
                            else  // Why do we have this file in there?
                            {
                                System.IO.File.Delete(strImageFolder + a_strImageFileNames[i]);
                            }
                        }
                    }
                }
            }
        }

        public partial class ModeX1Template : ModeTemplate
        {
            public ModeX1Template()
            {
                // ReSize is called from the constructor, so this mode's override runs once before
                // the mode is first used. The rectangle fields below are not set here.
                ReSize();
            }
            private Rectangle m_rect_MonitorName;
            private Rectangle m_rect_TimeOfDay;
            private Rectangle m_rect_AvgOrderTime;
            private Rectangle m_rect_OrdersWaiting;
            private Rectangle m_rect_HorzLine1;
            private Rectangle m_rect_StaffingLevel;
            private Rectangle[] m_rect_VertLine;
            private Rectangle[] m_rect_OrderBounds;
        }
    }
}
