/*
 * Collects digit keys into a panel number and shows a "Bump N?" prompt over that panel, so that a
 * later Restore key can be turned into the matching Bump key. ProcessBumpByNumber receives each
 * key function by reference. Digits build up in m_strKeystrokes after a check against the current
 * mode's panel count, Restore turns the entry into Bump1 to Bump20 and clears it, and any other
 * key cancels the entry. While an entry remains, SetLocationAndSize places and shows the panel
 * over OrderBounds[N-1] and OnPaint draws the prompt; otherwise the panel is hidden.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TORNEREL
{
	// BumpByNumberPanel
	public class BumpByNumberPanel : Panel
	{
		/// <summary>
		/// Digits typed so far, without leading zeros; an empty string means no entry is pending.
		/// </summary>
		private string m_strKeystrokes;
		/// <summary>
		/// Longest entry kept; a digit that would exceed this restarts the entry from that digit
		/// alone.
		/// </summary>
		private int m_nMaxDigits;

		// this is the height of the panel, if you change the position of 
		// the panel, you will need to change this value to fit the actual
		// screen.
        private int m_nBumpPanelHeight = 50;

		/// <summary>
		/// Starts hidden, with an empty entry and a two-digit limit.
		/// </summary>
		public BumpByNumberPanel()
		{
			Visible = false;
			m_strKeystrokes = "";
			m_nMaxDigits = 2;
		}

		//------------------------------------------------------------------
		// ProcessBumpByNumber
		//
		// Notes:
		//	1) Called from MainForm KeyDown event to send key entries to the
		//		BumpByNumberPanel.
		//
		public void ProcessBumpByNumber(ref KeyFunction keyFunc)
		{
			// With the option off, keyFunc is returned unchanged and a visible prompt is hidden
			// and cleared.
			if (CVM.Options.BumpByNumber)
			{
				// None of the following modes allow TouchPanels.
				string strKey = "";

				// In these modes the entry is dropped and keyFunc passes through unchanged.
				switch (CVM.CVMMainForm.CurrentMode.ID)
				{
					case ScreenMode.Notification:
					case ScreenMode.ItemView:
					case ScreenMode.OCS:
					case ScreenMode.ScreenSaver:
						Visible = false;
						StringValue = "";
						break;
					default:

						switch (keyFunc)
						{
							case KeyFunction.Bump1:
								strKey = "1";
								break;
							case KeyFunction.Bump2:
								strKey = "2";
								break;
							case KeyFunction.Bump3:
								strKey = "3";
								break;
							case KeyFunction.Bump4:
								strKey = "4";
								break;
							case KeyFunction.Bump5:
								strKey = "5";
								break;
							case KeyFunction.Bump6:
								strKey = "6";
								break;
							case KeyFunction.Bump7:
								strKey = "7";
								break;
							case KeyFunction.Bump8:
								strKey = "8";
								break;
							case KeyFunction.Bump9:
								strKey = "9";
								break;
							// Bump10 stands for the digit 0, so typing 1 and then this key builds
							// "10".
							case KeyFunction.Bump10:
								strKey = "0";
								break;
							// These keys add no digit but still reach the number path below, so
							// they are consumed (keyFunc becomes Null) and the entry stays as it
							// was.
							case KeyFunction.Bump11:
							case KeyFunction.Bump12:
							case KeyFunction.Bump13:
							case KeyFunction.Bump14:
							case KeyFunction.Bump15:
							case KeyFunction.Bump16:
							case KeyFunction.Bump17:
							case KeyFunction.Bump18:
							case KeyFunction.Bump19:
							case KeyFunction.Bump20:
								strKey = "";
								break;
							case KeyFunction.Restore:
								// Only the exact strings "1" to "20" map to a bump key; an empty
								// or other entry yields Restore, so the key keeps its normal
								// meaning. The entry is cleared either way, so End hides the
								// panel.
								switch (m_strKeystrokes)
								{
									case "1":
										keyFunc = KeyFunction.Bump1;
										break;
									case "2":
										keyFunc = KeyFunction.Bump2;
										break;
									case "3":
										keyFunc = KeyFunction.Bump3;
										break;
									case "4":
										keyFunc = KeyFunction.Bump4;
										break;
									case "5":
										keyFunc = KeyFunction.Bump5;
										break;
									case "6":
										keyFunc = KeyFunction.Bump6;
										break;
									case "7":
										keyFunc = KeyFunction.Bump7;
										break;
									case "8":
										keyFunc = KeyFunction.Bump8;
										break;
									case "9":
										keyFunc = KeyFunction.Bump9;
										break;
									case "10":
										keyFunc = KeyFunction.Bump10;
										break;
									case "11":
										keyFunc = KeyFunction.Bump11;
										break;
									case "12":
										keyFunc = KeyFunction.Bump12;
										break;
									case "13":
										keyFunc = KeyFunction.Bump13;
										break;
									case "14":
										keyFunc = KeyFunction.Bump14;
										break;
									case "15":
										keyFunc = KeyFunction.Bump15;
										break;
									case "16":
										keyFunc = KeyFunction.Bump16;
										break;
									case "17":
										keyFunc = KeyFunction.Bump17;
										break;
									case "18":
										keyFunc = KeyFunction.Bump18;
										break;
									case "19":
										keyFunc = KeyFunction.Bump19;
										break;
									case "20":
										keyFunc = KeyFunction.Bump20;
										break;
									default:
										keyFunc = KeyFunction.Restore;
										break;
								}
								m_strKeystrokes = "";
								goto End;
							default:

								// Any other key cancels the entry.
								Visible = false;
								// keyFunc is not changed here, so the cancelling key still goes on
								// to its usual handler.
								m_strKeystrokes = "";
								goto End;
						}

						// HERE when a number was entered.
						m_strKeystrokes	+= strKey;
						// Because leading zeros are dropped, a 0 typed first leaves the entry
						// empty, and "0" alone never selects a panel.
						m_strKeystrokes  = m_strKeystrokes.TrimStart('0');

						// With the limit of 2, typing "12" and then 3 gives "123", which is
						// replaced by "3".
						if (m_strKeystrokes.Length > m_nMaxDigits)
						{
							m_strKeystrokes = strKey;
						}

						if (m_strKeystrokes.Length > 1)
						{
							// With 8 panels, "1" followed by 5 gives "15", which is more than 8,
							// so the entry restarts as "5".
							if (Convert.ToInt32(m_strKeystrokes) > CVM.CVMMainForm.CurrentMode.NumberOfPanels)
							{
								m_strKeystrokes = strKey;
							}
						}

						if (m_strKeystrokes.Length == 1)
						{
							// A single digit outside 1..NumberOfPanels is discarded; with 8
							// panels, typing 9 leaves the entry empty.
							if (Convert.ToInt32(m_strKeystrokes) > CVM.CVMMainForm.CurrentMode.NumberOfPanels || Convert.ToInt32(m_strKeystrokes) < 1)
							{
								m_strKeystrokes = "";
							}
						}
						// Needed when strKey was "0" and a reset above made it the whole entry.
						m_strKeystrokes = m_strKeystrokes.TrimStart('0');

						strKey = "";

						// don't want to let this event keep propagating.
						keyFunc = KeyFunction.Null;
						
						goto End;

					End:

						// check the m_strKeystrokes length.
						// if < 1 then there is nothing to do.
						if (m_strKeystrokes.Length > 0)
						{
							// Positions and shows the panel, or hides it if the entry cannot be
							// mapped to a panel.
							SetLocationAndSize();
						}
						else
						{
							Visible = false;
						}

						break;
				}
			}
			else
			{
				if (Visible == true)
				{
					Visible = false;
					StringValue = "";
				}
			}
		}

		//------------------------------------------------------------------
		// StringValue
		//
		public string StringValue
		{
			// A value set here skips the digit checks in ProcessBumpByNumber.
			set { m_strKeystrokes = value; }
			get { return m_strKeystrokes; }
		}

		//------------------------------------------------------------------
		// SetLocationAndSize
		//
		public void SetLocationAndSize()
		{
			try
			{
				// The entry is read as a 1-based panel number; a non-numeric or out-of-range value
				// throws, and the catch hides the panel.
				int index = Convert.ToInt32(m_strKeystrokes);
				int left = (CVM.CVMMainForm.CurrentMode.OrderBounds[index-1].X) + 10;
				// Centres the fixed-height panel vertically: for bounds with Y=0 and Height=300,
				// top = 0 + (300-50)/2 = 125.
				int top = (CVM.CVMMainForm.CurrentMode.OrderBounds[index-1].Y) + ((CVM.CVMMainForm.CurrentMode.OrderBounds[index-1].Height - m_nBumpPanelHeight) / 2);
				Location = new Point(left, top);
				// Bounds with X=200 and Width=160 give left 210 and width 140, an inset of 10 on
				// each side.
				int width = (CVM.CVMMainForm.CurrentMode.OrderBounds[index-1].Width) - 20; //the 20 is just to make it look normalish on wm5
				int height = m_nBumpPanelHeight;
                // Keeps the right edge inside the main form: with a form 320 wide, 210+140=350 is
                // too far, so width becomes 320-210-1 = 109.
                if (left + width > CVM.CVMMainForm.Width)
                    width = (CVM.CVMMainForm.Width) - left - 1;
				Size = new Size(width, height);
				Visible = true;
				Refresh();
			}
			catch
			{
				Visible = false;
			}
		}

		//------------------------------------------------------------------
		// OnPaintBackground
		//
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Do-not Base.OnPaintBackground() since you don't want to
			// expend resources on the background that will not be visible.
		}

		//------------------------------------------------------------------
		// OnPaint
		//
		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				// draw into a bitmap
				Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
				// The prompt is drawn into this off-screen bitmap and copied to the screen in one
				// DrawImage call.
				Bitmap bm      = new Bitmap(Width, Height);

				// create graphics object for the bitmap.
				Graphics g = Graphics.FromImage(bm);

				SolidBrush fillBrush = new SolidBrush(Color.Red);	// border fill color

				g.Clear(CVM.Options.Color_Form_PanelFill);		// Panel fill color

				Drawing.DrawRoundedRectangle(g, fillBrush, Color.Yellow, Color.Black, rect, 10);

				Font font = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox, CVM.Options.FontStyle);

				// Shows the digits as typed, for example "Bump 12?".
				string text = "Bump " + m_strKeystrokes + "?";

				// The text is measured on the screen graphics, and that size is used to centre it
				// in the panel.
				SizeF stringSize = e.Graphics.MeasureString(text, font);

				Drawing.DrawText(g, text, font, Color.White, (int)((Width - stringSize.Width)/2), (int)((Height - stringSize.Height)/2));

				e.Graphics.DrawImage(bm, 0, 0);

				fillBrush.Dispose();
				g.Dispose();
				bm.Dispose();
			}
			catch
			{
			}
		}
	}
}
