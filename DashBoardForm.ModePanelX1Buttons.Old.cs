/*
 * Handlers for a dashboard form's two button panels: a destination panel of monitor buttons and a
 * mode panel of screen-layout buttons. Each mode button's Paint handler draws a small column
 * diagram, or a grey cross when that mode is not allowed. IsScreenModeEnabled decides what is
 * allowed from option flags and the default layout's column count. Clicks, double-clicks and the
 * arrow-style keys in ModePanel_HandleButtonPush all move the shared ModePanel_Selected value.
 * They invalidate the affected buttons so they repaint, and send a "SwitchTo" text command over
 * superTx to the configured network address on port 11058.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Xml.Serialization;

using CVM;
using CVM.Modules;

using TTLV;
using TTLV.SuperTransmit_XP;
using System.Timers;



namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        #region "DashReDirection Paint Functions"
        /// <summary>
        /// Shared Paint handler for the destination buttons. It finds which button raised the event
        /// by comparing sender against each button field, then draws that button's caption in place
        /// of the default button face.
        /// </summary>
        private void NewDestPanel_Button_Paint(object sender, PaintEventArgs e)
        {
            // Uses the family name of NewDestPanel_Label's font at a fixed 12 point size, so
            // captions keep the label's typeface whatever size the label uses.
            System.Drawing.Font f = new Font(NewDestPanel_Label.Font.Name, 12.0f, FontStyle.Regular);
            // Stays 0 when sender matches none of the buttons, so an unknown sender is drawn with
            // the same "Park" caption as the MonNull button.
            int MonitorNumber = 0;

            if (sender == NewDestPanel_Button_Mon1)
            {
                MonitorNumber = 1;
            }
            else if (sender == NewDestPanel_Button_Mon2)
            {
                MonitorNumber = 2;
            }
            else if (sender == NewDestPanel_Button_Mon3)
            {
                MonitorNumber = 3;
            }
            else if (sender == NewDestPanel_Button_Mon4)
            {
                MonitorNumber = 4;
            }
            else if (sender == NewDestPanel_Button_Mon5)
            {
                MonitorNumber = 5;
            }
            else if (sender == NewDestPanel_Button_Mon6)
            {
                MonitorNumber = 6;
            }
            else if (sender == NewDestPanel_Button_Mon7)
            {
                MonitorNumber = 7;
            }
            else if (sender == NewDestPanel_Button_Mon8)
            {
                MonitorNumber = 8;
            }
            else if (sender == NewDestPanel_Button_Mon9)
            {
                MonitorNumber = 9;
            }
            else if (sender == NewDestPanel_Button_Mon10)
            {
                MonitorNumber = 10;
            }
            else if (sender == NewDestPanel_Button_MonNull)
            {
                // The MonNull button maps to 0, which the text step below treats as "no monitor"
                // rather than as an index into the device list.
                MonitorNumber = 0;
            }

            // The whole button surface is wiped to the panel's colour first, because the text is
            // drawn directly with no background of its own.
            e.Graphics.Clear(NewDestPanel.BackColor);

            string MonitorText;

            if (MonitorNumber == 0)
            {
                // Number 0 never reads ConnectedDevices, so this branch does not depend on an
                // entry at index 0.
                MonitorText = "Park - " + Options.Caption_None;
            }
            else
            {
                // The monitor number is used directly as the ConnectedDevices index, so indexes 1
                // to 10 must exist. Example: button 3 with no connection shows "3 - " + caption +
                // " 3". If device 3 reports Connected, the text becomes "3 - " followed by that
                // device's MonitorName.
                MonitorText = MonitorNumber.ToString() + " - " + Options.Caption_DashReDir_MonitorText + " " + MonitorNumber.ToString();
                if (DetectCVMs.ConnectedDevices[MonitorNumber].Connected)
                {
                    MonitorText = MonitorNumber.ToString() + " - " + DetectCVMs.ConnectedDevices[MonitorNumber].MonitorName;
                }
            }
            // Text starts 5 pixels in from the button's top-left corner in the dashboard button
            // text colour and is not clipped or wrapped here.
            Drawing.DrawText(e.Graphics, MonitorText, f, c_DashButtonText, 5, 5);
        }
        #endregion
        #region "ModePanel Paint Functions"
        //Mode Dasboard Panel
        private void ModePanel_Paint(object sender, PaintEventArgs e)
        {
            // Each repaint of the mode panel resets the highlighted selection to the mode that is
            // actually active, discarding any selection made but not yet reflected in
            // MainForm.CurrentMode.
            ModePanel_Selected = MainForm.CurrentMode.ID;
            // Calls the form's own OnPaint with the panel's event arguments, after the selection
            // has been updated.
            base.OnPaint(e);
        }

        /// <summary>
        /// Applies one key event to the mode panel. bKeyState true means pressed and false means
        /// released. Left/Preview and Right/Recall move the selection and send the switch command
        /// only on release, so holding a key does not send repeated commands.
        /// </summary>
        private void ModePanel_HandleButtonPush(KeyFunction keyFunc, Boolean bKeyState)
        {
            ScreenMode tempScreenMode;
            // Key functions without a case, including the Up and Down cases, change nothing.
            switch (keyFunc)
            {
                case KeyFunction.Restore:
                    // Only the close button's drawn pressed state follows the key here; the panel
                    // is not closed by this key.
                    ModePanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;

                case KeyFunction.Preview:
                case KeyFunction.Left:
                    if (!bKeyState)
                    {
                        // Remembers where the search began so the old button can be repainted and
                        // the loop can stop if it comes all the way round.
                        tempScreenMode = ModePanel_Selected;
                        do
                        {
                            // Steps to the previous ScreenMode numeric value. Values without a
                            // case in IsScreenModeEnabled return false there, so the loop skips
                            // them and keeps stepping.
                            ModePanel_Selected--;

                            // This start check runs before the wrap below, so it only stops the
                            // loop when the decrement itself lands on the starting value.
                            if (ModePanel_Selected == tempScreenMode)
                            {
                                break;
                            }
                            // Any value at or below zero wraps to OCS, so moving left from the
                            // lowest mode continues from OCS.
                            if (ModePanel_Selected <= 0)
                            {
                                ModePanel_Selected = ScreenMode.OCS;
                            }
                        } while (!IsScreenModeEnabled(ModePanel_Selected));
                        // Both the previous and the new button are invalidated. Each repaint reads
                        // ModePanel_Selected, so the old one loses its yellow frame and the new
                        // one gains it.
                        ModePanel_Redraw(tempScreenMode);
                        ModePanel_Redraw(ModePanel_Selected);

                        // The payload is "SwitchTo" plus the enum member name, encoded with the
                        // platform default encoding. For example, FourSplit sends the bytes of
                        // "SwitchToFourSplit".
                        superTx.Transmit(
                            CVM.Options.NetworkIP,
                            11058,
                            "CVMCommand",
                            System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
                    }
                    break;
                case KeyFunction.Recall:
                case KeyFunction.Right:
                    if (!bKeyState)
                    {
                        // Same forward search as the leftward case, with the starting mode kept
                        // for repainting and loop termination.
                        tempScreenMode = ModePanel_Selected;
                        do
                        {
                            // Steps to the next ScreenMode numeric value; members with no case in
                            // IsScreenModeEnabled are skipped because it returns false for them.
                            ModePanel_Selected++;

                            if (ModePanel_Selected == tempScreenMode)
                            {
                                break;
                            }
                            // Values of 36 or more wrap to ThreeByOne, so moving right from the
                            // highest mode continues from the first grid layout.
                            if ((int)ModePanel_Selected >= 36)
                            {
                                ModePanel_Selected = ScreenMode.ThreeByOne;
                            }
                        } while (!IsScreenModeEnabled(ModePanel_Selected));
                        // Old and new buttons are both invalidated so the highlight moves in the
                        // next paint pass.
                        ModePanel_Redraw(tempScreenMode);
                        ModePanel_Redraw(ModePanel_Selected);

                        // Same command format as the leftward case, sent to the configured address
                        // and port 11058.
                        superTx.Transmit(
                            CVM.Options.NetworkIP,
                            11058,
                            "CVMCommand",
                            System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
                    }
                    break;
                case KeyFunction.Up:
                    if (!bKeyState)
                    {

                    }
                    break;
                case KeyFunction.Down:
                    if (!bKeyState)
                    {

                    }
                    break;
            }
        }

        /// <summary>
        /// Hides the mode panel and clears the record of which dashboard panel is showing.
        /// </summary>
        private void ModePanel_ButtonClose_Click(object sender, EventArgs e)
        {
            ModePanel.Visible = false;
            // Clearing this alongside hiding keeps other code that checks
            // m_CurrentlyDisplayedPanel from treating the mode panel as still open.
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }

        /// <summary>
        /// Decides whether a layout may be chosen and drawn as active. The active mode and the
        /// configured default are always allowed. Other modes need their family's option flag. Grid
        /// layouts may also be limited to the default layout's column count.
        /// </summary>
        private Boolean IsScreenModeEnabled(ScreenMode ModeInQuestion)
        {
            Boolean returnVal = false;

            // These early returns bypass both the family flags and the column rule. The active or
            // default mode therefore stays selectable even when its own button flag is off.
            if (ModeInQuestion == MainForm.CurrentMode.ID) return true;
            if (ModeInQuestion == CVM.Options.DefaultScreenMode) return true;

            // Each grid family is controlled by one flag for all column counts 3 to 10: the ByOne
            // modes by Enable4ScreenButton, ByTwo by Enable8ScreenButton, Split by
            // EnableSplitButton and Summary by EnableSummaryButton.
            switch (ModeInQuestion)
            {
                case ScreenMode.ThreeByOne:
                case ScreenMode.FourByOne:
                case ScreenMode.FiveByOne:
                case ScreenMode.SixByOne:
                case ScreenMode.SevenByOne:
                case ScreenMode.EightByOne:
                case ScreenMode.NineByOne:
                case ScreenMode.TenByOne:
                    {
                        returnVal = CVM.Options.Enable4ScreenButton;
                        break;
                    }
                case ScreenMode.ThreeByTwo:
                case ScreenMode.FourByTwo:
                case ScreenMode.FiveByTwo:
                case ScreenMode.SixByTwo:
                case ScreenMode.SevenByTwo:
                case ScreenMode.EightByTwo:
                case ScreenMode.NineByTwo:
                case ScreenMode.TenByTwo:
                    {
                        returnVal = CVM.Options.Enable8ScreenButton;
                        break;
                    }
                case ScreenMode.ThreeSplit:
                case ScreenMode.FourSplit:
                case ScreenMode.FiveSplit:
                case ScreenMode.SixSplit:
                case ScreenMode.SevenSplit:
                case ScreenMode.EightSplit:
                case ScreenMode.NineSplit:
                case ScreenMode.TenSplit:
                    {
                        returnVal = CVM.Options.EnableSplitButton;
                        break;
                    }
                case ScreenMode.ThreeSummary:
                case ScreenMode.FourSummary:
                case ScreenMode.FiveSummary:
                case ScreenMode.SixSummary:
                case ScreenMode.SevenSummary:
                case ScreenMode.EightSummary:
                case ScreenMode.NineSummary:
                case ScreenMode.TenSummary:
                    {
                        returnVal = CVM.Options.EnableSummaryButton;
                        break;
                    }
                case ScreenMode.Notification:
                    // Notification, Production and OCS return straight away, so the column-count
                    // rule below never applies to them.
                    return CVM.Options.EnableNotification;
                case ScreenMode.Production:
                    return CVM.Options.EnableProduction;
                case ScreenMode.OCS:
                    return CVM.Options.EnableOCS;
                default:
                    // Any value not listed, including numbers with no matching member, is treated
                    // as disabled.
                    return false;
            }

            // When column changes are not allowed, a grid mode passes only if it has the same
            // column count as DefaultScreenMode. Modes already false are not revisited.
            if (returnVal && !CVM.Options.EnableChangeNumberOfColumns)
            {
                // Example: DefaultScreenMode is FourByTwo and EnableSplitButton is on. FourSplit
                // stays true because it is in the Four group, while SixSplit becomes false.
                switch (CVM.Options.DefaultScreenMode)
                {
                    case ScreenMode.ThreeByOne:
                    case ScreenMode.ThreeByTwo:
                    case ScreenMode.ThreeSplit:
                    case ScreenMode.ThreeSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.ThreeByOne ||
                                   ModeInQuestion == ScreenMode.ThreeByTwo ||
                                   ModeInQuestion == ScreenMode.ThreeSplit ||
                                   ModeInQuestion == ScreenMode.ThreeSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    case ScreenMode.FourByOne:
                    case ScreenMode.FourByTwo:
                    case ScreenMode.FourSplit:
                    case ScreenMode.FourSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.FourByOne ||
                                   ModeInQuestion == ScreenMode.FourByTwo ||
                                   ModeInQuestion == ScreenMode.FourSplit ||
                                   ModeInQuestion == ScreenMode.FourSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    case ScreenMode.FiveByOne:
                    case ScreenMode.FiveByTwo:
                    case ScreenMode.FiveSplit:
                    case ScreenMode.FiveSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.FiveByOne ||
                                   ModeInQuestion == ScreenMode.FiveByTwo ||
                                   ModeInQuestion == ScreenMode.FiveSplit ||
                                   ModeInQuestion == ScreenMode.FiveSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    case ScreenMode.SixByOne:
                    case ScreenMode.SixByTwo:
                    case ScreenMode.SixSplit:
                    case ScreenMode.SixSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.SixByOne ||
                                   ModeInQuestion == ScreenMode.SixByTwo ||
                                   ModeInQuestion == ScreenMode.SixSplit ||
                                   ModeInQuestion == ScreenMode.SixSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    case ScreenMode.SevenByOne:
                    case ScreenMode.SevenByTwo:
                    case ScreenMode.SevenSplit:
                    case ScreenMode.SevenSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.SevenByOne ||
                                   ModeInQuestion == ScreenMode.SevenByTwo ||
                                   ModeInQuestion == ScreenMode.SevenSplit ||
                                   ModeInQuestion == ScreenMode.SevenSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    case ScreenMode.EightByOne:
                    case ScreenMode.EightByTwo:
                    case ScreenMode.EightSplit:
                    case ScreenMode.EightSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.EightByOne ||
                                   ModeInQuestion == ScreenMode.EightByTwo ||
                                   ModeInQuestion == ScreenMode.EightSplit ||
                                   ModeInQuestion == ScreenMode.EightSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    case ScreenMode.NineByOne:
                    case ScreenMode.NineByTwo:
                    case ScreenMode.NineSplit:
                    case ScreenMode.NineSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.NineByOne ||
                                   ModeInQuestion == ScreenMode.NineByTwo ||
                                   ModeInQuestion == ScreenMode.NineSplit ||
                                   ModeInQuestion == ScreenMode.NineSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    case ScreenMode.TenByOne:
                    case ScreenMode.TenByTwo:
                    case ScreenMode.TenSplit:
                    case ScreenMode.TenSummary:
                        {
                            if (!(ModeInQuestion == ScreenMode.TenByOne ||
                                   ModeInQuestion == ScreenMode.TenByTwo ||
                                   ModeInQuestion == ScreenMode.TenSplit ||
                                   ModeInQuestion == ScreenMode.TenSummary))
                            {
                                returnVal = false;
                            }
                            break;
                        }
                    default:
                        // If the default mode is not a grid layout (for example OCS), every grid
                        // mode not caught by the early returns is disabled while this rule is
                        // active.
                        returnVal = false;
                        break;
                }

            }



            // Reached only for grid modes; the single-screen modes returned from inside the first
            // switch.
            return returnVal;
        }

        /// <summary>
        /// Maps a mode to its button and invalidates that button, which queues a Paint call rather
        /// than drawing immediately.
        /// </summary>
        private void ModePanel_Redraw(ScreenMode mode)
        {

            switch (mode)
            {
                case ScreenMode.ThreeByOne:
                    this.ModePanel_Button_3x1.Invalidate();
                    break;
                case ScreenMode.FourByOne:
                    this.ModePanel_Button_4x1.Invalidate();
                    break;
                case ScreenMode.FiveByOne:
                    this.ModePanel_Button_5x1.Invalidate();
                    break;
                case ScreenMode.SixByOne:
                    this.ModePanel_Button_6x1.Invalidate();
                    break;
                case ScreenMode.SevenByOne:
                    this.ModePanel_Button_7x1.Invalidate();
                    break;
                case ScreenMode.EightByOne:
                    this.ModePanel_Button_8x1.Invalidate();
                    break;
                case ScreenMode.NineByOne:
                    this.ModePanel_Button_9x1.Invalidate();
                    break;
                case ScreenMode.TenByOne:
                    this.ModePanel_Button_10x1.Invalidate();
                    break;
                case ScreenMode.ThreeByTwo:
                    this.ModePanel_Button_3x2.Invalidate();
                    break;
                case ScreenMode.FourByTwo:
                    this.ModePanel_Button_4x2.Invalidate();
                    break;
                case ScreenMode.FiveByTwo:
                    this.ModePanel_Button_5x2.Invalidate();
                    break;
                case ScreenMode.SixByTwo:
                    this.ModePanel_Button_6x2.Invalidate();
                    break;
                case ScreenMode.SevenByTwo:
                    this.ModePanel_Button_7x2.Invalidate();
                    break;
                case ScreenMode.EightByTwo:
                    this.ModePanel_Button_8x2.Invalidate();
                    break;
                case ScreenMode.NineByTwo:
                    this.ModePanel_Button_9x2.Invalidate();
                    break;
                case ScreenMode.TenByTwo:
                    this.ModePanel_Button_10x2.Invalidate();
                    break;
                case ScreenMode.ThreeSplit:
                    this.ModePanel_Button_3Split.Invalidate();
                    break;
                case ScreenMode.FourSplit:
                    this.ModePanel_Button_4Split.Invalidate();
                    break;
                case ScreenMode.FiveSplit:
                    this.ModePanel_Button_5Split.Invalidate();
                    break;
                case ScreenMode.SixSplit:
                    this.ModePanel_Button_6Split.Invalidate();
                    break;
                case ScreenMode.SevenSplit:
                    this.ModePanel_Button_7Split.Invalidate();
                    break;
                case ScreenMode.EightSplit:
                    this.ModePanel_Button_8Split.Invalidate();
                    break;
                case ScreenMode.NineSplit:
                    this.ModePanel_Button_9Split.Invalidate();
                    break;
                case ScreenMode.TenSplit:
                    this.ModePanel_Button_10Split.Invalidate();
                    break;
                case ScreenMode.ThreeSummary:
                    this.ModePanel_Button_3Sum.Invalidate();
                    break;
                case ScreenMode.FourSummary:
                    this.ModePanel_Button_4Sum.Invalidate();
                    break;
                case ScreenMode.FiveSummary:
                    this.ModePanel_Button_5Sum.Invalidate();
                    break;
                case ScreenMode.SixSummary:
                    this.ModePanel_Button_6Sum.Invalidate();
                    break;
                case ScreenMode.SevenSummary:
                    this.ModePanel_Button_7Sum.Invalidate();
                    break;
                case ScreenMode.EightSummary:
                    this.ModePanel_Button_8Sum.Invalidate();
                    break;
                case ScreenMode.NineSummary:
                    this.ModePanel_Button_9Sum.Invalidate();
                    break;
                case ScreenMode.TenSummary:
                    this.ModePanel_Button_10Sum.Invalidate();
                    break;
                case ScreenMode.Notification:
                    this.ModePanel_Button_Notification.Invalidate();
                    break;
                case ScreenMode.Production:
                    this.ModePanel_Button_Production.Invalidate();
                    break;
                case ScreenMode.OCS:
                    this.ModePanel_Button_OCS.Invalidate();
                    break;
                // Modes without a button here are ignored, so passing an unlisted value has no
                // visible effect.
                default:
                    break;
            }
        }

        /// <summary>
        /// The click is ignored for a disabled mode, so a crossed-out button never changes the
        /// selection or sends a command.
        /// </summary>
        private void ModePanel_Button_3x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeByOne))
            {
                // Because Invalidate only queues a repaint, the old button is painted after the
                // assignment below. It then draws unhighlighted against the new selection.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.ThreeByOne;
                ModePanel_Redraw(ModePanel_Selected);

                // Sends "SwitchToThreeByOne" to CVM.Options.NetworkIP on port 11058 with the
                // "CVMCommand" label.
                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Double-clicking an enabled layout closes the whole dashboard form, not just the mode
        /// panel.
        /// </summary>
        private void ModePanel_Button_3x1_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeByOne)) this.Close();
        }

        /// <summary>
        /// Draws the three-column icon. An enabled mode gets a background fill with two dividers,
        /// plus a yellow frame when selected. A disabled mode gets a black cross on grey.
        /// </summary>
        private void ModePanel_Button_3x1_Paint(object sender, PaintEventArgs e)
        {
            // Both start black; the enabled branch recolours them from options, so only the
            // disabled cross is drawn in black.
            Pen p = new Pen(Color.Black);
            SolidBrush sb = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.ThreeByOne))
            {
                p.Color = CVM.Options.Color_Form_Lines;
                sb.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.ThreeByOne)
                {
                    // The yellow clear is mostly covered by the inset fill below, leaving a
                    // 2-pixel yellow frame around the selected button.
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(sb.Color);
                }

                // The fill is the clip rectangle shrunk by 2 pixels on each side. A full 64 by 49
                // redraw at the origin gives a 60 by 45 fill at (2,2).
                Rectangle r = e.ClipRectangle;
                r.X += 2;
                r.Y += 2;
                r.Width -= 4;
                r.Height -= 4;

                e.Graphics.FillRectangle(sb, r);

                // The icon spans x 2 to 62, 60 pixels, so three columns are 20 wide and the
                // dividers fall at 22 and 42.
                e.Graphics.DrawLine(p, 22, 2, 22, 47);
                e.Graphics.DrawLine(p, 42, 2, 42, 47);

                // A horizontal line at y 47 closes the bottom of the column area that the dividers
                // run down to.
                e.Graphics.DrawLine(p, 2, 47, 62, 47);
            }
            else
            {
                // Disabled buttons are drawn grey with a cross from corner to corner of the same
                // 2..62 by 2..47 area, with no selection frame even if this mode is selected.
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(p, 2, 2, 62, 47);
                e.Graphics.DrawLine(p, 2, 47, 62, 2);
            }


            // The pen and brush are created on every paint, so both are disposed here at the end
            // of the handler.
            sb.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Selects the four-column single-row layout when it is allowed, moves the highlight and
        /// sends "SwitchToFourByOne".
        /// </summary>
        private void ModePanel_Button_4x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourByOne))
            {
                // Old button invalidated before the assignment; it repaints later using the new
                // selection.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.FourByOne;
                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form on double-click only if FourByOne is allowed.
        /// </summary>
        private void ModePanel_Button_4x1_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourByOne)) this.Close();
        }

        /// <summary>
        /// Same drawing pattern as the three-column icon, with three dividers for four columns.
        /// </summary>
        private void ModePanel_Button_4x1_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black);
            SolidBrush sb = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.FourByOne))
            {
                p.Color = CVM.Options.Color_Form_Lines;
                sb.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.FourByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(sb.Color);
                }

                // Inset fill leaves a 2-pixel border that shows yellow when this mode is selected.
                Rectangle r = e.ClipRectangle;
                r.X += 2;
                r.Y += 2;
                r.Width -= 4;
                r.Height -= 4;

                e.Graphics.FillRectangle(sb, r);

                // 60 pixels split four ways gives 15-pixel columns, so dividers sit at 17, 32 and
                // 47.
                e.Graphics.DrawLine(p, 17, 2, 17, 47);
                e.Graphics.DrawLine(p, 32, 2, 32, 47);
                e.Graphics.DrawLine(p, 47, 2, 47, 47);

                e.Graphics.DrawLine(p, 2, 47, 62, 47);
            }
            else
            {
                // Disabled state: grey background and black cross, with no column lines.
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(p, 2, 2, 62, 47);
                e.Graphics.DrawLine(p, 2, 47, 62, 2);
            }


            sb.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Selects FiveByOne when it is allowed and sends "SwitchToFiveByOne".
        /// </summary>
        private void ModePanel_Button_5x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveByOne))
            {
                // Invalidation order does not matter for content since painting happens after the
                // assignment.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.FiveByOne;
                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Double-click closes the form only for an allowed layout.
        /// </summary>
        private void ModePanel_Button_5x1_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveByOne)) this.Close();
        }

        /// <summary>
        /// Five-column icon: four dividers over the 60-pixel area.
        /// </summary>
        private void ModePanel_Button_5x1_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black);
            SolidBrush sb = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.FiveByOne))
            {
                p.Color = CVM.Options.Color_Form_Lines;
                sb.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.FiveByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(sb.Color);
                }

                // Inset by 2 pixels on every side from the clip rectangle.
                Rectangle r = e.ClipRectangle;
                r.X += 2;
                r.Y += 2;
                r.Width -= 4;
                r.Height -= 4;

                e.Graphics.FillRectangle(sb, r);

                // 60 / 5 = 12, so dividers are at 14, 26, 38 and 50.
                e.Graphics.DrawLine(p, 14, 2, 14, 47);
                e.Graphics.DrawLine(p, 26, 2, 26, 47);
                e.Graphics.DrawLine(p, 38, 2, 38, 47);
                e.Graphics.DrawLine(p, 50, 2, 50, 47);

                e.Graphics.DrawLine(p, 2, 47, 62, 47);
            }
            else
            {
                // Disabled drawing is the same cross for every mode button.
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(p, 2, 2, 62, 47);
                e.Graphics.DrawLine(p, 2, 47, 62, 2);
            }


            sb.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Selects SixByOne when allowed and sends "SwitchToSixByOne".
        /// </summary>
        private void ModePanel_Button_6x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixByOne))
            {
                // Old highlight is cleared by the queued repaint of the previous button.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.SixByOne;
                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Double-click closes the form only if SixByOne is allowed.
        /// </summary>
        private void ModePanel_Button_6x1_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixByOne)) this.Close();
        }

        /// <summary>
        /// Six-column icon: five dividers over the 60-pixel area.
        /// </summary>
        private void ModePanel_Button_6x1_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black);
            SolidBrush sb = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.SixByOne))
            {
                p.Color = CVM.Options.Color_Form_Lines;
                sb.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.SixByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(sb.Color);
                }

                // Fill area is the clip rectangle inset by 2 pixels.
                Rectangle r = e.ClipRectangle;
                r.X += 2;
                r.Y += 2;
                r.Width -= 4;
                r.Height -= 4;

                e.Graphics.FillRectangle(sb, r);

                // 60 / 6 = 10, so dividers run from 12 to 52 in steps of 10.
                e.Graphics.DrawLine(p, 12, 2, 12, 47);
                e.Graphics.DrawLine(p, 22, 2, 22, 47);
                e.Graphics.DrawLine(p, 32, 2, 32, 47);
                e.Graphics.DrawLine(p, 42, 2, 42, 47);
                e.Graphics.DrawLine(p, 52, 2, 52, 47);

                e.Graphics.DrawLine(p, 2, 47, 62, 47);
            }
            else
            {
                // Disabled state: grey with a cross.
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(p, 2, 2, 62, 47);
                e.Graphics.DrawLine(p, 2, 47, 62, 2);
            }


            sb.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Selects SevenByOne when allowed and sends "SwitchToSevenByOne".
        /// </summary>
        private void ModePanel_Button_7x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenByOne))
            {
                // Previous button repainted so its yellow frame disappears.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.SevenByOne;
                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Double-click closes the form only if SevenByOne is allowed.
        /// </summary>
        private void ModePanel_Button_7x1_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenByOne)) this.Close();
        }

        /// <summary>
        /// Seven-column icon: six dividers.
        /// </summary>
        private void ModePanel_Button_7x1_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black);
            SolidBrush sb = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.SevenByOne))
            {
                p.Color = CVM.Options.Color_Form_Lines;
                sb.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.SevenByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(sb.Color);
                }

                // Same 2-pixel inset fill as the other mode icons.
                Rectangle r = e.ClipRectangle;
                r.X += 2;
                r.Y += 2;
                r.Width -= 4;
                r.Height -= 4;

                e.Graphics.FillRectangle(sb, r);

                // 60 / 7 is not whole, so a 9-pixel step is used from 10 to 55, leaving the last
                // column 7 pixels wide.
                e.Graphics.DrawLine(p, 10, 2, 10, 47);
                e.Graphics.DrawLine(p, 19, 2, 19, 47);
                e.Graphics.DrawLine(p, 28, 2, 28, 47);
                e.Graphics.DrawLine(p, 37, 2, 37, 47);
                e.Graphics.DrawLine(p, 46, 2, 46, 47);
                e.Graphics.DrawLine(p, 55, 2, 55, 47);

                e.Graphics.DrawLine(p, 2, 47, 62, 47);
            }
            else
            {
                // Disabled state: grey with a cross.
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(p, 2, 2, 62, 47);
                e.Graphics.DrawLine(p, 2, 47, 62, 2);
            }


            sb.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Selects EightByOne when allowed and sends "SwitchToEightByOne".
        /// </summary>
        private void ModePanel_Button_8x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightByOne))
            {
                // Previous button invalidated so it redraws without the frame.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.EightByOne;
                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Double-click closes the form only if EightByOne is allowed.
        /// </summary>
        private void ModePanel_Button_8x1_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightByOne)) this.Close();
        }

        /// <summary>
        /// Eight-column icon: seven dividers.
        /// </summary>
        private void ModePanel_Button_8x1_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black);
            SolidBrush sb = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.EightByOne))
            {
                p.Color = CVM.Options.Color_Form_Lines;
                sb.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.EightByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(sb.Color);
                }

                // Same 2-pixel inset fill as the other icons.
                Rectangle r = e.ClipRectangle;
                r.X += 2;
                r.Y += 2;
                r.Width -= 4;
                r.Height -= 4;

                e.Graphics.FillRectangle(sb, r);

                // Step of 8 from 9 to 57, so the last column is 5 pixels wide instead of the exact
                // 7.5.
                e.Graphics.DrawLine(p, 9, 2, 9, 47);
                e.Graphics.DrawLine(p, 17, 2, 17, 47);
                e.Graphics.DrawLine(p, 25, 2, 25, 47);
                e.Graphics.DrawLine(p, 33, 2, 33, 47);
                e.Graphics.DrawLine(p, 41, 2, 41, 47);
                e.Graphics.DrawLine(p, 49, 2, 49, 47);
                e.Graphics.DrawLine(p, 57, 2, 57, 47);

                e.Graphics.DrawLine(p, 2, 47, 62, 47);
            }
            else
            {
                // Disabled state: grey with a cross.
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(p, 2, 2, 62, 47);
                e.Graphics.DrawLine(p, 2, 47, 62, 2);
            }


            sb.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Selects NineByOne when allowed and sends "SwitchToNineByOne".
        /// </summary>
        private void ModePanel_Button_9x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineByOne))
            {
                // Previous button invalidated so the highlight moves.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.NineByOne;
                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Double-click closes the form only if NineByOne is allowed.
        /// </summary>
        private void ModePanel_Button_9x1_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineByOne)) this.Close();
        }

        /// <summary>
        /// Nine-column icon: eight dividers.
        /// </summary>
        private void ModePanel_Button_9x1_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black);
            SolidBrush sb = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.NineByOne))
            {
                p.Color = CVM.Options.Color_Form_Lines;
                sb.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.NineByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(sb.Color);
                }

                // Same 2-pixel inset fill as the other icons.
                Rectangle r = e.ClipRectangle;
                r.X += 2;
                r.Y += 2;
                r.Width -= 4;
                r.Height -= 4;

                e.Graphics.FillRectangle(sb, r);

                // Step of 7 from 8 to 57, so the last column is 5 pixels wide rather than the
                // exact 6.67.
                e.Graphics.DrawLine(p, 8, 2, 8, 47);
                e.Graphics.DrawLine(p, 15, 2, 15, 47);
                e.Graphics.DrawLine(p, 22, 2, 22, 47);
                e.Graphics.DrawLine(p, 29, 2, 29, 47);
                e.Graphics.DrawLine(p, 36, 2, 36, 47);
                e.Graphics.DrawLine(p, 43, 2, 43, 47);
                e.Graphics.DrawLine(p, 50, 2, 50, 47);
                e.Graphics.DrawLine(p, 57, 2, 57, 47);

                e.Graphics.DrawLine(p, 2, 47, 62, 47);
            }
            else
            {
                // Disabled state: grey with a cross.
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(p, 2, 2, 62, 47);
                e.Graphics.DrawLine(p, 2, 47, 62, 2);
            }


            // Pen and brush are released at the end of each paint.
            sb.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Selects the ten-column single-row layout when it is allowed, using the same steps as the
        /// other layout buttons.
        /// </summary>
        private void ModePanel_Button_10x1_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenByOne))
            {
                // Old button invalidated first; its repaint runs after ModePanel_Selected has
                // changed.
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.TenByOne;
                ModePanel_Redraw(ModePanel_Selected);

                // Sends "SwitchToTenByOne" to the configured address on port 11058.
                superTx.Transmit(
                    CVM.Options.NetworkIP,
                    11058,
                    "CVMCommand",
                    System.Text.Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }


        }
        #endregion
    }
}
