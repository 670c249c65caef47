/*
 * Draws one frame of the OCS display into mainform.m_Graphics. It clears the frame with the
 * gradient brush, can overlay the ad image, and then draws the layout chosen by
 * CVM.Options.OCSFormat: a running order with items, tax and total; a final total with any
 * discount; a column of order numbers; or a single ticket number. All layouts read orders through
 * the activeMatching positions from CVM.Orders.GetOrderPointerLists and start from the last entry.
 * Ticket layouts keep m_n_CurrentTicketNumber and m_str_LastOrderNumber between calls, and the
 * confirmation layout changes order status and OCSClearScreenTimer, so each frame depends on
 * earlier ones. DrawElapsedTime force-bumps orders whose target time has passed, and the
 * properties expose the panel rectangles and the ticket counter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;

using System.Drawing.Text;

namespace TORNEREL
{
    public partial class MainForm2
    {
        #region OCS Mode implementation
        public partial class ModeOCSTemplate : ModeTemplate
        {
            #region Public Methods
            /// <summary>
            /// Builds the whole frame in one pass. Steps run in a fixed order: clear, ad, the
            /// layout that matches OCSFormat, queued QCard messages, then Refresh. Each layout
            /// block tests OCSFormat on its own, so the blocks are independent of each other. The
            /// order-confirmation block writes back to the order it shows (OrderStatus, and
            /// sometimes OrderAmount). Calling this method is therefore not free of side effects,
            /// even though it only draws.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                //! Clear the screen for next draw...
                if (m_GradientBrush != null) mainform.m_Graphics.FillRectangle(this.m_GradientBrush, new Rectangle(0, 0, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height));
                //! and draw what will appear on target monitor...
                Color KeyColor;
                System.Drawing.Imaging.ImageAttributes ImAttributes;
                if (CVM.Options.OCSShowAds)
                {
                    // SetColorKey with the same low and high colour makes only pixels of exactly
                    // this colour transparent. Only those pixels of the ad image let the gradient
                    // show through.
                    KeyColor = Color.FromArgb(15, 15, 15);
                    ImAttributes = new System.Drawing.Imaging.ImageAttributes();
                    ImAttributes.SetColorKey(KeyColor, KeyColor);
                    // The whole source image is scaled into m_rect_AdBounds. It is drawn before
                    // the order layouts, so order text drawn later lands on top of the ad where
                    // the two overlap.
                    mainform.m_Graphics.DrawImage(m_AdImage, m_rect_AdBounds, 0, 0, m_AdImage.Width, m_AdImage.Height, GraphicsUnit.Pixel, ImAttributes);
                }
                // Order-confirmation layout: it finds one order to show and draws it either as a
                // running itemised bill (Started) or as a final total (Complete or Finalized).
                if (CVM.Options.OCSFormat == enumOCSFormat.OrderConfirmation)
                {
                    // The activeMatching array holds positions into CVM.Orders. Every layout in
                    // this method reads orders by these positions, not by order number.
                    orderpointerlist op = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                    int[] index = op.activeMatching;
                    int pos = -1;

                    // pos stays -1 when there are no active orders or none has a usable status. In
                    // that case nothing is drawn for this format, and the screen keeps only the
                    // cleared background and the ad.
                    if (index.Length > 0)
                    {
                        // Scans from the end of the index backwards and stops at the first order
                        // that is Started, Complete or Finalized. Later entries therefore win over
                        // earlier ones. For example, with statuses [Complete, Started, Invalid]
                        // the Started order at the middle position is picked.
                        for (int i = index.Length - 1; i >= 0; i--)
                        {
                            if (CVM.Orders[index[i]].OrderStatus == ordStatus.Started ||
                                CVM.Orders[index[i]].OrderStatus == ordStatus.Complete ||
                                CVM.Orders[index[i]].OrderStatus == ordStatus.Finalized)
                            {
                                pos = index[i];
                                break;
                            }
                        }
                    }

                    // With this custom flag the scan result is discarded, and the stored
                    // active-order position is used instead. When that stored value is -1, nothing
                    // is drawn.
                    if (Custom.Custom_Renretro_OCS_on_terminal)
                    {
                        pos = Custom.Custom_Renretro_OCS_Active_Order;
                    }

                    if (pos > -1)
                    {
                        // Order already marked Invalid, or any status other than the three handled
                        // below, falls into the final else branch.
                        order iO = CVM.Orders[pos];
                        if (iO.OrderStatus == ordStatus.Started)
                        {
                            // The item font is twice FontSizeForItems. It is disposed at the end
                            // of this branch.
                            Font fnt = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems * 2, CVM.Options.FontStyle);
                            // The timer is switched off while an order is being entered. It is
                            // switched back on only after the final total has been drawn in the
                            // Complete/Finalized branch.
                            OCSClearScreenTimer.Enabled = false;
                            // The measured height of a sample string is used as one uniform row
                            // height for every line of the bill. MaxLines is how many whole rows
                            // fit in the first order rectangle; integer division drops a partial
                            // row.
                            int LineHeight = Convert.ToInt32(mainform.m_Graphics.MeasureString("Qwerty'", fnt).Height);
                            int MaxLines = m_rect_OrderBounds[0].Height / LineHeight;
                            // The columns take 10%, 60% and 20% of the bounds width, with 10-pixel
                            // gaps before each. For example, with a width of 500 they are 50, 300
                            // and 100 pixels wide, starting at X+10, X+70 and X+380.
                            int iQtyWidth = Convert.ToInt32(m_rect_OrderBounds[0].Width * (0.1));
                            int iItemTextWidth = Convert.ToInt32(m_rect_OrderBounds[0].Width * (0.6));
                            int iAmountTextWidth = Convert.ToInt32(m_rect_OrderBounds[0].Width * (0.2));
                            int iStartItem = 0;

                            int iCurrY = m_rect_OrderBounds[0].Y;
                            // The title rectangle has the same X and width as the item-text
                            // column, so header lines line up with item descriptions.
                            Rectangle rectOrderTitle = new Rectangle(m_rect_OrderBounds[0].X + 10 + iQtyWidth + 10, iCurrY, iItemTextWidth, LineHeight);
                            Rectangle rectItemQty = new Rectangle(m_rect_OrderBounds[0].X + 10, iCurrY, iQtyWidth, LineHeight);
                            Rectangle rectItemText = new Rectangle(m_rect_OrderBounds[0].X + 10 + iQtyWidth + 10, iCurrY, iItemTextWidth, LineHeight);
                            Rectangle rectItemAmount = new Rectangle(m_rect_OrderBounds[0].X + 10 + iQtyWidth + 10 + iItemTextWidth + 10, iCurrY, iAmountTextWidth, LineHeight);

                            // The tax/total rectangle starts 125 pixels left of the amount column
                            // and is 125 pixels wider. Its right edge therefore matches the amount
                            // column, and it leaves room on the left for the caption drawn in the
                            // same rectangle.
                            Rectangle rectTaxAmount = new Rectangle(m_rect_OrderBounds[0].X + 10 + iQtyWidth + 10 + iItemTextWidth + 10 - 125, iCurrY, iAmountTextWidth + 125, LineHeight);
                            // Counts the rows that are not items: the order-number title, each
                            // enabled header line, the order-description row, and three rows for
                            // blank, tax and total. This lets the item list be scrolled so the
                            // totals always fit.
                            int iFixedLineCount = 1;

                            if (CVM.Options.ShowServerName)
                            {
                                iFixedLineCount++;
                            }
                            if (CVM.Options.ShowRevenueName)
                            {
                                iFixedLineCount++;
                            }
                            if (CVM.Options.ShowModeName)
                            {
                                iFixedLineCount++;
                            }
                            if (CVM.Options.ShowCustomerName)
                            {
                                iFixedLineCount++;
                            }
                            iFixedLineCount++;//Order Description
                            iFixedLineCount += 3;//Blank line + tax + total
                            // When items plus fixed rows would overflow, the earliest items are
                            // skipped. For example, with RawItemCount 10, no optional headers (5
                            // fixed rows) and MaxLines 12: 15 >= 12 gives iStartItem 4, so items 4
                            // through 10 are drawn and the oldest ones scroll off.
                            if ((iO.RawItemCount + iFixedLineCount) >= MaxLines)
                            {
                                iStartItem = (iO.RawItemCount + iFixedLineCount) - MaxLines + 1;
                            }

                            string outputNumber = iO.GetDisplayableOrderNumber;
                            // Keeps only the last DigitsOfOrderNumber characters. For example,
                            // "12345" with 3 digits becomes "345". Shorter numbers are not padded
                            // here.
                            if (outputNumber.Length > CVM.Options.DigitsOfOrderNumber)
                            {
                                outputNumber = outputNumber.Substring(outputNumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                            }
                            rectOrderTitle.Y = iCurrY;
                            Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_Order + "# " + outputNumber, fnt, CVM.Options.Color_FormOCS_Text, rectOrderTitle, Drawing.TextAlignment.MiddleLeft);

                            // Each enabled header line moves down one row before drawing. This
                            // matches the count added to iFixedLineCount above, so the scroll
                            // calculation and the drawing stay in step.
                            if (CVM.Options.ShowServerName)
                            {
                                iCurrY += LineHeight;
                                rectOrderTitle.Y = iCurrY;
                                Drawing.DrawText(mainform.m_Graphics, iO.ServerName.Trim(), fnt, CVM.Options.Color_FormOCS_Text, rectOrderTitle, Drawing.TextAlignment.MiddleLeft);
                            }

                            if (CVM.Options.ShowRevenueName)
                            {
                                iCurrY += LineHeight;
                                rectOrderTitle.Y = iCurrY;
                                Drawing.DrawText(mainform.m_Graphics, iO.RevenueName.Trim(), fnt, CVM.Options.Color_FormOCS_Text, rectOrderTitle, Drawing.TextAlignment.MiddleLeft);
                            }

                            if (CVM.Options.ShowModeName)
                            {
                                iCurrY += LineHeight;
                                rectOrderTitle.Y = iCurrY;
                                Drawing.DrawText(mainform.m_Graphics, iO.ModeName.Trim(), fnt, CVM.Options.Color_FormOCS_Text, rectOrderTitle, Drawing.TextAlignment.MiddleLeft);
                            }

                            if (CVM.Options.ShowCustomerName)
                            {
                                iCurrY += LineHeight;
                                rectOrderTitle.Y = iCurrY;
                                Drawing.DrawText(mainform.m_Graphics, iO.Customer_Name.Trim(), fnt, CVM.Options.Color_FormOCS_Text, rectOrderTitle, Drawing.TextAlignment.MiddleLeft);
                            }

                            // Advances one row for the order description without drawing anything
                            // in it.
                            iCurrY += LineHeight;//Order Description

                            // The item loop moves down a row before drawing, so the first item
                            // sits directly below the description row.
                            for (int iLoop = iStartItem; iLoop <= iO.RawItemCount; iLoop++)
                            {
                                iCurrY += LineHeight;
                                rectItemQty.Y = iCurrY;
                                rectItemText.Y = iCurrY;
                                rectItemAmount.Y = iCurrY;

                                // Modifiers with a quantity of exactly one, after leading zeros
                                // are removed, show no quantity. For example, a modifier with
                                // "001" shows only its text, while "002" shows "2". Non-modifier
                                // items always show their quantity.
                                if ((iO.RawItemType[iLoop] != itemType.Modifier) || (iO.RawItemQty[iLoop].TrimStart(new char[] { '0' }) != "1"))
                                {
                                    Drawing.DrawText(mainform.m_Graphics, iO.RawItemQty[iLoop].TrimStart(new char[] { '0' }), fnt, CVM.Options.Color_FormOCS_Text, rectItemQty, Drawing.TextAlignment.MiddleRight);
                                }
                                Drawing.DrawText(mainform.m_Graphics, iO.RawItemText[iLoop].Trim(), fnt, CVM.Options.Color_FormOCS_Text, rectItemText, Drawing.TextAlignment.MiddleLeft);
                                // Items whose amount is the string ".00" get an empty amount
                                // column instead of a zero price.
                                if (iO.RawItemAmount[iLoop] != ".00")
                                {
                                    Drawing.DrawText(mainform.m_Graphics, String.Format(iO.RawItemAmount[iLoop], "$####.00"), fnt, CVM.Options.Color_FormOCS_Text, rectItemAmount, Drawing.TextAlignment.MiddleRight);
                                }
                            }
                            // Skips one blank row, then moves to the tax row. Tax value and tax
                            // caption share one rectangle: the value is right-aligned and the
                            // caption left-aligned.
                            iCurrY += LineHeight;//blank line
                            iCurrY += LineHeight;
                            rectTaxAmount.Y = iCurrY;
                            Drawing.DrawText(mainform.m_Graphics, String.Format(iO.Tax, "###.00"), fnt, CVM.Options.Color_FormOCS_Text, rectTaxAmount, Drawing.TextAlignment.MiddleRight);
                            Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormOCS_Tax, fnt, CVM.Options.Color_FormOCS_Text, rectTaxAmount, Drawing.TextAlignment.MiddleLeft);

                            iCurrY += LineHeight;
                            rectTaxAmount.Y = iCurrY;
                            // An amount shorter than two characters would make the Insert below
                            // fail. It is padded with zeros to seven digits and written back into
                            // the order, so an empty amount shows as zero from now on.
                            if (iO.OrderAmount.Length < 2)
                            {
                                iO.OrderAmount = iO.OrderAmount.PadLeft(7, '0');
                            }
                            // Inserts a decimal point two characters from the end, then strips a
                            // leading '+', then '-', then zeros, in that order. For example,
                            // "+001234" becomes "+0012.34", then "0012.34", then "12.34". A padded
                            // "0000005" ends up as ".05".
                            string tempValue = iO.OrderAmount.Insert(iO.OrderAmount.Length - 2, ".").TrimStart(new char[] { '+' }).TrimStart(new char[] { '-' }).TrimStart(new char[] { '0' });
                            // The total uses the same shared-rectangle layout as tax: amount
                            // right-aligned and caption left-aligned.
                            Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_DollarSymbol + " " + String.Format(tempValue, "####.00"), fnt, CVM.Options.Color_FormOCS_Text, rectTaxAmount, Drawing.TextAlignment.MiddleRight);
                            Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormOCS_Total, fnt, CVM.Options.Color_FormOCS_Text, rectTaxAmount, Drawing.TextAlignment.MiddleLeft);

                            fnt.Dispose();
                        }
                        else if (iO.OrderStatus == ordStatus.Finalized || iO.OrderStatus == ordStatus.Complete)
                        {
                            // All three boxes use the bounds width and the height minus 100. They
                            // are offset vertically by 0, +100 and -100 pixels. Text is centred in
                            // each box, so the offsets move the centred lines apart: the caption
                            // goes in the top box, the amount in the +100 box, and the discount in
                            // the -100 box.
                            Rectangle rectTopBox = new Rectangle(m_rect_OrderBounds[0].X, m_rect_OrderBounds[0].Y, m_rect_OrderBounds[0].Width, m_rect_OrderBounds[0].Height - 100);
                            Rectangle rectDiscountBox = new Rectangle(m_rect_OrderBounds[0].X, m_rect_OrderBounds[0].Y + 100, m_rect_OrderBounds[0].Width, m_rect_OrderBounds[0].Height - 100);
                            Rectangle rectBottomBox = new Rectangle(m_rect_OrderBounds[0].X, m_rect_OrderBounds[0].Y - 100, m_rect_OrderBounds[0].Width, m_rect_OrderBounds[0].Height - 100);

                            // Two fonts are used here: items size times two for the discount line,
                            // and status-box size times three for the caption and amount. Both are
                            // disposed before the status change below.
                            Font fnt = new Font(CVM.Options.FontName, CVM.Options.FontSizeForItems * 2, CVM.Options.FontStyle);
                            Font fntBig = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 3, CVM.Options.FontStyle);
                            int iDiscount = 0;
                            try
                            {
                                // Signs are stripped before parsing, so "-150" counts as 150. Any
                                // parse failure leaves the value at 0, which means a malformed
                                // field only drops out of the discount sum.
                                iDiscount = Convert.ToInt32(iO.OrderCoupon.TrimStart(new char[] { '+' }).TrimStart(new char[] { '-' }));
                            }
                            catch
                            {
                            }
                            int iCoupon = 0;
                            try
                            {
                                iCoupon = Convert.ToInt32(iO.OrderDiscount.TrimStart(new char[] { '+' }).TrimStart(new char[] { '-' }));
                            }
                            catch
                            {
                            }
                            // The two parsed values are added into one discount line. When the sum
                            // is 0 or less, no discount line is drawn.
                            int iCouponPlusDiscounts = iDiscount + iCoupon;
                            if (iCouponPlusDiscounts > 0)
                            {
                                // Padding to seven digits guarantees room for the decimal point.
                                // For example, 250 becomes "0000250", then "00002.50", then
                                // "2.50", shown after a minus sign as a negative amount.
                                string strDiscount = (iCouponPlusDiscounts).ToString().PadLeft(7, '0');
                                string strTemp = CVM.Options.Caption_FormOCS_Discount + "  " + CVM.Options.Caption_DollarSymbol + " -" + strDiscount.Insert(strDiscount.Length - 2, ".").TrimStart(new char[] { '0' });
                                Drawing.DrawText(mainform.m_Graphics, strTemp, fnt, CVM.Options.Color_FormOCS_Text, rectBottomBox, Drawing.TextAlignment.MiddleCenter);
                            }
                            Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormOCS_Your + " " + CVM.Options.Caption_FormOCS_Total, fntBig, CVM.Options.Color_FormOCS_Text, rectTopBox, Drawing.TextAlignment.MiddleCenter);
                            // PadLeft(2) makes the string at least two characters long so the
                            // Insert cannot fail. For example, "5" becomes "05", then ".05" after
                            // the zeros are trimmed. Unlike the Started branch, the order's own
                            // amount is not changed.
                            string finalAmount = iO.OrderAmount.PadLeft(2, '0');
                            string tempValue = finalAmount.Insert(finalAmount.Length - 2, ".").TrimStart(new char[] { '+' }).TrimStart(new char[] { '-' }).TrimStart(new char[] { '0' });
                            Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_DollarSymbol + " " + String.Format(tempValue, "####.00"), fntBig, CVM.Options.Color_FormOCS_Text, rectDiscountBox, Drawing.TextAlignment.MiddleCenter);
                            fnt.Dispose();
                            fntBig.Dispose();
                            // The final total is drawn once. The custom active-order slot is then
                            // cleared, and the order is marked Invalid so the backward scan skips
                            // it on the next frame. Turning the timer on after this is the only
                            // place in this method where it is enabled.
                            if (Custom.Custom_Renretro_OCS_on_terminal)
                            {
                                Custom.Custom_Renretro_OCS_Active_Order = -1;
                            }
                            iO.OrderStatus = ordStatus.Invalid;
                            OCSClearScreenTimer.Enabled = true;
                        }
                        else
                        {
                            // Orders in any other status are not drawn. They are marked Invalid
                            // and, under the custom flag, the active slot is reset so the next
                            // frame falls back to the scan or to -1.
                            if (Custom.Custom_Renretro_OCS_on_terminal)
                            {
                                Custom.Custom_Renretro_OCS_Active_Order = -1;
                            }
                            iO.OrderStatus = ordStatus.Invalid;
                        }
                    }
                }
                // Now-serving layout: shows a caption plus the most recent order numbers, one row
                // each, starting from the last entry of the active index.
                if (CVM.Options.OCSFormat == enumOCSFormat.NowServing)
                {
                    bool bTakeoutFormat = true;
                    if (!bTakeoutFormat)
                    {
                        orderpointerlist op = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                        int[] index = op.activeMatching;
                        int iBitmapWidth = 0;
                        int iBitmapHeight = 0;
                        int iNumberHeight = 0;
                        CurrentIndex = mainform.GetClassicDisplayIndex(6, op, true,
                                                                       ref iBitmapWidth,
                                                                       ref iBitmapHeight,
                                                                       out iNumberHeight);
                        Font font1 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 3.5f, CVM.Options.FontStyle);
                        Font font2 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 1.0f, CVM.Options.FontStyle);
                        Font font3 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 5.0f, CVM.Options.FontStyle);
                        Font font4 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 2.0f, CVM.Options.FontStyle);
                        int NumberOfDisplaysToMake = 6;
                        int pos = -1;
                        int startindex = index.Length - 1;
                        string dispOrderNumber = "";
                        for (int i = 0; i < NumberOfDisplaysToMake; i++)
                        {
                            pos = -1;
                            if ((startindex - i) > -1)
                            {
                                pos = index[startindex - i];
                            }
                            if (pos > -1)
                            {
                                dispOrderNumber = CVM.Orders[pos].GetDisplayableOrderNumber.Trim();
                                try
                                {
                                    //! If dispOrderNumber is not a number, this statement will throw
                                    //!  exception...
                                    Int32.Parse(dispOrderNumber);
                                    if (dispOrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                                        dispOrderNumber = dispOrderNumber.Substring(dispOrderNumber.Length - CVM.Options.DigitsOfOrderNumber);
                                    if (dispOrderNumber.Length < CVM.Options.DigitsOfOrderNumber)
                                        dispOrderNumber = dispOrderNumber.PadLeft(CVM.Options.DigitsOfOrderNumber, '0');
                                }
                                catch
                                {
                                    dispOrderNumber = dispOrderNumber.Substring(0, CVM.Options.DigitsOfOrderNumber);
                                }
                                if (i == 0)
                                {
                                    int iNowServingNumberHeight = (m_rect_OrderBounds[0].Height / 4);
                                    Rectangle rectNowServing = new Rectangle(m_rect_OrderBounds[0].X,
                                                                             m_rect_OrderBounds[0].Y,
                                                                             m_rect_OrderBounds[0].Width,
                                                                             iNowServingNumberHeight);
                                    Rectangle rectNowServingNumber = new Rectangle(m_rect_OrderBounds[0].X,
                                                                                   iNowServingNumberHeight,
                                                                                   m_rect_OrderBounds[0].Width,
                                                                                   iNowServingNumberHeight);
                                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_OCSNowServing, font1, CVM.Options.Color_FormOCS_Text, rectNowServing, Drawing.TextAlignment.MiddleCenter);
                                    Drawing.DrawText(mainform.m_Graphics, dispOrderNumber, font3, CVM.Options.Color_FormOCS_Text, rectNowServingNumber, Drawing.TextAlignment.MiddleCenter);

                                    if (CVM.Options.Language == LanguageType.French)
                                    {
                                        Drawing.DrawText(mainform.m_Graphics, "NOW SERVING", font2, CVM.Options.Color_FormOCS_Text, rectNowServing, Drawing.TextAlignment.BottomCenter);
                                    }
                                }
                                else
                                {
                                    int iPreviousNumberHeight = (m_rect_OrderBounds[0].Height / 2);
                                    int iPerNumberHeight = iPreviousNumberHeight / 6;
                                    int TheY = iPreviousNumberHeight + ((i - 1) * iPerNumberHeight);
                                    Rectangle rectPreviousNumber = new Rectangle(m_rect_OrderBounds[0].X,
                                                                                 TheY,
                                                                                 m_rect_OrderBounds[0].Width,
                                                                                 iPerNumberHeight);
                                    Drawing.DrawText(mainform.m_Graphics, dispOrderNumber, font4, CVM.Options.Color_FormOCS_Text, rectPreviousNumber, Drawing.TextAlignment.TopCenter);
                                }
                            }
                        }
                        font1.Dispose();
                        font2.Dispose();
                        font3.Dispose();
                        font4.Dispose();
                    }
                    else
                    {
                        //! Takeout...
                        orderpointerlist op = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                        int[] index = op.activeMatching;
                        // Three fonts derived from FontSizeForStatusBox: 3.5x for the caption,
                        // about 1.05x (3.5 times 0.3) for the subtitle, and 5x for the numbers.
                        Font font1 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 3.5f, CVM.Options.FontStyle);
                        Font font2 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 3.5f * 0.3f, CVM.Options.FontStyle);
                        Font font3 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 5.0f, CVM.Options.FontStyle);
                        // Row heights are 80% of the measured height of "8" in each font, so rows
                        // are packed tighter than the font's full line height.
                        int iNowServingNumberHeight = (int)(mainform.m_Graphics.MeasureString("8", font3).Height * 0.8);
                        int iLargeHeight = (int)(mainform.m_Graphics.MeasureString("8", font1).Height * 0.8);
                        int iSmallHeight = (int)(mainform.m_Graphics.MeasureString("8", font2).Height * 0.8);
                        // The vertical positions build on each other. For example, with
                        // iLargeHeight 70 and iSmallHeight 20, iLargeY = 20+70+10 = 100 and
                        // iSmallY = 100+20+10 = 130. If iNowServingNumberHeight is 100 and the
                        // bounds are 730 high, (730-130)/100 gives 6 number rows.
                        int iNowServingNumberY = 20;
                        int iLargeY = iNowServingNumberY + iLargeHeight + 10;
                        int iSmallY = iLargeY + iSmallHeight + 10;
                        int NumberOfDisplaysToMake = (m_rect_OrderBounds[0].Height - iSmallY) / iNowServingNumberHeight;
                        int pos = -1;
                        int startindex = index.Length - 1;
                        string dispOrderNumber = "";
                        // Row i shows the order at index position startindex - i. When there are
                        // fewer active orders than rows, pos stays -1 and the remaining rows are
                        // left empty.
                        for (int i = 0; i < NumberOfDisplaysToMake; i++)
                        {
                            pos = -1;
                            if ((startindex - i) > -1)
                            {
                                pos = index[startindex - i];
                            }
                            if (pos > -1)
                            {
                                // Long numbers keep their last DigitsOfOrderNumber characters;
                                // short ones are shown as they are, without zero padding.
                                dispOrderNumber = CVM.Orders[pos].GetDisplayableOrderNumber;
                                if (dispOrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                                {
                                    dispOrderNumber = dispOrderNumber.Substring(dispOrderNumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                                }
                                // The caption and French subtitle are drawn only with the first
                                // row. The first order number is still drawn in the list below,
                                // because the row code after this block runs for every i,
                                // including 0.
                                if (i == 0)
                                {
                                    Rectangle rectNowServing = new Rectangle(m_rect_OrderBounds[0].X,
                                                                             iNowServingNumberY,
                                                                             m_rect_OrderBounds[0].Width,
                                                                             iNowServingNumberHeight);
                                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_OCSNowServing, font1, CVM.Options.Color_FormOCS_Text, rectNowServing, Drawing.TextAlignment.TopCenter);
                                    if (CVM.Options.Language == LanguageType.French)
                                    {
                                        // The subtitle rectangle starts at iLargeY and is
                                        // iSmallHeight tall, so it sits between the caption and
                                        // the first number row.
                                        Rectangle rect = new Rectangle(m_rect_OrderBounds[0].X,
                                                                                 iLargeY,
                                                                                 m_rect_OrderBounds[0].Width,
                                                                                 iSmallHeight);
                                        Drawing.DrawText(mainform.m_Graphics, "NOW SERVING", font2, CVM.Options.Color_FormOCS_Text, rect, Drawing.TextAlignment.MiddleCenter);
                                    }
                                }

                                // Rows stack from iSmallY in steps of iNowServingNumberHeight. For
                                // example, with the numbers above, row 0 is at 130, row 1 at 230,
                                // and so on.
                                int TheY = iSmallY + ((i) * iNowServingNumberHeight);
                                Rectangle rectPreviousNumber = new Rectangle(m_rect_OrderBounds[0].X,
                                                                             TheY,
                                                                             m_rect_OrderBounds[0].Width,
                                                                             iNowServingNumberHeight);
                                Drawing.DrawText(mainform.m_Graphics, dispOrderNumber, font3, CVM.Options.Color_FormOCS_Text, rectPreviousNumber, Drawing.TextAlignment.MiddleCenter);
                            }
                        }
                        font1.Dispose();
                        font2.Dispose();
                        font3.Dispose();
                    }
                }

                // Ticket layout: shows one ticket number instead of an order number. The number
                // comes from m_n_CurrentTicketNumber, which persists between frames.
                if (CVM.Options.OCSFormat == enumOCSFormat.NowServingTicket)
                {
                    // Without the custom flag, the ticket number is taken from a ticket order or
                    // advanced by one for any other new order. With the flag, the else branch
                    // shows only the number with no caption.
                    if (!Custom.Custom_Mivotec_NowServingTicketNumber)
                    {
                        orderpointerlist op = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                        int[] index = op.activeMatching;
                        int iBitmapWidth = 0;
                        int iBitmapHeight = 0;
                        int iNumberHeight = 0;
                        CurrentIndex = mainform.GetClassicDisplayIndex(6, op, true, ref iBitmapWidth, ref iBitmapHeight, out iNumberHeight);
                        Font font1 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 3.5f, CVM.Options.FontStyle);
                        Font font2 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 1.0f, CVM.Options.FontStyle);
                        Font font3 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 5.0f, CVM.Options.FontStyle);
                        Font font4 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 2.0f, CVM.Options.FontStyle);
                        // Only one display is made, for the last active order.
                        int NumberOfDisplaysToMake = 1;
                        int pos = -1;
                        int startindex = index.Length - 1;
                        string dispOrderNumber = "";
                        for (int i = 0; i < NumberOfDisplaysToMake; i++)
                        {
                            pos = -1;
                            if ((startindex - i) > -1)
                            {
                                pos = index[startindex - i];
                            }
                            if (pos > -1)
                            {
                                // The counter changes only when the last order's displayable
                                // number differs from the one seen on the previous frame.
                                // Redrawing the same order keeps the same ticket number.
                                if (m_str_LastOrderNumber != CVM.Orders[pos].GetDisplayableOrderNumber)
                                {
                                    m_str_LastOrderNumber = CVM.Orders[pos].GetDisplayableOrderNumber;
                                    // An order counts as a ticket order only when its item count
                                    // is 1, its first item text trimmed is "Ticket #", and its
                                    // second item text contains "~~~~~". Its first item quantity
                                    // then becomes the ticket number.
                                    bool bTicketOrder = false;
                                    if (CVM.Orders[pos].ItemCount == 1)
                                    {
                                        if (CVM.Orders[pos].ItemText[0].Trim() == "Ticket #")
                                        {
                                            if (CVM.Orders[pos].ItemText[1].Contains("~~~~~"))
                                            {
                                                bTicketOrder = true;
                                            }
                                        }
                                    }
                                    if (bTicketOrder)
                                    {
                                        m_n_CurrentTicketNumber = Convert.ToInt32(CVM.Orders[pos].ItemQty[0]);
                                    }
                                    else
                                    {
                                        // Any other new order advances the ticket by one. For
                                        // example, after ticket 41 a normal order shows 42.
                                        m_n_CurrentTicketNumber++;
                                    }
                                }
                                // The ticket number is cut to its last DigitsOfOrderNumber digits
                                // or zero-padded up to that length. For example, with 3 digits, 7
                                // becomes "007" and 1234 becomes "234".
                                dispOrderNumber = m_n_CurrentTicketNumber.ToString();
                                if (dispOrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                                {
                                    dispOrderNumber = dispOrderNumber.Substring(dispOrderNumber.Length - CVM.Options.DigitsOfOrderNumber);
                                }
                                if (dispOrderNumber.Length < CVM.Options.DigitsOfOrderNumber)
                                {
                                    dispOrderNumber = dispOrderNumber.PadLeft(CVM.Options.DigitsOfOrderNumber, '0');
                                }

                                // The caption fills the top quarter of the bounds. The number
                                // rectangle is the same height and starts at a quarter of the
                                // bounds height.
                                int iNowServingNumberHeight = (m_rect_OrderBounds[0].Height / 4);
                                Rectangle rectNowServing = new Rectangle(m_rect_OrderBounds[0].X,
                                                                         m_rect_OrderBounds[0].Y,
                                                                         m_rect_OrderBounds[0].Width,
                                                                         iNowServingNumberHeight);
                                Rectangle rectNowServingNumber = new Rectangle(m_rect_OrderBounds[0].X,
                                                                               iNowServingNumberHeight,
                                                                               m_rect_OrderBounds[0].Width,
                                                                               iNowServingNumberHeight);
                                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_OCSNowServing, font1, CVM.Options.Color_FormOCS_Text, rectNowServing, Drawing.TextAlignment.MiddleCenter);
                                Drawing.DrawText(mainform.m_Graphics, dispOrderNumber, font3, CVM.Options.Color_FormOCS_Text, rectNowServingNumber, Drawing.TextAlignment.MiddleCenter);

                                if (CVM.Options.Language == LanguageType.French)
                                {
                                    Drawing.DrawText(mainform.m_Graphics, "NOW SERVING", font2, CVM.Options.Color_FormOCS_Text, rectNowServing, Drawing.TextAlignment.BottomCenter);
                                }

                                // The register line starts halfway down the bounds and is one
                                // sixth of that half tall. For example, a height of 600 gives Y
                                // 300 and height 50. The French line goes one register height
                                // below it.
                                int iRegisterY = (m_rect_OrderBounds[0].Height / 2);
                                int iRegisterHeight = iRegisterY / 6;
                                int TheY = iRegisterY;
                                Rectangle rectRegister = new Rectangle(m_rect_OrderBounds[0].X,
                                                                       TheY,
                                                                       m_rect_OrderBounds[0].Width,
                                                                       iRegisterHeight);
                                // Leading zeros are trimmed from the workstation number, so "03"
                                // shows as "3".
                                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_OCSAtRegister + " " + CVM.Orders[pos].WSNumber.ToString().TrimStart(new char[] { '0' }), font4, CVM.Options.Color_FormOCS_Text, rectRegister, Drawing.TextAlignment.TopCenter);
                                if (CVM.Options.Language == LanguageType.French)
                                {
                                    TheY = iRegisterY + iRegisterHeight;
                                    rectRegister = new Rectangle(m_rect_OrderBounds[0].X,
                                                                 TheY,
                                                                 m_rect_OrderBounds[0].Width,
                                                                 iRegisterHeight);
                                    Drawing.DrawText(mainform.m_Graphics, "at register " + CVM.Orders[pos].WSNumber.ToString().TrimStart(new char[] { '0' }), font2, CVM.Options.Color_FormOCS_Text, rectRegister, Drawing.TextAlignment.TopCenter);
                                }
                            }
                            // Fonts are released after each pass of the loop body. With one
                            // display per frame, this runs once per frame.
                            font1.Dispose();
                            font2.Dispose();
                            font3.Dispose();
                            font4.Dispose();
                        }
                    }
                    else
                    {
                        orderpointerlist op = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                        int[] index = op.activeMatching;
                        int iBitmapWidth = 0;
                        int iBitmapHeight = 0;
                        int iNumberHeight = 0;
                        // Custom ticket variant: only the number is drawn, in a font ten times the
                        // status-box size, centred in the whole first order rectangle.
                        CurrentIndex = mainform.GetClassicDisplayIndex(6, op, true, ref iBitmapWidth, ref iBitmapHeight, out iNumberHeight);
                        Font font3 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 10.0f, CVM.Options.FontStyle);
                        int NumberOfDisplaysToMake = 1;
                        int pos = -1;
                        int startindex = index.Length - 1;
                        string dispOrderNumber = "";
                        for (int i = 0; i < NumberOfDisplaysToMake; i++)
                        {
                            pos = -1;
                            if ((startindex - i) > -1)
                            {
                                pos = index[startindex - i];
                            }
                            if (pos > -1)
                            {
                                // Here the counter is reloaded from the first item quantity
                                // whenever the first item text is "Ticket #". Otherwise it keeps
                                // its previous value and is not advanced, unlike the non-custom
                                // branch.
                                if (CVM.Orders[pos].ItemText[0].Trim() == "Ticket #")
                                {
                                    m_n_CurrentTicketNumber = Convert.ToInt32(CVM.Orders[pos].ItemQty[0]);
                                }
                                dispOrderNumber = m_n_CurrentTicketNumber.ToString();
                                // Same cut-or-pad rule as the other ticket branch, so the width
                                // always matches DigitsOfOrderNumber.
                                if (dispOrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                                {
                                    dispOrderNumber = dispOrderNumber.Substring(dispOrderNumber.Length - CVM.Options.DigitsOfOrderNumber);
                                }
                                if (dispOrderNumber.Length < CVM.Options.DigitsOfOrderNumber)
                                {
                                    dispOrderNumber = dispOrderNumber.PadLeft(CVM.Options.DigitsOfOrderNumber, '0');
                                }

                                Drawing.DrawText(mainform.m_Graphics, dispOrderNumber, font3, CVM.Options.Color_FormOCS_Text, m_rect_OrderBounds[0], Drawing.TextAlignment.MiddleCenter);
                            }
                        }
                        font3.Dispose();
                    }
                }
                //! QCard should be drawn at the end after all other graphics on low-res screen...
                //!  = or = it could disappear from the screen forever...
                while (mainform.m_QCard.Count > 0)
                {
                    // Each queued message is decoded with Encoding.Default, skipping its first 64
                    // bytes. Only text longer than 21 characters that starts with
                    // Caption_LoadingNewVersion leads to a QCard being drawn over the full bitmap
                    // size.
                    byte[] b = mainform.m_QCard.GetMessage();
                    string str = Encoding.Default.GetString(b, 64, b.Length - 64);
                    if (str.Length > 21)
                    {
                        if (str.StartsWith(CVM.Options.Caption_LoadingNewVersion))
                        {
                            Drawing.Images.DrawQCard(mainform.m_Graphics,
                                                     mainform.m_Bitmap.Width,
                                                     mainform.m_Bitmap.Height,
                                                     mainform.m_QCard.GetMessage());
                        }
                    }
                    // Release is called on every loop pass, whether or not anything was drawn. The
                    // loop continues until the queue Count reaches zero.
                    mainform.m_QCard.Release();
                }

                // All drawing above went through mainform.m_Graphics. Refresh then makes the form
                // repaint so the new frame becomes visible.
                mainform.Refresh();
            }

            /// <summary>
            /// Runs only for the two now-serving formats. It force-bumps every active order whose
            /// LocalTimeCompleted plus TargetTime seconds is earlier than the current time. For
            /// example, with TargetTime 30, an order completed at time T is bumped on the first
            /// call after T+30 seconds.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                if (CVM.Options.OCSFormat == enumOCSFormat.NowServing ||
                    CVM.Options.OCSFormat == enumOCSFormat.NowServingTicket)
                {
                    // The index is read once, before any bumps, and the loop works from that array
                    // for every order it checks.
                    orderpointerlist op = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                    int[] index = op.activeMatching;
                    bool DoWeHaveToRefresh = false;
                    foreach (int i in index)
                    {
                        if (DateTime.Now > CVM.Orders[i].LocalTimeCompleted.AddSeconds(CVM.Options.TargetTime))
                        {
                            indexEntryStruct iES = new indexEntryStruct();
                            iES.OrderPos = i;
                            // ForceBump goes through the main form's bump command. Each expired
                            // order is handled separately with its own position in
                            // indexEntryStruct.
                            CVM.CVMMainForm.Function_BumpOrder(iES, enumBumpCommandList.ForceBump, false);
                            DoWeHaveToRefresh = true;
                        }
                    }
                    // The form is refreshed at most once per call, and only when at least one
                    // order was bumped.
                    if (DoWeHaveToRefresh)
                    {
                        mainform.Refresh();
                    }
                }
            }
            #endregion

            #region Public Properties
            /// <summary>
            /// The panel count is the number of order rectangles. Height and width come from the
            /// first rectangle only, so these properties, like the drawing code, expect
            /// m_rect_OrderBounds to have at least one element.
            /// </summary>
            public override int NumberOfPanels
            {
                get { return m_rect_OrderBounds.Length; }
            }

            public override int PanelHeight
            {
                get { return m_rect_OrderBounds[0].Height; }
            }

            public override int PanelWidth
            {
                get { return m_rect_OrderBounds[0].Width; }
            }

            /// <summary>
            /// Returns the array itself, so changes made through it change the rectangles the
            /// drawing code uses.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get { return m_rect_OrderBounds; }
            }

            /// <summary>
            /// Exposes the ticket counter used by the ticket layouts. Setting it changes the number
            /// shown on the next frame, unless a new order triggers an increment or a reload from a
            /// ticket item first.
            /// </summary>
            public int CurrentTicketNumber
            {
                get { return m_n_CurrentTicketNumber; }
                set => m_n_CurrentTicketNumber = value;
            }
            #endregion
        }
        #endregion
    }
}
