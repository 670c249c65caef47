using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Diagnostics;


namespace TORNEREL
{
    /// <summary>
    /// This form is the main application form. It includes a
    /// command panel, which can be hidden, and a main graphics area.
    /// </summary>
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        private void ShowOnScreenBumpBox()
        {
            if (m_BB == null)
            {
                m_BB = new BBForm1(Location, Size);
                m_BB.m_panelBB.BBKeypushed +=new PanelBumpBox1.BBKeypushHandler(this.MainForm2_KeyPress);
                m_BB.Show();
            }
            else
            {
                m_BB.Visible = true;
                m_BB.WindowState = FormWindowState.Normal;
            }
        }

        private void Function_TransmitScreenShot(string strDestinationIP)
        {
            while (m_bFlash == false)
            {
                Application.DoEvents();
            }

            System.IO.MemoryStream mStream = new System.IO.MemoryStream();
            m_Bitmap.Save(mStream, System.Drawing.Imaging.ImageFormat.Png);

            superTx.Transmit(strDestinationIP, CONSTANT.PORT_CVMUTILITY, "ScreenShot", mStream.ToArray());

            mStream.Close();
        }

        private void Function_TransmitReportData(string strDestinationIP)
        {
            byte[] myBytes = CVM.Stats.ToBytes();
            superTx.Transmit(strDestinationIP, CONSTANT.PORT_CVMUTILITY, "ReportData", myBytes);
        }

        private void Function_TransmitEmailAlertData(string strDestinationIP)
        {
            byte[] myBytes = CVM.Stats.ToBytes();
            superTx.Transmit(strDestinationIP, CONSTANT.PORT_CVMUTILITY, "EmailAlertData", myBytes);
        }

