/*
 * Runs the dashboard form: it shows one option panel at a time, routes keyboard input to whichever
 * panel is shown, paints the background and identity text, and writes changes back to the wider
 * CVM state when the form closes. A single field, m_CurrentlyDisplayedPanel, ties this together.
 * The menu button handlers toggle it, DashBoardForm_SetPanelVisibleStatus turns it into panel
 * visibility, and SendButtonPushToAppropriatePanel uses it to pick the handler for each key down
 * and key up. Activated snapshots the screen mode and volume setting. Closing saves the options,
 * sends a hello, compares and applies the snapshot, and sends back the redirection table that
 * VisibleChanged loaded on show. The report panel regenerates its text or graph on every repaint.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Media;

namespace TORNEREL
{
	public partial class DashBoardForm : System.Windows.Forms.Form
	{

        #region "DashBoardForm_SetPanelVisibleStatus"

        /// <summary>
        /// Hides every panel first and then shows at most the one named by
        /// m_CurrentlyDisplayedPanel, so after each call one panel or none is visible. KeyPreview
        /// is reset to true on every call so the form sees keys before its child controls. Only the
        /// Option case turns it off, which lets the option panel's own controls receive keystrokes
        /// directly. NewDestPanel is hidden here and no case ever shows it.
        /// </summary>
        private void DashBoardForm_SetPanelVisibleStatus()
        {
            // default
            this.KeyPreview = true;

            // ReportPanel
            ReportPanel.Visible = false;
            // ReDirPanel
            ReDirPanel.Visible = false;
            // Destinations panel
            NewDestPanel.Visible = false;
            // ModePanel
            ModePanel.Visible = false;
            // FontPanel
            FontPanel.Visible = false;
            // OrderPanel
            OrderPanel.Visible = false;
            // BumpBox
            BumpBoxPanel.Visible = false;
            // Options
            OptionPanel.Visible = false;

            // UTILITY THREE
            Panel8.Visible = false;

            // None, or any value without a case, leaves all panels hidden; key input then goes to
            // the main menu handler.
            switch (m_CurrentlyDisplayedPanel)
            {
                case enumDashPanels.Report:
                    ReportPanel.Visible = true;
                    break;
                case enumDashPanels.ReDir:
                    ReDirPanel.Visible = true;
                    break;
                case enumDashPanels.Mode:
                    ModePanel.Visible = true;
                    break;
                case enumDashPanels.Font:
                    FontPanel.Visible = true;
                    break;
                case enumDashPanels.Order:
                    OrderPanel.Visible = true;
                    break;
                case enumDashPanels.BumpBox:
                    BumpBoxPanel.Visible = true;
                    break;
                case enumDashPanels.Option:
                    this.KeyPreview = false;
                    OptionPanel.Visible = true;
                    break;
                case enumDashPanels.Panel8:
                    Panel8.Visible = true;
                    break;
                case enumDashPanels.None:
                    break;
            }

        }
        #endregion

        /// <summary>
        /// Runs on both show and hide, but only the show path acts. Reapplying the panel state
        /// restores whichever panel was selected when the form was last hidden. Reloading
        /// LocalReDirArray from the redirection table gives the ReDir panel the current table,
        /// which Closing later sends back.
        /// </summary>
        private void DashBoardForm_VisibleChanged(object sender, EventArgs e)
        {
            
            if (Visible == true)
            {
                // move panels to where they should be
                DashBoardForm_SetPanelVisibleStatus();

                // refresh redir destinations
                ReDirPanel_SetLocalReDirFromReDirTable();
            }
        }

        #region "DashBoardForm_Activated"
        /// <summary>
        /// Captures the starting state each time the form gains focus. Closing compares the stored
        /// screen mode against the current option to decide whether MainForm must switch modes.
        /// m_bTempLowVolume is a working copy, and its value at close time picks the volume command
        /// sent to devices.
        /// </summary>
        private void DashBoardForm_Activated(object sender, System.EventArgs e)
        {
            // store the current mode if it is changed then change the CVM
            m_DefaultModeOnEnteringPgmScreen = CVM.Options.DefaultScreenMode;

            m_bTempLowVolume = CVM.Options.LowVolume;
            //Update the volume control button. Should have the opposite value of the real volume setting
            if (m_bTempLowVolume == true)
            {
                ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeLow;
            }
            else
            {
                ReDirPanel_ButtonVolume.Text = CVM.Options.Caption_DashReDir_VolumeHigh;
            }

            // The pointer is hidden only when the options turn it off and the option tab control
            // is not visible.
            if (CVM.Options.ShowMousePointer == false)
            {
                if (OptionPanel_TabControl.Visible == false)
                {
                    API_SetCursorPos.HideMouse();
                }
            }

            // This call runs after the branch above whatever its outcome.
            API_SetCursorPos.ShowCursor(true);

        }
        #endregion

        /// <summary>
        /// Activation can be lost while the form is still on screen; only once it is hidden is the
        /// cursor set back to the configured pointer option.
        /// </summary>
        private void DashBoardForm_Deactivate(object sender, System.EventArgs e)
        {
            if (!Visible)
            {
                API_SetCursorPos.ShowCursor(CVM.Options.ShowMousePointer);
            }
        }

        #region "Form Standard Events"

        /// <summary>
        /// Positions the form once on load. On an exact 800 by 600 CVM screen it is pinned to the
        /// origin. Otherwise its centre is placed at a fixed proportion of MainForm's client area,
        /// offset by MainForm's location.
        /// </summary>
        private void DashBoardForm_Load(object sender, System.EventArgs e)
        {
            //Don't need to look at the Width - x values are enough to figure out the resolution
            if ((CVM.CVMScreenBounds.Width == 800) && (CVM.CVMScreenBounds.Height == 600))
            {
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                // the way we do this, the dash location is referenced to the CVM monitor location.
                this.Left = MainForm.Location.X + (MainForm.ClientRectangle.Width * 415/800) - this.Width / 2;
                // Multiplying before dividing keeps integer precision. For a 1024 by 768 client
                // area at (0, 0), the centre lands at x = 1024*415/800 = 531 and y = 768*313/600 =
                // 400, so a 400 by 300 form gets Left 331 and Top 250.
                this.Top = MainForm.Location.Y + (MainForm.ClientRectangle.Height * 313/600) - this.Height / 2;
            }

            // lets not allow the form to get pushed off the top left of the screen
            if (this.Left < 0)
                this.Left = 0;
            // The clamp guards only the top and left edges; nothing limits the right or bottom.
            if (this.Top < 0)
                this.Top = 0;

        }

        /// <summary>
        /// Runs on every close request: it saves and broadcasts the dashboard's changes and decides
        /// whether the form really closes or is only hidden. Cancel = true keeps the form object
        /// alive for the next visit, while Visible = false takes it off screen in either case.
        /// </summary>
        private void DashBoardForm_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            int retVal;

            //On a CE Device, set back to a cancel state
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                // On Windows CE the close is cancelled at this point, so the form is only hidden
                // unless the catch below resets Cancel.
                e.Cancel = true;
            }
            else
            {
                //See if we are on an Android
                retVal = API_SystemMetrics.GetSystemMetrics(8192);
                // A positive metric lets the close go ahead; zero or a negative value cancels it,
                // so the form is only hidden.
                if (retVal > 0)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }

            //We always stop in some form when closing
            this.Visible = false;

            //Save the options
            CVM.Options.SaveOptionsToDisk(CVM.Options.ToBytes());

            //Send Hello to update VEs with changes
            CVM.DetectCVMs.BuildResponsePacket();
            CVM.DetectCVMs.SendHello();

            // Any exception from switching modes or refreshing MainForm is swallowed here. In that
            // case Cancel is forced to false, so the form truly closes even on a platform where it
            // would otherwise only be hidden.
            try
            {
                //Update mode in CVM
                if (m_DefaultModeOnEnteringPgmScreen != CVM.Options.DefaultScreenMode)
                {
                    // m_DefaultModeOnEnteringPgmScreen holds the mode captured at the last
                    // activation, so the switch happens only when the option differs from it now.
                    MainForm.Function_SwitchTo(CVM.Options.DefaultScreenMode);
                }

                // RefreshAll runs whether or not the mode was switched.
                MainForm.RefreshAll();
            }
            catch
            {
                e.Cancel = false;
            }

            //Save off ReDir table
            CVM.ReDirTable.SendReDir(LocalReDirArray);

            //Update volume
            string szCommand = "SetVolumeLevelHigh";
            // m_bTempLowVolume is the copy taken at the last activation; its value now picks one
            // of the two command strings. The chosen string is sent as bytes in the system default
            // encoding.
            if (m_bTempLowVolume == true) { szCommand = "SetVolumeLevelLow"; }
            byte[] commandData = System.Text.Encoding.Default.GetBytes(szCommand);

            // The loop starts at index 1, so entry 0 of ConnectedDevices is left out. Each later
            // entry receives the command on port 11058 with the CVMCommand type, but only if it is
            // marked connected.
            for (int i=1; i<CVM.DetectCVMs.ConnectedDevices.Length; i++)
            {
                if (CVM.DetectCVMs.ConnectedDevices[i].Connected == true)
                {
                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, 11058, "CVMCommand", commandData);
                }
            }

        }

        /// <summary>
        /// Holds the bitmap that OnPaint tiles across the whole client area; the getter and setter
        /// pass the field through unchanged.
        /// </summary>
        public Bitmap GradientBitmap
        {
            get { return m_GradientBitmap; }
            set { m_GradientBitmap = value; }
        }

        /// <summary>
        /// Paints the tiled background, then a right-aligned block of three text lines near the
        /// top. The lines are the product line with its POS-type prefix, the host name with the
        /// network IP, and the version string from the options.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            
            // The brush tiles m_GradientBitmap over the full client rectangle, so
            // OnPaintBackground can skip erasing without leaving unpainted areas.
            TextureBrush tb = new TextureBrush(m_GradientBitmap);
            g.FillRectangle(tb, this.ClientRectangle);
            tb.Dispose();

            //Version string
            string strTemp = Dns.GetHostName() + " - " + CVM.Options.NetworkIP;
            string strVersion = "";
            // The POS type alone chooses the prefix. Generic001 and any unlisted type add none, so
            // the line then begins directly with the fixed text and the By caption.
            switch (CVM.PosType)
            {
                case posType.MaitreD_2005:
                    strVersion = "Maitre'D ";
                    break;
                case posType.Sharp_UDP:
                    strVersion = "Sharp ";
                    break;
                case posType.Generic001:
                    strVersion = "";
                    break;
                case posType.TELBEVEX_Serial:
                    strVersion = "TELBEVEX Serial ";
                    break;
                default:
                    strVersion = "";
                    break;
            }
            strVersion = strVersion + "KDS " + CVM.Options.Caption_Utility_By + " Velmerix";

            //Determine the length of the string and create a rectangle just big enough to contain the text.  
            //Select the greatest value from the three strings and 
            //create a square big enough to hold all the strings. Draw the rectangle in the top right corner

            int iLength = 0;
            // iLength ends up as the widest of the three strings, each measured in the font it is
            // drawn in: 8 point for the host line and the version, 11 point for the product line.
            SizeF tsize = g.MeasureString(strTemp, new Font(CVM.Options.FontName, 8f, FontStyle.Bold));
            iLength = (int)tsize.Width;

            tsize = g.MeasureString(strVersion, new Font(CVM.Options.FontName, 11f, FontStyle.Bold));
            if (tsize.Width > iLength) { iLength = (int)tsize.Width; }

            tsize = g.MeasureString(CVM.Options.Version, new Font(CVM.Options.FontName, 8f, FontStyle.Bold));
            if (tsize.Width > iLength) { iLength = (int)tsize.Width; }

            // All three rectangles share x = 790 - iLength and width iLength + 10, so their right
            // edge is always at 800 and the block grows leftward. A widest string of 150 pixels
            // gives x = 640 and width 160. The top edges step down at 5, 22 and 35.
            Rectangle r1 = new Rectangle(790 - iLength, 5, iLength + 10, 30);
            Drawing.DrawText(g, strVersion, new Font(CVM.Options.FontName, 11f, FontStyle.Bold), c_DashButtonText, r1, Drawing.TextAlignment.TopLeft);

            r1 = new Rectangle(790 - iLength, 22, iLength + 10, 30);
            Drawing.DrawText(g, strTemp, new Font(CVM.Options.FontName, 8f, FontStyle.Bold), c_DashButtonText, r1, Drawing.TextAlignment.TopLeft);

            r1 = new Rectangle(790 - iLength, 35, iLength + 10, 30);
            Drawing.DrawText(g, CVM.Options.Version, new Font(CVM.Options.FontName, 8f, FontStyle.Bold), c_DashButtonText, r1, Drawing.TextAlignment.TopLeft);

            g = null;
        }

        /// <summary>
        /// With this empty, Windows Forms does not erase the background before OnPaint; no erase is
        /// needed because OnPaint fills the whole client rectangle.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            //Call nothing to avoid flickers!
        }

        #endregion
        #region "Form Key Handling"

        /// <summary>
        /// Marks every key handled and forwards it to the shown panel with the key-down flag. KeyUp
        /// sends the same key with the key-up flag, so panels see each key as a press followed by a
        /// release.
        /// </summary>
        private void DashBoardForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;
            SendButtonPushToAppropriatePanel(e, bKeyDown);
            
        }

        private void DashBoardForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character events are marked handled and otherwise ignored; the panels act only on
            // KeyDown and KeyUp.
            e.Handled = true;
        }

        private void DashBoardForm_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;
            SendButtonPushToAppropriatePanel(e, bKeyUp);
        }

        #endregion
        #region "SendButtonPushToAppropriatePanel"

        /// <summary>
        /// Turns a raw key into a KeyFunction through the keyboard manager. It then hands the
        /// function, with its down/up flag, to the handler of the panel named by
        /// m_CurrentlyDisplayedPanel. Keys that map to KeyFunction.Null stop here. When no panel is
        /// shown the main menu handles the key.
        /// </summary>
        private void SendButtonPushToAppropriatePanel(System.Windows.Forms.KeyEventArgs e, bool bKeyState)
        {
            KeyFunction keyFunc = CVM.KeyboardManager.GetKeyFunction(e);
            if (keyFunc == KeyFunction.Null) { return; }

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
        #endregion
        #region "MainMenu_HandleButtonPush"

        /// <summary>
        /// Mirrors the bump keys onto the main menu buttons. Most keys draw their button pushed or
        /// released according to bKeyState; Park maps to the calibrate button and Restore to the
        /// close button. Keys with no case are ignored.
        /// </summary>
        private void MainMenu_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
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
                    // Bump7 draws no button. On key release, and only while its button is enabled,
                    // it shows the keyboard-and-mouse help message. A new message box is created
                    // first if none exists or the last one was disposed.
                    if (MainMenu_Button7.Enabled == true)
                    {
                        if (bKeyState == false)
                        {
                            if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed)
                            {
                                //Information on how to use the system
                                CVM.CVMMessageBox = new MessageBoxForm();
                            }
                            CVM.CVMMessageBox.ShowMessage(CVM.Options.Caption_DashOption_Label, CVM.Options.Caption_KeyboardAndMouse, 125, this);
                        }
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
        /// Clears the pressed state of the eight numbered buttons and the calibrate button. Only
        /// buttons that were pressed are invalidated, so unchanged ones are not repainted. The
        /// close button is not in this list.
        /// </summary>
        private void ResetButtonsOnMainMenu()
        {
            if (MainMenu_Button1.ButtonPressed == true) {MainMenu_Button1.ButtonPressed = false;MainMenu_Button1.Invalidate();}
            if (MainMenu_Button2.ButtonPressed == true) {MainMenu_Button2.ButtonPressed = false;MainMenu_Button2.Invalidate();}
            if (MainMenu_Button3.ButtonPressed == true) {MainMenu_Button3.ButtonPressed = false;MainMenu_Button3.Invalidate();}
            if (MainMenu_Button4.ButtonPressed == true) {MainMenu_Button4.ButtonPressed = false;MainMenu_Button4.Invalidate();}
            if (MainMenu_Button5.ButtonPressed == true) {MainMenu_Button5.ButtonPressed = false;MainMenu_Button5.Invalidate();}
            if (MainMenu_Button6.ButtonPressed == true) {MainMenu_Button6.ButtonPressed = false;MainMenu_Button6.Invalidate();}
            if (MainMenu_Button7.ButtonPressed == true) {MainMenu_Button7.ButtonPressed = false;MainMenu_Button7.Invalidate();}
            if (MainMenu_Button8.ButtonPressed == true) {MainMenu_Button8.ButtonPressed = false;MainMenu_Button8.Invalidate();}
            if (MainMenu_ButtonCalibrateTouch.ButtonPressed == true) {MainMenu_ButtonCalibrateTouch.ButtonPressed = false;MainMenu_ButtonCalibrateTouch.Invalidate();}
        }

        #endregion
        #region "MainMenu_Button_Click"

        /// <summary>
        /// Toggles the report panel. If it is already shown, the dashboard returns to None;
        /// otherwise the panel opens, after a password prompt when DashPanel1RequirePassword is
        /// set. A failed prompt leaves m_CurrentlyDisplayedPanel unchanged, so the previous panel
        /// stays shown. Visibility is reapplied and the menu buttons are reset in every outcome.
        /// </summary>
        private void MainMenu_Button1_Click(object sender, System.EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel == enumDashPanels.Report)
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }
            else
            {
                if (CVM.Options.DashPanel1RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.Report;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Report;
                }
            }
            DashBoardForm_SetPanelVisibleStatus();

            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle as Button1, applied to the ReDir panel and gated by
        /// DashPanel2RequirePassword.
        /// </summary>
        private void MainMenu_Button2_Click(object sender, System.EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel == enumDashPanels.ReDir)
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }
            else
            {
                if (CVM.Options.DashPanel2RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.ReDir;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.ReDir;
                }
            }
            DashBoardForm_SetPanelVisibleStatus();

            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle, applied to the Mode panel and gated by DashPanel3RequirePassword.
        /// </summary>
        private void MainMenu_Button3_Click(object sender, System.EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel == enumDashPanels.Mode)
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }
            else
            {
                if (CVM.Options.DashPanel3RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.Mode;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Mode;
                }
            }
            DashBoardForm_SetPanelVisibleStatus();

            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle, applied to the Font panel and gated by DashPanel4RequirePassword.
        /// </summary>
        private void MainMenu_Button4_Click(object sender, System.EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel == enumDashPanels.Font)
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }
            else
            {
                if (CVM.Options.DashPanel4RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.Font;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Font;
                }
            }
            DashBoardForm_SetPanelVisibleStatus();

            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle, applied to the Order panel and gated by DashPanel5RequirePassword.
        /// </summary>
        private void MainMenu_Button5_Click(object sender, System.EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel == enumDashPanels.Order)
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }
            else
            {
                if (CVM.Options.DashPanel5RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.Order;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Order;
                }
            }
            DashBoardForm_SetPanelVisibleStatus();

            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle, applied to the BumpBox panel and gated by DashPanel6RequirePassword.
        /// </summary>
        private void MainMenu_Button6_Click(object sender, System.EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel == enumDashPanels.BumpBox)
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }
            else
            {
                if (CVM.Options.DashPanel6RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.BumpBox;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.BumpBox;
                }
            }
            DashBoardForm_SetPanelVisibleStatus();

            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Same toggle, applied to the Option panel. Opening it also turns KeyPreview off through
        /// DashBoardForm_SetPanelVisibleStatus, and leaving it turns KeyPreview back on.
        /// </summary>
        private void MainMenu_Button7_Click(object sender, System.EventArgs e)
        {
            if (m_CurrentlyDisplayedPanel == enumDashPanels.Option)
            {
                m_CurrentlyDisplayedPanel = enumDashPanels.None;
            }
            else
            {
                if (CVM.Options.DashPanel7RequirePassword == true)
                {
                    if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.Option;
                    }
                }
                else
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.Option;
                }
            }
            DashBoardForm_SetPanelVisibleStatus();

            ResetButtonsOnMainMenu();
        }

        private void MainMenu_Button8_Click(object sender, System.EventArgs e)
        {
            // When Custom.Custom_RalteLor is set, Button8 toggles no panel. Instead it clears the
            // average item times, resets the menu buttons and closes the form, which runs the
            // Closing handler. Otherwise it toggles Panel8 like the other buttons.
            if (Custom.Custom_RalteLor == true)
            {
                // Delete information from the times data table.
                CVM.AverageOrderTimes.ClearAverageItemInfo();

                //Reset Buttons - End
                ResetButtonsOnMainMenu();

                //Close
                this.Close();

            }
            else
            {
                if (m_CurrentlyDisplayedPanel == enumDashPanels.Panel8)
                {
                    m_CurrentlyDisplayedPanel = enumDashPanels.None;
                }
                else
                {
                    if (CVM.Options.DashPanel8RequirePassword == true)
                    {
                        if (PasswordForm.InputPassword(this, this.Location, this.Size) == true)
                        {
                            m_CurrentlyDisplayedPanel = enumDashPanels.Panel8;
                        }
                    }
                    else
                    {
                        m_CurrentlyDisplayedPanel = enumDashPanels.Panel8;
                    }
                }
                DashBoardForm_SetPanelVisibleStatus();

                ResetButtonsOnMainMenu();
            }
        }

        /// <summary>
        /// Runs the external program named by CalibratePath, after a password check when
        /// DashCalibrationRequirePassword is set. A refused password skips the launch, but the menu
        /// buttons are reset in either case.
        /// </summary>
        private void MainMenu_ButtonCalibrateTouch_Click(object sender, System.EventArgs e)
        {

            bool bOkayToCalibrate = true;
            if (CVM.Options.DashCalibrationRequirePassword == true)
            {
                bOkayToCalibrate = PasswordForm.InputPassword(this, this.Location, this.Size);
            }

            if (bOkayToCalibrate == true)
            {
                //Calibrate
                Process ExtApp = null;

                try
                {
                    //Run, and retrieve process info:
                    ExtApp = Process.Start(CVM.Options.CalibratePath, "");

                    //We do this rather than ExtApp.WaitForExit() to keep the CVMScreen painting
                    if (ExtApp != null)
                    {
                        // The process is looked up again by its Id and polled. Each pass of the
                        // loop pumps pending window messages and checks HasExited, with no sleep
                        // between passes.
                        int procId = ExtApp.Id;
                        Process ourApp = Process.GetProcessById(procId);
                        do
                        {
                            Application.DoEvents();
                        } while (!ourApp.HasExited);

                        //We want to save the registry in case the settings in the calibration application
                        //change something besides registry. (i.e. Colortouch changes the zebex barcode setting
                        //in the registry but wants it saved in a .dat file
                        API_Registry.SaveRegistry();
                    }

                    
                }
                catch
                {

                    //Information on how to use the system
                    if (CVM.CVMMessageBox == null || CVM.CVMMessageBox.IsDisposed)
                    {
                        CVM.CVMMessageBox = new MessageBoxForm();
                    }
                    // Any exception inside the try lands here, whether from starting the program,
                    // polling it or saving the registry. The message names the path that was tried
                    // and asks the user to press Restore.
                    CVM.CVMMessageBox.ShowMessage("Error", "Unable to start the touch screen calibration " + System.Environment.NewLine + "application " + CVM.Options.CalibratePath + System.Environment.NewLine + System.Environment.NewLine + "Press Restore.", 125, this);
                }

            }

            ResetButtonsOnMainMenu();
        }

        /// <summary>
        /// Close goes through DashBoardForm_Closing, which depending on platform may only hide the
        /// form.
        /// </summary>
        private void MainMenu_ButtonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "ReportPanel"

        /// <summary>
        /// Repaints the report panel from m_CurrentlyDisplayedReport. The four text reports show
        /// the print button and text box, fill the box with a freshly generated report, scroll to
        /// its end and draw the scroll captions around it. The four graph reports hide both and
        /// draw a line graph in a fixed 400 by 275 area at (200, 50). Any other value hides both
        /// and shows only the base caption.
        /// </summary>
        private void ReportPanel_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            string szTemp1 = CVM.Options.Caption_DashReport_Report_Label;
            double[,] graphData;
            List<string> graphLabels;
            
            switch (m_CurrentlyDisplayedReport)
            {
                case enumDashReports.TextOverUnder:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report1_Label;
                    
                    // Putting the caret at the end of the text and scrolling to it leaves the last
                    // lines of the report in view.
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.OverUnder);
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.TextByRevenue:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report2_Label;
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.Revenue);
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.TextByMode:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report3_Label;
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.Mode);
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.TextByTransaction:
                    ReportPanel_ButtonPrint.Visible = true;
                    ReportPanel_TextBox.Visible = true;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report4_Label;
                    ReportPanel_TextBox.Text = CVM.Stats.GenerateStatReport(ReportType.Transaction);
                    ReportPanel_TextBox.SelectionStart = ReportPanel_TextBox.TextLength;
                    ReportPanel_TextBox.ScrollToCaret();
                    DrawTextBoxLabels(e.Graphics, ReportPanel_TextBox.Bounds);
                    break;
                case enumDashReports.GraphSpeed:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report5_Label;
                    // GenerateGraphData returns the values and fills graphLabels through the out
                    // parameter. All four graphs use the ByRevenue filter and pass 4 as the last
                    // argument to DrawLineGraph.
                    graphData = CVM.Stats.GenerateGraphData(graphDataFormat.ServiceSpeed, graphDataFilter.ByRevenue, out graphLabels);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), graphData, graphLabels, graphDataFormat.ServiceSpeed, 4);
                    break;
                case enumDashReports.GraphCount:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report6_Label;
                    graphData = CVM.Stats.GenerateGraphData(graphDataFormat.Count, graphDataFilter.ByRevenue, out graphLabels);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), graphData, graphLabels, graphDataFormat.Count, 4);
                    break;
                case enumDashReports.GraphSales:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report7_Label;
                    graphData = CVM.Stats.GenerateGraphData(graphDataFormat.Sales, graphDataFilter.ByRevenue, out graphLabels);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), graphData, graphLabels, graphDataFormat.Sales, 4);
                    break;
                case enumDashReports.GraphCheckAverage:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = szTemp1 + " - " + CVM.Options.Caption_DashReport_Report8_Label;
                    graphData = CVM.Stats.GenerateGraphData(graphDataFormat.TicketAverage, graphDataFilter.ByRevenue, out graphLabels);
                    DrawLineGraph(e.Graphics, new Rectangle(200, 50, 400, 275), graphData, graphLabels, graphDataFormat.TicketAverage, 4);
                    break;
                default:
                    ReportPanel_TextBox.Visible = false;
                    ReportPanel_ButtonPrint.Visible = false;
                    ReportPanel_Label.Text = szTemp1;
                    break;
            }

            graphData = null;
            graphLabels = null;

            // The caption text is reassigned on every paint; invalidating the label makes it
            // repaint with that text.
            ReportPanel_Label.Invalidate();
        }

        /// <summary>
        /// Draws the scroll-up caption right-aligned just above the text box and the scroll-down
        /// caption right-aligned just below it, both in the label's font face at 8 point. For a box
        /// at x 100 with width 500 and a 60-pixel-wide caption, the text starts at x 540. The upper
        /// caption's top sits one text height above the box, and the lower one starts at the box's
        /// bottom edge.
        /// </summary>
        private void DrawTextBoxLabels(Graphics g, Rectangle rectTextBox)
        {
            Font fContent = new Font(ReportPanel_Label.Font.Name, 8f, FontStyle.Regular);
            SolidBrush brushButtonText = new SolidBrush(c_DashButtonText);

            string szText = CVM.Options.Caption_DashReport_ScrollUp;
            int Width = (int)g.MeasureString(szText, fContent).Width;
            int Height = (int)g.MeasureString(szText, fContent).Height;
            g.DrawString(szText, fContent, brushButtonText, rectTextBox.X + rectTextBox.Width - Width, rectTextBox.Y - Height);

            szText = CVM.Options.Caption_DashReport_ScrollDown;
            Width = (int)g.MeasureString(szText, fContent).Width;
            Height = (int)g.MeasureString(szText, fContent).Height;
            g.DrawString(szText, fContent, brushButtonText, rectTextBox.X + rectTextBox.Width - Width, rectTextBox.Bottom);
        }

        #endregion

    }
}
