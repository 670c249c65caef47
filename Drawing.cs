/*
 * Paints order panels onto a Graphics surface: a rounded panel, optional header rows, one row per
 * item or modifier with quantity and text columns, and a status box whose text and colors come
 * from the order's state and the CVM.Options settings. DrawClassicOrder lays out its rows itself.
 * It steps a row rectangle down by the height of "888" in the item font. DrawCrunchedOrders draws
 * many orders at once from rectangles already stored on each IndexContainer entry. Both pick
 * status box colors by the same cascade, paint the box with GetGradientTextureBrush and
 * GetLighterShade, fill its quadrants through GetStatusBoxText, and end with
 * DrawClassicElapsedTime. They write the box fill color and timer rectangle back onto the index
 * entry, and DrawClassicElapsedTime reads them, so it draws nothing for an entry until that entry
 * has been drawn once.
 */
#region Namespaces...

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

#endregion

namespace TORNEREL
{
	public static partial class Drawing
	{

		/// <summary>
		/// Shared image holder used to stamp the preview and recall images over an order panel.
		/// Being static, it is a single instance shared by every caller of these helpers.
		/// </summary>
		public static ImageContainer Images = new ImageContainer();

		#region Enums...

		//this enum defines where the Text gets aligned inside...
		public enum TextAlignment
		{
			/// <summary>
			/// Member names matter here: DrawText picks the vertical alignment from the Top or
			/// Bottom prefix of ToString() and the horizontal alignment from the Left or Right
			/// suffix, so renaming a member changes where text lands. The values run row by row,
			/// three per row, top to bottom.
			/// </summary>
			TopLeft = 0,
			TopCenter = 1,
			TopRight = 2,
			MiddleLeft = 3,
			MiddleCenter = 4,
			MiddleRight = 5,
			BottomLeft = 6,
			BottomCenter = 7,
			BottomRight = 8,
		}

		// this enum defines how you would like the gradient to look...
		public enum GradientDirection
		{
			/// <summary>
			/// Vertical and Horizontal run from color1 at the top or left to color2 at the bottom
			/// or right, and the Flip variants write the same ramp in reverse pixel order. The
			/// gradient methods test Vertical, VerticalFlip and Horizontal explicitly and send
			/// every other value, HorizontalFlip included, to the reversed horizontal branch.
			/// </summary>
			Vertical = 0,
			Horizontal = 1,
			VerticalFlip = 2,
			HorizontalFlip = 3,
		}

		#endregion

		/// <summary>
		/// Builds a strip bitmap holding a color ramp and wraps it in a TextureBrush. Vertical
		/// directions make a strip one pixel wide and horizontal directions make it one pixel high,
		/// and the brush tiles the strip across whatever is filled. The strip is sized by gRect,
		/// while the ramp length and its first pixel come from rect, so pixels are written from
		/// rect.Y or rect.X onward. Every caller in this file passes the same origin-0 rectangle
		/// for both. The caller owns the returned brush and must dispose it.
		/// </summary>
		public static TextureBrush GetGradientTextureBrush(GradientDirection direction, Color color1, Color color2, Rectangle rect, Rectangle gRect)
		{
			Bitmap b;
			double dR, dG, dB;
			int r, g, bb;
			Color color;
			if (direction == GradientDirection.Vertical)
			{
				// For each channel, dR is the number of pixels per one-step change in that
				// channel. Example: Height 50, color1.R 200 and color2.R 250 give dR 1.0, so row i
				// gets R = 200 + i. When both colors share a channel value, the divisor is an
				// integer zero and the double division gives infinity. Then i divided by infinity
				// is 0, and that channel keeps color1's value on every row.
				dR = ((double)rect.Height 
					/ (color2.R - color1.R));
				dG = ((double)rect.Height 
					/ (color2.G - color1.G));
				dB = ((double)rect.Height 
					/ (color2.B - color1.B));

				// The strip is one column wide, and the TextureBrush repeats that column across
				// the whole filled width.
				b = new Bitmap(1, gRect.Height);
				for (int i = 0; i < rect.Height; i++)
				{
					// The cast truncates toward zero, and Min and Max clamp the channel to 0..255
					// before Color.FromArgb, which rejects values outside that range. When color2
					// is darker, d is negative and the channel falls row by row. For R going from
					// 250 to 200 over 25 rows, dR is -0.5 and row 10 gets 250 - 20 = 230.
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					// The rect.Y offset makes the ramp start at the rect's top inside the strip.
					// For the origin-0 rectangles used in this file, row i is simply pixel i.
					b.SetPixel(0, i + rect.Y, color);
				}
			}
			else if (direction == GradientDirection.VerticalFlip)
			{
				// The flipped ramp uses the same per-channel step as the plain vertical one. Only
				// the pixel each value lands on differs.
				dR = ((double)rect.Height 
					/ (color2.R - color1.R));
				dG = ((double)rect.Height 
					/ (color2.G - color1.G));
				dB = ((double)rect.Height 
					/ (color2.B - color1.B));

				b = new Bitmap(1, gRect.Height);
				for (int i = 0; i < rect.Height; i++)
				{
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					// This writes the ramp bottom-up: i = 0 lands on the last row, so color1 ends
					// at the bottom and color2 at the top. With Height 50 and rect.Y 0, step 0
					// goes to row 49 and step 49 to row 0.
					b.SetPixel(0, rect.Height - 1 - i + rect.Y, color);
				}
			}
			else if (direction == GradientDirection.Horizontal)
			{
				// Horizontal ramps step across rect.Width instead of Height. Equal channel values
				// again give an infinite step and a constant channel.
				dR = ((double)rect.Width 
					/ (color2.R - color1.R));
				dG = ((double)rect.Width 
					/ (color2.G - color1.G));
				dB = ((double)rect.Width 
					/ (color2.B - color1.B));

				// The horizontal strip is one row high and as wide as gRect. The brush repeats
				// that row down the filled area.
				b = new Bitmap(gRect.Width, 1);
				for (int i = 0; i < rect.Width; i++)
				{
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					// The rect.X offset places the ramp's first column at the rect's left edge
					// inside the strip.
					b.SetPixel(i + rect.X, 0, color);
				}
			}
			else
			{
				// This branch serves HorizontalFlip and any direction value not matched above. It
				// uses the same step computation as Horizontal.
				dR = ((double)rect.Width 
					/ (color2.R - color1.R));
				dG = ((double)rect.Width
					/ (color2.G - color1.G));
				dB = ((double)rect.Width 
					/ (color2.B - color1.B));

				b = new Bitmap(gRect.Width, 1);
				for (int i = 0; i < rect.Width; i++)
				{
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					// Right-to-left write: step 0 goes to the last column, so color1 ends at the
					// right edge. With Width 100 and rect.X 0, step 0 lands on column 99.
					b.SetPixel(rect.Width - 1 - i + rect.X, 0, color);
				}
			}
			// The brush is made from the strip before the strip is disposed. Callers fill with the
			// brush and then dispose it themselves.
			TextureBrush brush = new TextureBrush(b);
			b.Dispose();
			return brush;
		}

		/// <summary>
		/// Lightens a color by adding a fixed share of full intensity to each channel, not a share
		/// of the distance to white. A percentage of 25 adds 63.75 to R, G and B, caps each at 255
		/// and truncates. Example: (100, 200, 240) becomes (163, 255, 255). The three-argument
		/// FromArgb returns an opaque color, so the source alpha is not carried over.
		/// </summary>
		public static Color GetLighterShade(Color sourceColor, int percentage)
		{
			double value = percentage/100.0;
			Color Result;
			Result = Color.FromArgb(
				(int)Math.Min(255,sourceColor.R + 255 * value),
				(int)Math.Min(255,sourceColor.G + 255 * value),
				(int)Math.Min(255,sourceColor.B + 255 * value));
			return Result;
		}

		/// <summary>
		/// Uses the same ramp arithmetic as GetGradientTextureBrush, but returns the bitmap itself
		/// instead of a brush, and the caller owns and disposes it. The strip is sized by rect
		/// alone, 1 by rect.Height for vertical directions and rect.Width by 1 for horizontal ones,
		/// and it is written from pixel 0 whatever rect's position is.
		/// </summary>
		public static Bitmap GetGradientBitmap(GradientDirection direction, Color color1, Color color2, Rectangle rect)
		{
			Bitmap b;
			double dR, dG, dB;
			int r, g, bb;
			Color color;
			if (direction == GradientDirection.Vertical)
			{
				// As in the brush version, d is pixels per one-step change of a channel. A zero
				// colour difference gives infinity and a constant channel, and a zero rect height
				// gives no loop passes at all.
				dR = ((double)rect.Height / (color2.R - color1.R));
				dG = ((double)rect.Height / (color2.G - color1.G));
				dB = ((double)rect.Height / (color2.B - color1.B));

				b = new Bitmap(1, rect.Height);
				for (int i = 0; i < rect.Height; i++)
				{
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					// Pixels are written from row 0 here, unlike the brush version, which offsets
					// by rect.Y.
					b.SetPixel(0, i, color);
				}
			}
			else if (direction == GradientDirection.VerticalFlip)
			{
				dR = ((double)rect.Height / (color2.R - color1.R));
				dG = ((double)rect.Height / (color2.G - color1.G));
				dB = ((double)rect.Height / (color2.B - color1.B));

				b = new Bitmap(1, rect.Height);
				for (int i = 0; i < rect.Height; i++)
				{
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					// This bottom-up write puts color1 on the last row of the returned strip.
					b.SetPixel(0, rect.Height - 1 - i, color);
				}
			}
			else if (direction == GradientDirection.Horizontal)
			{
				dR = ((double)rect.Width / (color2.R - color1.R));
				dG = ((double)rect.Width / (color2.G - color1.G));
				dB = ((double)rect.Width / (color2.B - color1.B));

				// The width comes from rect directly, so a zero-width rect fails in the Bitmap
				// constructor before any pixel is set.
				b = new Bitmap(rect.Width, 1);
				for (int i = 0; i < rect.Width; i++)
				{
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					b.SetPixel(i, 0, color);
				}
			}
			else
			{
				dR = ((double)rect.Width / (color2.R - color1.R));
				dG = ((double)rect.Width / (color2.G - color1.G));
				dB = ((double)rect.Width / (color2.B - color1.B));

				b = new Bitmap(rect.Width, 1);
				for (int i = 0; i < rect.Width; i++)
				{
					r = Math.Max(Math.Min(color1.R + 
						(int)(i / dR), 255), 0);
					g = Math.Max(Math.Min(color1.G + 
						(int)(i / dG), 255), 0);
					bb = Math.Max(Math.Min(color1.B + 
						(int)(i / dB), 255), 0);
					color = Color.FromArgb(r, g, bb);
					// This right-to-left write puts color1 in the last column. It is reached by
					// HorizontalFlip and by any unmatched direction.
					b.SetPixel(rect.Width - 1 - i, 0, color);
				}
			}
			return b;
		}

		/// <summary>
		/// Draws a rounded panel from four corner circles, four straight border lines and a filled
		/// octagon. Each corner circle is filled and outlined. The lines run along the edges
		/// between the circles, and the octagon passes through points just inside the edges. The
		/// octagon is filled last, so it paints over the panel's middle and the inner parts of the
		/// circle outlines. Only the outer arcs and edge lines remain as the border. The pen is
		/// created and disposed here, and the fill brush stays owned by the caller.
		/// </summary>
		public static void DrawRoundedRectangle(Graphics g, Brush fillBrush, 
			Color borderColor, Color fillColorNotUsed, Rectangle rect, int radius)
		{
			// On any platform other than Windows CE, a radius of exactly 5 is widened to 7. Every
			// caller in this file passes 5. Other radii are used as given.
			if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
			{
				if (radius == 5)
					radius = 7;
			}

			// The octagon's vertices run clockwise from the top edge. Each sits where a corner arc
			// meets a straight edge, with the top and left vertices moved in by one pixel.
			// Example, radius 7 on (0, 0, 100, 50): (7,1), (93,1), (100,7), (100,43), (93,50),
			// (7,50), (1,43), (1,7).
			Point[] center = new Point[8];
			center[0].X = rect.Left + radius;
			center[0].Y = rect.Top + 1;
			center[1].X = rect.Right - radius;
			center[1].Y = rect.Top + 1;
			center[2].X = rect.Right;
			center[2].Y = rect.Top + radius;
			center[3].X = rect.Right;
			center[3].Y = rect.Bottom - radius;
			center[4].X = rect.Right - radius;
			center[4].Y = rect.Bottom;
			center[5].X = rect.Left + radius;
			center[5].Y = rect.Bottom;
			center[6].X = rect.Left + 1;
			center[6].Y = rect.Bottom - radius;
			center[7].X = rect.Left + 1;
			center[7].Y = rect.Top + radius;

			// The corner circles are 2 * radius across, one anchored in each corner of rect, and
			// the straight lines join their tangent points. For radius 7 on a 100 by 50 rect, the
			// top line runs from x 7 to 93.
			Pen borderPen = new Pen(borderColor, 1);
			g.FillEllipse(fillBrush, rect.Left, rect.Top, radius * 2, radius * 2);
			g.DrawEllipse(borderPen, rect.Left, rect.Top, radius * 2, radius * 2);
			g.DrawLine(borderPen, rect.Left + radius, rect.Top, 
				rect.Right - radius, rect.Top);
			g.FillEllipse(fillBrush, rect.Right - radius * 2, rect.Top, 
				radius * 2, radius * 2);
			g.DrawEllipse(borderPen, rect.Right - radius * 2, rect.Top, 
				radius * 2, radius * 2);
			g.DrawLine(borderPen, rect.Right, rect.Top + radius, 
				rect.Right, rect.Bottom - (radius));
			g.FillEllipse(fillBrush, rect.Right - radius * 2, rect.Bottom - radius * 2, 
				radius * 2, radius * 2);
			g.DrawEllipse(borderPen, rect.Right - radius * 2, rect.Bottom - radius * 2, 
				radius * 2, radius * 2);
			g.DrawLine(borderPen, rect.Right - radius, rect.Bottom, 
				rect.Left + radius, rect.Bottom);
			g.FillEllipse(fillBrush, rect.Left, rect.Bottom - radius * 2, 
				radius * 2, radius * 2);
			g.DrawEllipse(borderPen, rect.Left, rect.Bottom - radius * 2, 
				radius * 2, radius * 2);
			g.DrawLine(borderPen, rect.Left, rect.Bottom - radius, 
				rect.Left, rect.Top + radius);
			// The octagon is filled after the circles and lines so that it covers the inner halves
			// of each corner outline. Filling it earlier would leave whole circles visible inside
			// the panel.
			g.FillPolygon(fillBrush, center);
			borderPen.Dispose();
		}

