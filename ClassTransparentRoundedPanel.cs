using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using System.Drawing;

namespace TORNEREL
{
	public class ClassTransparentRoundedPanel : Panel
	{
		private System.Windows.Forms.Panel panel1;
		private Color m_BackColor2;
		private Color m_BorderColor;
		private int m_Radius;
		private bool m_UseGradientFill;
		private Bitmap m_GradientBitmap;
		private bool m_IsVisible;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Occurs when the value of the <see cref="Control.Visible"/> property changes.
		/// </summary>
		public new event EventHandler VisibleChanged;

		/// <summary>
		/// Gets or sets a value indicating whether the control and all its child controls are displayed.
		/// </summary>
		/// <value><see langword="true"/> if the control and all its child controls are displayed; otherwise, <see langword="false"/>.</value>
		public new bool Visible
		{
			get { return base.Visible ; }
			set
			{
				// Records the last value set through this property, which can differ from
				// base.Visible when a parent is hidden.
				m_IsVisible = value;
				base.Visible = value;

				// This event hides the base VisibleChanged and is raised on every set through this
				// property, even when the value is unchanged.
				if (VisibleChanged != null)
				{
					VisibleChanged(this, EventArgs.Empty);
				}
			}
		}

		public bool IsVisible
		{
			get { return m_IsVisible; }
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Bitmap GradientBitmap
		{
			get { return m_GradientBitmap; }
			set { m_GradientBitmap = value; }
		}

		/// <summary>
		/// Use BackColor2 Property to achieve Gradient Fill
		/// </summary>
		public Color BackColor2
		{
			get { return this.m_BackColor2; }
			set { this.m_BackColor2 = value; this.Invalidate(); }
		}
		/// <summary>
		/// Use BorderColor Property to specify the border color
		/// </summary>
		public Color BorderColor
		{
			get { return this.m_BorderColor; }
			set { this.m_BorderColor = value; this.Invalidate(); }
		}
		/// <summary>
		/// Use UseGradientFill Property to switch between solid and gradient fill
		/// </summary>
		public bool UseGradientFill
		{
			get { return this.m_UseGradientFill; }
			set { this.m_UseGradientFill = value; this.Invalidate(); }
		}

		/// <summary>
		/// Use Radius Property to specify corner radius
		/// </summary>
		public int Radius
		{
			get { return this.m_Radius; }
			set 
			{
        // Off Windows CE the radius is stored two pixels larger than the value given.
        if (Environment.OSVersion.Platform == PlatformID.WinCE)
				{
					this.m_Radius = value ; 
				}
				else
				{
					this.m_Radius = value+2 ; 
				}
				this.Invalidate(); 
			}
		}


		
		public ClassTransparentRoundedPanel()
		{
			InitializeComponent();


			if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
			{
			}
			else
			{
				// The same two-pixel desktop enlargement applies to the starting radius.
				this.m_Radius +=2;
			}
			
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			if (this.Visible)
			{
				DrawPanel(pe);
			}
			base.OnPaint(pe);
		}

		
		/// <summary>
		/// Left empty because DrawPanel covers every pixel from an off-screen bitmap, so erasing
		/// first would only add flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}



		
		private void DrawPanel(PaintEventArgs pe)
		{

			// Caps the radius at 40% of the height so the top and bottom corner circles never
			// overlap; with a height of 50 the radius becomes at most 20, a diameter of 40. The
			// capped value is stored back into the field.
			if (this.m_Radius > this.Height * 0.4)
			{
				this.m_Radius =(int) (this.Height * 0.4);
			}
			
			Bitmap bmp = new Bitmap(this.Width, this.Height);
			Graphics g = Graphics.FromImage(bmp);

			//DONT touch
			PropertyInfo pi = this.Parent.GetType().GetProperty("GradientBitmap");
			// A parent exposing a GradientBitmap property is sampled so the corners outside the
			// rounded shape take the parent's gradient colours at this control's own position and
			// blend into its background (once the parent has painted and made it; Mono can paint
			// a child first).
			if (pi != null && pi.Name=="GradientBitmap" && pi.GetValue(this.Parent,null) != null)
			{

				Bitmap BackBitmap = (Bitmap)pi.GetValue(this.Parent,null);
				TextureBrush bk = null;
				// A bitmap wider than tall is sampled along row 0 between Left and Right-1 for a
				// horizontal gradient; otherwise column 0 between Top and Bottom-1 is sampled for
				// a vertical one.
				if (BackBitmap.Width > BackBitmap.Height)
				{
					bk = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Horizontal,BackBitmap.GetPixel(this.Left,0),BackBitmap.GetPixel(this.Right - 1,0),this.ClientRectangle,this.ClientRectangle);
				}
				else
				{
					bk = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical,BackBitmap.GetPixel(0,this.Top),BackBitmap.GetPixel(0,this.Bottom - 1),this.ClientRectangle,this.ClientRectangle);
				}						
				
				g.FillRectangle(bk,this.ClientRectangle);
				bk.Dispose();
				BackBitmap = null;
			}
			else
			{
				// Without such a property, the corners are cleared to the parent's solid
				// BackColor.
				g.Clear(this.Parent.BackColor);
			}