        private void Function_SendPage(string strPagerNumber)
        {
            superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, CONSTANT.PORT_CVMUTILITY, "SendPage", System.Text.Encoding.Default.GetBytes(strPagerNumber));
        }

        private void SaveNewScreenSaverImage(byte[] NewImageBytes)
        {
            string strImageFileName  = System.Text.Encoding.Default.GetString(NewImageBytes,0,64).Trim().ToUpper();
            try
            {
                if (IsFileInsideFolder(CVM.Options.AppPath + @"\ScrnSavr\", strImageFileName) == false)
                {
                    return;
                }
                System.IO.FileStream MyFile = new System.IO.FileStream(CVM.Options.AppPath + @"\ScrnSavr\" + strImageFileName, System.IO.FileMode.Create);
                MyFile.Position = 0;
                MyFile.Write(NewImageBytes, 64, NewImageBytes.Length - 64);
                MyFile.Flush();
                MyFile.Close();
            }
            catch
            {
            }
        }

        private void SaveNewCVMVersion(byte[] NewVersionBytes)
        {
            bool bValidVersion = false;
            if (NewVersionBytes.Length > 647200 & NewVersionBytes.Length < 1000000)
            {
                bValidVersion = true;
            }
            if (NewVersionBytes.Length > 1175600)
            {
                bValidVersion = true;
            }
            if (bValidVersion == true && IsFileInsideFolder(CVM.Options.AppPath + @"\Applications\", System.Text.Encoding.Default.GetString(NewVersionBytes, 0, 64).Trim()) == false)
            {
                bValidVersion = false;
            }
            if (bValidVersion == true)
            {
                string strMessage = "127.0.0.1:8686                  Message                         " + CVM.Options.Caption_LoadingNewVersion + "\r\n";
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    strMessage += ("Debugger active, actual load will not occur." + "\r\n");
                }
                byte[] MessageBytes = System.Text.Encoding.Default.GetBytes(strMessage);
                m_QCard.Add(MessageBytes);
                CurrentMode.DrawScreen(this);

                string strAppNameToStart = System.Text.Encoding.Default.GetString(NewVersionBytes, 0, 64).Trim();
                if (System.Diagnostics.Debugger.IsAttached == false)
                {
                    System.IO.FileStream MyFile = new System.IO.FileStream(CVM.Options.AppPath + @"\Applications\" + strAppNameToStart, System.IO.FileMode.Create);
                    MyFile.Position = 0;
                    MyFile.Write(NewVersionBytes, 64, NewVersionBytes.Length - 64);
                    MyFile.Flush();
                    MyFile.Close();

                    System.IO.StreamWriter FileToWrite = System.IO.File.CreateText(CVM.Options.AppPath + @"\AppToStart.txt");
                    FileToWrite.WriteLine(strAppNameToStart);
                    FileToWrite.Flush();
                    FileToWrite.Close();

                    Application.DoEvents();


                    if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                    {
                        API_Kernel.SoftReset();
                    }
                    else
                    {
                        if (CVM.DemoMode == true)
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



        private static bool IsFileInsideFolder(string strFolder, string strFileName)
        {
            try
            {
                string strBase = Path.GetFullPath(strFolder);
                if (strBase.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
                {
                    strBase += Path.DirectorySeparatorChar;
                }
                string strFull = Path.GetFullPath(Path.Combine(strBase, strFileName));
                return strFull.Length > strBase.Length && strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private static bool IsPathInsideFolder(string strFolder, string strPath)
        {
            try
            {
                string strBase = Path.GetFullPath(strFolder);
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

        // This routine enumerates the device's mounted directories,

        static string[] GetStorageCardNames()
        {
            // Create a container to store the folder names that
            // we pass to the caller.
            ArrayList oFolders = new ArrayList();

            // This DirectoryInfo is the root directory.
            DirectoryInfo rootDirInfo = new DirectoryInfo("\\");

            // Attribute mask a directory must match.
            FileAttributes compare = 0;

            foreach (DirectoryInfo info in rootDirInfo.GetDirectories())
            {
                // When there is a match, copy the name into the container
                // we use for this.
                if ((info.Attributes & compare) == compare)
                    oFolders.Add(info.Name);
            }

            // Convert our container to a simple string array.
            return (string[])oFolders.ToArray(typeof(string));
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            ulong free = 0;
            ulong total = 0;

            API_Memory.VirtualMemStats(ref free, ref total);

            button2.Text = string.Format("Used {0:#0.00}M", (float)(total - free) / 1000000);
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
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

        //=========================================================================================
        //                                  Events
        //-----------------------------------------------------------------------------------------
        private void ElapsedTimer_Tick(object sender, System.EventArgs e)
        {
            m_bFlash = !m_bFlash;
            bool bOverride = false;
            CurrentMode.DrawElapsedTime(this, bOverride);

            if (System.Diagnostics.Debugger.IsAttached == true)
            {
                ulong ui64free = 0;
                ulong ui64Total = 0;

                API_Memory.PhysicalMemStats(ref ui64free, ref ui64Total);
                ulong ui64frePhysical = ui64Total;
                API_Memory.VirtualMemStats(ref ui64free, ref ui64Total);

                textBox1.Text = "Physical:" + ui64frePhysical.ToString() + "   Virtual:" + ui64Total.ToString();
            }
            //--------
        }

        //========================================================================================
        //                                      Network monitoring
        //-----------------------------------------------------
        /// <summary>
        /// Handler for the NetworkDetectionTimer Tick event. This timer runs on a low 
        /// interval (normal run is 10000 MS).
        /// 
        /// when run, ge the adapter info from the OS, which includes the IP Address.
        /// 
        /// Restart on network detection can be triggered             
        /// 
        /// 
        /// </summary>
        private void NetworkDetectionTimer_Tick(object sender, System.EventArgs e)
        {
            NetworkDetectionTimer.Enabled = false;

            byte[] myArray = API_GetMacAddress.GetAdapterInfo();

            string strIPAddress = myArray.Length == 0 ? "0.0.0.0" : System.Text.Encoding.Default.GetString(myArray, 432, 15).TrimEnd(new char[] { '\0' });

            if (strIPAddress == "0.0.0.0")
            {
                if (m_bIsNetworkConnected == true)
                {
                    m_bIsNetworkConnected = false;
                    CVM.Options.NetworkIP = strIPAddress;
                    SharedSubs.LogError("Detected Network Outage. Windows reports IP as 0.0.0.0");
                }
            }
            else
            {
                if (m_bIsNetworkConnected == false)
                {
                    m_bIsNetworkConnected = true;

                    //ok, we were in an outage now its good
                    if (CVM.Options.NetworkIP == "0.0.0.0")
                    {
                        //we just connected to the network again!!!
                        SharedSubs.LogError("Recovery from Network Outage, Network is now connected. Restart Comms");
                        CVM.DetectCVMs.ClearConnectedDevices();
                        CVM.Options.NetworkIP = strIPAddress;
                        CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());

                        CVM.DetectCVMs.Stop();
                        CVM.DetectCVMs.Start(CONSTANT.PORT_CVM_UDP_DETECTION);
                        CVM.DetectCVMs.SendHello();
                    }
                }
            }

            NetworkDetectionTimer.Enabled = true;
        }

        //================================================================================================
        //                                      Focus Regain
        //------------------------------------------------
        /// <summary>
        /// this routine periodically checks to see if the app is the focus of the OS Windows.
        /// 
        /// If it isnt, the OS focus is set back to the CVM.
        /// </summary>
        private void FocusTimer_Tick(object sender, EventArgs e)
        {
            if (this.IsDisposed == false)
            {
                if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
                {
                    FocusTimer.Enabled = false;
                }
                else
                {
                    if (CVM.DemoMode == true)
                    {
                        FocusTimer.Enabled = false;
                    }
                    else
                    {

                        IntPtr Handle = API_Focus.GetForegroundWindow();

                        uint tidFG = API_Focus.GetWindowThreadProcessId(Handle, System.IntPtr.Zero);
                        uint tidFB = API_Focus.GetCurrentThreadId();
                        if (tidFG != tidFB)
                        {
                            SharedSubs.LogError("MainForm2.FocusMonitor - Focus lost to process " + tidFG.ToString());
                            API_Focus.AttachThreadInput(tidFG, tidFB, true);
                            API_Focus.BringWindowToTop(this.Handle);
                            API_Focus.ShowWindow(this.Handle, 5);
                            API_Focus.AttachThreadInput(tidFG, tidFB, false);

                            this.Activate();

                            SharedSubs.LogError("MainForm2.FocusMonitor - Focus returned to KDS");
                        }
                        else
                        {
                            if (Custom.NorveNor == true)
                            {
                                FocusTimer.Interval = 1000;
                            }
                            else
                            {
                       
                                FocusTimer.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        //=============================================================================================

        #region activation
        private void MainForm2_Activated(object sender, System.EventArgs e)
        {
        }

        private void MainForm2_Deactivate(object sender, System.EventArgs e)
        {
        }

        private void MainForm2_GotFocus(object sender, System.EventArgs e)
        {
        }

        private void MainForm2_LostFocus(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region commandbutton_clicks

        private void button_CommandPanel1_Click(object sender, System.EventArgs e)
        {
            // PREVIEW - #1

            TouchPanelPerformFunction(button_CommandPanel1.TouchFunction);

        }

        private void button_CommandPanel2_Click(object sender, System.EventArgs e)
        {
            // RECALL - #2

            TouchPanelPerformFunction(button_CommandPanel2.TouchFunction);
        }

        private void button_CommandPanel3_Click(object sender, System.EventArgs e)
        {
            // BUMP - #3

            TouchPanelPerformFunction(button_CommandPanel3.TouchFunction);
        }

        private void button_CommandPanel4_Click(object sender, System.EventArgs e)
        {
            // RESTORE - #4

            TouchPanelPerformFunction(button_CommandPanel4.TouchFunction);
        }

        private void button_CommandPanel5_Click(object sender, System.EventArgs e)
        {
            // FIRE - #5

            TouchPanelPerformFunction(button_CommandPanel5.TouchFunction);
        }

        private void button_CommandPanel6_Click(object sender, System.EventArgs e)
        {
            // FORWARD - #6

           TouchPanelPerformFunction(button_CommandPanel6.TouchFunction);
        }

        private void button_CommandPanel7_Click(object sender, System.EventArgs e)
        {
            // PRINT/BUMP - #7

            TouchPanelPerformFunction(button_CommandPanel7.TouchFunction);
        }

        private void button_CommandPanel8_Click(object sender, System.EventArgs e)
        {
            // PRINT - #8

            TouchPanelPerformFunction(button_CommandPanel8.TouchFunction);
        }

        private void button_CommandPanel9_Click(object sender, System.EventArgs e)
        {
            // RECIPE - #9

            TouchPanelPerformFunction(button_CommandPanel9.TouchFunction);
        }

        private void button_CommandPanel10_Click(object sender, System.EventArgs e)
        {
            // PARK - #10

            TouchPanelPerformFunction(button_CommandPanel10.TouchFunction);
        }
        //--------------
        // 2012-11-13 USing the object connected on the TouchFunction gives extreme flexbility
        // on how all this is set. We are moving away from a physically positioned system
        //  to a generic.
        private void TouchPanelPerformFunction(enumTouchFunction func)
        {
            if (m_QCard.Count > 0)
            {
                m_QCard.Release();
                CurrentMode.DrawScreen(this);
            }

            switch (func)
            {
                case enumTouchFunction.None:
                    // nothing
                    break;
                case enumTouchFunction.Preview:
                    int nPreview = 1;
                    if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                    {
                        int nCount = -1;
                        if (IsX1CrunchActive() == false)
                        {
                            nCount = CurrentMode.NumberOfPanels;
                        }
                        else
                        {
                            //count goes from -1 to max
                            nCount = CurrentMode.CurrentIndex.Count + 1;
                        }

                        nPreview = nCount;
                    }
                    Function_Preview(nPreview);
                    break;
                case enumTouchFunction.Recall:
                    int nRecall = 1;
                    if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                    {
                        int nCount = -1;
                        if (IsX1CrunchActive() == false)
                        {
                            nCount = CurrentMode.NumberOfPanels;
                        }
                        else
                        {
                            //count goes from -1 to max
                            nCount = CurrentMode.CurrentIndex.Count + 1;
                        }

                        nRecall = nCount;
                    }
                    Function_Recall(nRecall);
                    break;
                case enumTouchFunction.Restore:
                    Function_Restore_Touch();
                    Function_Restore();
                    break;
                case enumTouchFunction.Dashboard:
                    Function_ShowDashboard();
                    break;
                case enumTouchFunction.Bump:
                    // BUMP
                    Function_TouchBumpSelectedItemsAndOrders();
                    break;
                case enumTouchFunction.Fire:
                    if (CVM.Options.EnableFire == true)
                    {
                        Function_TouchFireSelectedItemsAndOrders();
                    }
                    break;
                case enumTouchFunction.Forward:
                    Function_ForwardOrder_Touch();
                    break;
                case enumTouchFunction.PrintBump:
                    if(CVM.Options.PrintChitOnBump == false)
                    {
                        Function_PrintOrderChit_Touch(false);
                    }
                    Function_TouchBumpSelectedItemsAndOrders();
                    break;
                case enumTouchFunction.Print:
                   Function_PrintOrderChit_Touch(true);  //print and dont bump
                    break;
                case enumTouchFunction.Recipe:
                    Function_Recipe_Touch();
                    break;
                case enumTouchFunction.Park:
                    Function_Park_Touch();
                    break;
                case enumTouchFunction.X1:
                    CurrentMode.KeyPress(this, KeyFunction.ModeX1);
                    break;
                case enumTouchFunction.X2:
                    CurrentMode.KeyPress(this, KeyFunction.ModeX2);
                    break;
                case enumTouchFunction.Split:
                    CurrentMode.KeyPress(this, KeyFunction.ModeSplit);
                    break;
                case enumTouchFunction.Summary:
                    CurrentMode.KeyPress(this, KeyFunction.ModeSummary);
                    break;
                case enumTouchFunction.Manager:
                    CurrentMode.KeyPress(this, KeyFunction.ModeNotification);
                    break;
                case enumTouchFunction.ItemView:
                    CurrentMode.KeyPress(this, KeyFunction.ModeItemView);
                    break;

            } //end of switch


        } //end of function


        #endregion

        #region EnclosedClasses
        // =========================================================================
        // *** MODE TEMPLATE ***

        /// <summary>
        /// All modes in the app derive from this template. The ScreenSaver is not a true
        /// derivative, I started this way to make the screensaver true but ultimately 
        /// there were too many differences.
        /// </summary>
        public abstract class ModeTemplate
        {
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
                t_nPreviewCount = 0;
                t_nRecallCount = 0;
                t_bParkSelected = false;
                t_bForwardSelected = false;
                t_bPrintAndBumpSelectedOrder = false; //2012-11-26
                t_bPrintSelectedOrder = false; //2012-11-26
                t_bRecipeSelected = false;

                // The CurrentIndex container stores the data needed to locate a particular
                // item order. In split mode, for example, it includes the tab number and
                // panel number.
                t_CurrentIndex = new IndexContainer();
            }

            /// <summary>
            /// Called whenever the main form has a keypress event, so that it can route the
            /// keypress to the current mode for processing.
            /// </summary>
            public abstract void KeyPress(MainForm2 mainform, KeyFunction func);

            /// <summary>
            /// Key 2 - Mouse Interface Support. Uses same enum as keypress.
            /// 
            /// 
            /// 
            /// 
            /// 
            /// </summary>
            public abstract void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func);


            /// <summary>
            /// (pure virtual) Calls all graphics primitives to draw the screen.
            /// </summary>
            public abstract void DrawScreen(MainForm2 mainform);

            /// <summary>
            /// Called by the ElapsedTimer event handler, used to draw orders in flashing mode
            /// (stale), and to draw a timecode in red after stale time passes.
            /// </summary>
            public abstract void DrawElapsedTime(MainForm2 mainform, bool overrideFlash);


            /// <summary>
            /// When cleaning up a mode, or initializing it, this allows
            /// the destructor to be called.
            /// </summary>
            public virtual void ResetData()
            {
                t_nPreviewCount = 0;
                t_nRecallCount = 0;
                t_bParkSelected = false;
                t_bForwardSelected = false;
                t_bPrintAndBumpSelectedOrder = false; //2012-11-26
                t_bPrintSelectedOrder = false; //2012-11-26
                t_bRecipeSelected = false;
                t_CurrentIndex = new IndexContainer();
            }

            /// <summary>
            /// Get/Set
            /// Used to track which mode the app is in so we can switch
            /// back to it after exiting from screensaver.
            /// </summary>
            public virtual ScreenMode ID
            {
                get
                { return t_ScreenMode; }
                set
                { t_ScreenMode = value; }
            }


            /// <summary>
            /// Get/Set
            /// When the count is above zero, the array is filled in
            /// with the data that would allow any order to be previewed.
            /// </summary>
            public virtual int PreviewCount
            {
                get
                { return t_nPreviewCount; }
                set
                { t_nPreviewCount = value; }
            }

            /// <summary>
            /// Use to recall bumped orders.
            /// </summary>
            public virtual int RecallCount
            {
                get
                { return t_nRecallCount; }
                set
                { t_nRecallCount = value; }
            }

            /// <summary>
            /// Get/Set
            /// </summary>
            public virtual bool ParkSelected
            {
                get
                { return t_bParkSelected; }
                set
                { t_bParkSelected = value; }
            }

            /// <summary>
            /// Get/Set
            /// </summary>
            public virtual bool ForwardSelected
            {
                get
                { return t_bForwardSelected; }
                set
                { t_bForwardSelected = value; }
            }

            /// <summary>
            /// Get/Set
            /// </summary>
            public virtual bool PrintAndBumpSelectedOrder //2012-11-26
            {
                get
                { return t_bPrintAndBumpSelectedOrder; }
                set
                { t_bPrintAndBumpSelectedOrder = value; }
            }

            /// <summary>
            /// Get/Set
            /// </summary>
            public virtual bool PrintSelectedOrder //2012-11-26
            {
                get
                { return t_bPrintSelectedOrder; }
                set
                { t_bPrintSelectedOrder = value; }
            }


            /// <summary>
            /// Get/Set
            /// </summary>
            public virtual bool RecipeSelected
            {
                get
                { return t_bRecipeSelected; }
                set
                { t_bRecipeSelected = value; }
            }

            /// <summary>
            /// Get/Set
            /// Functions that are triggered after the data is built can
            /// leave a class object that stores all the indexes required
            /// to find an order.
            /// 
            /// Initialized in the constructor.
            /// </summary>
            public  virtual IndexContainer CurrentIndex
            {
                get
                { return t_CurrentIndex; }
                set
                { t_CurrentIndex = value; }
            }

            /// <summary>
            /// We need to be able to know about the different modes
            /// and what data they keep. These functions allow access to what is
            /// normally protected about that data.
            /// </summary>
            public  virtual int NumberOfPanels
            {
                get
                { return 0; }
            }

            /// <summary>
            /// This data is readonly and can only be set by a resize
            /// event request.
            /// </summary>
            public  virtual int PanelHeight
            {
                get
                { return 0; }
            }

            /// <summary>
            /// This data is readonly and can only be set by a resize
            /// event request.
            /// </summary>
            public  virtual int PanelWidth
            {
                get
                { return 0; }
            }

            /// <summary>
            /// This data is readonly and can only be set by a resize
            /// event request.
            /// </summary>
            public  virtual Rectangle[] OrderBounds
            {
                get
                { return null; }
            }


            /// <summary>
            /// Mode calls this function to recalc its positioning.
            /// </summary>
            public virtual void ReSize()
            {

            }
        }

        // ==========================================================================
        // *** SCREEN SAVER MODE ***

        /// <summary>
        /// This mode shows one picture at a time, and rotates through
        /// all pictures on the rotation interval.
        /// 
        /// When pictures are too big, it scales them to fit the screen size.
        /// </summary>
        public class ModeScreenSaverTemplate : ModeTemplate
        {
            // Initialize the bitmap rotation intervals:
            public ModeScreenSaverTemplate()
            {
                m_nScreenSaverNumberOfImages = 0;
                m_astrScreenSaverFileNames = new string[11];
                m_nScreenSaverImageToDisplay = 0;
                m_dateScreenSaverLastRotated = DateTime.Now;

                if (System.IO.Directory.Exists(CVM.Options.AppPath + @"\ScrnSavr\") == false)
                {
                    System.IO.Directory.CreateDirectory(CVM.Options.AppPath + @"\ScrnSavr\");
                }
            } //public ModeScreenSaverTemplate()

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


                    default:
                        //any key returns to previous mode
                        SwitchBackToPreviousMode(mainform);
                        break;
                } //end of switch
            }

            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                SwitchBackToPreviousMode(mainform);
            }

            public override void DrawScreen(MainForm2 mainform)
            {
                SwitchBackToPreviousMode(mainform);
            }

            /// <summary>
            /// Handles events from the main app timer (1 second). When using images
            /// this function causes an image
            /// to be fetched from the list of file names, and it is drawn to the bitmap.
            /// The time interval is user configurable.
            /// 
            /// The Screen Saver uses one timer to draw the full screen, so the
            /// overheads using a full screen image are comparable to GDI drawing
            /// operations required to "erase" a screen using graphics commands.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                DateTime currentSSTime = DateTime.Now;

                if (CVM.Options.ScreenSaverRotationTimeout < 1) CVM.Options.ScreenSaverRotationTimeout = 1;

                if (currentSSTime > m_dateScreenSaverLastRotated.AddSeconds(CVM.Options.ScreenSaverRotationTimeout))
                {
                    // This could be the first time the command panel has been
                    // dismissed, or keys could be pressed. Either way we want
                    // it off.
                    if (mainform.commandPanel.IsVisible)
                    {
                        mainform.Function_CommandPanel_Off();
                    }

                    // The validation routine rebuilds the array of file names
                    // for the current bitmaps selected in KitchenManager.
                    ValidateScreenSavers();

                    // Move the rotation timeout pivot to current time:
                    m_dateScreenSaverLastRotated = currentSSTime;

                    // If there are no bitmaps to draw, just draw black on screen:
                    if (CVM.Options.ScreenSaverUseImages == false || m_nScreenSaverNumberOfImages == 0)
                    {
                        mainform.m_Graphics.Clear(Color.Black);
                    }
                    else
                    {
                        // Increment the image present in the file array:
                        m_nScreenSaverImageToDisplay++;

                        // Adjust image index if we are at the end of the array:
                        if (m_nScreenSaverImageToDisplay > m_nScreenSaverNumberOfImages)
                        {
                            m_nScreenSaverImageToDisplay = 1;
                        }

                        // Finally, create a bitmap from the indicated file name,
                        // and draw it on the main bitmap - this drawing will
                        // perform image resize on the image where appropriate.

                        try
                        {
                            GC.Collect(); //we were running low on memory when drawing the image so we do this to free things up

                            Bitmap NewBitmap = new Bitmap(m_astrScreenSaverFileNames[m_nScreenSaverImageToDisplay]);

                            Rectangle rectDest = new Rectangle(0, 0, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height);
                            Rectangle rectSource = new Rectangle(0, 0, NewBitmap.Width, NewBitmap.Height);
                            mainform.m_Graphics.DrawImage(NewBitmap, rectDest, rectSource, GraphicsUnit.Pixel);

                            NewBitmap.Dispose();
                        }
                        catch (Exception e)
                        {
                            SharedSubs.LogError("Screen Saver, error drawing image - " + e.ToString());
                        }
                    } //end of else for screensaver bitmap


                    mainform.Refresh();
                }   //end of rotation timer test
            } //end of DrawElapsedTime function

            /// <summary>
            /// this property allows the PreviousScreenMode
            /// to be set.
            /// 
            /// </summary>
            /// <value></value>
            /// <returns></returns>
            /// <remarks></remarks>
            public ModeTemplate PreviousScreenMode
            {
                get { return m_PrevScreenMode; }
                set
                {
                    m_nScreenSaverImageToDisplay = 0;
                    m_dateScreenSaverLastRotated = new DateTime();
                    m_PrevScreenMode = value;
                }
            }

            // ============================================================
            // **** Private Subs *****

            /// <summary>
            /// Reverts to the last mode used before the screensaver interrupt occured.
            /// </summary>
            private void SwitchBackToPreviousMode(MainForm2 mainform)
            {
                if (CVM.Options.Touch_Enable == true)
                {
                    mainform.Function_CommandPanel_On();
                }
                mainform.CurrentMode = m_PrevScreenMode;
                mainform.CurrentMode.ReSize();
                mainform.CurrentMode.DrawScreen(mainform);
            }

            public void CleanUpScreenSaverFolder()
            {
                string strRootFolder = CVM.Options.AppPath + @"\ScrnSavr\";
                string strScreenSaverFileNames = CVM.Options.ScreenSaverFileNames.ToUpper();

                DirectoryInfo dirRoot = new DirectoryInfo(strRootFolder);
                foreach (FileInfo FileToCheck in dirRoot.GetFiles())
                {
                    if (strScreenSaverFileNames.Contains(FileToCheck.Name.ToUpper()) == false)
                    {
                        File.Delete(FileToCheck.FullName);
                    }
                }
            }

            /// <summary>
            /// This function reads the text set in CVMOptions.Screensaver, and then
            /// cross checks against the disk image to make sure the screen saver
            /// file can be displayed.
            /// </summary>
            private void ValidateScreenSavers()
            {
                int i;
                for (i = 0; i < m_astrScreenSaverFileNames.Length; i++)
                {
                    m_astrScreenSaverFileNames[i] = "";
                }

                m_nScreenSaverNumberOfImages = 0;


                string strScreenSaverPath = CVM.Options.AppPath + @"\ScrnSavr\";
                string[] strScreenSaver = CVM.Options.ScreenSaverFileNameArray;


                for (i = 0; i < strScreenSaver.Length; i++)
                {
                    if (strScreenSaver[i] != "")
                    {
                        if (File.Exists(strScreenSaverPath + strScreenSaver[i]) == true)
                        {
                            if (strScreenSaver[i].ToUpper().EndsWith(".PNG") | strScreenSaver[i].ToUpper().EndsWith(".BMP") | strScreenSaver[i].ToUpper().EndsWith(".JPG"))
                            {
                                long FileSize = new FileInfo(strScreenSaverPath + strScreenSaver[i]).Length;

                                if (FileSize < 1000000) //less than one megabyte?
                                {
                                    m_nScreenSaverNumberOfImages++;
                                    m_astrScreenSaverFileNames[m_nScreenSaverNumberOfImages] = strScreenSaverPath + strScreenSaver[i];
                                }
                                else
                                {
                                    File.Delete(strScreenSaverPath + strScreenSaver[i]);
                                }
                            }
                            else
                            {
                                File.Delete(strScreenSaverPath + strScreenSaver[i]);
                            }
                        }
                    } //end of currentstring being checked for validity
                } //end of loop testing each filename

               
            } //end of ValidateScreenSavers sub for screen saver


            #region ModeScreenSaver_Data

            // Screen Saver Data
            private int m_nScreenSaverNumberOfImages;
            private string[] m_astrScreenSaverFileNames;
            private int m_nScreenSaverImageToDisplay;
            private DateTime m_dateScreenSaverLastRotated;

            // used in all modes, when one is required to store where we were
            // when entering Screen Saver:
            private ModeTemplate m_PrevScreenMode;

            #endregion

        } //end of ModeScreenSaverTemplate


        /// <summary>
        /// This mode shows one order panel in each column, up to the number of columns
        /// that fit on screen during a row's time horizon.
        /// </summary>
        /// 

        // ==========================================================
        // ***** MODE X1 *****
        //

        //THIS IS THE TYPICAL MODE!
        //
        //A SINGLE X VALUE IS A SINGLE MODE
        //
        public partial class ModeX1Template : ModeTemplate
        {


            #region x1datamembers
            // Row/Column count -all modes use this to track screen positions
            // To allow simple math to determine screen locations for non-standard
            // screen sizes (140 px height, for example), a temp row count
            // is used, that is larger than a standard screen. This allows us
            // to determine how much larger the full screen is vs a standard screen.


            // The following rectangles are viewing areas for objects
            // that exist during normal operations.
            // For x1 mode, each item represents a cell
            private Rectangle m_rect_MonitorName;
            private Rectangle m_rect_TimeOfDay;
            private Rectangle m_rect_AvgOrderTime;
            private Rectangle m_rect_OrdersWaiting;
            private Rectangle m_rect_HorzLine1;
            private Rectangle m_rect_StaffingLevel;
            private Rectangle[] m_rect_VertLine;
            private Rectangle[] m_rect_OrderBounds;
            private Rectangle m_rect_SummaryBounds;

            // These fields track summary screen information
            private Sum_Subs.SumArray SummaryArray;
            private int SummaryBoxIndex;

            /// <summary>
            /// Constructor
            /// </summary>
            public ModeX1Template()
            {
                ReSize();  //set initial size

                SummaryArray = Sum_Subs.SummaryArray; //On initial run, Sum_Subs will be initalized outside the form, we cant use a CTOR.
                SummaryBoxIndex = 0;


            }

            #endregion

        }




    } //end of MainForm2

    #endregion


} //end of namespace
