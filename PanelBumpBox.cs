/*
 * Builds a 4-by-4 keypad of sixteen rounded buttons and turns both mouse clicks and keyboard keys
 * into single characters that it raises through the BBKeypushed event. A click is matched to its
 * button and mapped to a character. A key down on a focused button marks the matching button as
 * pressed, and the key up releases it. Function keys are turned into characters and forwarded on
 * the same path as ordinary key presses. Refresh pulls the header, captions and fonts from
 * CVM.Options, so it must run once those options are set. Each RoundedControl paints itself
 * through an off-screen bitmap and picks the pushed or normal look from a flag set by the mouse or
 * by extDrawPushedButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace TORNEREL
{
	#region PanelBumpBox Class

	public class PanelBumpBox : Panel
	{
		#region Declarations
		/// <summary>
		/// Slot 0 is never filled; buttons live in slots 1 to 16, so every loop over this array
		/// starts at 1.
		/// </summary>
		private RoundedControl[] BB = new RoundedControl[17];

		/// <summary>
		/// Each pushed shade holds the same RGB as its normal shade, so in flat style a pressed
		/// button keeps its fill colour.
		/// </summary>
		private Color BBColorBlue = Color.FromArgb(74, 113, 156);
		private Color BBColorBluePushed = Color.FromArgb(74, 113, 156);
		private Color BBColorYellow = Color.FromArgb(217, 165, 03);
		private Color BBColorYellowPushed = Color.FromArgb(217, 165, 03);
		private Color BBColorBrown = Color.FromArgb(126, 116, 104);
		private Color BBColorBrownPushed = Color.FromArgb(126, 116, 104);
		private Color BBColorTan = Color.FromArgb(164, 157, 147);
		private Color BBColorTanPushed = Color.FromArgb(164, 157, 147);

		private Color bordercolor = Color.White;

		#endregion

		#region Properties
		public Color BorderColor
		{
			get { return this.bordercolor; }
			set { this.bordercolor = value; }
		}

		#endregion

		#region Constructor and Initializing Procedures
		public PanelBumpBox()
		{
			// The size fits the grid: the last button, at column 3 and row 3, spans Left 190 to
			// 240 and Top 175 to 220.
			this.Size = new Size(250, 230);

			int bb = 0;
			int x, y;
			// Lays the buttons out in rows. A 50x45 button on a 60x55 pitch leaves 10-pixel gaps
			// and a 10-pixel margin.
			for (y = 0; y < 4; y++)
			{
				for (x = 0; x < 4; x++)
				{
					// The counter is raised before use, so buttons are numbered 1 to 16 row by
					// row; number 9 is the first button of the third row.
					bb++;
					this.BB[bb] = new RoundedControl();
					this.BB[bb].Size = new Size(50, 45);
					this.BB[bb].Left = x * 60 + 10;
					this.BB[bb].Top = y * 55 + 10;
					this.BB[bb].ForeColor = Color.White;

					// Buttons 1 to 8 use one large 26-point line. Buttons 9 to 16 use a 10-point
					// Font, plus Font2 for the second caption line.
					switch (bb)
					{
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
						case 8:
							this.BB[bb].BackColor = this.BBColorBlue;
							this.BB[bb].PushedColor = this.BBColorBluePushed;
							this.BB[bb].Font = new Font(CVM.Options.FontName, 26.0f, CVM.Options.FontStyle);
							break;
						case 9:
						case 10:
							this.BB[bb].BackColor = this.BBColorYellow;
							this.BB[bb].PushedColor = this.BBColorYellowPushed;
							this.BB[bb].Font = new Font(CVM.Options.FontName, 10.0f, CVM.Options.FontStyle);
							this.BB[bb].Font2 = new Font(CVM.Options.FontName, 8.0f, CVM.Options.FontStyle);
							break;
						case 11:
						case 13:
							this.BB[bb].BackColor = this.BBColorYellow;
							this.BB[bb].PushedColor = this.BBColorYellowPushed;
							this.BB[bb].Font = new Font(CVM.Options.FontName, 10.0f, CVM.Options.FontStyle);
							this.BB[bb].Font2 = new Font(CVM.Options.FontName, 10.0f, CVM.Options.FontStyle);
							break;
						case 12:
							this.BB[bb].BackColor = this.BBColorTan;
							this.BB[bb].PushedColor = this.BBColorTanPushed;
							this.BB[bb].Font = new Font(CVM.Options.FontName, 10.0f, CVM.Options.FontStyle);
							this.BB[bb].Font2 = new Font(CVM.Options.FontName, 10.0f, CVM.Options.FontStyle);
							break;
						case 14:
						case 15:
						case 16:
							this.BB[bb].BackColor = this.BBColorBrown;
							this.BB[bb].PushedColor = this.BBColorBrownPushed;
							this.BB[bb].Font = new Font(CVM.Options.FontName, 10.0f, CVM.Options.FontStyle);
							this.BB[bb].Font2 = new Font(CVM.Options.FontName, 10.0f, CVM.Options.FontStyle);
							break;
					}

					// The key handlers sit on the child buttons, so keyboard input reaches them
					// only while one of the buttons has focus.
					this.BB[bb].Click += new EventHandler(this.BB_Click);
					this.BB[bb].KeyDown += new KeyEventHandler(this.BB_KeyDown);
					this.BB[bb].KeyPress += new KeyPressEventHandler(this.BB_KeyPress);
					this.BB[bb].KeyUp += new KeyEventHandler(this.BB_KeyUp);

					this.Controls.Add(this.BB[bb]);
				}
			}
		}

		#endregion
 
		#region Helper Procedures
		/// <summary>
		/// Maps a key to a button number from 1 to 16, or 0 when no button matches. The numbering
		/// is the same one BB_Click uses to pick characters, so a key and its button report alike.
		/// </summary>
		private int ConvertKeyEventArgs_To_BBButtonNumber(KeyEventArgs e)
		{
			int ret = 0;

			// KeyData carries the modifier bits, so plain D1 gives 1 while Shift+D1 gives 13, and
			// a modified letter such as Shift+S matches nothing.
			switch (e.KeyData)
			{
				case Keys.NumPad1:
				case Keys.D1:
					ret = 1;
					break;

				case Keys.NumPad2:
				case Keys.D2:
					ret = 2;
					break;

				case Keys.NumPad3:
				case Keys.D3:
					ret = 3;
					break;

				case Keys.NumPad4:
				case Keys.D4:
					ret = 4;
					break;

				case Keys.NumPad5:
				case Keys.D5:
					ret = 5;
					break;

				case Keys.NumPad6:
				case Keys.D6:
					ret = 6;
					break;

				case Keys.NumPad7:
				case Keys.D7:
					ret = 7;
					break;

				case Keys.NumPad8:
				case Keys.D8:
					ret = 8;
					break;

				case Keys.S:
				case Keys.Subtract:
				case Keys.F1:
				case Keys.OemMinus:
					ret = 9;
					break;

				case Keys.NumPad9:
				case Keys.D9:
				case Keys.F2:
					ret = 10;
					break;

				case Keys.NumPad0:
				case Keys.D0:
				case Keys.F3:
					ret = 11;
					break;

				case Keys.P:
				case Keys.Add:
				case Keys.Oemplus | Keys.Shift:
					ret = 12;
					break;

				case Keys.F4:
				case Keys.Oemtilde:
				case Keys.D1 | Keys.Shift:
					ret = 13;
					break;

				case Keys.Oemcomma:
				case Keys.OemQuotes | Keys.Shift:
					ret = 14;
					break;

				case Keys.Escape:
				case Keys.OemPeriod:
					ret = 15;
					break;

				case Keys.Enter:
					ret = 16;
					break;
			}
			// A result of 0 tells the callers to leave every button's drawing alone.
			return ret;
		}
		#endregion

		#region Event Handler Procedures
		private void BB_KeyDown(object sender, KeyEventArgs e)
		{
			// Shows the matching button pressed until BB_KeyUp releases it with the same mapping.
			int bb = this.ConvertKeyEventArgs_To_BBButtonNumber(e);
			if (bb > 0)
			{
				BB[bb].extDrawPushedButton(true);
			}

			KeyPressEventArgs kpe = null;
			// Values 112 to 119 are the Keys values F1 to F8. Function keys raise no KeyPress of
			// their own, so a character is built here and sent through BB_KeyPress. F1 to F4 match
			// the characters of buttons 9, 10, 11 and 13.
			switch (e.KeyValue)
			{
				case 112:
					kpe = new KeyPressEventArgs('-');
					break;
				case 113:
					kpe = new KeyPressEventArgs('9');
					break;
				case 114:
					kpe = new KeyPressEventArgs('0');
					break;
				case 115:
					kpe = new KeyPressEventArgs('!');
					break;
				case 116:
					kpe = new KeyPressEventArgs('L');
					break;
				case 117:
					kpe = new KeyPressEventArgs('I');
					break;
				// F7 leaves kpe null, so nothing is forwarded for it; F5, F6 and F8 forward
				// characters that belong to no button.
				case 118:
					break;
				case 119:
					kpe = new KeyPressEventArgs('B');
					break;
			}

			if (kpe != null)
			{
				BB_KeyPress(sender, kpe);
			}
		}

		private void BB_KeyUp(object sender, KeyEventArgs e)
		{
			int bb = this.ConvertKeyEventArgs_To_BBButtonNumber(e);
			if (bb > 0)
			{
				BB[bb].extDrawPushedButton(false);
			}
		}

		public delegate void BBKeypushHandler(object panelbumpbox, KeyPressEventArgs bbe);
		private BBKeypushHandler bbhandler;
		/// <summary>
		/// Custom accessors take a lock on the panel while the delegate chain is changed.
		/// </summary>
		public event BBKeypushHandler BBKeypushed
		{
			add { lock (this) { this.bbhandler += value; } }
			remove { lock (this) { this.bbhandler -= value; } }
		}

		private void BB_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Subscribers receive the panel, not the child button, as sender, whether the
			// character came from a real key press or a synthesized one.
			if (bbhandler != null)
			{
				bbhandler(this, e);
			}
		}

		private void BB_Click(Object sender, System.EventArgs e)
		{
			// The carriage-return default is never sent when no button matches the sender, because
			// the event is raised only inside the matching branch.
			char Button = '\r';
			// Finds the index of the clicked button by a linear search of slots 1 to 16, then
			// stops at the first match.
			for (int nButtonIndex = 1; nButtonIndex < 17; nButtonIndex++)
			{
				if (sender.Equals(this.BB[nButtonIndex]))
				{
					switch (nButtonIndex)
					{
						case 1:
							Button = '1';
							break;
						case 2:
							Button = '2';
							break;
						case 3:
							Button = '3';
							break;
						case 4:
							Button = '4';
							break;
						case 5:
							Button = '5';
							break;
						case 6:
							Button = '6';
							break;
						case 7:
							Button = '7';
							break;
						case 8:
							Button = '8';
							break;
						case 9:
							Button = '-';
							break;
						case 10:
							Button = '9';
							break;
						case 11:
							Button = '0';
							break;
						case 12:
							Button = '+';
							break;
						case 13:
							Button = '!';
							break;
						case 14:
							Button = '"';
							break;
						case 15:
							// Buttons 15 and 16 send the control codes 27 and 13, the same as the
							// Escape and Enter keys that ConvertKeyEventArgs_To_BBButtonNumber
							// maps to them.
							Button = Convert.ToChar(27);
							break;
						case 16:
							Button = Convert.ToChar(13);
							break;
					}
					KeyPressEventArgs tem = new KeyPressEventArgs(Button);
					if (bbhandler != null)
					{
						bbhandler(this, tem);
					}
					break;
				}
			}
		}
		#endregion
        
		public override void Refresh()
		{
			// Reads Parent directly, so the panel must be placed in a container before Refresh is
			// called.
			this.Parent.Text = CVM.Options.Caption_BB_Header;

			int bb;
			// The caption arrays are read at indexes 1 to 16, so each needs at least 17 entries.
			for (bb = 1; bb < BB.Length; bb++)
			{
				this.BB[bb].Text = CVM.Options.Caption_BB_Upper[bb];
				this.BB[bb].Text2 = CVM.Options.Caption_BB_Lower[bb];
			}

			// Each child's Refresh rebuilds its fonts from the current options before it repaints.
			foreach (Control c in Controls)
			{
				c.Refresh();
			}

			base.Refresh();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Draws into a bitmap the size of the panel and copies it to the screen in one step;
			// the bitmap is released after each paint.
			Bitmap	mybitmap = new Bitmap(this.Width, this.Height);
			DrawBB(ref mybitmap);
			e.Graphics.DrawImage(mybitmap, 0, 0);
			mybitmap.Dispose();
			base.OnPaint(e);
		}

		/// <summary>
		/// Left empty because OnPaint fills the whole area with the bitmap, so no separate
		/// background erase is done.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}


		private void DrawBB(ref Bitmap mybitmap)
		{
			Graphics bb = Graphics.FromImage(mybitmap);

			bb.Clear(this.BackColor);

			bb.Dispose();
		}
	}
	#endregion

	#region RoundedControl Class

	/// <summary>
	/// A button painted by hand with rounded corners and up to two centered caption lines. It shows
	/// a pushed look while buttonpressed is true.
	/// </summary>
	internal class RoundedControl : Control
	{
		#region Declarations
		private Color pushedcolor;
		private Color bordercolor;
		/// <summary>
		/// Set by the mouse handlers and by extDrawPushedButton, and read only in OnPaint to choose
		/// the drawing routine.
		/// </summary>
		private bool buttonpressed;
		private int radius;
		private string text2;
		private Font font2;
		#endregion

		#region Properties
		public string Text2
		{
			get { return this.text2; }
			set { this.text2 = value; }
		}
		public Font Font2
		{
			get { return this.font2; }
			set { this.font2 = value; }
		}
		public Color BorderColor
		{
			get { return this.bordercolor; }
			set { this.bordercolor = value; }
		}
		public Color PushedColor
		{
			get { return this.pushedcolor; }
			set { this.pushedcolor = value; }
		}
		public int Radius
		{
			get { return this.radius; }
			set
			{
				// Caps the radius at 40% of the height, truncated; for a 45-pixel button any value
				// above 18 becomes 18. The constructor writes the field directly and skips this
				// cap.
				if (value <= (int)(this.Height * 0.4))
				{
					this.radius = value;
				}
				else
				{
					this.radius = (int)(this.Height * 0.4);
				}
				Invalidate();
			}
		}
		#endregion

		#region Constructor and Initializing Procedures
		public RoundedControl()
		{
			base.Left = 0;
			base.Top = 0;
			base.Width = 75;
			base.Height = 25;
			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;
			this.pushedcolor = SystemColors.ControlLight;
			this.bordercolor = Color.Black;
			this.Font = new Font(CVM.Options.FontName, 8.0f, CVM.Options.FontStyle);
			this.Font2 = new Font(CVM.Options.FontName, 8.0f, CVM.Options.FontStyle);
			Text = "";
			this.Text2 = "";
			this.buttonpressed = false;

			// A Windows CE platform gets a 5-pixel corner radius, any other platform 7.
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				this.radius = 5;
			}
			else
			{
				this.radius = 7;
			}
		}

		#endregion

		public override void Refresh()
		{
			// Rebuilds both fonts with the current option name and style but keeps their sizes, so
			// the 26- and 10-point sizes set by the panel survive an options change.
			this.Font = new Font(CVM.Options.FontName, this.Font.Size, CVM.Options.FontStyle);
			this.Font2 = new Font(CVM.Options.FontName, this.Font2.Size, CVM.Options.FontStyle);
			base.Refresh();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			bool x = true;

			Bitmap mybitmap = new Bitmap(Width, Height);
			bool y = this.buttonpressed;
			// Only the painting branch depends on the flag. Both branches clear to the parent's
			// colour first, so the area outside the rounded shape matches the container.
			if (y == x)
			{
				this.DrawPushedButton(ref mybitmap);
			}
			else
			{
				this.DrawButton(ref mybitmap);
			}

			e.Graphics.DrawImage(mybitmap, ClientRectangle.X, ClientRectangle.Y);
			mybitmap.Dispose();
			base.OnPaint(e);

			// After a pressed frame is painted, the UI thread is held for 50 ms, so even a very
			// short press stays visible for that long.
			y = !this.buttonpressed;
			if (!y)
			{
				Thread.Sleep(50);
			}
		}


		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			// Routes a double-click to OnClick, so the second press of a quick pair raises Click
			// and is reported like any other press.
			base.OnClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.buttonpressed = true;
			// Update forces the pressed frame to paint at once, including the 50 ms hold in
			// OnPaint, before the mouse-up can arrive.
			Invalidate();
			Update();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// The release only invalidates, so the normal look is drawn on the next ordinary
			// paint.
			this.buttonpressed = false;
			Invalidate();
		}

		private void DrawButton(ref Bitmap mybitmap)
		{
			Graphics g = Graphics.FromImage(mybitmap);
			g.Clear(Parent.BackColor);

			Point[] p = new Point[8];

			// Corner points of an octagon inset by the radius. For 50x45 and radius 7 they run
			// (7,1), (42,1), (49,7), (49,37), (42,44), (7,44), (1,37), (1,7).
			p[0].X = this.radius;
			p[0].Y = 1;
			p[1].X = Width - 1 - this.radius;
			p[1].Y = 1;
			p[2].X = Width - 1;
			p[2].Y = this.radius;
			p[3].X = Width - 1;
			p[3].Y = Height - 1 - this.radius;
			p[4].X = Width - 1 - this.radius;
			p[4].Y = Height - 1;
			p[5].X = this.radius;
			p[5].Y = Height - 1;
			p[6].X = 1;
			p[6].Y = Height - 1 - this.radius;
			p[7].X = 1;
			p[7].Y = this.radius;

			Brush mybrush = null;
			Pen mypen;
			Pen mypen2;

			// Flat style uses one solid fill and border-colour pens. Otherwise a vertical gradient
			// fills the body, with the border colour on the right and bottom and a lighter shade
			// of BackColor on the top and left.
			if (CVM.Options.DrawStyle == drawStyle.Flat)
			{
				//Flat border pens
				mybrush = new SolidBrush(BackColor);
				mypen = new Pen(this.bordercolor, 1);
				mypen2 = new Pen(this.bordercolor, 1);
			}
			else
			{
				Color lighterDownShadeColor = Drawing.GetLighterShade(BackColor, 25);
				// The gradient rectangle is one pixel larger than the bitmap on each axis.
				Rectangle rect = new Rectangle(0, 0, mybitmap.Width + 1, mybitmap.Height + 1);
				mybrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical, lighterDownShadeColor,
					BackColor, rect, rect);
				mypen = new Pen(this.bordercolor, 1);
				Color lighterUpColor = Drawing.GetLighterShade(BackColor, 25);
				mypen2 = new Pen(lighterUpColor, 1);
			}

			//	Upper-left corner
			g.FillEllipse(mybrush, 0, 0, radius * 2, radius * 2);
			g.DrawEllipse(mypen2, 0, 0, radius * 2, radius * 2);

			//	Upper-right corner
			g.FillEllipse(mybrush, Width - 1 - radius * 2, 0, radius * 2, radius * 2);
			g.DrawEllipse(mypen2, Width - 1 - radius * 2, 0, radius * 2, radius * 2);

			//	Lower-right corner
			g.FillEllipse(mybrush, Width - 1 - radius * 2, Height - 1 - radius * 2, radius * 2, radius * 2);
			g.DrawEllipse(mypen, Width - 1 - radius * 2, Height - 1 - radius * 2, radius * 2, radius * 2);

			//	Lower-left corner
			g.FillEllipse(mybrush, 0, Height - 1 - radius * 2, radius * 2, radius * 2);
			g.DrawEllipse(mypen2, 0, Height - 1 - radius * 2, radius * 2, radius * 2);

			//  Draw top line
			g.DrawLine(mypen2, radius, 0, Width - 1 - radius, 0);

			//	Draw right line
			g.DrawLine(mypen, Width - 1, radius, Width - 1, Height - radius);

			//	Draw bottom line
			g.DrawLine(mypen, radius, Height - 1, Width - 1 - radius, Height - 1);

			//	draw left line
			g.DrawLine(mypen2, 0, radius, 0, Height - 1 - radius);

			// Filled last: the octagon joins the four corner circles into one body.
			g.FillPolygon(mybrush, p);

			SizeF textsize = g.MeasureString(Text, Font);
			SizeF textsize2 = g.MeasureString(text2, font2);

			// An empty Text2, the constructor default, centers Text alone. Otherwise Text sits on
			// the one-third line and Text2 on the two-thirds line, which uses integer thirds: a
			// 45-pixel button gives 15 and 30.
			if (text2 == "")
			{
				g.DrawString(
					Text,
					Font,
					new SolidBrush(ForeColor),
					(this.Width - textsize.Width) / 2,
					(this.Height - textsize.Height) / 2);
			}
			else
			{
				g.DrawString(
					Text,
					Font,
					new SolidBrush(ForeColor),
					(this.Width - textsize.Width) / 2,
					this.Height / 3 - textsize.Height / 2);
				g.DrawString(
					this.text2,
					font2,
					new SolidBrush(ForeColor),
					(this.Width - textsize2.Width) / 2,
					this.Height / 3 * 2 - textsize2.Height / 2);
			}

			//  Deallocate
			mybrush.Dispose();
			mypen.Dispose();
			mypen2.Dispose();
			g.Dispose();
		}

		private void DrawPushedButton(ref Bitmap mybitmap)
		{
			Graphics g = Graphics.FromImage(mybitmap);
			g.Clear(Parent.BackColor);

			Point[] p = new Point[8];

			p[0].X = this.radius;
			p[0].Y = 1;
			p[1].X = Width - 1 - this.radius;
			p[1].Y = 1;
			p[2].X = Width - 1;
			p[2].Y = this.radius;
			p[3].X = Width - 1;
			p[3].Y = Height - 1 - this.radius;
			p[4].X = Width - 1 - this.radius;
			p[4].Y = Height - 1;
			p[5].X = this.radius;
			p[5].Y = Height - 1;
			p[6].X = 1;
			p[6].Y = Height - 1 - this.radius;
			p[7].X = 1;
			p[7].Y = this.radius;

			Brush mybrush = null;
			Pen mypen;
			Pen mypen2;

			if (CVM.Options.DrawStyle == drawStyle.Flat)
			{
				//Flat border pens
				mybrush = new SolidBrush(PushedColor);
				mypen = new Pen(this.bordercolor, 1);
				mypen2 = new Pen(this.bordercolor, 1);
			}
			else
			{
				Color lighterDownShadeColor = Drawing.GetLighterShade(PushedColor, 25);
				Rectangle rect = new Rectangle(0, 0, mybitmap.Width + 1, mybitmap.Height + 1);
				mybrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.VerticalFlip, lighterDownShadeColor,
					PushedColor, rect, rect);
				// Pen roles are swapped against DrawButton. The border colour goes on the top and
				// left, and a lighter shade of the border colour on the right and bottom. Together
				// with the flipped gradient this gives the sunken look.
				mypen2 = new Pen(this.bordercolor, 1);
				Color lighterUpColor = Drawing.GetLighterShade(this.bordercolor, 25);
				mypen = new Pen(lighterUpColor, 1);
			}

			//	Upper-left corner
			g.FillEllipse(mybrush, 0, 0, radius * 2, radius * 2);
			g.DrawEllipse(mypen2, 0, 0, radius * 2, radius * 2);

			//	Upper-right corner
			g.FillEllipse(mybrush, Width - 1 - radius * 2, 0, radius * 2, radius * 2);
			g.DrawEllipse(mypen2, Width - 1 - radius * 2, 0, radius * 2, radius * 2);

			//	Lower-right corner
			g.FillEllipse(mybrush, Width - 1 - radius * 2, Height - 1 - radius * 2, radius * 2, radius * 2);
			g.DrawEllipse(mypen, Width - 1 - radius * 2, Height - 1 - radius * 2, radius * 2, radius * 2);

			//	Lower-left corner
			g.FillEllipse(mybrush, 0, Height - 1 - radius * 2, radius * 2, radius * 2);
			g.DrawEllipse(mypen2, 0, Height - 1 - radius * 2, radius * 2, radius * 2);

			//  Draw top line
			g.DrawLine(mypen2, radius, 0, Width - radius, 0);

			//	Draw right line
			g.DrawLine(mypen, Width - 1, radius, Width - 1, Height - radius);

			//	Draw bottom line
			g.DrawLine(mypen, radius, Height - 1, Width - 1 - radius, Height - 1);

			//	draw left line
			g.DrawLine(mypen2, 0, radius, 0, Height - 1 - radius);

			g.FillPolygon(mybrush, p);

			SizeF textsize = g.MeasureString(Text, Font);
			SizeF textsize2 = g.MeasureString(text2, font2);

			if (this.text2 == "")
			{
				if (CVM.Options.DrawStyle == drawStyle.Flat)
				{
					g.DrawString(
						Text,
						Font,
						new SolidBrush(ForeColor),
						(this.Width - textsize.Width) / 2,
						(this.Height - textsize.Height) / 2);
				}
				else
				{
					// In gradient style the text moves one pixel right and down while pushed; flat
					// style keeps it in place.
					g.DrawString(
						Text,
						Font,
						new SolidBrush(ForeColor),
						(this.Width - textsize.Width) / 2 + 1,
						(this.Height - textsize.Height) / 2 + 1);
				}
			}
			else
			{
				if (CVM.Options.DrawStyle == drawStyle.Flat)
				{
					g.DrawString(
						Text,
						Font,
						new SolidBrush(ForeColor),
						(this.Width - textsize.Width) / 2,
						this.Height / 3 - textsize.Height / 2);
					g.DrawString(
						this.text2,
						font2,
						new SolidBrush(ForeColor),
						(this.Width - textsize2.Width) / 2,
						this.Height / 3 * 2 - textsize2.Height / 2);
				}
				else
				{
					g.DrawString(
						Text,
						Font,
						new SolidBrush(ForeColor),
						(this.Width - textsize.Width) / 2 + 1,
						this.Height / 3 - textsize.Height / 2 + 1);
					g.DrawString(
						this.text2,
						font2,
						new SolidBrush(ForeColor),
						(this.Width - textsize2.Width) / 2 + 1,
						this.Height / 3 * 2 - textsize2.Height / 2 + 1);
				}
			}

			//  Deallocate
			mybrush.Dispose();
			mypen.Dispose();
			mypen2.Dispose();
			g.Dispose();
		}
		
		/// <summary>
		/// Lets the panel's key handlers drive the pushed look. A press marks the button and paints
		/// it at once, including the 50 ms hold. A release marks it and only invalidates, just as
		/// the mouse handlers do.
		/// </summary>
		public void extDrawPushedButton(bool keystate)
		{
			bool x = true;
			bool y = keystate;
			if (!y)
			{
				this.buttonpressed = false;
				Invalidate();
			}
			else
			{
				if (y == x)
				{
					this.buttonpressed = true;
					Invalidate();
					Update();
				}
			}
		}
	}
	#endregion
}
