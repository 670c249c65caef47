/*
 * Builds and caches a set of caption, banner and arrow bitmaps from the settings in CVM.Options,
 * and draws them or on-the-fly message and recipe cards onto a caller's Graphics. The constructor
 * sets up a colour key and then calls Refresh, which disposes and rebuilds every cached bitmap
 * from the current options. Each builder clears its bitmap to m_transparentColor, so the Draw
 * methods that pass m_attributes drop that background when painting. DrawQCard caches nothing: it
 * decodes a byte message and paints either a text message box or a recipe card with an embedded
 * image.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TORNEREL
{
    public class ImageContainer
    {
        /// <summary>
        /// Cached images, each created by Refresh from the current options and disposed by the next
        /// Refresh before its replacement is built.
        /// </summary>
        private Bitmap m_bitmapPreview = null;
        private Bitmap m_bitmapRecall = null;
        private Bitmap m_bitmapPark = null;
        private Bitmap m_bitmapForward = null;
        private Bitmap m_bitmapPrintOrder = null;
        private Bitmap m_bitmapRecipe = null;
        private Bitmap m_bitmapUpArrow = null;
        private Bitmap m_bitmapDownArrow = null;
        /// <summary>
        /// Holds a colour key whose low and high bounds are both m_transparentColor, so only pixels
        /// of exactly that colour are skipped when a bitmap is drawn with these attributes.
        /// </summary>
        private ImageAttributes m_attributes;
        private Color m_transparentColor;

        public ImageContainer()
        {
            // This must be set before Refresh runs, because every image builder clears its bitmap
            // to this colour.
            m_transparentColor = Color.FromArgb(15, 15, 15);
            m_attributes = new ImageAttributes();
            m_attributes.SetColorKey(m_transparentColor, m_transparentColor);
            Refresh();

        }
        /// <summary>
        /// These read the cached bitmaps directly, so their values change after each Refresh when
        /// captions or fonts change.
        /// </summary>
        public Size GetRecipeBitmapSize { get { return m_bitmapRecipe.Size; } }
        public Size GetParkBitmapSize { get { return m_bitmapPark.Size; } }
        public Size GetForwardBitmapSize { get { return m_bitmapForward.Size; } }
        public Size GetPrintOrderBitmapSize { get { return m_bitmapPrintOrder.Size; } }
        public Size GetPreviewBitmapSize { get { return m_bitmapPreview.Size; } }
        public Size GetRecallBitmapSize { get { return m_bitmapRecall.Size; } }
        public Size GetUpArrowBitmapSize { get { return m_bitmapUpArrow.Size; } }
        public Size GetDownArrowBitmapSize { get { return m_bitmapDownArrow.Size; } }


        // Refresh Create Image Again
        public void Refresh()
        {
            // Each old bitmap is disposed before its replacement is built, so the GDI+ resources
            // of earlier images are released on every rebuild.
            if(m_bitmapPreview != null)
                m_bitmapPreview.Dispose();
            m_bitmapPreview = null;
            // The preview and recall captions are built rotated; the remaining captions use the
            // horizontal banner builder.
            m_bitmapPreview = MakeRotatedImage(CVM.Options.Caption_Preview, CVM.Options.Color_PreviewImageText, CVM.Options.Color_PreviewImageFill);

            if (m_bitmapRecall != null)
                m_bitmapRecall.Dispose();
            m_bitmapRecall = null;
            m_bitmapRecall = MakeRotatedImage(CVM.Options.Caption_Recall, CVM.Options.Color_RecallImageText, CVM.Options.Color_RecallImageFill);

            if (m_bitmapPark != null)
                m_bitmapPark.Dispose();
            m_bitmapPark = null;
            m_bitmapPark = MakeImage(CVM.Options.Caption_SelectOrderToPark, CVM.Options.Color_ParkText, CVM.Options.Color_ParkFill, CVM.Options.Color_ParkBorder);

            if (m_bitmapForward != null)
                m_bitmapForward.Dispose();
            m_bitmapForward = null;
            // The forward, print and recipe banners share the recipe text, fill and border colours
            // and differ only in caption.
            m_bitmapForward = MakeImage(CVM.Options.Caption_SelectOrderToForward, CVM.Options.Color_Recipe_Text, CVM.Options.Color_Recipe_Background, CVM.Options.Color_Recipe_Border);

            if (m_bitmapPrintOrder != null)
                m_bitmapPrintOrder.Dispose();
            m_bitmapPrintOrder = null;
            m_bitmapPrintOrder = MakeImage(CVM.Options.Caption_SelectOrderToPrint, CVM.Options.Color_Recipe_Text, CVM.Options.Color_Recipe_Background, CVM.Options.Color_Recipe_Border);

            if (m_bitmapRecipe != null)
                m_bitmapRecipe.Dispose();
            m_bitmapRecipe = null;
            m_bitmapRecipe = MakeImage(CVM.Options.Caption_Recipe_SelectOrder, CVM.Options.Color_Recipe_Text, CVM.Options.Color_Recipe_Background, CVM.Options.Color_Recipe_Border);

            if (m_bitmapUpArrow != null)
                m_bitmapUpArrow.Dispose();
            m_bitmapUpArrow = null;
            // Both arrows use the same colour option, so changing it affects up and down alike.
            m_bitmapUpArrow = MakeUpArrowImage(CVM.Options.Color_Form_SumBoxArrows);

            if (m_bitmapDownArrow != null)
                m_bitmapDownArrow.Dispose();
            m_bitmapDownArrow = null;
            m_bitmapDownArrow = MakeDownArrowImage(CVM.Options.Color_Form_SumBoxArrows);
        }



        /// <summary>
        /// Measures the caption at size 16, draws it on a rounded box, then copies it pixel by
        /// pixel into a bitmap with width and height swapped.
        /// </summary>
        private Bitmap MakeRotatedImage(string textCaption, Color textColor, Color textBackColor)
        {
            Font f = new Font(CVM.Options.FontName, 16, CVM.Options.FontStyle);
            // A throwaway 1×1 bitmap gives a Graphics object for MeasureString; it is disposed
            // once the size is known.
            Bitmap bmp = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bmp);
            SizeF sf;
            sf = g.MeasureString(textCaption, f);
            bmp.Dispose();
            g.Dispose();

            // The padding adds 10 pixels of width and 5 of height around the text, which is drawn
            // at offset (5, 2).
            bmp = new Bitmap((int)(sf.Width + 10), (int)(sf.Height + 5));
            g = Graphics.FromImage(bmp);
            // Clearing to the key colour makes the area outside the rounded corners transparent
            // when drawn with m_attributes.
            g.Clear(m_transparentColor);
            Drawing.DrawRoundedRectangle(g, new SolidBrush(textBackColor), textColor, textBackColor, new Rectangle(0, 0, bmp.Width - 1, bmp.Height - 1), 5);
            g.DrawString(textCaption, f, new SolidBrush(textColor), 5, 2);


            g.Dispose();

            // The rotated bitmap swaps the dimensions, so a 100×30 caption becomes 30×100.
            Bitmap bmpRot = new Bitmap(bmp.Height, bmp.Width);


            for (int i = 0; i < bmp.Width; i++)
            {
                for (int j = 0; j < bmp.Height; j++)
                {
                    // Source pixel (i, j) goes to (j, Width−1−i), a quarter turn
                    // counter-clockwise: with Width 100, the top-right pixel (99, 0) lands at (0,
                    // 0) and the top-left (0, 0) at (0, 99), so the text reads bottom to top.
                    bmpRot.SetPixel(j, bmp.Width - 1 - i, bmp.GetPixel(i, j));
                }
            }
            bmp.Dispose();

            return bmpRot;
        }
        
        /// <summary>
        /// Builds a 64-pixel-high banner whose width follows the measured caption, with two nested
        /// rounded borders and the text centred.
        /// </summary>
        private Bitmap MakeImage(string textCaption, Color textColor, Color fillColor, Color borderColor)
        {
            Font f = new Font(CVM.Options.FontName, 18, CVM.Options.FontStyle);
            Bitmap bmp = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bmp);
            SizeF sf;
            sf = g.MeasureString(textCaption, f);
            // Removes one trailing character at a time until the caption measures at most 700
            // pixels wide at size 18.
            while (sf.Width > 700)
            {
                textCaption = textCaption.Substring(0, textCaption.Length-1);
                sf = g.MeasureString(textCaption, f);
            }
            bmp.Dispose();
            g.Dispose();

            // The width adds 50 pixels to the measured text. The height is fixed at 64 whatever
            // the text height.
            bmp = new Bitmap((int)(sf.Width + 50), 64);
            g = Graphics.FromImage(bmp);
            g.Clear(m_transparentColor);
            int x=0;
            int y=0;
            int w = bmp.Width - 1;
            int h = bmp.Height - 1;
            Rectangle rectBorder = new Rectangle(x, y, w, h);
            Brush b;
            // A flat draw style fills with the plain colour; otherwise a vertical gradient runs
            // from a shade of the fill lightened by 45 down to the fill itself.
            if (CVM.Options.DrawStyle == drawStyle.Flat)
            {
                b = new SolidBrush(fillColor);
            }
            else
            {
                Color gradientColor = Drawing.GetLighterShade(fillColor, 45);
                b = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical, gradientColor, fillColor, rectBorder, rectBorder);
            }

            Drawing.DrawRoundedRectangle(g, b, borderColor, fillColor, rectBorder, 10);

            // The inner border is inset by 5 pixels on each side and uses a smaller corner radius
            // of 7 against the outer 10.
            rectBorder = new Rectangle(5, 5, rectBorder.Width - 10, rectBorder.Height - 10);
            Drawing.DrawRoundedRectangle(g, b, borderColor, fillColor, rectBorder, 7);

            // Centres the text: for a 200-pixel-wide caption the bitmap is 250 wide, w is 249, and
            // x is (249−200)/2 = 24.
            g.DrawString(textCaption, f, new SolidBrush(textColor), (int)(x + (w - sf.Width) / 2), (int)(y + (h - sf.Height) / 2));
            b.Dispose();
            g.Dispose();

            return bmp;
        }
        /// <summary>
        /// Fills a 15×15 triangle with its apex at top centre (7, 0) and its base along the bottom
        /// row on the key-coloured background.
        /// </summary>
        private Bitmap MakeUpArrowImage(Color ArrowColor)
        {
            Bitmap bmp = new Bitmap(15, 15);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(m_transparentColor);
            SolidBrush b = new SolidBrush(ArrowColor);
            Point[] trianglePoints = new Point[3];
            trianglePoints[0].X = 7;
            trianglePoints[0].Y = 0;
            trianglePoints[1].X = 0;
            trianglePoints[1].Y = 14;
            trianglePoints[2].X = 14;
            trianglePoints[2].Y = 14;
            
            g.FillPolygon(b, trianglePoints);
            b.Dispose();
            g.Dispose();


            return bmp;
        }
        /// <summary>
        /// Mirrors the up arrow vertically: the base runs along the top row and the apex sits at
        /// bottom centre (7, 14).
        /// </summary>
        private Bitmap MakeDownArrowImage(Color ArrowColor)
        {
            Bitmap bmp = new Bitmap(15, 15);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(m_transparentColor);
            SolidBrush b = new SolidBrush(ArrowColor);
            Point[] trianglePoints = new Point[3];
            trianglePoints[0].X = 7;
            trianglePoints[0].Y = 14;
            trianglePoints[1].X = 0;
            trianglePoints[1].Y = 0;
            trianglePoints[2].X = 14;
            trianglePoints[2].Y = 0;
            
            g.FillPolygon(b, trianglePoints);
            b.Dispose();
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Picks a card type from bytes 32–63 of byteMsg and draws either a sized message box or a
        /// fixed-size recipe card. Payload bytes start at offset 64. Any other type string draws
        /// nothing.
        /// </summary>
        public void DrawQCard(Graphics g, int gWidth, int gHeight, byte[] byteMsg)
        {
            // The 32-byte type field is decoded with the system default encoding and trimmed, so
            // padding spaces around "Message" or "Recipe" still match.
            string sType = System.Text.Encoding.Default.GetString(byteMsg, 32, 32).Trim();
            switch (sType)
            {
                 
		        case "Message":
                    // The whole remainder after byte 64 is decoded as the message text.
                    string message=System.Text.Encoding.Default.GetString(byteMsg, 64, byteMsg.Length-64);
                    Font f = new Font(CVM.Options.FontName, 12, CVM.Options.FontStyle);
                    Font f_Close = new Font(CVM.Options.FontName, 10, FontStyle.Regular);
                    SizeF sf = g.MeasureString(message, f);
                    // The width is clamped to at least 300 and then to at most gWidth, so a screen
                    // narrower than 300 wins. For example, text 200 wide gives 240, which is
                    // raised to 300.
                    int w = (int)sf.Width + 40;
                    if (w < 300)
                        w = 300;
                    if (w > gWidth)
                        w = gWidth;
                    int h = (int)sf.Height + 70;
                    if (h < 125)
                        h = 125;
                    if (h > gHeight)
                        h = gHeight;
                    // The box is centred on the point (gWidth·415/800, gHeight·313/600). On an
                    // 800×600 surface a 300×125 box gets x = 415−150 = 265 and y = 313−62 = 251.
                    // Each coordinate is then kept at 15 or more.
                    int x = gWidth*415/800- w/2;
                    int y = gHeight*313/600- h/2;
                    if (x < 15)
                        x = 15;
                    if (y < 15)
                        y = 15;
                    Rectangle r = new Rectangle(x, y, w, h);
                    Color clrText = CVM.Options.Color_Message_Text;
                    Color clrFill = CVM.Options.Color_Message_Background;
                    Color clrBorder = CVM.Options.Color_Message_Border;
                    Brush b = new SolidBrush(clrFill);
                    Drawing.DrawRoundedRectangle(g, b, clrBorder, Color.White, r, 10);
                    b.Dispose();
                    Drawing.DrawText(g, CVM.Options.Caption_Utility_MessageReceived, f, clrText, r.X + 10, r.Y + 10);
                    Drawing.DrawText(g, message, f, clrText, r.X + 20, r.Y + 50);
                    // The close caption is padded with five spaces so its bottom-right alignment
                    // keeps it away from the right border.
                    Drawing.DrawText(g, CVM.Options.Caption_Utility_Message_Close + "     ", f_Close, clrText, r,  Drawing.TextAlignment.BottomRight);

                    break;


		        case "Recipe":
                    Font f_0 = new Font(CVM.Options.FontName, 12, CVM.Options.FontStyle);
                    Font f_01 = new Font("Arial", 8.25f, FontStyle.Regular);
                    Font f_02 = new Font(CVM.Options.FontName, 10, FontStyle.Regular);
                    // The recipe panel is always 640×528, centred on the same point as the message
                    // box. On 800×600 it starts at (95, 43), and it is pushed to at least (15,
                    // 15).
                    Rectangle r0 = new Rectangle(gWidth * 415 / 800 - 320, gHeight * 313 / 600 - 270, 640, 528);
                    if (r0.X < 15)
                        r0.X = 15;
                    if (r0.Y < 15)
                        r0.Y = 15;
                    Color clrText0 = CVM.Options.Color_Recipe_Text;
                    Color clrFill0 = CVM.Options.Color_Recipe_Background;
                    Color clrBorder0 = CVM.Options.Color_Recipe_Border;
                    Brush b0 = new SolidBrush(clrFill0);
                    Drawing.DrawRoundedRectangle(g, b0, clrBorder0, Color.White, r0, 10);
                    b0.Dispose();

                    string sRecipe = "";
                    System.Drawing.Image imgRecipe =null;
                    string s1="";
                    string s2 = "";

                    // The stream views byteMsg from offset 64, so its Position 0 is the first
                    // payload byte. ReadString reads length-prefixed UTF-8 strings.
                    MemoryStream inStream = new MemoryStream(byteMsg, 64, byteMsg.Length-64);
                    BinaryReader inReader = new BinaryReader(inStream, System.Text.Encoding.UTF8);
                    inStream.Position = 0;
                    // The payload is a sequence of records, each a head string followed by its
                    // data. Reading stops at "EndOfData" or at the stream end. An unknown head
                    // reads no data, so the next string is read as the following head.
                    while (inStream.Position < inStream.Length)
                    {
                        string Head = inReader.ReadString();
                        if (Head == "EndOfData")
                            break;
                        switch (Head)
                        {
                            case "Recipe":
                                sRecipe = inReader.ReadString();
                                break;
                            case "Image":
                                long length= inReader.ReadInt64();
                                // A negative length, or one larger than the bytes left, throws
                                // EndOfStreamException before any bytes are read. A zero length
                                // leaves the image absent.
                                if (length < 0 || length > inStream.Length - inStream.Position)
                                    throw new EndOfStreamException();
                                if (length != 0)
                                {
                                    byte[] imgBytes = inReader.ReadBytes((int)length);
                                    MemoryStream imgStream = new MemoryStream(imgBytes);
                                    // The decoded bitmap is copied into a new Bitmap because GDI+
                                    // needs the source stream kept open for the life of a
                                    // stream-backed bitmap. The copy lets imgStream be disposed
                                    // straight away.
                                    using (Bitmap imgDecoded = new Bitmap(imgStream))
                                        imgRecipe = new Bitmap(imgDecoded);
                                    imgStream.Dispose();
                                }
                                break;
                            case "Text1":
                                s1 = inReader.ReadString();
                                // Each tab becomes 15 spaces before drawing.
                                s1 = s1.Replace("\t", "               ");
                                break;
                            case "Text2":
                                s2 = inReader.ReadString();
                                s2 = s2.Replace("\t", "               ");
                                break;
                        }
                    }
                    inReader.Close();
                    inStream.Close();
                    // The image is stretched to a fixed 384×310 box whatever its aspect ratio. The
                    // black frame is drawn even when no image was received.
                    Rectangle rImg = new Rectangle(r0.X + 8, r0.Y + 25, 384, 310);
                    if (imgRecipe != null)
                    {
                        // Fresh, empty attributes are passed here, so unlike the cached images no
                        // colour is keyed out of the recipe picture.
                        g.DrawImage(imgRecipe, rImg, 0, 0, imgRecipe.Width, imgRecipe.Height, GraphicsUnit.Pixel, new System.Drawing.Imaging.ImageAttributes());
                        imgRecipe.Dispose();
                    }
                    g.DrawRectangle(new Pen(Color.Black), rImg);

                    // Text1 goes in a column to the right of the image, and Text2 fills a
                    // full-width strip below it.
                    RectangleF rect1 = new RectangleF(r0.X + 400, r0.Y + 25, 232, 312);
                    RectangleF rect2 = new RectangleF(r0.X + 8, r0.Y + 345, 624, 176);
                    // NoClip lets text that overflows its layout rectangle still be drawn rather
                    // than cut at the edge.
                    StringFormat format = new StringFormat(StringFormatFlags.NoClip);

                    g.DrawString(s1, f_01, new SolidBrush(clrText0), rect1, format);
                    g.DrawString(s2, f_01, new SolidBrush(clrText0), rect2, format);

                    Drawing.DrawText(g, CVM.Options.Caption_Utility_Recipe + ": " + sRecipe, f_0, clrText0, r0.X + 20, r0.Y + 5);
                    Drawing.DrawText(g, CVM.Options.Caption_Utility_Message_Close + "     ", f_02, clrText0, r0, Drawing.TextAlignment.BottomRight);

                    break;

            }
        }
        /// <summary>
        /// Draws the cached image at its own size with its top-left at (X, Y), keying out the
        /// background colour.
        /// </summary>
        public void DrawRecipeImage(Graphics g, int X, int Y)
        {
            g.DrawImage(m_bitmapRecipe, new Rectangle(X, Y, m_bitmapRecipe.Width, m_bitmapRecipe.Height),
                                    0, 0, m_bitmapRecipe.Width, m_bitmapRecipe.Height, GraphicsUnit.Pixel, m_attributes);
        }
        public void DrawForwardImage(Graphics g, int X, int Y)
        {
            g.DrawImage(m_bitmapForward, new Rectangle(X, Y, m_bitmapForward.Width, m_bitmapForward.Height),
                                    0, 0, m_bitmapForward.Width, m_bitmapForward.Height, GraphicsUnit.Pixel, m_attributes);
        }
        public void DrawPrintOrderImage(Graphics g, int X, int Y)
        {
            g.DrawImage(m_bitmapPrintOrder, new Rectangle(X, Y, m_bitmapPrintOrder.Width, m_bitmapPrintOrder.Height),
                                    0, 0, m_bitmapPrintOrder.Width, m_bitmapPrintOrder.Height, GraphicsUnit.Pixel, m_attributes);
        }
        public void DrawParkImage(Graphics g, int X, int Y)
        {
            g.DrawImage(m_bitmapPark, new Rectangle(X, Y, m_bitmapPark.Width, m_bitmapPark.Height),
                                    0, 0, m_bitmapPark.Width, m_bitmapPark.Height, GraphicsUnit.Pixel, m_attributes);
        }
        /// <summary>
        /// Draws the closed caption in a 60-point font only when neither gWidth equals 802 nor
        /// gHeight equals 625. If either value matches, nothing is drawn.
        /// </summary>
        public void DrawCookLineClosed(Graphics g, int gWidth, int gHeight)
        {
            if (gWidth != 802 && gHeight != 625)
            {
                int fontSize = 60;

                Font f = new Font(CVM.Options.FontName, fontSize, CVM.Options.FontStyle);
                SizeF sf = g.MeasureString(CVM.Options.Caption_StationClosed, f);

                // Centres the caption on the same (415/800, 313/600) point used by DrawQCard. With
                // gWidth 1000 and text 400 wide, x = 518−200 = 318.
                int x = gWidth * 415 / 800 - (int)sf.Width / 2;
                int y = gHeight * 313 / 600 - (int)sf.Height / 2;

                Drawing.DrawText(g, CVM.Options.Caption_StationClosed, f, CVM.Options.Color_StationClosed_Text, x, y);
            }
        }
        /// <summary>
        /// Places the rotated recall caption 5 pixels inside the top-right corner of rect. For
        /// rect.Right 500 and a 30-wide bitmap, X is 465.
        /// </summary>
        public void DrawRecallImage(Graphics g, Rectangle rect, Rectangle sbRect)
        {
            Rectangle rectBitmap;
            // An all-zero sbRect places the caption at the top. A non-empty sbRect with the status
            // box at the top moves it 55 pixels further down.
            if (sbRect == new Rectangle())
            {
                rectBitmap = new Rectangle(rect.Right - (m_bitmapRecall.Width+5), rect.Y+5, m_bitmapRecall.Width, m_bitmapRecall.Height);
            }
            else
            {
                if (CVM.Options.StatusBoxAtTop)
                    rectBitmap = new Rectangle(rect.Right - (m_bitmapRecall.Width + 5), rect.Y+5+55, m_bitmapRecall.Width, m_bitmapRecall.Height);
                else
                    rectBitmap = new Rectangle(rect.Right - (m_bitmapRecall.Width + 5), rect.Y + 5, m_bitmapRecall.Width, m_bitmapRecall.Height);
            }

            g.DrawImage(m_bitmapRecall, rectBitmap, 0, 0, m_bitmapRecall.Width, m_bitmapRecall.Height, GraphicsUnit.Pixel, m_attributes);
        }
        /// <summary>
        /// Uses the same placement rules as DrawRecallImage, applied to the rotated preview
        /// caption.
        /// </summary>
        public void DrawPreviewImage(Graphics g, Rectangle rect, Rectangle sbRect)
        {
            Rectangle rectBitmap;
            if (sbRect == new Rectangle())
            {
                rectBitmap = new Rectangle(rect.Right - (m_bitmapPreview.Width + 5), rect.Y + 5, m_bitmapPreview.Width, m_bitmapPreview.Height);
            }
            else
            {
                if (CVM.Options.StatusBoxAtTop)
                    rectBitmap = new Rectangle(rect.Right - (m_bitmapPreview.Width + 5), rect.Y + 5 + 55, m_bitmapPreview.Width, m_bitmapPreview.Height);
                else
                    rectBitmap = new Rectangle(rect.Right - (m_bitmapPreview.Width + 5), rect.Y + 5, m_bitmapPreview.Width, m_bitmapPreview.Height);
            }
            g.DrawImage(m_bitmapPreview, rectBitmap, 0, 0, m_bitmapPreview.Width, m_bitmapPreview.Height, GraphicsUnit.Pixel, m_attributes);
        }
        /// <summary>
        /// Like the banner draws, the arrow is painted at its own 15×15 size with the key colour
        /// dropped.
        /// </summary>
        public void DrawUpArrowImage(Graphics g, int X, int Y)
        {
            g.DrawImage(m_bitmapUpArrow, new Rectangle(X, Y, m_bitmapUpArrow.Width, m_bitmapUpArrow.Height),
                                    0, 0, m_bitmapUpArrow.Width, m_bitmapUpArrow.Height, GraphicsUnit.Pixel, m_attributes);
        }
        public void DrawDownArrowImage(Graphics g, int X, int Y)
        {
            g.DrawImage(m_bitmapDownArrow, new Rectangle(X, Y, m_bitmapDownArrow.Width, m_bitmapDownArrow.Height),
                                    0, 0, m_bitmapDownArrow.Width, m_bitmapDownArrow.Height, GraphicsUnit.Pixel, m_attributes);
        }


    }
}
