using System;
using System.Drawing;
using Microsoft.Win32;

namespace TORNEREL
{
    public static class Drawing
    {

        public static ImageContainer Images = new ImageContainer();

        public enum GradientDirection
        {
            Vertical,
            Horizontal,
            VerticalFlip,
            HorizontalFlip
        }

        /// <summary>
        /// Builds a one-pixel-wide (Vertical) or one-pixel-high (Horizontal) strip that a
        /// TextureBrush tiles across the fill. The strip is sized by gRect, but pixels are written
        /// at rect's offset inside it, so rect must lie within gRect or SetPixel throws.
        /// </summary>
        public static TextureBrush GetGradientTextureBrush(GradientDirection direction, Color color1, Color color2, Rectangle rect, Rectangle gRect)
        {
            Bitmap bmp;
            double incrementR;
            double incrementG;
            double incrementB;
            int x; int r; int g; int b; Color colorTemp;

            if (direction == GradientDirection.Vertical)
            {
                // This is the number of pixels per one step of the channel. For example, a height
                // of 50 from R=100 to R=200 gives 0.5, so row 10 gets 100 + 10/0.5 = 120. When
                // both colors share a channel value the divisor is zero, the increment is
                // infinite, and that channel stays constant.
                incrementR = (double)rect.Height / (double)(color2.R - color1.R);
                incrementG = (double)rect.Height / (double)(color2.G - color1.G);
                incrementB = (double)rect.Height / (double)(color2.B - color1.B);
                bmp = new Bitmap(1, gRect.Height);
                for (x = 0; x < rect.Height; x++)
                {
                    // The clamp keeps each channel within 0..255. Without it, Color.FromArgb would
                    // throw once rounding or a negative step pushed a value past the range.
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    bmp.SetPixel(0, x + rect.Y, colorTemp);
                }
            }
            else if (direction == GradientDirection.VerticalFlip)
            {
                incrementR = (double)rect.Height / (double)(color2.R - color1.R);
                incrementG = (double)rect.Height / (double)(color2.G - color1.G);
                incrementB = (double)rect.Height / (double)(color2.B - color1.B);
                bmp = new Bitmap(1, gRect.Height);
                for (x = 0; x < rect.Height; x++)
                {
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    // This branch writes the same ramp bottom-up, so color1 ends up on the last
                    // row of rect and color2 toward the top.
                    bmp.SetPixel(0, rect.Height - 1 - x + rect.Y, colorTemp);
                }
            }
            else if (direction == GradientDirection.Horizontal)
            {
                incrementR = (double)rect.Width / (double)(color2.R - color1.R);
                incrementG = (double)rect.Width / (double)(color2.G - color1.G);
                incrementB = (double)rect.Width / (double)(color2.B - color1.B);
                bmp = new Bitmap(gRect.Width, 1);
                for (x = 0; x < rect.Width; x++)
                {
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    bmp.SetPixel(x + rect.X, 0, colorTemp);
                }
            }
            else
            {
                incrementR = (double)rect.Width / (double)(color2.R - color1.R);
                incrementG = (double)rect.Width / (double)(color2.G - color1.G);
                incrementB = (double)rect.Width / (double)(color2.B - color1.B);
                bmp = new Bitmap(gRect.Width, 1);
                for (x = 0; x < rect.Width; x++)
                {
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    // This branch writes the same ramp right-to-left, so color1 sits at the right
                    // edge of rect.
                    bmp.SetPixel(rect.Width - 1 - x + rect.X, 0, colorTemp);
                }
            }
            // The brush tiles this single strip. A vertical strip repeats sideways, giving a
            // gradient that changes only top to bottom.
            TextureBrush tBrush = new TextureBrush(bmp);
            bmp.Dispose();
            return tBrush;
        }

        /// <summary>
        /// Adds a percentage of full intensity (255) to each channel and caps it at 255. For
        /// example, 45 adds 114.75, so R=100 becomes 214 after truncation, and any channel at 141
        /// or above becomes 255.
        /// </summary>
        public static Color GetLighterShade(Color sourceColor, int percentage)
        {
            double newColorR;
            Color newColor;
            newColorR = (double)percentage / 100.0;
            newColor = Color.FromArgb((int)(Math.Min((int)(255.0), sourceColor.R + 255.0 * newColorR)), (int)(Math.Min((int)(255.0), sourceColor.G + 255.0 * newColorR)), (int)(Math.Min((int)(255.0), sourceColor.B + 255.0 * newColorR)));

            return newColor;
        }

        /// <summary>
        /// Same ramp as GetGradientTextureBrush, but the bitmap is exactly rect's size and pixels
        /// start at zero. The caller owns the returned bitmap and must dispose it.
        /// </summary>
        public static Bitmap GetGradientBitmap(GradientDirection direction, Color color1, Color color2, Rectangle rect)
        {
            Bitmap bmp;
            double incrementR;
            double incrementG;
            double incrementB;
            int x; int r; int g; int b; Color colorTemp;

            if (direction == GradientDirection.Vertical)
            {
                incrementR = (double)rect.Height / (double)(color2.R - color1.R);
                incrementG = (double)rect.Height / (double)(color2.G - color1.G);
                incrementB = (double)rect.Height / (double)(color2.B - color1.B);
                bmp = new Bitmap(1, rect.Height);
                for (x = 0; x < rect.Height; x++)
                {
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    bmp.SetPixel(0, x, colorTemp);
                }
            }
            else if (direction == GradientDirection.VerticalFlip)
            {
                incrementR = (double)rect.Height / (double)(color2.R - color1.R);
                incrementG = (double)rect.Height / (double)(color2.G - color1.G);
                incrementB = (double)rect.Height / (double)(color2.B - color1.B);
                bmp = new Bitmap(1, rect.Height);
                for (x = 0; x < rect.Height; x++)
                {
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    bmp.SetPixel(0, rect.Height - 1 - x, colorTemp);
                }
            }
            else if (direction == GradientDirection.Horizontal)
            {
                incrementR = (double)rect.Width / (double)(color2.R - color1.R);
                incrementG = (double)rect.Width / (double)(color2.G - color1.G);
                incrementB = (double)rect.Width / (double)(color2.B - color1.B);
                bmp = new Bitmap(rect.Width, 1);
                for (x = 0; x < rect.Width; x++)
                {
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    bmp.SetPixel(x, 0, colorTemp);
                }
            }
            else
            {
                incrementR = (double)rect.Width / (double)(color2.R - color1.R);
                incrementG = (double)rect.Width / (double)(color2.G - color1.G);
                incrementB = (double)rect.Width / (double)(color2.B - color1.B);
                bmp = new Bitmap(rect.Width, 1);
                for (x = 0; x < rect.Width; x++)
                {
                    r = Math.Max(Math.Min(color1.R + (int)((double)x / incrementR), 255), 0);
                    g = Math.Max(Math.Min(color1.G + (int)((double)x / incrementG), 255), 0);
                    b = Math.Max(Math.Min(color1.B + (int)((double)x / incrementB), 255), 0);
                    colorTemp = Color.FromArgb(r, g, b);
                    bmp.SetPixel(rect.Width - 1 - x, 0, colorTemp);
                }
            }

            return bmp;
        }

        /// <summary>
        /// Draws a rounded box by painting four corner circles of diameter 2*radius, the straight
        /// border lines between them, and then an octagon that fills the middle. The border pen is
        /// disposed here. The fill brush is not disposed and stays with the caller.
        /// </summary>
        public static void DrawRoundedRectangle(System.Drawing.Graphics g, System.Drawing.Brush fillBrush, Color borderColor,
            Color fillColorNotUsed, Rectangle rect, int radius)
        {
            // On every platform except Windows CE, a requested radius of 5 is drawn as 7. Every
            // caller in this file passes 5, so the corners shown on desktop are radius 7.
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                if (radius == 5) radius = 7;
            }

            // The octagon cuts each corner at radius distance, so only the quarter circles remain
            // visible outside it. Its top and left edges sit one pixel inside rect.
            Point[] objPolygon = new Point[8];
            objPolygon[0].X = rect.Left + radius;
            objPolygon[0].Y = rect.Top + 1;
            objPolygon[1].X = rect.Right - radius;
            objPolygon[1].Y = rect.Top + 1;
            objPolygon[2].X = rect.Right;
            objPolygon[2].Y = rect.Top + radius;
            objPolygon[3].X = rect.Right;
            objPolygon[3].Y = rect.Bottom - radius;
            objPolygon[4].X = rect.Right - radius;
            objPolygon[4].Y = rect.Bottom;
            objPolygon[5].X = rect.Left + radius;
            objPolygon[5].Y = rect.Bottom;
            objPolygon[6].X = rect.Left + 1;
            objPolygon[6].Y = rect.Bottom - radius;
            objPolygon[7].X = rect.Left + 1;
            objPolygon[7].Y = rect.Top + radius;

            Pen borderPen = new Pen(borderColor, 1.0f);

            g.FillEllipse(fillBrush, rect.Left, rect.Top, radius * 2, radius * 2);
            g.DrawEllipse(borderPen, rect.Left, rect.Top, radius * 2, radius * 2);
            g.DrawLine(borderPen, rect.Left + radius, rect.Top, rect.Right - radius, rect.Top);

            g.FillEllipse(fillBrush, rect.Right - radius * 2, rect.Top, radius * 2, radius * 2);
            g.DrawEllipse(borderPen, rect.Right - radius * 2, rect.Top, radius * 2, radius * 2);
            g.DrawLine(borderPen, rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);

            g.FillEllipse(fillBrush, rect.Right - radius * 2, rect.Bottom - radius * 2, radius * 2, radius * 2);
            g.DrawEllipse(borderPen, rect.Right - radius * 2, rect.Bottom - radius * 2, radius * 2, radius * 2);
            g.DrawLine(borderPen, rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);

            g.FillEllipse(fillBrush, rect.Left, rect.Bottom - radius * 2, radius * 2, radius * 2);
            g.DrawEllipse(borderPen, rect.Left, rect.Bottom - radius * 2, radius * 2, radius * 2);
            g.DrawLine(borderPen, rect.Left, rect.Bottom - radius, rect.Left, rect.Top + radius);

            // The polygon is filled last so it paints over the inner halves of the circle
            // outlines. Only the outer arcs survive as the rounded border.
            g.FillPolygon(fillBrush, objPolygon);

            borderPen.Dispose();
        }

        public static void DrawText(Graphics g, string textCaption, Font textFont, Color textColor, int X, int Y)
        {
            SolidBrush tBrush = new SolidBrush(textColor);
            g.DrawString(textCaption, textFont, tBrush, X, Y);
            tBrush.Dispose();
        }

        public enum TextAlignment
        {
            TopLeft,
            TopCenter,
            TopRight,
            MiddleLeft,
            MiddleCenter,
            MiddleRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        }