		/// <summary>
		/// Draws unformatted text with its top-left corner at (X, Y). The brush exists only for
		/// this call and is disposed before returning.
		/// </summary>
		public static void DrawText(Graphics g, string textCaption, 
			Font textFont, Color textColor, int X, int Y)
		{
			SolidBrush textbrush = new SolidBrush(textColor);
			g.DrawString(textCaption, textFont, textbrush, X, Y);
			textbrush.Dispose();
		}

		/// <summary>
		/// Draws text inside textRect with one of the nine alignments. Normally a single DrawString
		/// with a StringFormat does the work. When the language option is Simplified or Traditional
		/// and the caption has any character with a code of 128 or more, the text is drawn one
		/// character at a time instead. ASCII goes in textFont and all other characters in
		/// CVM.CodePage.ChineseFont, along the rect's top edge, with the horizontal start worked
		/// out from the summed character widths.
		/// </summary>
		public static void DrawText(Graphics g, string textCaption, 
			Font textFont, Color textColor, Rectangle textRect, 
			TextAlignment textAlignment)
		{
			RectangleF textRectF = textRect;
			StringFormat textFormat = new StringFormat();
			// Alignment comes from the enum member's name. MiddleRight, for example, starts with
			// neither Top nor Bottom, so it is centered vertically, and it ends with Right, so it
			// aligns Far horizontally.
			if (textAlignment.ToString().StartsWith("Top"))
			{
				textFormat.LineAlignment = StringAlignment.Near;
			}
			else if (textAlignment.ToString().StartsWith("Bottom"))
			{
				textFormat.LineAlignment = StringAlignment.Far;
			}
			else
			{
				textFormat.LineAlignment = StringAlignment.Center;
			}
			if (textAlignment.ToString().EndsWith("Left"))
			{
				textFormat.Alignment = StringAlignment.Near;
			}
			else if (textAlignment.ToString().EndsWith("Right"))
			{
				textFormat.Alignment = StringAlignment.Far;
			}
			else
			{
				textFormat.Alignment = StringAlignment.Center;
			}

			// NoClip lets glyphs that overflow textRect still be drawn instead of being cut off at
			// its edge.
			textFormat.FormatFlags = StringFormatFlags.NoClip;

			SolidBrush textbrush = new SolidBrush(textColor);

			bool bIsChineseText = false;
			float nWidthOfStringInPixels = 0;

			// Only the two Chinese language settings measure characters one by one. For any other
			// language, bIsChineseText stays false and the plain DrawString path below is taken,
			// even for non-ASCII text.
			switch (CVM.Options.Language)
			{
				case LanguageType.Simplified:
				case LanguageType.Traditional:
					char[] strings = textCaption.ToCharArray();
					foreach (char theChar in strings)
					{
						// Codes below 128 are measured in the caller's font and all others in the
						// Chinese font, matching how each is drawn later. The sum is the whole
						// caption's width as the per-character path will draw it.
						if (Convert.ToInt32(theChar) < 128)
						{
							nWidthOfStringInPixels += g.MeasureString(theChar.ToString(), textFont).Width;
						}
						else
						{
							bIsChineseText = true;
							nWidthOfStringInPixels += g.MeasureString(theChar.ToString(), CVM.CodePage.ChineseFont).Width;
						}
					}
					break;
			}

			if (!bIsChineseText)
			{
				// This plain path keeps both alignments from textFormat and lets the library lay
				// out and wrap the text within the rect.
				g.DrawString(textCaption, textFont, textbrush, textRectF, textFormat);

			}
			else
			{
				// The mixed-font path ignores LineAlignment and always draws at textRectF.Y, so
				// Middle and Bottom alignments behave like Top here.
				float nX = textRectF.X;
				// Convert.ToInt32 rounds the spare width to whole pixels. When less than one pixel
				// is spare, the text starts at the left edge whatever alignment was asked for.
				int nDiffWidthInPixels = Convert.ToInt32(textRectF.Width - nWidthOfStringInPixels);
				
				if (nDiffWidthInPixels < 1)
				{
					nX = textRectF.X;
				}
				else if (textFormat.Alignment == StringAlignment.Near)
				{
					nX = textRectF.X;
				}
				else if (textFormat.Alignment == StringAlignment.Center)
				{
					// Example: with rect X 10, width 100 and measured text 60, Center starts at 10
					// + 20 = 30, and Far starts at 10 + 40 = 50.
					nX = textRectF.X + ((textRectF.Width - nWidthOfStringInPixels)/2);
				}
				else if (textFormat.Alignment == StringAlignment.Far)
				{
					nX = textRectF.X + (textRectF.Width - nWidthOfStringInPixels);
				}

				// This running total of character widths only grows. Once a character would bring
				// it to the rect width or beyond, that character and every later one are skipped,
				// which cuts overlong text on the right.
				float nTotalLineWidthOfCJKChars = 0f;
				char[] strings = textCaption.ToCharArray();
				foreach (char theChar in strings)
				{
					if (Convert.ToInt32(theChar) < 128)
					{
						// Each ASCII character is measured and drawn on its own in the caller's
						// font. The pen position then moves right by that character's measured
						// width.
						SizeF amount = g.MeasureString(theChar.ToString(), textFont);
						nTotalLineWidthOfCJKChars += amount.Width;
						if (nTotalLineWidthOfCJKChars < textRectF.Width)
						{
							g.DrawString(theChar.ToString(), textFont, textbrush, nX, textRectF.Y);
							nX += amount.Width;

						}
					}
					else
					{
						// Characters of code 128 or more are measured and drawn in the Chinese
						// font, so their widths here match the totals summed above.
						SizeF amount = g.MeasureString(theChar.ToString(), CVM.CodePage.ChineseFont);
						nTotalLineWidthOfCJKChars += amount.Width;

						if (nTotalLineWidthOfCJKChars < textRectF.Width)
						{
                            g.DrawString(theChar.ToString(), CVM.CodePage.ChineseFont, textbrush, nX, textRectF.Y);
							nX += amount.Width;
						}
					}
				}
			}

			// A single brush serves both drawing paths and is disposed once here.
			textbrush.Dispose();
		}

		/// <summary>
		/// Draws a caption on a filled box sized to the text rather than to the passed rect. Only
		/// the rect's X and Y are kept, and X is treated as the box's horizontal center. Example:
		/// text 100 pixels wide at X 300 gives a box from X 230 that is 140 wide, with 20 pixels of
		/// padding on each side. The height becomes the measured text height, 4 less when the
		/// status-box font size option is above 16.
		/// </summary>
		public static void DrawTextWithBackGroundColor(Graphics g, string textCaption, 
			Font textFont, Color textColor, Color textBackColor, 
			Rectangle textRect, 
			TextAlignment textAlignment)
		{
			SizeF textSize = g.MeasureString(textCaption, textFont);
			// Integer division halves the rounded width, so an odd width such as 101 moves the box
			// 70 pixels left while making it 141 wide.
			textRect.X -= Convert.ToInt32(textSize.Width)/2+20;
			textRect.Width = Convert.ToInt32(textSize.Width)+40;
			textRect.Height = Convert.ToInt32(textSize.Height);
			if (CVM.Options.FontSizeForStatusBox > 16)
			{
				textRect.Height -= 4;
			}

			
			// The float copy is taken after the size changes, so the text is laid out in the same
			// box that gets filled.
			RectangleF textRectF = textRect;
			StringFormat textFormat = new StringFormat();
			if (textAlignment.ToString().StartsWith("Top"))
			{
				textFormat.LineAlignment = StringAlignment.Near;
			}
			else if (textAlignment.ToString().StartsWith("Bottom"))
			{
				textFormat.LineAlignment = StringAlignment.Far;
			}
			else
			{
				textFormat.LineAlignment = StringAlignment.Center;
			}
			if (textAlignment.ToString().EndsWith("Left"))
			{
				textFormat.Alignment = StringAlignment.Near;
			}
			else if (textAlignment.ToString().EndsWith("Right"))
			{
				textFormat.Alignment = StringAlignment.Far;
			}
			else
			{
				textFormat.Alignment = StringAlignment.Center;
			}

			// The background is filled first so the caption drawn next sits on top of it.
			SolidBrush textbrush2 = new SolidBrush(textBackColor);
            g.FillRectangle(textbrush2, textRect);

			textFormat.FormatFlags = StringFormatFlags.NoClip;

			SolidBrush textbrush = new SolidBrush(textColor);
			g.DrawString(textCaption, textFont, textbrush, textRectF, textFormat);
			textbrush.Dispose();
		}

