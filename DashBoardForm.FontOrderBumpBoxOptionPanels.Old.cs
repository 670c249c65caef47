/*
 * Event handlers for a dashboard form's mode-selection buttons and its font, order, bump-box,
 * option and load-balancing panels. Mode buttons paint themselves from the enable flags and colors
 * in CVM.Options and show the entry equal to ModePanel_Selected in yellow. A click on a mode
 * button changes that selection, redraws, and sends a switch command over the network. The
 * settings panels share one cycle: a Paint handler copies CVM.Options into the controls, a button
 * or bump-key handler writes changes back into CVM.Options, and an Invalidate call makes the next
 * paint show them. Each Close handler hides its panel and sets m_CurrentlyDisplayedPanel to None,
 * and the HandleButtonPush methods map the Bump1–Bump8, Park and Restore keys onto the same
 * controls a mouse would use.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using ISC.UI.Controls;
using ISC.WinForm.Gateway;
using System.Text;
namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        private void ModePanel_Button_10Sum_Paint(object sender, PaintEventArgs e)
        {
            // Both GDI objects start black, and their colors change only in the enabled branch, so
            // the disabled X is drawn in black; both are disposed at the end of the method.
            Pen bodrPen = new Pen(System.Drawing.Color.Black);
            SolidBrush panelBackground = new SolidBrush(Color.Black);
            // Unlike the other mode buttons, which read an Enable flag from CVM.Options directly,
            // this one asks IsScreenModeEnabled.
            if (IsScreenModeEnabled(ScreenMode.TenSummary))
            {
                bodrPen.Color = CVM.Options.Color_Form_Lines;
                panelBackground.Color = CVM.Options.Color_Form_Background;
                if (ModePanel_Selected == ScreenMode.TenSummary)
                {
                    // Clearing the whole surface and then filling a smaller rectangle leaves a
                    // 2-pixel border in the clear color; yellow marks the selected mode.
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(panelBackground.Color);
                }
                // The inset comes from the clip rectangle, shrunk by 2 on every side: a clip of
                // (0, 0, 64, 49) gives a fill of (2, 2, 60, 45). When only part of the button is
                // invalidated, the inset follows that part rather than the whole button.
                Rectangle rect = e.ClipRectangle;
                rect.X += 2;
                rect.Y += 2;
                rect.Width -= 4;
                rect.Height -= 4;
                e.Graphics.FillRectangle(panelBackground, rect);
                e.Graphics.DrawLine(bodrPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(bodrPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(bodrPen, 20, 2, 20, 47);
                e.Graphics.DrawLine(bodrPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(bodrPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(bodrPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(bodrPen, 44, 2, 44, 47);
                e.Graphics.DrawLine(bodrPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(bodrPen, 56, 2, 56, 47);
                e.Graphics.DrawLine(bodrPen, 2, 25, 62, 25);
                // The same pen is recolored and two segments already drawn are drawn again, so the
                // corner cell bounded by x 56–62 and y 25–47 gets its top and left edges in
                // Color_Form_SumBoxLines.
                bodrPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(bodrPen, 56, 25, 62, 25);
                e.Graphics.DrawLine(bodrPen, 56, 25, 56, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(bodrPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(bodrPen, 2, 47, 62, 2);
            }
            panelBackground.Dispose();
            bodrPen.Dispose();
        }


        /// <summary>
        /// Does nothing unless notification mode is enabled. ModePanel_Redraw is called once with
        /// the old selection and once with the new, and the Paint handlers compare against
        /// ModePanel_Selected to choose the yellow frame. The command goes to CVM.Options.NetworkIP
        /// on port 11058 under "CVMCommand", as "SwitchTo" plus the enum name (here
        /// "SwitchToNotification") encoded with the system default code page.
        /// </summary>
        private void ModePanel_Button_Notification_Click(object sender, EventArgs e)
        {
            if (CVM.Options.EnableNotification)
            {
                ModePanel_Redraw((ScreenMode)ModePanel_Selected);
                ModePanel_Selected = ScreenMode.Notification;
                ModePanel_Redraw((ScreenMode)ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, 11058,
                                 "CVMCommand",
                                 Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }

        /// <summary>
        /// A double click closes the whole form, but only while notification mode is enabled;
        /// otherwise it is ignored.
        /// </summary>
        private void ModePanel_Button_Notification_DoubleClick(object sender, EventArgs e)
        {
            if (CVM.Options.EnableNotification)
                Close();
        }

        /// <summary>
        /// Uses the same frame-and-inset layout as the other mode buttons, with the notification
        /// colors; the enabled face is split by one vertical line at x = 32.
        /// </summary>
        private void ModePanel_Button_Notification_Paint(object sender, PaintEventArgs e)
        {
            Pen bodrPen = new Pen(System.Drawing.Color.Black);
            SolidBrush panelBackground = new SolidBrush(Color.Black);
            if (CVM.Options.EnableNotification)
            {
                bodrPen.Color = CVM.Options.Color_FormNotification_Lines;
                panelBackground.Color = CVM.Options.Color_FormNotification_Background;
                if (ModePanel_Selected == ScreenMode.Notification)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(panelBackground.Color);
                }
                Rectangle rect = e.ClipRectangle;
                rect.X += 2;
                rect.Y += 2;
                rect.Width -= 4;
                rect.Height -= 4;
                e.Graphics.FillRectangle(panelBackground, rect);
                e.Graphics.DrawLine(bodrPen, 32, 2, 32, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(bodrPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(bodrPen, 2, 47, 62, 2);
            }
            panelBackground.Dispose();
            bodrPen.Dispose();
        }

        /// <summary>
        /// Follows the same sequence as the notification click, for Production: check its enable
        /// flag, redraw the old and new selection, then send "SwitchToProduction" to port 11058.
        /// </summary>
        private void ModePanel_Button_Production_Click(object sender, EventArgs e)
        {
            if (CVM.Options.EnableProduction)
            {
                ModePanel_Redraw((ScreenMode)ModePanel_Selected);
                ModePanel_Selected = ScreenMode.Production;
                ModePanel_Redraw((ScreenMode)ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, 11058,
                                 "CVMCommand",
                                 Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }

        /// <summary>
        /// Closes the form on double click, only while production mode is enabled.
        /// </summary>
        private void ModePanel_Button_Production_DoubleClick(object sender, EventArgs e)
        {
            if (CVM.Options.EnableProduction)
                Close();
        }

        /// <summary>
        /// The enabled production face has vertical lines at x = 8, 20 and 55 and a 2-pixel-thick
        /// top edge, drawn as lines at y = 2 and y = 3.
        /// </summary>
        private void ModePanel_Button_Production_Paint(object sender, PaintEventArgs e)
        {
            Pen bodrPen = new Pen(System.Drawing.Color.Black);
            SolidBrush panelBackground = new SolidBrush(Color.Black);
            if (CVM.Options.EnableProduction)
            {
                bodrPen.Color = CVM.Options.Color_FormProd_Lines;
                panelBackground.Color = CVM.Options.Color_FormProd_Background;
                if (ModePanel_Selected == ScreenMode.Production)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(panelBackground.Color);
                }
                Rectangle rect = e.ClipRectangle;
                rect.X += 2;
                rect.Y += 2;
                rect.Width -= 4;
                rect.Height -= 4;
                // The brush changes after the Clear, so the 2-pixel border keeps
                // Color_FormProd_Background (or yellow) while the inset area uses the item-area
                // color.
                panelBackground.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                e.Graphics.FillRectangle(panelBackground, rect);
                e.Graphics.DrawLine(bodrPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(bodrPen, 20, 2, 20, 47);
                e.Graphics.DrawLine(bodrPen, 55, 2, 55, 47);
                e.Graphics.DrawLine(bodrPen, 2, 2, 62, 2);
                e.Graphics.DrawLine(bodrPen, 2, 3, 62, 3);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(bodrPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(bodrPen, 2, 47, 62, 2);
            }
            panelBackground.Dispose();
            bodrPen.Dispose();
        }

        /// <summary>
        /// OCS variant of the mode click, guarded by EnableOCS; it sends "SwitchToOCS".
        /// </summary>
        private void ModePanel_Button_OCS_Click(object sender, EventArgs e)
        {
            if (CVM.Options.EnableOCS)
            {
                ModePanel_Redraw((ScreenMode)ModePanel_Selected);
                ModePanel_Selected = ScreenMode.OCS;
                ModePanel_Redraw((ScreenMode)ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, 11058,
                                 "CVMCommand",
                                 Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }

        /// <summary>
        /// Closes the form on double click, only while OCS mode is enabled.
        /// </summary>
        private void ModePanel_Button_OCS_DoubleClick(object sender, EventArgs e)
        {
            if (CVM.Options.EnableOCS)
                Close();
        }

        /// <summary>
        /// The OCS face uses fixed colors except for the inset fill. The border is black, or yellow
        /// when selected, and the inset uses Color_FormOCS_Background2. A black 20 by 44 block sits
        /// at (42, 3) on the right, and the word "Total" appears in white 8-point
        /// CVM.Options.FontName at (10, 20).
        /// </summary>
        private void ModePanel_Button_OCS_Paint(object sender, PaintEventArgs e)
        {
            Pen bodrPen = new Pen(System.Drawing.Color.Black);
            SolidBrush panelBackground = new SolidBrush(Color.Black);
            if (CVM.Options.EnableOCS)
            {
                bodrPen.Color = Color.Black;
                panelBackground.Color = Color.Black;
                if (ModePanel_Selected == ScreenMode.OCS)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(panelBackground.Color);
                }
                Rectangle rect = e.ClipRectangle;
                rect.X += 2;
                rect.Y += 2;
                rect.Width -= 4;
                rect.Height -= 4;
                panelBackground.Color = CVM.Options.Color_FormOCS_Background2;
                e.Graphics.FillRectangle(panelBackground, rect);
                panelBackground.Color = Color.Black;
                e.Graphics.FillRectangle(panelBackground, 42, 3, 20, 44);
                panelBackground.Color = Color.White;
                e.Graphics.DrawString("Total",
                                      new Font(CVM.Options.FontName,
                                               8,
                                               FontStyle.Regular),
                                      panelBackground,
                                      10,
                                      20);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(bodrPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(bodrPen, 2, 47, 62, 2);
            }
            panelBackground.Dispose();
            bodrPen.Dispose();
        }

        /// <summary>
        /// Refreshes the font panel from CVM.Options: it puts both sizes, the style and the font
        /// name into their labels, then invalidates the button strip and the sample so they
        /// repaint. Every font button handler ends by invalidating FontPanel, which brings control
        /// back here.
        /// </summary>
        private void FontPanel_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            FontPanel_Buttons.Invalidate();
            Label_ItemSizeValue.Text = CVM.Options.FontSizeForItems.ToString();
            Label_ItemSizeValue.Invalidate();
            Label_SBSizeValue.Text = CVM.Options.FontSizeForStatusBox.ToString();
            Label_SBSizeValue.Invalidate();
            Label_StyleValue.Text = CVM.Options.FontStyle.ToString();
            Label_StyleValue.Invalidate();
            // If the saved font name is not among m_InstalledFonts, the first installed font
            // replaces it in CVM.Options, so the label and sample never show an unlisted name.
            // This needs m_InstalledFonts to hold at least one entry, because an empty array makes
            // index 0 throw.
            bool bFound = false;
            for (int i = 0; i < m_InstalledFonts.Length; i++)
            {
                if (CVM.Options.FontName == m_InstalledFonts[i])
                {
                    bFound = true;
                    break;
                }
            }
            if (!bFound)
            {
                CVM.Options.FontName = m_InstalledFonts[0];
            }
            Label_FontValue.Text = CVM.Options.FontName;
            Label_FontValue.Invalidate();
            SamplePanel.Invalidate();
        }

        /// <summary>
        /// Draws three white separator lines across the full width of the button strip, each 7
        /// pixels below the bottom of the item-size, status-box-size and style "down" buttons,
        /// dividing the strip into groups.
        /// </summary>
        private void FontPanel_Buttons_Paint(object sender, PaintEventArgs e)
        {
            Pen bodrPen = new Pen(System.Drawing.Color.White, 1);
            e.Graphics.DrawLine(bodrPen, 0, Button_ItemSizeDown.Bottom + 7, FontPanel_Buttons.Width, Button_ItemSizeDown.Bottom + 7);
            e.Graphics.DrawLine(bodrPen, 0, Button_SBSizeDown.Bottom + 7, FontPanel_Buttons.Width, Button_SBSizeDown.Bottom + 7);
            e.Graphics.DrawLine(bodrPen, 0, Button_StyleDown.Bottom + 7, FontPanel_Buttons.Width, Button_StyleDown.Bottom + 7);
            bodrPen.Dispose();
        }

        /// <summary>
        /// Renders a preview of an order in the chosen font: six lines of item text, then a status
        /// box near the bottom with one value in each corner.
        /// </summary>
        private void SamplePanel_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rectValues = new Rectangle(0, 0, SamplePanel.Width - 1, SamplePanel.Height - 1);
            Font fontItems = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);
            // Line spacing is the measured height of "Test" in the item font, truncated to whole
            // pixels. With a height of 20, the six lines start at y = 10, 30, 50, 70, 90 and 110.
            SizeF size = e.Graphics.MeasureString("Test", fontItems);
            int height = ((int)size.Height);
            Drawing.DrawText(e.Graphics,
                      "1 Hamburger",
                      fontItems,
                      System.Drawing.Color.White,
                      rectValues.X + 10,
                      rectValues.Y + 10);
            Drawing.DrawText(e.Graphics,
                      "    Ketchup",
                      fontItems,
                      System.Drawing.Color.Red,
                      rectValues.X + 10,
                      rectValues.Y + 10 + height);
            Drawing.DrawText(e.Graphics,
                      "    Relish",
                      fontItems,
                      System.Drawing.Color.Lime,
                      rectValues.X + 10,
                      rectValues.Y + (10 + (height * 2)));
            Drawing.DrawText(e.Graphics,
                      "    Mustard",
                      fontItems,
                      System.Drawing.Color.Yellow,
                      rectValues.X + 10,
                      rectValues.Y + (10 + (height * 3)));
            Drawing.DrawText(e.Graphics,
                      "1 Reg Fries",
                      fontItems,
                      System.Drawing.Color.White,
                      rectValues.X + 10,
                      rectValues.Y + (10 + (height * 4)));
            Drawing.DrawText(e.Graphics,
                      "1 Reg Coke",
                      fontItems,
                      System.Drawing.Color.White,
                      rectValues.X + 10,
                      rectValues.Y + (10 + (height * 5)));
            // The status box is 50 pixels high, inset 5 pixels left and right, and ends 5 pixels
            // above the sample's bottom edge. For a 200-pixel-high sample, Bottom is 199, so the
            // box top is at 199 - 55 = 144.
            Rectangle statusRect = new Rectangle(rectValues.X + 5, (rectValues.Bottom - 55), rectValues.Width - 10, 50);
            Font fontStatusBox = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox, CVM.Options.FontStyle);
            size = e.Graphics.MeasureString("Test", fontStatusBox);
            height = ((int)size.Height);
            Drawing.DrawRoundedRectangle(e.Graphics,
                                         new SolidBrush(Color.Blue),
                                         System.Drawing.Color.White,
                                         System.Drawing.Color.White,
                                         statusRect,
                                         5);
            // For status fonts above 18 points the text rectangle grows by 3 pixels after the box
            // is drawn, so bottom-aligned texts are placed 3 pixels below the box's bottom edge.
            if (CVM.Options.FontSizeForStatusBox > 18)
                statusRect.Height += 3;
            // All four values use one rectangle with corner alignments; the leading or trailing
            // space in each string adds one character of padding from the side it is aligned to.
            Drawing.DrawText(e.Graphics,
                      " #001",
                      fontStatusBox,
                      System.Drawing.Color.White,
                      statusRect,
                      Drawing.TextAlignment.TopLeft);
            Drawing.DrawText(e.Graphics,
                      " 01001",
                      fontStatusBox,
                      System.Drawing.Color.White,
                      statusRect,
                      Drawing.TextAlignment.BottomLeft);
            Drawing.DrawText(e.Graphics,
                          "$5.00 ",
                          fontStatusBox,
                          System.Drawing.Color.White,
                          statusRect,
                          Drawing.TextAlignment.TopRight);
            Drawing.DrawText(e.Graphics,
                              "1:30 ",
                              fontStatusBox,
                              System.Drawing.Color.White,
                              statusRect,
                              Drawing.TextAlignment.BottomRight);
        }


        /// <summary>
        /// Forwards a bump key's pressed or released state to extDrawPushedButton on the matching
        /// font panel button. Bump1/Bump2 map to item size up/down, Bump3/Bump4 to status box size,
        /// Bump5/Bump6 to style, Bump7/Bump8 to font, Park to defaults and Restore to close. Other
        /// keys are ignored.
        /// </summary>
        private void FontPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            switch (keyFunc)
            {
                case TORNEREL.KeyFunction.Bump1:
                    Button_ItemSizeUp.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Bump2:
                    Button_ItemSizeDown.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Bump3:
                    Button_SBSizeUp.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Bump4:
                    Button_SBSizeDown.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Bump5:
                    Button_StyleUp.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Bump6:
                    Button_StyleDown.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Bump7:
                    Button_FontUp.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Bump8:
                    Button_FontDown.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Park:
                    FontPanel_ButtonDefaults.extDrawPushedButton(bKeyState);
                    break;
                case TORNEREL.KeyFunction.Restore:
                    FontPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
            }
        }

        /// <summary>
        /// Item font size steps by one point within 6 to 20 inclusive; at 20 the click changes
        /// nothing and no repaint is requested.
        /// </summary>
        private void Button_ItemSizeUp_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontSizeForItems < 20)
            {
                CVM.Options.FontSizeForItems++;
                FontPanel.Invalidate();
            }
        }

        /// <summary>
        /// Lower bound for the item font size: at 6 the click is ignored.
        /// </summary>
        private void Button_ItemSizeDown_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontSizeForItems > 6)
            {
                CVM.Options.FontSizeForItems--;
                FontPanel.Invalidate();
            }
        }

        /// <summary>
        /// The status box font size uses the same 6 to 20 range as the item size.
        /// </summary>
        private void Button_SBSizeUp_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontSizeForStatusBox < 20)
            {
                CVM.Options.FontSizeForStatusBox++;
                FontPanel.Invalidate();
            }
        }

        private void Button_SBSizeDown_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontSizeForStatusBox > 6)
            {
                CVM.Options.FontSizeForStatusBox--;
                FontPanel.Invalidate();
            }
        }

        /// <summary>
        /// FontStyle is a flag enum (Regular 0, Bold 1, Italic 2, Underline 4), so stepping the
        /// value by one walks through combinations: 3 is Bold|Italic and 5 is Bold|Underline. This
        /// handler steps down and stops at Regular.
        /// </summary>
        private void Button_StyleUp_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontStyle > FontStyle.Regular)
            {
                CVM.Options.FontStyle--;
                FontPanel.Invalidate();
            }
        }

        /// <summary>
        /// Steps the style up by one until it reaches 7, which is Bold|Italic|Underline, so
        /// Strikeout (8) is never reached.
        /// </summary>
        private void Button_StyleDown_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontStyle < (FontStyle.Bold | FontStyle.Italic | FontStyle.Underline))
            {
                CVM.Options.FontStyle++;
                FontPanel.Invalidate();
            }
        }

        /// <summary>
        /// Moves to the previous entry in m_InstalledFonts. At the first entry, or when the current
        /// name is not in the list, nothing changes and no repaint is requested.
        /// </summary>
        private void Button_FontUp_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_InstalledFonts.Length; i++)
            {
                if (CVM.Options.FontName == m_InstalledFonts[i])
                {
                    if (i > 0)
                    {
                        CVM.Options.FontName = m_InstalledFonts[i - 1];
                        FontPanel.Invalidate();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Moves to the next entry in m_InstalledFonts and stops at the last one; an unlisted
        /// current name leaves everything unchanged.
        /// </summary>
        private void Button_FontDown_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_InstalledFonts.Length; i++)
            {
                if (CVM.Options.FontName == m_InstalledFonts[i])
                {
                    if (i < m_InstalledFonts.Length - 1)
                    {
                        CVM.Options.FontName = m_InstalledFonts[i + 1];
                        FontPanel.Invalidate();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Resets all four font settings together and repaints the panel, which refreshes every
        /// label and the sample.
        /// </summary>
        private void FontPanel_ButtonDefaults_Click(object sender, EventArgs e)
        {
            CVM.Options.FontName = "Arial";
            CVM.Options.FontStyle = FontStyle.Bold;
            CVM.Options.FontSizeForItems = 12;
            CVM.Options.FontSizeForStatusBox = 16;
            FontPanel.Invalidate();
        }

        /// <summary>
        /// Hides the panel and clears m_CurrentlyDisplayedPanel; every change was already written
        /// into CVM.Options, so nothing is copied back here.
        /// </summary>
        private void FontPanel_ButtonClose_Click(object sender, EventArgs e)
        {
            FontPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }


        /// <summary>
        /// Copies six display flags from CVM.Options into the first six checkboxes on every paint,
        /// so the boxes show the stored options even after a key handler has changed them.
        /// </summary>
        private void OrderPanel_Paint(object sender, PaintEventArgs e)
        {
            OrderPanel_CheckBox1.Checked = CVM.Options.ShowMonitorName;
            OrderPanel_CheckBox2.Checked = CVM.Options.ShowAverageOrderTime;
            OrderPanel_CheckBox3.Checked = CVM.Options.ShowTimeOfDay;
            OrderPanel_CheckBox4.Checked = CVM.Options.ShowServerName;
            OrderPanel_CheckBox5.Checked = CVM.Options.ShowRevenueName;
            OrderPanel_CheckBox6.Checked = CVM.Options.ShowModeName;
            base.OnPaint(e);
        }

        /// <summary>
        /// On a key press (bKeyState true), a Bump1–Bump8 key toggles the matching checkbox if it
        /// is enabled, then calls its click handler so the option is written just as a mouse click
        /// would write it. Key releases are ignored, Park does nothing, and Restore only draws the
        /// close button's state.
        /// </summary>
        private void OrderPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            switch (keyFunc)
            {
                case KeyFunction.Bump1:
                    // The & on two bools evaluates both sides; with these plain property reads the
                    // result equals that of &&.
                    if (bKeyState & OrderPanel_CheckBox1.Enabled)
                    {
                        OrderPanel_CheckBox1.Checked = !OrderPanel_CheckBox1.Checked;
                        OrderPanel_CheckBox1_Click(OrderPanel_CheckBox1, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump2:
                    if (bKeyState & OrderPanel_CheckBox2.Enabled)
                    {
                        OrderPanel_CheckBox2.Checked = !OrderPanel_CheckBox2.Checked;
                        OrderPanel_CheckBox2_Click(OrderPanel_CheckBox2, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump3:
                    if (bKeyState & OrderPanel_CheckBox3.Enabled)
                    {
                        OrderPanel_CheckBox3.Checked = !OrderPanel_CheckBox3.Checked;
                        OrderPanel_CheckBox3_Click(OrderPanel_CheckBox3, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump4:
                    if (bKeyState & OrderPanel_CheckBox4.Enabled)
                    {
                        OrderPanel_CheckBox4.Checked = !OrderPanel_CheckBox4.Checked;
                        OrderPanel_CheckBox4_Click(OrderPanel_CheckBox4, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump5:
                    if (bKeyState & OrderPanel_CheckBox5.Enabled)
                    {
                        OrderPanel_CheckBox5.Checked = !OrderPanel_CheckBox5.Checked;
                        OrderPanel_CheckBox5_Click(OrderPanel_CheckBox5, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump6:
                    if (bKeyState & OrderPanel_CheckBox6.Enabled)
                    {
                        OrderPanel_CheckBox6.Checked = !OrderPanel_CheckBox6.Checked;
                        OrderPanel_CheckBox6_Click(OrderPanel_CheckBox6, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump7:
                    if (bKeyState & OrderPanel_CheckBox7.Enabled)
                    {
                        OrderPanel_CheckBox7.Checked = !OrderPanel_CheckBox7.Checked;
                        OrderPanel_CheckBox7_Click(OrderPanel_CheckBox7, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump8:
                    if (bKeyState & OrderPanel_CheckBox8.Enabled)
                    {
                        OrderPanel_CheckBox8.Checked = !OrderPanel_CheckBox8.Checked;
                        OrderPanel_CheckBox8_Click(OrderPanel_CheckBox8, new EventArgs());
                    }
                    break;
                case KeyFunction.Park:

                    break;
                case KeyFunction.Restore:
                    OrderPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
            }
        }

        /// <summary>
        /// Hides the order panel and clears m_CurrentlyDisplayedPanel.
        /// </summary>
        private void OrderPanel_ButtonClose_Click(object sender, EventArgs e)
        {
            OrderPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }

        /// <summary>
        /// Each checkbox handler writes its Checked state straight into one CVM.Options flag, which
        /// the next OrderPanel_Paint reads back.
        /// </summary>
        private void OrderPanel_CheckBox1_Click(object sender, EventArgs e)
        {
            CVM.Options.ShowMonitorName = OrderPanel_CheckBox1.Checked;
        }

        private void OrderPanel_CheckBox2_Click(object sender, EventArgs e)
        {
            CVM.Options.ShowAverageOrderTime = OrderPanel_CheckBox2.Checked;
        }

        private void OrderPanel_CheckBox3_Click(object sender, EventArgs e)
        {
            CVM.Options.ShowTimeOfDay = OrderPanel_CheckBox3.Checked;
        }

        private void OrderPanel_CheckBox4_Click(object sender, EventArgs e)
        {
            CVM.Options.ShowServerName = OrderPanel_CheckBox4.Checked;
        }

        private void OrderPanel_CheckBox5_Click(object sender, EventArgs e)
        {
            CVM.Options.ShowRevenueName = OrderPanel_CheckBox5.Checked;
        }

        private void OrderPanel_CheckBox6_Click(object sender, EventArgs e)
        {
            CVM.Options.ShowModeName = OrderPanel_CheckBox6.Checked;
        }

        private void OrderPanel_CheckBox7_Click(object sender, EventArgs e)
        {
            
        }

        private void OrderPanel_CheckBox8_Click(object sender, EventArgs e)
        {

        }

        private void OrderPanel_CheckBox9_Click(object sender, EventArgs e)
        {

        }

        private void OrderPanel_CheckBox10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies seven button and beep flags from CVM.Options into the bump-box checkboxes on
        /// every paint.
        /// </summary>
        private void BumpBoxPanel_Paint(object sender, PaintEventArgs e)
        {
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
        /// Uses the same toggle-then-click pattern as OrderPanel_HandleButtonPush: on a key press,
        /// Bump1–Bump8 flip the matching BumpBoxPanel checkbox and call its click handler. Park
        /// does nothing and Restore draws the close button's state.
        /// </summary>
        private void BumpBoxPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            switch (keyFunc)
            {
                case KeyFunction.Bump1:
                    if (bKeyState & OrderPanel_CheckBox1.Enabled)
                    {
                        BumpBoxPanel_CheckBox1.Checked = !BumpBoxPanel_CheckBox1.Checked;
                        BumpBoxPanel_CheckBox1_Click(BumpBoxPanel_CheckBox1, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump2:
                    if (bKeyState & OrderPanel_CheckBox2.Enabled)
                    {
                        BumpBoxPanel_CheckBox2.Checked = !BumpBoxPanel_CheckBox2.Checked;
                        BumpBoxPanel_CheckBox2_Click(BumpBoxPanel_CheckBox2, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump3:
                    if (bKeyState & OrderPanel_CheckBox3.Enabled)
                    {
                        BumpBoxPanel_CheckBox3.Checked = !BumpBoxPanel_CheckBox3.Checked;
                        BumpBoxPanel_CheckBox3_Click(BumpBoxPanel_CheckBox3, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump4:
                    if (bKeyState & OrderPanel_CheckBox4.Enabled)
                    {
                        BumpBoxPanel_CheckBox4.Checked = !BumpBoxPanel_CheckBox4.Checked;
                        BumpBoxPanel_CheckBox4_Click(BumpBoxPanel_CheckBox4, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump5:
                    if (bKeyState & OrderPanel_CheckBox5.Enabled)
                    {
                        BumpBoxPanel_CheckBox5.Checked = !BumpBoxPanel_CheckBox5.Checked;
                        BumpBoxPanel_CheckBox5_Click(BumpBoxPanel_CheckBox5, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump6:
                    if (bKeyState & OrderPanel_CheckBox6.Enabled)
                    {
                        BumpBoxPanel_CheckBox6.Checked = !BumpBoxPanel_CheckBox6.Checked;
                        BumpBoxPanel_CheckBox6_Click(BumpBoxPanel_CheckBox6, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump7:
                    if (bKeyState & OrderPanel_CheckBox7.Enabled)
                    {
                        BumpBoxPanel_CheckBox7.Checked = !BumpBoxPanel_CheckBox7.Checked;
                        BumpBoxPanel_CheckBox7_Click(BumpBoxPanel_CheckBox7, new EventArgs());
                    }
                    break;
                case KeyFunction.Bump8:
                    if (bKeyState & OrderPanel_CheckBox8.Enabled)
                    {
                        BumpBoxPanel_CheckBox8.Checked = !BumpBoxPanel_CheckBox8.Checked;
                        BumpBoxPanel_CheckBox8_Click(BumpBoxPanel_CheckBox8, new EventArgs());
                    }
                    break;
                case KeyFunction.Park:

                    break;
                case KeyFunction.Restore:
                    BumpBoxPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
            }
        }

        /// <summary>
        /// Hides the bump-box panel and clears m_CurrentlyDisplayedPanel.
        /// </summary>
        private void BumpBoxPanel_ButtonClose_Click(object sender, EventArgs e)
        {
            BumpBoxPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
        }

        /// <summary>
        /// Each handler stores its checkbox state in the matching CVM.Options enable flag.
        /// </summary>
        private void BumpBoxPanel_CheckBox1_Click(object sender, EventArgs e)
        {
            CVM.Options.Enable4ScreenButton = BumpBoxPanel_CheckBox1.Checked;
        }

        private void BumpBoxPanel_CheckBox2_Click(object sender, EventArgs e)
        {
            CVM.Options.Enable8ScreenButton = BumpBoxPanel_CheckBox2.Checked;
        }

        private void BumpBoxPanel_CheckBox3_Click(object sender, EventArgs e)
        {
            CVM.Options.EnableSplitButton = BumpBoxPanel_CheckBox3.Checked;
        }

        private void BumpBoxPanel_CheckBox4_Click(object sender, EventArgs e)
        {
            CVM.Options.EnableSummaryButton = BumpBoxPanel_CheckBox4.Checked;
        }

        private void BumpBoxPanel_CheckBox5_Click(object sender, EventArgs e)
        {
            CVM.Options.EnableBeepOnNewOrder = BumpBoxPanel_CheckBox5.Checked;
        }

        private void BumpBoxPanel_CheckBox6_Click(object sender, EventArgs e)
        {
            CVM.Options.EnableBeepOnComplete = BumpBoxPanel_CheckBox6.Checked;
        }

        private void BumpBoxPanel_CheckBox7_Click(object sender, EventArgs e)
        {
            CVM.Options.EnableBeepOnBlank = BumpBoxPanel_CheckBox7.Checked;
        }

        private void BumpBoxPanel_CheckBox8_Click(object sender, EventArgs e)
        {

        }

        private void BumpBoxPanel_CheckBox9_Click(object sender, EventArgs e)
        {

        }

        private void BumpBoxPanel_CheckBox10_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pushes the current values into the option tab control before each paint.
        /// </summary>
        private void OptionPanel_Paint(object sender, PaintEventArgs e)
        {
            OptionPanel_TabControl.SetValues();
            base.OnPaint(e);
        }

        private void OptionPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {

        }

        /// <summary>
        /// Closing the option panel also sets KeyPreview to true, so the form receives key events
        /// before the focused control.
        /// </summary>
        private void OptionPanel_ButtonClose_Click(object sender, EventArgs e)
        {
            OptionPanel.Visible = false;
            m_CurrentlyDisplayedPanel = enumDashPanels.None;
            KeyPreview = true;
        }

        /// <summary>
        /// Sets the load-balancing status label and the first button from CVM.Options captions.
        /// When balancing is not suspended, the label shows the open caption and the button shows
        /// the close captions; when suspended, the reverse. The button's upper text always starts
        /// with "1 - ".
        /// </summary>
        private void Panel8_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!CVM.Options.SuspendLoadBalancing)
            {
                Panel8_Label_BalanceStatus.Text = CVM.Options.Caption_DashPanel8_Label_BalanceStatus_Open;
                Panel8_Button1.Text = "1 - " + CVM.Options.Caption_DashPanel8_Button1_Close_Upper;
                Panel8_Button1.Text2 = CVM.Options.Caption_DashPanel8_Button1_Close_Lower;
            }
            else
            {
                Panel8_Label_BalanceStatus.Text = CVM.Options.Caption_DashPanel8_Label_BalanceStatus_Closed;
                Panel8_Button1.Text = "1 - " + CVM.Options.Caption_DashPanel8_Button1_Open_Upper;
                Panel8_Button1.Text2 = CVM.Options.Caption_DashPanel8_Button1_Open_Lower;
            }
            Panel8_Label_BalanceStatus.Invalidate();
            Panel8_Button1.Invalidate();
        }
    }
}
