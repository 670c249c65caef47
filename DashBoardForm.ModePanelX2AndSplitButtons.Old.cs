/*
 * Handles the dashboard's layout-mode buttons. Each mode has a Paint handler that draws a small
 * grid icon, a Click handler that makes it the selected mode, and a DoubleClick handler that
 * closes the form. Every handler first asks IsScreenModeEnabled about its own ScreenMode; when the
 * mode is off, Click and DoubleClick do nothing and Paint draws a grey box with a cross.
 * ModePanel_Selected is the shared state: Click writes it, and Paint reads it to give the chosen
 * mode a yellow frame. After changing the selection, Click sends a "SwitchTo" command naming the
 * mode through superTx.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Net.Sockets;
using CVM;

namespace TORNEREL
{
	#region Dashboard Handling Parts
	public partial class DashBoardForm : Form
	{
		/// <summary>
		/// Closes the form only when ten-by-one is enabled, so a double-click on a disabled mode's
		/// button is ignored.
		/// </summary>
		private void ModePanel_Button_10x1_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.TenByOne))
				Close();
		}

		/// <summary>
		/// Draws the ten-by-one icon. Nine vertical dividers, six pixels apart from x 8 to x 56,
		/// cut the span from x 2 to x 62 into ten columns. The single horizontal line sits at y 47,
		/// so it closes the bottom edge rather than splitting rows.
		/// </summary>
		private void ModePanel_Button_10x1_Paint(object sender, PaintEventArgs e)
		{
			// Both drawing objects start black. The disabled branch keeps that black for its
			// cross, and the enabled branch recolors them from the options.
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.TenByOne))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				// Clear paints the whole clip area, so the yellow survives only as the frame left
				// around the inner fill below. For an unselected mode the frame has the background
				// color and blends in.
				if (ModePanel_Selected == ScreenMode.TenByOne)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				// The inset removes 2 pixels from every side, so a clip of 0,0,64,50 becomes
				// 2,2,60,46. This leaves a 2-pixel ring of the cleared color.
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				// Dividers run from y 2 to y 47, matching the top and bottom of the inner fill.
				e.Graphics.DrawLine(pQuad, 8, 2, 8, 47);
				e.Graphics.DrawLine(pQuad, 14, 2, 14, 47);
				e.Graphics.DrawLine(pQuad, 20, 2, 20, 47);
				e.Graphics.DrawLine(pQuad, 26, 2, 26, 47);
				e.Graphics.DrawLine(pQuad, 32, 2, 32, 47);
				e.Graphics.DrawLine(pQuad, 38, 2, 38, 47);
				e.Graphics.DrawLine(pQuad, 44, 2, 44, 47);
				e.Graphics.DrawLine(pQuad, 50, 2, 50, 47);
				e.Graphics.DrawLine(pQuad, 56, 2, 56, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 47);
			}
			else
			{
				// A disabled mode gets a grey box crossed corner to corner in the still-black pen,
				// from (2,2) to (62,47) and from (2,47) to (62,2).
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			// Both GDI+ objects are created fresh on every paint and released here before the
			// handler returns.
			BG.Dispose();
			pQuad.Dispose();
		}
		/// <summary>
		/// Selects three-by-two. When the mode is disabled, nothing changes and no network message
		/// goes out.
		/// </summary>
		private void ModePanel_Button_3x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.ThreeByTwo))
			{
				// Order matters here. ModePanel_Redraw is given the mode being left, the field is
				// updated, and then ModePanel_Redraw is given the mode being entered. Swapping the
				// lines would pass the new mode twice and never the old one.
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.ThreeByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				// The payload is "SwitchTo" plus the enum member name, for example
				// "SwitchToThreeByTwo". It is encoded with Encoding.Default and sent to
				// CVM.Options.NetworkIP on port 11058 under the "CVMCommand" label. Enum member
				// names are ASCII, so the bytes match under any common default code page.
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		/// <summary>
		/// If the control raises Click on the first press of a double-click, the mode has already
		/// been selected and sent by the time Close runs.
		/// </summary>
		private void ModePanel_Button_3x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.ThreeByTwo))
				Close();
		}

		/// <summary>
		/// Draws the three-by-two icon. Vertical lines at x 22 and 42 divide the 2 to 62 span into
		/// three 20-pixel columns. The line at y 25 splits the box into two rows.
		/// </summary>
		private void ModePanel_Button_3x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.ThreeByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.ThreeByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				// These divider positions match the three-column split icon, so the two icons
				// differ only in the color of the middle horizontal line.
				e.Graphics.DrawLine(pQuad, 22, 2, 22, 47);
				e.Graphics.DrawLine(pQuad, 42, 2, 42, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Uses the same redraw, assign, redraw, then transmit sequence as the other Click
		/// handlers, here for four-by-two.
		/// </summary>
		private void ModePanel_Button_4x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FourByTwo))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.FourByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		/// <summary>
		/// The enabled check comes first, so double-clicking a disabled four-by-two button leaves
		/// the form open.
		/// </summary>
		private void ModePanel_Button_4x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FourByTwo))
				Close();
		}

		/// <summary>
		/// Draws four columns. The dividers at 17, 32 and 47 are 15 pixels apart, starting 15
		/// pixels in from x 2 and ending 15 pixels short of x 62.
		/// </summary>
		private void ModePanel_Button_4x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.FourByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.FourByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 17, 2, 17, 47);
				e.Graphics.DrawLine(pQuad, 32, 2, 32, 47);
				e.Graphics.DrawLine(pQuad, 47, 2, 47, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Sets five-by-two as the selected mode and announces it. The transmitted name comes from
		/// ModePanel_Selected after the assignment, so it always matches the mode just chosen.
		/// </summary>
		private void ModePanel_Button_5x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FiveByTwo))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.FiveByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_5x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FiveByTwo))
				Close();
		}

		/// <summary>
		/// Draws five columns, with dividers every 12 pixels at 14, 26, 38 and 50. That gives five
		/// equal 12-pixel columns between x 2 and x 62.
		/// </summary>
		private void ModePanel_Button_5x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.FiveByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.FiveByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 14, 2, 14, 47);
				e.Graphics.DrawLine(pQuad, 26, 2, 26, 47);
				e.Graphics.DrawLine(pQuad, 38, 2, 38, 47);
				e.Graphics.DrawLine(pQuad, 50, 2, 50, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Handles six-by-two in the same way, and only when IsScreenModeEnabled accepts that mode.
		/// </summary>
		private void ModePanel_Button_6x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.SixByTwo))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.SixByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_6x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.SixByTwo))
				Close();
		}

		/// <summary>
		/// Draws six columns, with dividers every 10 pixels from 12 to 52. The last column runs
		/// from 52 to 62, so all six are 10 pixels wide.
		/// </summary>
		private void ModePanel_Button_6x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.SixByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.SixByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 12, 2, 12, 47);
				e.Graphics.DrawLine(pQuad, 22, 2, 22, 47);
				e.Graphics.DrawLine(pQuad, 32, 2, 32, 47);
				e.Graphics.DrawLine(pQuad, 42, 2, 42, 47);
				e.Graphics.DrawLine(pQuad, 52, 2, 52, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Switches to seven-by-two, repainting the old and new modes through ModePanel_Redraw
		/// before sending the command.
		/// </summary>
		private void ModePanel_Button_7x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.SevenByTwo))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.SevenByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_7x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.SevenByTwo))
				Close();
		}

		/// <summary>
		/// Draws seven columns, with dividers every 9 pixels from 10 to 55. The outer columns come
		/// out narrower: 8 pixels from 2 to 10 and 7 pixels from 55 to 62.
		/// </summary>
		private void ModePanel_Button_7x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.SevenByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.SevenByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 10, 2, 10, 47);
				e.Graphics.DrawLine(pQuad, 19, 2, 19, 47);
				e.Graphics.DrawLine(pQuad, 28, 2, 28, 47);
				e.Graphics.DrawLine(pQuad, 37, 2, 37, 47);
				e.Graphics.DrawLine(pQuad, 46, 2, 46, 47);
				e.Graphics.DrawLine(pQuad, 55, 2, 55, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Selects eight-by-two. The assignment sits between the two redraw calls, as in every
		/// Click handler here.
		/// </summary>
		private void ModePanel_Button_8x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.EightByTwo))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.EightByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_8x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.EightByTwo))
				Close();
		}

		/// <summary>
		/// Draws eight columns, with dividers every 8 pixels from 9 to 57. The first column is 7
		/// pixels wide and the last is 5.
		/// </summary>
		private void ModePanel_Button_8x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.EightByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.EightByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 9, 2, 9, 47);
				e.Graphics.DrawLine(pQuad, 17, 2, 17, 47);
				e.Graphics.DrawLine(pQuad, 25, 2, 25, 47);
				e.Graphics.DrawLine(pQuad, 33, 2, 33, 47);
				e.Graphics.DrawLine(pQuad, 41, 2, 41, 47);
				e.Graphics.DrawLine(pQuad, 49, 2, 49, 47);
				e.Graphics.DrawLine(pQuad, 57, 2, 57, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Selects nine-by-two and transmits "SwitchToNineByTwo" when the mode is enabled.
		/// </summary>
		private void ModePanel_Button_9x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.NineByTwo))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.NineByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_9x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.NineByTwo))
				Close();
		}

		/// <summary>
		/// Draws nine columns, with eight dividers every 7 pixels from 8 to 57. The edge columns
		/// are 6 and 5 pixels wide.
		/// </summary>
		private void ModePanel_Button_9x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.NineByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.NineByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 8, 2, 8, 47);
				e.Graphics.DrawLine(pQuad, 15, 2, 15, 47);
				e.Graphics.DrawLine(pQuad, 22, 2, 22, 47);
				e.Graphics.DrawLine(pQuad, 29, 2, 29, 47);
				e.Graphics.DrawLine(pQuad, 36, 2, 36, 47);
				e.Graphics.DrawLine(pQuad, 43, 2, 43, 47);
				e.Graphics.DrawLine(pQuad, 50, 2, 50, 47);
				e.Graphics.DrawLine(pQuad, 57, 2, 57, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Selects ten-by-two. Re-clicking the mode that is already selected still redraws it and
		/// sends the command again.
		/// </summary>
		private void ModePanel_Button_10x2_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.TenByTwo))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.TenByTwo;
				ModePanel_Redraw(ModePanel_Selected);
				// The message is built after the field changes, so it carries TenByTwo rather than
				// the mode that was selected before.
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_10x2_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.TenByTwo))
				Close();
		}

		/// <summary>
		/// Uses the same nine verticals as the ten-by-one icon. Here the horizontal line is at y 25
		/// and divides two rows instead of closing the bottom edge at y 47.
		/// </summary>
		private void ModePanel_Button_10x2_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.TenByTwo))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.TenByTwo)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 8, 2, 8, 47);
				e.Graphics.DrawLine(pQuad, 14, 2, 14, 47);
				e.Graphics.DrawLine(pQuad, 20, 2, 20, 47);
				e.Graphics.DrawLine(pQuad, 26, 2, 26, 47);
				e.Graphics.DrawLine(pQuad, 32, 2, 32, 47);
				e.Graphics.DrawLine(pQuad, 38, 2, 38, 47);
				e.Graphics.DrawLine(pQuad, 44, 2, 44, 47);
				e.Graphics.DrawLine(pQuad, 50, 2, 50, 47);
				e.Graphics.DrawLine(pQuad, 56, 2, 56, 47);
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}
		/// <summary>
		/// Selects the three-column split mode. Only this mode's own enabled flag is checked, not
		/// three-by-two's.
		/// </summary>
		private void ModePanel_Button_3Split_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.ThreeSplit))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.ThreeSplit;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_3Split_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.ThreeSplit))
				Close();
		}

		/// <summary>
		/// Draws the same icon as three-by-two except for its middle line, which is shown in the
		/// split-line color.
		/// </summary>
		private void ModePanel_Button_3Split_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.ThreeSplit))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.ThreeSplit)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 22, 2, 22, 47);
				e.Graphics.DrawLine(pQuad, 42, 2, 42, 47);
				// The pen is recolored only after the vertical dividers are drawn, so only the
				// middle horizontal line uses Color_Form_SplitLine. Moving this assignment earlier
				// would recolor the columns as well.
				pQuad.Color = CVM.Options.Color_Form_SplitLine;
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Selects the four-column split mode through the same redraw, assign, redraw and transmit
		/// steps.
		/// </summary>
		private void ModePanel_Button_4Split_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FourSplit))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.FourSplit;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_4Split_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FourSplit))
				Close();
		}

		/// <summary>
		/// Draws columns at 17, 32 and 47 as in four-by-two, then switches the pen to the
		/// split-line color for the row divider.
		/// </summary>
		private void ModePanel_Button_4Split_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.FourSplit))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.FourSplit)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 17, 2, 17, 47);
				e.Graphics.DrawLine(pQuad, 32, 2, 32, 47);
				e.Graphics.DrawLine(pQuad, 47, 2, 47, 47);
				// Placing this assignment after the three verticals is what keeps them in
				// Color_Form_Lines.
				pQuad.Color = CVM.Options.Color_Form_SplitLine;
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Selects the five-column split mode. A disabled mode leaves both ModePanel_Selected and
		/// the network untouched.
		/// </summary>
		private void ModePanel_Button_5Split_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FiveSplit))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.FiveSplit;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		private void ModePanel_Button_5Split_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.FiveSplit))
				Close();
		}

		/// <summary>
		/// Draws dividers every 12 pixels from 14 to 50, like five-by-two, with the horizontal line
		/// drawn last in the split color.
		/// </summary>
		private void ModePanel_Button_5Split_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.FiveSplit))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.FiveSplit)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 14, 2, 14, 47);
				e.Graphics.DrawLine(pQuad, 26, 2, 26, 47);
				e.Graphics.DrawLine(pQuad, 38, 2, 38, 47);
				e.Graphics.DrawLine(pQuad, 50, 2, 50, 47);
				pQuad.Color = CVM.Options.Color_Form_SplitLine;
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}

		/// <summary>
		/// Selects the six-column split mode and sends "SwitchToSixSplit" to the configured
		/// address.
		/// </summary>
		private void ModePanel_Button_6Split_Click(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.SixSplit))
			{
				ModePanel_Redraw(ModePanel_Selected);
				ModePanel_Selected = ScreenMode.SixSplit;
				ModePanel_Redraw(ModePanel_Selected);
				superTx.Transmit(CVM.Options.NetworkIP, 11058, "CVMCommand", Encoding.Default.GetBytes("SwitchTo" + ModePanel_Selected.ToString()));
			}
		}
		/// <summary>
		/// Closes the form on a double-click, but only while six-split is enabled.
		/// </summary>
		private void ModePanel_Button_6Split_DoubleClick(object sender, EventArgs e)
		{
			if (IsScreenModeEnabled(ScreenMode.SixSplit))
				Close();
		}

		/// <summary>
		/// Draws dividers every 10 pixels from 12 to 52, like six-by-two, and draws the middle line
		/// in the split color.
		/// </summary>
		private void ModePanel_Button_6Split_Paint(object sender, PaintEventArgs e)
		{
			Pen pQuad = new Pen(Color.Black);
			SolidBrush BG = new SolidBrush(Color.Black);

			if (IsScreenModeEnabled(ScreenMode.SixSplit))
			{
				pQuad.Color = CVM.Options.Color_Form_Lines;
				BG.Color = CVM.Options.Color_Form_Background;
				if (ModePanel_Selected == ScreenMode.SixSplit)
					e.Graphics.Clear(Color.Yellow);
				else
					e.Graphics.Clear(BG.Color);
				Rectangle BGRect = e.ClipRectangle;
				BGRect.X += 2; BGRect.Y += 2; BGRect.Width -= 4; BGRect.Height -= 4;
				e.Graphics.FillRectangle(BG, BGRect);
				e.Graphics.DrawLine(pQuad, 12, 2, 12, 47);
				e.Graphics.DrawLine(pQuad, 22, 2, 22, 47);
				e.Graphics.DrawLine(pQuad, 32, 2, 32, 47);
				e.Graphics.DrawLine(pQuad, 42, 2, 42, 47);
				e.Graphics.DrawLine(pQuad, 52, 2, 52, 47);
				// The recolor must come after the last vertical at x 52 and before the horizontal
				// line, or the split highlight would land on the wrong lines.
				pQuad.Color = CVM.Options.Color_Form_SplitLine;
				e.Graphics.DrawLine(pQuad, 2, 25, 62, 25);
			}
			else
			{
				e.Graphics.Clear(Color.DimGray);
				e.Graphics.DrawLine(pQuad, 2, 2, 62, 47);
				e.Graphics.DrawLine(pQuad, 2, 47, 62, 2);
			}

			BG.Dispose();
			pQuad.Dispose();
		}
	}
	#endregion
}
