/*
 * A PictureBox that loads its picture by file name from the ScrnSavr folder under the application
 * path, scaled once to the control's size at the moment the name is set, and that stores an
 * original location and size for other code. Mouse capture is taken on the first movement over the
 * control and released when the pointer leaves its client area, with DrawBig and DrawSmall called
 * at those two points.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace TORNEREL
{
    public class myPictureBox : PictureBox
    {
        private String m_BitmapFileName;
        private Point m_OriginalLocation;
        private Size m_OriginalSize;

        public myPictureBox()
            : base()
        {
            m_BitmapFileName = "";
        }

        /// <summary>
        /// Plain storage; this class never reads or applies these two values.
        /// </summary>
        public Point OriginalLocation
        {
            get
            {
                return m_OriginalLocation;
            }
            set
            {
                m_OriginalLocation = value;
            }
        }

        public Size OriginalSize
        {
            get
            {
                return m_OriginalSize;
            }
            set
            {
                m_OriginalSize = value;
            }
        }

        public string BitmapFileName
        {
            get
            {
                return m_BitmapFileName;
            }
            set
            {
                // The old image is disposed first, so setting null, an empty name, a missing file
                // or a file that fails to load leaves the box empty. The scaled bitmap matches the
                // control's width and height at this moment and is not redrawn if the control is
                // resized later.
                m_BitmapFileName = value;
                if (base.Image != null)
                {
                    base.Image.Dispose();
                    base.Image = null;
                }

                if (m_BitmapFileName != null & m_BitmapFileName != "")
                {

                    if (File.Exists(CVM.Options.AppPath + @"\ScrnSavr\" + m_BitmapFileName))
                    {
                        try
                        {
                            GC.Collect();
                            Bitmap bmResized;
                            Bitmap bmOriginal = new Bitmap(CVM.Options.AppPath + @"\ScrnSavr\" + m_BitmapFileName);

                            bmResized = new Bitmap(base.Width, base.Height);

                            using (Graphics canvas = Graphics.FromImage(bmResized))
                            {
                                Rectangle recSource = new Rectangle(0, 0, bmOriginal.Width, bmOriginal.Height);
                                Rectangle recDest = new Rectangle(0, 0, base.Width, base.Height);

                                canvas.DrawImage(bmOriginal, recDest, recSource, GraphicsUnit.Pixel);
                                // The source bitmap is disposed right after drawing so the file is
                                // not kept open.
                                bmOriginal.Dispose();
                                bmOriginal = null;
                            }
                            base.Image = bmResized;
                        }
                        catch
                        {
                            base.Image = null;
                        }
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Capture keeps move events arriving after the pointer leaves, which lets the check
            // below see it go outside and release.
            if (!base.Capture)
            {
                base.Capture = true;
                DrawBig();
            }

            if (base.Capture)
            {
                if (!(base.ClientRectangle.Contains(e.X, e.Y)))
                {
                    base.Capture = false;
                    DrawSmall();
                }
            }
        }

        public void DrawBig()
        {
        }

        public void DrawSmall()
        {
        }

    }

}
