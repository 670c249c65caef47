/*
 * Runs the dashboard form's lifecycle and its main menu. It shows, activates, positions, closes
 * and paints the form, and it routes key presses and menu clicks to whichever panel is on screen.
 * The field m_CurrentlyDisplayedPanel drives the panels: each menu button toggles it, optionally
 * behind a password, DashBoardForm_SetPanelVisibleStatus turns it into panel visibility, and
 * SendButtonPushToAppropriatePanel uses it to pick a key handler. Activated snapshots the screen
 * mode and volume option once per showing, and Closing compares and applies them after saving
 * options, announcing the unit and sending redirect and volume commands to connected devices.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        /// <summary>
        /// Hides every panel and then shows only the one named by m_CurrentlyDisplayedPanel, so at
        /// most one panel is visible at a time. With None, every panel stays hidden and the main
        /// menu is all that shows. Each click handler and the VisibleChanged handler call this
        /// after changing or keeping the current panel.
        /// </summary>
        private void DashBoardForm_SetPanelVisibleStatus()
        {
            // Reset to true on every call because only the Option case turns it off, so leaving
            // the Option panel turns form-level key handling back on.
            KeyPreview = true;
            ReportPanel.Visible = false;
            ReDirPanel.Visible = false;
            NewDestPanel.Visible = false; 
            ModePanel.Visible = false;
            FontPanel.Visible = false;
            OrderPanel.Visible = false;
            BumpBoxPanel.Visible = false;
            OptionPanel.Visible = false;
            Panel8.Visible = false;

            // An enum value not listed here leaves all panels hidden, the same result as None.
            switch (m_CurrentlyDisplayedPanel)
            {
                case enumDashPanels.Report:
                    ReportPanel.Visible = true; ;
                    break;
                case enumDashPanels.ReDir:
                    ReDirPanel.Visible = true; ;
                    break;
                case enumDashPanels.Mode:
                    ModePanel.Visible = true; ;
                    break;
                case enumDashPanels.Font:
                    FontPanel.Visible = true; ;
                    break;
                case enumDashPanels.Order:
                    OrderPanel.Visible = true; ;
                    break;
                case enumDashPanels.BumpBox:
                    BumpBoxPanel.Visible = true;
                    break;
                case enumDashPanels.Option:
                    KeyPreview = false; //disable form keyhandling so mulitple key presses aren't fired on touch point
                    OptionPanel.Visible = true;
                    break;
                case enumDashPanels.Panel8:
                    Panel8.Visible = true;
                    break;
                case enumDashPanels.None:
                    break;

            }
        }



        /// <summary>
        /// Runs on both show and hide, so whatever is re-read on show has to be restored here
        /// rather than in Load, which runs only once.
        /// </summary>
        private void DashBoardForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Re-applies the panel that was current when the form was last hidden, so
                // reopening the dashboard returns to that panel.
                DashBoardForm_SetPanelVisibleStatus();
                // Reloads the local redirect copy from the redirect table on each show, so edits
                // start from current data and are sent back by Closing.
                ReDirPanel_SetLocalReDirFromReDirTable();
            }
            else
            {
                // Clearing the flag on hide makes the next Activated after a re-show take fresh
                // copies of the screen mode and volume setting.
                m_bSeededSinceShown = false;
            }
        }

        // Set once the mode and volume copies are taken for the current showing of the form.
        private bool m_bSeededSinceShown = false;

        /// <summary>
        /// Activated fires each time the form regains focus, for example after a password or
        /// message box closes, so the seeding block is guarded to run once per showing. Re-seeding
        /// later would overwrite the mode snapshot with a value the user may just have changed, the
        /// comparison in Closing would then find them equal, and the mode switch would be skipped.
        /// </summary>
        private void DashBoardForm_Activated(object sender, EventArgs e)
        {
            if (!m_bSeededSinceShown)
            {
                m_bSeededSinceShown = true;
                //Remember screen mode so it can be reset after dash form closes
                m_DefaultModeOnEnteringPgmScreen = CVM.Options.DefaultScreenMode;

                // m_bTempLowVolume is the working volume choice while the form is open; its value
                // at close picks which volume command is broadcast. The button caption is set to
                // match it.
                m_bTempLowVolume = CVM.Options.LowVolume;
                if (m_bTempLowVolume)
                {
                    ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeLow;
                }
                else
                {
                    ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeHigh;
                }
            }

            // The mouse is hidden unless the show-pointer option is on or the option tab control
            // is visible; ShowCursor(true) is then called in every case.
            if (!(CVM.Options.ShowMousePointer || OptionPanel_TabControl.Visible)) API_SetCursorPos.HideMouse();
            API_SetCursorPos.ShowCursor(true);
        }


        /// <summary>
        /// Restores cursor visibility to the configured option only when deactivation comes from
        /// the form being hidden, not when a child dialog takes focus while the form stays visible.
        /// </summary>
        private void DashBoardForm_Deactivate(object sender, EventArgs e)
        {

            if (!Visible)
            {
                API_SetCursorPos.ShowCursor(CVM.Options.ShowMousePointer);
            }

        }


        /// <summary>
        /// An 800x600 screen puts the form at the origin; any other size centres it on a point
        /// scaled from an 800x600 layout onto MainForm's client area. The size test reads
        /// CVM.CVMScreenBounds, while the scaling reads MainForm.ClientRectangle.
        /// </summary>
        private void DashBoardForm_Load(object sender, EventArgs e)
        {
            //Return this form to where it's expecting to be
            if (CVM.CVMScreenBounds.Width== 800 && CVM.CVMScreenBounds.Height==600)
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                // Scales the point (415, 313) of the 800x600 layout to the client size and
                // subtracts half the form size; the int cast truncates. Example: client 1024x768
                // with a 500x400 form gives Left = X + 531 - 250 = X + 281 (415*1024/800 = 531.2)
                // and Top = Y + 400 - 200 = Y + 200 (313*768/600 = 400.64).
                this.Left = MainForm.Location.X + (((int)((415  * (decimal)MainForm.ClientRectangle.Width) / 800)) - (this.Width / 2));
                this.Top = MainForm.Location.Y + (((int)((313 * (decimal)MainForm.ClientRectangle.Height) / 600)) - (this.Height / 2));
            }

            // Only the left and top edges are clamped, so a form wider than its scaled offset
            // starts at 0 instead of off screen; the right and bottom edges are not checked.
            if (this.Left < 0) this.Left = 0;
            if (this.Top < 0) this.Top = 0;

        }

        /// <summary>
        /// Whether the close is cancelled depends on the platform and a system metric, but the form
        /// is hidden and the whole commit sequence below runs either way. The order is: hide, save
        /// options, announce, switch mode and refresh, send redirects, then send the volume
        /// command.
        /// </summary>
        private void DashBoardForm_Closing(object sender, CancelEventArgs e)
        {
			int value;

            // On Windows CE the close is always cancelled, so the form object survives hidden and
            // can be shown again.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                e.Cancel = true;
            }
            else
            {
                // Off Windows CE, the close goes ahead only when GetSystemMetrics(8192) returns a
                // positive value; zero or a negative value cancels it.
                value = API_SystemMetrics.GetSystemMetrics(8192);
                if (value > 0)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }

            // Hiding first fires VisibleChanged, which clears m_bSeededSinceShown so the next
            // showing re-seeds mode and volume; Deactivate also sees the form as hidden.
            Visible = false;

            // Options are written to disk through their byte form on every close, whether or not
            // anything was changed.
            CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());

            // Rebuilds the response packet and then sends a hello on every close.
            CVM.DetectCVMs.BuildResponsePacket();
            CVM.DetectCVMs.SendHello();

            try
            {
                // Switches screen mode only when the default mode differs from the snapshot taken
                // in Activated for this showing.
                if (m_DefaultModeOnEnteringPgmScreen != CVM.Options.DefaultScreenMode)
                {
                    MainForm.Function_SwitchTo(CVM.Options.DefaultScreenMode);
                }

                // RefreshAll runs whether or not the mode was switched.
                MainForm.RefreshAll();
            }
            catch
            {
                // Any exception from the switch or refresh is swallowed and sets e.Cancel to
                // false, so the close goes ahead even on Windows CE. The redirect and volume steps
                // below still run.
                e.Cancel = false;
            }
	        // Sends the local redirect array that was loaded on show and edited while the form was
	        // open.
	        CVM.ReDirTable.SendReDir(LocalReDirArray);

            // The command text is chosen from m_bTempLowVolume and encoded with Encoding.Default,
            // the system's ANSI code page on .NET Framework.
            string sBuffer = "SetVolumeLevelHigh";
            if (m_bTempLowVolume) sBuffer = "SetVolumeLevelLow";

            byte[] bBuffer = System.Text.Encoding.Default.GetBytes(sBuffer);

            // The loop starts at index 1, so element 0 of ConnectedDevices never receives the
            // command. Every later entry marked Connected gets it at its IP on PORT_CVMDEVICE.
            for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
            {
                if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                {
                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", bBuffer);
                }
            }
        }

        /// <summary>
        /// The bitmap OnPaint tiles across the client area. It must be non-null before the form
        /// first paints, because a TextureBrush cannot be built from null.
        /// </summary>
        public Bitmap GradientBitmap 
        {
            get
            {
                return m_GradientBitmap;
            }
            set
            {
                m_GradientBitmap = value;
            }
        }

        /// <summary>
        /// Paints the gradient over the whole client area, then draws a right-aligned three-line
        /// header: a product description, host name and IP, and the version.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            TextureBrush tb = new TextureBrush(m_GradientBitmap);
            g.FillRectangle(tb, this.ClientRectangle);
            // The brush is disposed as soon as the fill is done; the bitmap it wraps stays owned
            // by m_GradientBitmap.
            tb.Dispose();

            string sValue = System.Net.Dns.GetHostName() + " - " + CVM.Options.NetworkIP;
            string sDescription = "";
            // The description prefix depends on PosType; Generic001 and any unlisted type get no
            // prefix.
            switch (CVM.PosType)
            {
                case posType.MaitreD_2005:
                    sDescription = "Maitre'D ";
                    break;

                case posType.Sharp_UDP:
                    sDescription = "Sharp ";
                    break;

                case posType.Generic001:
                    sDescription = "";
                    break;

                case posType.TELBEVEX_Serial:
                    sDescription = "TELBEVEX Serial ";
                    break;

                default:
                    sDescription = "";
                    break;
            }
            sDescription = sDescription + "KDS " + CVM.Options.Caption_Utility_By + " Velmerix";

            // The header box width is the widest of the three strings, each measured in the font
            // it is drawn with (8pt, 11pt and 8pt bold).
            int iMaxWidth = 0;
            SizeF sz = g.MeasureString(sValue, new Font(CVM.Options.FontName, 8f, FontStyle.Bold));
            iMaxWidth = (int)sz.Width;

            sz = g.MeasureString(sDescription, new Font(CVM.Options.FontName, 11f, FontStyle.Bold));
            if (sz.Width > iMaxWidth) iMaxWidth = (int)sz.Width;

            sz = g.MeasureString(CVM.Options.Version, new Font(CVM.Options.FontName, 8f, FontStyle.Bold));
            if (sz.Width > iMaxWidth) iMaxWidth = (int)sz.Width;

            // The box is right-anchored: its X is 790 minus the widest width and its width is that
            // plus 10, so its right edge is always at 800. Example: a widest string of 200 gives X
            // = 590 and width 210. The three lines reuse it at Y 5, 22 and 35.
            Rectangle rDescription = new Rectangle(790 - iMaxWidth, 5, iMaxWidth + 10, 30);

            Drawing.DrawText(g, sDescription, new Font(CVM.Options.FontName, 11f, FontStyle.Bold), c_DashButtonText, rDescription, Drawing.TextAlignment.TopLeft);

            rDescription.Y = 22;
            Drawing.DrawText(g, sValue, new Font(CVM.Options.FontName, 8f, FontStyle.Bold), c_DashButtonText,
                rDescription, Drawing.TextAlignment.TopLeft);

            rDescription.Y = 35;
            string sTemp = "";
            // On Windows CE the version line gets a "CE: " prefix.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                sTemp = "CE: ";
            }
            Drawing.DrawText(g, sTemp + CVM.Options.Version, new Font(CVM.Options.FontName, 8f, FontStyle.Bold), c_DashButtonText,
                rDescription, Drawing.TextAlignment.TopLeft);

            g = null;
        }

        /// <summary>
        /// Left empty so the default background erase is skipped; OnPaint's full-area fill paints
        /// every pixel once per paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// KeyDown and KeyUp both go to the same dispatcher, passing bKeyDown here and bKeyUp from
        /// KeyUp, so a handler can draw a button pressed and then released.
        /// </summary>
        private void DashBoardForm_KeyDown(object sender, KeyEventArgs e)
        {

            //Kill the key press or else it will trigger a computer key when the back form is showing
            e.Handled = true;
            //So can check what else might have been triggered before transmitting key
            SendButtonPushToAppropriatePanel(e,bKeyDown);
        }

        /// <summary>
        /// KeyPress is only swallowed; no panel dispatch happens for it.
        /// </summary>
        private void DashBoardForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            //  Kill the key press or else it will trigger a computer key when the back form is showing
            e.Handled = true;
        }

        /// <summary>
        /// Mirrors KeyDown with the other key state, which is what lets a pressed button be drawn
        /// back up.
        /// </summary>
        private void DashBoardForm_KeyUp(object sender, KeyEventArgs e)
        {
            //Kill the key press or else it will trigger a computer key when the back form is showing
            e.Handled = true;
            //So can check what else might have been triggered before transmitting key
            SendButtonPushToAppropriatePanel(e,bKeyUp);
        }

        /// <summary>
        /// Sends button push to the correct function depending on what panel is showing.
        /// </summary>
        private void SendButtonPushToAppropriatePanel(KeyEventArgs e, bool bKeyState)
        {
            
            // KeyboardManager maps the raw key to a KeyFunction. Null means the key is unmapped,
            // and it is dropped here after the callers have already marked it handled.
            KeyFunction keyFunc = CVM.KeyboardManager.GetKeyFunction(e);

            if (keyFunc == KeyFunction.Null)
            {
                return;
            }
            // Dispatch follows the current panel; None and any unlisted value go to the main menu
            // handler.
            switch (m_CurrentlyDisplayedPanel)
            {
                case enumDashPanels.Report:
                    ReportPanel_HandleButtonPush(keyFunc, bKeyState);
                    break;

                case enumDashPanels.ReDir:
                    ReDirPanel_HandleButtonPush(keyFunc, bKeyState);
                    break;

                case enumDashPanels.Mode:
                    ModePanel_HandleButtonPush(keyFunc, bKeyState);
                    break;

                case enumDashPanels.Font:
                    FontPanel_HandleButtonPush(keyFunc, bKeyState);
                    break;

                case enumDashPanels.Order:
                    OrderPanel_HandleButtonPush(keyFunc, bKeyState);
                    break;

                case enumDashPanels.BumpBox:
                    BumpBoxPanel_HandleButtonPush(keyFunc, bKeyState);
                    break;

                case enumDashPanels.Option:
                    OptionPanel_HandleButtonPush(keyFunc, bKeyState);
                    break;

                case enumDashPanels.Panel8:
                    Panel8_HandleButtonPush(keyFunc, bKeyState);
                    break;

                default:
                    MainMenu_HandleButtonPush(keyFunc, bKeyState);
                    break;
            }


        }


        /// <summary>
        /// Handles the visual and internal behavior of the button push
        /// </summary>
        void MainMenu_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {    
            // Most keys only change how the matching button is drawn; no Click is raised from
            // here. Park maps to the calibrate button and Restore to the close button. Bump7 is
            // the exception: it draws nothing and, when its button is enabled and the state is
            // false, shows a message box.
            switch (keyFunc)
            {
                case KeyFunction.Bump1:
                    MainMenu_Button1.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump2:
                    MainMenu_Button2.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump3:
                    MainMenu_Button3.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump4:
                    MainMenu_Button4.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump5:
                    MainMenu_Button5.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump6:
                    MainMenu_Button6.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump7:
                    if (MainMenu_Button7.Enabled && !bKeyState)
                    {
                        // The shared message box in CVM.CVMMessageBox is created on first use and
                        // recreated if it has been disposed; the calibration error path uses the
                        // same pattern.
                        if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed == true)
                        {
                            CVM.CVMMessageBox = new MessageBoxForm();
                        }
                        CVM.CVMMessageBox.ShowMessage(CVM.Options.Caption_DashOption_Label, CVM.Options.Caption_KeyboardAndMouse, 125, this);
                    }
                    break;
                case KeyFunction.Bump8:
                    MainMenu_Button8.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Park:
                    MainMenu_ButtonCalibrateTouch.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Restore:
                    MainMenu_ButtonClose.extDrawPushedButton(bKeyState);
                    break;

            }

        }

        /// <summary>
        /// Clears the pressed look on each of the nine menu buttons, invalidating only those that
        /// were pressed so unchanged buttons are not repainted. The close button is not included.
        /// </summary>
        private void ResetButtonsOnMainMenu()
        {
            if (MainMenu_Button1.ButtonPressed)
            {
                MainMenu_Button1.ButtonPressed = false;
                MainMenu_Button1.Invalidate();

            }

            if (MainMenu_Button2.ButtonPressed)
            {
                MainMenu_Button2.ButtonPressed = false;
                MainMenu_Button2.Invalidate();

            }

            if (MainMenu_Button3.ButtonPressed)
            {
                MainMenu_Button3.ButtonPressed = false;
                MainMenu_Button3.Invalidate();

            }

            if (MainMenu_Button4.ButtonPressed)
            {
                MainMenu_Button4.ButtonPressed = false;
                MainMenu_Button4.Invalidate();

            }

            if (MainMenu_Button5.ButtonPressed)
            {
                MainMenu_Button5.ButtonPressed = false;
                MainMenu_Button5.Invalidate();

            }

            if (MainMenu_Button6.ButtonPressed)
            {
                MainMenu_Button6.ButtonPressed = false;
                MainMenu_Button6.Invalidate();

            }

            if (MainMenu_Button7.ButtonPressed)
            {
                MainMenu_Button7.ButtonPressed = false;
                MainMenu_Button7.Invalidate();

            }

            if (MainMenu_Button8.ButtonPressed)
            {
                MainMenu_Button8.ButtonPressed = false;
                MainMenu_Button8.Invalidate();

            }

            if (MainMenu_ButtonCalibrateTouch.ButtonPressed)
            {
                MainMenu_ButtonCalibrateTouch.ButtonPressed = false;
                MainMenu_ButtonCalibrateTouch.Invalidate();

            }
        }

        /// <summary>
        /// Toggles the Report panel. If Report is already showing, the click selects None.
        /// Otherwise, if a password is required and InputPassword returns false, the current panel,
        /// possibly a different one, is left unchanged. Visibility is then re-applied and the menu
        /// buttons are reset on every path.
        /// </summary>
        private void MainMenu_Button1_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel != enumDashPanels.Report)
            {
                if (CVM.Options.DashPanel1RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size))
                        m_CurrentlyDisplayedPanel = enumDashPanels.Report;
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Report;
                }
            }
            else
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }

            DashBoardForm_SetPanelVisibleStatus();
            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle as button 1, for the ReDir panel, gated by DashPanel2RequirePassword.
        /// </summary>
        private void MainMenu_Button2_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel != enumDashPanels.ReDir)
            {
                if (CVM.Options.DashPanel2RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size))
                        m_CurrentlyDisplayedPanel = enumDashPanels.ReDir;
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.ReDir;
                }
            }
            else
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }

            DashBoardForm_SetPanelVisibleStatus();
            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle as button 1, for the Mode panel, gated by DashPanel3RequirePassword.
        /// </summary>
        private void MainMenu_Button3_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel != enumDashPanels.Mode)
            {
                if (CVM.Options.DashPanel3RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size))
                        m_CurrentlyDisplayedPanel = enumDashPanels.Mode;
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Mode;
                }
            }
            else
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }

            DashBoardForm_SetPanelVisibleStatus();
            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle as button 1, for the Font panel, gated by DashPanel4RequirePassword.
        /// </summary>
        private void MainMenu_Button4_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel != enumDashPanels.Font)
            {
                if (CVM.Options.DashPanel4RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size))
                        m_CurrentlyDisplayedPanel = enumDashPanels.Font;
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Font;
                }
            }
            else
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }

            DashBoardForm_SetPanelVisibleStatus();
            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle as button 1, for the Order panel, gated by DashPanel5RequirePassword.
        /// </summary>
        private void MainMenu_Button5_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel != enumDashPanels.Order)
            {
                if (CVM.Options.DashPanel5RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size))
                        m_CurrentlyDisplayedPanel = enumDashPanels.Order;

                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Order;
                }
            }
            else
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }

            DashBoardForm_SetPanelVisibleStatus();
            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle as button 1, for the BumpBox panel, gated by DashPanel6RequirePassword.
        /// </summary>
        private void MainMenu_Button6_Click(object sender, EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel != enumDashPanels.BumpBox)
            {
                if (CVM.Options.DashPanel6RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size))
                        m_CurrentlyDisplayedPanel = enumDashPanels.BumpBox;
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.BumpBox; ;
                }
            }
            else
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }

            DashBoardForm_SetPanelVisibleStatus();
            ResetButtonsOnMainMenu();
        }

		/// <summary>
		/// Same toggle as button 1, for the Option panel; selecting it also turns KeyPreview off
		/// through DashBoardForm_SetPanelVisibleStatus.
		/// </summary>
		private void MainMenu_Button7_Click(object sender, EventArgs e)
		{
            if (m_CurrentlyDisplayedPanel != enumDashPanels.Option)
            {
                if (CVM.Options.DashPanel7RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size))
                        m_CurrentlyDisplayedPanel = enumDashPanels.Option;
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Option;
                }
            }
            else
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }

            DashBoardForm_SetPanelVisibleStatus();
            ResetButtonsOnMainMenu();
		}

        private void MainMenu_Button8_Click(object sender, EventArgs e)
        {
            // With Custom.Custom_RalteLor set, button 8 opens no panel. It clears average item
            // info and closes the dashboard, which runs the full save-and-broadcast close
            // sequence.
            if (Custom.Custom_RalteLor)
            {
                CVM.AverageOrderTimes.ClearAverageItemInfo();
                ResetButtonsOnMainMenu();
                // Close runs DashBoardForm_Closing, so the options are saved and commands are sent
                // just as with the close button.
                this.Close();
            }
            else
            {

                // Without that flag, button 8 uses the same toggle as button 1, for Panel8, gated
                // by DashPanel8RequirePassword.
                if (m_CurrentlyDisplayedPanel != enumDashPanels.Panel8)
                {
                    if (CVM.Options.DashPanel8RequirePassword == true)
                    {
                        if (PasswordForm.InputPassword(this, this.Location, this.Size))
                            m_CurrentlyDisplayedPanel = enumDashPanels.Panel8;
                    }
                    else
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.Panel8;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.None;
                }

                DashBoardForm_SetPanelVisibleStatus();
                ResetButtonsOnMainMenu();
            }

        }

        /// <summary>
        /// Runs the external calibration program and waits for it. When a password is required and
        /// InputPassword returns false, nothing runs, but the buttons are still reset.
        /// </summary>
        private void MainMenu_ButtonCalibrateTouch_Click(object sender, EventArgs e)
        {
            bool bRun = true;



            if (CVM.Options.DashCalibrationRequirePassword == true)
            {
                bRun = PasswordForm.InputPassword(this, this.Location, this.Size);
            }

            if (bRun)
            {
                System.Diagnostics.Process process = null;

                try
                {
                    // Starts CalibratePath with no arguments. Process.Start can return null when
                    // no new process is started, and then the wait and the registry save are
                    // skipped.
                    process = System.Diagnostics.Process.Start(CVM.Options.CalibratePath, "");

                    if (process != null)
                    {
                        int id = process.Id;
                        // Looks the process up again by id and pumps window messages until it
                        // exits, so this handler does not return until calibration ends while the
                        // form keeps repainting.
                        System.Diagnostics.Process process2 = System.Diagnostics.Process.GetProcessById(id);

                        do
                        {
                            System.Windows.Forms.Application.DoEvents();

                        } while (process2.HasExited == false);

                        // Saves the registry only after the calibration process has exited; any
                        // exception skips it.
                        API_Registry.SaveRegistry();
                    }
                }
                catch
                {
                    // Any failure in starting, looking up or waiting on the process lands here and
                    // shows an error that names the configured path.
                    if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed == true)
                    {
                        CVM.CVMMessageBox = new MessageBoxForm();
                    }

                    CVM.CVMMessageBox.ShowMessage("Error", "Unable to start the touch screen calibration \r\napplication " + CVM.Options.CalibratePath + "\r\n\r\nPress Restore.", 125, this);
                }
            }

            ResetButtonsOnMainMenu();
        }

        private void MainMenu_ButtonClose_Click(object sender, EventArgs e)
        {
            // Close runs DashBoardForm_Closing, which decides from the platform and system metric
            // whether the form is only hidden.
            this.Close();
        }
        #region Reports
        /// <summary>
        /// Redraws the report panel for m_CurrentlyDisplayedReport. Text reports show the text box
        /// and print button, regenerate the report text on every paint and scroll to its end. Graph
        /// reports hide both and draw into a fixed 400x275 area at (200, 50). Any other value shows
        /// only the title.
        /// </summary>
        private void ReportPanel_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            string sTitle = CVM.Options.Caption_DashReport_Report_Label;
            double[,] dbValues;
            List<string> sYAxisValues;
            switch (m_CurrentlyDisplayedReport)
            {
                case enumDashReports.TextOverUnder:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report1_Label;
                    // The report text is regenerated on every paint, so each repaint shows current
                    // statistics and resets the scroll position.
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.OverUnder);
                    // Placing the caret at the text end before ScrollToCaret brings the last lines
                    // into view.
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    // Draws the scroll captions just above and below the text box on the panel's
                    // graphics.
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.TextByRevenue:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report2_Label;
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.Revenue);
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.TextByMode:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report3_Label;
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.Mode);
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.TextByTransaction:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report4_Label;
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.Transaction);
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.GraphSpeed:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report5_Label;
                    // GenerateGraphData returns the value grid and fills sYAxisValues through the
                    // out parameter; both go straight to DrawLineGraph.
                    dbValues = CVM.Stats.GenerateGraphData(graphDataFormat.ServiceSpeed, graphDataFilter.ByRevenue, out sYAxisValues);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), dbValues, sYAxisValues, graphDataFormat.ServiceSpeed, 4);
                    break;
                case enumDashReports.GraphCount:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report6_Label;
                    dbValues = CVM.Stats.GenerateGraphData(graphDataFormat.Count, graphDataFilter.ByRevenue, out sYAxisValues);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), dbValues, sYAxisValues, graphDataFormat.Count, 4);
                    break;
                case enumDashReports.GraphSales:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report7_Label;
                    dbValues = CVM.Stats.GenerateGraphData(graphDataFormat.Sales, graphDataFilter.ByRevenue, out sYAxisValues);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), dbValues, sYAxisValues, graphDataFormat.Sales, 4);
                    break;

                case enumDashReports.GraphCheckAverage:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = sTitle + " - " + CVM.Options.Caption_DashReport_Report8_Label;
                    dbValues = CVM.Stats.GenerateGraphData(graphDataFormat.TicketAverage, graphDataFilter.ByRevenue, out sYAxisValues);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), dbValues, sYAxisValues, graphDataFormat.TicketAverage, 4);
                    break;
                default:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    // No report selected: the title is shown alone, with no text box, print button
                    // or graph.
                    ReportPanel_Label.Text = sTitle;
                    break;
            }

            dbValues = null;
            sYAxisValues = null;
            // The label is invalidated because its text may have changed during this paint.
            ReportPanel_Label.Invalidate();
        }

        /// <summary>
        /// Draws the scroll-up caption right-aligned just above the text box and the scroll-down
        /// caption right-aligned just below it. Example: a box at X 100 with width 300 and a
        /// caption 60 wide puts the caption at X 340, so it ends at the box's right edge 400.
        /// </summary>
        private void DrawTextBoxLabels(Graphics g, Rectangle rectTextBox)
        {
            Font f = new Font(ReportPanel_Label.Font.Name, 8f, FontStyle.Regular);
            SolidBrush brTextColor = new SolidBrush(c_DashButtonText);
            string sLabel = CVM.Options.Caption_DashReport_ScrollUp;
            int width = (int)(g.MeasureString(sLabel, f).Width);
            int height = (int)g.MeasureString(sLabel, f).Height;
            // The Y is the box top minus the measured caption height, so the caption's bottom
            // touches the box's top edge.
            g.DrawString(sLabel, f, brTextColor, rectTextBox.X + rectTextBox.Width - width, rectTextBox.Y - height);

            sLabel = CVM.Options.Caption_DashReport_ScrollDown;
            width = (int)(g.MeasureString(sLabel, f).Width);
            height = (int)g.MeasureString(sLabel, f).Height;
            // The Y is the box's Bottom, so this caption starts right under the box.
            g.DrawString(sLabel, f, brTextColor, rectTextBox.X + rectTextBox.Width - width, rectTextBox.Bottom);

        }
    #endregion
    }
}
