using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static TORNEREL.CVM;

namespace TORNEREL
{
	/// <summary>
	/// Rounded push button that paints itself off-screen and shows a pushed look between mouse down
	/// and mouse up. A second text line is drawn under the first when Text2 is not empty.
	/// </summary>
	internal class RoundedControl1 : System.Windows.Forms.Control
	{
		private Color pushedcolor;
		private Color bordercolor;
		private bool buttonpressed;
		private int radius;
		private string text2;
		private Font font2;

		public string Text2
		{
			get
			{
				return (text2);
			}
			set
			{
				text2 = value;
			}
		}

		public Font Font2
		{
			get
			{
				return (font2);
			}
			set
			{
				font2 = value;
			}
		}

		public Color BorderColor
		{
			get
			{
				return(bordercolor);
			}
			set
			{
				bordercolor = value;
			}
		}

		public Color PushedColor
		{
			get
			{
				return(pushedcolor);
			}
			set
			{
				pushedcolor = value;
			}
		}

		public int Radius
		{
			get
			{
				return radius;
			}
			set 
			{
				// The radius is capped at 40% of the current Height so the corner circles can't
				// overlap. For example, Height 25 caps it at 10. The cap uses the Height at the
				// time of setting, so resizing later does not re-clamp it.
				if (value <= (float)this.Height * 0.4)   //The corner radius magic
				{
					this.radius = value;
				}
				else
				{
					this.radius = (int)((float)this.Height * 0.4);
				}
				// Invalidate is needed because the new radius only shows on the next paint.
				base.Invalidate();
			}
		}

		public RoundedControl1() : base()
		{
			base.Left = 0;
			base.Top = 0;
			base.Width = 75;
			base.Height = 25;
			this.BackColor = SystemColors.Control;        //make the button look normal
			this.ForeColor = SystemColors.ControlText;
			pushedcolor = SystemColors.ControlLight;
			bordercolor = Color.Black;
			// Both fonts start from the shared Options font name and style at 8 points. Refresh
			// rebuilds them from Options, keeping each font's current size.
			Font = new Font(Options.FontName,8,Options.FontStyle);
			Font2 = new Font(Options.FontName,8,Options.FontStyle);
			Text = "";
			Text2 = "";
			buttonpressed = false;
			// The Windows CE default radius is smaller than the desktop default.
			if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)
				radius = 5;
			else
				radius = 7;
		}

		public override void Refresh()
		{
			// A fresh Font is built so that changes to Options.FontName or FontStyle take effect,
			// while the size chosen for each font is kept.
			Font = new Font(Options.FontName, Font.Size, Options.FontStyle);
			Font2 = new Font(Options.FontName, Font2.Size, Options.FontStyle);
			base.Refresh();
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Drawing goes to a bitmap first and is then copied in one DrawImage call. Together
			// with the empty OnPaintBackground, this avoids flicker between clearing and drawing.
			Bitmap g = new Bitmap(this.Width, this.Height);
			if (buttonpressed != true)   //check to see if the button is pressed or not
			{
				DrawButton(ref g);
			}
			else 
			{
				DrawPushedButton(ref g);
			}
			e.Graphics.DrawImage(g,this.ClientRectangle.X,this.ClientRectangle.Y);
			g.Dispose();
			base.OnPaint(e);
			// Holds the pushed frame on screen for 50 ms so that a quick tap still shows visibly.
			if (buttonpressed) Thread.Sleep(50);
		}

