/*
 * Rebuilds the row index for an item-by-item order view and then repaints the whole screen onto
 * the form's shared Graphics. When asked, it turns the active items from the order store into
 * rows. Each item's trailing modifiers are packed onto its row by measured text width, and the
 * item spills onto continuation rows when the modifier column fills. Recalled items, packed the
 * same way, are placed above them. Painting then draws headers, row fills, text, divider lines,
 * status overlays and finally the elapsed time. The shared state is the row index, the highlight
 * and scroll positions and the rectangles, which this method both reads and rewrites.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORNEREL;
using TTLVProtocol;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region Subclasses

        #region ModeItemViewTemplate

        public partial class ModeItemViewTemplate : ModeTemplate
        {
            #region DrawScreenMain
            /// <summary>
            /// Row geometry is recomputed and the screen repainted on every call, but CurrentIndex
            /// is rebuilt from the order store only when bRecalculateIndex is true; otherwise the
            /// existing rows, including their OrderPos, StartItem, EndItem and Continued values,
            /// are drawn as they are.
            /// </summary>
            private void DrawScreenMain(MainForm2 mainform, bool bRecalculateIndex)
            {
                // Recalculate Positions

                int nHeight = (int)(mainform.m_Graphics.MeasureString("Testy", mainform.m_ItemFont).Height + 3);

                // Integer division gives the number of whole rows that fit. For example, a
                // 400-pixel item area with 23-pixel rows gives 17 rows, and the leftover 9 pixels
                // stay unused.
                m_nOrderBoundsLength = m_rect_ItemArea.Height / nHeight;

                // Every column rectangle shares the measured row height, so text in all columns of
                // a row is vertically aligned by the MiddleLeft and MiddleCenter drawing below.
                m_rect_ItemLine.Height = nHeight;
                m_rect_LineNumberText.Height = nHeight;
                m_rect_OrderNumberText.Height = nHeight;
                m_rect_MenuItemText.Height = nHeight;
                m_rect_ModifiersText.Height = nHeight;
                m_rect_TimeText.Height = nHeight;

                // Rows are stacked from the top of the item area, with row i at ItemArea.Y + i *
                // nHeight. Because Rectangle is a value type, each array slot gets its own copy.
                for (int i = 0; i < m_nOrderBoundsLength; ++i)
                {
                    m_rect_ItemLine.Y = m_rect_ItemArea.Y + (i * nHeight);
                    m_rect_OrderBounds[i] = m_rect_ItemLine;
                }

                // Whenever the index is rebuilt, the span exclude list is rebuilt too, and recall
                // rows are re-merged.
                if (bRecalculateIndex)
                {
                    // Create Current Index

                    orderpointerlist orderPointers = CVM.Orders.GetOrderPointerLists(IndexBy.Item, IndexSearchParameter.None);
                    // Count is advanced before each write and then used as the slot number, so it
                    // always names the last filled slot. Count + 1 is therefore the number of
                    // rows, and the clamp keeps the highest slot at 199.
                    CurrentIndex.Clear();

                    // activeOrder and activeItem are parallel arrays: entry i pairs an order
                    // position with the index of one of its items, and each pair becomes at least
                    // one row.
                    for (int i = 0; i < orderPointers.activeOrder.Length; ++i)
                    {
                        CurrentIndex.Count++;
                        if (CurrentIndex.Count > 199)                                       // Make sure you don't go over the limit
                        {
                            CurrentIndex.Count = 199;
                            break;
                        }

                        // A new row starts as a single-item range (StartItem equals EndItem) and
                        // is widened to cover modifiers as they fit.
                        CurrentIndex.Entry[CurrentIndex.Count].OrderPos = orderPointers.activeOrder[i];
                        CurrentIndex.Entry[CurrentIndex.Count].StartItem = orderPointers.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = orderPointers.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                        CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;

                        // The first row of an item is charged up front for the same extras
                        // (course, server, revenue, mode, customer and remarks) that the drawing
                        // step adds before the modifiers on that row.
                        int nTotalWidth = 0;
                        string additionalInfoLine = "";

                        if (CVM.Options.Timing_ShowCourseNumber)
                        {
                            // The course caption is stripped of leading '*' and spaces before the
                            // course number is appended, matching the text built at draw time.
                            if (CVM.Orders[orderPointers.activeOrder[i]].ItemCourseNumber[orderPointers.activeItem[i]] > 0)
                                additionalInfoLine += ">" +
                                                      CVM.Options.Caption_Utility_Timing_Course.TrimStart('*').TrimStart(' ') +
                                                      CVM.Orders[orderPointers.activeOrder[i]].ItemCourseNumber[
                                                          orderPointers.activeItem[i]];
                        }
                        if (CVM.Options.ShowServerName)
                        {
                            additionalInfoLine += ">" + CVM.Orders[orderPointers.activeOrder[i]].ServerName.Trim();
                        }
                        if (CVM.Options.ShowRevenueName)
                        {
                            additionalInfoLine += ">" + CVM.Orders[orderPointers.activeOrder[i]].RevenueName.Trim();
                        }
                        if (CVM.Options.ShowModeName)
                        {
                            additionalInfoLine += ">" + CVM.Orders[orderPointers.activeOrder[i]].ModeName.Trim();
                        }
                        if (CVM.Options.ShowCustomerName)
                        {
                            additionalInfoLine += ">" + CVM.Orders[orderPointers.activeOrder[i]].Customer_Name.Trim();
                        }
                        // Remarks are added only when they are not exactly empty. A remark made
                        // only of spaces still adds a separator with empty text.
                        if (CVM.Orders[orderPointers.activeOrder[i]].Remark1 != "")
                        {
                            additionalInfoLine += ">" + CVM.Orders[orderPointers.activeOrder[i]].Remark1.Trim();
                        }
                        if (CVM.Orders[orderPointers.activeOrder[i]].Remark2 != "")
                        {
                            additionalInfoLine += ">" + CVM.Orders[orderPointers.activeOrder[i]].Remark2.Trim();
                        }
                        if (CVM.Orders[orderPointers.activeOrder[i]].Remark3 != "")
                        {
                            additionalInfoLine += ">" + CVM.Orders[orderPointers.activeOrder[i]].Remark3.Trim();
                        }

                        // The measured width of the extras becomes the starting width of the first
                        // row, so fewer modifiers fit beside an item that shows many extras.
                        nTotalWidth += (int)mainform.m_Graphics.MeasureString(additionalInfoLine, mainform.m_ItemFont).Width;

                        // Modifiers are taken to be the unbroken run of items directly after the
                        // item, so the scan stops at the first item that is not a modifier.
                        for (int j = orderPointers.activeItem[i] + 1; j < CVM.Orders[orderPointers.activeOrder[i]].ItemCount; ++j)
                        {
                            if (CVM.Orders[orderPointers.activeOrder[i]].ItemType[j] == itemType.Modifier)
                            {
                                bool showitem = true;

                                // When item timing is used, a modifier whose text contains the
                                // course caption is hidden. The match ignores case because both
                                // sides are upper-cased.
                                if (CVM.Options.UseItemTiming)
                                {
                                    if (CVM.Orders[orderPointers.activeOrder[i]].ItemText[j].ToUpper()
                                        .Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                                        showitem = false;
                                }

                                // For the Generic001 POS type, build items are hidden unless
                                // ShowBuildItems is set.
                                if (CVM.PosType == posType.Generic001)
                                {
                                    if(! (CVM.Options.ShowBuildItems) )
                                    {
                                        // Hide Build Items unless Setting is checked
                                        if (CVM.Orders[orderPointers.activeOrder[i]].IsBuildItem[j])
                                            showitem = false;
                                    }
                                }


                                // A hidden modifier adds no width and does not move EndItem by
                                // itself, but a later shown modifier widens the range past it.
                                if (showitem)
                                {
                                    int nWidth = (int)mainform.m_Graphics.MeasureString(
                                        ", " + CVM.Orders[orderPointers.activeOrder[i]].ItemText[j]
                                        .Trim(), mainform.m_ItemFont).Width;
                                    // Packing example: with a 200-pixel modifier column, 50 pixels
                                    // of extras and modifiers measuring 80, 60 and 40, the first
                                    // two fit (130, then 190), and the third would reach 230, so
                                    // it opens a new row.
                                    if (nTotalWidth + nWidth <= m_rect_ModifiersText.Width)
                                    {
                                        nTotalWidth += nWidth;
                                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                    }
                                    else
                                    {
                                        // Continued marks the row as followed by a continuation
                                        // row of the same item. The drawing step uses this to
                                        // shorten the row's bottom divider, and the recall
                                        // trimming uses it to keep an order whole.
                                        CurrentIndex.Entry[CurrentIndex.Count].Continued = true;
                                        CurrentIndex.Count++;
                                        if (CurrentIndex.Count > 199)                   // Make sure you don't go over the limit
                                        {
                                            CurrentIndex.Count = 199;
                                            break;
                                        }

                                        CurrentIndex.Entry[CurrentIndex.Count].OrderPos = orderPointers.activeOrder[i];
                                        CurrentIndex.Entry[CurrentIndex.Count].StartItem = j;
                                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                        CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                                        CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;

                                        nTotalWidth = nWidth;   // Start the new index with the first modifier that would have putten it over
                                    }
                                }
                            }
                            else
                                break;
                        }
                        if (CurrentIndex.Count > 199)                       // Make sure you don't go over the limit
                        {
                            CurrentIndex.Count = 199;
                            break;
                        }
                    }
                    // Because a SpanLetter above 1 also passes the check for above 0, the incoming
                    // exclude list is applied first and the outgoing list is then rebuilt from the
                    // filtered index.
                    if (CVM.Options.SpanLetter > 1)
                        CurrentIndex = mainform.SpanInfo.ApplyIncomingExcludeListToIndex(CurrentIndex, true);
                    // The exclude list is built from the active rows before any recall rows are
                    // merged in, so recall rows never enter it.
                    if (CVM.Options.SpanLetter > 0)
                    {
                        mainform.SpanInfo.ExcludeList.Clear();
                        mainform.SpanInfo.BuildExcludeList(CurrentIndex, NumberOfPanels);
                    }

                    // Add recalled entries
                    if (RecallCount > 0)
                    {
                        // Recall rows are built in a separate container so they can be trimmed to
                        // RecallCount before being placed at the top of the index.
                        IndexContainer tempRecallContainer = new IndexContainer();

                        // bumpedOrder and bumpedItem are parallel arrays like the active pair, but
                        // these rows get Type Recall, carry no extras and are never hidden.
                        for (int i = 0; i < orderPointers.bumpedOrder.Length; ++i)
                        {
                            tempRecallContainer.Count++;
                            if (tempRecallContainer.Count > 199)            // Make sure you don't go over the limit
                            {
                                tempRecallContainer.Count = 199;
                                break;
                            }

                            tempRecallContainer.Entry[tempRecallContainer.Count].OrderPos = orderPointers.bumpedOrder[i];
                            tempRecallContainer.Entry[tempRecallContainer.Count].StartItem = orderPointers.bumpedItem[i];
                            tempRecallContainer.Entry[tempRecallContainer.Count].EndItem = orderPointers.bumpedItem[i];
                            tempRecallContainer.Entry[tempRecallContainer.Count].Continued = false;
                            tempRecallContainer.Entry[tempRecallContainer.Count].Type = OrderType.Recall;

                            int nTotalWidth = 0;

                            // The same width packing as for active rows, starting from zero width
                            // because recall rows reserve nothing for extras.
                            for (int j = orderPointers.bumpedItem[i] + 1; j < CVM.Orders[orderPointers.bumpedOrder[i]].ItemCount; ++j)
                            {
                                if (CVM.Orders[orderPointers.bumpedOrder[i]].ItemType[j] == itemType.Modifier)
                                {
                                    int nWidthj = (int)mainform.m_Graphics.MeasureString(", " + CVM.Orders[orderPointers.bumpedOrder[i]].ItemText[j].Trim(), mainform.m_ItemFont).Width;
                                    if (nTotalWidth + nWidthj <= m_rect_ModifiersText.Width)
                                    {
                                        nTotalWidth += nWidthj;
                                        tempRecallContainer.Entry[tempRecallContainer.Count].EndItem = j;
                                    }
                                    else
                                    {
                                        tempRecallContainer.Entry[tempRecallContainer.Count].Continued = true;
                                        tempRecallContainer.Count++;
                                        if (tempRecallContainer.Count > 199)        // Make sure you don't go over the limit
                                        {
                                            tempRecallContainer.Count = 199;
                                            break;
                                        }

                                        tempRecallContainer.Entry[tempRecallContainer.Count].OrderPos = orderPointers.bumpedOrder[i];
                                        tempRecallContainer.Entry[tempRecallContainer.Count].StartItem = j;
                                        tempRecallContainer.Entry[tempRecallContainer.Count].EndItem = j;
                                        tempRecallContainer.Entry[tempRecallContainer.Count].Continued = false;
                                        tempRecallContainer.Entry[tempRecallContainer.Count].Type = OrderType.Recall;

                                        nTotalWidth = nWidthj;      // Start the new index with the first modifier that would have putten it over
                                    }
                                }
                                else
                                    break;
                            }
                            if (tempRecallContainer.Count > 199)            // Make sure you don't go over the limit
                            {
                                tempRecallContainer.Count = 199;
                                break;
                            }
                        }

                        // At this point the recall container has all the recall entries (row buy row).
                        // They must be trimmed to the desired amount, but the whole orders must be kept.
                        if (tempRecallContainer.Count > -1)
                        {
                            // RecallCount is capped at the number of recall rows built. For
                            // example, a RecallCount of 10 with Count 3 (four rows) becomes 4.
                            if (RecallCount > tempRecallContainer.Count + 1)
                                RecallCount = tempRecallContainer.Count + 1;
                            // The cut point is pushed past continuation rows. For example, with
                            // RecallCount 3 and row 2 marked Continued, RecallCount becomes 4, and
                            // it stops there if row 3 is not Continued, so no item is split across
                            // the cut.
                            while (tempRecallContainer.Entry[RecallCount - 1].Continued)
                            {
                                ++RecallCount;
                            }

                            // Finally, we make a new index and fill the top of it with the recall entries...
                            IndexContainer newIndex = new IndexContainer();
                            // Recall rows fill slots from 0 onward, and the active rows are
                            // appended after them. The total still stops at slot 199, so active
                            // rows at the end may be dropped.
                            for (int i = 0; i < RecallCount; ++i)
                            {
                                newIndex.Count++;
                                if (newIndex.Count > 199)                   // Make sure you don't go over the limit
                                {
                                    newIndex.Count = 199;
                                    break;
                                }
                                newIndex.Entry[newIndex.Count] = tempRecallContainer.Entry[i];
                            }
                            // and the bottom of the new index with the normal CurrentIndex
                            for (int i = 0; i <= CurrentIndex.Count; ++i)
                            {
                                // The loop runs to i <= CurrentIndex.Count because Count is the
                                // last filled slot, not the row count.
                                newIndex.Count++;
                                if (newIndex.Count > 199)                   // Make sure you don't go over the limit
                                {
                                    newIndex.Count = 199;
                                    break;
                                }
                                // Entries are copied by assignment into the new container, which
                                // then replaces CurrentIndex.
                                newIndex.Entry[newIndex.Count] = CurrentIndex.Entry[i];
                            }
                            // Flip it
                            CurrentIndex = newIndex;
                        }
                        else
                            RecallCount = 0;
                    }

                } // End of CurrentIndex Rebuild



                // Background
                mainform.m_Graphics.Clear(CVM.Options.Color_FormProd_Background);

                // Header
                SolidBrush fill = new SolidBrush(CVM.Options.Color_FormProd_Header);
                // The header is painted over the cleared background. Its captions use the message
                // font, while the rows below use the item font.
                mainform.m_Graphics.FillRectangle(fill, m_rect_Header);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_OrderNumber, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_OrderNumberText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Item, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_MenuItemText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Modifier, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_ModifiersText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Time, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_TimeText, Drawing.TextAlignment.MiddleLeft);

                // Item Area
                fill.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                // The item area background is painted once here, and each occupied row then
                // repaints its own bounds with a colour that may differ.
                mainform.m_Graphics.FillRectangle(fill, m_rect_ItemArea);

                // Make sure the highlighted index isn't a modifier...
                for (int i = m_nHighlightedIndex; i >= 0; --i)
                {
                    // Walks back from the highlight to the nearest row that belongs to an order
                    // and starts with a non-modifier item, so the highlight always rests on an
                    // item's first row. If no such row exists, or the highlight is -1, it is left
                    // unchanged.
                    if (CurrentIndex.Entry[i].OrderPos > -1
                        && CVM.Orders[CurrentIndex.Entry[i].OrderPos]
                        .ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
                    {
                        m_nHighlightedIndex = i;
                        break;
                    }
                }

                // nDrawnItem is declared outside the row loop so a continuation row keeps the item
                // index of the row above it. For example, an item at index 3 whose modifiers spill
                // to a row starting at 6 still uses 3. It starts at 0 for the first drawn row.
                int nDrawnItem = 0;

                // Draw the orders
                for (int i = 0; i < m_nOrderBoundsLength; ++i)
                {

                    // Row i on screen shows index entry i + m_nFirstIndexToDisplay, which is how
                    // scrolling shifts the visible rows.
                    int j = i + m_nFirstIndexToDisplay;
                    int p = CurrentIndex.Entry[j].OrderPos;
                    int nItemID = CurrentIndex.Entry[j].StartItem;

                    // Shift Y the right amount
                    m_rect_ItemLine.Y = m_rect_OrderBounds[i].Y;
                    // All column rectangles share one set of rectangles whose Y is moved to the
                    // current row before any text is drawn.
                    m_rect_LineNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_OrderNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_MenuItemText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_ModifiersText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_TimeText.Y = m_rect_OrderBounds[i].Y;

                    // An OrderPos of -1 marks an index slot with no order. Such rows get only a
                    // line number and a short divider.
                    if (p > -1) // If = -1 then no order exists for this index yet...
                    {
                        // Only rows that start with a real item update nDrawnItem. Continuation
                        // rows start with a modifier and leave it unchanged.
                        if (CVM.Orders[p].ItemType[nItemID] != itemType.Modifier)
                            nDrawnItem = nItemID;

                        // Order Number

                        // Trim off the number of zeros per server specs
                        string sOrderNumber = CVM.Orders[p].GetDisplayableOrderNumber;
                        // Keeps the rightmost DigitsOfOrderNumber characters. For example,
                        // "000123" with 4 digits becomes "0123".
                        if (sOrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                            sOrderNumber = sOrderNumber.Substring(sOrderNumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);

                        // Item / Qty

                        // Prefix the qty, trimmed of leading zeros, when it is more than one
                        string sItem = CVM.Orders[p].ItemText[nItemID];
                        // The quantity is stored as text and parsed to compare with 1. When it is
                        // above 1, the text without leading zeros is prefixed, so "002" and
                        // "Burger" give "2@Burger".
                        if (Convert.ToSingle(CVM.Orders[p].ItemQty[nItemID]) > 1.0f)
                            sItem = CVM.Orders[p].ItemQty[nItemID].TrimStart('0') + "@" + sItem;

                        // Item Client Number
                        if (CVM.Options.ShowClientNumber)
                        {
                            // The client number is added in parentheses after the item text is
                            // trimmed, and only when it is positive.
                            if (CVM.Orders[p].ItemClientNumber[nItemID] > 0)
                                sItem = sItem.Trim() + " (" + CVM.Orders[p].ItemClientNumber[nItemID] + ")";
                        }

                        // Modifiers

                        string sModifiers = "";

                        // Extras go only on an item's first row and are each wrapped in ">" and
                        // "<". Continuation rows show only their modifiers.
                        if (CVM.Orders[p].ItemType[nItemID] != itemType.Modifier)
                        {
                            if (CVM.Options.Timing_ShowCourseNumber)
                            {
                                if (CVM.Orders[p].ItemCourseNumber[nItemID] > 0)
                                {
                                    if (sModifiers != "") sModifiers += ", ";
                                    sModifiers += ">" +
                                                  CVM.Options.Caption_Utility_Timing_Course.TrimStart('*')
                                                      .TrimStart(' ') +
                                                  CVM.Orders[p].ItemCourseNumber[nItemID] + "<";
                                }
                            }
                            if (CVM.Options.ShowServerName)
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += ">" + CVM.Orders[p].ServerName.Trim() + "<";
                            }
                            if (CVM.Options.ShowRevenueName)
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += ">" + CVM.Orders[p].RevenueName.Trim() + "<";
                            }
                            if (CVM.Options.ShowModeName)
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += ">" + CVM.Orders[p].ModeName.Trim() + "<";
                            }
                            if (CVM.Options.ShowCustomerName)
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += ">" + CVM.Orders[p].Customer_Name.Trim() + "<";
                            }
                            if (CVM.Orders[p].Remark1 != "")
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += ">" + CVM.Orders[p].Remark1.Trim() + "<";
                            }
                            if (CVM.Orders[p].Remark2 != "")
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += ">" + CVM.Orders[p].Remark2.Trim() + "<";
                            }
                            if (CVM.Orders[p].Remark3 != "")
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += ">" + CVM.Orders[p].Remark3.Trim() + "<";
                            }
                        }
                        // Every item in the row's StartItem to EndItem range that is a modifier is
                        // appended with ", " separators. On a first row this range begins with the
                        // item itself, which is skipped here because it is not a modifier.
                        for (int l = CurrentIndex.Entry[j].StartItem; l <= CurrentIndex.Entry[j].EndItem; ++l)
                        {
                            if (CVM.Orders[p].ItemType[l] == itemType.Modifier)
                            {
                                if (sModifiers != "") sModifiers += ", ";
                                sModifiers += CVM.Orders[p].ItemText[l].Trim();
                            }
                        }

                        // Colors
                        Color clrTextColor = CVM.Options.Color_FormProd_MiscText;
                        // The item colour goes through a chain of overrides in order, and the
                        // later ones win: revenue match, mode match, not fired, void, then recall.
                        Color clrItemTextColor = CVM.Options.Color_FormProd_Fired;

                        // Colors Overrides
                        // Revenue Centers
                        if (CVM.Options.MatchRevenueTextColor)
                        {
                            // Looks up the trimmed revenue name in the status box text-to-colour
                            // table and uses the colour of the first exact match.
                            for (int i2 = 0; i2 < CVM.Options.StatusBoxColorByText_String.Length; i2++)
                            {
                                string rev = CVM.Orders[p].RevenueName.Trim();
                                if (rev == CVM.Options.StatusBoxColorByText_String[i2])
                                {
                                    clrItemTextColor = CVM.Options.StatusBoxColorByText_Color[i2];
                                    break;
                                }
                            }
                        }
                        // Modes
                        if (CVM.Options.MatchModeTextColor)
                        {
                            // Uses the same table as the revenue lookup, so when both options are
                            // on and both names match, the mode colour replaces the revenue
                            // colour.
                            for (int i2 = 0; i2 < CVM.Options.StatusBoxColorByText_String.Length; i2++)
                            {
                                string rev = CVM.Orders[p].ModeName.Trim();
                                if (rev == CVM.Options.StatusBoxColorByText_String[i2])
                                {
                                    clrItemTextColor = CVM.Options.StatusBoxColorByText_Color[i2];
                                    break;
                                }
                            }
                        }
                        // The fire status is read from nDrawnItem, not nItemID, so continuation
                        // rows take the fire state of the item they belong to.
                        if (CVM.Options.EnableFire && CVM.Orders[p].ItemCookStatus[nDrawnItem] == itemCookStatus.NotFired)
                            clrItemTextColor =
                                CVM.Options.Color_StatusBoxText; // If item not fired, show in the status box text color instead.

                        // A non-positive sign marks the row as voided: a "-" goes before the item,
                        // the voided colour is used, and the void caption leads the modifier text
                        // with a comma only if other text follows.
                        if (CVM.Orders[p].ItemSign[nItemID] != itemSign.Positive)
                        {
                            sItem = "-" + sItem;
                            clrItemTextColor = CVM.Options.Color_VoidedFill;
                            string voidcomma = "";
                            if (sModifiers != "")
                                voidcomma = ", ";
                            sModifiers = ">" + CVM.Options.Caption_FormProd_Void + "<" + voidcomma + sModifiers;
                        }

                        // Recall rows end up in the status box text colour whatever the earlier
                        // overrides chose.
                        if (CurrentIndex.Entry[j].Type == OrderType.Recall)
                            clrItemTextColor = CVM.Options.Color_StatusBoxText;

                        // Background choice: recall colour first, otherwise the not-fired colour
                        // when firing is enabled and the item is unfired, otherwise the normal
                        // item area background.
                        fill.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                        if (CurrentIndex.Entry[j].Type == OrderType.Recall)
                            fill.Color = CVM.Options.Color_StatusBoxRecall;
                        else if (CVM.Options.EnableFire && CVM.Orders[p].ItemCookStatus[nDrawnItem] == itemCookStatus.NotFired)
                            fill.Color = CVM.Options.Color_FormProd_NotFired;
                        mainform.m_Graphics.FillRectangle(fill, m_rect_OrderBounds[i]);

                        // Without touch, shading follows the keyboard highlight. With touch, it
                        // follows each item's own selected flag.
                        if (!CVM.Options.Touch_Enable)
                        {
                            // Shade the row if it is selected
                            if (m_nHighlightedIndex > -1)
                            {
                                // Any row whose order and drawn item match the highlighted entry
                                // is shaded, so every continuation row of the highlighted item is
                                // shaded along with it.
                                if (CurrentIndex.Entry[m_nHighlightedIndex].OrderPos == p
                                    && CurrentIndex.Entry[m_nHighlightedIndex].StartItem == nDrawnItem)
                                {
                                    fill.Color = CVM.Options.Color_FormProd_Selected;
                                    // The shade starts at the row's left edge and is as wide as
                                    // the gap between the first two vertical lines.
                                    Rectangle rect_shadeselect =
                                        new Rectangle(m_rect_OrderBounds[i].X, m_rect_OrderBounds[i].Y, m_rect_VertLine2.X - m_rect_VertLine1.X,
                                            m_rect_OrderBounds[i].Height);
                                    mainform.m_Graphics.FillRectangle(fill, rect_shadeselect);
                                }
                            }
                        }
                        else
                        {
                            // This checks the flag of the row's own start item, so a continuation
                            // row uses its first modifier's flag rather than the parent item's.
                            if (CVM.Orders[p].ItemSelected[nItemID])
                            {
                                fill.Color = CVM.Options.Color_FormProd_Selected;
                                Rectangle rect_shadeselect =
                                    new Rectangle(m_rect_OrderBounds[i].X, m_rect_OrderBounds[i].Y, m_rect_VertLine2.X - m_rect_VertLine1.X,
                                        m_rect_OrderBounds[i].Height);
                                mainform.m_Graphics.FillRectangle(fill, rect_shadeselect);
                            }
                        }

                        // Stores this row's time rectangle and its final fill colour on the index
                        // entry, taken after all shading above, so it holds the colour actually
                        // painted under the row.
                        CurrentIndex.Entry[j].StatusBoxElapsedTimeRectangle = m_rect_TimeText;
                        CurrentIndex.Entry[j].StatusBoxFillColor = fill.Color;

                        // Line Number
                        Drawing.DrawText(mainform.m_Graphics, (j + 1).ToString(), mainform.m_ItemFont, clrTextColor, m_rect_LineNumberText, Drawing.TextAlignment.MiddleLeft);

                        // Order Number / Item / Modifier / Time
                        if (CVM.Orders[p].ItemType[nItemID] != itemType.Modifier)
                        {
                            // Order number and item text are drawn only on an item's first row.
                            // Continuation rows leave those columns empty.
                            Drawing.DrawText(mainform.m_Graphics, sOrderNumber, mainform.m_ItemFont, clrItemTextColor, m_rect_OrderNumberText, Drawing.TextAlignment.MiddleCenter);
                            Drawing.DrawText(mainform.m_Graphics, sItem, mainform.m_ItemFont, clrItemTextColor, m_rect_MenuItemText, Drawing.TextAlignment.MiddleLeft);
                            // With Custom_Hurricane on, normal rows are drawn a second time over
                            // the first text, using the item's own colour unless that colour is
                            // white.
                            if (Custom.Custom_Hurricane && CurrentIndex.Entry[j].Type == OrderType.Normal)
                            {
                                Color col = clrItemTextColor;
                                if (CVM.Orders[p].ItemColor[nItemID] != Color.White)
                                {
                                    col = CVM.Orders[p].ItemColor[nItemID];
                                }
                                Drawing.DrawText(mainform.m_Graphics, sItem, mainform.m_ItemFont, col, m_rect_MenuItemText, Drawing.TextAlignment.MiddleLeft);
                            }
                        }
                        else
                        {
                            // On continuation rows of recalled items, the recall caption leads the
                            // modifier text, with a comma only if modifiers follow.
                            if (CurrentIndex.Entry[j].Type == OrderType.Recall)
                            {
                                string extracomma = "";
                                if (sModifiers != "")
                                    extracomma = ", ";

                                sModifiers = ">" + CVM.Options.Caption_Recall + "<" + extracomma + sModifiers;
                            }
                        }

                        // The modifier text is drawn for every occupied row, so first rows show
                        // extras plus their packed modifiers in one string.
                        Drawing.DrawText(mainform.m_Graphics, sModifiers, mainform.m_ItemFont, clrItemTextColor, m_rect_ModifiersText, Drawing.TextAlignment.MiddleLeft);

                        int nRightSize = mainform.ClientSize.Width;
                        int nBottomSize = 1;
                        fill.Color = CVM.Options.Color_FormProd_SepLines;

                        // A continued row's divider stops at the first vertical line, so the
                        // item's spill-over rows below read as one block.
                        if (CurrentIndex.Entry[j].Continued)
                            nRightSize = m_rect_VertLine1.X;

                        // Bottom Line
                        mainform.m_Graphics.FillRectangle(fill, 0, m_rect_ItemLine.Bottom - nBottomSize, nRightSize, nBottomSize);
                    }
                    else
                    {
                        // Line Number
                        Drawing.DrawText(mainform.m_Graphics, (j + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_FormProd_MiscText, m_rect_LineNumberText,
                            Drawing.TextAlignment.MiddleLeft);

                        // Empty slots always get the short divider that stops at the first
                        // vertical line.
                        int nRightSize = m_rect_VertLine1.X;
                        int nBottomSize = 1;
                        fill.Color = CVM.Options.Color_FormProd_SepLines;

                        // Bottom Line
                        mainform.m_Graphics.FillRectangle(fill, 0, m_rect_ItemLine.Bottom - nBottomSize, nRightSize, nBottomSize);
                    }
                }

                // Vertical lines are drawn after all rows so that row fills and shading do not
                // cover them.
                fill.Color = CVM.Options.Color_FormProd_Lines;
                mainform.m_Graphics.FillRectangle(fill, m_rect_VertLine1);
                mainform.m_Graphics.FillRectangle(fill, m_rect_VertLine2);
                mainform.m_Graphics.FillRectangle(fill, m_rect_VertLine3);
                mainform.m_Graphics.FillRectangle(fill, m_rect_VertLine4);

                // Staffing level
                if (CVM.PosType == posType.Generic001 && Custom.NorveNor)
                {
                    // The staffing badge appears only for the Generic001 POS type with the
                    // NorveNor customisation and a positive staffing level. Its brush is created
                    // and disposed within this block.
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        SolidBrush brush = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, brush, CVM.Options.Color_StaffingLevel_Border, Color.White, m_rect_StaffingLevel, 5);

                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont, CVM.Options.Color_StaffingLevel_Text,
                            m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);

                        brush.Dispose();
                    }
                }

                // Subwindow Settings
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }
                if (CVM.Options.ShowAverageOrderTime)
                {
                    // Leading zeros are trimmed from the minutes and seconds text, so "04:30" is
                    // shown as "4:30".
                    string avgordertimestring = CVM.Options.Caption_AvgOrderTime + "  " +
                                                (string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average)).TrimStart(
                                                    '0');
                    Drawing.DrawText(mainform.m_Graphics, avgordertimestring, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }
                if (CVM.Options.ShowTimeOfDay)
                {
                    // The time of day is drawn on its own background colour so it stays readable
                    // over whatever lies beneath it.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, System.DateTime.Now.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_FormNotification_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                // Orders Waiting
                int nTemp = CurrentIndex.Count + 1;
                // Shows Count + 1, the number of rows in the index. Continuation and recall rows
                // are counted as well as orders.
                Drawing.DrawText(mainform.m_Graphics, nTemp.ToString(), mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleLeft);


                // Draw the cook line closed image...
                if (CVM.Options.LoadBalance != "00" && CVM.Options.SuspendLoadBalancing)
                {
                    // The closed overlay covers the client height minus the command panel when
                    // that panel is visible.
                    int nClosedHeight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                        nClosedHeight -= mainform.commandPanel.Height;
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, nClosedHeight);
                }

                // Draw item options images on front screen when selected
                if (ParkSelected)
                {
                    // X is scaled from the client width with integer arithmetic and then shifted
                    // left by half the bitmap width. For example, a width of 1600 gives 1600 * 415
                    // / 800 = 830, minus half the bitmap.
                    int X = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width / 2);
                    int Y = (mainform.ClientRectangle.Height * 313 / 600) -
                            (Drawing.Images.GetParkBitmapSize.Height / 2);
                    // With the command panel shown, half its height is taken from the base Y value
                    // before scaling. For example, a height of 1200 and a 100-pixel panel give
                    // 1200 * 263 / 600 = 526, minus half the bitmap.
                    if (mainform.commandPanel.IsVisible)
                        Y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) -
                            (Drawing.Images.GetParkBitmapSize.Height / 2);
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, X, Y);
                }
                if (ForwardSelected)
                {
                    int X = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width / 2);
                    int Y = (mainform.ClientRectangle.Height * 313 / 600) -
                            (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                        Y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) -
                            (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, X, Y);
                }
                // The overlays are independent checks, so when several flags are set their images
                // are all drawn, and later ones sit on top of earlier ones.
                if (PrintAndBumpSelectedOrder || PrintSelectedOrder)
                {
                    int X = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width / 2);
                    int Y = (mainform.ClientRectangle.Height * 313 / 600) -
                            (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                        Y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) -
                            (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, X, Y);
                }
                if (RecipeSelected)
                {
                    int X = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetRecipeBitmapSize.Width / 2);
                    int Y = (mainform.ClientRectangle.Height * 313 / 600) -
                            (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                        Y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) -
                            (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, X, Y);
                }
                // The shared brush is reused for every fill above and is disposed only after the
                // last fill.
                fill.Dispose();

                // Elapsed time is drawn last, after the rows have recorded their time rectangles
                // and fill colours on the index.
                DrawElapsedTime(mainform, true);
            }
            #endregion
        }

        #endregion

        #endregion
    }
}
