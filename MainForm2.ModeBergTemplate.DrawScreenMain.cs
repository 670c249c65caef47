/*
 * Draws the order list screen for this display mode onto the form's shared Graphics object. It
 * first sizes the rows from the item font. When asked, it then rebuilds CurrentIndex from the
 * active orders: an item's trailing modifiers that overflow the modifier column spill into extra
 * continuation rows, span exclusion is applied, and recalled (bumped) orders are put in front. It
 * then paints the header, each visible row, the separators and vertical lines, the status texts
 * and any selected overlay image. Painting depends on state kept between calls: CurrentIndex, the
 * m_rect_* rectangles moved per row, m_nHighlightedIndex, m_nFirstIndexToDisplay and RecallCount.
 * Each drawn entry records its timer rectangle and fill color for the DrawElapsedTime call at the
 * end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region ModeBergTemplate Class

        public partial class ModeBergTemplate : ModeTemplate
        {
            #region Main Drawing Function

            /// <summary>
            /// When bRecalculateIndex is false, the CurrentIndex built by an earlier call is reused
            /// as it stands, with its row splitting, so only geometry and painting are redone. The
            /// index must be rebuilt whenever orders or options that change row content change;
            /// otherwise rows keep pointing at old order and item positions.
            /// </summary>
            private void DrawScreenMain(MainForm2 mainform, bool bRecalculateIndex)
            {
                #region Calculate One-Time Geometry

                // Calculate the geometry of each item line
                int i;
                // Row height is the measured height of a sample string in the item font plus 3
                // pixels of padding, so every row and every column rectangle shares one height
                // that follows the font size.
                int nOneLineHeight = (int)(mainform.m_Graphics.MeasureString("Testy", mainform.m_ItemFont).Height + 3);
                // Integer division drops any partial row: an item area 600 pixels tall with
                // 25-pixel rows gives 24 visible rows, and 610 pixels still gives 24.
                // m_rect_OrderBounds must have room for at least this many rectangles.
                m_nOrderBoundsLength = m_rect_ItemArea.Height / nOneLineHeight;
                m_rect_ItemLine.Height = nOneLineHeight;
                m_rect_LineNumberText.Height = nOneLineHeight;
                m_rect_OrderNumberText.Height = nOneLineHeight;
                m_rect_MenuItemText.Height = nOneLineHeight;
                m_rect_ModifiersText.Height = nOneLineHeight;
                m_rect_TimeText.Height = nOneLineHeight;
                // Each row rectangle is m_rect_ItemLine moved down by i row heights. Rectangle is
                // a struct, so the array holds independent values, and later changes to
                // m_rect_ItemLine.Y do not move them.
                for (i = 0; i < m_nOrderBoundsLength; ++i)
                {
                    m_rect_ItemLine.Y = m_rect_ItemArea.Y + (i * nOneLineHeight);
                    m_rect_OrderBounds[i] = m_rect_ItemLine;
                }


                #endregion

                #region Recalculate Index

                // When set, the index is rebuilt from the order pointer lists indexed by item,
                // with no search parameters.
                if (bRecalculateIndex)
                {
                    // Collect the pointers
                    orderpointerlist pointers = CVM.Orders.GetOrderPointerLists(
                        IndexBy.Item,                       // Index by item
                        IndexSearchParameter.None);         // No search parameters

                    // Build the index from the pointer list
                    CurrentIndex.Clear();
                    // Each active item becomes at least one index entry. Count is incremented
                    // before each use and read as the position of the last filled entry, so Count
                    // + 1 is the number of entries. The 0..199 range caps the index at 200
                    // entries; hitting the cap keeps entry 199 and stops.
                    for (i = 0; i < pointers.activeOrder.Length; ++i)
                    {
                        // Start a new entry
                        ++CurrentIndex.Count;
                        if (CurrentIndex.Count > 199)
                        {
                            CurrentIndex.Count = 199;
                            break;
                        }

                        // Now go to the new entry
                        CurrentIndex.Entry[CurrentIndex.Count].OrderPos = pointers.activeOrder[i];
                        // A new entry starts and ends on the item itself; EndItem grows below as
                        // following modifiers are fitted onto the same row.
                        CurrentIndex.Entry[CurrentIndex.Count].StartItem = pointers.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = pointers.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                        CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;

                        // Measure starting point
                        int nCumulativeWidth = 0;

                        // Measure non-modifier line
                        string sNonModifierText = "";
                        // The width already used on an item's first row is estimated from the same
                        // parts that drawing later puts at the start of the modifier column: the
                        // enabled names, then non-empty remarks. Each part is measured with the
                        // same > < marks and comma separator the drawn text uses. Remarks are
                        // tested before trimming, so a remark of only spaces still adds a
                        // separator.
                        if (CVM.Options.ShowServerName)
                        {
                            sNonModifierText += "><, " + CVM.Orders[pointers.activeOrder[i]].ServerName.Trim();
                        }
                        if (CVM.Options.ShowRevenueName)
                        {
                            sNonModifierText += "><, " + CVM.Orders[pointers.activeOrder[i]].RevenueName.Trim();
                        }
                        if (CVM.Options.ShowModeName)
                        {
                            sNonModifierText += "><, " + CVM.Orders[pointers.activeOrder[i]].ModeName.Trim();
                        }
                        if (CVM.Options.ShowCustomerName)
                        {
                            sNonModifierText += "><, " + CVM.Orders[pointers.activeOrder[i]].Customer_Name.Trim();
                        }
                        if (CVM.Orders[pointers.activeOrder[i]].Remark1 != "")
                        {
                            sNonModifierText += "><, " + CVM.Orders[pointers.activeOrder[i]].Remark1.Trim();
                        }
                        if (CVM.Orders[pointers.activeOrder[i]].Remark2 != "")
                        {
                            sNonModifierText += "><, " + CVM.Orders[pointers.activeOrder[i]].Remark2.Trim();
                        }
                        if (CVM.Orders[pointers.activeOrder[i]].Remark3 != "")
                        {
                            sNonModifierText += "><, " + CVM.Orders[pointers.activeOrder[i]].Remark3.Trim();
                        }
                        nCumulativeWidth += (int)mainform.m_Graphics.MeasureString(sNonModifierText, mainform.m_ItemFont).Width;

                        // Now go back and figure out how many modifiers we can fit
                        int j = pointers.activeItem[i] + 1;
                        while (j < CVM.Orders[pointers.activeOrder[i]].RawItemCount)
                        {
                            if (CVM.Orders[pointers.activeOrder[i]].RawItemType[j] == itemType.Modifier)
                            {
                                int nModifierWidth = (int)mainform.m_Graphics.MeasureString(", " + CVM.Orders[pointers.activeOrder[i]].RawItemText[j].Trim(), mainform.m_ItemFont).Width;
                                // Worked example with a 200-pixel modifier column, a 120-pixel
                                // header and modifiers measuring 50, 40 and 60. The first fits
                                // (170) and extends EndItem. The second would reach 210, so the
                                // row is marked Continued and a new entry starts at that modifier
                                // with width 40. The third then fits (100) on the continuation
                                // row.
                                if ((nCumulativeWidth + nModifierWidth) <= m_rect_ModifiersText.Width)
                                {
                                    nCumulativeWidth += nModifierWidth;
                                    CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                }
                                else
                                {
                                    // We ran out of space so start a new item
                                    CurrentIndex.Entry[CurrentIndex.Count].Continued = true;
                                    ++CurrentIndex.Count;
                                    if (CurrentIndex.Count > 199)
                                    {
                                        CurrentIndex.Count = 199;
                                        break;
                                    }

                                    // And set it up
                                    CurrentIndex.Entry[CurrentIndex.Count].OrderPos = pointers.activeOrder[i];
                                    CurrentIndex.Entry[CurrentIndex.Count].StartItem = j;
                                    CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                    CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                                    CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;

                                    // Restart the cumulative width
                                    nCumulativeWidth = nModifierWidth;
                                }
                            }
                            else
                            {
                                break;
                            }
                            ++j;
                        }

                        if (CurrentIndex.Count > 199)
                        {
                            CurrentIndex.Count = 199;
                            break;
                        }
                    }

                    // Handle span
                    if (CVM.Options.SpanLetter > 1)
                    {
                        // With SpanLetter above 1, the incoming exclude list filters the index
                        // first. With SpanLetter above 0, the exclude list is then cleared and
                        // rebuilt from the possibly filtered index and NumberOfPanels. This order
                        // decides which entries the rebuilt list sees.
                        CurrentIndex = mainform.SpanInfo.ApplyIncomingExcludeListToIndex(CurrentIndex, true);
                    }
                    if (CVM.Options.SpanLetter > 0)
                    {
                        mainform.SpanInfo.ExcludeList.Clear();
                        mainform.SpanInfo.BuildExcludeList(CurrentIndex, NumberOfPanels);
                    }

                    // Handle RecallPos
                    if (RecallCount > 0)
                    {
                        // Collect the recalled orders
                        IndexContainer recallIndex = new IndexContainer();
                        // When recalled orders are requested, bumped orders are indexed the same
                        // way as active ones, with two differences: entries are typed Recall, and
                        // the modifier width starts at zero because no header parts are measured
                        // for them.
                        for (i = 0; i < pointers.bumpedOrder.Length; i++)
                        {
                            // Start a new entry
                            ++recallIndex.Count;
                            if (recallIndex.Count > 199)
                            {
                                recallIndex.Count = 199;
                                break;
                            }

                            // Now go to the new entry
                            recallIndex.Entry[recallIndex.Count].OrderPos = pointers.bumpedOrder[i];
                            recallIndex.Entry[recallIndex.Count].StartItem = pointers.bumpedItem[i];
                            recallIndex.Entry[recallIndex.Count].EndItem = pointers.bumpedItem[i];
                            recallIndex.Entry[recallIndex.Count].Continued = false;
                            recallIndex.Entry[recallIndex.Count].Type = OrderType.Recall;

                            // Measure starting point
                            int nCumulativeWidth = 0;

                            // Now go back and figure out how many modifiers we can fit
                            int j = pointers.bumpedItem[i] + 1;
                            while (j < CVM.Orders[pointers.bumpedOrder[i]].RawItemCount)
                            {
                                if (CVM.Orders[pointers.bumpedOrder[i]].RawItemType[j] == itemType.Modifier)
                                {
                                    int nModifierWidth = (int)mainform.m_Graphics.MeasureString(", " + CVM.Orders[pointers.bumpedOrder[i]].RawItemText[j].Trim(), mainform.m_ItemFont).Width;
                                    if ((nCumulativeWidth + nModifierWidth) <= m_rect_ModifiersText.Width)
                                    {
                                        nCumulativeWidth += nModifierWidth;
                                        recallIndex.Entry[recallIndex.Count].EndItem = j;
                                    }
                                    else
                                    {
                                        // We ran out of space so start a new item
                                        recallIndex.Entry[recallIndex.Count].Continued = true;
                                        ++recallIndex.Count;
                                        if (recallIndex.Count > 199)
                                        {
                                            recallIndex.Count = 199;
                                            break;
                                        }

                                        // And set it up
                                        recallIndex.Entry[recallIndex.Count].OrderPos = pointers.bumpedOrder[i];
                                        recallIndex.Entry[recallIndex.Count].StartItem = j;
                                        recallIndex.Entry[recallIndex.Count].EndItem = j;
                                        recallIndex.Entry[recallIndex.Count].Continued = false;
                                        recallIndex.Entry[recallIndex.Count].Type = OrderType.Recall;

                                        // Restart the cumulative width
                                        nCumulativeWidth = nModifierWidth;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                                ++j;
                            }

                            if (recallIndex.Count > 199)
                            {
                                recallIndex.Count = 199;
                                break;
                            }
                        }

                        // Now combine them with the normal ones
                        if (recallIndex.Count > -1)
                        {
                            // RecallCount is clamped to the number of recall entries built; asking
                            // for 5 when only 3 entries exist gives 3.
                            if (RecallCount > (recallIndex.Count + 1))
                            {
                                RecallCount = recallIndex.Count + 1;
                            }
                            // If the last recall entry taken is Continued, RecallCount grows until
                            // that item's final row is included, so a recalled item is not shown
                            // cut off. For example, with RecallCount 2 and entry 1 Continued,
                            // entry 2 is taken too.
                            while (recallIndex.Entry[RecallCount - 1].Continued)
                            {
                                ++RecallCount;
                            }

                            // The merged index holds the chosen recall rows first and every
                            // current entry after them, still capped at 200 entries in total, and
                            // then replaces CurrentIndex.
                            IndexContainer newIndex = new IndexContainer();

                            for (i = 0; i < RecallCount; ++i)
                            {
                                ++newIndex.Count;
                                if (newIndex.Count > 199)
                                {
                                    newIndex.Count = 199;
                                    break;
                                }
                                newIndex.Entry[newIndex.Count] = recallIndex.Entry[i];
                            }
                            for (i = 0; i <= CurrentIndex.Count; ++i)
                            {
                                ++newIndex.Count;
                                if (newIndex.Count > 199)
                                {
                                    newIndex.Count = 199;
                                    break;
                                }
                                newIndex.Entry[newIndex.Count] = CurrentIndex.Entry[i];
                            }

                            CurrentIndex = newIndex;
                        }
                        else
                        {
                            // With no bumped orders to show, RecallCount is reset to 0, so later
                            // rebuilds skip the recall step.
                            RecallCount = 0;
                        }
                    }
                }

                #endregion

                #region Draw Machine and Order Information

                // Clear the backdrop
                mainform.m_Graphics.Clear(CVM.Options.Color_FormProd_Background);

                // Declare the brush for use throughout this function
                SolidBrush brush = new SolidBrush(CVM.Options.Color_FormProd_Header);

                // Header
                mainform.m_Graphics.FillRectangle(brush, m_rect_Header);
                // The header band is filled first, then the four column captions are drawn over it
                // in the message font. Each is left-aligned and vertically centred in its own
                // header rectangle. The one brush created above is reused for every later fill by
                // changing its Color.
                Drawing.DrawText(mainform.m_Graphics,
                    CVM.Options.Caption_FormProd_Column_OrderNumber,
                    mainform.m_MessageFont,
                    CVM.Options.Color_FormProd_HeaderText,
                    m_rect_Header_OrderNumberText,
                    Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics,
                    CVM.Options.Caption_FormProd_Column_Item,
                    mainform.m_MessageFont,
                    CVM.Options.Color_FormProd_HeaderText,
                    m_rect_Header_MenuItemText,
                    Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics,
                    CVM.Options.Caption_FormProd_Column_Modifier,
                    mainform.m_MessageFont,
                    CVM.Options.Color_FormProd_HeaderText,
                    m_rect_Header_ModifiersText,
                    Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics,
                    CVM.Options.Caption_FormProd_Column_Time,
                    mainform.m_MessageFont,
                    CVM.Options.Color_FormProd_HeaderText,
                    m_rect_Header_TimeText,
                    Drawing.TextAlignment.MiddleLeft);

                // The item lines
                brush.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                // The whole item area gets the item background once; each row that has an order
                // repaints its own rectangle later.
                mainform.m_Graphics.FillRectangle(brush, m_rect_ItemArea);

                // Preset for duration processing
                for (i = m_nHighlightedIndex; i >= 0; --i)
                {
                    // The highlight is moved back to the nearest entry at or above it that has an
                    // order and starts on a non-modifier, so it names an item's first row. With
                    // m_nHighlightedIndex at -1 the loop does not run, and if no such entry exists
                    // the value is left unchanged.
                    if ((CurrentIndex.Entry[i].OrderPos > -1) &&
                        (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier))
                    {
                        m_nHighlightedIndex = i;
                        break;
                    }
                }

                // Draw the lines
                int nCurrentItem = 0;
                // Visible row i shows index entry i + m_nFirstIndexToDisplay, so
                // m_nFirstIndexToDisplay acts as the scroll offset. Every column rectangle is
                // moved to the row's Y before drawing.
                for (i = 0; i < m_nOrderBoundsLength; ++i)
                {
                    // Things that won't change
                    int j = i + m_nFirstIndexToDisplay;
                    int thisOrderPos = CurrentIndex.Entry[j].OrderPos;
                    int thisStartItem = CurrentIndex.Entry[j].StartItem;
                    m_rect_ItemLine.Y = m_rect_OrderBounds[i].Y;
                    m_rect_LineNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_OrderNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_MenuItemText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_ModifiersText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_TimeText.Y = m_rect_OrderBounds[i].Y;
                    // Entries with OrderPos -1 or below have no order and are drawn as numbered
                    // empty rows in the else branch.
                    if (thisOrderPos > -1)
                    {
                        // Keep track of the non-modifier entry to properly tabulate modifier durations
                        if (CVM.Orders[thisOrderPos].RawItemType[thisStartItem] != itemType.Modifier)
                        {
                            // nCurrentItem keeps the start item of the latest non-modifier row
                            // drawn, so the continuation rows below it use that item's cook status
                            // and highlight match. It starts at 0 and changes only on non-modifier
                            // rows.
                            nCurrentItem = thisStartItem;
                        }

                        // Make up the strings
                        string sOrderNumber = CVM.Orders[thisOrderPos].GetDisplayableOrderNumber;
                        // Only the rightmost DigitsOfOrderNumber characters are kept: "012345"
                        // with 4 digits becomes "2345".
                        if (sOrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                        {
                            sOrderNumber = sOrderNumber.Substring(sOrderNumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                        }
                        string sMenuItem = CVM.Orders[thisOrderPos].RawItemText[thisStartItem];
                        // The quantity text is parsed as a number, and only quantities above 1 are
                        // shown, with leading zeros removed. A quantity "003" on "Burger" gives
                        // "3@Burger". Quantity text that is not numeric makes Convert.ToSingle
                        // throw.
                        if (Convert.ToSingle(CVM.Orders[thisOrderPos].RawItemQty[thisStartItem]) > 1)
                        {
                            sMenuItem = CVM.Orders[thisOrderPos].RawItemQty[thisStartItem].TrimStart(new char[] { '0' }) + "@" + sMenuItem;
                        }
                        if (CVM.Options.ShowClientNumber)
                        {
                            // A positive client number is appended in parentheses after trimming
                            // the item text, as in "Burger (2)".
                            if (CVM.Orders[thisOrderPos].RawItemClientNumber[thisStartItem] > 0)
                            {
                                sMenuItem = sMenuItem.Trim() + " (" + Convert.ToString(CVM.Orders[thisOrderPos].RawItemClientNumber[thisStartItem]) + ")";
                            }

                        }

                        // Start the nonmodifier section
                        string sAllModifiers = "";
                        // Header parts go only on an item's first row. Each is wrapped in > and <
                        // and joined by ", ", in the same order the width estimate measured them,
                        // so the drawn text matches the space reserved during indexing.
                        if (CVM.Orders[thisOrderPos].RawItemType[thisStartItem] != itemType.Modifier)
                        {
                            // Server, revenue, mode and customer names
                            if (CVM.Options.ShowServerName)
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += ">" + CVM.Orders[thisOrderPos].ServerName.Trim() + "<";
                            }
                            if (CVM.Options.ShowRevenueName)
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += ">" + CVM.Orders[thisOrderPos].RevenueName.Trim() + "<";
                            }
                            if (CVM.Options.ShowModeName)
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += ">" + CVM.Orders[thisOrderPos].ModeName.Trim() + "<";
                            }
                            if (CVM.Options.ShowCustomerName)
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += ">" + CVM.Orders[thisOrderPos].Customer_Name.Trim() + "<";
                            }

                            // Remark 1
                            if (CVM.Orders[thisOrderPos].Remark1 != "")
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += ">" + CVM.Orders[thisOrderPos].Remark1.Trim() + "<";
                            }

                            // Remark 2
                            if (CVM.Orders[thisOrderPos].Remark2 != "")
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += ">" + CVM.Orders[thisOrderPos].Remark2.Trim() + "<";
                            }

                            // Remark 3
                            if (CVM.Orders[thisOrderPos].Remark3 != "")
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += ">" + CVM.Orders[thisOrderPos].Remark3.Trim() + "<";
                            }
                        }

                        // All the modifiers
                        for (int nItem = CurrentIndex.Entry[j].StartItem; nItem <= CurrentIndex.Entry[j].EndItem; ++nItem)
                        {
                            if (CVM.Orders[thisOrderPos].RawItemType[nItem] == itemType.Modifier)
                            {
                                if (sAllModifiers != "") sAllModifiers += ", ";
                                sAllModifiers += CVM.Orders[thisOrderPos].RawItemText[nItem].Trim();
                            }
                        }

                        // Retrieve all the colors first
                        Color backcolor_Default = CVM.Options.Color_FormProd_MiscText;
                        // The status color starts as the fired color, and each later rule
                        // overrides it in turn: revenue name match, mode name match, not-fired
                        // (when firing is enabled), void, then recall. The last applicable rule
                        // wins.
                        Color statusColor = CVM.Options.Color_FormProd_Fired;
                        if (CVM.Options.MatchRevenueTextColor)
                        {
                            // The trimmed name is compared with each entry of
                            // StatusBoxColorByText_String, and the color at the same position in
                            // StatusBoxColorByText_Color is taken; the first match wins.
                            for (int k = 0; k < CVM.Options.StatusBoxColorByText_String.Length; k++)
                            {
                                string colorString = CVM.Orders[thisOrderPos].RevenueName.Trim();
                                if (colorString == CVM.Options.StatusBoxColorByText_String[k])
                                {
                                    statusColor = CVM.Options.StatusBoxColorByText_Color[k];
                                    break;
                                }
                            }
                        }
                        if (CVM.Options.MatchModeTextColor)
                        {
                            for (int k = 0; k < CVM.Options.StatusBoxColorByText_String.Length; k++)
                            {
                                string colorString = CVM.Orders[thisOrderPos].ModeName.Trim();
                                if (colorString == CVM.Options.StatusBoxColorByText_String[k])
                                {
                                    statusColor = CVM.Options.StatusBoxColorByText_Color[k];
                                    break;
                                }
                            }
                        }

                        // If its not fired yet, turn it off
                        if (CVM.Options.EnableFire)
                        {
                            // Cook status is read for nCurrentItem, the item this row belongs to,
                            // rather than the row's start item, so continuation rows follow their
                            // parent item.
                            if (CVM.Orders[thisOrderPos].RawItemCookStatus[nCurrentItem] == itemCookStatus.NotFired)
                            {
                                statusColor = CVM.Options.Color_StatusBoxText;
                            }
                        }

                        // Negative entries are void entries
                        if (CVM.Orders[thisOrderPos].RawItemSign[thisStartItem] != itemSign.Positive)
                        {
                            sMenuItem = "-" + sMenuItem;
                            statusColor = CVM.Options.Color_VoidedFill;
                            if (sAllModifiers != "") sAllModifiers += ", ";
                            sAllModifiers = ">" + CVM.Options.Caption_FormProd_Void + "<" + sAllModifiers;
                        }

                        // And recall entries
                        if (CurrentIndex.Entry[j].Type == OrderType.Recall)
                        {
                            statusColor = CVM.Options.Color_StatusBoxText;
                        }

                        // Default the fill color
                        brush.Color = CVM.Options.Color_FormProd_ItemAreaBackground;

                        // Recall and not-fired fills
                        if (CurrentIndex.Entry[j].Type == OrderType.Recall)
                        {
                            // Recall rows take the recall fill. Otherwise a not-fired item gets
                            // the not-fired fill whether or not EnableFire is set, and anything
                            // else keeps the item background.
                            brush.Color = CVM.Options.Color_StatusBoxRecall;
                        }
                        else if (CVM.Orders[thisOrderPos].RawItemCookStatus[nCurrentItem] == itemCookStatus.NotFired)
                        {
                            brush.Color = CVM.Options.Color_FormProd_NotFired;
                        }

                        // Fill the item rectangle
                        mainform.m_Graphics.FillRectangle(brush, m_rect_OrderBounds[i]);

                        // Highlight
                        if (m_nHighlightedIndex > -1)
                        {
                            // Every row of the highlighted item is overlaid, including
                            // continuation rows, because the test uses nCurrentItem. The overlay
                            // starts at the row's left edge and is as wide as the distance between
                            // the first two vertical lines.
                            if ((CurrentIndex.Entry[m_nHighlightedIndex].OrderPos == CurrentIndex.Entry[j].OrderPos) &&
                                (CurrentIndex.Entry[m_nHighlightedIndex].StartItem == nCurrentItem))
                            {
                                brush.Color = CVM.Options.Color_FormProd_Selected;
                                Rectangle rect_Highlight = new Rectangle(m_rect_OrderBounds[i].X, m_rect_OrderBounds[i].Y, m_rect_VertLine2.X - m_rect_VertLine1.X, m_rect_OrderBounds[i].Height);
                                mainform.m_Graphics.FillRectangle(brush, rect_Highlight);
                            }
                        }

                        // Track for timers
                        CurrentIndex.Entry[j].StatusBoxElapsedTimeRectangle = m_rect_TimeText;
                        CurrentIndex.Entry[j].StatusBoxFillColor = brush.Color;

                        // Indexes
                        Drawing.DrawText(mainform.m_Graphics,
                            (j + 1).ToString(),
                            mainform.m_ItemFont,
                            backcolor_Default,
                            m_rect_LineNumberText,
                            Drawing.TextAlignment.MiddleLeft);

                        // Draw the item text
                        if (CVM.Orders[thisOrderPos].RawItemType[thisStartItem] != itemType.Modifier)
                        {
                            // Order number and item text are drawn only on an item's first row;
                            // continuation rows leave those columns blank.
                            Drawing.DrawText(mainform.m_Graphics,
                                sOrderNumber,
                                mainform.m_ItemFont,
                                statusColor,
                                m_rect_OrderNumberText,
                                Drawing.TextAlignment.MiddleCenter);
                            Drawing.DrawText(mainform.m_Graphics,
                                sMenuItem,
                                mainform.m_ItemFont,
                                statusColor,
                                m_rect_MenuItemText,
                                Drawing.TextAlignment.MiddleLeft);
                            // Under this custom setting, normal rows redraw the item text over the
                            // same rectangle in the item's own color, unless that color is White,
                            // in which case the status color is used again.
                            if (Custom.Custom_Hurricane && CurrentIndex.Entry[j].Type == OrderType.Normal)
                            {
                                Color drawColor = statusColor;
                                if (CVM.Orders[thisOrderPos].RawItemColor[thisStartItem] != Color.White)
                                {
                                    drawColor = CVM.Orders[thisOrderPos].RawItemColor[thisStartItem];
                                }
                                Drawing.DrawText(mainform.m_Graphics,
                                       sMenuItem,
                                       mainform.m_ItemFont,
                                       drawColor,
                                       m_rect_MenuItemText,
                                       Drawing.TextAlignment.MiddleLeft);
                            }
                        }
                        else
                        {
                            // Recall rows that start on a modifier get the recall caption at the
                            // front of the modifier column, with a comma only when other text
                            // follows.
                            if (CurrentIndex.Entry[j].Type == OrderType.Recall)
                            {
                                string comma = "";
                                if (sAllModifiers != "") comma = ", ";
                                sAllModifiers = ">" + CVM.Options.Caption_Recall + "<" + comma + sAllModifiers;
                            }
                        }

                        Drawing.DrawText(mainform.m_Graphics,
                            sAllModifiers,
                            mainform.m_ItemFont,
                            statusColor,
                            m_rect_ModifiersText,
                            Drawing.TextAlignment.MiddleLeft);

                        // And draw the bottom line
                        int nLength = mainform.ClientSize.Width;
                        int nHeight;

                        brush.Color = CVM.Options.Color_FormProd_SepLines;
                        // A continued row's separator stops at the first vertical line, so the
                        // rows of one item read as one block in the item and modifier columns. An
                        // item's last row gets a full-width line. Both lines are 1 pixel high.
                        if (CurrentIndex.Entry[j].Continued)
                        {
                            // Shorten it
                            nLength = m_rect_VertLine1.X;
                            nHeight = 1;
                        }
                        else
                        {
                            // Full length & height
                            nHeight = 1;
                        }
                        // The separator is drawn inside the row, along its bottom edge.
                        mainform.m_Graphics.FillRectangle(brush, 0, m_rect_ItemLine.Bottom - nHeight, nLength, nHeight);
                    }
                    else
                    {
                        // Empty rows still show their 1-based position and a short separator up to
                        // the first vertical line.
                        Drawing.DrawText(mainform.m_Graphics,
                            (j + 1).ToString(),
                            mainform.m_ItemFont,
                            CVM.Options.Color_FormProd_MiscText,
                            m_rect_LineNumberText,
                            Drawing.TextAlignment.MiddleLeft);

                        // Blank line
                        int nLength = m_rect_VertLine1.X;
                        int nHeight = 1;


                        brush.Color = CVM.Options.Color_FormProd_SepLines;
                        mainform.m_Graphics.FillRectangle(brush, 0, m_rect_ItemLine.Bottom - nHeight, nLength, nHeight);

                    }
                }

                #endregion

                #region Lines and Text

                // Lines
                brush.Color = CVM.Options.Color_FormProd_Lines;
                // The vertical lines are drawn after all rows so they sit on top of the row fills
                // and highlights.
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine1);
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine2);
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine3);
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine4);

                // Monitor Name
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics,
                        CVM.Options.MonitorName,
                        mainform.m_MessageFont,
                        CVM.Options.Color_MonitorName,
                        m_rect_MonitorName,
                        Drawing.TextAlignment.TopLeft);
                }

                // Average Order Time
                if (CVM.Options.ShowAverageOrderTime)
                {
                    // Leading zeros are trimmed from the formatted time: 05:30 becomes 5:30, and
                    // 00:45 becomes :45.
                    string sAvgOrderText = CVM.Options.Caption_AvgOrderTime + "  " + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart(new char[] { '0' });
                    Drawing.DrawText(mainform.m_Graphics,
                        sAvgOrderText,
                        mainform.m_MessageFont,
                        CVM.Options.Color_AvgOrderTime,
                        m_rect_AvgOrderTime,
                        Drawing.TextAlignment.TopRight);
                }

                // Time of Day
                if (CVM.Options.ShowTimeOfDay)
                {
                    // The time of day uses a 12-hour clock with AM/PM, for example 3:07 PM, drawn
                    // on the notification background color.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics,
                        DateTime.Now.ToString("h:mm tt"),
                        mainform.m_MessageFont,
                        CVM.Options.Color_TimeOfDay, 
                        CVM.Options.Color_FormNotification_Background,
                        m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter);
                }

                // Orders Waiting
                int nOrdersWaiting = CurrentIndex.Count + 1;
                // The number shown is the count of index entries, so every continuation row and
                // recall row adds one; it is not a count of distinct orders.
                Drawing.DrawText(mainform.m_Graphics,
                    Convert.ToString(nOrdersWaiting),
                    mainform.m_MessageFont,
                    CVM.Options.Color_FormProd_HeaderText,
                    m_rect_OrdersWaiting,
                    Drawing.TextAlignment.MiddleLeft);

                #endregion

                #region Banners On Top

                // Both operands of the non-short-circuit & are evaluated, with the same result as
                // &&. The closed banner is drawn only when LoadBalance is something other than
                // "00" and balancing is suspended. It covers the client height less the command
                // panel when that panel is visible.
                if (CVM.Options.LoadBalance != "00" &
                    CVM.Options.SuspendLoadBalancing)
                {
                    int hei = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        hei -= mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, hei);
                }

                if (ParkSelected)
                {
                    // Overlay images are centred on a point at 415/800 of the client width and
                    // 313/600 of its height, multiplying before dividing to keep integer
                    // precision. In an 800x600 client with a 200x100 bitmap, x0 = 415 - 100 = 315
                    // and y0 = 313 - 50 = 263.
                    int x0 = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int y0 = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel shown, half its pixel height is subtracted from
                        // 313 before scaling. A 600-pixel client with an 80-pixel panel and a
                        // 100-pixel-tall bitmap gives 600 * (313 - 40) / 600 - 50 = 223.
                        y0 = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x0, y0);
                }

                if (ForwardSelected)
                {
                    // Same placement as the park image with this bitmap's size. When several
                    // overlays are selected they share one centre point, and later ones are drawn
                    // over earlier ones.
                    int x1 = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int y1 = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y1 = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x1, y1);
                }

                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    // Either print flag shows the same print image; the non-short-circuit |
                    // evaluates both flags.
                    int x1 = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int y1 = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y1 = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x1, y1);
                }

                if (RecipeSelected)
                {
                    // Same centring rule as the other overlays, using the recipe bitmap's size.
                    int x1 = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int y1 = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y1 = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x1, y1);
                }


                #endregion

                // The brush is released after the last fill, before the elapsed-time pass that
                // reads the rectangles and fill colors recorded on each drawn entry.
                brush.Dispose();

                // Calculate the elapsed times
                DrawElapsedTime(mainform, true);
            }

            #endregion
        }

        #endregion
    }
}