        /// <summary>
        /// Draws text clipped to one line (NoWrap) inside textRect. The alignment is read from the
        /// enum member's name: a "Top"/"Bottom" prefix sets the vertical alignment and a
        /// "Left"/"Right" suffix sets the horizontal one. Renaming TextAlignment members would
        /// silently change alignment.
        /// </summary>
        public static void DrawText(Graphics g, string textCaption, Font textFont, Color textColor, Rectangle textRect, TextAlignment textAlignment)
        {
            RectangleF _textRect = (RectangleF)textRect;
            StringFormat drawFormat = new StringFormat();
            if (textAlignment.ToString().StartsWith("Top"))
            {
                drawFormat.LineAlignment = StringAlignment.Near;
            }
            else if (textAlignment.ToString().StartsWith("Bottom"))
            {
                drawFormat.LineAlignment = StringAlignment.Far;
            }
            else
            {
                drawFormat.LineAlignment = StringAlignment.Center;
            }
            if (textAlignment.ToString().EndsWith("Left"))
            {
                drawFormat.Alignment = StringAlignment.Near;
            }
            else if (textAlignment.ToString().EndsWith("Right"))
            {
                drawFormat.Alignment = StringAlignment.Far;
            }
            else
            {
                drawFormat.Alignment = StringAlignment.Center;
            }
            drawFormat.FormatFlags = StringFormatFlags.NoWrap;
            SolidBrush tBrush = new SolidBrush(textColor);

            //Account for Traditional and Simplified Chinese
            bool useChineseFont = false;
            Single cWidth = 0;
            // For Chinese languages the whole string is measured one character at a time.
            // Characters below 128 use textFont and the rest use the Chinese font. Any character
            // at 128 or above switches to per-character drawing below.
            switch (CVM.Options.Language)
            {
                case LanguageType.Simplified:
                case LanguageType.Traditional:

                    char[] chars = textCaption.ToCharArray();
                    foreach (char c in chars)
                    {
                        if (Convert.ToInt32(c) < 128)
                        {
                            cWidth = cWidth + g.MeasureString(c.ToString(), textFont).Width;
                        }
                        else
                        {
                            useChineseFont = true;
                            cWidth = cWidth + g.MeasureString(c.ToString(), CVM.CodePage.ChineseFont).Width;
                        }
                    }

                    break;
            }

            // Without any wide character, or for other languages, the string is drawn in one call
            // with the requested alignment.
            if (!useChineseFont)
            {
                g.DrawString(textCaption, textFont, tBrush, _textRect, drawFormat);
            }
            else
            {
                // In per-character mode the start X is computed from the summed width. If the text
                // is at least as wide as the rectangle (less than one pixel left over), it starts
                // at the left edge whatever the alignment. The vertical alignment is not applied
                // here: each character is drawn at the rectangle's top.
                Single LeftPos = _textRect.X;
                if ((Convert.ToInt32(_textRect.Width - cWidth) < 1))
                {
                    LeftPos = _textRect.X;
                }
                else if (drawFormat.Alignment == StringAlignment.Near)
                {
                    LeftPos = _textRect.X;
                }
                else if (drawFormat.Alignment == StringAlignment.Center)
                {
                    // Centered start, for example a 200 px box with 120 px of text starts at X +
                    // 40.
                    LeftPos = _textRect.X + ((_textRect.Width - cWidth) / 2);
                }
                else if (drawFormat.Alignment == StringAlignment.Far)
                {
                    LeftPos = _textRect.X + (_textRect.Width - cWidth);
                }

                Single cWidthTotal = 0;
                char[] chars = textCaption.ToCharArray();
                foreach (char c in chars)
                {

                    if (Convert.ToInt32(c) < 128)
                    {
                        SizeF charsize = g.MeasureString(c.ToString(), textFont);
                        cWidthTotal = cWidthTotal + charsize.Width;
                        // Characters are drawn while the running width stays under the box width.
                        // Widths only add up, so once one character overflows, every later
                        // character is skipped as well.
                        if (cWidthTotal < _textRect.Width)
                        {
                            g.DrawString(c.ToString(), textFont, tBrush, LeftPos, _textRect.Y);
                            LeftPos = LeftPos + charsize.Width;
                        }
                    }
                    else
                    {
                        SizeF charsize = g.MeasureString(c.ToString(), CVM.CodePage.ChineseFont);
                        cWidthTotal = cWidthTotal + charsize.Width;
                        if (cWidthTotal < _textRect.Width)
                        {
                            g.DrawString(c.ToString(), CVM.CodePage.ChineseFont, tBrush, LeftPos, _textRect.Y);
                            LeftPos = LeftPos + charsize.Width;
                        }
                    }
                }
            }

            tBrush.Dispose();
        }

        /// <summary>
        /// textRect.X is treated as the horizontal centre. The box is widened to the text width
        /// plus 20 px on each side. For example, 60 px of text at X=300 gives a box from 250 to
        /// 350.
        /// </summary>
        public static void DrawTextWithBackGroundColor(Graphics g, string textCaption, Font textFont, Color textColor,
            Color textBackColor, Rectangle textRect, TextAlignment textAlignment)
        {
            SizeF sizeText = g.MeasureString(textCaption, textFont);
            textRect.X = textRect.X - (Convert.ToInt32(sizeText.Width) / 2 + 20);
            textRect.Width = Convert.ToInt32(sizeText.Width) + 40;

            textRect.Height = Convert.ToInt32(sizeText.Height);
            // With a status box font larger than 16 the background box is made 4 px shorter than
            // the measured text height.
            if (CVM.Options.FontSizeForStatusBox > 16)
            {
                textRect.Height = textRect.Height - 4;
            }

            RectangleF _textRect = (RectangleF)textRect;
            StringFormat drawFormat = new StringFormat();
            if (textAlignment.ToString().StartsWith("Top"))
            {
                drawFormat.LineAlignment = StringAlignment.Near;
            }
            else if (textAlignment.ToString().StartsWith("Bottom"))
            {
                drawFormat.LineAlignment = StringAlignment.Far;
            }
            else
            {
                drawFormat.LineAlignment = StringAlignment.Center;
            }
            if (textAlignment.ToString().EndsWith("Left"))
            {
                drawFormat.Alignment = StringAlignment.Near;
            }
            else if (textAlignment.ToString().EndsWith("Right"))
            {
                drawFormat.Alignment = StringAlignment.Far;
            }
            else
            {
                drawFormat.Alignment = StringAlignment.Center;
            }
            SolidBrush tBrush = new SolidBrush(textBackColor);
            g.FillRectangle(tBrush, textRect);
            drawFormat.FormatFlags = StringFormatFlags.NoWrap;
            // The first brush, used for the background, is replaced here without being disposed;
            // only this second one is disposed below.
            tBrush = new SolidBrush(textColor);
            g.DrawString(textCaption, textFont, tBrush, _textRect, drawFormat);
            tBrush.Dispose();
        }

