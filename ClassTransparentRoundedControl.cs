/*
 * A rounded-corner button drawn entirely in code, which takes its backdrop from the parent so the
 * corners blend with what lies behind them. Mouse down and up, or extDrawPushedButton for key
 * input, set m_ButtonPressed and request a repaint. DrawButton then picks the fill, the border
 * shading and the text offset from that flag. Most appearance setters call Invalidate so a change
 * shows on the next paint; BackColor2, ButtonPressed and TouchFunction only store their value.
 * DrawButton also caps the radius at 40% of the height and keeps the capped value. Each paint goes
 * through an off-screen bitmap that is copied to the screen in one step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Reflection;

namespace TORNEREL
{
    public class ClassTransparentRoundedControl : Control
    {

        /// <summary>
        /// Only stored here; nothing shown in this class reads it.
        /// </summary>
        public enumTouchFunction TouchFunction
        {
            get { return m_TouchFunction; }
            set { m_TouchFunction = value; }
        }

        /// <summary>
        /// Setting this does not repaint; call Invalidate for the change to show.
        /// </summary>
        public bool ButtonPressed
        {
            get { return m_ButtonPressed; }

            set
            {
                m_ButtonPressed = value;
            }
        }

        public ContentAlignment TextAlignment
        {
            get { return m_TextAlignment; }

            set
            {
                m_TextAlignment = value;
                Invalidate();
            }
        }

        public bool UseGradientFill
        {
            get { return m_UseGradientFill; }

            set
            {
                m_UseGradientFill = value;
                Invalidate();
            }
        }

        public Font Font2
        {
            get { return m_Font2; }

            set
            {
                m_Font2 = value;
                Invalidate();
            }
        }

        public string Text2
        {
            get { return m_Text2; }

            set
            {
                m_Text2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Off Windows CE the stored radius is the given value plus 2. DrawButton may later lower
        /// the stored value to 40% of the height, for example 12 for a 30-pixel-high control.
        /// </summary>
        public int Radius
        {
            get { return m_Radius; }

            set
            {
                // adjust radius by 2 for WM5, because WM5 is not smoothing the ellipse.
                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                    m_Radius = value;
                else
                {
                    m_Radius = value + 2;
                }
                Invalidate();
            }
        }

        public Color ForeColor2
        {
            get { return m_ForeColor2; }

            set
            {
                m_ForeColor2 = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return m_BorderColor; }

            set
            {
                m_BorderColor = value;
                Invalidate();
            }
        }

        public Color PushedColor
        {
            get { return m_PushedColor; }

            set
            {
                m_PushedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Paired with PushedColor for the gradient fill of a pressed button.
        /// </summary>
        public Color PushedColor2
        {
            get { return m_PushedColor2; }

            set
            {
                m_PushedColor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Paired with BackColor for the gradient fill of a released button; unlike most setters it
        /// does not repaint.
        /// </summary>
        public Color BackColor2
        {
            get { return m_BackColor2; }

            set
            {
                m_BackColor2 = value;
            }
        }

        #region Private

        private Color m_BackColor2;
        private Color m_PushedColor;
        private Color m_PushedColor2;
        private Color m_BorderColor;
        private bool m_ButtonPressed;
        private int m_Radius;
        private string m_Text2;
        private Font m_Font2;
        private Color m_ForeColor2;
        private bool m_UseGradientFill;
        private ContentAlignment m_TextAlignment;
        private enumTouchFunction m_TouchFunction;

        #endregion
        private System.Windows.Forms.Button button1;
        
        private System.ComponentModel.IContainer components = null;   // required designer variable.

        #region Constructors and Event Overrides

        /// Set initial button-state variable to false. &nbsp;Subscribe to the OnClick event to
        /// simulate the mouse down/up events on the button. &nbsp;Prevent button from posting
        /// empty strings to properties that expect text or color types.
        /// 
        public ClassTransparentRoundedControl()
        {
            InitializeComponent(); 
            // Initialize pressed button state.
            m_ButtonPressed = false;

            // Prevent runtime error caused by the button suddenly
            // expecting certain data-types to be initialized, such
            // as color and text values.
            if (m_Text2 == null) m_Text2 = "";

            // Falls back to the control's own font so that Text2 can be measured even if Font2 was
            // never set.
            if (m_Font2 == null) m_Font2 = this.Font;
            if (m_BorderColor == Color.White)
                m_BorderColor = SystemColors.ControlDark;
            
            // Applies the same +2 radius adjustment as the Radius setter, but here the platform is
            // decided through API_PlatformType.
            if (API_PlatformType.GetPlatform() == API_PlatformType.Platform.WindowsCE)
            {	  // dont do anything here. 
            }
            else
                m_Radius += 2;
        }


        protected override void OnPaint(PaintEventArgs pe)
        {
            // Calling the OnPaint method of the base class.
            DrawButton(pe);
            // Only pressed paints wait, for 50 ms on the UI thread.
            if (m_ButtonPressed)
            {
                Thread.Sleep(50); // allow time so that button state redraw shows.
            }
            base.OnPaint(pe);

        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Don't call base.OnPaintBackground(e); because it will just be drawn over
            // in the DrawButton() during the OnPaint()
        }

        /// <summary>
        /// A quick second tap raises Click rather than DoubleClick, so rapid repeated taps each
        /// count as a click.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            m_ButtonPressed = true;
            Invalidate();
            // Update paints the pressed frame at once, before mouse-up clears the flag. OnMouseUp
            // only invalidates, so the released frame is painted later during normal message
            // processing.
            Update();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_ButtonPressed = false;
            Invalidate();
        }

        #endregion


        // Private Functions
        //===============================
        private void DrawButton(PaintEventArgs pe)
        {
            // Adjust the radius, if need be. This helps to keep from having
            // the points cross over each other, which could cause the button
            // to flip-out.
            if (m_Radius > this.Height * .4)
                m_Radius = (int)(this.Height * .4);

            if (Font2 == null)
                Font2 = this.Font;


            // Draw into a bitmap to avoid flicker
            Bitmap bm = new Bitmap(Width, Height);
            // Create graphics object for the bitmap.
            Graphics g = Graphics.FromImage(bm);

            // Try to grab hidden GradientBitmap property from
            // a parent control object; which we will use as the 
            // buttons backdrop.
            PropertyInfo gradientProp = Parent.GetType().GetProperty("GradientBitmap");
            Bitmap bmp = null;

            // GetProperty returns null when the parent has no public property by that name; in
            // that case, or when the property holds null, the canvas is cleared to the parent's
            // BackColor.
            if (gradientProp != null && gradientProp.Name == "GradientBitmap")
            {
                bmp = (Bitmap)gradientProp.GetValue(Parent, null);
            }


            // if we found a pre-made bitmap, use it, or just
            // clear the canvas.
            if (bmp != null)
            {
                TextureBrush bmpBrush = null;

                // The parent bitmap is sampled at this control's own edges. A bitmap wider than it
                // is tall is read along row 0 at Left and Right-1; otherwise it is read down
                // column 0 at Top and Bottom-1. The two colors become a gradient over the client
                // area. For example, a control at Left=20 that is 100 wide reads pixels 20 and
                // 119.
                if (bmp.Width > bmp.Height)
                    bmpBrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Horizontal,
                                                    bmp.GetPixel(Left, 0), bmp.GetPixel(Right - 1, 0),
                                                    ClientRectangle, ClientRectangle);
                else
                    bmpBrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical,
                                                    bmp.GetPixel(0, Top), bmp.GetPixel(0, Bottom - 1),
                                                    ClientRectangle, ClientRectangle);

                g.FillRectangle(bmpBrush, ClientRectangle);
                bmpBrush.Dispose();

                // We don't need it anymore.
                bmp = null;
            }
            else
                g.Clear(Parent.BackColor);



            Brush brush = null;
            // The fill depends on the pressed flag: PushedColor or BackColor when solid, or a
            // vertical gradient from PushedColor2 to PushedColor, or from BackColor2 to BackColor.
            if (!UseGradientFill)
            {
                if (m_ButtonPressed)
                    brush = new SolidBrush(m_PushedColor);
                else
                    brush = new SolidBrush(this.BackColor);
            }
            else
            {
                if (m_ButtonPressed)
                    brush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical,
                                                m_PushedColor2,
                                                this.m_PushedColor,
                                                this.ClientRectangle,
                                                this.ClientRectangle);
                else
                    brush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical,
                                                BackColor2, BackColor,
                                                this.ClientRectangle, this.ClientRectangle);
            }

            Pen pen = null;
            Pen pen2 = null;

            // A lighter shade of BackColor, used for the highlight edges.
            Color penColor = Drawing.GetLighterShade(BackColor, 25);

            // Draw a border
            if (!m_ButtonPressed)
            {
                // When released, the top and left edges and three corners use the highlight pen,
                // and the bottom and right edges and the bottom-right corner use BorderColor,
                // giving a raised look. When pressed the two pens swap, giving a sunken look.
                pen2 = new Pen(m_BorderColor, 1);
                pen = new Pen(penColor, 1);
            }
            else
            {
                pen2 = new Pen(penColor, 1);
                pen = new Pen(m_BorderColor, 1);
            }

            // draw a rectangle with rounded corners:
            g.FillEllipse(brush, 0, 0, m_Radius * 2, m_Radius * 2);
            // Each corner is a circle of diameter 2×Radius placed in that corner; with Radius 10
            // on a control 100 wide, the right-hand circles start at x = 100-1-20 = 79.
            g.DrawEllipse(pen, 0, 0, m_Radius * 2, m_Radius * 2);

            g.FillEllipse(brush, this.Width - 1 - m_Radius * 2, 0, m_Radius * 2, m_Radius * 2);
            g.DrawEllipse(pen, this.Width - 1 - m_Radius * 2, 0, m_Radius * 2, m_Radius * 2);

            g.FillEllipse(brush, this.Width - 1 - m_Radius * 2, this.Height - 1 - m_Radius * 2, m_Radius * 2, m_Radius * 2);
            g.DrawEllipse(pen2, this.Width - 1 - m_Radius * 2, this.Height - 1 - m_Radius * 2, m_Radius * 2, m_Radius * 2);

            g.FillEllipse(brush, 0, this.Height - 1 - m_Radius * 2, m_Radius * 2, m_Radius * 2);
            g.DrawEllipse(pen, 0, this.Height - 1 - m_Radius * 2, m_Radius * 2, m_Radius * 2);


            // Straight edges run between the circles, along x or y of 0 and Width-1 or Height-1.
            g.DrawLine(pen, m_Radius, 0, this.Width - 1 - m_Radius, 0);
            g.DrawLine(pen2, this.Width - 1, m_Radius, this.Width - 1, this.Height - m_Radius);
            g.DrawLine(pen2, m_Radius, this.Height - 1, this.Width - 1 - m_Radius, this.Height - 1);
            g.DrawLine(pen, 0, m_Radius, 0, this.Height - 1 - m_Radius);

            // The eight points trace an octagon whose corners sit where the circles meet the
            // edges, filling the middle area that the four circles leave empty.
            Point[] pt = new Point[8];

            // fill path
            pt[0].X = m_Radius; pt[0].Y = 1;
            pt[1].X = this.Width - 1 - m_Radius; pt[1].Y = 1;
            pt[2].X = this.Width - 1; pt[2].Y = m_Radius;
            pt[3].X = this.Width - 1; pt[3].Y = this.Height - 1 - m_Radius;
            pt[4].X = this.Width - 1 - m_Radius; pt[4].Y = this.Height - 1;
            pt[5].X = m_Radius; pt[5].Y = this.Height - 1;
            pt[6].X = 1; pt[6].Y = this.Height - 1 - m_Radius;
            pt[7].X = 1; pt[7].Y = m_Radius;

             // Fill background
            g.FillPolygon(brush, pt);
            pen2.Dispose();
            pen.Dispose();
            brush.Dispose();


            SizeF stringSize = g.MeasureString(Text, this.Font);
            SizeF stringSize2 = g.MeasureString(m_Text2, m_Font2);

            int stringX = 0;
            int stringY = 0;
            int stringAdjust = 0;

            // stringX places Text and stringY places Text2; both are horizontal offsets. TopCenter
            // centres each line, TopRight right-aligns each with a 5-pixel margin, and any other
            // value uses a 5-pixel left margin for both.
            switch (TextAlignment)
            {
                case ContentAlignment.TopCenter:
                    stringX = (int)(this.Width - stringSize.Width) / 2;
                    stringY = (int)(this.Width - stringSize2.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                    stringX = (int)(this.Width - 5 - stringSize.Width);
                    stringY = (int)(this.Width - 5 - stringSize2.Width);
                    break;
                default:
                    stringX = 5;
                    stringY = 5;
                    break;
            }

            if (m_ButtonPressed)
            {
                // Pressed text moves 1 pixel right and 1 pixel down.
                stringX += 1; stringY += 1; stringAdjust += 1;
            }

            SolidBrush txtBrush = new SolidBrush(ForeColor);
            SolidBrush txtBrush2 = new SolidBrush(m_ForeColor2);

            if (!this.Enabled)
            {                // Grey out the text.
                txtBrush.Color = Color.Gray;
                txtBrush2.Color = Color.Gray;
            }

            // With no Text2, Text is centred vertically. Otherwise Text is centred on the line at
            // one third of the height and Text2 on the line at two thirds; a height of 60 gives
            // centres at 20 and 40.
            if (m_Text2 == "")
            {
                g.DrawString(this.Text, this.Font, txtBrush,
                stringX, (this.Height - stringSize.Height) / 2F + stringAdjust);
            }
            else
            {
                g.DrawString(this.Text, this.Font, txtBrush,
                    stringX, (this.Height / 3) - (stringSize.Height / 2F) + stringAdjust);

                g.DrawString(m_Text2, m_Font2, txtBrush2,
                    stringY, ((this.Height / 3) * 2) - (stringSize2.Height / 2F) + stringAdjust);
            }

            txtBrush.Dispose();
            txtBrush2.Dispose();

            // The finished bitmap replaces the whole control area in one copy.
            pe.Graphics.DrawImage(bm, 0, 0);

            g.Dispose();
            bm.Dispose();
        }


        /// <summary>
        /// The key-driven version of the mouse handlers. true presses the button and repaints at
        /// once; false releases a pressed button, repaints it, and raises Click if the control is
        /// visible. A call that repeats the current state does nothing, and a disabled control
        /// ignores every call, so Click follows only a press and then a release.
        /// </summary>
        public void extDrawPushedButton(bool bKeyState)
        {
            bool bDisabled = !this.Enabled;


            if (!bDisabled)
            {

                if (!bKeyState)
                {

                    if (m_ButtonPressed)
                    {

                        m_ButtonPressed = false;
                        Invalidate();
                        Update();
                        if (this.Visible)
                        {
                            OnClick(new EventArgs());
                        }
                    }
                }
                else
                {

                    if (bKeyState == true)
                    {

                        if (!m_ButtonPressed)
                        {

                            m_ButtonPressed = true;
                            Invalidate();
                            Update();
                        }
                    }
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 20);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
