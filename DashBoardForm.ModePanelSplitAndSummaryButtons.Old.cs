/*
 * Handles the click, double-click and paint events of the mode-panel buttons that choose a split
 * or summary screen layout. Every click handler first checks IsScreenModeEnabled, then passes the
 * old mode to ModePanel_Redraw, stores the new mode in the shared ModePanel_Selected field, and
 * passes the new mode to ModePanel_Redraw. It then sends the text "SwitchTo" plus the mode's name
 * through superTx to the address in CVM.Options.NetworkIP. Double-click handlers close the form,
 * but only for an enabled mode. Paint handlers read ModePanel_Selected and the colour options to
 * draw a small column diagram on the button, or a gray crossed-out face when the mode is disabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using TTLVProtocol;
using System.Drawing.Drawing2D;

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        /// <summary>
        /// Selects the seven-column split layout. A click on a disabled mode does nothing at all:
        /// no redraw, no state change and no command. The same steps, with only the ScreenMode
        /// value changed, make up every Click handler below.
        /// </summary>
        private void ModePanel_Button_7Split_Click(object sender, EventArgs e)
        {
            if(IsScreenModeEnabled(ScreenMode.SevenSplit) == true)
            {
                // The old mode is passed to ModePanel_Redraw while ModePanel_Selected still holds
                // it, then the field is overwritten, then the new mode is passed. If the
                // assignment moved above this call, the new mode would be passed twice and the old
                // mode never.
                ModePanel_Redraw(ModePanel_Selected);

                // Clicking the mode that is already selected passes the same value to both redraw
                // calls and still sends the command again.
                ModePanel_Selected = ScreenMode.SevenSplit;

                ModePanel_Redraw(ModePanel_Selected);

                // Enum ToString yields the member name, so the payload here is the text
                // "SwitchToSevenSplit". The text is all ASCII, so Encoding.Default gives one byte
                // per character under any ANSI code page or UTF-8. Port 11058 and the "CVMCommand"
                // argument are fixed and identical in every handler; only the address comes from
                // options.
                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form on a double-click, but only when this mode is enabled, so a disabled
        /// button ignores double-clicks just as it ignores clicks.
        /// </summary>
        private void ModePanel_Button_7Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenSplit) == true)
            {
                Close();
            }
        }

        /// <summary>
        /// Draws a miniature of the layout as the button face. The pen and brush start black and
        /// get option colours only in the enabled branch, so the cross on a disabled button is
        /// always black.
        /// </summary>
        private void ModePanel_Button_7Split_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            // The enabled state is checked on every paint, so a mode that becomes disabled shows
            // the crossed-out face the next time the button repaints.
            if(IsScreenModeEnabled(ScreenMode.SevenSplit) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                // Clearing to yellow and then filling an inset rectangle with the background
                // colour leaves a 2-pixel yellow frame that marks the selected mode. When the mode
                // is not selected, the clear and the fill use the same colour, so no frame shows.
                if (ModePanel_Selected == ScreenMode.SevenSplit)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                // ClipRectangle is the region being repainted. For example, a region of
                // (0,0,64,49) becomes (2,2,60,45) after the inset. The lines below use fixed
                // coordinates spanning x 2–62 and y 2–47, whatever the size of this region.
                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                e.Graphics.DrawLine(tempPen, 10, 2, 10, 47);
                e.Graphics.DrawLine(tempPen, 19, 2, 19, 47);
                e.Graphics.DrawLine(tempPen, 28, 2, 28, 47);
                e.Graphics.DrawLine(tempPen, 37, 2, 37, 47);
                e.Graphics.DrawLine(tempPen, 46, 2, 46, 47);
                e.Graphics.DrawLine(tempPen, 55, 2, 55, 47);

                // The horizontal line at y=25 is drawn after the columns and in the split-line
                // colour, so it crosses over them.
                tempPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);
            }
            else
            {
                // Disabled face: a dim gray fill with a black X drawn corner to corner, from (2,2)
                // to (62,47) and from (2,47) to (62,2).
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            // Both GDI objects are created anew on each paint and released here once all drawing
            // is finished.
            tempBrush.Dispose();
            tempPen.Dispose();
        }



        /// <summary>
        /// Selects the eight-column split layout with the same sequence, so the payload sent is
        /// "SwitchToEightSplit".
        /// </summary>
        private void ModePanel_Button_8Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSplit) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.EightSplit;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the eight-split mode is enabled.
        /// </summary>
        private void ModePanel_Button_8Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSplit) == true)
            {
                Close();
            }
        }

        /// <summary>
        /// Draws the same face as the seven-split button, but with one more column line.
        /// </summary>
        private void ModePanel_Button_8Split_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.EightSplit) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.EightSplit)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                e.Graphics.DrawLine(tempPen, 9, 2, 9, 47);
                e.Graphics.DrawLine(tempPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(tempPen, 25, 2, 25, 47);
                e.Graphics.DrawLine(tempPen, 33, 2, 33, 47);
                e.Graphics.DrawLine(tempPen, 41, 2, 41, 47);
                e.Graphics.DrawLine(tempPen, 49, 2, 49, 47);
                e.Graphics.DrawLine(tempPen, 57, 2, 57, 47);

                tempPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }




        /// <summary>
        /// Selects the nine-column split layout. The payload sent is "SwitchToNineSplit".
        /// </summary>
        private void ModePanel_Button_9Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSplit) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.NineSplit;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the nine-split mode is enabled.
        /// </summary>
        private void ModePanel_Button_9Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSplit) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_9Split_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.NineSplit) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.NineSplit)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                e.Graphics.DrawLine(tempPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(tempPen, 15, 2, 15, 47);
                e.Graphics.DrawLine(tempPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(tempPen, 29, 2, 29, 47);
                e.Graphics.DrawLine(tempPen, 36, 2, 36, 47);
                e.Graphics.DrawLine(tempPen, 43, 2, 43, 47);
                e.Graphics.DrawLine(tempPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(tempPen, 57, 2, 57, 47);

                tempPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }

        /// <summary>
        /// Selects the ten-column split layout. The payload sent is "SwitchToTenSplit".
        /// </summary>
        private void ModePanel_Button_10Split_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSplit) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.TenSplit;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the ten-split mode is enabled.
        /// </summary>
        private void ModePanel_Button_10Split_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSplit) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_10Split_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.TenSplit) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.TenSplit)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                e.Graphics.DrawLine(tempPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(tempPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(tempPen, 20, 2, 20, 47);
                e.Graphics.DrawLine(tempPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(tempPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(tempPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(tempPen, 44, 2, 44, 47);
                e.Graphics.DrawLine(tempPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(tempPen, 56, 2, 56, 47);

                tempPen.Color = CVM.Options.Color_Form_SplitLine;
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }

        /// <summary>
        /// Selects the first of the summary layouts with the same click sequence. The payload sent
        /// is "SwitchToThreeSummary".
        /// </summary>
        private void ModePanel_Button_3Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.ThreeSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the three-summary mode is enabled.
        /// </summary>
        private void ModePanel_Button_3Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.ThreeSummary) == true)
            {
                Close();
            }
        }

        /// <summary>
        /// Summary faces differ from split faces in two ways. The y=25 line is drawn in the
        /// ordinary line colour, and the bottom-right cell is then outlined in the sum-box colour.
        /// </summary>
        private void ModePanel_Button_3Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.ThreeSummary) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.ThreeSummary)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                // Two lines at x=22 and x=42 make three columns, each 20 pixels wide, between x=2
                // and x=62.
                e.Graphics.DrawLine(tempPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(tempPen, 42, 2, 42, 47);
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);

                // Redrawing the right end of the y=25 line (x 42–62) and the lower half of the
                // x=42 line (y 25–47) overwrites those pixels. This recolours the top and left
                // edges of the bottom-right cell in Color_Form_SumBoxLines.
                tempPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(tempPen, 42, 25, 62, 25);
                e.Graphics.DrawLine(tempPen, 42, 25, 42, 47);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }




        /// <summary>
        /// Selects the four-column summary layout. The payload sent is "SwitchToFourSummary".
        /// </summary>
        private void ModePanel_Button_4Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.FourSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the four-summary mode is enabled.
        /// </summary>
        private void ModePanel_Button_4Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FourSummary) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_4Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.FourSummary) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.FourSummary)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                e.Graphics.DrawLine(tempPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(tempPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(tempPen, 47, 2, 47, 47);
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);

                // The two segments start at x=47, the last column line, so the coloured corner
                // sits exactly on the existing grid.
                tempPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(tempPen, 47, 25, 62, 25);
                e.Graphics.DrawLine(tempPen, 47, 25, 47, 47);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }
            
            tempBrush.Dispose();
            tempPen.Dispose();
        }


        /// <summary>
        /// Selects the five-column summary layout. The payload sent is "SwitchToFiveSummary".
        /// </summary>
        private void ModePanel_Button_5Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.FiveSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the five-summary mode is enabled.
        /// </summary>
        private void ModePanel_Button_5Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.FiveSummary) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_5Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.FiveSummary) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.FiveSummary)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                e.Graphics.DrawLine(tempPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(tempPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(tempPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(tempPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);

                tempPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(tempPen, 50, 25, 62, 25);
                e.Graphics.DrawLine(tempPen, 50, 25, 50, 47);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }

        /// <summary>
        /// Selects the six-column summary layout. The payload sent is "SwitchToSixSummary".
        /// </summary>
        private void ModePanel_Button_6Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.SixSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the six-summary mode is enabled.
        /// </summary>
        private void ModePanel_Button_6Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SixSummary) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_6Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.SixSummary) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.SixSummary)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                e.Graphics.DrawLine(tempPen, 12, 2, 12, 47);
                e.Graphics.DrawLine(tempPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(tempPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(tempPen, 42, 2, 42, 47);
                e.Graphics.DrawLine(tempPen, 52, 2, 52, 47);
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);

                tempPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(tempPen, 52, 25, 62, 25);
                e.Graphics.DrawLine(tempPen, 52, 25, 52, 47);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }

        /// <summary>
        /// Selects the seven-column summary layout. The payload sent is "SwitchToSevenSummary".
        /// </summary>
        private void ModePanel_Button_7Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.SevenSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the seven-summary mode is enabled.
        /// </summary>
        private void ModePanel_Button_7Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.SevenSummary) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_7Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.SevenSummary) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.SevenSummary)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                // The column lines match the seven-split face. Here the y=25 line uses the
                // ordinary line colour, and the cell from x=55 to x=62 is outlined.
                e.Graphics.DrawLine(tempPen, 10, 2, 10, 47);
                e.Graphics.DrawLine(tempPen, 19, 2, 19, 47);
                e.Graphics.DrawLine(tempPen, 28, 2, 28, 47);
                e.Graphics.DrawLine(tempPen, 37, 2, 37, 47);
                e.Graphics.DrawLine(tempPen, 46, 2, 46, 47);
                e.Graphics.DrawLine(tempPen, 55, 2, 55, 47);
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);

                tempPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(tempPen, 55, 25, 62, 25);
                e.Graphics.DrawLine(tempPen, 55, 25, 55, 47);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }


        /// <summary>
        /// Selects the eight-column summary layout. The payload sent is "SwitchToEightSummary".
        /// </summary>
        private void ModePanel_Button_8Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.EightSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the eight-summary mode is enabled.
        /// </summary>
        private void ModePanel_Button_8Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.EightSummary) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_8Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.EightSummary) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.EightSummary)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                // The column lines match the eight-split face, and the outlined cell starts at the
                // last line, x=57, leaving a 5-pixel-wide cell.
                e.Graphics.DrawLine(tempPen, 9, 2, 9, 47);
                e.Graphics.DrawLine(tempPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(tempPen, 25, 2, 25, 47);
                e.Graphics.DrawLine(tempPen, 33, 2, 33, 47);
                e.Graphics.DrawLine(tempPen, 41, 2, 41, 47);
                e.Graphics.DrawLine(tempPen, 49, 2, 49, 47);
                e.Graphics.DrawLine(tempPen, 57, 2, 57, 47);
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);

                tempPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(tempPen, 57, 25, 62, 25);
                e.Graphics.DrawLine(tempPen, 57, 25, 57, 47);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }

        /// <summary>
        /// Selects the nine-column summary layout. The payload sent is "SwitchToNineSummary".
        /// </summary>
        private void ModePanel_Button_9Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.NineSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the nine-summary mode is enabled.
        /// </summary>
        private void ModePanel_Button_9Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.NineSummary) == true)
            {
                Close();
            }
        }

        private void ModePanel_Button_9Sum_Paint(object sender, PaintEventArgs e)
        {
            Pen tempPen = new Pen(Color.Black);
            SolidBrush tempBrush = new SolidBrush(Color.Black);

            if (IsScreenModeEnabled(ScreenMode.NineSummary) == true)
            {
                tempPen.Color = CVM.Options.Color_Form_Lines;
                tempBrush.Color = CVM.Options.Color_Form_Background;

                if (ModePanel_Selected == ScreenMode.NineSummary)
                {
                    e.Graphics.Clear(System.Drawing.Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(tempBrush.Color);
                }

                Rectangle tempRectangle = e.ClipRectangle;
                tempRectangle.X += 2;
                tempRectangle.Y += 2;
                tempRectangle.Width -= 4;
                tempRectangle.Height -= 4;

                e.Graphics.FillRectangle(tempBrush, tempRectangle);

                // The column lines match the nine-split face. The last line is again at x=57, so
                // the outlined cell has the same position as on the eight-summary button.
                e.Graphics.DrawLine(tempPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(tempPen, 15, 2, 15, 47);
                e.Graphics.DrawLine(tempPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(tempPen, 29, 2, 29, 47);
                e.Graphics.DrawLine(tempPen, 36, 2, 36, 47);
                e.Graphics.DrawLine(tempPen, 43, 2, 43, 47);
                e.Graphics.DrawLine(tempPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(tempPen, 57, 2, 57, 47);
                e.Graphics.DrawLine(tempPen, 2, 25, 62, 25);

                tempPen.Color = CVM.Options.Color_Form_SumBoxLines;
                e.Graphics.DrawLine(tempPen, 57, 25, 62, 25);
                e.Graphics.DrawLine(tempPen, 57, 25, 57, 47);
            }
            else
            {
                e.Graphics.Clear(System.Drawing.Color.DimGray);
                e.Graphics.DrawLine(tempPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(tempPen, 2, 47, 62, 2);
            }

            tempBrush.Dispose();
            tempPen.Dispose();
        }

        /// <summary>
        /// Selects the ten-column summary layout with the same steps. The payload sent is
        /// "SwitchToTenSummary".
        /// </summary>
        private void ModePanel_Button_10Sum_Click(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSummary) == true)
            {
                ModePanel_Redraw(ModePanel_Selected);

                ModePanel_Selected = ScreenMode.TenSummary;

                ModePanel_Redraw(ModePanel_Selected);

                superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand",
                    Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Closes the form only when the ten-summary mode is enabled. Like the other double-click
        /// handlers, it sends no command of its own.
        /// </summary>
        private void ModePanel_Button_10Sum_DoubleClick(object sender, EventArgs e)
        {
            if (IsScreenModeEnabled(ScreenMode.TenSummary) == true)
            {
                Close();
            }
        }

    }
}
