/*
 * Event handlers for a strip of small layout-selector buttons on the dashboard form, each bound to
 * one ScreenMode with a given number of columns and one or two rows. Each paint routine draws a
 * miniature grid for its mode, a yellow ring when that mode equals ModePanel_Selected, or a grey
 * crossed-out face when IsScreenModeEnabled rejects the mode. A click on an enabled button stores
 * the new mode in ModePanel_Selected, asks ModePanel_Redraw to repaint the old and new buttons,
 * and sends a "SwitchTo" command naming the mode to the device at Options.NetworkIP. A
 * double-click on an enabled button closes the form.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using static TORNEREL.CVM;

namespace TORNEREL
{
    public partial class DashBoardForm : Form
    {
        /// <summary>
        /// Paint routine for 3x1 Layout Button.
        /// </summary>
        void ModePanel_Button_3x1_Paint(object sender, PaintEventArgs e)
        {
            // Both drawing objects start black. Only the enabled branch recolors them, so the
            // disabled cross is drawn in black on grey. They are created on every paint and
            // disposed at the end of the routine.
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            // The enabled check decides the whole look of the button: a themed grid when enabled,
            // a grey box with an X otherwise. The click and double-click handlers use the same
            // check, so a disabled button both looks and acts inert.
            if (IsScreenModeEnabled(ScreenMode.ThreeByOne))
            {
                // Grid lines and background come from the user's Options colors, so a change to
                // those colors shows on the next repaint of the button.
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                // The highlight is chosen at paint time by comparing with ModePanel_Selected. A
                // button only changes its look after the field changes and the button repaints.
                if (this.ModePanel_Selected == ScreenMode.ThreeByOne)
                {
                    // The yellow clear covers the whole clip area. The padded fill below then
                    // paints over all of it except a 2-pixel border, which stays yellow and forms
                    // the selection ring.
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    // When the mode is not selected, the clear and the later fill use the same
                    // background color, so the 2-pixel border cannot be seen.
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                // For instance, a clip rectangle of (0, 0, 64, 49) becomes (2, 2, 60, 45). Width
                // and height drop by 4 because both edges move inward by 2.
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                // This fill is what leaves the yellow border visible on a selected button. If it
                // were skipped, the whole face would stay yellow.
                e.Graphics.FillRectangle(brush, rc);
                // The dividers use fixed pixel coordinates: x runs from 2 to 62 and y from 2 to
                // 47, so the picture does not scale with the control. Three columns over a width
                // of 60 give 20 pixels each, with dividers at 22 and 42.
                e.Graphics.DrawLine(linesPen, 22, 2, 22, 47);
                // The summary color is set after every other divider and before the last one. Only
                // the rightmost line, which marks off the last column, changes color when
                // X1WithSummary is on.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                // The last divider is drawn in Color_Form_SumBoxLines when the summary option is
                // on, otherwise in the normal line color.
                e.Graphics.DrawLine(linesPen, 42, 2, 42, 47);
            }
            else
            {
                // A disabled mode is shown as a grey box with an X drawn corner to corner, from
                // (2,2) to (62,47) and from (2,47) to (62,2).
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            // The pen and brush are disposed on every paint, because a new pair is created on each
            // call.
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 4x1 Layout Button Click.
        /// </summary>
        void ModePanel_Button_4x1_Click(object sender, EventArgs e)
        {
            // Clicks on a disabled mode are ignored completely: the selection does not change,
            // nothing is redrawn and nothing is sent.
            if (IsScreenModeEnabled(ScreenMode.FourByOne))
            {
                // The redraw is asked for with the previous mode first and the new mode second, so
                // both affected buttons repaint. Whether the old button loses its yellow ring
                // depends on ModePanel_Selected already holding the new mode when that repaint
                // actually runs.
                ModePanel_Redraw(this.ModePanel_Selected);
                // The assignment must come before the second redraw and before the transmit,
                // because both read ModePanel_Selected. Clicking the mode that is already selected
                // redraws it twice and sends the command again.
                this.ModePanel_Selected = ScreenMode.FourByOne;
                ModePanel_Redraw(this.ModePanel_Selected);
                // The payload is "SwitchTo" followed by the enum member name, for example
                // "SwitchToFourByOne". It is encoded with Encoding.Default, sent under the tag
                // "CVMCommand" to Options.NetworkIP on CONSTANT.PORT_CVMDEVICE.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 4x1 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_4x1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on an enabled layout closes the whole dashboard form. On a disabled
            // layout it does nothing.
            if (IsScreenModeEnabled(ScreenMode.FourByOne))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 4x1 Layout Button.
        /// </summary>
        void ModePanel_Button_4x1_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            // The structure matches the 3x1 routine; only the column dividers differ.
            if (IsScreenModeEnabled(ScreenMode.FourByOne))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.FourByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // Four columns over x 2 to 62 give 15 pixels each, so the dividers fall at 17, 32
                // and 47.
                e.Graphics.DrawLine(linesPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(linesPen, 32, 2, 32, 47);
                // As in the other one-row buttons, only the rightmost divider, at x 47, takes the
                // summary-line color.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                e.Graphics.DrawLine(linesPen, 47, 2, 47, 47);
            }
            else
            {
                // Disabled look, shared by every layout button.
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 5x1 Layout Button Click.
        /// </summary>
        void ModePanel_Button_5x1_Click(object sender, EventArgs e)
        {
            // Same selection flow as the other click handlers, for the five-column, one-row mode.
            if (IsScreenModeEnabled(ScreenMode.FiveByOne))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.FiveByOne;
                ModePanel_Redraw(this.ModePanel_Selected);
                // The mode name is sent, so this sends "SwitchToFiveByOne". Renaming the enum
                // member would change the text sent to the device.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 5x1 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_5x1_DoubleClick(object sender, EventArgs e)
        {
            // Gated by the same enabled check as painting and clicking, so a disabled five-column
            // button cannot close the form.
            if (IsScreenModeEnabled(ScreenMode.FiveByOne))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 5x1 Layout Button.
        /// </summary>
        void ModePanel_Button_5x1_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.FiveByOne))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.FiveByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // Five columns of 12 pixels each: 2 to 14, 14 to 26, 26 to 38, 38 to 50 and 50 to
                // 62.
                e.Graphics.DrawLine(linesPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(linesPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(linesPen, 38, 2, 38, 47);
                // When the summary option is on, the divider at x 50 is drawn in the summary color
                // and marks off the last 12-pixel column.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                e.Graphics.DrawLine(linesPen, 50, 2, 50, 47);
            }
            else
            {
                // A disabled five-column mode gets the same grey X as every other layout.
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 6x1 Layout Button Click.
        /// </summary>
        void ModePanel_Button_6x1_Click(object sender, EventArgs e)
        {
            // Six-column, one-row mode. The previous mode's button is redrawn before the field is
            // overwritten.
            if (IsScreenModeEnabled(ScreenMode.SixByOne))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.SixByOne;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToSixByOne" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 6x1 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_6x1_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the six-column mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.SixByOne))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 6x1 Layout Button.
        /// </summary>
        void ModePanel_Button_6x1_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.SixByOne))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.SixByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // Six columns of 10 pixels: dividers at 12, 22, 32, 42 and 52 split the span from
                // 2 to 62 evenly.
                e.Graphics.DrawLine(linesPen, 12, 2, 12, 47);
                e.Graphics.DrawLine(linesPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(linesPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(linesPen, 42, 2, 42, 47);
                // The divider at x 52 is the one recolored for the summary column.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                e.Graphics.DrawLine(linesPen, 52, 2, 52, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 7x1 Layout Button Click.
        /// </summary>
        void ModePanel_Button_7x1_Click(object sender, EventArgs e)
        {
            // Seven-column, one-row mode, using the same gate, redraw and send steps.
            if (IsScreenModeEnabled(ScreenMode.SevenByOne))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.SevenByOne;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToSevenByOne" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 7x1 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_7x1_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the seven-column mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.SevenByOne))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 7x1 Layout Button.
        /// </summary>
        void ModePanel_Button_7x1_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.SevenByOne))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.SevenByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // Sixty pixels do not split evenly into seven columns, so the dividers step by 9
                // from 10 to 55. That makes the first cell 8 pixels wide (2 to 10) and the last 7
                // (55 to 62).
                e.Graphics.DrawLine(linesPen, 10, 2, 10, 47);
                e.Graphics.DrawLine(linesPen, 19, 2, 19, 47);
                e.Graphics.DrawLine(linesPen, 28, 2, 28, 47);
                e.Graphics.DrawLine(linesPen, 37, 2, 37, 47);
                e.Graphics.DrawLine(linesPen, 46, 2, 46, 47);
                // Only the divider at x 55 changes to the summary color.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                e.Graphics.DrawLine(linesPen, 55, 2, 55, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 8x1 Layout Button Click.
        /// </summary>
        void ModePanel_Button_8x1_Click(object sender, EventArgs e)
        {
            // Eight-column, one-row mode, using the same selection flow.
            if (IsScreenModeEnabled(ScreenMode.EightByOne))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.EightByOne;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToEightByOne" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 8x1 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_8x1_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the eight-column mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.EightByOne))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 8x1 Layout Button.
        /// </summary>
        void ModePanel_Button_8x1_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.EightByOne))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.EightByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // The dividers step by 8 from 9 to 57, so the first cell is 7 pixels (2 to 9) and
                // the last is 5 (57 to 62).
                e.Graphics.DrawLine(linesPen, 9, 2, 9, 47);
                e.Graphics.DrawLine(linesPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(linesPen, 25, 2, 25, 47);
                e.Graphics.DrawLine(linesPen, 33, 2, 33, 47);
                e.Graphics.DrawLine(linesPen, 41, 2, 41, 47);
                e.Graphics.DrawLine(linesPen, 49, 2, 49, 47);
                // The divider at x 57 is recolored for the summary column when the option is on.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                e.Graphics.DrawLine(linesPen, 57, 2, 57, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 9x1 Layout Button Click.
        /// </summary>
        void ModePanel_Button_9x1_Click(object sender, EventArgs e)
        {
            // Nine-column, one-row mode, using the same selection flow.
            if (IsScreenModeEnabled(ScreenMode.NineByOne))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.NineByOne;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToNineByOne" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 9x1 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_9x1_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the nine-column mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.NineByOne))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 9x1 Layout Button.
        /// </summary>
        void ModePanel_Button_9x1_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.NineByOne))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.NineByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // The dividers step by 7 from 8 to 57, so the first cell is 6 pixels and the last
                // is 5.
                e.Graphics.DrawLine(linesPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(linesPen, 15, 2, 15, 47);
                e.Graphics.DrawLine(linesPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(linesPen, 29, 2, 29, 47);
                e.Graphics.DrawLine(linesPen, 36, 2, 36, 47);
                e.Graphics.DrawLine(linesPen, 43, 2, 43, 47);
                e.Graphics.DrawLine(linesPen, 50, 2, 50, 47);
                // The divider at x 57 takes the summary color, as in the eight-column button.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                e.Graphics.DrawLine(linesPen, 57, 2, 57, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 10x1 Layout Button Click.
        /// </summary>
        void ModePanel_Button_10x1_Click(object sender, EventArgs e)
        {
            // Ten-column, one-row mode, using the same selection flow.
            if (IsScreenModeEnabled(ScreenMode.TenByOne))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.TenByOne;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToTenByOne" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 10x1 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_10x1_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the ten-column mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.TenByOne))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 10x1 Layout Button.
        /// </summary>
        void ModePanel_Button_10x1_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.TenByOne))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.TenByOne)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // The dividers step by 6 from 8 to 56, giving ten cells of 6 pixels, with the last
                // running from 56 to 62.
                e.Graphics.DrawLine(linesPen, 8, 2, 8, 47);
                e.Graphics.DrawLine(linesPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(linesPen, 20, 2, 20, 47);
                e.Graphics.DrawLine(linesPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(linesPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(linesPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(linesPen, 44, 2, 44, 47);
                e.Graphics.DrawLine(linesPen, 50, 2, 50, 47);
                // The divider at x 56 is recolored for the summary column.
                if (Options.X1WithSummary)
                {
                    linesPen.Color = Options.Color_Form_SumBoxLines;
                }
                e.Graphics.DrawLine(linesPen, 56, 2, 56, 47);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 3x2 Layout Button Click.
        /// </summary>
        void ModePanel_Button_3x2_Click(object sender, EventArgs e)
        {
            // First of the two-row modes. Selection, redraw and send work as in the one-row
            // handlers.
            if (IsScreenModeEnabled(ScreenMode.ThreeByTwo))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.ThreeByTwo;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToThreeByTwo" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 3x2 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_3x2_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the three-column, two-row mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.ThreeByTwo))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 3x2 Layout Button.
        /// </summary>
        void ModePanel_Button_3x2_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.ThreeByTwo))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.ThreeByTwo)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // The verticals repeat the three-column spacing of 20 pixels used in the 3x1
                // button.
                e.Graphics.DrawLine(linesPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(linesPen, 42, 2, 42, 47);
                // The horizontal line at y 25 splits the span from 2 to 47 into a 23-pixel top row
                // and a 22-pixel bottom row. The two-row buttons never switch to the summary
                // color, so every line uses Color_Form_Lines.
                e.Graphics.DrawLine(linesPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 4x2 Layout Button Click.
        /// </summary>
        void ModePanel_Button_4x2_Click(object sender, EventArgs e)
        {
            // Four-column, two-row mode, using the same selection flow.
            if (IsScreenModeEnabled(ScreenMode.FourByTwo))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.FourByTwo;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToFourByTwo" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 4x2 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_4x2_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the four-column, two-row mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.FourByTwo))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 4x2 Layout Button.
        /// </summary>
        void ModePanel_Button_4x2_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.FourByTwo))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.FourByTwo)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // Same 15-pixel column spacing as the 4x1 button. Here the divider at x 47 is
                // always drawn in the normal line color.
                e.Graphics.DrawLine(linesPen, 17, 2, 17, 47);
                e.Graphics.DrawLine(linesPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(linesPen, 47, 2, 47, 47);
                // The row divider at y 25 is what tells this button apart from the one-row
                // four-column button.
                e.Graphics.DrawLine(linesPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 5x2 Layout Button Click.
        /// </summary>
        void ModePanel_Button_5x2_Click(object sender, EventArgs e)
        {
            // Five-column, two-row mode, using the same selection flow.
            if (IsScreenModeEnabled(ScreenMode.FiveByTwo))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.FiveByTwo;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToFiveByTwo" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 5x2 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_5x2_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the five-column, two-row mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.FiveByTwo))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 5x2 Layout Button.
        /// </summary>
        void ModePanel_Button_5x2_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.FiveByTwo))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.FiveByTwo)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // 12-pixel columns as in the 5x1 button, with no summary coloring.
                e.Graphics.DrawLine(linesPen, 14, 2, 14, 47);
                e.Graphics.DrawLine(linesPen, 26, 2, 26, 47);
                e.Graphics.DrawLine(linesPen, 38, 2, 38, 47);
                e.Graphics.DrawLine(linesPen, 50, 2, 50, 47);
                e.Graphics.DrawLine(linesPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 6x2 Layout Button Click.
        /// </summary>
        void ModePanel_Button_6x2_Click(object sender, EventArgs e)
        {
            // Six-column, two-row mode, using the same selection flow.
            if (IsScreenModeEnabled(ScreenMode.SixByTwo))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.SixByTwo;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToSixByTwo" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 6x2 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_6x2_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the six-column, two-row mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.SixByTwo))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 6x2 Layout Button.
        /// </summary>
        void ModePanel_Button_6x2_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.SixByTwo))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.SixByTwo)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // 10-pixel columns as in the 6x1 button. All five dividers and the row line share
                // one color.
                e.Graphics.DrawLine(linesPen, 12, 2, 12, 47);
                e.Graphics.DrawLine(linesPen, 22, 2, 22, 47);
                e.Graphics.DrawLine(linesPen, 32, 2, 32, 47);
                e.Graphics.DrawLine(linesPen, 42, 2, 42, 47);
                e.Graphics.DrawLine(linesPen, 52, 2, 52, 47);
                e.Graphics.DrawLine(linesPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 7x2 Layout Button Click.
        /// </summary>
        void ModePanel_Button_7x2_Click(object sender, EventArgs e)
        {
            // Seven-column, two-row mode, using the same selection flow.
            if (IsScreenModeEnabled(ScreenMode.SevenByTwo))
            {
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.SevenByTwo;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToSevenByTwo" when this handler runs.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }

        /// <summary>
        /// Event handler for 7x2 Layout Button DoubleClick.
        /// </summary>
        void ModePanel_Button_7x2_DoubleClick(object sender, EventArgs e)
        {
            // Closes the form only when the seven-column, two-row mode is enabled.
            if (IsScreenModeEnabled(ScreenMode.SevenByTwo))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Paint routine for 7x2 Layout Button.
        /// </summary>
        void ModePanel_Button_7x2_Paint(object sender, PaintEventArgs e)
        {
            Pen linesPen = new Pen(Color.Black);
            SolidBrush brush = new SolidBrush(Color.Black);
            if (IsScreenModeEnabled(ScreenMode.SevenByTwo))
            {
                linesPen.Color = Options.Color_Form_Lines;
                brush.Color = Options.Color_Form_Background;
                if (this.ModePanel_Selected == ScreenMode.SevenByTwo)
                {
                    e.Graphics.Clear(Color.Yellow);
                }
                else
                {
                    e.Graphics.Clear(brush.Color);
                }

                // Shrink the clip rectangle a little to get some padding around the cells.
                Rectangle rc = e.ClipRectangle;
                rc.X += 2;
                rc.Y += 2;
                rc.Width -= 4;
                rc.Height -= 4;

                e.Graphics.FillRectangle(brush, rc);
                // The uneven 9-pixel spacing matches the 7x1 button: 8 pixels for the first cell
                // and 7 for the last.
                e.Graphics.DrawLine(linesPen, 10, 2, 10, 47);
                e.Graphics.DrawLine(linesPen, 19, 2, 19, 47);
                e.Graphics.DrawLine(linesPen, 28, 2, 28, 47);
                e.Graphics.DrawLine(linesPen, 37, 2, 37, 47);
                e.Graphics.DrawLine(linesPen, 46, 2, 46, 47);
                e.Graphics.DrawLine(linesPen, 55, 2, 55, 47);
                // The row split at y 25 is drawn last, over the column dividers.
                e.Graphics.DrawLine(linesPen, 2, 25, 62, 25);
            }
            else
            {
                e.Graphics.Clear(Color.DimGray);
                e.Graphics.DrawLine(linesPen, 2, 2, 62, 47);
                e.Graphics.DrawLine(linesPen, 2, 47, 62, 2);
            }
            brush.Dispose();
            linesPen.Dispose();
        }

        /// <summary>
        /// Event handler for 8x2 Layout Button Click.
        /// </summary>
        void ModePanel_Button_8x2_Click(object sender, EventArgs e)
        {
            // Eight-column, two-row mode. As in every click handler, a disabled mode leaves
            // ModePanel_Selected unchanged.
            if (IsScreenModeEnabled(ScreenMode.EightByTwo))
            {
                // This call receives the mode that was selected before the click, so that button
                // gets a repaint.
                ModePanel_Redraw(this.ModePanel_Selected);
                this.ModePanel_Selected = ScreenMode.EightByTwo;
                ModePanel_Redraw(this.ModePanel_Selected);
                // Sends "SwitchToEightByTwo" to the device endpoint. Because this is the last
                // step, the local selection and redraw are already done before the send.
                superTx.Transmit(Options.NetworkIP, CONSTANT.PORT_CVMDEVICE, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + this.ModePanel_Selected.ToString()));
            }
        }
    }
}
