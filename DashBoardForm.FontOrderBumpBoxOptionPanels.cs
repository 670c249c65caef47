/*
 * Handles the dashboard's font, order, bump box, option and balance panels, reading and writing
 * the shared CVM.Options object. Each Paint handler copies the current option values into its
 * panel's controls, and each click handler writes one control's state back into CVM.Options. The
 * HandleButtonPush methods let keypad keys drive a panel. Bump1 to Bump8 toggle the matching check
 * box and then call its click handler so the option follows. Restore draws the close button
 * pressed or released, and every close handler hides its panel and resets
 * m_CurrentlyDisplayedPanel to None.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;





namespace TORNEREL
{
    public partial class DashBoardForm : System.Windows.Forms.Form
    {
        /********************************************************************
         * BEGIN FONT INTERFACE BLOCK
         *********************************************************************/
        private void Button_SBSizeUp_Click(object sender, EventArgs e) {
            // The size goes up by one point per click and stops at 20, so a value of 20 stays 20.
            // Invalidating FontPanel repaints it with the new size.
            if (CVM.Options.FontSizeForStatusBox < 20) {
                CVM.Options.FontSizeForStatusBox += 1;
                FontPanel.Invalidate();	// Update the effect in the scrollbox controls
            }
        }

        private void Button_SBSizeDown_Click(object sender, EventArgs e) {
            // This mirrors the size-up button with a floor of 6, so a value of 6 stays 6.
            if (CVM.Options.FontSizeForStatusBox > 6) {
                CVM.Options.FontSizeForStatusBox -= 1;
                FontPanel.Invalidate();	// Update the effect in the scrollbox controls
            }
        }

        private void Button_StyleUp_Click(object sender, EventArgs e) {
            // FontStyle is a flags enum (Regular 0, Bold 1, Italic 2, Underline 4), so
            // decrementing walks the numeric value through style combinations. For example,
            // Bold|Italic (3) becomes Italic (2). "Up" therefore moves toward Regular and stops
            // there.
            if (CVM.Options.FontStyle > FontStyle.Regular) {
                --CVM.Options.FontStyle;
                FontPanel.Invalidate();	// Update the effect in the scrollbox controls
            }
        }

        private void Button_StyleDown_Click(object sender, EventArgs e) {
            // The ceiling is Bold|Italic|Underline, which is 7, so these two buttons step through
            // the eight combinations 0 to 7 and never reach Strikeout. For example, Italic (2)
            // becomes Bold|Italic (3).
            if (CVM.Options.FontStyle < (FontStyle.Bold | FontStyle.Italic | FontStyle.Underline)) {
                ++CVM.Options.FontStyle;
                FontPanel.Invalidate();	// Update the effect in the scrollbox controls
            }
        }

        private void Button_FontUp_Click(object sender, EventArgs e) {
            // This is a linear search for the current font name in m_InstalledFonts using
            // case-sensitive string equality. If the name is not in the list, nothing changes. At
            // index 0 the method returns without change, so the list has no wrap-around.
            for (int i = 0; i < m_InstalledFonts.Length; ++i){
                if (CVM.Options.FontName == m_InstalledFonts[i]) {
                    if (i > 0) {
                        CVM.Options.FontName = m_InstalledFonts[i - 1];
                        FontPanel.Invalidate();	// Update the effect in the scrollbox controls
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// This is the same search as the font-up button, but it moves to the next entry. At the
        /// last index it returns unchanged instead of wrapping to the start.
        /// </summary>
        private void Button_FontDown_Click(object sender, EventArgs e) {
            for (int i = 0; i < m_InstalledFonts.Length; ++i) {
                if (CVM.Options.FontName == m_InstalledFonts[i]) {
                    if (i < (m_InstalledFonts.Length - 1)) {
                        CVM.Options.FontName = m_InstalledFonts[i + 1];
                        FontPanel.Invalidate();	// Update the effect in the scrollbox controls
                    }
                    return;
                }
            }
        }

        private void FontPanel_ButtonDefaults_Click(object sender, EventArgs e) {
            // Restoring defaults also resets FontSizeForItems, which none of this panel's step
            // buttons change.
            CVM.Options.FontName = "Arial";
            CVM.Options.FontStyle = FontStyle.Bold;
            CVM.Options.FontSizeForItems = 12;
            CVM.Options.FontSizeForStatusBox = 16;
            FontPanel.Invalidate();	// Update the effect in the scrollbox controls
        }

        private void FontPanel_ButtonClose_Click(object sender, EventArgs e) {
            // Hiding the panel and clearing m_CurrentlyDisplayedPanel together mark that no
            // dashboard panel is shown. Every close handler here follows this pattern.
            FontPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }


        /********************************************************************
        * BEGIN ORDER OPTIONS INTERFACE BLOCK
        *********************************************************************/
        private void OrderPanel_Paint(object sender, PaintEventArgs e) {
            // The check boxes are re-synced from CVM.Options on every repaint, so a change made
            // elsewhere appears the next time the panel paints. Only boxes 1 to 6 are bound to
            // options here.
            OrderPanel_CheckBox1.Checked = CVM.Options.ShowMonitorName;
            OrderPanel_CheckBox2.Checked = CVM.Options.ShowAverageOrderTime;
            OrderPanel_CheckBox3.Checked = CVM.Options.ShowTimeOfDay;
            OrderPanel_CheckBox4.Checked = CVM.Options.ShowServerName;
            OrderPanel_CheckBox5.Checked = CVM.Options.ShowRevenueName;
            OrderPanel_CheckBox6.Checked = CVM.Options.ShowModeName;

            base.OnPaint(e);
        }

        /// <summary>
        /// Maps keypad keys to this panel's controls. A check box toggles only when bKeyState is
        /// true and the box is enabled, so a press followed by a release toggles it once, not
        /// twice.
        /// </summary>
        private void OrderPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState) {
            switch (keyFunc) {
                case KeyFunction.Bump1:
                    if ((bKeyState) && (OrderPanel_CheckBox1.Enabled)) {
                        OrderPanel_CheckBox1.Checked = !(OrderPanel_CheckBox1.Checked);
                        // The click handler is called directly after Checked is flipped, so the
                        // option picks up the new Checked value without a real mouse click.
                        OrderPanel_CheckBox1_Click(OrderPanel_CheckBox1, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump2:
                    if ((bKeyState) && (OrderPanel_CheckBox2.Enabled)) {
                        OrderPanel_CheckBox2.Checked = !(OrderPanel_CheckBox2.Checked);
                        OrderPanel_CheckBox2_Click(OrderPanel_CheckBox2, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump3:
                    if ((bKeyState) && (OrderPanel_CheckBox3.Enabled)) {
                        OrderPanel_CheckBox3.Checked = !(OrderPanel_CheckBox3.Checked);
                        OrderPanel_CheckBox3_Click(OrderPanel_CheckBox3, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump4:
                    if ((bKeyState) && (OrderPanel_CheckBox4.Enabled)) {
                        OrderPanel_CheckBox4.Checked = !(OrderPanel_CheckBox4.Checked);
                        OrderPanel_CheckBox4_Click(OrderPanel_CheckBox4, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump5:
                    if ((bKeyState) && (OrderPanel_CheckBox5.Enabled)) {
                        OrderPanel_CheckBox5.Checked = !(OrderPanel_CheckBox5.Checked);
                        OrderPanel_CheckBox5_Click(OrderPanel_CheckBox5, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump6:
                    if ((bKeyState) && (OrderPanel_CheckBox6.Enabled)) {
                        OrderPanel_CheckBox6.Checked = !(OrderPanel_CheckBox6.Checked);
                        OrderPanel_CheckBox6_Click(OrderPanel_CheckBox6, new EventArgs());
                    }
                    break;
                // Bump7 and Bump8 flip their boxes, but those boxes' click handlers are empty, so
                // only the control's state changes and CVM.Options is not touched.
                case KeyFunction.Bump7:
                    if ((bKeyState) && (OrderPanel_CheckBox7.Enabled)) {
                        OrderPanel_CheckBox7.Checked = !(OrderPanel_CheckBox7.Checked);
                        OrderPanel_CheckBox7_Click(OrderPanel_CheckBox7, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump8:
                    if ((bKeyState) && (OrderPanel_CheckBox8.Enabled)) {
                        OrderPanel_CheckBox8.Checked = !(OrderPanel_CheckBox8.Checked);
                        OrderPanel_CheckBox8_Click(OrderPanel_CheckBox8, new System.EventArgs());
                    }
                    break;
                // Park is accepted but does nothing on this panel.
                case KeyFunction.Park: // NOP: not used
                    break;
                case KeyFunction.Restore:
                    // Restore only draws the close button as pushed or released according to
                    // bKeyState. Nothing in this method closes the panel.
                    OrderPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
                default:
                    break;
            }
        }

        private void OrderPanel_ButtonClose_Click(object sender, EventArgs e) {
            OrderPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }


        /// <summary>
        /// Each handler reads Checked from its own named check box rather than from sender. That is
        /// why the keypad path can pass any sender and still update the right option.
        /// </summary>
        private void OrderPanel_CheckBox1_Click(object sender, EventArgs e) {
            // Monitor Name
            CVM.Options.ShowMonitorName = OrderPanel_CheckBox1.Checked; // Monitor Name
        }

        private void OrderPanel_CheckBox2_Click(object sender, EventArgs e) {
            // Average Order Time
            CVM.Options.ShowAverageOrderTime = OrderPanel_CheckBox2.Checked;
        }

        private void OrderPanel_CheckBox3_Click(object sender, EventArgs e) {
            // Time of Day
            CVM.Options.ShowTimeOfDay = OrderPanel_CheckBox3.Checked;
        }
        private void OrderPanel_CheckBox4_Click(object sender, EventArgs e) {
            // Cashier Name
            CVM.Options.ShowServerName = OrderPanel_CheckBox4.Checked;
        }

        private void OrderPanel_CheckBox5_Click(object sender, EventArgs e) {
            // Revenue Ctr Name
            CVM.Options.ShowRevenueName = OrderPanel_CheckBox5.Checked;
        }

        private void OrderPanel_CheckBox6_Click(object sender, EventArgs e) {
            // Mode Name
            CVM.Options.ShowModeName = OrderPanel_CheckBox6.Checked;
        }

        /// <summary>
        /// The handlers for boxes 7 to 10 are empty, so these boxes store no option value.
        /// </summary>
        private void OrderPanel_CheckBox7_Click(object sender, EventArgs e) {
        }

        private void OrderPanel_CheckBox8_Click(object sender, EventArgs e) {
        }

        private void OrderPanel_CheckBox9_Click(object sender, EventArgs e) {
        }

        private void OrderPanel_CheckBox10_Click(object sender, EventArgs e) {
        }




        /********************************************************************
        * BEGIN BUMP BOX BUTTONS INTERFACE BLOCK
        *********************************************************************/
        private void BumpBoxPanel_Paint(object sender, PaintEventArgs e) {
            // Seven options are bound here, one per check box from 1 to 7. Box 8 is not set from
            // CVM.Options.
            BumpBoxPanel_CheckBox1.Checked = CVM.Options.Enable4ScreenButton;
            BumpBoxPanel_CheckBox2.Checked = CVM.Options.Enable8ScreenButton;
            BumpBoxPanel_CheckBox3.Checked = CVM.Options.EnableSplitButton;
            BumpBoxPanel_CheckBox4.Checked = CVM.Options.EnableSummaryButton;
            BumpBoxPanel_CheckBox5.Checked = CVM.Options.EnableBeepOnNewOrder;
            BumpBoxPanel_CheckBox6.Checked = CVM.Options.EnableBeepOnComplete;
            BumpBoxPanel_CheckBox7.Checked = CVM.Options.EnableBeepOnBlank;

            base.OnPaint(e);
        }

        /// <summary>
        /// This uses the same keypad scheme as the order panel. Bump1 to Bump8 toggle enabled check
        /// boxes on a key press and forward to their click handlers, and Restore draws the close
        /// button's pressed state.
        /// </summary>
        private void BumpBoxPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState) {
            switch (keyFunc) {
                case KeyFunction.Bump1:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox1.Enabled)) {
                        BumpBoxPanel_CheckBox1.Checked = !(BumpBoxPanel_CheckBox1.Checked);
                        BumpBoxPanel_CheckBox1_Click(BumpBoxPanel_CheckBox1, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump2:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox2.Enabled)) {
                        BumpBoxPanel_CheckBox2.Checked = !(BumpBoxPanel_CheckBox2.Checked);
                        BumpBoxPanel_CheckBox2_Click(BumpBoxPanel_CheckBox2, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump3:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox3.Enabled)) {
                        BumpBoxPanel_CheckBox3.Checked = !(BumpBoxPanel_CheckBox3.Checked);
                        BumpBoxPanel_CheckBox3_Click(BumpBoxPanel_CheckBox3, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump4:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox4.Enabled)) {
                        BumpBoxPanel_CheckBox4.Checked = !(BumpBoxPanel_CheckBox4.Checked);
                        BumpBoxPanel_CheckBox4_Click(BumpBoxPanel_CheckBox4, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump5:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox5.Enabled)) {
                        BumpBoxPanel_CheckBox5.Checked = !(BumpBoxPanel_CheckBox5.Checked);
                        BumpBoxPanel_CheckBox5_Click(BumpBoxPanel_CheckBox5, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump6:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox6.Enabled)) {
                        BumpBoxPanel_CheckBox6.Checked = !(BumpBoxPanel_CheckBox6.Checked);
                        BumpBoxPanel_CheckBox6_Click(BumpBoxPanel_CheckBox6, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump7:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox7.Enabled)) {
                        BumpBoxPanel_CheckBox7.Checked = !(BumpBoxPanel_CheckBox7.Checked);
                        BumpBoxPanel_CheckBox7_Click(BumpBoxPanel_CheckBox7, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump8:
                    if ((bKeyState) && (BumpBoxPanel_CheckBox8.Enabled)) {
                        BumpBoxPanel_CheckBox8.Checked = !(BumpBoxPanel_CheckBox8.Checked);
                        BumpBoxPanel_CheckBox8_Click(BumpBoxPanel_CheckBox8, new System.EventArgs());
                    }
                    break;
                case KeyFunction.Park: // NOP: not used
                    break;
                case KeyFunction.Restore:
                    BumpBoxPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Closing the bump box panel hides it and clears the current-panel marker, the same as the
        /// other panels.
        /// </summary>
        private void BumpBoxPanel_ButtonClose_Click(object sender, EventArgs e) {
            BumpBoxPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }

        /// <summary>
        /// Each bump box handler copies its box's Checked value into the matching enable flag in
        /// CVM.Options.
        /// </summary>
        private void BumpBoxPanel_CheckBox1_Click(object sender, EventArgs e) {
            CVM.Options.Enable4ScreenButton = BumpBoxPanel_CheckBox1.Checked;
        }

        private void BumpBoxPanel_CheckBox2_Click(object sender, EventArgs e) {
            CVM.Options.Enable8ScreenButton = BumpBoxPanel_CheckBox2.Checked;
        }

        private void BumpBoxPanel_CheckBox3_Click(object sender, EventArgs e) {
            CVM.Options.EnableSplitButton = BumpBoxPanel_CheckBox3.Checked;
        }
        private void BumpBoxPanel_CheckBox4_Click(object sender, EventArgs e) {
            CVM.Options.EnableSummaryButton = BumpBoxPanel_CheckBox4.Checked;
        }

        private void BumpBoxPanel_CheckBox5_Click(object sender, EventArgs e) {
            CVM.Options.EnableBeepOnNewOrder = BumpBoxPanel_CheckBox5.Checked;
        }

        private void BumpBoxPanel_CheckBox6_Click(object sender, EventArgs e) {
            CVM.Options.EnableBeepOnComplete = BumpBoxPanel_CheckBox6.Checked;
        }

        private void BumpBoxPanel_CheckBox7_Click(object sender, EventArgs e) {
            CVM.Options.EnableBeepOnBlank = BumpBoxPanel_CheckBox7.Checked;
        }

        /// <summary>
        /// Boxes 8 to 10 have empty handlers, so toggling them, including box 8 from the Bump8 key,
        /// changes only the control.
        /// </summary>
        private void BumpBoxPanel_CheckBox8_Click(object sender, EventArgs e) {
        }

        private void BumpBoxPanel_CheckBox9_Click(object sender, EventArgs e) {
        }

        private void BumpBoxPanel_CheckBox10_Click(object sender, EventArgs e) {
        }


        /********************************************************************
        * BEGIN OPTION INTERFACE BLOCK
        *********************************************************************/
        private void OptionPanel_Paint(object sender, PaintEventArgs e) {
            // Set Values for visual controls
            OptionPanel_TabControl.SetValues();

            // The tab control's SetValues runs on every repaint, before base painting, so the
            // option tabs always show the current settings.
            base.OnPaint(e);
        }

        /// <summary>
        /// The option panel ignores every keypad key, so it can only be worked through its own
        /// controls.
        /// </summary>
        private void OptionPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState) {
        }

        private void OptionPanel_ButtonClose_Click(object sender, EventArgs e) {
            OptionPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
            // Closing this panel also sets the form's KeyPreview back to true, so the form again
            // receives key events before its child controls. The other close handlers leave
            // KeyPreview unchanged.
            this.KeyPreview = true;
        }


        /********************************************************************
        * BEGIN BALANCE CONTROL INTERFACE BLOCK
        *********************************************************************/
        private void Panel8_Paint(object sender, PaintEventArgs e) {
            // Base painting happens first, and then the label and button captions are chosen from
            // SuspendLoadBalancing.
            base.OnPaint(e);

            // Set the balance status indicator
            if (!(CVM.Options.SuspendLoadBalancing)) {
                // When balancing is not suspended, the label shows the open caption and the button
                // shows the close captions, so the button offers the opposite of the current
                // state. The "1 - " prefix matches the Bump1 key that presses this button.
                Panel8_Label_BalanceStatus.Text = CVM.Options.Caption_DashPanel8_Label_BalanceStatus_Open;
                Panel8_Button1.Text = "1 - " + CVM.Options.Caption_DashPanel8_Button1_Close_Upper;
                Panel8_Button1.Text2 = CVM.Options.Caption_DashPanel8_Button1_Close_Lower;
            }
            else {
                // When balancing is suspended, the captions swap: the label shows closed and the
                // button offers the open action.
                Panel8_Label_BalanceStatus.Text = CVM.Options.Caption_DashPanel8_Label_BalanceStatus_Closed;
                Panel8_Button1.Text = "1 - " + CVM.Options.Caption_DashPanel8_Button1_Open_Upper;
                Panel8_Button1.Text2 = CVM.Options.Caption_DashPanel8_Button1_Open_Lower;
            }

            // Both changed controls are invalidated so they redraw with the new captions.
            Panel8_Label_BalanceStatus.Invalidate();
            Panel8_Button1.Invalidate();
        }

        /// <summary>
        /// Only Bump1 and Restore give feedback on this panel, drawing Button1 or the close button
        /// as pressed or released. The other keys are accepted and ignored.
        /// </summary>
        private void Panel8_HandleButtonPush(KeyFunction keyFunc, bool bKeyState) {
            switch (keyFunc) {
                case KeyFunction.Bump1:
                    Panel8_Button1.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump2:
                case KeyFunction.Bump3:
                case KeyFunction.Bump4:
                case KeyFunction.Bump5:
                case KeyFunction.Bump6:
                case KeyFunction.Bump7:
                case KeyFunction.Bump8:
                    break;
                case KeyFunction.Park:
                    break;
                case KeyFunction.Restore:
                    Panel8_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
                default:
                    break;
            }
        }


        private void Panel8_Button1_Click(object sender, EventArgs e) {
            // Flipping SuspendLoadBalancing and then invalidating Panel8 makes Panel8_Paint run
            // again, which swaps the label and button captions to match the new state.
            CVM.Options.SuspendLoadBalancing = !(CVM.Options.SuspendLoadBalancing);
            Panel8.Invalidate();
        }

        /// <summary>
        /// Closing Panel8 hides it and clears the current-panel marker. The balancing state is left
        /// as it is.
        /// </summary>
        private void Panel8_ButtonClose_Click(object sender, EventArgs e) {
            Panel8.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }


        /// <summary>
        /// This public entry point asks the option tab control to rebuild its screen saver
        /// thumbnail images, passing true. It does not depend on whether the option panel is
        /// visible.
        /// </summary>
        public void ForceUpdateScreenSaverImages() {
            OptionPanel_TabControl.UpdateScreenSaverThumbnailImages(true);
        }
    }
}
