/*
 * Draws and handles the dashboard's mode-selection buttons and its font-settings panel. Each mode
 * button's Paint handler does one of two things. For a disabled mode it draws a dim gray field
 * with an X. For an enabled mode it draws a small picture of that screen layout, with a yellow
 * border when that mode is the one held in ModePanel_Selected. Clicking an enabled button moves
 * ModePanel_Selected, passes the old and new selection to ModePanel_Redraw, and sends a "SwitchTo"
 * command naming the new mode to the address in CVM.Options; double-clicking an enabled button
 * closes the form. The font panel shows the current CVM.Options font settings in labels and a
 * sample panel, and the size buttons change those options and invalidate the panel so both
 * repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using TTLVProtocol;

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        #region ModeButtonOperation
        /// <summary>
        /// Paints the four-summary button. When the mode is enabled, it draws a frame in the form
        /// background colour (yellow if selected) around an interior split into four 15 px columns
        /// by dividers at x = 17, 32 and 47. The interior is halved at y = 25, and the lower-right
        /// cell is outlined in the sum-box line colour. When the mode is disabled, it draws a dim
        /// gray field crossed by a black X.
        /// </summary>
        private void ModePanel_Button_4Sum_Paint(object sender, PaintEventArgs e)
        {
            // A fresh pen and brush are created on every paint and disposed at the end of the
            // handler.
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            //Wall off screens which aren't enabled yet
            if (IsScreenModeEnabled(ScreenMode.FourSummary) == true)
            {
                // The pen and brush start black, so the disabled branch draws its X in black. Only
                // an enabled mode switches them to the configured form colours.
                Pen0.Color = CVM.Options.Color_Form_Lines;
                Brush0.Color = CVM.Options.Color_Form_Background;
                //Highlight selected mode
                if (ModePanel_Selected == ScreenMode.FourSummary)
                {
                    // Clearing the whole button to yellow and then filling all but a 2 px margin
                    // leaves a 2 px yellow border, which is how the selected mode is marked.
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(Brush0.Color);
                }
                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                // The interior is the repaint area shrunk by 2 px on every side. For example, a 64
                // x 50 area at (0,0) becomes 60 x 46 at (2,2). When only part of the button is
                // repainted, the inset is taken from that part.
                rInterior.X += 2;
                rInterior.Y += 2;
                rInterior.Width -= 4;
                rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw sum boxes
                e.Graphics.DrawLine(Pen0, 17, 2, 17, 47);
                // The divider positions are fixed pixel values, so the picture does not scale with
                // the button size.
                e.Graphics.DrawLine(Pen0, 32, 2, 32, 47);
                e.Graphics.DrawLine(Pen0, 47, 2, 47, 47);

                //divide in half (denom)
                e.Graphics.DrawLine(Pen0, 2, 25, 62, 25);
                // The half line was first drawn across the full width in the normal line colour.
                // Switching colour and redrawing its last 15 px, plus the divider below it from y
                // 25 to 47, outlines the lower half of the rightmost column in the sum-box colour.
                // This must come after the full half line, which would otherwise paint over it.
                Pen0.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(Pen0, 47, 25, 62, 25);
                e.Graphics.DrawLine(Pen0, 47, 25, 47, 47);

            }
            else
            {
                // A disabled mode gets a dim gray field with an X drawn from (2,2) to (62,47) and
                // from (2,47) to (62,2), using the still-black pen.
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }
        /// <summary>
        /// Selects five-summary mode, but only while it is enabled. ModePanel_Redraw is called once
        /// with the old selection before it is replaced and once with the new one. This covers both
        /// buttons whose yellow border depends on ModePanel_Selected in their paint handlers.
        /// </summary>
        private void ModePanel_Button_5Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.FiveSummary;
                ModePanel_Redraw(ModePanel_Selected);
                // The payload is "SwitchTo" followed by the enum value's text, e.g.
                // "SwitchToFiveSummary". It is encoded with Encoding.Default and sent under the
                // "CVMCommand" label to CVM.Options.NetworkIP on CONSTANT.PORT_CVMDEVICE. It is
                // sent after ModePanel_Selected changes, so it names the new mode.
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        /// <summary>
        /// Double-clicking closes this form only while five-summary mode is enabled; otherwise the
        /// double-click is ignored, as a click would be.
        /// </summary>
        private void ModePanel_Button_5Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveSummary) == true)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Uses the same layout as the four-summary picture, but with four dividers 12 px apart at
        /// x = 14, 26, 38 and 50, giving five columns between x 2 and 62.
        /// </summary>
        private void ModePanel_Button_5Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            //Wall off screens which aren't enabled yet
            if (IsScreenModeEnabled(ScreenMode.FiveSummary) == true)
            {
                Pen0.Color = CVM.Options.Color_Form_Lines;
                Brush0.Color = CVM.Options.Color_Form_Background;

                //Highlight selected mode
                if (ModePanel_Selected == ScreenMode.FiveSummary)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(Brush0.Color);
                }
                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2;
                rInterior.Y += 2;
                rInterior.Width -= 4;
                rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw sum boxes
                e.Graphics.DrawLine(Pen0, 14, 2, 14, 47);
                e.Graphics.DrawLine(Pen0, 26, 2, 26, 47);
                e.Graphics.DrawLine(Pen0, 38, 2, 38, 47);
                e.Graphics.DrawLine(Pen0, 50, 2, 50, 47);

                //divide in half (denom)
                e.Graphics.DrawLine(Pen0, 2, 25, 62, 25);
                // Recolours the half line from x 50 to 62 and the divider below it, outlining the
                // lower half of the fifth column.
                Pen0.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(Pen0, 50, 25, 62, 25);
                e.Graphics.DrawLine(Pen0, 50, 25, 50, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }
        /// <summary>
        /// Selects six-summary mode with the same redraw-then-send sequence as the five-summary
        /// button; nothing happens while the mode is disabled.
        /// </summary>
        private void ModePanel_Button_6Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.SixSummary;
                ModePanel_Redraw(ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_6Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixSummary) == true)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Five dividers 10 px apart, from x = 12 to 52, split the interior into six columns. The
        /// outlined lower cell runs from x 52 to 62.
        /// </summary>
        private void ModePanel_Button_6Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            //Wall off screens which aren't enabled yet
            if (IsScreenModeEnabled(ScreenMode.SixSummary) == true)
            {
                Pen0.Color = CVM.Options.Color_Form_Lines;
                Brush0.Color = CVM.Options.Color_Form_Background;

                //Highlight selected mode
                if (ModePanel_Selected == ScreenMode.SixSummary)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(Brush0.Color);
                }

                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2;
                rInterior.Y += 2;
                rInterior.Width -= 4;
                rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw sum boxes
                e.Graphics.DrawLine(Pen0, 12, 2, 12, 47);
                e.Graphics.DrawLine(Pen0, 22, 2, 22, 47);
                e.Graphics.DrawLine(Pen0, 32, 2, 32, 47);
                e.Graphics.DrawLine(Pen0, 42, 2, 42, 47);
                e.Graphics.DrawLine(Pen0, 52, 2, 52, 47);

                //divide in half (denom)
                e.Graphics.DrawLine(Pen0, 2, 25, 62, 25);
                // Repainting the last 10 px of the half line and the divider below it outlines the
                // cell from x 52 to 62 in the sum-box colour.
                Pen0.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(Pen0, 52, 25, 62, 25);
                e.Graphics.DrawLine(Pen0, 52, 25, 52, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();

        }
        /// <summary>
        /// Uses the same selection and SwitchTo sequence, here for seven-summary mode.
        /// </summary>
        private void ModePanel_Button_7Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.SevenSummary;
                ModePanel_Redraw(ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_7Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenSummary) == true)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Six dividers 9 px apart, from x = 10 to 55, give seven columns. The first column (2 to
        /// 10) is 8 px wide and the last (55 to 62) is 7 px, so the spacing is only roughly even.
        /// </summary>
        private void ModePanel_Button_7Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            //Wall off screens which aren't enabled yet
            if (IsScreenModeEnabled(ScreenMode.SevenSummary) == true)
            {
                Pen0.Color = CVM.Options.Color_Form_Lines;
                Brush0.Color = CVM.Options.Color_Form_Background;

                //Highlight selected mode
                if (ModePanel_Selected == ScreenMode.SevenSummary)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(Brush0.Color);
                }
                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2;
                rInterior.Y += 2;
                rInterior.Width -= 4;
                rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw sum boxes
                e.Graphics.DrawLine(Pen0, 10, 2, 10, 47);
                e.Graphics.DrawLine(Pen0, 19, 2, 19, 47);
                e.Graphics.DrawLine(Pen0, 28, 2, 28, 47);
                e.Graphics.DrawLine(Pen0, 37, 2, 37, 47);
                e.Graphics.DrawLine(Pen0, 46, 2, 46, 47);
                e.Graphics.DrawLine(Pen0, 55, 2, 55, 47);

                //divide in half (denom)
                e.Graphics.DrawLine(Pen0, 2, 25, 62, 25);
                // The outlined cell is the lower half of the seventh column, from x 55 to 62.
                Pen0.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(Pen0, 55, 25, 62, 25);
                e.Graphics.DrawLine(Pen0, 55, 25, 55, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }
        /// <summary>
        /// Uses the same selection and SwitchTo sequence, here for eight-summary mode.
        /// </summary>
        private void ModePanel_Button_8Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.EightSummary;
                ModePanel_Redraw(ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_8Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSummary) == true)
            {

                this.Close();
            }
        }
        /// <summary>
        /// Seven dividers 8 px apart, from x = 9 to 57, give eight columns. The outlined lower cell
        /// runs from x 57 to 62.
        /// </summary>
        private void ModePanel_Button_8Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            //Wall off screens which aren't enabled yet
            if (IsScreenModeEnabled(ScreenMode.EightSummary) == true)
            {
                Pen0.Color = CVM.Options.Color_Form_Lines;
                Brush0.Color = CVM.Options.Color_Form_Background;

                //Highlight selected mode
                if (ModePanel_Selected == ScreenMode.EightSummary)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(Brush0.Color);
                }
                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2;
                rInterior.Y += 2;
                rInterior.Width -= 4;
                rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw sum boxes
                e.Graphics.DrawLine(Pen0, 9, 2, 9, 47);
                e.Graphics.DrawLine(Pen0, 17, 2, 17, 47);
                e.Graphics.DrawLine(Pen0, 25, 2, 25, 47);
                e.Graphics.DrawLine(Pen0, 33, 2, 33, 47);
                e.Graphics.DrawLine(Pen0, 41, 2, 41, 47);
                e.Graphics.DrawLine(Pen0, 49, 2, 49, 47);
                e.Graphics.DrawLine(Pen0, 57, 2, 57, 47);

                //divide in half (denom)
                e.Graphics.DrawLine(Pen0, 2, 25, 62, 25);
                Pen0.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(Pen0, 57, 25, 62, 25);
                e.Graphics.DrawLine(Pen0, 57, 25, 57, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }
        /// <summary>
        /// Uses the same selection and SwitchTo sequence, here for nine-summary mode.
        /// </summary>
        private void ModePanel_Button_9Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.NineSummary;
                ModePanel_Redraw(ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_9Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSummary) == true)
            {

                this.Close();
            }
        }
        /// <summary>
        /// Eight dividers 7 px apart, from x = 8 to 57, give nine columns. The first column is 6 px
        /// wide and the last is 5 px.
        /// </summary>
        private void ModePanel_Button_9Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            //Wall off screens which aren't enabled yet
            if (IsScreenModeEnabled(ScreenMode.NineSummary) == true)
            {
                Pen0.Color = CVM.Options.Color_Form_Lines;
                Brush0.Color = CVM.Options.Color_Form_Background;

                //Highlight selected mode
                if (ModePanel_Selected == ScreenMode.NineSummary)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(Brush0.Color);
                }
                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2;
                rInterior.Y += 2;
                rInterior.Width -= 4;
                rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw sum boxes
                e.Graphics.DrawLine(Pen0, 8, 2, 8, 47);
                e.Graphics.DrawLine(Pen0, 15, 2, 15, 47);
                e.Graphics.DrawLine(Pen0, 22, 2, 22, 47);
                e.Graphics.DrawLine(Pen0, 29, 2, 29, 47);
                e.Graphics.DrawLine(Pen0, 36, 2, 36, 47);
                e.Graphics.DrawLine(Pen0, 43, 2, 43, 47);
                e.Graphics.DrawLine(Pen0, 50, 2, 50, 47);
                e.Graphics.DrawLine(Pen0, 57, 2, 57, 47);

                //divide in half (denom)
                e.Graphics.DrawLine(Pen0, 2, 25, 62, 25);
                Pen0.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(Pen0, 57, 25, 62, 25);
                e.Graphics.DrawLine(Pen0, 57, 25, 57, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }
        /// <summary>
        /// Uses the same selection and SwitchTo sequence, here for ten-summary mode.
        /// </summary>
        private void ModePanel_Button_10Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.TenSummary;
                ModePanel_Redraw(ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_10Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSummary) == true)
            {

                this.Close();
            }
        }
        /// <summary>
        /// Nine dividers 6 px apart, from x = 8 to 56, give ten 6 px columns between x 2 and 62.
        /// The lower half of the last column (56 to 62) is outlined.
        /// </summary>
        private void ModePanel_Button_10Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            //Wall off screens which aren't enabled yet
            if (IsScreenModeEnabled(ScreenMode.TenSummary) == true)
            {
                Pen0.Color = CVM.Options.Color_Form_Lines;
                Brush0.Color = CVM.Options.Color_Form_Background;

                //Highlight selected mode
                if (ModePanel_Selected == ScreenMode.TenSummary)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(Brush0.Color);
                }

                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2;
                rInterior.Y += 2;
                rInterior.Width -= 4;
                rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw sum boxes
                e.Graphics.DrawLine(Pen0, 8, 2, 8, 47);
                e.Graphics.DrawLine(Pen0, 14, 2, 14, 47);
                e.Graphics.DrawLine(Pen0, 20, 2, 20, 47);
                e.Graphics.DrawLine(Pen0, 26, 2, 26, 47);
                e.Graphics.DrawLine(Pen0, 32, 2, 32, 47);
                e.Graphics.DrawLine(Pen0, 38, 2, 38, 47);
                e.Graphics.DrawLine(Pen0, 44, 2, 44, 47);
                e.Graphics.DrawLine(Pen0, 50, 2, 50, 47);
                e.Graphics.DrawLine(Pen0, 56, 2, 56, 47);

                //divide in half (denom)
                e.Graphics.DrawLine(Pen0, 2, 25, 62, 25);
                Pen0.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(Pen0, 56, 25, 62, 25);
                e.Graphics.DrawLine(Pen0, 56, 25, 56, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }

        /// <summary>
        /// Notification mode is gated by CVM.Options.EnableNotification rather than
        /// IsScreenModeEnabled. Otherwise the redraw and SwitchTo sequence matches the summary
        /// buttons, sending "SwitchToNotification".
        /// </summary>
        private void ModePanel_Button_Notification_Click(object sender, EventArgs e)
        {
            if (CVM.Options.EnableNotification == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.Notification;
                ModePanel_Redraw(ModePanel_Selected);

                //CVM synchronisation for Notification
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_Notification_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only while notification mode is enabled.
            if (CVM.Options.EnableNotification == true) this.Close();
        }
        /// <summary>
        /// Draws the notification picture in the notification colour set. It uses the same
        /// yellow-or-background frame and 2 px inset, with a single divider at x = 32 splitting the
        /// interior into two halves.
        /// </summary>
        private void ModePanel_Button_Notification_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);
            if (CVM.Options.EnableNotification == true)
            {
                Pen0.Color = CVM.Options.Color_FormNotification_Lines;
                Brush0.Color = CVM.Options.Color_FormNotification_Background;

                // The yellow border marks this button only when ModePanel_Selected is
                // ScreenMode.Notification.
                if (ModePanel_Selected == ScreenMode.Notification) e.Graphics.Clear(Color.Yellow);
                else e.Graphics.Clear(Brush0.Color);

                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2; rInterior.Y += 2;
                rInterior.Width -= 4; rInterior.Height -= 4;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw display area
                e.Graphics.DrawLine(Pen0, 32, 2, 32, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }

        /// <summary>
        /// Production sets ModePanel_Selected to ScreenMode.ItemView. As a result the command sent
        /// is "SwitchToItemView", and the production button shows the yellow border only while
        /// ItemView is selected.
        /// </summary>
        private void ModePanel_Button_Production_Click(object sender, EventArgs e)
        {
            if (CVM.Options.EnableProduction == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.ItemView;
                ModePanel_Redraw(ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_Production_DoubleClick(object sender, EventArgs e)
        {
            if (CVM.Options.EnableProduction == true) this.Close();
        }
        /// <summary>
        /// Draws the production picture. The interior is divided by vertical lines at x = 8, 20 and
        /// 55 and topped by a 2 px band made of lines at y = 2 and 3.
        /// </summary>
        private void ModePanel_Button_Production_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);
            if (CVM.Options.EnableProduction == true)
            {
                Pen0.Color = CVM.Options.Color_FormProd_Lines;
                Brush0.Color = CVM.Options.Color_FormProd_Background;

                if (ModePanel_Selected == ScreenMode.ItemView) e.Graphics.Clear(Color.Yellow);
                else e.Graphics.Clear(Brush0.Color);

                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2; rInterior.Y += 2;
                rInterior.Width -= 4; rInterior.Height -= 4;
                // The brush colour changes after Clear. This lets the 2 px frame keep the
                // production background while the interior takes the item-area colour.
                Brush0.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //draw display areas
                e.Graphics.DrawLine(Pen0, 8, 2, 8, 47);
                e.Graphics.DrawLine(Pen0, 20, 2, 20, 47);
                e.Graphics.DrawLine(Pen0, 55, 2, 55, 47);
                e.Graphics.DrawLine(Pen0, 2, 2, 62, 2);
                e.Graphics.DrawLine(Pen0, 2, 3, 62, 3);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }

        /// <summary>
        /// OCS mode is gated by CVM.Options.EnableOCS and sends "SwitchToOCS" after the usual
        /// redraw of the old and new selection.
        /// </summary>
        private void ModePanel_Button_OCS_Click(object sender, EventArgs e)
        {
            if (CVM.Options.EnableOCS == true)
            {
                ModePanel_Redraw(ModePanel_Selected);
                ModePanel_Selected = ScreenMode.OCS;
                ModePanel_Redraw(ModePanel_Selected);
                superTx.Transmit(CVM.Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected));
            }
        }
        private void ModePanel_Button_OCS_DoubleClick(object sender, EventArgs e)
        {
            if (CVM.Options.EnableOCS == true) this.Close();
        }
        private void ModePanel_Button_OCS_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.Black);
            SolidBrush Brush0 = new SolidBrush(Color.Black);

            if (CVM.Options.EnableOCS == true)
            {
                // The OCS frame ignores the configured colours. An unselected button gets a black
                // border, and only the interior uses Color_FormOCS_Background2.
                Pen0.Color = Color.Black;
                Brush0.Color = Color.Black;
                if (ModePanel_Selected == ScreenMode.OCS) e.Graphics.Clear(Color.Yellow);
                else e.Graphics.Clear(Brush0.Color);

                //fill interior
                Rectangle rInterior = e.ClipRectangle;
                rInterior.X += 2; rInterior.Y += 2;
                rInterior.Width -= 4; rInterior.Height -= 4;
                Brush0.Color = CVM.Options.Color_FormOCS_Background2;
                e.Graphics.FillRectangle(Brush0, rInterior);

                //fill in an area for the total # then draw in the text "TOTAL"
                Brush0.Color = Color.Black;
                // A black block 20 x 44 px at (42,3) fills the right edge of the interior up to x
                // 62. "Total" is then drawn in white at (10,20), in an 8 pt regular face of the
                // configured font.
                e.Graphics.FillRectangle(Brush0, 42, 3, 20, 44);
                Brush0.Color = Color.White;
                e.Graphics.DrawString("Total", new Font(CVM.Options.FontName, 8, FontStyle.Regular), Brush0, 10, 20);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);

                e.Graphics.DrawLine(Pen0, 2, 2, 62, 47);
                e.Graphics.DrawLine(Pen0, 2, 47, 62, 2);
            }

            Brush0.Dispose();
            Pen0.Dispose();
        }

        #endregion

        //#############################################################################################
        //font panel work
        //#############################################################################################
        private void FontPanel_Paint(object sender, PaintEventArgs e)
        {
            //base (will paint all child controls also)
            base.OnPaint(e);

            // Invalidating FontPanel_Buttons makes its separator lines repaint whenever the font
            // panel repaints.
            FontPanel_Buttons.Invalidate();

            //up/down item size label
            Label_ItemSizeValue.Text = CVM.Options.FontSizeForItems.ToString();
            // Each label's text is refreshed from CVM.Options on every panel paint. A size or
            // style change therefore shows only once FontPanel is invalidated, as the size buttons
            // do.
            Label_ItemSizeValue.Invalidate();

            //up/down statusbox size label
            Label_SBSizeValue.Text = CVM.Options.FontSizeForStatusBox.ToString();
            Label_SBSizeValue.Invalidate();

            //up/down style label
            Label_StyleValue.Text = CVM.Options.FontStyle.ToString();
            Label_StyleValue.Invalidate();

            //up/down font label
            bool bString = false;
            // Compares the configured name against every installed font name with an exact,
            // case-sensitive string match, stopping at the first match.
            for (int i = 0; i < m_InstalledFonts.Length; i++)
            {
                if (CVM.Options.FontName == m_InstalledFonts[i])
                {
                    bString = true;
                    break;
                }
            }
            // If the configured font is not installed, this paint handler writes the first
            // installed name back into CVM.Options, so the fallback lasts beyond this repaint. It
            // requires m_InstalledFonts to hold at least one entry.
            if (!bString)
            {
                //default with the first in the list
                CVM.Options.FontName = m_InstalledFonts[0];
            }
            Label_FontValue.Text = CVM.Options.FontName;
            Label_FontValue.Invalidate();

            // The sample panel is invalidated last, after the font name has been checked, so it
            // draws with the same settings the labels show.
            SamplePanel.Invalidate();
        }
        /// <summary>
        /// Draws a 1 px white line across the full width of the buttons panel, 7 px below each of
        /// the item size, status-box size and style down buttons; the font pair gets no line. The
        /// lines follow each button's Bottom, so moving a button moves its line.
        /// </summary>
        private void FontPanel_Buttons_Paint(object sender, PaintEventArgs e)
        {
            Pen Pen0 = new Pen(Color.White, 1);

            //draw lines separator lines underneath the button pairs
            e.Graphics.DrawLine(Pen0, 0, Button_ItemSizeDown.Bottom + 7, FontPanel_Buttons.Width, Button_ItemSizeDown.Bottom + 7);
            e.Graphics.DrawLine(Pen0, 0, Button_SBSizeDown.Bottom + 7, FontPanel_Buttons.Width, Button_SBSizeDown.Bottom + 7);
            e.Graphics.DrawLine(Pen0, 0, Button_StyleDown.Bottom + 7, FontPanel_Buttons.Width, Button_StyleDown.Bottom + 7);

            Pen0.Dispose();
        }
        /// <summary>
        /// Draws a sample order and a status box using the current font settings. The item rows use
        /// FontSizeForItems, the status box uses FontSizeForStatusBox, and both use FontName and
        /// FontStyle.
        /// </summary>
        private void SamplePanel_Paint(object sender, PaintEventArgs e)
        {
            //base (will paint all child controls also)
            base.OnPaint(e);

            Rectangle RectPainter;
            // Width and height are reduced by one so that Bottom falls on the last visible pixel
            // row rather than just past it.
            RectPainter = new Rectangle(0, 0, SamplePanel.Width - 1, SamplePanel.Height - 1);   //backup one pixel

            //work through item font for categories, price, and mods
            Font FontToUse = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems, CVM.Options.FontStyle);

            SizeF SizeOfText;
            int iLineHeight;

            // The measured height of "Test", truncated to whole pixels, is used as the row step.
            // For example, a measured height of 18.7 gives 18, placing the rows at y = 10, 28, 46
            // and so on.
            SizeOfText = e.Graphics.MeasureString("Test", FontToUse);
            iLineHeight = (int)SizeOfText.Height;
            // Sample rows start 10 px in from the top-left and step down by iLineHeight. Six rows use
            // up to 10 + 6 * iLineHeight px of height.
            Drawing.DrawText(e.Graphics, "1 Hamburger", FontToUse, Color.White, RectPainter.X + 10, RectPainter.Y + 10);
            Drawing.DrawText(e.Graphics, "    Ketchup", FontToUse, Color.Red, RectPainter.X + 10, RectPainter.Y + 10 + iLineHeight);
            Drawing.DrawText(e.Graphics, "    Relish", FontToUse, Color.Lime, RectPainter.X + 10, RectPainter.Y + 10 + (2 * iLineHeight));
            Drawing.DrawText(e.Graphics, "    Mustard", FontToUse, Color.Yellow, RectPainter.X + 10, RectPainter.Y + 10 + (3 * iLineHeight));
            Drawing.DrawText(e.Graphics, "1 Reg Fries", FontToUse, Color.White, RectPainter.X + 10, RectPainter.Y + 10 + (4 * iLineHeight));
            Drawing.DrawText(e.Graphics, "1 Reg Coke", FontToUse, Color.White, RectPainter.X + 10, RectPainter.Y + 10 + (5 * iLineHeight));

            //...and for the status box
            Rectangle StatusRect;

            //setup a rectangle for the sample status box
            StatusRect = new Rectangle(RectPainter.X + 5, RectPainter.Bottom - 55, RectPainter.Width - 10, 50);
            // The status box set up just above sits 5 px in from each side and 55 px above
            // RectPainter.Bottom, and is 50 px high. For example, on a 300 x 200 panel RectPainter
            // is 299 x 199, so the box is 289 x 50 at (5,144) and ends 5 px above the bottom.
            FontToUse = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox, CVM.Options.FontStyle);

            SizeOfText = e.Graphics.MeasureString("Test", FontToUse);
            iLineHeight = (int)SizeOfText.Height;
            // The rounded box is drawn before the height change below, so its frame always keeps
            // the 50 px height.
            Drawing.DrawRoundedRectangle(e.Graphics, new SolidBrush(Color.Blue), Color.White, Color.White, StatusRect, 5);
            if (CVM.Options.FontSizeForStatusBox > 18) StatusRect.Height += 3;

            // The four sample strings go to the four corners of the status box. Their leading or
            // trailing spaces keep them off the left and right edges.
            Drawing.DrawText(e.Graphics, " #001", FontToUse, Color.White, StatusRect, Drawing.TextAlignment.TopLeft);
            Drawing.DrawText(e.Graphics, " 01001", FontToUse, Color.White, StatusRect, Drawing.TextAlignment.BottomLeft);
            Drawing.DrawText(e.Graphics, "$5.00 ", FontToUse, Color.White, StatusRect, Drawing.TextAlignment.TopRight);
            Drawing.DrawText(e.Graphics, "1:30 ", FontToUse, Color.White, StatusRect, Drawing.TextAlignment.BottomRight);
        }

        /// <summary>
        /// Maps key functions to the font panel's ten buttons. Odd bump keys go to the up buttons
        /// and even bump keys to the down buttons, for item size, status-box size, style and font
        /// in that order. Park goes to the defaults button and Restore to the close button.
        /// bKeyState is passed straight to extDrawPushedButton, and any other key function is
        /// ignored.
        /// </summary>
        private void FontPanel_HandleButtonPush(KeyFunction keyFunc, bool bKeyState)
        {
            switch (keyFunc)
            {
                case KeyFunction.Bump1:     //highlight up button for font sample sections
                    Button_ItemSizeUp.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump2:     //highlight down button for font sample sections
                    Button_ItemSizeDown.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump3:     //highlight up button for status box sample
                    Button_SBSizeUp.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump4:     //highlight down button for status box sample
                    Button_SBSizeDown.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump5:     //highlight up button for font styles
                    Button_StyleUp.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump6:     //highlight down button for font styles
                    Button_StyleDown.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump7:     //highlight up button for font
                    Button_FontUp.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Bump8:     //highlight down button for font
                    Button_FontDown.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Park:     //highlight defaults button
                    FontPanel_ButtonDefaults.extDrawPushedButton(bKeyState);
                    break;
                case KeyFunction.Restore:     //highlight close button
                    FontPanel_ButtonClose.extDrawPushedButton(bKeyState);
                    break;
            }
        }

        /// <summary>
        /// Raises the item font size by one, up to a limit of 20; at 20 a click does nothing.
        /// Invalidating FontPanel runs FontPanel_Paint, which updates the size label and repaints
        /// the sample.
        /// </summary>
        private void Button_ItemSizeUp_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontSizeForItems < 20)
            {
                CVM.Options.FontSizeForItems += 1;
                FontPanel.Invalidate();
            }
        }
        /// <summary>
        /// Lowers the item font size by one, down to a limit of 6, so together with the up button
        /// these clicks keep the size between 6 and 20. For example, from 7 one click gives 6, and
        /// further clicks leave it at 6.
        /// </summary>
        private void Button_ItemSizeDown_Click(object sender, EventArgs e)
        {
            if (CVM.Options.FontSizeForItems > 6)
            {
                CVM.Options.FontSizeForItems -= 1;
                FontPanel.Invalidate();
            }
        }
    }
}