		/// <summary>
		/// Repaints the bottom-right timer quadrant of an order's status box. It uses the rectangle
		/// and fill color that DrawClassicOrder or DrawCrunchedOrders stored on the index entry, so
		/// it can run between full redraws. A message and colors are worked out from the order
		/// status, the time passed in timeNow, and the warning and target options. It then paints a
		/// warning box whose text shows only while bFlash is true, or it repaints the normal
		/// background and text when overrideFlash or bFlash is true.
		/// </summary>
		public static void DrawClassicElapsedTime(
			Graphics g,
			Font font,
			indexEntryStruct Index,
			bool bFlash,
			bool overrideFlash,
			DateTime timeNow)
		{
			// Nothing is drawn for an empty slot with OrderPos -1. It is also skipped before the
			// status box has been laid out, while the stored rectangle is still the default empty
			// one.
			if (Index.OrderPos > -1)
			{
				if (Index.StatusBoxElapsedTimeRectangle != new Rectangle())
				{
					// Continued pages show Next and Continued captions instead of a timer, so
					// their quadrant is left alone.
					if (!Index.Continued)
					{
						TimeSpan TS = new TimeSpan();
						string message = "0:00";
						Color borderColor = Index.StatusBoxFillColor;
						Color fillColor = Index.StatusBoxFillColor;
						bool bUseWarningColors = false;
						DateTime now = timeNow;
						Rectangle warningRect = new Rectangle(Index.StatusBoxElapsedTimeRectangle.X, Index.StatusBoxElapsedTimeRectangle.Y,
																Index.StatusBoxElapsedTimeRectangle.Width, Index.StatusBoxElapsedTimeRectangle.Height);
						// This is one pixel inside the quadrant on every side. The flat-style
						// repaint uses this inset box, while the warning box uses the full
						// quadrant.
						Rectangle innerWarningRect = new Rectangle(warningRect.X + 1,
															warningRect.Y + 1,
															warningRect.Width - 2,
															warningRect.Height - 2);
						// The text area is 5 pixels narrower than the quadrant, so right-aligned
						// time text stops 5 pixels short of the box's right edge.
						Rectangle elapsedTimeRect = new Rectangle(Index.StatusBoxElapsedTimeRectangle.X, Index.StatusBoxElapsedTimeRectangle.Y,
															Index.StatusBoxElapsedTimeRectangle.Width - 5, Index.StatusBoxElapsedTimeRectangle.Height);
						if (CVM.Options.StatusBoxQuad4 == enumStatusBoxTimeType.TimeElapsed)
						{
							// In count-up mode the time shown grows from a start point: the
							// order's start, its completion, or the span up to its bump.
							if (!CVM.Options.Countdown)
							{
								switch (CVM.Orders[Index.OrderPos].OrderStatus)
								{
									// Started orders are timed from LocalTimeStarted only when
									// StartTimeAtFirstItem is set. Otherwise the message stays
									// 0:00 with no warning colors. The format is whole minutes, a
									// colon, and two-digit seconds, so 125 s reads 2:05 and 3725 s
									// reads 62:05.
									case ordStatus.Started:
										if (CVM.Options.StartTimeAtFirstItem)
										{
											TS = now.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
											message = ((int)TS.TotalMinutes).ToString() + ":" + TS.Seconds.ToString().PadLeft(2, '0');
											// Thresholds are in seconds and trigger only when
											// passed by more than one second. A threshold of 0
											// turns its check off.
											if (CVM.Options.WarningTime > 0 && TS.TotalSeconds > CVM.Options.WarningTime + 1)
											{
												bUseWarningColors = true;
												borderColor = CVM.Options.Color_StatusBoxWarningBorder;
												fillColor = CVM.Options.Color_StatusBoxWarningFill;
											}
											// When both thresholds are passed, the exceeded colors
											// replace the warning colors.
											if (CVM.Options.TargetTime > 0 && TS.TotalSeconds > CVM.Options.TargetTime + 1)
											{
												bUseWarningColors = true;
												borderColor = CVM.Options.Color_StatusBoxExceededBorder;
												fillColor = CVM.Options.Color_StatusBoxExceededFill;
											}
											// If the warning threshold is the larger one, the
											// warning colors are applied again and win. Example:
											// Warning 300, Target 600 and 650 s elapsed shows
											// exceeded colors, while Warning 600, Target 300 and
											// 650 s shows warning colors.
											if (CVM.Options.WarningTime > CVM.Options.TargetTime)
											{
												if (CVM.Options.WarningTime > 0 && TS.TotalSeconds > CVM.Options.WarningTime + 1)
												{
													bUseWarningColors = true;
													borderColor = CVM.Options.Color_StatusBoxWarningBorder;
													fillColor = CVM.Options.Color_StatusBoxWarningFill;
												}
											}
										}
										break;
									// These statuses are timed from the start, or from
									// LocalTimeCompleted when StartTimeAtFirstItem is off. The
									// same warning and exceeded rules as for Started apply.
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
										if (CVM.Options.StartTimeAtFirstItem)
										{
											TS = now.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
										}
										else
										{
											TS = now.Subtract(CVM.Orders[Index.OrderPos].LocalTimeCompleted);
										}
										message = ((int)TS.TotalMinutes).ToString() + ":" + TS.Seconds.ToString().PadLeft(2, '0');
										if (CVM.Options.WarningTime > 0 && TS.TotalSeconds > CVM.Options.WarningTime + 1)
										{
											bUseWarningColors = true;
											borderColor = CVM.Options.Color_StatusBoxWarningBorder;
											fillColor = CVM.Options.Color_StatusBoxWarningFill;
										}
										if (CVM.Options.TargetTime > 0 && TS.TotalSeconds > CVM.Options.TargetTime + 1)
										{
											bUseWarningColors = true;
											borderColor = CVM.Options.Color_StatusBoxExceededBorder;
											fillColor = CVM.Options.Color_StatusBoxExceededFill;
										}
										if (CVM.Options.WarningTime > CVM.Options.TargetTime)
										{
											if (CVM.Options.WarningTime > 0 && TS.TotalSeconds > CVM.Options.WarningTime + 1)
											{
												bUseWarningColors = true;
												borderColor = CVM.Options.Color_StatusBoxWarningBorder;
												fillColor = CVM.Options.Color_StatusBoxWarningFill;
											}
										}
										break;
									// Bumped orders freeze at the bump time, measured from the
									// start or from completion, and never get warning colors.
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										if (CVM.Options.StartTimeAtFirstItem)
										{
											TS = CVM.Orders[Index.OrderPos].LocalTimeBumped.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
										}
										else
										{
											TS = CVM.Orders[Index.OrderPos].LocalTimeBumped.Subtract(CVM.Orders[Index.OrderPos].LocalTimeCompleted);
										}
										message = ((int)TS.TotalMinutes).ToString() + ":" + TS.Seconds.ToString().PadLeft(2, '0');
										break;
								}
							}
							else
							{
								// In countdown mode the time shown runs toward a deadline instead
								// of up from a start.
								switch (CVM.Orders[Index.OrderPos].OrderStatus)
								{
									// Started orders show 0:00, and TS stays zero.
									case ordStatus.Started:
										message = "0:00";
										break;
									case ordStatus.Complete:
									case ordStatus.Finalized:
									case ordStatus.Parked:
										// The deadline is the completion time plus the order's
										// longest item cook time in minutes. TS is the time left
										// and goes negative once the deadline has passed.
										DateTime CompletedPlusRemainingMinutes = CVM.Orders[Index.OrderPos].LocalTimeCompleted;
										CompletedPlusRemainingMinutes = CompletedPlusRemainingMinutes.AddMinutes(CVM.Orders[Index.OrderPos].LongestItemCookTime);
										TS = CompletedPlusRemainingMinutes.Subtract(now);
										// Minus signs are trimmed, so an overdue order shows how
										// far over it is without a sign. The minutes part
										// truncates toward zero, so 30 s overdue (TotalMinutes
										// -0.5) reads 0:30, and 90 s overdue reads 1:30.
										message = (((int)(TS.TotalMinutes)).ToString().TrimStart('-') + ":" + TS.Seconds.ToString().TrimStart('-').PadLeft(2, '0'));
										// The warning starts once the time left drops below
										// WarningPercent of the cook time. Example: a 10-minute
										// cook with WarningPercent 20 warns under 120 s left.
										// Negative time left is also below the threshold, so an
										// overdue order keeps warning colors unless the exceeded
										// check below replaces them.
										if (TS.TotalSeconds < CVM.Orders[Index.OrderPos].LongestItemCookTime * 60 * ((double)CVM.Options.WarningPercent / 100))
										{
											bUseWarningColors = true;
											borderColor = CVM.Options.Color_StatusBoxWarningBorder;
											fillColor = CVM.Options.Color_StatusBoxWarningFill;
										}
										// By default, exceeded starts as soon as the deadline
										// passes. With Custom.NorveNor it starts only after
										// running over by TargetPercent of the cook time; for
										// example, a 10 minute cook at 50% turns exceeded past
										// -300 s.
										if (!Custom.NorveNor)
										{
											if (TS.TotalSeconds < 0)
											{ // overdue condition
												bUseWarningColors = true;
												borderColor = CVM.Options.Color_StatusBoxExceededBorder;
												fillColor = CVM.Options.Color_StatusBoxExceededFill;
											}
										}
										else if (TS.TotalSeconds < CVM.Orders[Index.OrderPos].LongestItemCookTime * 60 * ((double)CVM.Options.TargetPercent / 100) * -1)
										{
											bUseWarningColors = true;
											borderColor = CVM.Options.Color_StatusBoxExceededBorder;
											fillColor = CVM.Options.Color_StatusBoxExceededFill;
										}
										break;
									// Bumped orders show the frozen count-up span from the start
									// or from completion, not a countdown.
									case ordStatus.Bumped:
									case ordStatus.BumpedParked:
									case ordStatus.BumpedCancelled:
										if (CVM.Options.StartTimeAtFirstItem)
										{
											TS = CVM.Orders[Index.OrderPos].LocalTimeBumped.Subtract(CVM.Orders[Index.OrderPos].LocalTimeStarted);
										}
										else
										{
											TS = CVM.Orders[Index.OrderPos].LocalTimeBumped.Subtract(CVM.Orders[Index.OrderPos].LocalTimeCompleted);
										}
										message = ((int)TS.TotalMinutes).ToString() + ":" + TS.Seconds.ToString().PadLeft(2, '0');
										break;
								}
							}
						}
						else if (CVM.Options.StatusBoxQuad4 == enumStatusBoxTimeType.TimeReceived)
						{
							// Received mode shows the clock time of LocalTimeCompleted, such as
							// 2:05PM, and never uses warning colors. TS stays zero, so the xx:xx
							// check below cannot fire.
							bUseWarningColors = false;
							message = CVM.Orders[Index.OrderPos].LocalTimeCompleted.ToString("h:mmtt");
						}
						// Any span over 6000 s (100 minutes) is shown as xx:xx. The colors already
						// chosen stay as they are.
						if (TS.TotalSeconds > 6000)
						{
							message = "xx:xx";
						}
						// Recall entries use the status-box fill for both colors, and
						// bUseWarningColors is left unchanged. A recall past a threshold therefore
						// still takes the flashing path, but drawn in the normal fill.
						if (Index.Type == OrderType.Recall)
						{
							borderColor = Index.StatusBoxFillColor;
							fillColor = Index.StatusBoxFillColor;
						}
						if (bUseWarningColors)
						{
							// In the warning path the whole quadrant is repainted in warning
							// colors on every call. The text appears only on calls where bFlash is
							// true, so alternating bFlash makes the time blink.
							DrawRoundedRectangle(g, new SolidBrush(fillColor), borderColor, fillColor, warningRect, 5);
							if (bFlash)
							{
								DrawText(g, message, font, CVM.Options.Color_StatusBoxText, elapsedTimeRect, TextAlignment.MiddleRight);
							}
						}
						else
						{
							// In the normal path, the background and text are redrawn only when
							// forced by overrideFlash, as both order-drawing methods do, or on a
							// flash tick.
							if (overrideFlash || bFlash)
							{
								if (CVM.Options.DrawStyle == drawStyle.Flat)
								{
									DrawRoundedRectangle(g, new SolidBrush(fillColor), borderColor, fillColor, innerWarningRect, 5);
								}
								else
								{
									// The gradient repaint draws the whole status box's gradient
									// into an offscreen bitmap at 0,0. It then copies only the
									// quadrant's part, found by subtracting the box origin, so the
									// patch lines up with the gradient painted behind it. The
									// entry's StatusBoxRectangle gives the box size and origin.
									Bitmap warningBitmap = new Bitmap(Index.StatusBoxRectangle.Width + 1, Index.StatusBoxRectangle.Height + 1);
									Rectangle bitMapRectangle = new Rectangle(0, 0, Index.StatusBoxRectangle.Width, Index.StatusBoxRectangle.Height);
									Graphics bitMapGraphics = Graphics.FromImage(warningBitmap);
									Color tempColor = Color.FromArgb(15, 15, 15);
									bitMapGraphics.Clear(tempColor);
									// The gradient runs from the fill lightened by 25% at the top
									// to the fill itself at the bottom. This matches the status
									// box drawn by the order methods.
									Color tempColor2 = GetLighterShade(fillColor, 25);
									TextureBrush statusBoxBrush = GetGradientTextureBrush(GradientDirection.Vertical,
										tempColor2, fillColor, bitMapRectangle, bitMapRectangle);
									bitMapGraphics.FillRectangle(statusBoxBrush, bitMapRectangle);
									Rectangle tempRectangle2 = new Rectangle(elapsedTimeRect.X - Index.StatusBoxRectangle.X, elapsedTimeRect.Y - Index.StatusBoxRectangle.Y,
										elapsedTimeRect.Width, elapsedTimeRect.Height);
									g.DrawImage(warningBitmap, elapsedTimeRect, tempRectangle2, GraphicsUnit.Pixel);
									statusBoxBrush.Dispose();
									bitMapGraphics.Dispose();
									warningBitmap.Dispose();
								}
								// Cancelled orders show the order caption in place of the time.
								switch (CVM.Orders[Index.OrderPos].OrderStatus)
								{
									case ordStatus.Cancelled:
									case ordStatus.BumpedCancelled:
										message = CVM.Options.Caption_Order;
										break;
								}
								DrawText(g, message, font, CVM.Options.Color_StatusBoxText, elapsedTimeRect, TextAlignment.MiddleRight);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Paints an X across an order panel in the cancelled fill color, made of two 5-pixel-wide
		/// parallelograms. Each runs from one corner of an inset rectangle to the opposite corner.
		/// The inset is 10 pixels on every side. When a status box rectangle is given, 60 more
		/// pixels of height are left out for it, at the top or bottom as StatusBoxAtTop says.
		/// sbRect is only compared with the empty rectangle, and its position is not used.
		/// </summary>
		public static void DrawBigRedX(Graphics g, Rectangle rect, Rectangle sbRect)
		{
			Rectangle raRectangle;
			if (sbRect == new Rectangle())
			{
				raRectangle = new Rectangle(rect.X + 10, rect.Y + 10, rect.Width - 20, rect.Height - 20);
			}
			else
			{
				if (CVM.Options.StatusBoxAtTop)
				{
					// With the box at the top, the X starts 60 pixels below the panel top and ends
					// 10 above its bottom. The 70-pixel height cut covers both margins.
					raRectangle = new Rectangle(rect.X + 10, (rect.Y + 10) + 50, rect.Width - 20, rect.Height - 70);
				}
				else
				{
					raRectangle = new Rectangle(rect.X + 10, rect.Y + 10, rect.Width - 20, rect.Height - 70);
				}
			}
			// The first stroke runs top-left to bottom-right and is 5 pixels wide along the top
			// and bottom edges.
			Point[] points = new Point[4];
			points[0] = new Point(raRectangle.X, raRectangle.Y);
			points[1] = new Point(raRectangle.X + 5, raRectangle.Y);
			points[2] = new Point(raRectangle.Right, raRectangle.Bottom);
			points[3] = new Point(raRectangle.Right - 5, raRectangle.Bottom);
			g.FillPolygon(new SolidBrush(CVM.Options.Color_StatusBoxCancelledFill), points);

			// The second stroke mirrors the first, running top-right to bottom-left.
			points[0] = new Point(raRectangle.Right - 5, raRectangle.Y);
			points[1] = new Point(raRectangle.Right, raRectangle.Y);
			points[2] = new Point(raRectangle.X + 5, raRectangle.Bottom);
			points[3] = new Point(raRectangle.X, raRectangle.Bottom);
			g.FillPolygon(new SolidBrush(CVM.Options.Color_StatusBoxCancelledFill), points);
		}

		/// <summary>
		/// Draws one page of an order into rectBounds. It draws the panel, the header rows on the
		/// first page, the item and modifier rows from Index.StartItem to Index.EndItem, the
		/// remarks at the bottom on the last page, and a 50-pixel status box at the top or bottom.
		/// Index is passed by ref because the status box fill color and rectangles are written back
		/// to it for later DrawClassicElapsedTime calls. Rows are one "888" text height tall and
		/// stack downward from just inside the panel.
		/// </summary>
		public static void DrawClassicOrder(
			Graphics g,
			Font m_ItemFont,
			Font m_ItemFontStrikeout,
			Font m_MessageFont,
			ref indexEntryStruct Index,
			Rectangle rectBounds,
			Color ScreenBackColor,
			Color PanelBorderColor,
			Color PanelFillColor,
			bool bFlash,
			DateTime timeNow)
		{
			int position = Index.OrderPos;
			if (position > -1)
			{
				// The height of "888" sets every row's height, and its width sets the quantity
				// column. That column is therefore sized to three digits of the item font.
				SizeF temp = g.MeasureString("888", m_ItemFont);
				int height = (int)temp.Height;
				bool ItemStrikeout = false;
				// Selected orders use the highlight colors for the whole panel outline and fill.
				if (!CVM.Orders[position].OrderSelected)
				{
					DrawRoundedRectangle(g, new SolidBrush(PanelFillColor), PanelBorderColor,
											PanelFillColor, rectBounds, 5);
				}
				else
				{
					DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_OrderHighlightFill), CVM.Options.Color_OrderHighlightBorder,
											CVM.Options.Color_OrderHighlightFill, rectBounds, 5);
				}
				// Status box colors are chosen by a cascade in which later steps overwrite earlier
				// ones. It starts from the defaults and the expo ready color. Preview and Recall
				// stop there. Other types go on to the color-by option, expo not-ready, fired, and
				// finally cancelled or parked, which beat all the rest.
				Color StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
				Color StatusBoxFill = CVM.Options.Color_StatusBoxFill;
				switch (CVM.Options.Prod_Function)
				{
					case enumProdFunction.Expo_1:
					case enumProdFunction.MgrExpo_1:
					case enumProdFunction.Expo_2:
					case enumProdFunction.MgrExpo_2:
					case enumProdFunction.Expo_3:
					case enumProdFunction.MgrExpo_3:
						StatusBoxFill = CVM.Options.Color_Expo_OrderReady;
						break;
				}
				switch (Index.Type)
				{
					case OrderType.Preview:
						StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
						StatusBoxFill = CVM.Options.Color_StatusBoxPreview;
						break;
					case OrderType.Recall:
						StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
						StatusBoxFill = CVM.Options.Color_StatusBoxRecall;
						break;
					default:
						if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.TerminalNumber)
						{
							// The workstation number picks an entry of StatusBoxColorByWS, so "03"
							// gives index 2. Numbers that do not parse fall back to 1 through the
							// empty catch, and zero or negative numbers also become 1.
							int nWSNumber = 1;
							try
							{
								nWSNumber = Convert.ToInt32(CVM.Orders[position].WSNumber);
								if (nWSNumber < 1)
								{
									nWSNumber = 1;
								}
							}
							catch { }
							StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
							StatusBoxFill = CVM.Options.StatusBoxColorByWS[nWSNumber - 1];
						}
						else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.OrderType)
						{
							// The first configured text that equals the trimmed server, revenue or
							// mode name gives the fill. If nothing matches, the fill chosen
							// earlier stays.
							string strServerName = CVM.Orders[position].ServerName.Trim();
							string strRevenueName = CVM.Orders[position].RevenueName.Trim();
							string strModeName = CVM.Orders[position].ModeName.Trim();
							for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
							{
								if (strServerName == CVM.Options.StatusBoxColorByText_String[nInnerIndex] ||
									strRevenueName == CVM.Options.StatusBoxColorByText_String[nInnerIndex] ||
									strModeName == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
								{
									StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
									StatusBoxFill = CVM.Options.StatusBoxColorByText_Color[nInnerIndex];
									break;
								}
							}
						}
						else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.Course)
						{
							StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
							// The fill comes from the order's lowest course number among its
							// formatted items.
							int CourseNumber = CVM.Orders[position].GetLowestCourseNumber_InFormattedItems;
							StatusBoxFill = CVM.Orders[position].GetCourseColor(CourseNumber);
						}
						switch (CVM.Options.Prod_Function)
						{
							case enumProdFunction.Expo_1:
							case enumProdFunction.MgrExpo_1:
							case enumProdFunction.Expo_2:
							case enumProdFunction.MgrExpo_2:
							case enumProdFunction.Expo_3:
							case enumProdFunction.MgrExpo_3:
								// With CONSTANT.EXPO_UPDATE_STATUSBOX_WITH_COOKSTATUS_COLOR set,
								// expo stations show the not-ready color until every item is
								// bumped.
								if (CONSTANT.EXPO_UPDATE_STATUSBOX_WITH_COOKSTATUS_COLOR)
								{
									if (!CVM.Orders[position].AllItemsBumped)
									{
										StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
										StatusBoxFill = CVM.Options.Color_Expo_OrderNotReady;
									}
								}
								break;
							case enumProdFunction.Prep_1:
							case enumProdFunction.Prep_2:
							case enumProdFunction.Prep_3:
								break;
						}
						// Fired orders take the expo fired color on expo stations and when the
						// function is NotUsed, and the prep fired color on prep stations.
						if (CVM.Orders[position].OrderCookStatus == ordCookStatus.Fired)
						{
							StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
							switch (CVM.Options.Prod_Function)
							{
								case enumProdFunction.Expo_1:
								case enumProdFunction.MgrExpo_1:
								case enumProdFunction.Expo_2:
								case enumProdFunction.MgrExpo_2:
								case enumProdFunction.Expo_3:
								case enumProdFunction.MgrExpo_3:
									StatusBoxFill = CVM.Options.Color_Expo_OrderFired;
									break;
								case enumProdFunction.Prep_1:
								case enumProdFunction.Prep_2:
								case enumProdFunction.Prep_3:
									StatusBoxFill = CVM.Options.Color_Prep_OrderFired;
									break;
								case enumProdFunction.NotUsed:
									StatusBoxFill = CVM.Options.Color_Expo_OrderFired;
									break;
							}
						}
						// Cancelled and parked are checked last, so their colors override every
						// earlier choice, but only for entries that are neither Preview nor
						// Recall.
						if (CVM.Orders[position].OrderStatus == ordStatus.Cancelled)
						{
							StatusBoxBorder = CVM.Options.Color_StatusBoxCancelledBorder;
							StatusBoxFill = CVM.Options.Color_StatusBoxCancelledFill;
						}
						else if (CVM.Orders[position].OrderStatus == ordStatus.Parked)
						{
							StatusBoxBorder = CVM.Options.Color_ParkBorder;
							StatusBoxFill = CVM.Options.Color_ParkFill;
						}
						break;
				}
				// The row rectangle sits one pixel inside the panel and is one text line tall. It
				// moves down by height after each row is drawn.
				Rectangle dataRect = new Rectangle(rectBounds.X + 1, rectBounds.Y + 1, rectBounds.Width - 2,
								(int)(temp.Height));
				// A top status box runs from rectBounds.Y + 2 to Y + 52, so the rows start 53
				// pixels below Y, just under it.
				if (CVM.Options.StatusBoxAtTop) dataRect.Y += 53;
				Color tempColor = new Color();
				string tempString = ""; ;

				#region Draw Break In Text, Server Name, Revenue Name, Mode Name, Customer Name, Remarks
				// Header rows are drawn only on an order's first page. A continued page that
				// starts at a later item goes straight to the items.
				if (Index.StartItem == 0)
				{
					if (CVM.Orders[position].BreakIn)
					{
						
						// A background box is drawn only when its border or fill differs from the
						// panel fill. A row set to the panel color is drawn as plain text.
						if (CVM.Options.Color_BreakInBorder != PanelFillColor ||
							 CVM.Options.Color_BreakInFill != PanelFillColor)
						{
							DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_BreakInFill), CVM.Options.Color_BreakInBorder,
								CVM.Options.Color_BreakInFill, dataRect, 5);
						}
						DrawText(g, CVM.Options.Caption_BreakIn.Trim(), m_ItemFont, CVM.Options.Color_BreakInText, dataRect, TextAlignment.TopCenter);
						dataRect.Y += height;
					}

					if (CVM.Options.ShowServerName)
					{
						if (CVM.Options.Color_ServerNameBorder != PanelFillColor ||
							 CVM.Options.Color_ServerNameFill != PanelFillColor)
						{
							DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ServerNameFill), CVM.Options.Color_ServerNameBorder,
								CVM.Options.Color_ServerNameFill, dataRect, 5);
						}
						tempColor = CVM.Options.Color_ServerNameText;
						tempString = CVM.Orders[position].ServerName.Trim();
						// When matching is on, the server name takes the color-by-text color
						// configured for the same string, lightened by 25%. The first match wins,
						// and with no match the text keeps Color_ServerNameText.
						if (CVM.Options.MatchServerTextColor)
						{
							for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
							{
								if (tempString == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
								{
									tempColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[nInnerIndex], 25);
									break;
								}
							}
						}
						DrawText(g, tempString, m_ItemFont, tempColor, dataRect, TextAlignment.TopCenter);
						dataRect.Y += height;
					}
					
					if (CVM.Options.ShowRevenueName)
					{
						if (CVM.Options.Color_RevenueNameBorder != PanelFillColor ||
							 CVM.Options.Color_RevenueNameFill != PanelFillColor)
						{
							DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RevenueNameFill), CVM.Options.Color_RevenueNameBorder,
								CVM.Options.Color_RevenueNameFill, dataRect, 5);
						}
						tempColor = CVM.Options.Color_RevenueNameText;
						tempString = CVM.Orders[position].RevenueName.Trim();
						// Revenue names use the same matching rule against the color-by-text list,
						// with their own on and off option.
						if (CVM.Options.MatchRevenueTextColor)
						{
							for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
							{
								if (tempString == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
								{
									tempColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[nInnerIndex], 25);
									break;
								}
							}
						}
						DrawText(g, tempString, m_ItemFont, tempColor, dataRect, TextAlignment.TopCenter);
						dataRect.Y += height;
					}
					