			//create the greadient bitmap to be used by this control childs			
			this.m_GradientBitmap  = Drawing.GetGradientBitmap(
				Drawing.GradientDirection.Vertical,
				this.m_BackColor2,
				this.BackColor,
				this.ClientRectangle );

			
			Brush bgColor = null;
			TextureBrush fillBrush=  null;
			Pen borderPen = null;
			Pen bsColor = null;

			if (m_UseGradientFill == false)
			{
				bgColor = new SolidBrush(this.BackColor);
			}
			else
			{
				bgColor = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical,
					this.m_BackColor2,
					this.BackColor,
					this.ClientRectangle,this.ClientRectangle
					);

			}

			borderPen = new Pen(this.m_BorderColor, 1.0f);
			bsColor = new Pen(this.m_BorderColor, 1.0f); 

// Draw the circles
			g.FillEllipse(bgColor, 0, 0, (this.m_Radius *2), (this.m_Radius *2));
			g.DrawEllipse(bsColor, 0, 0, (this.m_Radius *2), (this.m_Radius *2));

			// Right-hand corners start at Width-1-2r; with a width of 100 and a radius of 10 the
			// circle's left edge is at 79.
			g.FillEllipse(bgColor,this.Width -1 - (this.m_Radius *2), 0, (this.m_Radius *2), (this.m_Radius *2));
			g.DrawEllipse(bsColor, this.Width -1 - (this.m_Radius *2), 0, (this.m_Radius *2), (this.m_Radius *2));

			g.FillEllipse(bgColor, this.Width -1 - (this.m_Radius *2), this.Height-1 - (this.m_Radius *2), (this.m_Radius *2), (this.m_Radius *2));
			g.DrawEllipse(borderPen, this.Width -1 - (this.m_Radius *2), this.Height-1 - (this.m_Radius *2), (this.m_Radius *2), (this.m_Radius *2));

			g.FillEllipse(bgColor, 0, this.Height -1 -(this.m_Radius *2), (this.m_Radius *2), (this.m_Radius *2));
			g.DrawEllipse(bsColor, 0,  this.Height -1 - (this.m_Radius * 2), (this.m_Radius * 2), (this.m_Radius * 2));

// Draw the Lines
			g.DrawLine(bsColor, this.m_Radius, 0, this.Width - 1 - this.m_Radius, 0);
			g.DrawLine(borderPen, this.Width - 1, this.m_Radius, this.Width - 1, this.Height - this.m_Radius);
			g.DrawLine(borderPen, this.m_Radius, this.Height - 1, this.Width - 1 - this.m_Radius, this.Height - 1);
			g.DrawLine(bsColor, 0, this.m_Radius, 0, this.Height - 1 - this.m_Radius);
				
			// The octagon fills the interior between the corner circles, inset one pixel on the
			// top and left edges.
			Point[] polypoints = new Point[8];

			polypoints[0].X = this.m_Radius;
			polypoints[0].Y = 1;
			polypoints[1].X = this.Width - 1 - this.m_Radius;
			polypoints[1].Y = 1;
			polypoints[2].X = this.Width - 1;
			polypoints[2].Y = this.m_Radius;
			polypoints[3].X = this.Width - 1;
			polypoints[3].Y = this.Height - 1 - this.m_Radius;
			polypoints[4].X = this.Width - 1  - this.m_Radius;
			polypoints[4].Y = this.Height - 1;
			polypoints[5].X = this.m_Radius;
			polypoints[5].Y = this.Height - 1;
			polypoints[6].X = 1;
			polypoints[6].Y = this.Height - 1 - this.m_Radius;
			polypoints[7].X = 1;
			polypoints[7].Y = this.m_Radius;
			g.FillPolygon(bgColor, polypoints);			
			// The finished image is copied to the screen in a single draw.
			pe.Graphics.DrawImage(bmp, 0, 0);
			
			bsColor.Dispose();
			borderPen.Dispose();			
			if (fillBrush !=null)
				fillBrush.Dispose();
			if (bgColor !=null)
				bgColor.Dispose();
			
			bmp.Dispose();
			g.Dispose();
		}
	}
}
