/*
 * A control that paints its own background from its parent so that it looks see-through. If the
 * parent has a GradientBitmap property, the control fills itself with a two-colour gradient
 * sampled from that bitmap at its own position; otherwise it clears to the parent's BackColor. The
 * text is then drawn centred vertically, placed horizontally by TextAlignment, and shown in grey
 * while the control is disabled.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;


namespace TORNEREL
{
    public class ClassTransparentLabel : System.Windows.Forms.Control
    {
        private IContainer components = null;

        private Label label1;
        private ContentAlignment m_TextAlignment;

        public ClassTransparentLabel()
        {
            InitializeComponent();
        }
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "label1";
            // 
            // TransparentLabel
            // 
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// DrawLabel paints the background and the text before the base Paint event is raised.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {

            DrawLabel(pe);
            base.OnPaint(pe);
        }
        /// <summary>
        /// Left empty because DrawLabel fills the whole client area itself, so the default
        /// background erase is skipped.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        private void DrawLabel(PaintEventArgs pe)
        {

            // The parent is inspected by reflection, so any parent type with a GradientBitmap
            // property works; Parent must not be null here.
            PropertyInfo pInfo = this.Parent.GetType().GetProperty("GradientBitmap");
            if ((pInfo != null)
            && (pInfo.Name == "GradientBitmap"))
            {
                Bitmap backBitmap = (System.Drawing.Bitmap)pInfo.GetValue(this.Parent, null);
                TextureBrush ChartStyleBGBrush = null;
                // A wider-than-tall bitmap is taken as a horizontal gradient and sampled along row
                // 0 at this control's Left and last column; otherwise column 0 is sampled at Top
                // and last row. Right and Bottom lie one pixel past the control, so the last
                // column and row are Right - 1 and Bottom - 1.
                if (backBitmap.Width > backBitmap.Height)
                {
                    ChartStyleBGBrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Horizontal, backBitmap.GetPixel(this.Left, 0), backBitmap.GetPixel(this.Right - 1, 0), this.ClientRectangle, this.ClientRectangle);
                }
                else
                {
                    ChartStyleBGBrush = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical, backBitmap.GetPixel(0, this.Top), backBitmap.GetPixel(0, this.Bottom - 1), this.ClientRectangle, this.ClientRectangle);
                }
                pe.Graphics.FillRectangle(ChartStyleBGBrush, this.ClientRectangle);
                // Only the brush is disposed; for the parent's bitmap, just the local reference is
                // dropped.
                ChartStyleBGBrush.Dispose();
                backBitmap = null;
            }
            else
            {
                pe.Graphics.Clear(this.Parent.BackColor);
            }

            // Only the horizontal part of TextAlignment counts. Example with width 100 and text 40
            // wide: TopCenter gives x = 30 and TopRight gives 100 - 5 - 40 = 55. Every other
            // value, MiddleCenter included, uses a 5-pixel left margin.
            SizeF size = pe.Graphics.MeasureString(this.Text, this.Font);
            int xAlign = 0;
            switch (this.TextAlignment)
            {
                case ContentAlignment.TopCenter:
                    xAlign = (int)((this.Width - size.Width) / 2);
                    break;
                case ContentAlignment.TopRight:
                    xAlign = (int)(this.Width - 5 - size.Width);
                    break;
                default:
                    xAlign = 5;
                    break;
            }
            SolidBrush b = new SolidBrush(this.ForeColor);
            // A disabled control uses grey whatever its ForeColor is.
            if (!this.Enabled)
            {
                b.Color = Color.Gray;
            }

            pe.Graphics.DrawString(this.Text, this.Font, b, xAlign, (float)(this.Height - size.Height) / 2);

            b.Dispose();
        }
        /// <summary>
        /// Only stored; setting it does not trigger a repaint.
        /// </summary>
        public ContentAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set { m_TextAlignment = value; }
        }
    }
}