					if (CVM.Options.ShowModeName)
					{
						if (CVM.Options.Color_ModeNameBorder != PanelFillColor ||
							 CVM.Options.Color_ModeNameFill != PanelFillColor)
						{
							DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ModeNameFill), CVM.Options.Color_ModeNameBorder,
								CVM.Options.Color_ModeNameFill, dataRect, 5);
						}
						tempColor = CVM.Options.Color_ModeNameText;
						tempString = CVM.Orders[position].ModeName.Trim();
						// Mode names use the same matching rule as server and revenue names.
						if (CVM.Options.MatchModeTextColor)
						{
							for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
							{
								if (tempString == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
								{
									tempColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[nInnerIndex], 25);
									break;
								}
							}
						}
						DrawText(g, tempString, m_ItemFont, tempColor, dataRect, TextAlignment.TopCenter);
						dataRect.Y += height;
					}

					// The customer name has no color matching and always uses its own text color.
					if (CVM.Options.ShowCustomerName)
					{
						if (CVM.Options.Color_CustomerNameBorder != PanelFillColor ||
							 CVM.Options.Color_CustomerNameFill != PanelFillColor)
						{
							DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_CustomerNameFill), CVM.Options.Color_CustomerNameBorder,
								CVM.Options.Color_CustomerNameFill, dataRect, 5);
						}
						DrawText(g, CVM.Orders[position].Customer_Name.Trim(), m_ItemFont, CVM.Options.Color_CustomerNameText,
							dataRect, TextAlignment.TopCenter);
						dataRect.Y += height;
					}

					// Remarks show when enabled, and always for training-mode orders. Here they go
					// at the top unless set to go at the bottom, and each non-empty remark gets
					// its own row.
					if (CVM.Options.ShowRemark || CVM.Orders[position].TrainingMode)
					{
						if (!CVM.Options.ShowRemarkAtBottom)
						{
							if (CVM.Orders[position].Remark1 != "")
							{
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
										CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
											CVM.Options.Color_RemarkFill, dataRect, 5);
								}
								DrawText(g, CVM.Orders[position].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText,
										dataRect, TextAlignment.TopCenter);
								dataRect.Y += height;
							}
							if (CVM.Orders[position].Remark2 != "")
							{
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
										CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
											CVM.Options.Color_RemarkFill, dataRect, 5);
								}
								DrawText(g, CVM.Orders[position].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText,
										dataRect, TextAlignment.TopCenter);
								dataRect.Y += height;
							}
							if (CVM.Orders[position].Remark3 != "")
							{
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
										CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
											CVM.Options.Color_RemarkFill, dataRect, 5);
								}
								DrawText(g, CVM.Orders[position].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText,
										dataRect, TextAlignment.TopCenter);
								dataRect.Y += height;
							}
						}
					}		
				}
				#endregion

				#region Calculate Item Rectangles
				// Main items put the quantity in a column as wide as "888" plus 2, with the text
				// starting 5 pixels past it. Modifiers shift both columns 5 pixels right to indent
				// them under their item. Example, with "888" 30 wide and row X 1: item quantity
				// spans 1..33 and item text starts at 36, while modifier quantity starts at 6 and
				// modifier text at 41.
				Rectangle itemQtyRect = new Rectangle(dataRect.X, dataRect.Y,
												(int)(temp.Width) + 2, dataRect.Height);
				Rectangle itemTextRect = new Rectangle(dataRect.X + (int)(temp.Width) + 5, dataRect.Y,
												dataRect.Width - (int)(temp.Width) - 5, dataRect.Height);
				Rectangle modQtyRect = new Rectangle(dataRect.X + 5, dataRect.Y, (int)(temp.Width) + 2,
												dataRect.Height);
				Rectangle modTextRect = new Rectangle(dataRect.X + (int)(temp.Width) + 10, dataRect.Y, dataRect.Width - (int)(temp.Width) - 10,
												dataRect.Height);
				Color lineColor = Color.White;
				// These pens draw the borders around print-first and voided row groups and are
				// disposed after the loop.
				Pen printPen = new Pen(CVM.Options.Color_PrintFirstBorder, 1);
				Pen voidPen = new Pen(CVM.Options.Color_VoidedBorder, 1);
				#endregion

				// Each row indexes the order's parallel item arrays, such as ItemSign, ItemText
				// and ItemQty. StartItem and EndItem are both inclusive.
				for (int currItem = Index.StartItem; currItem <= Index.EndItem; currItem++)
				{
					// Selected rows get the highlight fill first. The void and print-first fills
					// below repeat it for selected rows, so the highlight survives them.
					if (CVM.Orders[position].ItemSelected[currItem])
					{
						g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), dataRect);
					}

					#region Deal with voided modifiers
					// Voided rows, those whose sign is not Positive, are filled with the void
					// color and framed so that consecutive voided rows form one block. Side lines
					// are drawn on every such row.
					if (CVM.Orders[position].ItemSign[currItem] != itemSign.Positive)
					{
						if (CVM.Orders[position].ItemSelected[currItem])
						{
							g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), dataRect);
						}
						else
						{
							g.FillRectangle(new SolidBrush(CVM.Options.Color_VoidedFill), dataRect);
						}

						// On the page's first row, the block gets a top border in the void pen. On
						// later rows, a top line is drawn in the print-first pen whenever the row
						// above is not print-first.
						if (currItem == Index.StartItem)
						{
							g.DrawLine(voidPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
						}
						else if (currItem - 1 >= Index.StartItem & CVM.Orders[position].ItemPrintFirst[currItem - 1] == "0")
						{
							g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
						}
						g.DrawLine(voidPen, dataRect.X, dataRect.Y, dataRect.X, dataRect.Y + dataRect.Height - 1);
						g.DrawLine(voidPen, dataRect.X + dataRect.Width, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
						// The bottom border closes the block on the page's last row or when the
						// next row is Positive. The || short-circuits, so ItemSign[currItem + 1]
						// is not read on the last row.
						if (currItem == Index.EndItem ||
									CVM.Orders[position].ItemSign[currItem + 1] == itemSign.Positive)
						{
							g.DrawLine(voidPen, dataRect.X, dataRect.Y + dataRect.Height - 1, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
						}
					}
					#endregion

					#region Deal with PrintFirst modifiers
					// Print-first rows are grouped the same way by their "1" and "0" flags. Their
					// top line comes on the page's first row or after a "0" row, and their bottom
					// line on the last row or before a "0" row. This block runs after the void
					// block, so an unselected row that is both takes the print-first fill.
					if (CVM.Orders[position].ItemPrintFirst[currItem] == "1")
					{
						if (CVM.Orders[position].ItemSelected[currItem])
						{
							g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), dataRect);
						}
						else 
						{
							g.FillRectangle(new SolidBrush(CVM.Options.Color_PrintFirstFill), dataRect);
						}
						if (currItem == Index.StartItem)
						{
							g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
						}
						else if (currItem - 1 >= Index.StartItem && CVM.Orders[position].ItemPrintFirst[currItem - 1] == "0")
						{
							g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
						}
						g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X, dataRect.Y + dataRect.Height - 1);
						g.DrawLine(printPen, dataRect.X + dataRect.Width, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
						if (currItem == Index.EndItem ||
							 CVM.Orders[position].ItemPrintFirst[currItem + 1] == "0")
						{
							g.DrawLine(printPen, dataRect.X, dataRect.Y + dataRect.Height - 1, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
						}
					}
					#endregion

					// The base text color is the item's POS color passed through
					// TranslatePOSTextColor. Later rules may replace it.
					lineColor = CVM.Orders[position].ItemColor[currItem];
					lineColor = CVM.Options.TranslatePOSTextColor(lineColor);
					#region Output Item and its modifiers
					// Modifier and course rows use the indented columns.
					if (CVM.Orders[position].ItemType[currItem] == itemType.Modifier ||
							CVM.Orders[position].ItemType[currItem] == itemType.Course)
					{
						// A modifier quantity shows when ShowModQtyOf1 is set, the quantity is not
						// 1, the row is voided, or its text is Caption_With. Course rows never
						// show one.
						bool bShowModifierQty = CVM.Options.ShowModQtyOf1;
						if (Convert.ToDecimal(CVM.Orders[position].ItemQty[currItem]) != 1) bShowModifierQty = true;
						if (CVM.Orders[position].ItemSign[currItem] != itemSign.Positive) bShowModifierQty = true;
						if (CVM.Orders[position].ItemText[currItem] == CVM.Options.Caption_With) bShowModifierQty = true;
						if (CVM.Orders[position].ItemType[currItem] == itemType.Course) bShowModifierQty = false;
						if (bShowModifierQty)
						{
							string qtyString = CVM.Orders[position].ItemQty[currItem];
							// Leading zeros are trimmed, and voided rows get a minus sign, so a
							// voided "002" shows -2.
							tempString = qtyString.TrimStart(new char[] { '0' });
							if (CVM.Orders[position].ItemSign[currItem] != itemSign.Positive) tempString = "-" + tempString;
							DrawText(g, tempString, m_ItemFont, lineColor, modQtyRect, TextAlignment.TopRight);
						}
						if (CVM.Orders[position].ItemType[currItem] == itemType.Course)
						{
							// Course rows take their course color instead of the item color.
							lineColor = CVM.Orders[position].GetCourseColor(CVM.Orders[position].ItemCourseNumber[currItem]);

						}

						// With Custom.NorveNor on and no production function, fired or bumped rows
						// take the already-prepped color.
						if (Custom.NorveNor)
						{
							if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
							{
								switch (CVM.Orders[position].ItemCookStatus[currItem])
								{
									case itemCookStatus.Fired:
									case itemCookStatus.Bumped:
										lineColor = CVM.Options.Color_QTItemAlreadyPrepped;
										break;
									case itemCookStatus.Empty:
										break;
									case itemCookStatus.NotFired:
										break;
								}
							}
						}

						// ShowAltText swaps in the alternate text for display only. The
						// Caption_With test above still uses the main text.
						tempString = CVM.Orders[position].ItemText[currItem].Trim();
						if (CVM.Options.ShowAltText)
						{
							tempString = CVM.Orders[position].ItemTextAlt[currItem].Trim();
						}

						
						// ItemStrikeout holds the state of the last main item drawn, so modifiers
						// under a struck-out item are struck out too. On a page that starts with
						// modifiers it is still false, its starting value.
						if (CVM.Orders[position].ItemType[currItem] == itemType.Modifier && ItemStrikeout)
						{
							DrawText(g, tempString, m_ItemFontStrikeout, lineColor, modTextRect, TextAlignment.TopLeft);
						}
						else
						{
							DrawText(g, tempString, m_ItemFont, lineColor, modTextRect, TextAlignment.TopLeft);
						}
					}
					else
					{
						// Main item colors depend on the production function and on the item's
						// cook status.
						switch (CVM.Options.Prod_Function)
						{
							case enumProdFunction.Expo_1:
							case enumProdFunction.MgrExpo_1:
							case enumProdFunction.Expo_2:
							case enumProdFunction.MgrExpo_2:
							case enumProdFunction.Expo_3:
							case enumProdFunction.MgrExpo_3:
								// With CONSTANT.EXPO_UPDATE_ITEM_WITH_COOKSTATUS_COLOR set, expo
								// stations color items by cook status: not fired, fired, or bumped
								// and anything else. The custom flags, the alt-text check for that
								// POS type and Timing_Expo_ShowReadyItemsInMDColor can each put
								// back the item's own color. They restore the raw ItemColor, not
								// the translated one.
								if (CONSTANT.EXPO_UPDATE_ITEM_WITH_COOKSTATUS_COLOR)
								{
									switch (CVM.Orders[position].ItemCookStatus[currItem])
									{
										case itemCookStatus.NotFired:
											lineColor = CVM.Options.Color_Expo_NotFired;
											if (Custom.Custom_ExpoInitiallyShowItemsInProgrammedColor)
											{
												lineColor = CVM.Orders[position].ItemColor[currItem];
											}
											break;
										case itemCookStatus.Fired:
											lineColor = CVM.Options.Color_Expo_Fired;
											if (Custom.Custom_RalteLor)
											{
												lineColor = CVM.Orders[position].ItemColor[currItem];
											}
											break;
										case itemCookStatus.Bumped:
											lineColor = CVM.Options.Color_Expo_Bumped;
											break;
										default:
											lineColor = CVM.Options.Color_Expo_Bumped;
											break;
									}
									if (CVM.PosType == posType.MaitreD_2005)
									{
										// For that POS type, items whose main and alternate text
										// pass the main form's timing check keep their own color.
										if (CVM.CVMMainForm.Function_Timing_IsAltTextExpoOnly(CVM.Orders[position].ItemText[currItem], CVM.Orders[position].ItemTextAlt[currItem]))
										{
											lineColor = CVM.Orders[position].ItemColor[currItem];
										}
									}
									if (CVM.Options.Timing_Expo_ShowReadyItemsInMDColor)
									{
										lineColor = CVM.Orders[position].ItemColor[currItem];
									}
								}
								break;
							case enumProdFunction.NotUsed:
							case enumProdFunction.Prep_1:
							case enumProdFunction.Prep_2:
							case enumProdFunction.Prep_3:
								// Prep stations and NotUsed show fired items in the expo fired
								// color. Other statuses keep the translated item color.
								itemCookStatus cookStatus = CVM.Orders[position].ItemCookStatus[currItem];
								if (cookStatus == itemCookStatus.Fired)
								{
									lineColor = CVM.Options.Color_Expo_Fired;
								}
								if (Custom.NorveNor)
								{
									if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
									{
										switch (CVM.Orders[position].ItemCookStatus[currItem])
										{
											case itemCookStatus.Fired:
											case itemCookStatus.Bumped:
												lineColor = CVM.Options.Color_QTItemAlreadyPrepped;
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
						string qtyString = CVM.Orders[position].ItemQty[currItem];
						// Leading zeros are trimmed, so "001" shows 1, and voided items get a
						// leading minus.
						tempString = qtyString.TrimStart(new char[] { '0' });
						if (CVM.Orders[position].ItemSign[currItem] != itemSign.Positive)
						{ tempString = "-" + tempString; }
						// Rows whose text is Caption_CompletedLine show no quantity and are not
						// given a client list below.
						if (CVM.Orders[position].ItemText[currItem] == CVM.Options.Caption_CompletedLine)
						{ tempString = ""; }
						DrawText(g, tempString, m_ItemFont, lineColor, itemQtyRect, TextAlignment.TopRight);
						tempString = CVM.Orders[position].ItemText[currItem].Trim();
						if (CVM.Options.ShowAltText)
						{
							tempString = CVM.Orders[position].ItemTextAlt[currItem].Trim();
						}
						if (CVM.Options.ShowClientNumber)
						{
							if (CVM.Orders[position].ItemText[currItem] != CVM.Options.Caption_CompletedLine)
							{
								if (CVM.Orders[position].ItemClientNumber[currItem] > 0)
								{
									// The text returned by GetClientsForConsolidatedFormattedItem
									// is appended in parentheses when the item has a client number
									// above 0.
									tempString = tempString.Trim() + " (" + CVM.Orders[position].GetClientsForConsolidatedFormattedItem(currItem) + ")";
								}
							}
						}
						// Fired items are struck out when that option is on. The flag is kept for
						// the modifier rows that follow.
						if (CVM.Options.EnableStrikeoutOnFire &
							CVM.Orders[position].ItemCookStatus[currItem] == itemCookStatus.Fired)
						{
							ItemStrikeout = true;
							DrawText(g, tempString, m_ItemFontStrikeout, lineColor, itemTextRect, TextAlignment.TopLeft);
						}
						else
						{
							ItemStrikeout = false;
							DrawText(g, tempString, m_ItemFont, lineColor, itemTextRect, TextAlignment.TopLeft);
						}
					}
					#endregion
					// All five row rectangles move down together by one row height.
					dataRect.Y += height;
					itemQtyRect.Y += height;
					itemTextRect.Y += height;
					modQtyRect.Y += height;
					modTextRect.Y += height;
				}
				printPen.Dispose();
				voidPen.Dispose();

				// Bottom remarks appear only on the order's last page, when Index.Continued is
				// false, directly after the last item row.
				if (CVM.Options.ShowRemark || CVM.Orders[position].TrainingMode)
				{
					if (CVM.Options.ShowRemarkAtBottom)
					{
						if (!Index.Continued)
						{
							if (CVM.Orders[position].Remark1 != "")
							{
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
										CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
											CVM.Options.Color_RemarkFill, dataRect, 5);
								}
								DrawText(g, CVM.Orders[position].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText,
										dataRect, TextAlignment.TopCenter);
								dataRect.Y += height;
							}
							if (CVM.Orders[position].Remark2 != "")
							{
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
										CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
											CVM.Options.Color_RemarkFill, dataRect, 5);
								}
								DrawText(g, CVM.Orders[position].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText,
										dataRect, TextAlignment.TopCenter);
								dataRect.Y += height;
							}
							if (CVM.Orders[position].Remark3 != "")
							{
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
										CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
											CVM.Options.Color_RemarkFill, dataRect, 5);
								}
								DrawText(g, CVM.Orders[position].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText,
										dataRect, TextAlignment.TopCenter);
								dataRect.Y += height;
							}
						}
					}
				}
				#region Calculate and Draw the Status Box
				// The status box is 50 pixels high and 2 pixels inside the panel's sides. Its top
				// is 52 above the panel bottom, or 2 below the panel top when StatusBoxAtTop is
				// set.
				int statBoxTop = rectBounds.Bottom - 52;
				if (CVM.Options.StatusBoxAtTop) statBoxTop = rectBounds.Y + 2;

				Rectangle rect = new Rectangle(rectBounds.X + 2, statBoxTop, rectBounds.Width - 4, 50);
				// The cancel X, preview and recall images are drawn before the status box, so the
				// box is painted over any part that overlaps it.
				if (CVM.Orders[position].OrderStatus == ordStatus.Cancelled)
				{
					DrawBigRedX(g, rectBounds, rect);
				}
				if (Index.Type == OrderType.Preview)
				{
                    Images.DrawPreviewImage(g, rectBounds, rect);
				}
				if (Index.Type == OrderType.Recall)
				{
                    Images.DrawRecallImage(g, rectBounds, rect);
				}
				// This forces the shared DrawStyle option to Gradient. The comparison below
				// therefore takes the gradient branch, and DrawClassicElapsedTime, which reads the
				// same option, sees Gradient too.
				CVM.Options.DrawStyle = drawStyle.Gradient;
				if (CVM.Options.DrawStyle == drawStyle.Flat)
				{
					DrawRoundedRectangle(g, new SolidBrush(StatusBoxFill), StatusBoxBorder, StatusBoxFill, rect, 5);
				}
				else
				{
					// The offscreen box is one pixel larger than rect, so the right and bottom
					// border lines, drawn at the rect's width and height, fit inside it.
					Bitmap statusBoxBitmap = new Bitmap(rect.Width + 1, rect.Height + 1);
					Rectangle bitMapRectangle = new Rectangle(0, 0, rect.Width, rect.Height);
					Graphics bitMapGraphics = Graphics.FromImage(statusBoxBitmap);
					Color tempColor2 = Color.FromArgb(15, 15, 15);
					// SetColorKey later makes this clear color transparent, so the bitmap corners
					// outside the rounded shape show the panel underneath. A fill or border that
					// is exactly (15, 15, 15) would turn transparent as well.
					bitMapGraphics.Clear(tempColor2);
					// The gradient runs from the fill lightened by 25% at the top to the fill
					// itself at the bottom. For example, a fill of (0, 100, 0) starts at (63, 163,
					// 63).
					Color tempColor3 = GetLighterShade(StatusBoxFill, 25);
					TextureBrush statusBoxBrush = GetGradientTextureBrush(GradientDirection.Vertical,
						tempColor3, StatusBoxFill, bitMapRectangle, bitMapRectangle);
					DrawRoundedRectangle(bitMapGraphics, statusBoxBrush, StatusBoxBorder, StatusBoxFill, bitMapRectangle, 5);
					ImageAttributes imageAttribute = new ImageAttributes();
					imageAttribute.SetColorKey(tempColor2, tempColor2);
					Rectangle tempRectangle = new Rectangle(rect.X, rect.Y, statusBoxBitmap.Width, statusBoxBitmap.Height);
					g.DrawImage(statusBoxBitmap, tempRectangle, 0, 0, statusBoxBitmap.Width, statusBoxBitmap.Height, GraphicsUnit.Pixel, imageAttribute);
					statusBoxBrush.Dispose();
					bitMapGraphics.Dispose();
					statusBoxBitmap.Dispose();
				}

				// Example with rect width 200 and height 50: quadWidth is 96 and quadHeight 24.
				// Quads 1 and 2 share the top row, 192 wide, and differ only in left versus right
				// alignment. Quad 3 is the whole bottom row. Quad 4 starts at X + 100 and is
				// stretched to rect.Right, 100 wide, to hold the timer.
				int quad1X = rect.X + 4;
				int quad1Y = rect.Y + 2;
				int quadWidth = (rect.Width - 8) / 2;
				int quadHeight = (rect.Height - 2) / 2;
				Rectangle statusBoxQuad1 = new Rectangle(quad1X, quad1Y,
											quadWidth + quadWidth, quadHeight);
				Rectangle statusBoxQuad2 = new Rectangle(quad1X, quad1Y,
											quadWidth + quadWidth, quadHeight);
				Rectangle statusBoxQuad3 = new Rectangle(quad1X, quad1Y + quadHeight,
											quadWidth + quadWidth, quadHeight);
				Rectangle statusBoxQuad4 = new Rectangle(quad1X + quadWidth, quad1Y + quadHeight,
											quadWidth, quadHeight);
				statusBoxQuad4.Width = rect.Right - statusBoxQuad4.X;

				// These are written back through ref so DrawClassicElapsedTime can later repaint
				// the timer with the same fill and rectangle.
				Index.StatusBoxFillColor = StatusBoxFill;
				Index.StatusBoxElapsedTimeRectangle = new Rectangle(
														statusBoxQuad4.X, statusBoxQuad4.Y,
														statusBoxQuad4.Width, statusBoxQuad4.Height);
				Index.StatusBoxRectangle = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
				string message1 = GetStatusBoxText(CVM.Options.StatusBoxQuad1, position);
				string message2 = GetStatusBoxText(CVM.Options.StatusBoxQuad2, position);
				string message3 = GetStatusBoxText(CVM.Options.StatusBoxQuad3, position);
				string message4 = "0:00";
				// Cancelled orders replace quadrant 2's text with the cancelled caption, and
				// parked or bumped-parked orders replace it with the parked caption.
				if (CVM.Orders[position].OrderStatus == ordStatus.Cancelled)
				{
					message2 = CVM.Options.Caption_Cancelled;
					message4 = CVM.Options.Caption_Order;
				}
				if (CVM.Orders[position].OrderStatus == ordStatus.Parked || CVM.Orders[position].OrderStatus == ordStatus.BumpedParked)
				{
					message2 = CVM.Options.Caption_Parked;
				}
				// Pages that continue onto another page show the Next and Continued captions and
				// leave the lower row blank. DrawClassicElapsedTime also skips the timer for them.
				if (Index.Continued)
				{
					message1 = CVM.Options.Caption_Next;
					message2 = CVM.Options.Caption_Continued;
					message3 = "";
					message4 = "";
				}
				DrawText(g, message1, m_MessageFont, CVM.Options.Color_StatusBoxText, statusBoxQuad1, TextAlignment.MiddleLeft);
				DrawText(g, message2, m_MessageFont, CVM.Options.Color_StatusBoxText, statusBoxQuad2, TextAlignment.MiddleRight);
				DrawText(g, message3, m_MessageFont, CVM.Options.Color_StatusBoxText, statusBoxQuad3, TextAlignment.MiddleLeft);

				// Passing overrideFlash as true draws the time now whatever bFlash is, unless
				// warning colors apply, in which case the text follows bFlash.
				DrawClassicElapsedTime(g, m_MessageFont, Index, bFlash, true, timeNow);

				#endregion
			}
		}

		/// <summary>
		/// Returns the text for one status box quadrant, given the chosen data type and the order
		/// at nOrdPos. None and any unhandled type return an empty string.
		/// </summary>
		private static string GetStatusBoxText(enumStatusBoxDataType enumDataType, int nOrdPos)
		{
			string message = "";
			string temp;
			switch (enumDataType)
			{
				case enumStatusBoxDataType.WorkstationNumber:
					// Leading zeros are dropped from the workstation number, so "007" shows #7.
					// Orders whose RawDataType equals the literal compared below keep the zeros.
					message = CVM.Options.Caption_NumberSymbol + CVM.Orders[nOrdPos].WSNumber.TrimStart('0');
					if (CVM.Orders[nOrdPos].RawDataType == "SharpUP700")
					{
						message = CVM.Options.Caption_NumberSymbol + CVM.Orders[nOrdPos].WSNumber;
					}
					break;
				case enumStatusBoxDataType.OrderAmount:
					// Amounts appear only once the status is Complete or later in the declared
					// order of ordStatus.
					if (CVM.Orders[nOrdPos].OrderStatus >= ordStatus.Complete)
					{
						if (CVM.Options.ShowPaid)
						{
							if (CVM.Orders[nOrdPos].Paid)
							{
								message = CVM.Options.Caption_Paid;
							}
						}
						try
						{
							// OrderAmount is in cents: "1250" becomes 12.50 after the dollar
							// caption. If the amount does not parse, the catch leaves only the
							// paid caption or nothing. Trim drops the joining space when no paid
							// caption was set.
							temp = CVM.Options.Caption_DollarSymbol + (Convert.ToDouble(CVM.Orders[nOrdPos].OrderAmount) * 0.01).ToString("0.00");
							message = (message + " " + temp).Trim();
						}
						catch { }
					}
					break;
				case enumStatusBoxDataType.OrderNumber:
					message = CVM.Orders[nOrdPos].GetDisplayableOrderNumber.Trim();
					// Only the last DigitsOfOrderNumber characters are kept, so "123456" with 4
					// digits shows 3456. Shorter numbers are shown whole.
					if (message.Length > CVM.Options.DigitsOfOrderNumber)
					{
						message = message.Substring(message.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
					}
					break;
				case enumStatusBoxDataType.Server:
					message = CVM.Orders[nOrdPos].ServerName.Trim();
					break;
				case enumStatusBoxDataType.RevenueCenter:
					message = CVM.Orders[nOrdPos].RevenueName.Trim();
					break;
				case enumStatusBoxDataType.Mode:
					message = CVM.Orders[nOrdPos].ModeName.Trim();
					break;
				case enumStatusBoxDataType.CustomerCount:
					// The customer count is wrapped in # marks, for example #4#.
					message = "#" + CVM.Orders[nOrdPos].CustomerCount.ToString() + "#";
					break;
				case enumStatusBoxDataType.CustomerName:
					message = CVM.Orders[nOrdPos].Customer_Name.Trim();
					break;
				case enumStatusBoxDataType.None:
				default:
					message = "";
					break;
			}
			return message;
		}

        /// <summary>
        /// Draws every order in an IndexContainer in one pass, from rectangles laid out beforehand
        /// on each entry. It draws the panel, header rows by key, item rows starting at the entry's
        /// LineRect for StartItem, footer remarks, optional bump numbers and the status box. Item
        /// rows follow the same column, void, print-first and color rules as DrawClassicOrder.
        /// Unlike that method, it reads header, footer and status box rectangles from the entries,
        /// has no continued-page captions, and outlines the panel in the status box border color
        /// rather than PanelBorderColor.
        /// </summary>
        public static void DrawCrunchedOrders(
            Graphics g,
            Font m_ItemFont,
            Font m_ItemFontStrikeout,
            Font m_MessageFont,
            IndexContainer Index,
            Rectangle[] rectBounds,
            Color ScreenBackColor,
            Color PanelBorderColor,
            Color PanelFillColor,
            bool bFlash,
            DateTime timeNow)
        {
            // The row height and quantity column width come once from "888" and serve every order
            // in the pass.
            int position = 0;
            SizeF temp = g.MeasureString("888", m_ItemFont);
            int height = (int)temp.Height;
            bool ItemStrikeout = false;
            // Walks the entries from 0 through Index.Count inclusive and skips any entry whose
            // OrderPos is -1.
            for (int indexPos = 0; indexPos <= Index.Count; indexPos++)
            {
                position = Index.Entry[indexPos].OrderPos;
                if (position > -1)
                {
                    // Strikeout is reset for each order, so it does not carry over from the last
                    // item of the previous order.
                    ItemStrikeout = false;
                    if (!CVM.Orders[position].OrderSelected)
                    {
                        DrawRoundedRectangle(g, new SolidBrush(PanelFillColor), CVM.Options.Color_StatusBoxBorder,
                            PanelFillColor, Index.Entry[indexPos].OrderBoxRectangle, 5);
                    }
                    else
                    {
                        DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_OrderHighlightFill), CVM.Options.Color_StatusBoxBorder,
                                                 CVM.Options.Color_OrderHighlightFill, Index.Entry[indexPos].OrderBoxRectangle, 5);
                    }
                    // This is the same color cascade as in DrawClassicOrder, with later steps
                    // overwriting earlier ones and cancelled and parked applied last.
                    Color StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                    Color StatusBoxFill = CVM.Options.Color_StatusBoxFill;
                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            StatusBoxFill = CVM.Options.Color_Expo_OrderReady;
                            break;
                    }
                    switch (Index.Entry[indexPos].Type)
                    {
                        case OrderType.Preview:
                            StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                            StatusBoxFill = CVM.Options.Color_StatusBoxPreview;
                            break;
                        case OrderType.Recall:
                            StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                            StatusBoxFill = CVM.Options.Color_StatusBoxRecall;
                            break;
                        default:
                            if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.TerminalNumber)
                            {
                                int nWSNumber = 1;
                                try
                                {
                                    nWSNumber = Convert.ToInt32(CVM.Orders[position].WSNumber);
                                    if (nWSNumber < 1)
                                    {
                                        nWSNumber = 1;
                                    }
                                }
                                catch { }
                                StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                                StatusBoxFill = CVM.Options.StatusBoxColorByWS[nWSNumber - 1];
                            }
                            else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.OrderType)
                            {
                                string strServerName = CVM.Orders[position].ServerName.Trim();
                                string strRevenueName = CVM.Orders[position].RevenueName.Trim();
                                string strModeName = CVM.Orders[position].ModeName.Trim();
                                for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
                                {
                                    if (strServerName == CVM.Options.StatusBoxColorByText_String[nInnerIndex] ||
                                        strRevenueName == CVM.Options.StatusBoxColorByText_String[nInnerIndex] ||
                                        strModeName == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
                                    {
                                        StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                                        StatusBoxFill = CVM.Options.StatusBoxColorByText_Color[nInnerIndex];
                                        break;
                                    }
                                }
                            }
                            else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.Course)
                            {
                                StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                                int CourseNumber = CVM.Orders[position].GetLowestCourseNumber_InFormattedItems;
                                StatusBoxFill = CVM.Orders[position].GetCourseColor(CourseNumber);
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
                                        if (!CVM.Orders[position].AllItemsBumped)
                                        {
                                            StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                                            StatusBoxFill = CVM.Options.Color_Expo_OrderNotReady;
                                        }
                                    }
                                    break;
                                case enumProdFunction.Prep_1:
                                case enumProdFunction.Prep_2:
                                case enumProdFunction.Prep_3:
                                    break;
                            }
                            if (CVM.Orders[position].OrderCookStatus == ordCookStatus.Fired)
                            {
                                StatusBoxBorder = CVM.Options.Color_StatusBoxBorder;
                                switch (CVM.Options.Prod_Function)
                                {
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_3:
                                        StatusBoxFill = CVM.Options.Color_Expo_OrderFired;
                                        break;
                                    case enumProdFunction.Prep_1:
                                    case enumProdFunction.Prep_2:
                                    case enumProdFunction.Prep_3:
                                        StatusBoxFill = CVM.Options.Color_Prep_OrderFired;
                                        break;
                                    case enumProdFunction.NotUsed:
                                        StatusBoxFill = CVM.Options.Color_Expo_OrderFired;
                                        break;
                                }
                            }
                            if (CVM.Orders[position].OrderStatus == ordStatus.Cancelled)
                            {
                                StatusBoxBorder = CVM.Options.Color_StatusBoxCancelledBorder;
                                StatusBoxFill = CVM.Options.Color_StatusBoxCancelledFill;
                            }
                            else if (CVM.Orders[position].OrderStatus == ordStatus.Parked)
                            {
                                StatusBoxBorder = CVM.Options.Color_ParkBorder;
                                StatusBoxFill = CVM.Options.Color_ParkFill;
                            }
                            break;
                    }

				#region Output Header
					// Header slots are numbered from 1 to HeaderCount. Each slot's string key
					// chooses what is drawn in its precomputed HeaderRect, and unknown keys draw
					// nothing.
					int currItem = 1;
					Color tempColor = new Color();
					string tempString = ""; ;
					for (; currItem <= Index.Entry[indexPos].HeaderCount; currItem++ )
					{
						switch (Index.Entry[indexPos].HeaderItem[currItem])
						{
							case "BreakIn":
								if (CVM.Options.Color_BreakInBorder != PanelFillColor ||
									 CVM.Options.Color_BreakInFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_BreakInFill), CVM.Options.Color_BreakInBorder,
										CVM.Options.Color_BreakInFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								DrawText(g, CVM.Options.Caption_BreakIn.Trim(), m_ItemFont, CVM.Options.Color_BreakInText, 
									Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
							case "Server":
								if (CVM.Options.Color_ServerNameBorder != PanelFillColor ||
									 CVM.Options.Color_ServerNameFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ServerNameFill), CVM.Options.Color_ServerNameBorder,
										CVM.Options.Color_ServerNameFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								tempColor = CVM.Options.Color_ServerNameText;
								tempString = CVM.Orders[position].ServerName.Trim();
								if (CVM.Options.MatchServerTextColor)
								{
									for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
									{
										if (tempString == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
										{
											tempColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[nInnerIndex], 25);
											break;
										}
									}
								}
								DrawText(g, tempString, m_ItemFont, tempColor, Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
							case "Revenue":
								if (CVM.Options.Color_RevenueNameBorder != PanelFillColor ||
									 CVM.Options.Color_RevenueNameFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RevenueNameFill), CVM.Options.Color_RevenueNameBorder,
										CVM.Options.Color_RevenueNameFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								tempColor = CVM.Options.Color_RevenueNameText;
								tempString = CVM.Orders[position].RevenueName.Trim();
								if (CVM.Options.MatchRevenueTextColor)
								{
									for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
									{
										if (tempString == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
										{
											tempColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[nInnerIndex], 25);
											break;
										}
									}
								}
								DrawText(g, tempString, m_ItemFont, tempColor, Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
							case "Mode":
								if (CVM.Options.Color_ModeNameBorder != PanelFillColor ||
									 CVM.Options.Color_ModeNameFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ModeNameFill), CVM.Options.Color_ModeNameBorder,
										CVM.Options.Color_ModeNameFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								tempColor = CVM.Options.Color_ModeNameText;
								tempString = CVM.Orders[position].ModeName.Trim();
								if (CVM.Options.MatchModeTextColor)
								{
									for (int nInnerIndex = 0; nInnerIndex < CVM.Options.StatusBoxColorByText_String.Length; nInnerIndex++)
									{
										if (tempString == CVM.Options.StatusBoxColorByText_String[nInnerIndex])
										{
											tempColor = GetLighterShade(CVM.Options.StatusBoxColorByText_Color[nInnerIndex], 25);
											break;
										}
									}
								}
								DrawText(g, tempString, m_ItemFont, tempColor, Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
							case "CustName":
								if (CVM.Options.Color_CustomerNameBorder != PanelFillColor ||
									 CVM.Options.Color_CustomerNameFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_CustomerNameFill), CVM.Options.Color_CustomerNameBorder,
										CVM.Options.Color_CustomerNameFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								DrawText(g, CVM.Orders[position].Customer_Name.Trim(), m_ItemFont, CVM.Options.Color_CustomerNameText, 
									Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
							case "Remark1":
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
									 CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
										CVM.Options.Color_RemarkFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								DrawText(g, CVM.Orders[position].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, 
									Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
							case "Remark2":
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
									 CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
										CVM.Options.Color_RemarkFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								DrawText(g, CVM.Orders[position].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, 
									Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
							case "Remark3":
								if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
									 CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
										CVM.Options.Color_RemarkFill, Index.Entry[indexPos].HeaderRect[currItem], 5);
								}
								DrawText(g, CVM.Orders[position].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, 
									Index.Entry[indexPos].HeaderRect[currItem], TextAlignment.TopCenter);
								break;
						}
					}
				#endregion

				#region Output Lines

					// Rows start at the entry's LineRect for StartItem and then step down by the
					// shared height. Later LineRect entries are not read.
					Rectangle dataRect = new Rectangle();
					dataRect.X = Index.Entry[indexPos].LineRect[Index.Entry[indexPos].StartItem].X;
					dataRect.Y = Index.Entry[indexPos].LineRect[Index.Entry[indexPos].StartItem].Y;
					dataRect.Width = Index.Entry[indexPos].LineRect[Index.Entry[indexPos].StartItem].Width;
					dataRect.Height = height;

					#region Calculate Item Rectangles
					Rectangle itemQtyRect = new Rectangle(dataRect.X, dataRect.Y,
													(int)(temp.Width) + 2, dataRect.Height);
					Rectangle itemTextRect = new Rectangle(dataRect.X + (int)(temp.Width) + 5, dataRect.Y,
													dataRect.Width - (int)(temp.Width) - 5, dataRect.Height);
					Rectangle modQtyRect = new Rectangle(dataRect.X + 5, dataRect.Y, (int)(temp.Width) + 2,
													dataRect.Height);
					Rectangle modTextRect = new Rectangle(dataRect.X + (int)(temp.Width) + 10, dataRect.Y, dataRect.Width - (int)(temp.Width) - 10,
													dataRect.Height);
					Color lineColor = Color.White;
					Pen printPen = new Pen(CVM.Options.Color_PrintFirstBorder, 1);
					Pen voidPen = new Pen(CVM.Options.Color_VoidedBorder, 1);
					#endregion

					// Rows are drawn the same way as in DrawClassicOrder. The loop uses currItem2
					// because currItem is reused for the header and footer slots.
					for (int currItem2 = Index.Entry[indexPos].StartItem; currItem2 <= Index.Entry[indexPos].EndItem; currItem2++)
					{
						if (CVM.Orders[position].ItemSelected[currItem2])
						{
							g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), dataRect);
						}
						
						#region Deal with voided modifiers
						if (CVM.Orders[position].ItemSign[currItem2] != itemSign.Positive)
						{
							if (CVM.Orders[position].ItemSelected[currItem2])
							{
								g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), dataRect);
							}
							else
							{
								g.FillRectangle(new SolidBrush(CVM.Options.Color_VoidedFill), dataRect);
							}

							if (currItem2 == Index.Entry[indexPos].StartItem)
							{
								g.DrawLine(voidPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
							}
							else if (currItem2 - 1 >= Index.Entry[indexPos].StartItem & CVM.Orders[position].ItemPrintFirst[currItem2 - 1] == "0")
							{
								g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
							}
							g.DrawLine(voidPen, dataRect.X, dataRect.Y, dataRect.X, dataRect.Y + dataRect.Height - 1);
							g.DrawLine(voidPen, dataRect.X + dataRect.Width, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
							if (currItem2 == Index.Entry[indexPos].EndItem ||
										CVM.Orders[position].ItemSign[currItem2 + 1] == itemSign.Positive)
							{
								g.DrawLine(voidPen, dataRect.X, dataRect.Y + dataRect.Height - 1, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
							}
						}
						#endregion

						#region Deal with PrintFirst modifiers
						if (CVM.Orders[position].ItemPrintFirst[currItem2] == "1")
						{
							if (CVM.Orders[position].ItemSelected[currItem2])
							{
								g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), dataRect);
							}
							else
							{
								g.FillRectangle(new SolidBrush(CVM.Options.Color_PrintFirstFill), dataRect);
							}
							if (currItem2 == Index.Entry[indexPos].StartItem)
							{
								g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
							}
							else if (currItem2 - 1 >= Index.Entry[indexPos].StartItem && CVM.Orders[position].ItemPrintFirst[currItem2 - 1] == "0")
							{
								g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y);
							}
							g.DrawLine(printPen, dataRect.X, dataRect.Y, dataRect.X, dataRect.Y + dataRect.Height - 1);
							g.DrawLine(printPen, dataRect.X + dataRect.Width, dataRect.Y, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
							if (currItem2 == Index.Entry[indexPos].EndItem ||
								 CVM.Orders[position].ItemPrintFirst[currItem2 + 1] == "0")
							{
								g.DrawLine(printPen, dataRect.X, dataRect.Y + dataRect.Height - 1, dataRect.X + dataRect.Width, dataRect.Y + dataRect.Height - 1);
							}
						}
						#endregion

						lineColor = CVM.Orders[position].ItemColor[currItem2];
						lineColor = CVM.Options.TranslatePOSTextColor(lineColor);
						#region Output Item and its modifiers
						if (CVM.Orders[position].ItemType[currItem2] == itemType.Modifier ||
								CVM.Orders[position].ItemType[currItem2] == itemType.Course)
						{
							bool bShowModifierQty = CVM.Options.ShowModQtyOf1;
							if (Convert.ToDecimal(CVM.Orders[position].ItemQty[currItem2]) != 1) bShowModifierQty = true;
							if (CVM.Orders[position].ItemSign[currItem2] != itemSign.Positive) bShowModifierQty = true;
							if (CVM.Orders[position].ItemText[currItem2] == CVM.Options.Caption_With) bShowModifierQty = true;
							if (CVM.Orders[position].ItemType[currItem2] == itemType.Course) bShowModifierQty = false;
							if (bShowModifierQty)
							{
								string qtyString = CVM.Orders[position].ItemQty[currItem2];
								tempString = qtyString.TrimStart(new char[] { '0' });
								if (CVM.Orders[position].ItemSign[currItem2] != itemSign.Positive) tempString = "-" + tempString;
								DrawText(g, tempString, m_ItemFont, lineColor, modQtyRect, TextAlignment.TopRight);
							}
							if (CVM.Orders[position].ItemType[currItem2] == itemType.Course)
							{
								lineColor = CVM.Orders[position].GetCourseColor(CVM.Orders[position].ItemCourseNumber[currItem2]);

							}

							if (Custom.NorveNor)
							{
								if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
								{
									switch (CVM.Orders[position].ItemCookStatus[currItem2])
									{
										case itemCookStatus.Fired:
										case itemCookStatus.Bumped:
											lineColor = CVM.Options.Color_QTItemAlreadyPrepped;
											break;
										case itemCookStatus.Empty:
											break;
										case itemCookStatus.NotFired:
											break;
									}
								}
							}

							tempString = CVM.Orders[position].ItemText[currItem2].Trim();
							if (CVM.Options.ShowAltText)
							{
								tempString = CVM.Orders[position].ItemTextAlt[currItem2].Trim();
							}
							
							// ItemStrikeout carries over from the last main item drawn within this
							// order.
							if (CVM.Orders[position].ItemType[currItem2] == itemType.Modifier && ItemStrikeout)
							{
								DrawText(g, tempString, m_ItemFontStrikeout, lineColor, modTextRect, TextAlignment.TopLeft);
							}
							else
							{
								DrawText(g, tempString, m_ItemFont, lineColor, modTextRect, TextAlignment.TopLeft);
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
										switch (CVM.Orders[position].ItemCookStatus[currItem2])
										{
											case itemCookStatus.NotFired:
												lineColor = CVM.Options.Color_Expo_NotFired;
												if (Custom.Custom_ExpoInitiallyShowItemsInProgrammedColor)
												{
													lineColor = CVM.Orders[position].ItemColor[currItem2];
												}
												break;
											case itemCookStatus.Fired:
												lineColor = CVM.Options.Color_Expo_Fired;
												if (Custom.Custom_RalteLor)
												{
													lineColor = CVM.Orders[position].ItemColor[currItem2];
												}
												break;
											case itemCookStatus.Bumped:
												lineColor = CVM.Options.Color_Expo_Bumped;
												break;
											default:
												lineColor = CVM.Options.Color_Expo_Bumped;
												break;
										}
										if (CVM.PosType == posType.MaitreD_2005)
										{
											if (CVM.CVMMainForm.Function_Timing_IsAltTextExpoOnly(CVM.Orders[position].ItemText[currItem2], CVM.Orders[position].ItemTextAlt[currItem2]))
											{
												lineColor = CVM.Orders[position].ItemColor[currItem2];
											}
										}
										if (CVM.Options.Timing_Expo_ShowReadyItemsInMDColor)
										{
											lineColor = CVM.Orders[position].ItemColor[currItem2];
										}
									}
									break;
								case enumProdFunction.NotUsed:
								case enumProdFunction.Prep_1:
								case enumProdFunction.Prep_2:
								case enumProdFunction.Prep_3:
									itemCookStatus cookStatus = CVM.Orders[position].ItemCookStatus[currItem2];
									if (cookStatus == itemCookStatus.Fired)
									{
										lineColor = CVM.Options.Color_Expo_Fired;
									}
									if (Custom.NorveNor)
									{
										if (CVM.Options.Prod_Function == enumProdFunction.NotUsed)
										{
											switch (CVM.Orders[position].ItemCookStatus[currItem2])
											{
												case itemCookStatus.Fired:
												case itemCookStatus.Bumped:
													lineColor = CVM.Options.Color_QTItemAlreadyPrepped;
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
							string qtyString = CVM.Orders[position].ItemQty[currItem2];
							tempString = qtyString.TrimStart(new char[] { '0' });
							if (CVM.Orders[position].ItemSign[currItem2] != itemSign.Positive)
							{ tempString = "-" + tempString; }
							if (CVM.Orders[position].ItemText[currItem2] == CVM.Options.Caption_CompletedLine)
							{ tempString = ""; }
							DrawText(g, tempString, m_ItemFont, lineColor, itemQtyRect, TextAlignment.TopRight);
							tempString = CVM.Orders[position].ItemText[currItem2].Trim();
							if (CVM.Options.ShowAltText)
							{
								tempString = CVM.Orders[position].ItemTextAlt[currItem2].Trim();
							}
							if (CVM.Options.ShowClientNumber)
							{
								if (CVM.Orders[position].ItemText[currItem2] != CVM.Options.Caption_CompletedLine)
								{
									if (CVM.Orders[position].ItemClientNumber[currItem2] > 0)
									{
										tempString = tempString.Trim() + " (" + CVM.Orders[position].GetClientsForConsolidatedFormattedItem(currItem2) + ")";
									}
								}
							}
							if (CVM.Options.EnableStrikeoutOnFire &
								CVM.Orders[position].ItemCookStatus[currItem2] == itemCookStatus.Fired)
							{
								ItemStrikeout = true;
								DrawText(g, tempString, m_ItemFontStrikeout, lineColor, itemTextRect, TextAlignment.TopLeft);
							}
							else
							{
								ItemStrikeout = false;
								DrawText(g, tempString, m_ItemFont, lineColor, itemTextRect, TextAlignment.TopLeft);
							}
						}
						#endregion
						dataRect.Y += height;
						itemQtyRect.Y += height;
						itemTextRect.Y += height;
						modQtyRect.Y += height;
						modTextRect.Y += height;
					}
					printPen.Dispose();
					voidPen.Dispose();
				#endregion

				#region Output Footer
					// Footer slots are numbered from 1 and hold only remark keys. Any other key
					// draws nothing.
					currItem = 1;
					for ( ; currItem <= Index.Entry[indexPos].FooterCount; currItem++)
					{
						switch (Index.Entry[indexPos].FooterItem[currItem])
						{
							case "Remark1":
							if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
									 CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
										CVM.Options.Color_RemarkFill, Index.Entry[indexPos].FooterRect[currItem], 5);
								}
								DrawText(g, CVM.Orders[position].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, Index.Entry[indexPos].FooterRect[currItem], TextAlignment.TopCenter);
								break;
							case "Remark2":
							if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
									 CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
										CVM.Options.Color_RemarkFill, Index.Entry[indexPos].FooterRect[currItem], 5);
								}
								DrawText(g, CVM.Orders[position].Remark2.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, Index.Entry[indexPos].FooterRect[currItem], TextAlignment.TopCenter);
								break;
							case "Remark3":
							if (CVM.Options.Color_RemarkBorder != PanelFillColor ||
									 CVM.Options.Color_RemarkFill != PanelFillColor)
								{
									DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder,
										CVM.Options.Color_RemarkFill, Index.Entry[indexPos].FooterRect[currItem], 5);
								}
								DrawText(g, CVM.Orders[position].Remark3.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, Index.Entry[indexPos].FooterRect[currItem], TextAlignment.TopCenter);
								break;
						}
					}
				#endregion

				#region Bump Numbers
				// Bump numbers are the entry's 1-based position in the index, with a leading
				// space. They sit at the panel's top-left, or bottom-left when the status box is
				// at the top.
				if (CVM.Options.ShowBumpNumbers)
				{
					TextAlignment bumpNumberAlignment = TextAlignment.TopLeft;
					if (CVM.Options.StatusBoxAtTop)
					{
						bumpNumberAlignment = TextAlignment.BottomLeft;
					}
					DrawText(g, " " + (indexPos + 1).ToString(), m_ItemFont, 
						CVM.Options.Color_BumpNumbers, 
						Index.Entry[indexPos].OrderBoxRectangle,
						bumpNumberAlignment);
				}
				#endregion
				#region Calculate and Draw the Status Box

				// The cancel X, preview and recall images use the entry's stored status box
				// rectangle to leave room for the box.
				if (CVM.Orders[position].OrderStatus == ordStatus.Cancelled)
				{
					DrawBigRedX(g, Index.Entry[indexPos].OrderBoxRectangle, Index.Entry[indexPos].StatusBoxRectangle);
				}
				if (Index.Entry[indexPos].Type  == OrderType.Preview)
				{
                    Images.DrawPreviewImage(g, Index.Entry[indexPos].OrderBoxRectangle, Index.Entry[indexPos].StatusBoxRectangle);
				}
				if (Index.Entry[indexPos].Type  == OrderType.Recall)
				{
                    Images.DrawRecallImage(g, Index.Entry[indexPos].OrderBoxRectangle, Index.Entry[indexPos].StatusBoxRectangle);
				}
				// An entry with a zero-height status box gets neither a box nor a timer.
				if (Index.Entry[indexPos].StatusBoxRectangle.Height != 0)
				{
					Rectangle rect = Index.Entry[indexPos].StatusBoxRectangle;
					// This forces Gradient the same way DrawClassicOrder does, and
					// DrawClassicElapsedTime sees the same setting.
					CVM.Options.DrawStyle = drawStyle.Gradient;
					if (CVM.Options.DrawStyle == drawStyle.Flat)
					{
						DrawRoundedRectangle(g, new SolidBrush(StatusBoxFill), StatusBoxBorder, StatusBoxFill, rect, 5);
					}
					else
					{
						Bitmap statusBoxBitmap = new Bitmap(rect.Width + 1, rect.Height + 1);
						Rectangle bitMapRectangle = new Rectangle(0, 0, rect.Width, rect.Height);
						Graphics bitMapGraphics = Graphics.FromImage(statusBoxBitmap);
						Color tempColor2 = Color.FromArgb(15, 15, 15);
						bitMapGraphics.Clear(tempColor2);
						Color tempColor3 = GetLighterShade(StatusBoxFill, 25);
						TextureBrush statusBoxBrush = GetGradientTextureBrush(GradientDirection.Vertical,
							tempColor3, StatusBoxFill, bitMapRectangle, bitMapRectangle);
						DrawRoundedRectangle(bitMapGraphics, statusBoxBrush, StatusBoxBorder, StatusBoxFill, bitMapRectangle, 5);
						ImageAttributes imageAttribute = new ImageAttributes();
						imageAttribute.SetColorKey(tempColor2, tempColor2);
						Rectangle tempRectangle = new Rectangle(rect.X, rect.Y, statusBoxBitmap.Width, statusBoxBitmap.Height);
						g.DrawImage(statusBoxBitmap, tempRectangle, 0, 0, statusBoxBitmap.Width, statusBoxBitmap.Height, GraphicsUnit.Pixel, imageAttribute);
						statusBoxBrush.Dispose();
						bitMapGraphics.Dispose();
						statusBoxBitmap.Dispose();
					}

					int quad1X = rect.X + 4;
					int quad1Y = rect.Y + 2;
					int quadWidth = (rect.Width - 8) / 2;
					int quadHeight = (rect.Height - 2) / 2;
					Rectangle statusBoxQuad1 = new Rectangle(quad1X, quad1Y,
												quadWidth + quadWidth, quadHeight);
					Rectangle statusBoxQuad2 = new Rectangle(quad1X, quad1Y,
												quadWidth + quadWidth, quadHeight);
					Rectangle statusBoxQuad3 = new Rectangle(quad1X, quad1Y + quadHeight,
												quadWidth + quadWidth, quadHeight);
					Rectangle statusBoxQuad4 = new Rectangle(quad1X + quadWidth, quad1Y + quadHeight,
												quadWidth, quadHeight);
					statusBoxQuad4.Width = rect.Right - statusBoxQuad4.X;
					// Stores the fill and the timer rectangle for DrawClassicElapsedTime. The
					// entry's StatusBoxRectangle itself is not changed here.
					Index.Entry[indexPos].StatusBoxFillColor = StatusBoxFill;
					Index.Entry[indexPos].StatusBoxElapsedTimeRectangle = new Rectangle(
															statusBoxQuad4.X, statusBoxQuad4.Y,
															statusBoxQuad4.Width, statusBoxQuad4.Height);

					string message1 = GetStatusBoxText(CVM.Options.StatusBoxQuad1, position);
					string message2 = GetStatusBoxText(CVM.Options.StatusBoxQuad2, position);
					string message3 = GetStatusBoxText(CVM.Options.StatusBoxQuad3, position);
					string message4 = "0:00";
					if (CVM.Orders[position].OrderStatus == ordStatus.Cancelled)
					{
						message2 = CVM.Options.Caption_Cancelled;
						message4 = CVM.Options.Caption_Order;
					}
					if (CVM.Orders[position].OrderStatus == ordStatus.Parked || CVM.Orders[position].OrderStatus == ordStatus.BumpedParked)
					{
						message2 = CVM.Options.Caption_Parked;
					}
					DrawText(g, message1, m_MessageFont, CVM.Options.Color_StatusBoxText, statusBoxQuad1, TextAlignment.MiddleLeft);
					DrawText(g, message2, m_MessageFont, CVM.Options.Color_StatusBoxText, statusBoxQuad2, TextAlignment.MiddleRight);
					DrawText(g, message3, m_MessageFont, CVM.Options.Color_StatusBoxText, statusBoxQuad3, TextAlignment.MiddleLeft);
					// The entry is passed after its fields are updated above. overrideFlash is
					// true, so the time is drawn now unless warning colors are in effect.
					DrawClassicElapsedTime(g, m_MessageFont, Index.Entry[indexPos], bFlash, true, timeNow);
				}
				#endregion
				}
			}
		}
    }
}