        //We need to flash the elapsed time in some cases
        public static void DrawClassicElapsedTime(Graphics g, Font font, TORNEREL.indexEntryStruct Index, bool bFlash, bool overrideFlash, System.DateTime timeNow)
        {
            if (Index.OrderPos > -1)
            {
                if (Index.StatusBoxElapsedTimeRectangle != Rectangle.Empty)
                {
                    if (Index.Continued == false)
                    {
                        TimeSpan timeElapsed = new TimeSpan();
                        string message = "0:00";
                        Color borderColor;
                        Color fillColor;
                        borderColor = Index.StatusBoxFillColor;
                        fillColor = Index.StatusBoxFillColor;

                        bool bWarning = false;
                        // The timeNow argument is replaced by the current clock here, so every
                        // elapsed value below is measured against DateTime.Now.
                        timeNow = System.DateTime.Now;

                        Rectangle r = new Rectangle(Index.StatusBoxElapsedTimeRectangle.X, Index.StatusBoxElapsedTimeRectangle.Y, Index.StatusBoxElapsedTimeRectangle.Width, Index.StatusBoxElapsedTimeRectangle.Height);
                        // r2 is inset one pixel on each side for the warning box. r5 is five
                        // pixels narrower so right-aligned text keeps a margin from the border.
                        Rectangle r2 = new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);

                        Rectangle r5 = new Rectangle(Index.StatusBoxElapsedTimeRectangle.X, Index.StatusBoxElapsedTimeRectangle.Y, Index.StatusBoxElapsedTimeRectangle.Width - 5, Index.StatusBoxElapsedTimeRectangle.Height);

                        if (CVM.Options.Countdown == false)
                        {
                            //Count up

                            switch (CVM.Orders[Index.OrderPos].OrderStatus)
                            {
                                case TORNEREL.ordStatus.Started:
                                    // When counting up from the first item, a Started order counts
                                    // from LocalTimeStarted. Otherwise a Started order keeps the
                                    // "0:00" set above.
                                    if (CVM.Options.StartTimeAtFirstItem)
                                    {
                                        timeElapsed = timeNow.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
                                        // Shows whole minutes and zero-padded seconds, with no
                                        // hour field. For example, 125 s becomes "2:05" and 3725 s
                                        // becomes "62:05".
                                        message = ((int)(timeElapsed.TotalMinutes)).ToString() + ":" + timeElapsed.Seconds.ToString().PadLeft(2, '0');

                                        //WarningTime
                                        if (CVM.Options.WarningTime > 0)
                                        {
                                            // The "+ 1" means the colour changes only once elapsed
                                            // time is more than one full second past the limit.
                                            // For example, a WarningTime of 300 triggers after 301
                                            // s.
                                            if (timeElapsed.TotalSeconds > CVM.Options.WarningTime + 1)
                                            {
                                                bWarning = true;
                                                borderColor = CVM.Options.Color_StatusBoxWarningBorder;
                                                fillColor = CVM.Options.Color_StatusBoxWarningFill;
                                            }
                                        }

                                        //TargetTime 
                                        if (CVM.Options.TargetTime > 0)
                                        {
                                            // The target check runs after the warning check, so
                                            // when both are passed the exceeded colours win.
                                            if (timeElapsed.TotalSeconds > CVM.Options.TargetTime + 1)
                                            {
                                                bWarning = true;
                                                borderColor = CVM.Options.Color_StatusBoxExceededBorder;
                                                fillColor = CVM.Options.Color_StatusBoxExceededFill;
                                            }
                                        }

                                        // When WarningTime is larger than TargetTime, any time
                                        // past the warning is also past the target. This second
                                        // warning check then puts the warning colours back on top.
                                        // For example, with target 600, warning 900 and 1000 s
                                        // elapsed, the box shows warning colours.
                                        if (CVM.Options.WarningTime > CVM.Options.TargetTime)
                                        {
                                            //WarningTime
                                            if (CVM.Options.WarningTime > 0)
                                            {
                                                if (timeElapsed.TotalSeconds > CVM.Options.WarningTime + 1)
                                                {
                                                    bWarning = true;
                                                    borderColor = CVM.Options.Color_StatusBoxWarningBorder;
                                                    fillColor = CVM.Options.Color_StatusBoxWarningFill;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case TORNEREL.ordStatus.Complete:
                                case TORNEREL.ordStatus.Finalized:
                                case TORNEREL.ordStatus.Parked:
                                    if (CVM.Options.StartTimeAtFirstItem)
                                    {
                                        timeElapsed = timeNow.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
                                    }
                                    else
                                    {
                                        // Without StartTimeAtFirstItem these orders count from
                                        // completion instead of from the first item.
                                        timeElapsed = timeNow.Subtract(CVM.Orders[Index.OrderPos].LocalTimeCompleted);
                                    }
                                    message = ((int)(timeElapsed.TotalMinutes)).ToString() + ":" + timeElapsed.Seconds.ToString().PadLeft(2, '0');

                                    //WarningTime
                                    if (CVM.Options.WarningTime > 0)
                                    {
                                        if (timeElapsed.TotalSeconds > CVM.Options.WarningTime + 1)
                                        {
                                            bWarning = true;
                                            borderColor = CVM.Options.Color_StatusBoxWarningBorder;
                                            fillColor = CVM.Options.Color_StatusBoxWarningFill;
                                        }
                                    }

                                    //TargetTime 
                                    if (CVM.Options.TargetTime > 0)
                                    {
                                        if (timeElapsed.TotalSeconds > CVM.Options.TargetTime + 1)
                                        {
                                            bWarning = true;
                                            borderColor = CVM.Options.Color_StatusBoxExceededBorder;
                                            fillColor = CVM.Options.Color_StatusBoxExceededFill;
                                        }
                                    }

                                    if (CVM.Options.WarningTime > CVM.Options.TargetTime)
                                    {
                                        //WarningTime
                                        if (CVM.Options.WarningTime > 0)
                                        {
                                            if (timeElapsed.TotalSeconds > CVM.Options.WarningTime + 1)
                                            {
                                                bWarning = true;
                                                borderColor = CVM.Options.Color_StatusBoxWarningBorder;
                                                fillColor = CVM.Options.Color_StatusBoxWarningFill;
                                            }
                                        }
                                    }
                                    break;
                                case TORNEREL.ordStatus.Bumped:
                                case TORNEREL.ordStatus.BumpedParked:
                                case TORNEREL.ordStatus.BumpedCancelled:
                                    // Bumped orders show a frozen duration ending at the bump
                                    // time, and they never get warning colours.
                                    if (CVM.Options.StartTimeAtFirstItem)
                                    {
                                        System.DateTime lastItemBumpTime = CVM.Orders[Index.OrderPos].LocalTimeBumped;
                                        timeElapsed = lastItemBumpTime.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
                                    }
                                    else
                                    {
                                        System.DateTime lastItemBumpTime = CVM.Orders[Index.OrderPos].LocalTimeBumped;
                                        timeElapsed = lastItemBumpTime.Subtract(CVM.Orders[Index.OrderPos].LocalTimeCompleted);
                                    }
                                    message = ((int)(timeElapsed.TotalMinutes)).ToString() + ":" + timeElapsed.Seconds.ToString().PadLeft(2, '0');
                                    break;
                            }

                        }
                        else
                        {
                            //Countdown
                            switch (CVM.Orders[Index.OrderPos].OrderStatus)
                            {
                                case TORNEREL.ordStatus.Started:
                                    message = "0:00";
                                    break;
                                case TORNEREL.ordStatus.Complete:
                                case TORNEREL.ordStatus.Finalized:
                                case TORNEREL.ordStatus.Parked:
                                    System.DateTime lastItemCookTime = CVM.Orders[Index.OrderPos].LocalTimeCompleted;
                                    // The deadline is the completion time plus the longest item
                                    // cook time in minutes. What is shown is the time left until
                                    // that deadline, and it goes negative once the deadline
                                    // passes.
                                    lastItemCookTime = lastItemCookTime.AddMinutes(CVM.Orders[Index.OrderPos].LongestItemCookTime);
                                    timeElapsed = lastItemCookTime.Subtract(timeNow);
                                    //remove any dash that is just the sign on a negative number
                                    message = ((int)(timeElapsed.TotalMinutes)).ToString().TrimStart('-') + ":" + timeElapsed.Seconds.ToString().TrimStart('-').PadLeft(2, '0');

                                    //WarningPercent
                                    if (timeElapsed.TotalSeconds < (CVM.Orders[Index.OrderPos].LongestItemCookTime * 60f) * (((double)CVM.Options.WarningPercent) / 100))
                                    {
                                        bWarning = true;
                                        borderColor = CVM.Options.Color_StatusBoxWarningBorder;
                                        fillColor = CVM.Options.Color_StatusBoxWarningFill;
                                    }


                                    //Exceed
                                    if (timeElapsed.TotalSeconds < 0)
                                    {
                                        bWarning = true;
                                        borderColor = CVM.Options.Color_StatusBoxExceededBorder;
                                        fillColor = CVM.Options.Color_StatusBoxExceededFill;
                                    }
                                    break;
                                case TORNEREL.ordStatus.Bumped:
                                case TORNEREL.ordStatus.BumpedParked:
                                case TORNEREL.ordStatus.BumpedCancelled:
                                    if (CVM.Options.StartTimeAtFirstItem)
                                    {
                                        System.DateTime lastItemBumpTime = CVM.Orders[Index.OrderPos].LocalTimeBumped;
                                        timeElapsed = lastItemBumpTime.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
                                    }
                                    else
                                    {
                                        System.DateTime lastItemBumpTime = CVM.Orders[Index.OrderPos].LocalTimeBumped;
                                        timeElapsed = lastItemBumpTime.Subtract(CVM.Orders[Index.OrderPos].LocalTimeCompleted);
                                    }
                                    message = ((int)(timeElapsed.TotalMinutes)).ToString() + ":" + timeElapsed.Seconds.ToString().PadLeft(2, '0');
                                    break;
                            }

                        }
                        // Anything past 6000 s (100 minutes) is shown as "xx:xx" so the text fits
                        // the box. Negative countdown values never reach this threshold.
                        if (timeElapsed.TotalSeconds > 6000)
                        {
                            message = "xx:xx";
                        }

                        // Recalled orders never show warning colours, whatever the timer says.
                        if (Index.Type == OrderType.Recall)
                        {
                            borderColor = Index.StatusBoxFillColor;
                            fillColor = Index.StatusBoxFillColor;
                        }
                        // A warning box is repainted on every call, but its text appears only
                        // while bFlash is set, so the time blinks. Normal timers are drawn when
                        // overrideFlash or bFlash is set.
                        if (bWarning)
                        {
                            DrawRoundedRectangle(g, new SolidBrush(fillColor), borderColor, fillColor, r2, 5);
                            if (bFlash)
                            {
                                TORNEREL.Drawing.DrawText(g, message, font, CVM.Options.Color_StatusBoxText, r5, TORNEREL.Drawing.TextAlignment.MiddleRight);
                            }
                        }
                        else
                        {
                            if (overrideFlash || bFlash)
                            {
                                if (CVM.Options.DrawStyle == TORNEREL.drawStyle.Flat)
                                {
                                    DrawRoundedRectangle(g, new SolidBrush(fillColor), borderColor, fillColor, r2, 5);
                                }
                                else
                                {
                                    // The gradient path rebuilds the whole status box gradient
                                    // off-screen and copies back only the timer slice r5. This
                                    // repaints the background under the old text before the new
                                    // time is drawn. The source rectangle is r5 shifted into
                                    // status-box coordinates.
                                    Bitmap bmp5 = new Bitmap(Index.StatusBoxRectangle.Width + 1, Index.StatusBoxRectangle.Height + 1);
                                    Rectangle rect5 = new Rectangle(0, 0, Index.StatusBoxRectangle.Width, Index.StatusBoxRectangle.Height);
                                    Graphics g5 = Graphics.FromImage(bmp5);
                                    Color borderClearColor5 = Color.FromArgb(15, 15, 15);
                                    g5.Clear(borderClearColor5);

                                    Color borderColor5 = TORNEREL.Drawing.GetLighterShade((Color)(fillColor), 45);
                                    TextureBrush tBrush5 = TORNEREL.Drawing.GetGradientTextureBrush(TORNEREL.Drawing.GradientDirection.Vertical, borderColor5, fillColor, rect5, rect5);
                                    g5.FillRectangle(tBrush5, rect5);

                                    Rectangle destRect5 = new Rectangle((r5.X - Index.StatusBoxRectangle.X), (r5.Y - Index.StatusBoxRectangle.Y), r5.Width, r5.Height);
                                    g.DrawImage(bmp5, r5, destRect5, GraphicsUnit.Pixel);

                                    tBrush5.Dispose();
                                    g5.Dispose();
                                    bmp5.Dispose();
                                }
                                // A cancelled order puts the order caption in the timer slot
                                // instead of a time.
                                switch (CVM.Orders[Index.OrderPos].OrderStatus)
                                {
                                    case TORNEREL.ordStatus.Cancelled:
                                    case TORNEREL.ordStatus.BumpedCancelled:
                                        message = CVM.Options.Caption_Order;
                                        break;
                                }
                                TORNEREL.Drawing.DrawText(g, message, font, CVM.Options.Color_StatusBoxText, r5, TORNEREL.Drawing.TextAlignment.MiddleRight);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws two 5-pixel-wide diagonal bars in the cancelled fill colour, 10 px in from the
        /// order box edges. When a status box is present, a further 50 px is left at the top or
        /// bottom so the X does not cover it.
        /// </summary>
        public static void DrawBigRedX(Graphics g, Rectangle rect, Rectangle sbRect)
        {
            Rectangle r;
            if (sbRect == Rectangle.Empty)
            {
                r = new Rectangle(rect.X + 10, rect.Y + 10, rect.Width - 20, rect.Height - 20);
            }
            else
            {
                if (CVM.Options.StatusBoxAtTop)
                {
                    r = new Rectangle(rect.X + 10, rect.Y + 10 + 50, rect.Width - 20, rect.Height - 70);
                }
                else
                {
                    r = new Rectangle(rect.X + 10, rect.Y + 10, rect.Width - 20, rect.Height - 70);
                }
            }

            Point[] xPolygon = new Point[4];

            xPolygon[0] = new Point(r.X, r.Y);
            xPolygon[1] = new Point(r.X + 5, r.Y);
            xPolygon[2] = new Point(r.Right, r.Bottom);
            xPolygon[3] = new Point(r.Right - 5, r.Bottom);

            // The two brushes created here are not disposed in this method.
            g.FillPolygon(new SolidBrush(CVM.Options.Color_StatusBoxCancelledFill), xPolygon);

            xPolygon[0] = new Point(r.Right - 5, r.Y);
            xPolygon[1] = new Point(r.Right, r.Y);
            xPolygon[2] = new Point(r.X + 5, r.Bottom);
            xPolygon[3] = new Point(r.X, r.Bottom);

            g.FillPolygon(new SolidBrush(CVM.Options.Color_StatusBoxCancelledFill), xPolygon);
        }

        /// <summary>
        /// Draws one segment of an order, from StartItem to EndItem. The order is taken from
        /// CVM.Orders at Index.OrderPos. Index is passed by ref because the status box fill, status
        /// box rectangle and timer rectangle are written back for later timer-only repaints. A
        /// negative OrderPos draws nothing.
        /// </summary>
        public static void DrawClassicOrder(Graphics g, Font m_ItemFont, Font m_MessageFont, ref TORNEREL.indexEntryStruct Index,
            Rectangle rectBounds, Color ScreenBackColor, Color PanelBorderColor, Color PanelFillColor, bool bFlash, System.DateTime timeNow)
        {
            int nOrdPos;
            nOrdPos = Index.OrderPos;
            if (nOrdPos > -1)
            {
                SizeF size;
                int lineHeight;
                // One line is as tall as "888" in the item font. That same width also sets the
                // quantity column, so quantities wider than three digits can be clipped.
                size = g.MeasureString("888", m_ItemFont);
                lineHeight = (int)size.Height;

                //Selected order implementation
                if (CVM.Orders[nOrdPos].OrderSelected == false)
                {
                    DrawRoundedRectangle(g, new SolidBrush(PanelFillColor), PanelBorderColor, PanelFillColor, rectBounds, 5);
                }
                else
                {
                    DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_OrderHighlightFill), CVM.Options.Color_OrderHighlightBorder, CVM.Options.Color_OrderHighlightFill, rectBounds, 5);
                }

                Color tempBorder = CVM.Options.Color_StatusBoxBorder;
                Color tempFill = CVM.Options.Color_StatusBoxFill;

                // Expo stations start from the order-ready colour. The type, colour-by,
                // cook-status and status checks below can each replace it, and the later checks
                // win.
                switch (CVM.Options.Prod_Function)
                {
                    case enumProdFunction.Expo_1:
                    case enumProdFunction.MgrExpo_1:
                    case enumProdFunction.Expo_2:
                    case enumProdFunction.MgrExpo_2:
                    case enumProdFunction.Expo_3:
                    case enumProdFunction.MgrExpo_3:
                        tempFill = CVM.Options.Color_Expo_OrderReady;
                        break;
                }

                switch (Index.Type)
                {
                    case OrderType.Preview:
                        tempBorder = CVM.Options.Color_StatusBoxBorder;
                        tempFill = CVM.Options.Color_StatusBoxPreview;
                        break;
                    case OrderType.Recall:
                        tempBorder = CVM.Options.Color_StatusBoxBorder;
                        tempFill = CVM.Options.Color_StatusBoxRecall;
                        break;
                    default:
                        // Colour by terminal: the workstation number picks an entry, so number 1
                        // uses index 0. A number that is zero, negative or not numeric falls back
                        // to 1. The number must not exceed the length of StatusBoxColorByWS.
                        if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.TerminalNumber)
                        {
                            int ws = 1;
                            try
                            {
                                ws = Convert.ToInt32(CVM.Orders[nOrdPos].WSNumber);
                                if (ws < 1)
                                {
                                    ws = 1;
                                }
                            }
                            catch
                            {
                            }

                            tempBorder = CVM.Options.Color_StatusBoxBorder;
                            tempFill = CVM.Options.StatusBoxColorByWS[ws - 1];
                        }
                        else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.OrderType)
                        {
                            string revenue = CVM.Orders[nOrdPos].RevenueName.Trim();
                            string mode = CVM.Orders[nOrdPos].ModeName.Trim();
                            // The first configured text that matches either the revenue or the
                            // mode name picks the colour. If nothing matches, the colour set above
                            // is kept.
                            for (int j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                if (revenue == CVM.Options.StatusBoxColorByText_String[j] | mode == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    tempBorder = CVM.Options.Color_StatusBoxBorder;
                                    tempFill = CVM.Options.StatusBoxColorByText_Color[j];
                                    break;
                                }
                            }
                        }

                        switch (CVM.Options.Prod_Function)
                        {
                            case enumProdFunction.Expo_1:
                            case enumProdFunction.MgrExpo_1:
                            case enumProdFunction.Expo_2:
                            case enumProdFunction.MgrExpo_2:
                            case enumProdFunction.Expo_3:
                            case enumProdFunction.MgrExpo_3:
                                if (CONSTANT.EXPO_UPDATE_STATUSBOX_WITH_COOKSTATUS_COLOR)
                                {
                                    if (!CVM.Orders[nOrdPos].AllItemsBumped)
                                    {
                                        tempBorder = CVM.Options.Color_StatusBoxBorder;
                                        tempFill = CVM.Options.Color_Expo_OrderNotReady;
                                    }
                                }
                                break;
                            case enumProdFunction.Prep_1:
                            case enumProdFunction.Prep_2:
                            case enumProdFunction.Prep_3:
                                break;
                        }
                        // A fired order overrides the colour-by choice with the fired colour for
                        // this station's function.
                        if (CVM.Orders[nOrdPos].OrderCookStatus == ordCookStatus.Fired)
                        {
                            tempBorder = CVM.Options.Color_StatusBoxBorder;
                            switch (CVM.Options.Prod_Function)
                            {
                                case enumProdFunction.Expo_1:
                                case enumProdFunction.MgrExpo_1:
                                case enumProdFunction.Expo_2:
                                case enumProdFunction.MgrExpo_2:
                                case enumProdFunction.Expo_3:
                                case enumProdFunction.MgrExpo_3:
                                    tempFill = CVM.Options.Color_Expo_OrderFired;
                                    break;
                                case enumProdFunction.Prep_1:
                                case enumProdFunction.Prep_2:
                                case enumProdFunction.Prep_3:
                                    tempFill = CVM.Options.Color_Prep_OrderFired;
                                    break;
                                case enumProdFunction.NotUsed:
                                    tempFill = CVM.Options.Color_Expo_OrderFired;
                                    break;
                            }
                        }

                        // Cancelled and Parked are checked last so they take precedence over every
                        // other colour for normal orders. Preview and Recall orders skip all of
                        // this.
                        if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                        {
                            tempBorder = CVM.Options.Color_StatusBoxCancelledBorder;
                            tempFill = CVM.Options.Color_StatusBoxCancelledFill;
                        }
                        else if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Parked)
                        {
                            tempBorder = CVM.Options.Color_ParkBorder;
                            tempFill = CVM.Options.Color_ParkFill;
                        }


                        break;
                }


                Rectangle lineRect;
                lineRect = new Rectangle(rectBounds.X + 1, rectBounds.Y + 1, rectBounds.Width - 2, (int)(size.Height));
                // With the status box on top, item lines start below it: 50 px of box plus its 2
                // px offset and the 1 px inset already applied.
                if (CVM.Options.StatusBoxAtTop)
                    lineRect.Y += 53;

                //draw the header lines on the first part of the order
                if (Index.StartItem == 0)
                {
                    if (CVM.Orders[nOrdPos].BreakIn)
                    {
                        // The background box is drawn only when its border or fill differs from
                        // the panel fill, which avoids drawing a box that would not be seen.
                        if (CVM.Options.Color_BreakInBorder != PanelFillColor | CVM.Options.Color_BreakInFill != PanelFillColor)
                        {
                            TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_BreakInFill), CVM.Options.Color_BreakInBorder, CVM.Options.Color_BreakInFill, lineRect, 5);
                        }
                        TORNEREL.Drawing.DrawText(g, CVM.Options.Caption_BreakIn.Trim(), m_ItemFont, CVM.Options.Color_BreakInText, lineRect, Drawing.TextAlignment.TopCenter);
                        lineRect.Y += lineHeight;
                    }
                    if (CVM.Options.ShowServerName)
                    {
                        if (CVM.Options.Color_ServerNameBorder != PanelFillColor | CVM.Options.Color_ServerNameFill != PanelFillColor)
                        {
                            TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ServerNameFill), CVM.Options.Color_ServerNameBorder, CVM.Options.Color_ServerNameFill, lineRect, 5);
                        }
                        Color serverColor = CVM.Options.Color_ServerNameText;
                        string serverText = CVM.Orders[nOrdPos].ServerName.Trim();
                        // When matching is on, the server name is drawn in a lighter shade (45 %)
                        // of the colour configured for the same text. If nothing matches, the
                        // configured server text colour is kept.
                        if (CVM.Options.MatchServerTextColor)
                        {
                            int j;
                            for (j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                if (serverText == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    serverColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[j], 45);
                                    break;
                                }
                            }
                        }
                        TORNEREL.Drawing.DrawText(g, serverText, m_ItemFont, serverColor, lineRect, Drawing.TextAlignment.TopCenter);
                        lineRect.Y += lineHeight;
                    }
                    if (CVM.Options.ShowRevenueName)
                    {
                        if (CVM.Options.Color_RevenueNameBorder != PanelFillColor | CVM.Options.Color_RevenueNameFill != PanelFillColor)
                        {
                            TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RevenueNameFill), CVM.Options.Color_RevenueNameBorder, CVM.Options.Color_RevenueNameFill, lineRect, 5);
                        }
                        Color revenueColor = CVM.Options.Color_RevenueNameText;
                        string revenueText = CVM.Orders[nOrdPos].RevenueName.Trim();
                        if (CVM.Options.MatchRevenueTextColor)
                        {
                            int j;
                            for (j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                if (revenueText == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    revenueColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[j], 45);
                                    break;
                                }
                            }
                        }
                        TORNEREL.Drawing.DrawText(g, revenueText, m_ItemFont, revenueColor, lineRect, Drawing.TextAlignment.TopCenter);
                        lineRect.Y += lineHeight;
                    }
                    if (CVM.Options.ShowModeName)
                    {
                        if (CVM.Options.Color_ModeNameBorder != PanelFillColor | CVM.Options.Color_ModeNameFill != PanelFillColor)
                        {
                            TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ModeNameFill), CVM.Options.Color_ModeNameBorder, CVM.Options.Color_ModeNameFill, lineRect, 5);
                        }
                        Color modeColor = CVM.Options.Color_ModeNameText;
                        string modeText = CVM.Orders[nOrdPos].ModeName.Trim();
                        if (CVM.Options.MatchModeTextColor)
                        {
                            int j;
                            for (j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                if (modeText == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    modeColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[j], 45);
                                    break;
                                }
                            }
                        }
                        TORNEREL.Drawing.DrawText(g, modeText, m_ItemFont, modeColor, lineRect, Drawing.TextAlignment.TopCenter);
                        lineRect.Y += lineHeight;
                    }
                    if (CVM.Options.ShowCustomerName)
                    {
                        if (CVM.Options.Color_CustomerNameBorder != PanelFillColor | CVM.Options.Color_CustomerNameFill != PanelFillColor)
                        {
                            TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_CustomerNameFill), CVM.Options.Color_CustomerNameBorder, CVM.Options.Color_CustomerNameFill, lineRect, 5);
                        }
                        TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Customer_Name.Trim(), m_ItemFont, CVM.Options.Color_CustomerNameText, lineRect, Drawing.TextAlignment.TopCenter);
                        lineRect.Y += lineHeight;
                    }

                    //draw the remark on top 
                    if (CVM.Options.ShowRemark | CVM.Orders[nOrdPos].TrainingMode)
                    {
                        if (CVM.Options.ShowRemarkAtBottom == false)
                        {
                            // Remarks are compared untrimmed. A remark made only of spaces still
                            // takes a line, but it prints blank after the Trim.
                            if (CVM.Orders[nOrdPos].Remark1 != "")
                            {
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, lineRect, 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, lineRect, Drawing.TextAlignment.TopCenter);
                                lineRect.Y += lineHeight;
                            }
                            if (CVM.Orders[nOrdPos].Remark2 != "")
                            {
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, lineRect, 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, lineRect, Drawing.TextAlignment.TopCenter);
                                lineRect.Y += lineHeight;
                            }
                            if (CVM.Orders[nOrdPos].Remark3 != "")
                            {
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, lineRect, 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, lineRect, Drawing.TextAlignment.TopCenter);
                                lineRect.Y += lineHeight;
                            }
                        }
                    }
                }

                //rectangles for the quantity and text of each item line
                int c;
                Rectangle tempLineRect;
                Rectangle rectQty;
                Rectangle rectQtyAlt;
                Rectangle modLineRect;
                // Column layout: the quantity sits right-aligned in a column three digits wide.
                // Item text starts 5 px after it. Modifiers shift 5 px further right, and their
                // quantity shifts with them.
                rectQty = new Rectangle(lineRect.X, lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                rectQtyAlt = new Rectangle((int)(lineRect.X + 5), lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                tempLineRect = new Rectangle(rectQty.X + (int)(size.Width) + 5, lineRect.Y, lineRect.Width - (int)(size.Width) - 5, lineRect.Height);
                modLineRect = new Rectangle(lineRect.X + (int)(size.Width) + 10, lineRect.Y, lineRect.Width - (int)(size.Width) - 10, lineRect.Height);
                Color fontColor = Color.White;
                Pen printFirstPen = new Pen(CVM.Options.Color_PrintFirstBorder, 1.0f);
                Pen printVoidPen = new Pen(CVM.Options.Color_VoidedBorder, 1.0f);

                // All five line rectangles step down together by lineHeight at the end of each
                // pass, so they must stay in step if a line is ever skipped.
                for (c = Index.StartItem; c <= Index.EndItem; c++)
                {
                    if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                    {
                        g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                    }
                    //this handles all voided and resent
                    if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                    {
                        if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_VoidedFill), lineRect);
                        }


                        if (c == Index.StartItem)
                        {
                            g.DrawLine(printVoidPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        else if (c - 1 >= Index.StartItem & CVM.Orders[nOrdPos].ItemPrintFirst[c - 1] == "0")
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        g.DrawLine(printVoidPen, lineRect.X, lineRect.Y, lineRect.X, lineRect.Y + lineRect.Height - 1);
                        g.DrawLine(printVoidPen, lineRect.X + lineRect.Width, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                        // The || stops evaluation at EndItem, so ItemSign[c + 1] is read only when
                        // a following line exists in this segment.
                        if (c == Index.EndItem || CVM.Orders[nOrdPos].ItemSign[c + 1] == itemSign.Positive)
                            g.DrawLine(printVoidPen, lineRect.X, lineRect.Y + lineRect.Height - 1, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                    }
                    //this handles item print first
                    if (CVM.Orders[nOrdPos].ItemPrintFirst[c] == "1")
                    {
                        if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_PrintFirstFill), lineRect);
                        }


                        if (c == Index.StartItem)
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        else if (c - 1 >= Index.StartItem & CVM.Orders[nOrdPos].ItemPrintFirst[c - 1] == "0")
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X, lineRect.Y + lineRect.Height - 1);
                        g.DrawLine(printFirstPen, lineRect.X + lineRect.Width, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                        if (c == Index.EndItem || CVM.Orders[nOrdPos].ItemPrintFirst[c + 1] == "0")
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y + lineRect.Height - 1, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                        }
                    }

                    //now the actual drawing of the item
                    fontColor = CVM.Orders[nOrdPos].ItemColor[c];

                    //QSR Item Translation
                    fontColor = CVM.Options.TranslatePOSTextColor(fontColor);

                    if (CVM.Orders[nOrdPos].ItemType[c] == itemType.Modifier)
                    {
                        bool MatchModByAlt;
                        // A modifier shows its quantity only if ShowModQtyOf1 is set, or the
                        // quantity is not 1, or the line is negative, or the text is the "with"
                        // caption. ItemQty must parse as a decimal.
                        MatchModByAlt = CVM.Options.ShowModQtyOf1;
                        if (Convert.ToDecimal(CVM.Orders[nOrdPos].ItemQty[c]) != 1)
                            MatchModByAlt = true;
                        if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                            MatchModByAlt = true;
                        if (CVM.Orders[nOrdPos].ItemText[c] == CVM.Options.Caption_With)
                            MatchModByAlt = true;
                        string ipa17;
                        if (MatchModByAlt)
                        {
                            string displayableModQty;
                            // Leading zeros are trimmed. For example "002" shows as "2", and "000"
                            // shows as an empty quantity.
                            displayableModQty = CVM.Orders[nOrdPos].ItemQty[c].TrimStart('0');
                            ipa17 = displayableModQty;
                            if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                                ipa17 = "-" + ipa17;
                            TORNEREL.Drawing.DrawText(g, ipa17, m_ItemFont, fontColor, rectQtyAlt, Drawing.TextAlignment.TopRight);
                        }
                        if (CVM.Options.UseItemTiming)
                        {
                            // When item timing is on, a modifier whose text contains the course
                            // caption, compared without case, is drawn in the course line colour.
                            if (CVM.Orders[nOrdPos].ItemText[c].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                            {
                                fontColor = CVM.Options.Color_CourseLine;
                            }
                        }
                        if (Custom.NorveNor)
                        {
                            if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
                            {
                                switch (CVM.Orders[nOrdPos].ItemCookStatus[c])
                                {
                                    case itemCookStatus.Fired:
                                    case itemCookStatus.Bumped:
                                        fontColor = CVM.Options.Color_QTItemAlreadyPrepped;
                                        break;
                                    case itemCookStatus.Empty:
                                        break;
                                    case itemCookStatus.NotFired:
                                        break;
                                }
                            }
                        }
                        if (CVM.Options.ShowAltText == false)
                            TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].ItemText[c], m_ItemFont, fontColor, modLineRect, Drawing.TextAlignment.TopLeft);
                        else
                        {
                            TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].ItemTextAlt[c], m_ItemFont, fontColor, modLineRect, Drawing.TextAlignment.TopLeft);
                        }
                    }
                    else
                    {
                        switch (CVM.Options.Prod_Function)
                        {
                            case enumProdFunction.Expo_1:
                            case enumProdFunction.MgrExpo_1:
                            case enumProdFunction.Expo_2:
                            case enumProdFunction.MgrExpo_2:
                            case enumProdFunction.Expo_3:
                            case enumProdFunction.MgrExpo_3:
                                // On expo stations the item colour follows cook status: not fired,
                                // fired, or anything else as bumped. The later options can restore
                                // the item's own colour.
                                if (CONSTANT.EXPO_UPDATE_ITEM_WITH_COOKSTATUS_COLOR)
                                {
                                    switch (CVM.Orders[nOrdPos].ItemCookStatus[c])
                                    {
                                        case itemCookStatus.NotFired:
                                            fontColor = CVM.Options.Color_Expo_NotFired;
                                            if (Custom.Custom_ExpoInitiallyShowItemsInProgrammedColor)
                                            {
                                                fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                            }
                                            break;
                                        case itemCookStatus.Fired:
                                            fontColor = CVM.Options.Color_Expo_Fired;
                                            if (Custom.Custom_RalteLor)
                                            {
                                                //Mark everything as green - expo will call out stuff that ISNT
                                                fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                            }
                                            break;
                                        default:
                                            fontColor = CVM.Options.Color_Expo_Bumped;
                                            break;
                                    }
                                    if (CVM.PosType == posType.MaitreD_2005)
                                    {
                                        if (CVM.CVMMainForm.Function_Timing_IsAltTextExpoOnly(CVM.Orders[nOrdPos].ItemText[c], CVM.Orders[nOrdPos].ItemTextAlt[c]))
                                        {
                                            fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                        }
                                    }
                                    if (CVM.Options.Timing_Expo_ShowReadyItemsInMDColor)
                                    {
                                        fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                    }
                                }
                                break;
                            case enumProdFunction.NotUsed:
                            case enumProdFunction.Prep_1:
                            case enumProdFunction.Prep_2:
                            case enumProdFunction.Prep_3:
                                var currentOrder = CVM.Orders[nOrdPos];
                                itemCookStatus enItemCookStatus = currentOrder.ItemCookStatus[c];
                                if (enItemCookStatus == itemCookStatus.Fired)
                                {
                                    fontColor = CVM.Options.Color_Expo_Fired;
                                }
                                if (Custom.NorveNor)
                                {
                                    if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
                                    {
                                        switch (CVM.Orders[nOrdPos].ItemCookStatus[c])
                                        {
                                            case itemCookStatus.Fired:
                                            case itemCookStatus.Bumped:
                                                fontColor = CVM.Options.Color_QTItemAlreadyPrepped;
                                                break;
                                            case itemCookStatus.Empty:
                                                break;
                                            case itemCookStatus.NotFired:
                                                break;
                                        }
                                    }
                                }
                                break;
                        }
                        // When splitting by main or starter in a 3- to 10-split screen, this
                        // colouring replaces every colour chosen above: category "S" is yellow and
                        // all others lime green.
                        if (CVM.Options.SplitBy == IndexSearchParameter.ByMainOrStarter)
                        {
                            switch (CVM.CVMMainForm.CurrentMode.ID)
                            {
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.EightSplit:
                                case ScreenMode.NineSplit:
                                case ScreenMode.TenSplit:
                                    if (CVM.Orders[nOrdPos].ItemCatID[c] == "S")
                                    {
                                        fontColor = Color.Yellow;
                                    }
                                    else
                                    {
                                        fontColor = Color.LimeGreen;
                                    }
                                    break;
                            }
                        }

                        string ipa17 = CVM.Orders[nOrdPos].ItemQty[c].TrimStart('0');

                        if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                        {
                            ipa17 = '-' + ipa17;
                        }

                        // The completed-line marker is drawn without a quantity.
                        if (CVM.Orders[nOrdPos].ItemText[c] == CVM.Options.Caption_CompletedLine)
                        {
                            ipa17 = "";
                        }

                        TORNEREL.Drawing.DrawText(g, ipa17, m_ItemFont, fontColor, rectQty, Drawing.TextAlignment.TopRight);
                        string textTop = CVM.Orders[nOrdPos].ItemText[c];
                        if (CVM.Options.ShowAltText)
                        {
                            textTop = CVM.Orders[nOrdPos].ItemTextAlt[c];
                        }

                        //ClientNumber functionality
                        if (CVM.Options.ShowClientNumber)
                        {
                            if (CVM.Orders[nOrdPos].ItemText[c] != CVM.Options.Caption_CompletedLine)
                            {
                                if (CVM.Orders[nOrdPos].ItemClientNumber[c] > 0)
                                {
                                    textTop = textTop.Trim() + " (" + CVM.Orders[nOrdPos].GetClientsForConsolidatedFormattedItem(c) + ")";
                                }
                            }
                        }


                        TORNEREL.Drawing.DrawText(g, textTop, m_ItemFont, fontColor, tempLineRect, Drawing.TextAlignment.TopLeft);
                    }

                    lineRect.Y += lineHeight;
                    rectQty.Y += lineHeight;
                    tempLineRect.Y += lineHeight;
                    rectQtyAlt.Y += lineHeight;
                    modLineRect.Y += lineHeight;
                }


                printFirstPen.Dispose();
                printVoidPen.Dispose();


                //draw the remark at the bottom
                if (CVM.Options.ShowRemark | CVM.Orders[nOrdPos].TrainingMode)
                {
                    if (CVM.Options.ShowRemarkAtBottom)
                    {
                        // Bottom remarks are drawn only on the last segment of an order, the one
                        // that is not continued, so they follow its final item.
                        if (Index.Continued == false)
                        {
                            if (CVM.Orders[nOrdPos].Remark1 != "")
                            {
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, lineRect, 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, lineRect, Drawing.TextAlignment.TopCenter);
                                lineRect.Y += lineHeight;
                            }
                            if (CVM.Orders[nOrdPos].Remark2 != "")
                            {
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, lineRect, 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, lineRect, Drawing.TextAlignment.TopCenter);
                                lineRect.Y += lineHeight;
                            }
                            if (CVM.Orders[nOrdPos].Remark3 != "")
                            {
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, lineRect, 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, lineRect, Drawing.TextAlignment.TopCenter);
                                lineRect.Y += lineHeight;
                            }
                        }
                    }
                }



                // Draw the rounded square box at the bottom of the order box
                int sBoxY;
                // The status box is 50 px tall with a 2 px margin at the bottom, or at the top
                // when StatusBoxAtTop is set. This matches the 53 px offset used for the first
                // item line.
                sBoxY = rectBounds.Bottom - 52;
                if (CVM.Options.StatusBoxAtTop)
                    sBoxY = rectBounds.Y + 2;
                Rectangle rect;
                rect = new Rectangle(rectBounds.X + 2, sBoxY, rectBounds.Width - 4, 50);


                // The cancel X and the preview or recall images are drawn before the status box so
                // the box paints over anything that overlaps it.
                if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                {
                    DrawBigRedX(g, rectBounds, rect);
                }

                if (Index.Type == OrderType.Preview)
                {
                    Drawing.Images.DrawPreviewImage(g, rectBounds, rect);
                }
                if (Index.Type == OrderType.Recall)
                {
                    Drawing.Images.DrawRecallImage(g, rectBounds, rect);
                }

                CVM.Options.DrawStyle = drawStyle.Gradient;
                if (CVM.Options.DrawStyle == drawStyle.Flat)
                {
                    DrawRoundedRectangle(g, new SolidBrush(tempFill), tempBorder, tempFill, rect, 5);
                }
                else
                {
                    // The off-screen bitmap is one pixel larger than the box because the rounded
                    // border is drawn on rect.Right and rect.Bottom, which lie one pixel past
                    // width and height.
                    Bitmap bmp = new Bitmap(rect.Width + 1, rect.Height + 1);
                    Rectangle rect1 = new Rectangle(0, 0, rect.Width, rect.Height);
                    Graphics g1 = Graphics.FromImage(bmp);
                    // The bitmap is cleared to this key colour. SetColorKey below makes it
                    // transparent, so the area outside the rounded corners does not cover the
                    // order box. A fill colour exactly equal to (15, 15, 15) would also turn
                    // transparent.
                    Color borderClearColor = Color.FromArgb(15, 15, 15);
                    g1.Clear(borderClearColor);

                    // The gradient runs from a 45 % lighter tint at the top down to the status
                    // fill colour at the bottom.
                    Color borderColor = TORNEREL.Drawing.GetLighterShade(tempFill, 45);
                    TextureBrush tBrush = TORNEREL.Drawing.GetGradientTextureBrush(TORNEREL.Drawing.GradientDirection.Vertical, borderColor, tempFill, rect1, rect1);
                    DrawRoundedRectangle(g1, tBrush, tempBorder, tempFill, rect1, 5);

                    System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
                    imgAttr.SetColorKey(borderClearColor, borderClearColor);
                    Rectangle destRect = new Rectangle(rect.X, rect.Y, bmp.Width, bmp.Height);
                    g.DrawImage(bmp, destRect, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imgAttr);

                    tBrush.Dispose();

                    g1.Dispose();
                    bmp.Dispose();

                }


                int leftX = rect.X + 4;
                int leftY = rect.Y + 2;
                // The box is split into halves with 4 px side margins. The top two quadrants share
                // one full-width rectangle and differ only in alignment (left or right). The timer
                // area runs from the middle to the box's right edge.
                int boxWidth = (rect.Width - 8) / 2;
                int boxHeight = (rect.Height - 2) / 2;
                Rectangle rectTopLeft = new Rectangle(leftX, leftY, boxWidth + boxWidth, boxHeight);
                Rectangle rectTopRight = new Rectangle(leftX, leftY, boxWidth + boxWidth, boxHeight);
                Rectangle rectBottomLeft = new Rectangle(leftX, leftY + boxHeight, boxWidth + boxWidth, boxHeight);
                Rectangle rectBottomETime = new Rectangle(leftX + boxWidth, leftY + boxHeight, boxWidth, boxHeight);
                rectBottomETime.Width = rect.Right - rectBottomETime.X; // Make elapsed time area extend to the right border of the status box



                // These values are stored before DrawClassicElapsedTime is called, because it
                // reads them from Index. Later timer-only repaints reuse them as well.
                Index.StatusBoxFillColor = tempFill;

                Index.StatusBoxElapsedTimeRectangle = new Rectangle(rectBottomETime.X, rectBottomETime.Y, rectBottomETime.Width, rectBottomETime.Height);
                Index.StatusBoxRectangle = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);

                //draw status box 
                string quad1;
                string quad2;
                string quad3;
                string quad4;
                quad1 = GetStatusBoxText(CVM.Options.StatusBoxQuad1, nOrdPos);
                quad2 = GetStatusBoxText(CVM.Options.StatusBoxQuad2, nOrdPos);
                quad3 = GetStatusBoxText(CVM.Options.StatusBoxQuad3, nOrdPos);
                quad4 = "0:00";

                // A cancelled order shows the cancelled caption in the top-right quadrant. Parked
                // orders show the parked caption there, and a continued segment replaces all
                // quadrant texts.
                if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                {
                    quad2 = CVM.Options.Caption_Cancelled;
                    quad4 = CVM.Options.Caption_Order;
                }
                if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Parked | CVM.Orders[nOrdPos].OrderStatus == ordStatus.BumpedParked)
                {
                    quad2 = CVM.Options.Caption_Parked;
                }
                if (Index.Continued)
                {
                    quad1 = CVM.Options.Caption_Next;
                    quad2 = CVM.Options.Caption_Continued;
                    quad3 = "";
                    quad4 = "";
                }

                TORNEREL.Drawing.DrawText(g, quad1, m_MessageFont, CVM.Options.Color_StatusBoxText, rectTopLeft, Drawing.TextAlignment.MiddleLeft);
                TORNEREL.Drawing.DrawText(g, quad2, m_MessageFont, CVM.Options.Color_StatusBoxText, rectTopRight, Drawing.TextAlignment.MiddleRight);
                TORNEREL.Drawing.DrawText(g, quad3, m_MessageFont, CVM.Options.Color_StatusBoxText, rectBottomLeft, Drawing.TextAlignment.MiddleLeft);
                TORNEREL.Drawing.DrawClassicElapsedTime(g, m_MessageFont, Index, bFlash, true, timeNow);
            }
        }

        /// <summary>
        /// Builds the text for one status box quadrant from the configured data type. It returns an
        /// empty string for None, for an unknown type, and for an order amount on an order that has
        /// not reached Complete.
        /// </summary>
        private static string GetStatusBoxText(enumStatusBoxDataType enumDataType, int nOrdPos)
        {
            string strRetVal = "";
            string dollarAmount = "";

            switch (enumDataType)
            {
                case enumStatusBoxDataType.WorkstationNumber:
                    // Leading zeros are removed, so "007" shows as the number symbol followed by
                    // "7". The next check keeps the zeros for one raw data type.
                    strRetVal = CVM.Options.Caption_NumberSymbol + CVM.Orders[nOrdPos].WSNumber.TrimStart('0');
                    if (CVM.Orders[nOrdPos].RawDataType == "SharpUP700")
                    {
                        strRetVal = CVM.Options.Caption_NumberSymbol + CVM.Orders[nOrdPos].WSNumber;
                    }
                    break;
                case enumStatusBoxDataType.OrderAmount:
                    // This relies on the declared order of ordStatus. Complete and every value
                    // declared after it show an amount, so reordering that enum changes which
                    // orders display money.
                    if (CVM.Orders[nOrdPos].OrderStatus >= ordStatus.Complete)
                    {
                        if (CVM.Options.ShowPaid == true)
                        {
                            if (CVM.Orders[nOrdPos].Paid == true)
                            {
                                strRetVal = CVM.Options.Caption_Paid;
                            }
                        }
                        try
                        {
                            // OrderAmount is treated as cents and scaled by .01. For example
                            // "1234" becomes the dollar symbol followed by "12.34". If the amount
                            // cannot be parsed, the exception is swallowed and only the Paid
                            // caption, or nothing, is shown.
                            dollarAmount = CVM.Options.Caption_DollarSymbol + (Convert.ToDouble(CVM.Orders[nOrdPos].OrderAmount) * .01).ToString("0.00");
                            // The Trim drops the leading space when no Paid caption was set, so an
                            // unpaid order shows just the amount.
                            strRetVal = (strRetVal + " " + dollarAmount).Trim();
                        }
                        catch
                        {

                        }
                    }
                    break;
                case enumStatusBoxDataType.OrderNumber:
                    strRetVal = CVM.Orders[nOrdPos].GetDisplayableOrderNumber.Trim();
                    // Keeps only the last DigitsOfOrderNumber characters. With 3 digits, "12345"
                    // becomes "345". Shorter numbers are left as they are.
                    if (strRetVal.Length > CVM.Options.DigitsOfOrderNumber)
                    {
                        strRetVal = strRetVal.Substring(strRetVal.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                    }
                    break;
                case enumStatusBoxDataType.Server:
                    strRetVal = CVM.Orders[nOrdPos].ServerName.Trim();
                    break;
                case enumStatusBoxDataType.RevenueCenter:
                    strRetVal = CVM.Orders[nOrdPos].RevenueName.Trim();
                    break;
                case enumStatusBoxDataType.Mode:
                    strRetVal = CVM.Orders[nOrdPos].ModeName.Trim();
                    break;
                case enumStatusBoxDataType.CustomerCount:
                    // The customer count is wrapped in '#' on both sides. For example 4 becomes
                    // "#4#".
                    strRetVal = "#" + CVM.Orders[nOrdPos].CustomerCount.ToString() + "#";
                    break;
                case enumStatusBoxDataType.CustomerName:
                    strRetVal = CVM.Orders[nOrdPos].Customer_Name.Trim();
                    break;
                case enumStatusBoxDataType.None:
                default:
                    strRetVal = "";
                    break;
            }

            return strRetVal;
        }

        /// <summary>
        /// Draws every entry of a precomputed layout. Each entry carries its own order box, header,
        /// line, footer and status box rectangles. Header and footer slots are numbered from 1.
        /// Entries with a negative OrderPos are skipped.
        /// </summary>
        public static void DrawCrunchedOrders(Graphics g, Font m_ItemFont, Font m_MessageFont, IndexContainer Index, Rectangle[] rectBounds,
          Color ScreenBackColor, Color PanelBorderColor, Color PanelFillColor, bool bFlash, System.DateTime timeNow)
        {
            int nOrdPos = 0;
            SizeF size = g.MeasureString("888", m_ItemFont);
            int lineHeight = (int)size.Height;

            for (int i = 0; i <= Index.Count; i++)
            {
                nOrdPos = Index.Entry[i].OrderPos;
                if (nOrdPos > -1)
                {
                    // Unlike DrawClassicOrder, the panel is always drawn with the status box
                    // border colour, and order selection is not highlighted.
                    DrawRoundedRectangle(g, new SolidBrush(PanelFillColor), CVM.Options.Color_StatusBoxBorder, PanelFillColor, Index.Entry[i].OrderBoxRectangle, 5);

                    Color tempBorder = CVM.Options.Color_StatusBoxBorder;
                    Color tempFill = CVM.Options.Color_StatusBoxFill;
                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            tempFill = CVM.Options.Color_Expo_OrderReady;
                            break;
                    }

                    switch (Index.Entry[i].Type)
                    {
                        case OrderType.Preview:
                            tempBorder = CVM.Options.Color_StatusBoxBorder;
                            tempFill = CVM.Options.Color_StatusBoxPreview;
                            break;
                        case OrderType.Recall:
                            tempBorder = CVM.Options.Color_StatusBoxBorder;
                            tempFill = CVM.Options.Color_StatusBoxRecall;
                            break;
                        default:
                            if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.TerminalNumber)
                            {
                                //get color for this workstation
                                int ws = 1;
                                try
                                {
                                    ws = Convert.ToInt32(CVM.Orders[nOrdPos].WSNumber);
                                    if (ws < 1)
                                    {
                                        ws = 1;
                                    }
                                }
                                catch
                                {
                                }

                                tempBorder = CVM.Options.Color_StatusBoxBorder;
                                tempFill = CVM.Options.StatusBoxColorByWS[ws - 1];
                            }
                            else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.OrderType)
                            {
                                string revenue = CVM.Orders[nOrdPos].RevenueName.Trim();
                                string mode = CVM.Orders[nOrdPos].ModeName.Trim();
                                for (int j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                                {
                                    if (revenue == CVM.Options.StatusBoxColorByText_String[j] | mode == CVM.Options.StatusBoxColorByText_String[j])
                                    {
                                        tempBorder = CVM.Options.Color_StatusBoxBorder;
                                        tempFill = CVM.Options.StatusBoxColorByText_Color[j];
                                        break;
                                    }
                                }
                            }

                            switch (CVM.Options.Prod_Function)
                            {
                                case enumProdFunction.Expo_1:
                                case enumProdFunction.MgrExpo_1:
                                case enumProdFunction.Expo_2:
                                case enumProdFunction.MgrExpo_2:
                                case enumProdFunction.Expo_3:
                                case enumProdFunction.MgrExpo_3:
                                    if (CONSTANT.EXPO_UPDATE_STATUSBOX_WITH_COOKSTATUS_COLOR)
                                    {
                                        if (!CVM.Orders[nOrdPos].AllItemsBumped)
                                        {
                                            tempBorder = CVM.Options.Color_StatusBoxBorder;
                                            tempFill = CVM.Options.Color_Expo_OrderNotReady;
                                        }
                                    }
                                    break;
                                case enumProdFunction.Prep_1:
                                case enumProdFunction.Prep_2:
                                case enumProdFunction.Prep_3:
                                    break;
                            }
                            if (CVM.Orders[nOrdPos].OrderCookStatus == ordCookStatus.Fired)
                            {
                                tempBorder = CVM.Options.Color_StatusBoxBorder;
                                switch (CVM.Options.Prod_Function)
                                {
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_3:
                                        tempFill = CVM.Options.Color_Expo_OrderFired;
                                        break;
                                    case enumProdFunction.Prep_1:
                                    case enumProdFunction.Prep_2:
                                    case enumProdFunction.Prep_3:
                                        tempFill = CVM.Options.Color_Prep_OrderFired;
                                        break;
                                    case enumProdFunction.NotUsed:
                                        tempFill = CVM.Options.Color_Expo_OrderFired;
                                        break;
                                }
                            }

                            if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                            {
                                tempBorder = CVM.Options.Color_StatusBoxCancelledBorder;
                                tempFill = CVM.Options.Color_StatusBoxCancelledFill;
                            }
                            else if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Parked)
                            {
                                tempBorder = CVM.Options.Color_ParkBorder;
                                tempFill = CVM.Options.Color_ParkFill;
                            }
                            break;

                    }


                    int c = 1;

                    //Headers
                    for (c = 1; c <= Index.Entry[i].HeaderCount; c++)
                    {
                        // Each header slot names its content by string. Unknown names draw
                        // nothing, and the "Server", "Revenue" and "Mode" branches apply the same
                        // text-colour matching as DrawClassicOrder.
                        string s = Index.Entry[i].HeaderItem[c];
                        switch (s)
                        {
                            case "BreakIn":
                                if (CVM.Options.Color_BreakInBorder != PanelFillColor | CVM.Options.Color_BreakInFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_BreakInFill), CVM.Options.Color_BreakInBorder, CVM.Options.Color_BreakInFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Options.Caption_BreakIn.Trim(), m_ItemFont, CVM.Options.Color_BreakInText, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            case "Server":
                                if (CVM.Options.Color_ServerNameBorder != PanelFillColor | CVM.Options.Color_ServerNameFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ServerNameFill), CVM.Options.Color_ServerNameBorder, CVM.Options.Color_ServerNameFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }
                                Color clr = CVM.Options.Color_ServerNameText;
                                string ipa15 = CVM.Orders[nOrdPos].ServerName.Trim();
                                if (CVM.Options.MatchServerTextColor)
                                {
                                    int j;
                                    for (j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                                    {
                                        if (ipa15 == CVM.Options.StatusBoxColorByText_String[j])
                                        {
                                            clr = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[j], 45);
                                            break;
                                        }
                                    }

                                }

                                TORNEREL.Drawing.DrawText(g, ipa15, m_ItemFont, clr, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            case "Revenue":
                                if (CVM.Options.Color_RevenueNameBorder != PanelFillColor | CVM.Options.Color_RevenueNameFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RevenueNameFill), CVM.Options.Color_RevenueNameBorder, CVM.Options.Color_RevenueNameFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }
                                Color clr16 = CVM.Options.Color_RevenueNameText;
                                string ipa16 = CVM.Orders[nOrdPos].RevenueName.Trim();
                                if (CVM.Options.MatchRevenueTextColor)
                                {
                                    int j;
                                    for (j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                                    {
                                        if (ipa16 == CVM.Options.StatusBoxColorByText_String[j])
                                        {
                                            clr16 = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[j], 45);
                                            break;
                                        }
                                    }

                                }
                                TORNEREL.Drawing.DrawText(g, ipa16, m_ItemFont, clr16, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            case "Mode":
                                if (CVM.Options.Color_ModeNameBorder != PanelFillColor | CVM.Options.Color_ModeNameFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ModeNameFill), CVM.Options.Color_ModeNameBorder, CVM.Options.Color_ModeNameFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }
                                Color clr17 = CVM.Options.Color_ModeNameText;
                                string ipa17 = CVM.Orders[nOrdPos].ModeName.Trim();
                                if (CVM.Options.MatchModeTextColor)
                                {
                                    int j;
                                    for (j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                                    {
                                        if (ipa17 == CVM.Options.StatusBoxColorByText_String[j])
                                        {
                                            clr17 = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[j], 45);
                                            break;
                                        }
                                    }

                                }
                                TORNEREL.Drawing.DrawText(g, ipa17, m_ItemFont, clr17, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            case "CustName":
                                if (CVM.Options.Color_CustomerNameBorder != PanelFillColor | CVM.Options.Color_CustomerNameFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_CustomerNameFill), CVM.Options.Color_CustomerNameBorder, CVM.Options.Color_CustomerNameFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }

                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Customer_Name.Trim(), m_ItemFont, CVM.Options.Color_CustomerNameText, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            case "Remark1":
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            case "Remark2":
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            case "Remark3":
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                        }
                    }

                    Rectangle lineRect;
                    Rectangle tempLineRect;
                    Rectangle rectQty;
                    Rectangle rectQtyAlt;
                    Rectangle modLineRect;

                    // Item lines start at the layout rectangle of StartItem, and each later line
                    // steps down by lineHeight. The LineRect entries of the other items are not
                    // read here.
                    lineRect = new Rectangle(Index.Entry[i].LineRect[Index.Entry[i].StartItem].X, Index.Entry[i].LineRect[Index.Entry[i].StartItem].Y, Index.Entry[i].LineRect[Index.Entry[i].StartItem].Width, (int)(size.Height));
                    rectQty = new Rectangle(lineRect.X, lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                    rectQtyAlt = new Rectangle((int)(lineRect.X + 5), lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                    tempLineRect = new Rectangle(rectQty.X + (int)(size.Width) + 5, lineRect.Y, lineRect.Width - (int)(size.Width) - 5, lineRect.Height);
                    modLineRect = new Rectangle(lineRect.X + (int)(size.Width) + 10, lineRect.Y, lineRect.Width - (int)(size.Width) - 10, lineRect.Height);
                    Color fontColor = Color.White;
                    Pen printFirstPen = new Pen(CVM.Options.Color_PrintFirstBorder, 1.0f);
                    Pen printVoidPen = new Pen(CVM.Options.Color_VoidedBorder, 1.0f);
                    for (c = Index.Entry[i].StartItem; c <= Index.Entry[i].EndItem; c++)
                    {
                        if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                        }
                        //this handles all voided and resent
                        if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                        {
                            if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                            {
                                g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                            }
                            else
                            {
                                g.FillRectangle(new SolidBrush(CVM.Options.Color_VoidedFill), lineRect);
                            }


                            if (c == Index.Entry[i].StartItem)
                            {
                                g.DrawLine(printVoidPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                            }
                            else if (c - 1 >= Index.Entry[i].StartItem & CVM.Orders[nOrdPos].ItemPrintFirst[c - 1] == "0")
                            {
                                g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                            }
                            g.DrawLine(printVoidPen, lineRect.X, lineRect.Y, lineRect.X, lineRect.Y + lineRect.Height - 1);
                            g.DrawLine(printVoidPen, lineRect.X + lineRect.Width, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                            if (c == Index.Entry[i].EndItem || CVM.Orders[nOrdPos].ItemSign[c + 1] == itemSign.Positive)
                                g.DrawLine(printVoidPen, lineRect.X, lineRect.Y + lineRect.Height - 1, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                        }
                        //this handles item print first
                        if (CVM.Orders[nOrdPos].ItemPrintFirst[c] == "1")
                        {
                            if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                            {
                                g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                            }
                            else
                            {
                                g.FillRectangle(new SolidBrush(CVM.Options.Color_PrintFirstFill), lineRect);
                            }


                            if (c == Index.Entry[i].StartItem)
                            {
                                g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                            }
                            else if (c - 1 >= Index.Entry[i].StartItem & CVM.Orders[nOrdPos].ItemPrintFirst[c - 1] == "0")
                            {
                                g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                            }
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X, lineRect.Y + lineRect.Height - 1);
                            g.DrawLine(printFirstPen, lineRect.X + lineRect.Width, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                            if (c == Index.Entry[i].EndItem || CVM.Orders[nOrdPos].ItemPrintFirst[c + 1] == "0")
                            {
                                g.DrawLine(printFirstPen, lineRect.X, lineRect.Y + lineRect.Height - 1, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                            }
                        }
                        //now the actual drawing of the item
                        fontColor = CVM.Orders[nOrdPos].ItemColor[c];

                        //QSR Item Translation
                        fontColor = CVM.Options.TranslatePOSTextColor(fontColor);

                        if (CVM.Orders[nOrdPos].ItemType[c] == itemType.Modifier)
                        {
                            bool MatchModByAlt;
                            MatchModByAlt = CVM.Options.ShowModQtyOf1;
                            if (Convert.ToDecimal(CVM.Orders[nOrdPos].ItemQty[c]) != 1)
                                MatchModByAlt = true;
                            if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                                MatchModByAlt = true;
                            if (CVM.Orders[nOrdPos].ItemText[c] == CVM.Options.Caption_With)
                                MatchModByAlt = true;
                            string ipa17;
                            if (MatchModByAlt)
                            {
                                string displayableModQty;
                                displayableModQty = CVM.Orders[nOrdPos].ItemQty[c].TrimStart('0');
                                ipa17 = displayableModQty;
                                if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                                    ipa17 = "-" + ipa17;
                                TORNEREL.Drawing.DrawText(g, ipa17, m_ItemFont, fontColor, rectQtyAlt, Drawing.TextAlignment.TopRight);
                            }
                            if (CVM.Options.UseItemTiming)
                            {
                                if (CVM.Orders[nOrdPos].ItemText[c].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                                {
                                    fontColor = CVM.Options.Color_CourseLine;
                                }
                            }
                            if (Custom.NorveNor)
                            {
                                if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
                                {
                                    switch (CVM.Orders[nOrdPos].ItemCookStatus[c])
                                    {
                                        case itemCookStatus.Fired:
                                        case itemCookStatus.Bumped:
                                            fontColor = CVM.Options.Color_QTItemAlreadyPrepped;
                                            break;
                                        case itemCookStatus.Empty:
                                            break;
                                        case itemCookStatus.NotFired:
                                            break;
                                    }
                                }
                            }
                            if (CVM.Options.ShowAltText == false)
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].ItemText[c], m_ItemFont, fontColor, modLineRect, Drawing.TextAlignment.TopLeft);
                            else
                            {
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].ItemTextAlt[c], m_ItemFont, fontColor, modLineRect, Drawing.TextAlignment.TopLeft);
                            }
                        }
                        else
                        {
                            switch (CVM.Options.Prod_Function)
                            {
                                case enumProdFunction.Expo_1:
                                case enumProdFunction.MgrExpo_1:
                                case enumProdFunction.Expo_2:
                                case enumProdFunction.MgrExpo_2:
                                case enumProdFunction.Expo_3:
                                case enumProdFunction.MgrExpo_3:
                                    if (CONSTANT.EXPO_UPDATE_ITEM_WITH_COOKSTATUS_COLOR)
                                    {
                                        switch (CVM.Orders[nOrdPos].ItemCookStatus[c])
                                        {
                                            case itemCookStatus.NotFired:
                                                fontColor = CVM.Options.Color_Expo_NotFired;
                                                if (Custom.Custom_ExpoInitiallyShowItemsInProgrammedColor)
                                                {
                                                    fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                                }
                                                break;
                                            case itemCookStatus.Fired:
                                                fontColor = CVM.Options.Color_Expo_Fired;
                                                if (Custom.Custom_RalteLor)
                                                {
                                                    //Mark everything as green - expo will call out stuff that ISNT
                                                    fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                                }
                                                break;
                                            default:
                                                fontColor = CVM.Options.Color_Expo_Bumped;
                                                break;
                                        }
                                        if (CVM.PosType == posType.MaitreD_2005)
                                        {
                                            if (CVM.CVMMainForm.Function_Timing_IsAltTextExpoOnly(CVM.Orders[nOrdPos].ItemText[c], CVM.Orders[nOrdPos].ItemTextAlt[c]))
                                            {
                                                fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                            }
                                        }
                                        if (CVM.Options.Timing_Expo_ShowReadyItemsInMDColor)
                                        {
                                            fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                        }
                                    }
                                    break;
                                case enumProdFunction.NotUsed:
                                case enumProdFunction.Prep_1:
                                case enumProdFunction.Prep_2:
                                case enumProdFunction.Prep_3:
                                    var currentOrder = CVM.Orders[nOrdPos];
                                    itemCookStatus enItemCookStatus = currentOrder.ItemCookStatus[c];
                                    if (enItemCookStatus == itemCookStatus.Fired)
                                    {
                                        fontColor = CVM.Options.Color_Expo_Fired;
                                    }
                                    if (Custom.NorveNor)
                                    {
                                        if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
                                        {
                                            switch (CVM.Orders[nOrdPos].ItemCookStatus[c])
                                            {
                                                case itemCookStatus.Fired:
                                                case itemCookStatus.Bumped:
                                                    fontColor = CVM.Options.Color_QTItemAlreadyPrepped;
                                                    break;
                                                case itemCookStatus.Empty:
                                                    break;
                                                case itemCookStatus.NotFired:
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                            }
                            if (CVM.Options.SplitBy == IndexSearchParameter.ByMainOrStarter)
                            {
                                switch (CVM.CVMMainForm.CurrentMode.ID)
                                {
                                    case ScreenMode.ThreeSplit:
                                    case ScreenMode.FourSplit:
                                    case ScreenMode.FiveSplit:
                                    case ScreenMode.SixSplit:
                                    case ScreenMode.SevenSplit:
                                    case ScreenMode.EightSplit:
                                    case ScreenMode.NineSplit:
                                    case ScreenMode.TenSplit:
                                        if (CVM.Orders[nOrdPos].ItemCatID[c] == "S")
                                        {
                                            fontColor = Color.Yellow;
                                        }
                                        else
                                        {
                                            fontColor = Color.LimeGreen;
                                        }
                                        break;
                                }
                            }

                            string ipa17 = CVM.Orders[nOrdPos].ItemQty[c].TrimStart('0');

                            if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                            {
                                ipa17 = '-' + ipa17;
                            }

                            if (CVM.Orders[nOrdPos].ItemText[c] == CVM.Options.Caption_CompletedLine)
                            {
                                ipa17 = "";
                            }

                            TORNEREL.Drawing.DrawText(g, ipa17, m_ItemFont, fontColor, rectQty, Drawing.TextAlignment.TopRight);
                            string textTop = CVM.Orders[nOrdPos].ItemText[c];
                            if (CVM.Options.ShowAltText)
                            {
                                textTop = CVM.Orders[nOrdPos].ItemTextAlt[c];
                            }

                            //ClientNumber functionality
                            if (CVM.Options.ShowClientNumber)
                            {
                                if (CVM.Orders[nOrdPos].ItemText[c] != CVM.Options.Caption_CompletedLine)
                                {
                                    if (CVM.Orders[nOrdPos].ItemClientNumber[c] > 0)
                                    {
                                        textTop = textTop.Trim() + " (" + CVM.Orders[nOrdPos].GetClientsForConsolidatedFormattedItem(c) + ")";
                                    }
                                }
                            }

                            TORNEREL.Drawing.DrawText(g, textTop, m_ItemFont, fontColor, tempLineRect, Drawing.TextAlignment.TopLeft);
                        }

                        lineRect.Y += lineHeight;
                        rectQty.Y += lineHeight;
                        tempLineRect.Y += lineHeight;
                        rectQtyAlt.Y += lineHeight;
                        modLineRect.Y += lineHeight;

                    }

                    //Footers
                    for (c = 1; c <= Index.Entry[i].FooterCount; c++)
                    {
                        string s = Index.Entry[i].FooterItem[c];
                        // A null footer slot fails this test and is skipped.
                        if (s is string)
                        {
                            switch (s)
                            {
                                case "Remark1":
                                    if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                    {
                                        TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, (Index.Entry[i].FooterRect[c]), 5);
                                    }
                                    TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, (Index.Entry[i].FooterRect[c]), Drawing.TextAlignment.TopCenter);
                                    break;
                                case "Remark2":
                                    if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                    {
                                        TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, (Index.Entry[i].FooterRect[c]), 5);
                                    }
                                    TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, (Index.Entry[i].FooterRect[c]), Drawing.TextAlignment.TopCenter);
                                    break;
                                case "Remark3":
                                    if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                    {
                                        TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, (Index.Entry[i].FooterRect[c]), 5);
                                    }
                                    TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, (Index.Entry[i].FooterRect[c]), Drawing.TextAlignment.TopCenter);
                                    break;
                            }
                        }
                    }

                    if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                    {
                        DrawBigRedX(g, Index.Entry[i].OrderBoxRectangle, Index.Entry[i].StatusBoxRectangle);
                    }


                    if (Index.Entry[i].Type == OrderType.Preview)
                    {
                        Drawing.Images.DrawPreviewImage(g, Index.Entry[i].OrderBoxRectangle, Index.Entry[i].StatusBoxRectangle);
                    }
                    if (Index.Entry[i].Type == OrderType.Recall)
                    {
                        Drawing.Images.DrawRecallImage(g, Index.Entry[i].OrderBoxRectangle, Index.Entry[i].StatusBoxRectangle);
                    }
                    // An entry with a zero-height status box gets no box and no timer. Its stored
                    // timer rectangle is then left as it was.
                    if (Index.Entry[i].StatusBoxRectangle.Height != 0)
                    {
                        Rectangle rect = Index.Entry[i].StatusBoxRectangle;

                        CVM.Options.DrawStyle = drawStyle.Gradient;

                        if (CVM.Options.DrawStyle == drawStyle.Flat)
                        {
                            DrawRoundedRectangle(g, new SolidBrush(tempFill), tempBorder, tempFill, rect, 5);
                        }
                        else
                        {
                            Bitmap bmp = new Bitmap(rect.Width + 1, rect.Height + 1);
                            Rectangle rect1 = new Rectangle(0, 0, rect.Width, rect.Height);
                            Graphics g1 = Graphics.FromImage(bmp);
                            Color borderClearColor = Color.FromArgb(15, 15, 15);
                            g1.Clear(borderClearColor);

                            Color borderColor = TORNEREL.Drawing.GetLighterShade(tempFill, 45);
                            TextureBrush tBrush = TORNEREL.Drawing.GetGradientTextureBrush(TORNEREL.Drawing.GradientDirection.Vertical, borderColor, tempFill, rect1, rect1);
                            DrawRoundedRectangle(g1, tBrush, tempBorder, tempFill, rect1, 5);

                            System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
                            imgAttr.SetColorKey(borderClearColor, borderClearColor);
                            Rectangle destRect = new Rectangle(rect.X, rect.Y, bmp.Width, bmp.Height);
                            g.DrawImage(bmp, destRect, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imgAttr);

                            tBrush.Dispose();

                            g1.Dispose();
                            bmp.Dispose();

                        }



                        int X = rect.X + 4;
                        int Y = rect.Y + 2;
                        int Width = (rect.Width - 8) / 2;
                        int Height = (rect.Height - 2) / 2;
                        Rectangle rectTopLeft = new Rectangle(X, Y, Width + Width, Height);
                        Rectangle rectTopRight = new Rectangle(X, Y, Width + Width, Height);
                        Rectangle rectBottomLeft = new Rectangle(X, Y + Height, Width + Width, Height);
                        Rectangle rectBottomETime = new Rectangle(X + Width, Y + Height, Width, Height);
                        rectBottomETime.Width = rect.Right - rectBottomETime.X; // Make elapsed time area extend to the right border of the status box


                        // The fill colour and timer rectangle are written back to the entry before
                        // the timer call that reads them. The status box rectangle itself is taken
                        // from the layout and is not rewritten here.
                        Index.Entry[i].StatusBoxFillColor = tempFill;

                        Index.Entry[i].StatusBoxElapsedTimeRectangle = new Rectangle(rectBottomETime.X, rectBottomETime.Y, rectBottomETime.Width, rectBottomETime.Height);

                        //draw status box 
                        string quad1;
                        string quad2;
                        string quad3;
                        quad1 = GetStatusBoxText(CVM.Options.StatusBoxQuad1, nOrdPos);
                        quad2 = GetStatusBoxText(CVM.Options.StatusBoxQuad2, nOrdPos);
                        quad3 = GetStatusBoxText(CVM.Options.StatusBoxQuad3, nOrdPos);

                        string quad4 = "0:00";
                        if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                        {
                            quad2 = CVM.Options.Caption_Cancelled;
                            quad4 = CVM.Options.Caption_Order;
                        }
                        if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Parked | CVM.Orders[nOrdPos].OrderStatus == ordStatus.BumpedParked)
                        {
                            quad2 = CVM.Options.Caption_Parked;
                        }

                        TORNEREL.Drawing.DrawText(g, quad1, m_MessageFont, CVM.Options.Color_StatusBoxText, rectTopLeft, Drawing.TextAlignment.MiddleLeft);
                        TORNEREL.Drawing.DrawText(g, quad2, m_MessageFont, CVM.Options.Color_StatusBoxText, rectTopRight, Drawing.TextAlignment.MiddleRight);
                        TORNEREL.Drawing.DrawText(g, quad3, m_MessageFont, CVM.Options.Color_StatusBoxText, rectBottomLeft, Drawing.TextAlignment.MiddleLeft);
                        TORNEREL.Drawing.DrawClassicElapsedTime(g, m_MessageFont, Index.Entry[i], bFlash, true, timeNow);
                    }

                }
            }
        }
    }

}
