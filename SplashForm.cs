/*
 * A borderless, topmost splash window centred on the display's screen bounds and painted as a
 * white rounded rectangle with a black outline around a message label. ShowMessage only stores the
 * text, which is copied into the label during the next paint, so the form must be repainted before
 * a new message shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class SplashForm : Form
    {
        /// <summary>
        /// Message for label1, copied into it on every paint.
        /// </summary>
        string m_strMessage;

        public SplashForm()
        {
            InitializeComponent();
            m_strMessage = "";
        }

        private void SplashForm_Load(object sender, EventArgs e)
        {
            // The form keeps the designer's fixed size and is centred in CVM.CVMScreenBounds.
            // Example: bounds at X 0 with width 1024 give Left = (1024 - 387) / 2 = 318 after
            // integer division.
            this.Width = 387;
            this.Height = 156;
            this.Left = CVM.CVMScreenBounds.X + ((CVM.CVMScreenBounds.Width - this.Width) / 2);
            this.Top = CVM.CVMScreenBounds.Y + ((CVM.CVMScreenBounds.Height - this.Height) / 2);
        }
        /// <summary>
        /// Does not invalidate the form, so the text waits for the next paint.
        /// </summary>
        public void ShowMessage(string strMessage)
        {
            m_strMessage = strMessage;
        }
        /// <summary>
        /// Left empty so that only OnPaint draws the background.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
			
			// Reduced by one because Right and Bottom lie one pixel past the client area; this
			// keeps the right and bottom border lines visible.
			rect.Height -= 1;
			rect.Width -= 1;

            // Each corner is drawn as a circle 28 pixels across. The eight points trace an octagon
            // with those corners cut off. Because the octagon is filled last, it covers the inner
            // parts of the circle outlines and leaves only their outer arcs as rounded corners.
            int cornerRadius = 14;

            Graphics g = e.Graphics;

            Brush backgroundBrush = new SolidBrush(Color.White);
            Color border = Color.Black;
            Point[] points= new Point[8];

            points[0].X = rect.Left + cornerRadius;
            points[0].Y = rect.Top + 1;
            points[1].X = rect.Right - cornerRadius;
            points[1].Y = rect.Top + 1;
            points[2].X = rect.Right;
            points[2].Y = rect.Top + cornerRadius;
            points[3].X = rect.Right;
            points[3].Y = rect.Bottom - cornerRadius;
            points[4].X = rect.Right - cornerRadius;
            points[4].Y = rect.Bottom;
            points[5].X = rect.Left + cornerRadius;
            points[5].Y = rect.Bottom;
            points[6].X = rect.Left+ 1;
            points[6].Y = rect.Bottom - cornerRadius;
            points[7].X = rect.Left + 1;
            points[7].Y = rect.Top + cornerRadius;


            Pen pen = new Pen(border, 1.0f);

            //draw corners and border lines
            g.FillEllipse(backgroundBrush, rect.Left, rect.Top, cornerRadius * 2, cornerRadius * 2);
            g.DrawEllipse(pen, rect.Left, rect.Top, cornerRadius * 2, cornerRadius * 2);
            g.DrawLine(pen, rect.Left + cornerRadius, rect.Top, rect.Right - cornerRadius, rect.Top); 				//top line
            g.FillEllipse(backgroundBrush, rect.Right - cornerRadius * 2, rect.Top, cornerRadius * 2, cornerRadius * 2);
            g.DrawEllipse(pen, rect.Right - cornerRadius * 2, rect.Top, cornerRadius * 2, cornerRadius * 2);
            g.DrawLine(pen, rect.Right, rect.Top + cornerRadius, rect.Right, rect.Bottom - cornerRadius); 			//right line
            g.FillEllipse(backgroundBrush, rect.Right - cornerRadius * 2, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
            g.DrawEllipse(pen, rect.Right - cornerRadius * 2, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
            g.DrawLine(pen, rect.Right - cornerRadius, rect.Bottom, rect.Left + cornerRadius, rect.Bottom); 		//bottom line
            g.FillEllipse(backgroundBrush, rect.Left, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
            g.DrawEllipse(pen, rect.Left, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2);
            g.DrawLine(pen, rect.Left, rect.Bottom - cornerRadius, rect.Left, rect.Top + cornerRadius);				//left line

            //draw background
            g.FillPolygon(backgroundBrush, points);

            // The label receives the stored message here, during painting.
            label1.Text = m_strMessage;

            pen.Dispose();
            backgroundBrush.Dispose();
            g.Dispose();
            base.OnPaint(e);
        }
   }
}
