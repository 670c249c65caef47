/*
 * Paints one frame of a mode's screen into the main form's graphics: a gradient background, an
 * optional colour-keyed ad image, and then a layout chosen by CVM.Options.OCSFormat. The
 * order-confirmation layout lists the lines of the current order, or shows its discount and final
 * total. The now-serving layouts show recent order numbers or a running ticket number. Drawing is
 * not read-only: DrawScreen marks shown final orders Invalid, switches OCSClearScreenTimer, keeps
 * m_n_CurrentTicketNumber and m_str_LastOrderNumber between frames, drains the QCard queue and
 * ends with mainform.Refresh. DrawElapsedTime force-bumps now-serving orders whose target time has
 * passed.
 */
namespace TORNEREL
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    using Aloha;

    public partial class MainForm2 : Form
    {

        public partial class ModeOCSTemplate : ModeTemplate
        {
            /// <summary>
            /// Draws every part of the frame in a fixed order, so later layers paint over earlier
            /// ones: background, ad, the format-specific panel, then any QCard. The three format
            /// blocks are separate if statements on the same option, so at most one of them draws.
            /// The method can change order status, the clear-screen timer, the ticket counter and
            /// the custom active-order value, so calling it is not free of side effects.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                // background
                if (m_GradientBrush != null)
                {
                    // Fills the whole bitmap, not just the order panel. With no brush the bitmap
                    // is not cleared here, so whatever was drawn before stays under the new frame.
                    mainform.m_Graphics.FillRectangle(m_GradientBrush, new Rectangle(0, 0, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height));
                }

                // ad
                if (CVM.Options.OCSShowAds)
                {
                    // With SetColorKey given the same low and high colour, only pixels of exactly
                    // this RGB value become transparent when the ad is drawn.
                    Color colorkey = System.Drawing.Color.FromArgb(15, 15, 15);
                    ImageAttributes attributes2 = new ImageAttributes();
                    attributes2.SetColorKey(colorkey, colorkey);
                    // The whole source image is scaled into m_rect_AdBounds, so an ad whose size
                    // differs from those bounds is stretched to fit them.
                    mainform.m_Graphics.DrawImage(
                        m_AdImage,
                        m_rect_AdBounds,
                        0, 0, m_AdImage.Width, m_AdImage.Height,
                        GraphicsUnit.Pixel, attributes2);
                }


                // order panel
                if (CVM.Options.OCSFormat == enumOCSFormat.OrderConfirmation)
                {
                    // activeMatching holds positions into CVM.Orders. The code treats the last
                    // entry as the one to try first.
                    orderpointerlist pointerList = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                    int[] indexes = pointerList.activeMatching;
                    int nOrderPos = -1;

                    // On an empty list nOrderPos stays -1, and nothing is drawn unless the custom
                    // override below supplies a position.
                    if (indexes.Length > 0)
                    {
                        // walk back starting at the end for the
                        for (int i = indexes.Length - 1; i >= 0; i--)
                        {
                            // Only these three statuses can be picked. Orders set to Invalid
                            // further down are skipped from then on, so a finished order is shown
                            // for one frame and then the search falls back to an earlier match.
                            if (CVM.Orders[indexes[i]].OrderStatus == ordStatus.Started ||
                                 CVM.Orders[indexes[i]].OrderStatus == ordStatus.Complete ||
                                 CVM.Orders[indexes[i]].OrderStatus == ordStatus.Finalized)
                            {
                                nOrderPos = indexes[i];
                                break;
                            }
                        }
                    }

                    // When the custom flag is on, the stored active order replaces whatever the
                    // search found. It can be -1, which blanks the panel. It can also be an order
                    // with another status, which is the only way the final else branch is reached.
                    if (Custom.Custom_Glasgow_OCS_on_terminal)
                    {
                        nOrderPos = Custom.Custom_Glasgow_OCS_Active_Order;
                    }

                    // anything to do
                    //
                    if (nOrderPos > -1)
                    {
                        // Started orders get the itemised list, Complete or Finalized orders get
                        // the total screen, and any other status is only marked Invalid.
                        order currentOrder = CVM.Orders[nOrderPos];
                        if (currentOrder.OrderStatus == ordStatus.Started)
                        {
                            int nOrderLines = 0;

                            System.Drawing.Font ft = new Font(
                                CVM.Options.FontName,
                                CVM.Options.FontSizeForItems * 2,
                                CVM.Options.FontStyle);

                            // The clear-screen timer is held off while an order is being built,
                            // and it is switched back on only after a final total has been shown.
                            OCSClearScreenTimer.Enabled = false;

                            // The sample text has a tall capital, a descender and an apostrophe,
                            // so its measured height is used as the row height for every line of
                            // the list.
                            int textLineHeight = System.Convert.ToInt32(
                                mainform.m_Graphics.MeasureString("Qwerty'", ft).Height);
                            // Integer division gives the number of whole rows that fit. For
                            // example, a 600-pixel panel with 40-pixel rows gives 15.
                            nOrderLines = m_rect_OrderBounds[0].Height / textLineHeight;

                            // The columns take 10%, 60% and 20% of the panel width, with 10-pixel
                            // gaps. For a 1000-pixel panel, quantity sits at X+10 and is 100 wide,
                            // item text at X+120 and 600 wide, and amount at X+730 and 200 wide.
                            int qtyWidth = System.Convert.ToInt32(m_rect_OrderBounds[0].Width * 0.1);
                            int itemWidth = System.Convert.ToInt32(m_rect_OrderBounds[0].Width * 0.6);
                            int amountWidth = System.Convert.ToInt32(m_rect_OrderBounds[0].Width * 0.2);

                            // rawIndexOffset is the first item index drawn. It stays zero unless
                            // the order has more lines than fit on the panel.
                            int rawIndexOffset = 0;
                            int currentY = m_rect_OrderBounds[0].Y;


                            // bounds1 is used for the header lines and bounds3 for item text. Both
                            // start with the same rectangle, but each has its own Y.
                            Rectangle bounds1 = new Rectangle(
                                m_rect_OrderBounds[0].X + 10 + qtyWidth + 10,
                                currentY,
                                itemWidth,
                                textLineHeight);

                            Rectangle bounds2 = new Rectangle(
                                m_rect_OrderBounds[0].X + 10,
                                currentY,
                                qtyWidth,
                                textLineHeight);

                            Rectangle bounds3 = new Rectangle(
                                m_rect_OrderBounds[0].X + 10 + qtyWidth + 10,
                                currentY,
                                itemWidth,
                                textLineHeight);

                            Rectangle bounds4 = new Rectangle(
                                m_rect_OrderBounds[0].X + 10 + qtyWidth + 10 + itemWidth + 10,
                                currentY,
                                amountWidth,
                                textLineHeight);

                            // The totals row starts 125 pixels left of the amount column and is
                            // 125 pixels wider, which leaves room for the tax or total caption on
                            // the left and the figure on the right within one rectangle. With
                            // width 1000 it spans X+605 to X+930.
                            Rectangle bounds5 = new Rectangle(
                                m_rect_OrderBounds[0].X + 10 + qtyWidth + 10 + itemWidth + 10 - 125,
                                currentY,
                                amountWidth + 125,
                                textLineHeight);




                            int totalLinesNeeded = 1; // lines at the top for various flags would be nest to go here

                            if (CVM.Options.ShowServerName)
                            {
                                totalLinesNeeded++;
                            }
                            if (CVM.Options.ShowRevenueName)
                            {
                                totalLinesNeeded++;
                            }
                            if (CVM.Options.ShowModeName)
                            {
                                totalLinesNeeded++;
                            }
                            if (CVM.Options.ShowCustomerName)
                            {
                                totalLinesNeeded++;
                            }
                            totalLinesNeeded++; // line for the order number or mark
                            totalLinesNeeded += 3; // lines above the lines for discounts, tax, and total


                            // Each raw item takes one row, so the count covers header rows, the
                            // order number row, item rows and the rows below the items.
                            totalLinesNeeded += currentOrder.RawItemCount;

                            // When the rows don't fit, the earliest items are dropped so the last
                            // ones stay visible. For example, with no optional headers and 12
                            // items the count is 1+1+3+12 = 17; with 15 rows available the offset
                            // is 17-15+1 = 3, so drawing starts at item 3.
                            if ((totalLinesNeeded) >= nOrderLines)
                            {
                                rawIndexOffset = ((totalLinesNeeded) - nOrderLines) + 1;
                            }

                            // Only the last DigitsOfOrderNumber characters are kept. For example,
                            // "12345" with 3 digits shows as "345". Shorter numbers are left as
                            // they are.
                            string doisplayablenumber = currentOrder.GetDisplayableOrderNumber;
                            if (doisplayablenumber.Length > CVM.Options.DigitsOfOrderNumber)
                            {
                                doisplayablenumber = doisplayablenumber.Substring(
                                    doisplayablenumber.Length - CVM.Options.DigitsOfOrderNumber,
                                    CVM.Options.DigitsOfOrderNumber);
                            }

                            // labels on top
                            bounds1.Y = currentY;
                            // The order number row is always drawn first at the panel top. Each
                            // optional header below moves currentY down by one row before it
                            // draws.
                            Drawing.DrawText(
                                mainform.m_Graphics,
                                CVM.Options.Caption_Order + "# " + doisplayablenumber,
                                ft,
                                CVM.Options.Color_FormOCS_Text,
                                bounds1,
                                Drawing.TextAlignment.MiddleLeft);

                            if (CVM.Options.ShowServerName)
                            {
                                currentY += textLineHeight;
                                bounds1.Y = currentY;
                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    currentOrder.ServerName.Trim(),
                                    ft,
                                    CVM.Options.Color_FormOCS_Text,
                                    bounds1,
                                    Drawing.TextAlignment.MiddleLeft);
                            }
                            if (CVM.Options.ShowRevenueName)
                            {
                                currentY += textLineHeight;
                                bounds1.Y = currentY;
                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    currentOrder.RevenueName.Trim(),
                                    ft,
                                    CVM.Options.Color_FormOCS_Text,
                                    bounds1,
                                    Drawing.TextAlignment.MiddleLeft);
                            }
                            if (CVM.Options.ShowModeName)
                            {
                                currentY += textLineHeight;
                                bounds1.Y = currentY;
                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    currentOrder.ModeName.Trim(),
                                    ft,
                                    CVM.Options.Color_FormOCS_Text,
                                    bounds1,
                                    Drawing.TextAlignment.MiddleLeft);
                            }

                            if (CVM.Options.ShowCustomerName)
                            {
                                currentY += textLineHeight;
                                bounds1.Y = currentY;
                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    currentOrder.Customer_Name.Trim(),
                                    ft,
                                    CVM.Options.Color_FormOCS_Text,
                                    bounds1,
                                    Drawing.TextAlignment.MiddleLeft);
                            }



                            // This step, together with the step at the start of each loop pass,
                            // leaves one empty row between the last header line and the first
                            // item.
                            currentY += textLineHeight;

                            // the items

                            for (int i = rawIndexOffset; i <= currentOrder.RawItemCount; i++)
                            {
                                // currentY moves down before each item is drawn, so rows follow
                                // the header with no overlap. Only the Y values of the column
                                // rectangles change; their X and width are set once above.
                                currentY += textLineHeight;
                                bounds2.Y = currentY;
                                bounds3.Y = currentY;
                                bounds4.Y = currentY;

                                // A quantity is drawn for every non-modifier line, and for a
                                // modifier only when its quantity is not 1. Leading zeros are
                                // trimmed first, so a raw "001" counts as "1" and a modifier with
                                // that quantity shows no number.
                                if ((!(currentOrder.RawItemType[i] == itemType.Modifier))
                                    || currentOrder.RawItemQty[i].TrimStart(new char[] { '0' }) != "1")
                                {
                                    Drawing.DrawText(
                                        mainform.m_Graphics,
                                        currentOrder.RawItemQty[i].TrimStart(new char[] { '0' }),
                                        ft,
                                        CVM.Options.Color_FormOCS_Text,
                                        bounds2,
                                        Drawing.TextAlignment.MiddleRight);
                                }

                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    currentOrder.RawItemText[i].Trim(),
                                    ft,
                                    CVM.Options.Color_FormOCS_Text,
                                    bounds3,
                                    Drawing.TextAlignment.MiddleLeft);

                                // A line whose raw amount is exactly ".00" gets no price, so
                                // zero-priced lines show an empty amount column.
                                if (currentOrder.RawItemAmount[i] != ".00")
                                {
                                    Drawing.DrawText(
                                        mainform.m_Graphics,
                                        string.Format(currentOrder.RawItemAmount[i], ("$####.00")),
                                        ft,
                                        CVM.Options.Color_FormOCS_Text,
                                        bounds4,
                                        Drawing.TextAlignment.MiddleRight);
                                }
                            }


                            // leave a blank line
                            currentY += textLineHeight;

                            currentY += textLineHeight;
                            bounds5.Y = currentY;
                            // The tax figure and its caption are drawn into the same bounds5
                            // rectangle, one aligned right and one aligned left, so they share a
                            // single row.
                            Drawing.DrawText(
                                mainform.m_Graphics,
                                string.Format(currentOrder.Tax, ("###.00")),
                                ft,
                                CVM.Options.Color_FormOCS_Text,
                                bounds5,
                                Drawing.TextAlignment.MiddleRight);
                            Drawing.DrawText(
                                mainform.m_Graphics,
                                CVM.Options.Caption_FormOCS_Tax,
                                ft,
                                CVM.Options.Color_FormOCS_Text,
                                bounds5,
                                Drawing.TextAlignment.MiddleLeft);

                            currentY += textLineHeight;
                            // The total row comes one row below the tax row and uses the same
                            // bounds5 layout.
                            bounds5.Y = currentY;
                            if (currentOrder.OrderAmount.Length < 2)
                            {
                                // A short amount is padded with zeros so that the Insert at
                                // Length - 2 below always has at least two characters to work
                                // with. The padded value is written back onto the order itself,
                                // not only used for display.
                                currentOrder.OrderAmount = currentOrder.OrderAmount.PadLeft(7, '0');
                            }
                            // The raw amount is a digit string in cents, so a point goes in two
                            // places from the end, then the sign and the leading zeros are
                            // trimmed. For example "0001234" becomes "00012.34" and then "12.34".
                            // A value shorter than two characters would make Insert throw, which
                            // is why a short amount is padded just above.
                            string orderAmountStr = CVM.Options.Caption_DollarSymbol + " " +
                                string.Format(
                                    (((currentOrder.OrderAmount.Insert(currentOrder.OrderAmount.Length - 2, ".")).TrimStart(new char[] { '+' })).TrimStart(new char[] { '-' })).TrimStart(new char[] { '0' }),
                                    ("####.00"));
                            // As with tax, the amount goes on the right and the total caption on
                            // the left of one rectangle.
                            Drawing.DrawText(
                                mainform.m_Graphics,
                                orderAmountStr,
                                ft,
                                CVM.Options.Color_FormOCS_Text,
                                bounds5,
                                Drawing.TextAlignment.MiddleRight);
                            Drawing.DrawText(
                                mainform.m_Graphics,
                                CVM.Options.Caption_FormOCS_Total,
                                ft,
                                CVM.Options.Color_FormOCS_Text,
                                bounds5,
                                Drawing.TextAlignment.MiddleLeft);

                            // Fonts are created fresh on every frame and disposed at the end of
                            // each branch that creates them.
                            ft.Dispose();
                        }
                        else if (currentOrder.OrderStatus == ordStatus.Finalized ||
                            currentOrder.OrderStatus == ordStatus.Complete)
                        {
                            // The three rectangles have the same height and are offset by 100
                            // pixels, so their centred text lands 100 pixels apart. For Y 0 and
                            // height 600, the middles are at 150 for the discount (bounds3), 250
                            // for the caption (bounds1) and 350 for the amount (bounds2).
                            Rectangle bounds1 = new Rectangle(m_rect_OrderBounds[0].X, m_rect_OrderBounds[0].Y, m_rect_OrderBounds[0].Width, m_rect_OrderBounds[0].Height - 100);
                            Rectangle bounds2 = new Rectangle(m_rect_OrderBounds[0].X, m_rect_OrderBounds[0].Y + 100, m_rect_OrderBounds[0].Width, m_rect_OrderBounds[0].Height - 100);
                            Rectangle bounds3 = new Rectangle(m_rect_OrderBounds[0].X, m_rect_OrderBounds[0].Y - 100, m_rect_OrderBounds[0].Width, m_rect_OrderBounds[0].Height - 100);

                            System.Drawing.Font ft = new Font(
                                CVM.Options.FontName,
                                CVM.Options.FontSizeForItems * 2,
                                CVM.Options.FontStyle);

                            System.Drawing.Font ft2 = new Font(
                                CVM.Options.FontName,
                                CVM.Options.FontSizeForStatusBox * 3,
                                CVM.Options.FontStyle);

                            // Each field has its sign characters trimmed before conversion, so a
                            // negative stored value counts as positive. Empty or non-numeric text
                            // makes Convert.ToInt32 throw; the empty catch then leaves the value
                            // at zero, so a bad field hides the discount instead of stopping the
                            // draw.
                            int iDiscount = 0;
                            try
                            {
                                iDiscount = System.Convert.ToInt32((currentOrder.OrderCoupon.TrimStart(new char[] { '+' })).TrimStart(new char[] { '-' }));
                            }
                            catch { }
                            int iCoupon = 0;
                            try
                            {
                                iCoupon = System.Convert.ToInt32((currentOrder.OrderDiscount.TrimStart(new char[] { '+' })).TrimStart(new char[] { '-' }));
                            }
                            catch { }

                            // The two parsed values are added. The discount line appears only when
                            // their sum is above zero.
                            int iDiscountAmount = iDiscount + iCoupon;
                            if (iDiscountAmount > 0)
                            {
                                // The sum is read as cents. For example, 250 pads to "0000250",
                                // gets a point as "00002.50", then loses its leading zeros to
                                // "2.50", and is shown after a minus sign. A value of 5 ends up as
                                // ".05", because every leading zero is trimmed.
                                string tempString = iDiscountAmount.ToString().PadLeft(7, '0');
                                string amountString = CVM.Options.Caption_FormOCS_Discount + "  " +
                                    CVM.Options.Caption_DollarSymbol + " -" +
                                    (tempString.Insert(tempString.Length - 2, ".")).TrimStart(new char[] { '0' });

                                Drawing.DrawText(mainform.m_Graphics, amountString, ft, CVM.Options.Color_FormOCS_Text, bounds3, Drawing.TextAlignment.MiddleCenter);
                            }

                            Drawing.DrawText(
                                mainform.m_Graphics,
                                CVM.Options.Caption_FormOCS_Your + " " + CVM.Options.Caption_FormOCS_Total,
                                ft2,
                                CVM.Options.Color_FormOCS_Text,
                                bounds1,
                                Drawing.TextAlignment.MiddleCenter);
                            // Padding to at least two characters keeps Insert at Length - 2 in
                            // range. For example, "5" becomes "05" and then ".05". Unlike the
                            // Started branch, this pad is not written back to the order.
                            string finalAmount = currentOrder.OrderAmount.PadLeft(2, '0');
                            string orderAmountStr = CVM.Options.Caption_DollarSymbol + " " +
                                string.Format(
                                    (((finalAmount.Insert(finalAmount.Length - 2, ".")).TrimStart(new char[] { '+' })).TrimStart(new char[] { '-' })).TrimStart(new char[] { '0' }),
                                    ("####.00"));
                            Drawing.DrawText(
                                mainform.m_Graphics,
                                orderAmountStr,
                                ft2,
                                CVM.Options.Color_FormOCS_Text,
                                bounds2,
                                Drawing.TextAlignment.MiddleCenter);


                            ft.Dispose();
                            ft2.Dispose();

                            // reset the indexbar if the flag is set to ensure it doesn't get stuck.
                            if (Custom.Custom_Glasgow_OCS_on_terminal)
                            {
                                Custom.Custom_Glasgow_OCS_Active_Order = -1;
                            }
                            // Marking the order Invalid after one frame means the search above
                            // won't pick it again. The total stays on the bitmap until something
                            // else redraws, and the clear-screen timer that is switched on here is
                            // the only shown path that changes that.
                            currentOrder.OrderStatus = ordStatus.Invalid;
                            OCSClearScreenTimer.Enabled = true;
                        }
                        else
                        {
                            // reset the indexbar if the flag is set to ensure it doesn't get stuck.
                            if (Custom.Custom_Glasgow_OCS_on_terminal)
                            {
                                Custom.Custom_Glasgow_OCS_Active_Order = -1;
                            }
                            // Orders reached with any other status, which can only come through
                            // the custom override, draw nothing and are marked Invalid so they are
                            // not picked again.
                            currentOrder.OrderStatus = ordStatus.Invalid;
                        }
                    }
                }

                // now serving display
                if (CVM.Options.OCSFormat == enumOCSFormat.NowServing)
                {
                    // get the ones were watching.
                    orderpointerlist pointerList = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                    int[] indexes = pointerList.activeMatching;

                    // The heading font is 3.5 times the status-box size, the sub-heading font is
                    // 30% of that, and the order numbers use 5 times the status-box size.
                    System.Drawing.Font ft = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * (2 * 1.75F), CVM.Options.FontStyle);
                    System.Drawing.Font ft3 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * (2 * 1.75F) * 0.3F, CVM.Options.FontStyle);
                    System.Drawing.Font ftBig = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * (2 * 2.5F), CVM.Options.FontStyle);


                    int lineMargin = 10;

                    // Each height is 80% of the measured height of one digit, which packs the rows
                    // tighter than the font's full line height.
                    int itemheight = (int)(
                        mainform.m_Graphics.MeasureString("8", ftBig).Height * 0.8);
                    int nowserveHeadingHeight = (int)(
                        mainform.m_Graphics.MeasureString("8", ft).Height * 0.8);
                    int nowserveSubHeadingHeight = (int)(
                        mainform.m_Graphics.MeasureString("8", ft3).Height * 0.8);

                    // These Y values are measured from the top of the bitmap, not from the panel's
                    // Y. For example, with a 60-pixel heading and a 20-pixel sub-heading, the rows
                    // start at 20, 90 and 120.
                    int itemy0 = 20;
                    int itemy1 = itemy0 + nowserveHeadingHeight + lineMargin;
                    int itemy2 = itemy1 + nowserveSubHeadingHeight + lineMargin;

                    // The rows that fit under the headings, by integer division. With the numbers
                    // above, a 600-pixel panel and 90-pixel number rows give (600-120)/90 = 5
                    // order numbers.
                    int nTotalVisibleOrders = (m_rect_OrderBounds[0].Height - itemy2) / itemheight;

                    int nOrderPos = -1;
                    int lastorder = indexes.Length - 1;
                    string displaynumber = "";
                    // Row i shows the entry i places from the end of the list. When the list has
                    // fewer entries than rows, the extra rows are left empty.
                    for (int i = 0; i < nTotalVisibleOrders; i++)
                    {
                        nOrderPos = -1;
                        if (lastorder - i > -1)
                        {
                            nOrderPos = indexes[lastorder - i];
                        }

                        if (nOrderPos > -1)
                        {
                            displaynumber = CVM.Orders[nOrderPos].GetDisplayableOrderNumber;
                            if (displaynumber.Length > CVM.Options.DigitsOfOrderNumber) displaynumber = displaynumber.Substring(displaynumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);

                            // The heading is drawn inside the first row's pass, so it appears only
                            // when at least one order exists.
                            if (i == 0)
                            {
                                Rectangle bounds1 = new Rectangle(m_rect_OrderBounds[0].X, itemy0, m_rect_OrderBounds[0].Width, itemheight); 
                                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_OCSNowServing, ft, CVM.Options.Color_FormOCS_Text, bounds1, Drawing.TextAlignment.TopCenter);
                                
                                
                                // In French, a second, smaller English heading goes on the
                                // sub-heading row under the localised caption.
                                if (CVM.Options.Language == LanguageType.French)
                                {
                                    Rectangle bounds2 = new Rectangle(m_rect_OrderBounds[0].X, itemy1, m_rect_OrderBounds[0].Width, nowserveSubHeadingHeight);
                                    Drawing.DrawText(mainform.m_Graphics, "NOW SERVING", ft3, CVM.Options.Color_FormOCS_Text, bounds2, Drawing.TextAlignment.MiddleCenter);
                                }
                            }
                            // Number rows stack down from itemy2 with no gap between them.
                            int y = itemy2 + (i * itemheight);
                            Rectangle bounds3 = new Rectangle(m_rect_OrderBounds[0].X, y, m_rect_OrderBounds[0].Width, itemheight); 
                            Drawing.DrawText(mainform.m_Graphics, displaynumber, ftBig, CVM.Options.Color_FormOCS_Text, bounds3, Drawing.TextAlignment.MiddleCenter);
                        }
                    }

                    ft.Dispose();
                    ft3.Dispose();
                    ftBig.Dispose();
                }


                if (CVM.Options.OCSFormat == enumOCSFormat.NowServingTicket)
                {
                    if (!Custom.Custom_Mivotec_NowServingTicketNumber)
                    {
                        // get the ones were watching.
                        orderpointerlist pointerList = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                        int[] indexes = pointerList.activeMatching;
                        int totalRawIndexCount = 0;
                        int rawIndexOffset = 0;
                        int reindexCount = 0;
                        // The returned index is stored in CurrentIndex. The ref and out counts are
                        // filled by the call but are not read in this branch.
                        CurrentIndex = mainform.GetClassicDisplayIndex(6, pointerList, true, ref totalRawIndexCount, ref rawIndexOffset, out reindexCount);
                        System.Drawing.Font ft = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * (2 * 1.75F), CVM.Options.FontStyle);
                        System.Drawing.Font ft3 = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox, CVM.Options.FontStyle);
                        System.Drawing.Font ftBig = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * (2 * 2.5F), CVM.Options.FontStyle);
                        System.Drawing.Font ftSmaller = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * 2F, CVM.Options.FontStyle);

                        // Only the last order in the list is looked at, so the loop body runs at
                        // most once.
                        int nTotalVisibleOrders = 1;

                        int nOrderPos = -1;
                        int lastorder = indexes.Length - 1;
                        string displaynumber = "";
                        for (int i = 0; i < nTotalVisibleOrders; i++)
                        {
                            nOrderPos = -1;
                            if (lastorder - i > -1)
                            {
                                nOrderPos = indexes[lastorder - i];
                            }

                            if (nOrderPos > -1)
                            {
                                // only increase ticket counter when order has changed.
                                if (m_str_LastOrderNumber != CVM.Orders[nOrderPos].GetDisplayableOrderNumber)
                                {
                                    m_str_LastOrderNumber = CVM.Orders[nOrderPos].GetDisplayableOrderNumber;
                                    // when we cancel a ticket we're going to get an order with the Ticket # <# cancelled>
                                    Boolean isCancel = false;
                                    // An order counts as a cancel only when it has exactly one
                                    // item whose text is "Ticket #" and whose second text entry
                                    // contains five tildes. In that case the counter is set back
                                    // to that item's quantity instead of being increased.
                                    if (CVM.Orders[nOrderPos].ItemCount == 1)
                                    {
                                        if (CVM.Orders[nOrderPos].ItemText[0].Trim() == "Ticket #")  // should use mi_tvt but is not set by the time mode is changed
                                        {
                                            if (CVM.Orders[nOrderPos].ItemText[1].Contains("~~~~~"))
                                            {
                                                isCancel = true;
                                            }
                                        }
                                    }
                                    if (isCancel)
                                    {
                                        m_n_CurrentTicketNumber = System.Convert.ToInt32(CVM.Orders[nOrderPos].ItemQty[0]);  // we reset to cancelled ticket number
                                    }
                                    else
                                    {
                                        m_n_CurrentTicketNumber++;
                                    }
                                    
                                }
                                displaynumber = m_n_CurrentTicketNumber.ToString();   // Different from display - gets the ticket number (which is based all on ticket #)

                                // The ticket number is shown with exactly DigitsOfOrderNumber
                                // digits: longer numbers keep their last digits and shorter ones
                                // are padded with zeros. For example, with 3 digits, 7 shows as
                                // "007" and 12345 as "345".
                                if (displaynumber.Length > CVM.Options.DigitsOfOrderNumber) displaynumber = displaynumber.Substring(displaynumber.Length - CVM.Options.DigitsOfOrderNumber);
                                if (displaynumber.Length < CVM.Options.DigitsOfOrderNumber) displaynumber = displaynumber.PadLeft(CVM.Options.DigitsOfOrderNumber, '0');

                                // number
                                int countnum = (m_rect_OrderBounds[0].Height / 4);
                                // The panel is cut into quarters. The title goes in the first
                                // quarter from the panel's Y, and the number goes in a
                                // quarter-height box whose top is at countnum from the top of the
                                // bitmap. For a 600-pixel panel, that is 150.
                                Rectangle bounds1 = new Rectangle(m_rect_OrderBounds[0].X, m_rect_OrderBounds[0].Y, m_rect_OrderBounds[0].Width, countnum);
                                Rectangle bounds2 = new Rectangle(m_rect_OrderBounds[0].X, countnum, m_rect_OrderBounds[0].Width, countnum);

                                // title
                                Drawing.DrawText(
                                      mainform.m_Graphics,
                                      CVM.Options.Caption_OCSNowServing,
                                      ft,
                                      CVM.Options.Color_FormOCS_Text,
                                      bounds1,
                                      Drawing.TextAlignment.MiddleCenter);

                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    displaynumber,
                                    ftBig,
                                    CVM.Options.Color_FormOCS_Text,
                                    bounds2,
                                    Drawing.TextAlignment.MiddleCenter);

                                if (CVM.Options.Language == LanguageType.French)
                                {
                                    Drawing.DrawText(
                                       mainform.m_Graphics,
                                       "NOW SERVING",
                                       ft3,
                                       CVM.Options.Color_FormOCS_Text,
                                       bounds1,
                                       Drawing.TextAlignment.BottomCenter);
                                }

                                // The lower half is split into six equal rows. For a 600-pixel
                                // panel the register line sits at 300 and is 50 high, and the
                                // French line goes one row lower, at 350.
                                int halfDisplayHeight = m_rect_OrderBounds[0].Height / 2;
                                int lineHeightWithinSecondHalf = halfDisplayHeight / 6;

                                int yPositionOfLine = halfDisplayHeight;

                                Rectangle bounds3 = new Rectangle(m_rect_OrderBounds[0].X, yPositionOfLine, m_rect_OrderBounds[0].Width, lineHeightWithinSecondHalf);

                                // REGISTERPLACE
                                displaynumber = CVM.Options.Caption_OCSAtRegister+" "+CVM.Orders[nOrderPos].WSNumber.ToString().TrimStart(new char[] { '0' });
                                // The workstation number has its leading zeros trimmed, so a
                                // number stored with leading zeros shows as its plain value after
                                // the register caption.
                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    displaynumber,
                                    ftSmaller,
                                    CVM.Options.Color_FormOCS_Text,
                                    bounds3,
                                    Drawing.TextAlignment.TopCenter);

                                if (CVM.Options.Language == LanguageType.French)
                                {
                                    yPositionOfLine = halfDisplayHeight + lineHeightWithinSecondHalf;
                                    bounds3 = new Rectangle(m_rect_OrderBounds[0].X, yPositionOfLine, m_rect_OrderBounds[0].Width, lineHeightWithinSecondHalf);
                                    displaynumber = "at register " + CVM.Orders[nOrderPos].WSNumber.ToString().TrimStart(new char[] { '0' });
                                    Drawing.DrawText(
                                        mainform.m_Graphics,
                                        displaynumber,
                                        ft3,
                                        CVM.Options.Color_FormOCS_Text,
                                        bounds3,
                                        Drawing.TextAlignment.TopCenter);
                                }
                            }
                            // The fonts are disposed inside the loop body. Because the loop runs
                            // once, each font is disposed exactly once per frame.
                            ft.Dispose();
                            ft3.Dispose();
                            ftBig.Dispose();
                            ftSmaller.Dispose();
                        }
                    }
                    else  // ticket number taken from the order itself
                    {
                        // get the ones were watching.
                        orderpointerlist pointerList = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                        int[] indexes = pointerList.activeMatching;
                        int totalRawIndexCount = 0;
                        int rawIndexOffset = 0;
                        int reindexCount = 0;
                        // The custom branch takes the ticket number straight from the last order
                        // instead of counting orders. It makes the same display-index call first,
                        // and only CurrentIndex is kept from it.
                        CurrentIndex = mainform.GetClassicDisplayIndex(6, pointerList, true, ref totalRawIndexCount, ref rawIndexOffset, out reindexCount);
                        System.Drawing.Font ftBig = new Font(CVM.Options.FontName, CVM.Options.FontSizeForStatusBox * (10F), CVM.Options.FontStyle);

                        int nTotalVisibleOrders = 1;

                        int nOrderPos = -1;
                        int lastorder = indexes.Length - 1;
                        string displaynumber = "";
                        for (int i = 0; i < nTotalVisibleOrders; i++)
                        {
                            nOrderPos = -1;
                            if (lastorder - i > -1)
                            {
                                nOrderPos = indexes[lastorder - i];
                            }

                            if (nOrderPos > -1)
                            {
                                // When the first item is not "Ticket #", the counter keeps its
                                // previous value, so the last ticket number found stays on screen.
                                if (CVM.Orders[nOrderPos].ItemText[0].Trim() == "Ticket #")  // should use mi_tvt but is not set by the time mode is changed
                                {
                                    m_n_CurrentTicketNumber = System.Convert.ToInt32(CVM.Orders[nOrderPos].ItemQty[0]);   // this actually gets the current ticket number for us...
                                }
                                displaynumber = m_n_CurrentTicketNumber.ToString();   // Different from display - gets the ticket number (which is based all on ticket #)

                                if (displaynumber.Length > CVM.Options.DigitsOfOrderNumber) displaynumber = displaynumber.Substring(displaynumber.Length - CVM.Options.DigitsOfOrderNumber);
                                if (displaynumber.Length < CVM.Options.DigitsOfOrderNumber) displaynumber = displaynumber.PadLeft(CVM.Options.DigitsOfOrderNumber, '0');

                                // The number alone fills the whole first panel in a font ten times
                                // the status-box size, with the same digit truncation and zero
                                // padding as the other ticket layout.
                                Drawing.DrawText(
                                    mainform.m_Graphics,
                                    displaynumber,
                                    ftBig,
                                    CVM.Options.Color_FormOCS_Text,
                                    m_rect_OrderBounds[0],
                                    Drawing.TextAlignment.MiddleCenter);
                                                            
                            }
                        }
                        ftBig.Dispose();
                    }
                }



                // get any QCards from the dasm datastream
                while (mainform.m_QCard.Count > 0)
                {
                    byte[] msg = mainform.m_QCard.GetMessage();
                    // The first 64 bytes of each message are skipped, and the rest is decoded with
                    // the system default code page.
                    string sInput = System.Text.Encoding.Default.GetString(msg, 64, msg.Length - 64);

                    // Only text longer than 21 characters that starts with the loading-new-version
                    // caption leads to a QCard being drawn. Other messages are released without
                    // drawing.
                    if (sInput.Length > 21)
                    {
                        if (sInput.StartsWith(CVM.Options.Caption_LoadingNewVersion))
                        {
                            Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                        }
                    }

                    // Release is called on every pass, whether or not anything was drawn, and the
                    // loop continues while the queue's Count is above zero.
                    mainform.m_QCard.Release();
                }


                // refresh screen now...
                mainform.Refresh();
            }


            /// <summary>
            /// Runs only in the two now-serving formats and does nothing in the order-confirmation
            /// format. The form is refreshed only when at least one order was bumped.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                // market mode...
                if (CVM.Options.OCSFormat == enumOCSFormat.NowServing ||
                    CVM.Options.OCSFormat == enumOCSFormat.NowServingTicket)
                {
                    // Find tip led item
                    orderpointerlist pointerList =
                        CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                    int[] indexes = pointerList.activeMatching;
                    bool forceRefresh = false;

                    // check each order...
                    //
                    foreach (int iIndex in indexes)
                    {
                        // An order expires TargetTime seconds after its local completion time. For
                        // example, with TargetTime 30, an order completed at time T is
                        // force-bumped on the first call after T plus 30 seconds.
                        if (DateTime.Now > CVM.Orders[iIndex].LocalTimeCompleted.AddSeconds(CVM.Options.TargetTime))
                        {
                            indexEntryStruct theIndex = new indexEntryStruct();
                            theIndex.OrderPos = iIndex;
                            // Each expired order is bumped through the main form's normal bump
                            // function with the ForceBump command, wrapped in an index entry that
                            // holds only its position.
                            CVM.CVMMainForm.Function_BumpOrder(theIndex, enumBumpCommandList.ForceBump);

                            forceRefresh = true;
                        }
                    }

                    // refresh display...
                    if (forceRefresh)
                    {
                        // refresh screen now...
                        mainform.Refresh();
                    }
                }
            }



            // properties

            public override int NumberOfPanels
            {
                // The panel count is the number of order rectangles, while height and width are
                // always taken from the first rectangle.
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
            public override Rectangle[] OrderBounds
            {
                get { return m_rect_OrderBounds; }
            }
            /// <summary>
            /// Setting this changes the value the ticket layouts start from: the counting layout
            /// adds one to it on the next new order, and the custom layout shows it until an order
            /// supplies a "Ticket #" quantity.
            /// </summary>
            public int CurrentTicketNumber
            {
                get { return m_n_CurrentTicketNumber; }
                set { m_n_CurrentTicketNumber = value; }
            }

        }
    }
}
