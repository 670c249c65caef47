/*
 * Handles the mouse and paint events of the mode-selection buttons for the two-row layouts with 8,
 * 9 or 10 columns, the split layouts with 3 to 10 columns and the summary layouts. A click on an
 * enabled mode stores it in ModePanel_Selected, passes first the previous and then the new
 * selection to ModePanel_Redraw, and transmits a "SwitchTo" command naming the mode to
 * CVM.Options.NetworkIP. A double click on an enabled mode closes the whole form. Each Paint
 * handler draws a small picture of its layout: a yellow ring marks the selected mode, and a dim
 * gray box with a black cross marks a mode that IsScreenModeEnabled rejects. The Click and Paint
 * handlers share the ModePanel_Selected field and read their colors from CVM.Options.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        /// <summary>
        /// Closes the dashboard form, but only when the 8x2 mode is enabled, so a double click on a
        /// crossed-out button does nothing. ModePanel_Selected is not changed and no command is
        /// transmitted here.
        /// </summary>
        private void ModePanel_Button_8x2_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightByTwo))
                this.Close();
        }
        /// <summary>
        /// Draws the 8x2 icon: eight columns over two rows when the mode is enabled, or a gray
        /// crossed box when it is not. The same pattern of clear, inset fill, grid lines and
        /// disposal is used by every Paint handler below.
        /// </summary>
        private void ModePanel_Button_8x2_Paint(object sender, PaintEventArgs e)
        {
            // Both objects start black and are recolored only in the enabled branch, so the cross
            // drawn for a disabled mode stays black whatever the option colors are.
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            // Enablement is asked again on every repaint rather than cached, so a mode that
            // becomes disabled shows the cross the next time the button is invalidated.
            if (IsScreenModeEnabled(ScreenMode.EightByTwo))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                // The selected mode clears to yellow and every other enabled mode clears to the
                // option background. The inset fill below then covers all but the outer 2 pixels,
                // so the yellow survives only as a ring.
                if (this.ModePanel_Selected == ScreenMode.EightByTwo)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                // The inset comes from e.ClipRectangle, the area being repainted. For a 64 by 49
                // clip the result is X=2, Y=2, Width=60, Height=45, leaving a 2-pixel band on
                // every side. For an unselected button the fill matches the cleared color, so no
                // border is visible.
                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 9, 2, 9, 47);
                e.Graphics.DrawLine(PaintPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(PaintPen, 25, 2, 25, 47);
                e.Graphics.DrawLine(PaintPen, 33, 2, 33, 47);
                e.Graphics.DrawLine(PaintPen, 41, 2, 41, 47);
                e.Graphics.DrawLine(PaintPen, 49, 2, 49, 47);
                e.Graphics.DrawLine(PaintPen, 57, 2, 57, 47);

                // One horizontal line at y=25 splits the icon into two rows, drawn in the same
                // line color as the columns.
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                // For a disabled mode the whole button is cleared to DimGray and two diagonals
                // from corner to corner, (2,2)-(62,47) and (2,47)-(62,2), form a cross.
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            // The pen and brush are created anew on each paint call and released here, after both
            // branches, because GDI+ objects hold native handles.
            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the 9x2 layout when that mode is enabled and tells the device to switch to it. A
        /// click on a disabled mode changes nothing and sends nothing.
        /// </summary>
        private void ModePanel_Button_9x2_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineByTwo))
            {
                // The first ModePanel_Redraw call receives the old selection before it is
                // overwritten, and the second receives the new one. Swapping the assignment and
                // the first call would pass the new mode twice. Clicking the already selected
                // button passes the same mode twice and still resends the command.
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.NineByTwo;
                ModePanel_Redraw(ModePanel_Selected);

                // The enum member name is appended to the prefix; for NineByTwo the text is
                // "SwitchToNineByTwo", 17 characters, which encode to 17 bytes because the text is
                // plain ASCII.
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                // The bytes are sent with the "CVMCommand" tag to the address held in
                // CVM.Options.NetworkIP on CONSTANT.PORT_CVMDEVICE. They are sent after
                // ModePanel_Selected has been updated, so the local selection changes even if the
                // transmission fails.
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form for an enabled 9x2 mode only, without changing the selection or
        /// transmitting.
        /// </summary>
        private void ModePanel_Button_9x2_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineByTwo))
                this.Close();
        }
        /// <summary>
        /// Draws the 9x2 icon, with the same ring, fill and cross rules as the 8x2 icon.
        /// </summary>
        private void ModePanel_Button_9x2_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.NineByTwo))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                // Yellow here marks NineByTwo as the current ModePanel_Selected value.
                if (this.ModePanel_Selected == ScreenMode.NineByTwo)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(PaintPen, 15, 2, 15, 47);
                e.Graphics.DrawLine(PaintPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(PaintPen, 29, 2, 29, 47);
                e.Graphics.DrawLine(PaintPen, 36, 2, 36, 47);
                e.Graphics.DrawLine(PaintPen, 43, 2, 43, 47);
                e.Graphics.DrawLine(PaintPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(PaintPen, 57, 2, 57, 47);

                // The y=25 line splits the columns into two rows, in the normal line color.
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                // A disabled 9x2 mode gets the gray background and black cross.
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects TenByTwo in the same order as the other Click handlers: the old selection goes
        /// to the first ModePanel_Redraw call, then the field is set, the new selection goes to the
        /// second call, and the command is sent.
        /// </summary>
        private void ModePanel_Button_10x2_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenByTwo))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.TenByTwo;
                ModePanel_Redraw(ModePanel_Selected);

                // For TenByTwo the transmitted text is "SwitchToTenByTwo".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when TenByTwo is enabled; otherwise the double click is ignored.
        /// </summary>
        private void ModePanel_Button_10x2_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenByTwo))
                this.Close();
        }
        /// <summary>
        /// Draws the 10x2 icon using the shared paint pattern.
        /// </summary>
        private void ModePanel_Button_10x2_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.TenByTwo))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.TenByTwo)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(PaintPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(PaintPen, 20, 2, 20, 47);
                e.Graphics.DrawLine(PaintPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(PaintPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(PaintPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(PaintPen, 44, 2, 44, 47);
                e.Graphics.DrawLine(PaintPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(PaintPen, 56, 2, 56, 47);

                // Splits the ten columns into two rows.
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the three-way split layout when it is enabled, refreshes the old and new buttons
        /// through ModePanel_Redraw in that order, and sends the switch command.
        /// </summary>
        private void ModePanel_Button_3Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.ThreeSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For ThreeSplit the text is "SwitchToThreeSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when ThreeSplit is enabled.
        /// </summary>
        private void ModePanel_Button_3Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 3-split icon. The split icons differ from the two-row icons only in giving the
        /// horizontal divider its own color.
        /// </summary>
        private void ModePanel_Button_3Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.ThreeSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.ThreeSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(PaintPen, 42, 2, 42, 47);

                // The pen is recolored only after the columns are drawn, so only the horizontal
                // divider uses Color_Form_SplitLine. Moving this line above the column lines would
                // draw them in the split color too.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                // A disabled split mode is drawn with the gray background and black cross.
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the four-way split when enabled; ModePanel_Redraw receives the previous
        /// selection first and FourSplit second.
        /// </summary>
        private void ModePanel_Button_4Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.FourSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For FourSplit the text is "SwitchToFourSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when FourSplit is enabled.
        /// </summary>
        private void ModePanel_Button_4Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 4-split icon.
        /// </summary>
        private void ModePanel_Button_4Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.FourSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.FourSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(PaintPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(PaintPen, 47, 2, 47, 47);

                // Only the divider at y=25 takes the split color; the columns keep
                // Color_Form_Lines.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the five-way split when enabled and transmits the switch command after both
        /// redraw calls.
        /// </summary>
        private void ModePanel_Button_5Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.FiveSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For FiveSplit the text is "SwitchToFiveSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when FiveSplit is enabled.
        /// </summary>
        private void ModePanel_Button_5Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 5-split icon.
        /// </summary>
        private void ModePanel_Button_5Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.FiveSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.FiveSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(PaintPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(PaintPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(PaintPen, 50, 2, 50, 47);

                // The divider is drawn last, in the split color, on top of the column lines it
                // crosses.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the six-way split when enabled, using the same redraw, assign, redraw and
        /// transmit order.
        /// </summary>
        private void ModePanel_Button_6Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.SixSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For SixSplit the text is "SwitchToSixSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when SixSplit is enabled.
        /// </summary>
        private void ModePanel_Button_6Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 6-split icon.
        /// </summary>
        private void ModePanel_Button_6Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.SixSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.SixSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 12, 2, 12, 47);
                e.Graphics.DrawLine(PaintPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(PaintPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(PaintPen, 42, 2, 42, 47);
                e.Graphics.DrawLine(PaintPen, 52, 2, 52, 47);

                // The horizontal divider takes Color_Form_SplitLine, the same as in the other
                // split icons.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the seven-way split when enabled and sends the matching command.
        /// </summary>
        private void ModePanel_Button_7Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.SevenSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For SevenSplit the text is "SwitchToSevenSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when SevenSplit is enabled.
        /// </summary>
        private void ModePanel_Button_7Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 7-split icon.
        /// </summary>
        private void ModePanel_Button_7Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.SevenSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.SevenSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 10, 2, 10, 47);
                e.Graphics.DrawLine(PaintPen, 19, 2, 19, 47);
                e.Graphics.DrawLine(PaintPen, 28, 2, 28, 47);
                e.Graphics.DrawLine(PaintPen, 37, 2, 37, 47);
                e.Graphics.DrawLine(PaintPen, 46, 2, 46, 47);
                e.Graphics.DrawLine(PaintPen, 55, 2, 55, 47);

                // The divider uses the split color.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the eight-way split when enabled and sends the matching command.
        /// </summary>
        private void ModePanel_Button_8Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.EightSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For EightSplit the text is "SwitchToEightSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when EightSplit is enabled.
        /// </summary>
        private void ModePanel_Button_8Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 8-split icon, with the same column positions as the 8x2 icon.
        /// </summary>
        private void ModePanel_Button_8Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.EightSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.EightSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                // These are the 8x2 column positions, 8 pixels apart, so the two icons differ only
                // in the divider color below.
                e.Graphics.DrawLine(PaintPen, 9, 2, 9, 47);
                e.Graphics.DrawLine(PaintPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(PaintPen, 25, 2, 25, 47);
                e.Graphics.DrawLine(PaintPen, 33, 2, 33, 47);
                e.Graphics.DrawLine(PaintPen, 41, 2, 41, 47);
                e.Graphics.DrawLine(PaintPen, 49, 2, 49, 47);
                e.Graphics.DrawLine(PaintPen, 57, 2, 57, 47);

                // Color_Form_SplitLine on this divider is what distinguishes the EightSplit
                // picture from the EightByTwo one.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the nine-way split when enabled and sends the matching command.
        /// </summary>
        private void ModePanel_Button_9Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.NineSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For NineSplit the text is "SwitchToNineSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when NineSplit is enabled.
        /// </summary>
        private void ModePanel_Button_9Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 9-split icon, reusing the 9x2 column positions.
        /// </summary>
        private void ModePanel_Button_9Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.NineSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.NineSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(PaintPen, 15, 2, 15, 47);
                e.Graphics.DrawLine(PaintPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(PaintPen, 29, 2, 29, 47);
                e.Graphics.DrawLine(PaintPen, 36, 2, 36, 47);
                e.Graphics.DrawLine(PaintPen, 43, 2, 43, 47);
                e.Graphics.DrawLine(PaintPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(PaintPen, 57, 2, 57, 47);

                // The split color sets this icon apart from the 9x2 one.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the ten-way split when enabled and sends the matching command.
        /// </summary>
        private void ModePanel_Button_10Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSplit))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.TenSplit;
                ModePanel_Redraw(ModePanel_Selected);

                // For TenSplit the text is "SwitchToTenSplit".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when TenSplit is enabled.
        /// </summary>
        private void ModePanel_Button_10Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSplit))
                this.Close();
        }
        /// <summary>
        /// Draws the 10-split icon, reusing the 10x2 column positions.
        /// </summary>
        private void ModePanel_Button_10Split_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.TenSplit))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.TenSplit)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                e.Graphics.DrawLine(PaintPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(PaintPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(PaintPen, 20, 2, 20, 47);
                e.Graphics.DrawLine(PaintPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(PaintPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(PaintPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(PaintPen, 44, 2, 44, 47);
                e.Graphics.DrawLine(PaintPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(PaintPen, 56, 2, 56, 47);

                // The split color sets this icon apart from the 10x2 one.
                PaintPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the three-column summary layout when enabled, refreshes the old and new buttons,
        /// and sends the switch command.
        /// </summary>
        private void ModePanel_Button_3Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeSummary))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.ThreeSummary;
                ModePanel_Redraw(ModePanel_Selected);

                // For ThreeSummary the text is "SwitchToThreeSummary".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when ThreeSummary is enabled.
        /// </summary>
        private void ModePanel_Button_3Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeSummary))
                this.Close();
        }
        /// <summary>
        /// Draws the 3-summary icon: a three-by-two grid whose bottom-right cell is outlined in a
        /// separate color.
        /// </summary>
        private void ModePanel_Button_3Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen PaintPen = new Pen(Color.Black);
            SolidBrush PaintBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.ThreeSummary))
            {
                PaintPen.Color = CVM.Options.Color_Form_Lines;
                PaintBrush.Color = CVM.Options.Color_Form_Background;

                if (this.ModePanel_Selected == ScreenMode.ThreeSummary)
                    e.Graphics.Clear(Color.Yellow);
                else
                    e.Graphics.Clear(PaintBrush.Color);

                Rectangle ShrinkRectangle = e.ClipRectangle;
                ShrinkRectangle.X = ShrinkRectangle.X + 2;
                ShrinkRectangle.Y = ShrinkRectangle.Y + 2;
                ShrinkRectangle.Width = ShrinkRectangle.Width - 4;
                ShrinkRectangle.Height = ShrinkRectangle.Height - 4;
                e.Graphics.FillRectangle(PaintBrush, ShrinkRectangle);

                // The full grid, three columns at 22 and 42 and the divider at y=25, is drawn
                // first in the normal line color.
                e.Graphics.DrawLine(PaintPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(PaintPen, 42, 2, 42, 47);
                e.Graphics.DrawLine(PaintPen, 2, 25, 62, 25);

                // The segments from (42,25) to (62,25) and from (42,25) to (42,47) are drawn again
                // in Color_Form_SumBoxLines over the grid lines already there, outlining the
                // bottom-right cell. They must come after the grid, or the grid color would cover
                // them.
                PaintPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(PaintPen, 42, 25, 62, 25);
                e.Graphics.DrawLine(PaintPen, 42, 25, 42, 47);
            }
            else
            {
                // A disabled summary mode is drawn with the gray background and black cross.
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(PaintPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(PaintPen, 2, 47, 62, 2);
            }

            PaintBrush.Dispose();
            PaintPen.Dispose();
        }
        /// <summary>
        /// Selects the four-column summary layout when enabled, with the same redraw, assign,
        /// redraw and transmit order as the other Click handlers.
        /// </summary>
        private void ModePanel_Button_4Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourSummary))
            {
                ModePanel_Redraw(ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.FourSummary;
                ModePanel_Redraw(ModePanel_Selected);

                // For FourSummary the text is "SwitchToFourSummary".
                byte[] Message = System.Text.Encoding.Default.GetBytes(("SwitchTo" + this.ModePanel_Selected.ToString()));
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Message);
            }

        }
        /// <summary>
        /// Closes the form when FourSummary is enabled, without changing ModePanel_Selected.
        /// </summary>
        private void ModePanel_Button_4Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourSummary))
                this.Close();
        }
    }
}