		/// <summary>
		/// Left empty because DrawButton and DrawPushedButton clear the whole bitmap with the
		/// parent's BackColor themselves.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			//Do NOT Draw Background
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

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
		}

		/// <summary>
		/// A double click is raised as Click, so each click of a double click still acts as a
		/// button press.
		/// </summary>
		protected override void OnDoubleClick(System.EventArgs e)
		{
			base.OnClick(e);
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			buttonpressed = true;
			// Update forces the pushed frame to paint now, before the click handlers run, rather
			// than waiting for the message queue.
			base.Invalidate();             //makes sure the button is redrawn in its pushed state
			base.Update();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			buttonpressed = false;
			base.Invalidate();             //makes sure the button is redrawn in its unpushed state
		}

		/// <summary>
		/// Draws the raised state. Four corner circles, four edge lines and an eight-point polygon
		/// together form the rounded shape. This needs Parent to be set and the radius to fit
		/// within the size.
		/// </summary>
		private void DrawButton(ref Bitmap mybitmap)
		{
			Graphics g = Graphics.FromImage(mybitmap);
			// Clears to the parent's colour so that the area outside the rounded corners matches
			// what lies behind the control.
			g.Clear(Parent.BackColor);   //Fills entire bitmap with the controls backcolor

			/*Start of a multipart shape.  This is the centerpart that will be added to the 4 corners to 
			create a new shape being all shapes*/
			Point[] centerpart = new Point[8]; 
			centerpart[0].X = radius;                  //left top triangle
			centerpart[0].Y = 1;        
			centerpart[1].X = this.Width - 1 - radius;   //right top triangle
			centerpart[1].Y = 1;        
			centerpart[2].X = this.Width - 1;
			centerpart[2].Y = radius;
			centerpart[3].X = this.Width - 1;            //right bottom triangle
			centerpart[3].Y = this.Height - 1 - radius;
			centerpart[4].X = this.Width - 1 - radius; 
			centerpart[4].Y = this.Height - 1;
			centerpart[5].X = radius;                    //left bottom triangle
			centerpart[5].Y = this.Height - 1;
			centerpart[6].X = 1;
			centerpart[6].Y = this.Height - 1 - radius;
			centerpart[7].X = 1;
			centerpart[7].Y = radius;

			Brush brush = null;
			Pen pen, pen1;

			if (Options.DrawStyle == drawStyle.Flat)
			{
				brush = new SolidBrush(BackColor);
				pen = new Pen(bordercolor,1);
				pen1 = new Pen(bordercolor,1);
			}
			else
			{
				// In the non-flat style, the gradient runs from BackColor lightened by 64 per
				// channel, capped at 255, down to BackColor. For example, R 200 becomes 255 and R
				// 100 becomes 163.
				Color Light = Color.FromArgb((int)Math.Min(255,BackColor.R+0.25*255),
					(int)Math.Min(255,BackColor.G+0.25*255),
					(int)Math.Min(255,BackColor.B+0.25*255));
				// The rectangle is one pixel larger than the bitmap in each direction, so the
				// gradient covers the last row and column too.
				Rectangle rectScroll = new Rectangle(0, 0, mybitmap.Width+1, mybitmap.Height+1);
				brush = Drawing.GetGradientTextureBrush( 
					Drawing.GradientDirection.Vertical,
					Light, 
					BackColor, 
					rectScroll, 
					rectScroll);

				// The bottom and right edges use bordercolor, while the top and left edges use the
				// lighter pen1, which gives a raised look.
				pen = new Pen(bordercolor,1);
				Color LightBorder = Color.FromArgb((int)Math.Min(255,BackColor.R+0.25*255),
					(int)Math.Min(255,BackColor.G+0.25*255),
					(int)Math.Min(255,BackColor.B+0.25*255));
				pen1 = new Pen(LightBorder,1);
			}
			
			//draw the four corners, then fill in the rest with the centerpart.  create a new shape that is the button
			g.FillEllipse(brush,0,0,radius*2,radius*2);          //top left corner
			g.DrawEllipse(pen1,0,0,radius*2,radius*2);

			g.FillEllipse(brush,this.Width-1-radius*2,0,radius*2,radius*2);  //top right corner
			g.DrawEllipse(pen1,this.Width-1-radius*2,0,radius*2,radius*2);

			g.FillEllipse(brush,this.Width-1-radius*2,this.Height-1-radius*2,radius*2,radius*2);  //lower right corner
			g.DrawEllipse(pen,this.Width-1-radius*2,this.Height-1-radius*2,radius*2,radius*2);

			g.FillEllipse(brush,0,this.Height-1-radius*2,radius*2,radius*2);   //lower left corner
			g.DrawEllipse(pen1,0,this.Height-1-radius*2,radius*2,radius*2);

			//borders
			g.DrawLine(pen1,radius,0,this.Width-1-radius,0);  //top border
			g.DrawLine(pen,this.Width-1,radius,this.Width-1,this.Height-radius);  //right border
			g.DrawLine(pen,radius,this.Height-1,this.Width-1-radius,this.Height-1);  //bottom border
			g.DrawLine(pen1,0,radius,0,this.Height-1-radius);               //left border

			g.FillPolygon(brush,centerpart);  //fill in the center of the button

			SizeF sizef = g.MeasureString(Text,Font);
			SizeF sizef1 = g.MeasureString(text2,font2);

			// Text is centred in the full height when Text2 is empty. Otherwise Text is centred on
			// the one-third line and Text2 on the two-thirds line.
			if (text2 == "")       //if there is no text2 then vertically center the text
			{
				g.DrawString(Text,Font,new SolidBrush(ForeColor),(this.Width-sizef.Width)/2,
					(this.Height-sizef.Height)/2);
			}
			else                   //there is text2 so divide the control in two and draw the text halves in each
				//portion of the control
			{
				g.DrawString(Text,Font,new SolidBrush(ForeColor),
					(this.Width-sizef.Width)/2,this.Height/3-sizef.Height/2);
				g.DrawString(text2,font2,new SolidBrush(ForeColor),(this.Width-sizef1.Width)/2,
					(this.Height/3)*2-sizef1.Height/2);
			}
			brush.Dispose();
			pen.Dispose();
			pen1.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// Draws the pushed state with PushedColor. The non-flat gradient is flipped, and the text
		/// moves one pixel right and down so that it appears pressed in.
		/// </summary>
		private void DrawPushedButton(ref Bitmap mybitmap)
		{
			Graphics g = Graphics.FromImage(mybitmap);
			g.Clear(Parent.BackColor);   //Fills entire bitmap with the controls backcolor

			/*Start of a multipart shape.  This is the centerpart that will be added to the 4 corners to 
			create a new shape being all shapes*/
			Point[] centerpart = new Point[8]; 
			centerpart[0].X = radius;                  //left top triangle
			centerpart[0].Y = 1;        
			centerpart[1].X = this.Width - 1 - radius;   //right top triangle
			centerpart[1].Y = 1;        
			centerpart[2].X = this.Width - 1;
			centerpart[2].Y = radius;
			centerpart[3].X = this.Width - 1;            //right bottom triangle
			centerpart[3].Y = this.Height - 1 - radius;
			centerpart[4].X = this.Width - 1 - radius; 
			centerpart[4].Y = this.Height - 1;
			centerpart[5].X = radius;                    //left bottom triangle
			centerpart[5].Y = this.Height - 1;
			centerpart[6].X = 1;
			centerpart[6].Y = this.Height - 1 - radius;
			centerpart[7].X = 1;
			centerpart[7].Y = radius;

			Brush brush = null;
			Pen pen=null, pen1;

			if (Options.DrawStyle == drawStyle.Flat)
			{
				brush = new SolidBrush(PushedColor);
				pen = new Pen(bordercolor,1);
				pen1 = new Pen(bordercolor,1);
			}
			else
			{
				Color Light = Color.FromArgb((int)Math.Min(255,PushedColor.R+0.25*255),
					(int)Math.Min(255,PushedColor.G+0.25*255),
					(int)Math.Min(255,PushedColor.B+0.25*255));
				Rectangle rectScroll = new Rectangle(0, 0, mybitmap.Width+1, mybitmap.Height+1);
				brush = Drawing.GetGradientTextureBrush( 
					Drawing.GradientDirection.VerticalFlip,
					Light, 
					PushedColor, 
					rectScroll, 
					rectScroll);
					

				pen1 = new Pen(bordercolor,1);
				// The lower-right edge colour is bordercolor lightened by 64 per channel, capped
				// at 255.
				Color Dark = Color.FromArgb((int)Math.Min(255,bordercolor.R+0.25*255),
					(int)Math.Min(255,bordercolor.G+0.25*255),
					(int)Math.Min(255,bordercolor.B+0.25*255));
				pen = new Pen(Dark,1);
			}

			//draw the four corners, then fill in the rest with the centerpart.  create a new shape that is the button
			g.FillEllipse(brush,0,0,radius*2,radius*2);          //top left corner
			g.DrawEllipse(pen1,0,0,radius*2,radius*2);

			g.FillEllipse(brush,this.Width-1-radius*2,0,radius*2,radius*2);  //top right corner
			g.DrawEllipse(pen1,this.Width-1-radius*2,0,radius*2,radius*2);

			g.FillEllipse(brush,this.Width-1-radius*2,this.Height-1-radius*2,radius*2,radius*2);  //lower right corner
			g.DrawEllipse(pen,this.Width-1-radius*2,this.Height-1-radius*2,radius*2,radius*2);

			g.FillEllipse(brush,0,this.Height-1-radius*2,radius*2,radius*2);   //lower left corner
			g.DrawEllipse(pen1,0,this.Height-1-radius*2,radius*2,radius*2);

			//borders
			g.DrawLine(pen1,radius,0,this.Width-radius,0);  //top border
			g.DrawLine(pen,this.Width-1,radius,this.Width-1,this.Height-radius);  //right border
			g.DrawLine(pen,radius,this.Height-1,this.Width-1-radius,this.Height-1);  //bottom border
			g.DrawLine(pen1,0,radius,0,this.Height-1-radius);               //left border

			g.FillPolygon(brush,centerpart);  //fill in the center of the button

			SizeF sizef = g.MeasureString(Text,Font);
			SizeF sizef1 = g.MeasureString(text2,font2);

			if (text2 == "")       //if there is no text2 then vertically center the text
			{
				if (Options.DrawStyle == drawStyle.Flat)
				{
					//draw centered
					g.DrawString(Text,Font,new SolidBrush(ForeColor),(this.Width-sizef.Width)/2,
						(this.Height-sizef.Height)/2);
				}
				else
				{
					//draw shifted
					g.DrawString(Text,Font,new SolidBrush(ForeColor),
						(this.Width-sizef.Width)/2+1,
						(this.Height-sizef.Height)/2+1);
				}
			}
			else                   //there is text2 so divide the control in two and draw the text halves in each
				//portion of the control
			{
				if (Options.DrawStyle == drawStyle.Flat)
				{
					//draw centered
					g.DrawString(Text,Font,new SolidBrush(ForeColor),
						(this.Width-sizef.Width)/2,this.Height/3-sizef.Height/2);
					g.DrawString(text2,font2,new SolidBrush(ForeColor),(this.Width-sizef1.Width)/2,
						(this.Height/3)*2-sizef1.Height/2);
				}
				else
				{
					//draw shifted
					g.DrawString(Text,Font,new SolidBrush(ForeColor),
						(this.Width-sizef.Width)/2+1,this.Height/3-sizef.Height/2+1);
					g.DrawString(text2,font2,new SolidBrush(ForeColor),(this.Width-sizef1.Width)/2+1,
						(this.Height/3)*2-sizef1.Height/2+1);
				}
			}

			brush.Dispose();
			pen.Dispose();
			pen1.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// Sets the pushed look from outside, for example from a key press. Only the pushed case
		/// calls Update, which paints at once.
		/// </summary>
		public void extDrawPushedButton(bool keystate)
		{
			if (keystate == false)
			{
				buttonpressed = false;
				base.Invalidate();
			}
			else if (keystate == true)
			{
				buttonpressed = true;
				base.Invalidate();             //makes sure the button is redrawn in its pushed state
				base.Update();
			}	
		}
	}
}
