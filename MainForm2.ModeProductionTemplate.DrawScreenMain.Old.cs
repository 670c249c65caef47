/*
 * Paints the production screen as a table with one row per order item, after optionally rebuilding
 * CurrentIndex, the list of rows that ties each screen line to an order position and a range of
 * that order's raw items. The rebuild walks the active orders from CVM.Orders and packs each
 * item's trailing modifiers into rows by measured text width, so long modifier lists wrap onto
 * continuation rows. SpanInfo then filters and records the index, and the requested number of
 * recalled rows from bumped orders is put in front. The paint pass draws onto mainform.m_Graphics:
 * header, rows from m_nFirstIndexToDisplay onward, column lines, status text and any action
 * overlay. Each drawn row writes its time cell and fill colour back into its index entry, and
 * DrawElapsedTime runs last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        public partial class ModeProductionTemplate : ModeTemplate
        {
            /// <summary>
            /// Rebuilds the index only when bRecalculateIndex is true; otherwise the existing
            /// CurrentIndex is repainted as it stands, still using the row geometry recalculated at
            /// the top of every call.
            /// </summary>
            private void DrawScreenMain(MainForm2 mainform, Boolean bRecalculateIndex)
            {
                int i;

                // Row height is the measured height of a sample string in the item font plus 3
                // pixels of padding, and every row rectangle below takes this height.
                int nEntryHeight = (int)(mainform.m_Graphics.MeasureString("Testy", mainform.m_ItemFont).Height + 3);
                // Integer division drops a partial row at the bottom: a 410-pixel item area with
                // 20-pixel rows gives 20 rows.
                m_nOrderBoundsLength = (int)(m_rect_ItemArea.Height / nEntryHeight);
                m_rect_ItemLine.Height = nEntryHeight;
                m_rect_LineNumberText.Height = nEntryHeight;
                m_rect_OrderNumberText.Height = nEntryHeight;
                m_rect_MenuItemText.Height = nEntryHeight;
                m_rect_ModifiersText.Height = nEntryHeight;
                m_rect_TimeText.Height = nEntryHeight;
                // Rectangle is a value type, so each assignment stores its own copy of
                // m_rect_ItemLine at that row's Y, with row i at the item area's top plus i times
                // the row height.
                for (i = 0; i < m_nOrderBoundsLength; i++)
                {
                    m_rect_ItemLine.Y = (int)(m_rect_ItemArea.Y + (i * nEntryHeight));
                    m_rect_OrderBounds[i] = m_rect_ItemLine;
                }

                orderpointerlist pList;

                if (bRecalculateIndex)
                {
                    // The active orders come back as parallel arrays: activeOrder[i] is an order
                    // position and activeItem[i] is the raw item that starts that order's row.
                    pList = CVM.Orders.GetOrderPointerLists(IndexBy.Item, IndexSearchParameter.None);

                    CurrentIndex.Clear();

                    // Count holds the position of the last filled entry, and the code treats -1 as
                    // empty. It is raised before each write and later turned into a row count with
                    // Count + 1.
                    for (i = 0; i < pList.activeOrder.Length; i++)
                    {
                        CurrentIndex.Count++;
                        // Entries are capped at position 199, which is 200 rows. Once that is
                        // passed, Count is pulled back to 199 and filling stops.
                        if (CurrentIndex.Count > 199)
                        {
                            CurrentIndex.Count = 199;
                            break;
                        }
                        CurrentIndex.Entry[CurrentIndex.Count].OrderPos = pList.activeOrder[i];
                        CurrentIndex.Entry[CurrentIndex.Count].StartItem = pList.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = pList.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                        CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;
                        int nLineLength = 0;
                        // strLine is only measured and never drawn. It approximates the width of
                        // the bracketed name and remark tags that the paint pass puts in front of
                        // the first row's modifiers, so that row has less room left for modifiers.
                        string strLine = "";
                        if (CVM.Options.ShowServerName)
                        {
                            strLine += "><, " + CVM.Orders[pList.activeOrder[i]].ServerName.Trim();
                        }
                        if (CVM.Options.ShowRevenueName)
                        {
                            strLine += "><, " + CVM.Orders[pList.activeOrder[i]].RevenueName.Trim();
                        }
                        if (CVM.Options.ShowModeName)
                        {
                            strLine += "><, " + CVM.Orders[pList.activeOrder[i]].ModeName.Trim();
                        }
                        if (CVM.Options.ShowCustomerName)
                        {
                            strLine += "><, " + CVM.Orders[pList.activeOrder[i]].Customer_Name.Trim();
                        }
                        if (CVM.Orders[pList.activeOrder[i]].Remark1 != "")
                        {
                            strLine += "><, " + CVM.Orders[pList.activeOrder[i]].Remark1.Trim();
                        }
                        if (CVM.Orders[pList.activeOrder[i]].Remark2 != "")
                        {
                            strLine += "><, " + CVM.Orders[pList.activeOrder[i]].Remark2.Trim();
                        }
                        if (CVM.Orders[pList.activeOrder[i]].Remark3 != "")
                        {
                            strLine += "><, " + CVM.Orders[pList.activeOrder[i]].Remark3.Trim();
                        }
                        // nLineLength starts at the tag width. Continuation rows restart from the
                        // width of their first modifier alone, because the tags are drawn only on
                        // the row that begins at the main item.
                        nLineLength += (int)(mainform.m_Graphics.MeasureString(strLine, mainform.m_ItemFont).Width);
                        int j;
                        // Scans the raw items right after the row's main item and stops at the
                        // first one that is not a modifier, so only that item's own modifiers are
                        // packed.
                        for (j = pList.activeItem[i] + 1; j < CVM.Orders[pList.activeOrder[i]].RawItemCount; j++)
                        {
                            if (CVM.Orders[pList.activeOrder[i]].RawItemType[j] == itemType.Modifier)
                            {
                                bool bIsMod = true;
                                // With item timing on, a modifier whose text contains the timing
                                // course caption, compared case-insensitively, is not measured and
                                // does not move EndItem.
                                if (CVM.Options.UseItemTiming)
                                {
                                    if (CVM.Orders[pList.activeOrder[i]].RawItemText[j].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                                    {
                                        bIsMod = false;
                                    }
                                }

                                // On the Generic001 POS type, build items are likewise left out of
                                // the width count when ShowBuildItems is off.
                                if (CVM.PosType == posType.Generic001)
                                {
                                    if (!CVM.Options.ShowBuildItems)
                                    {
                                        if (CVM.Orders[pList.activeOrder[i]].RawItemIsBuildItem[j])
                                        {
                                            bIsMod = false;
                                        }
                                    }
                                }

                                if (bIsMod)
                                {
                                    int nThisModLength = (int)(mainform.m_Graphics.MeasureString(", " + CVM.Orders[pList.activeOrder[i]].RawItemText[j].Trim(), mainform.m_ItemFont).Width);
                                    // Modifiers are packed greedily: each joins the current row
                                    // while the summed widths fit the modifiers column. Example
                                    // with a 300-pixel column, 100 pixels of tags and modifiers of
                                    // 120, 90 and 70: 220 fits and 310 does not, so 90 opens a new
                                    // row and 70 joins it for 160.
                                    if (nLineLength + nThisModLength <= m_rect_ModifiersText.Width)
                                    {
                                        nLineLength += nThisModLength;
                                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                    }
                                    else
                                    {
                                        // The full row is flagged Continued, and a new entry for
                                        // the same order starts at this modifier. The paint pass
                                        // uses the flag to shorten that row's separator line.
                                        CurrentIndex.Entry[CurrentIndex.Count].Continued = true;
                                        CurrentIndex.Count++;
                                        if (CurrentIndex.Count > 199)
                                        {
                                            CurrentIndex.Count = 199;
                                            break;
                                        }
                                        CurrentIndex.Entry[CurrentIndex.Count].OrderPos = pList.activeOrder[i];

                                        CurrentIndex.Entry[CurrentIndex.Count].StartItem = j;
                                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                        CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                                        CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;
                                        nLineLength = nThisModLength;
                                    }
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Stops walking orders once the 200-row cap has been hit inside the
                        // modifier loop.
                        if (CurrentIndex.Count > 199)
                        {
                            CurrentIndex.Count = 199;
                            break;
                        }
                    }
                    // The filter used when SpanLetter is above 1 runs before ExcludeList is
                    // cleared and rebuilt from the filtered index when SpanLetter is above 0.
                    // NumberOfPanels is passed to the rebuild.
                    if (CVM.Options.SpanLetter > 1)
                    {
                        CurrentIndex = mainform.SpanInfo.ApplyIncomingExcludeListToIndex(CurrentIndex, true);
                    }
                    if (CVM.Options.SpanLetter > 0)
                    {
                        mainform.SpanInfo.ExcludeList.Clear();
                        mainform.SpanInfo.BuildExcludeList(CurrentIndex, this.NumberOfPanels);
                    }

                    // RecallCount is the number of recalled rows to show above the active ones.
                    // Bumped orders are indexed the same way, but without the name and remark tag
                    // width and without skipping timing or build modifiers, and every row is typed
                    // Recall.
                    if (RecallCount > 0)
                    {
                        IndexContainer rIndex = new IndexContainer();

                        // bumpedOrder and bumpedItem are parallel arrays like the active ones, and
                        // rIndex is capped at 200 rows in the same way.
                        for (i = 0; i < pList.bumpedOrder.Length; i++)
                        {
                            rIndex.Count++;
                            if (rIndex.Count > 199)
                            {
                                rIndex.Count = 199;
                                break;
                            }
                            rIndex.Entry[rIndex.Count].OrderPos = pList.bumpedOrder[i];
                            rIndex.Entry[rIndex.Count].StartItem = pList.bumpedItem[i];
                            rIndex.Entry[rIndex.Count].EndItem = pList.bumpedItem[i];
                            rIndex.Entry[rIndex.Count].Continued = false;
                            rIndex.Entry[rIndex.Count].Type = OrderType.Recall;
                            int nLineLength = 0;
                            int j;
                            for (j = pList.bumpedItem[i] + 1; j < CVM.Orders[pList.bumpedOrder[i]].RawItemCount; j++)
                            {
                                if (CVM.Orders[pList.bumpedOrder[i]].RawItemType[j] == itemType.Modifier)
                                {
                                    int nThisModLength = (int)(mainform.m_Graphics.MeasureString(", " + CVM.Orders[pList.bumpedOrder[i]].RawItemText[j].Trim(), mainform.m_ItemFont).Width);
                                    if (nLineLength + nThisModLength <= m_rect_ModifiersText.Width)
                                    {
                                        nLineLength += nThisModLength;
                                        rIndex.Entry[rIndex.Count].EndItem = j;
                                    }
                                    else
                                    {
                                        rIndex.Entry[rIndex.Count].Continued = true;
                                        rIndex.Count++;
                                        if (rIndex.Count > 199)
                                        {
                                            rIndex.Count = 199;
                                            break;
                                        }
                                        rIndex.Entry[rIndex.Count].OrderPos = pList.bumpedOrder[i];

                                        rIndex.Entry[rIndex.Count].StartItem = j;
                                        rIndex.Entry[rIndex.Count].EndItem = j;
                                        rIndex.Entry[rIndex.Count].Continued = false;
                                        rIndex.Entry[rIndex.Count].Type = OrderType.Recall;
                                        nLineLength = nThisModLength;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if (rIndex.Count > 199)
                            {
                                rIndex.Count = 199;
                                break;
                            }
                        }

                        // rIndex.Count above -1 means at least one recalled row exists; with none,
                        // RecallCount is reset to 0 and CurrentIndex is left as built.
                        if (rIndex.Count > -1)
                        {
                            // Clamps to the rows that exist: asking for 5 when rIndex holds rows 0
                            // to 2 gives 3.
                            if (RecallCount > rIndex.Count + 1)
                            {
                                RecallCount = rIndex.Count + 1;
                            }

                            // Extends the count while the last included row is Continued, so a
                            // recalled order is never cut between its wrapped rows. Example:
                            // RecallCount 2, row 1 Continued and row 2 not gives 3.
                            while (rIndex.Entry[RecallCount - 1].Continued)
                            {
                                RecallCount++;
                            }

                            // The combined index holds the first RecallCount recalled rows
                            // followed by every active row, and it replaces CurrentIndex.
                            IndexContainer cIndex = new IndexContainer();

                            for (i = 0; i < RecallCount; i++)
                            {
                                cIndex.Count++;
                                cIndex.Entry[cIndex.Count] = rIndex.Entry[i];
                            }
                            for (i = 0; i <= CurrentIndex.Count; i++)
                            {
                                cIndex.Count++;
                                cIndex.Entry[cIndex.Count] = CurrentIndex.Entry[i];
                            }
                            CurrentIndex = cIndex;
                        }
                        else
                        {
                            RecallCount = 0;
                        }
                    }

                }

                // Everything below repaints on every call, whether or not the index was rebuilt.
                mainform.m_Graphics.Clear(CVM.Options.Color_FormProd_Background);

                // One brush serves every fill below by changing its Color, and it is disposed near
                // the end.
                SolidBrush m_pSolidBrush = new SolidBrush(CVM.Options.Color_FormProd_Header);

                mainform.m_Graphics.FillRectangle(m_pSolidBrush, m_rect_Header);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_OrderNumber, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_OrderNumberText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Item, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_MenuItemText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Modifier, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_ModifiersText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Time, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_TimeText, Drawing.TextAlignment.MiddleLeft);

                m_pSolidBrush.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                mainform.m_Graphics.FillRectangle(m_pSolidBrush, m_rect_ItemArea);

                // Ensure selection is on an item and not a modifier
                for (i = m_nHighlightedIndex; i >= 0; i--)
                {
                    // Walks back from m_nHighlightedIndex and skips rows with no order. If no
                    // earlier row starts at a non-modifier item, the index stays as it was, and a
                    // value of -1 means no highlight, so the loop does not run.
                    if (CurrentIndex.Entry[i].OrderPos > -1)
                        if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
                        {
                            m_nHighlightedIndex = i;
                            break;
                        }
                }

                // nMainItemIndex carries across rows. A continuation row starts at a modifier, so
                // it reuses the main item of the row above, which the fire colour and the
                // non-touch highlight test rely on. It starts at 0 for the first visible row.
                int nMainItemIndex = 0;

                for (i = 0; i < m_nOrderBoundsLength; i++)
                {
                    // nID maps the screen row to an index entry through the scroll offset
                    // m_nFirstIndexToDisplay.
                    int nID = i + m_nFirstIndexToDisplay;
                    int nOrder = CurrentIndex.Entry[nID].OrderPos;
                    int nItem = CurrentIndex.Entry[nID].StartItem;
                    m_rect_ItemLine.Y = m_rect_OrderBounds[i].Y;
                    m_rect_LineNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_OrderNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_MenuItemText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_ModifiersText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_TimeText.Y = m_rect_OrderBounds[i].Y;
                    // Entries with a negative OrderPos are empty rows; the else branch gives them
                    // only a line number and a short separator.
                    if (nOrder > -1)
                    {
                        if (CVM.Orders[nOrder].RawItemType[nItem] != itemType.Modifier)
                        {
                            nMainItemIndex = nItem;
                        }

                        String strOrder = CVM.Orders[nOrder].GetDisplayableOrderNumber;
                        // Keeps only the last DigitsOfOrderNumber characters: 123456 with 4 digits
                        // shows as 3456.
                        if (strOrder.Length > CVM.Options.DigitsOfOrderNumber)
                        {
                            strOrder = strOrder.Substring(strOrder.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                        }

                        String strItem = CVM.Orders[nOrder].RawItemText[nItem];
                        // A quantity above 1 is put in front of the item with leading zeros
                        // removed: quantity 002 on Burger gives 2@Burger.
                        if (Convert.ToSingle(CVM.Orders[nOrder].RawItemQty[nItem]) > 1)
                            strItem = CVM.Orders[nOrder].RawItemQty[nItem].TrimStart('0') + "@" + strItem;

                        if (CVM.Options.ShowClientNumber)
                        {
                            // A client number above 0 is appended, as in Burger (3).
                            if (CVM.Orders[nOrder].RawItemClientNumber[nItem] > 0)
                            {
                                strItem = strItem.Trim() + " (" + CVM.Orders[nOrder].RawItemClientNumber[nItem].ToString() + ")";
                            }
                        }

                        String strModifier = "";

                        // Only a row that begins at the main item carries the order's name and
                        // remark tags. Each is wrapped as >text<, they are comma-separated, and
                        // they appear in this order when their option is set or their remark is
                        // not empty.
                        if (CVM.Orders[nOrder].RawItemType[nItem] != itemType.Modifier)
                        {
                            if (CVM.Options.ShowServerName)
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += ">" + CVM.Orders[nOrder].ServerName.Trim() + "<";
                            }
                            if (CVM.Options.ShowRevenueName)
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += ">" + CVM.Orders[nOrder].RevenueName.Trim() + "<";
                            }
                            if (CVM.Options.ShowModeName)
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += ">" + CVM.Orders[nOrder].ModeName.Trim() + "<";
                            }
                            if (CVM.Options.ShowCustomerName)
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += ">" + CVM.Orders[nOrder].Customer_Name.Trim() + "<";
                            }
                            if (CVM.Orders[nOrder].Remark1 != "")
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += ">" + CVM.Orders[nOrder].Remark1.Trim() + "<";
                            }
                            if (CVM.Orders[nOrder].Remark2 != "")
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += ">" + CVM.Orders[nOrder].Remark2.Trim() + "<";
                            }
                            if (CVM.Orders[nOrder].Remark3 != "")
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += ">" + CVM.Orders[nOrder].Remark3.Trim() + "<";
                            }

                        }

                        // Joins the texts of every modifier from StartItem to EndItem, so a
                        // continuation row shows exactly the slice the index gave it.
                        for (int j = CurrentIndex.Entry[nID].StartItem; j <= CurrentIndex.Entry[nID].EndItem; j++)
                        {
                            if (CVM.Orders[nOrder].RawItemType[j] == itemType.Modifier)
                            {
                                if (strModifier != "") strModifier += ", ";
                                strModifier += CVM.Orders[nOrder].RawItemText[j].Trim();
                            }
                        }

                        // Each later rule below overwrites clrRetVal, so the last matching one
                        // wins: fired colour, then revenue-name match, mode-name match, not fired,
                        // voided, and finally recall.
                        Color clrDrawText = CVM.Options.Color_FormProd_MiscText;
                        Color clrRetVal = CVM.Options.Color_FormProd_Fired;

                        if (CVM.Options.MatchRevenueTextColor)
                        {
                            // Revenue names are matched exactly after Trim against the
                            // StatusBoxColorByText table, and the first match is taken.
                            for (int j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                String strRevenueName = CVM.Orders[nOrder].RevenueName.Trim();
                                if (strRevenueName == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    clrRetVal = CVM.Options.StatusBoxColorByText_Color[j];
                                    break;
                                }
                            }
                        }

                        if (CVM.Options.MatchModeTextColor)
                        {
                            // Mode names are checked against the same table, and a match here
                            // overrides a revenue match.
                            for (int j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                String strRevenueName = CVM.Orders[nOrder].ModeName.Trim();
                                if (strRevenueName == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    clrRetVal = CVM.Options.StatusBoxColorByText_Color[j];
                                    break;
                                }
                            }
                        }

                        // The fire state is read from the row's main item, so continuation rows
                        // take the same colour as their item.
                        if (CVM.Options.Prod_EnableFire
                            && CVM.Orders[nOrder].RawItemCookStatus[nMainItemIndex] == itemCookStatus.NotFired)
                        {
                            clrRetVal = CVM.Options.Color_StatusBoxText;
                        }

                        // Any sign other than Positive marks a void. The item gets a leading
                        // minus, and the void caption goes in front of the modifiers as a
                        // bracketed tag, with a comma only if modifiers follow.
                        if (CVM.Orders[nOrder].RawItemSign[nItem] != itemSign.Positive)
                        {
                            strItem = "-" + strItem;
                            clrRetVal = CVM.Options.Color_VoidedFill;
                            string strVoidSep = "";
                            if (strModifier != "") strVoidSep = ", ";
                            strModifier = ">" + CVM.Options.Caption_FormProd_Void + "<" + strVoidSep + strModifier;
                        }


                        if (CurrentIndex.Entry[nID].Type == OrderType.Recall)
                        {
                            clrRetVal = CVM.Options.Color_StatusBoxText;
                        }

                        // Row background: recall colour first, else the not-fired colour, else the
                        // plain item area colour. The not-fired test uses &, so both operands are
                        // evaluated even when firing is disabled.
                        m_pSolidBrush.Color = CVM.Options.Color_FormProd_ItemAreaBackground;

                        if (CurrentIndex.Entry[nID].Type == OrderType.Recall)
                        {
                            m_pSolidBrush.Color = CVM.Options.Color_StatusBoxRecall;
                        }
                        else if (CVM.Options.Prod_EnableFire
                             & CVM.Orders[nOrder].RawItemCookStatus[nMainItemIndex] == itemCookStatus.NotFired)
                        {
                            m_pSolidBrush.Color = CVM.Options.Color_FormProd_NotFired;
                        }

                        mainform.m_Graphics.FillRectangle(m_pSolidBrush, m_rect_OrderBounds[i]);

                        // Without touch, a row is highlighted when the highlighted entry has the
                        // same order and its StartItem equals this row's main item, so an item's
                        // continuation rows highlight with it. With touch, each row follows its
                        // own item's Raw_Item_Selected flag.
                        if (!CVM.Options.Touch_Enable)
                        {
                            if (m_nHighlightedIndex > -1)
                            {
                                if (CurrentIndex.Entry[m_nHighlightedIndex].OrderPos == nOrder
                                    && CurrentIndex.Entry[m_nHighlightedIndex].StartItem == nMainItemIndex)
                                {
                                    m_pSolidBrush.Color = CVM.Options.Color_FormProd_Selected;
                                    // The highlight starts at the row's left edge and is as wide
                                    // as the distance between the first two vertical lines.
                                    Rectangle rect = new Rectangle(
                                        m_rect_OrderBounds[i].X,
                                        m_rect_OrderBounds[i].Y,
                                        m_rect_VertLine2.X - m_rect_VertLine1.X,
                                        m_rect_OrderBounds[i].Height);
                                    mainform.m_Graphics.FillRectangle(m_pSolidBrush, rect);
                                }
                            }
                        }
                        else
                        {
                            if (CVM.Orders[nOrder].Raw_Item_Selected[nItem])
                            {
                                m_pSolidBrush.Color = CVM.Options.Color_FormProd_Selected;
                                Rectangle rect = new Rectangle(
                                    m_rect_OrderBounds[i].X,
                                    m_rect_OrderBounds[i].Y,
                                    m_rect_VertLine2.X - m_rect_VertLine1.X,
                                    m_rect_OrderBounds[i].Height);
                                mainform.m_Graphics.FillRectangle(m_pSolidBrush, rect);
                            }
                        }

                        // The Rectangle is copied, so each entry keeps this row's time cell
                        // position. The stored fill colour is the brush's last colour, which is
                        // the highlight colour when the row is selected.
                        CurrentIndex.Entry[nID].StatusBoxElapsedTimeRectangle = (m_rect_TimeText);
                        CurrentIndex.Entry[nID].StatusBoxFillColor = m_pSolidBrush.Color;

                        // Line numbers are 1-based index positions that include the scroll offset:
                        // screen row 0 with offset 10 shows 11.
                        Drawing.DrawText(mainform.m_Graphics,
                            (nID + 1).ToString(),
                            mainform.m_ItemFont,
                            clrDrawText,
                            m_rect_LineNumberText,
                            Drawing.TextAlignment.MiddleLeft);

                        // Order number and item text are drawn only on the row that begins at the
                        // item, so continuation rows leave those columns blank.
                        if (CVM.Orders[nOrder].RawItemType[nItem] != itemType.Modifier)
                        {
                            Drawing.DrawText(mainform.m_Graphics,
                                  strOrder,
                                  mainform.m_ItemFont,
                                  clrRetVal,
                                  m_rect_OrderNumberText,
                                  Drawing.TextAlignment.MiddleCenter);

                            Drawing.DrawText(mainform.m_Graphics,
                                strItem,
                                mainform.m_ItemFont,
                                clrRetVal,
                                m_rect_MenuItemText,
                                Drawing.TextAlignment.MiddleLeft);

                            // With Custom_Hurricane on Normal rows, the item text is drawn a
                            // second time over the first, in the item's own colour unless that
                            // colour is White.
                            if (Custom.Custom_Hurricane && CurrentIndex.Entry[nID].Type == OrderType.Normal)
                            {
                                Color clrHmmmMaybe = clrRetVal;
                                if (CVM.Orders[nOrder].RawItemColor[nItem] != Color.White)
                                {
                                    clrHmmmMaybe = CVM.Orders[nOrder].RawItemColor[nItem];
                                }


                                Drawing.DrawText(mainform.m_Graphics,
                              strItem,
                              mainform.m_ItemFont,
                              clrHmmmMaybe,
                              m_rect_MenuItemText,
                              Drawing.TextAlignment.MiddleLeft);
                            }
                        }
                        else
                        {
                            // A recall continuation row gets the recall caption tag in front of
                            // its modifiers.
                            if (CurrentIndex.Entry[nID].Type == OrderType.Recall)
                            {
                                string strSep = "";
                                if (strModifier != "") strSep = ", ";
                                strModifier = ">" + CVM.Options.Caption_Recall + "<" + strSep + strModifier;
                            }
                        }

                        Drawing.DrawText(mainform.m_Graphics,
                            strModifier,
                            mainform.m_ItemFont,
                            clrRetVal,
                            m_rect_ModifiersText,
                            Drawing.TextAlignment.MiddleLeft);

                        // The separator is 1 pixel high at the row bottom and spans the full
                        // client width. A Continued row draws it only up to the first vertical
                        // line, so an item's wrapped rows read as one block.
                        int nLineBound = mainform.ClientSize.Width;

                        m_pSolidBrush.Color = CVM.Options.Color_FormProd_SepLines;
                        if (CurrentIndex.Entry[nID].Continued)
                        {
                            nLineBound = m_rect_VertLine1.X;
                        }
                        int nLineHeight = 1;
                        mainform.m_Graphics.FillRectangle(m_pSolidBrush, 0, m_rect_ItemLine.Bottom - nLineHeight, nLineBound, nLineHeight);
                    }
                    else
                    {
                        Drawing.DrawText(mainform.m_Graphics,
                            (nID + 1).ToString(),
                            mainform.m_ItemFont,
                            CVM.Options.Color_FormProd_MiscText,
                            m_rect_LineNumberText,
                            Drawing.TextAlignment.MiddleLeft);

                        // Empty rows get only the short separator.
                        int nLineBound = m_rect_VertLine1.X;
                        int nLineHeight = 1;
                        m_pSolidBrush.Color = CVM.Options.Color_FormProd_SepLines;
                        mainform.m_Graphics.FillRectangle(m_pSolidBrush, 0, m_rect_ItemLine.Bottom - nLineHeight, nLineBound, nLineHeight);
                    }
                }

                // Column lines are painted after the rows so that row fills cannot cover them.
                m_pSolidBrush.Color = CVM.Options.Color_FormProd_Lines;
                mainform.m_Graphics.FillRectangle(m_pSolidBrush, m_rect_VertLine1);
                mainform.m_Graphics.FillRectangle(m_pSolidBrush, m_rect_VertLine2);
                mainform.m_Graphics.FillRectangle(m_pSolidBrush, m_rect_VertLine3);
                mainform.m_Graphics.FillRectangle(m_pSolidBrush, m_rect_VertLine4);



                // The staffing level badge appears only on Generic001 with a positive level. It
                // uses its own brush, which is disposed right after drawing.
                if (CVM.PosType == posType.Generic001)
                {
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        SolidBrush pSolidBrush1 = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, pSolidBrush1, CVM.Options.Color_StaffingLevel_Border, Color.White, m_rect_StaffingLevel, 5);
                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont, CVM.Options.Color_StaffingLevel_Text, m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);
                        pSolidBrush1.Dispose();
                    }
                }

                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }

                if (CVM.Options.ShowAverageOrderTime)
                {
                    String strAOText;
                    // Leading zeros of the formatted value are trimmed: 04:30 shows as 4:30 and
                    // 00:45 as :45.
                    strAOText = CVM.Options.Caption_AvgOrderTime + "  " + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart('0');
                    Drawing.DrawText(mainform.m_Graphics, strAOText, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }

                if (CVM.Options.ShowTimeOfDay)
                {
                    // Time of day is shown on the 12-hour clock with an AM/PM designator, drawn
                    // over the notification background colour.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, DateTime.Now.ToString("h:mm tt"),
                        mainform.m_MessageFont, CVM.Options.Color_TimeOfDay,
                        CVM.Options.Color_FormNotification_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                int nOrdersWaiting;
                // Count + 1 is the number of index rows, so wrapped continuation rows and
                // prepended recall rows are counted too.
                nOrdersWaiting = CurrentIndex.Count + 1;

                Drawing.DrawText(mainform.m_Graphics, nOrdersWaiting.ToString(), mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleLeft);

                // The cook-line-closed overlay needs both a LoadBalance other than 00 and
                // suspended balancing, and & evaluates both sides. Its height leaves out the
                // command panel when that panel is visible.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    int HeightMinusPanel;
                    HeightMinusPanel = mainform.ClientRectangle.Height;

                    if (mainform.commandPanel.Visible)
                    {
                        HeightMinusPanel = HeightMinusPanel - mainform.commandPanel.Height;
                    }

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, HeightMinusPanel);
                }

                // Each action overlay is centred on a point at 415/800 of the client width and
                // 313/600 of the height, minus half its bitmap size. At 1024 by 768 that point is
                // 531, 400 after integer division.
                if (ParkSelected)
                {
                    int Park_X;
                    int Park_Y;
                    //Had to adjust the ratios slightly from the min size window to get them to look the same
                    Park_X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    Park_Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    // With the command panel visible, half the panel height is taken from 313
                    // before scaling: a 60-pixel panel at height 768 gives 768 * 283 / 600 = 362.
                    if (mainform.commandPanel.IsVisible)
                    {
                        Park_Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, Park_X, Park_Y);
                }

                // Placed exactly like the park overlay, using the forward bitmap's size.
                if (ForwardSelected)
                {
                    int Forward_X;
                    int Forward_Y;

                    Forward_X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    Forward_Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        Forward_Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, Forward_X, Forward_Y);
                }

                // | makes either flag enough to show the print overlay, placed like the others.
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    int PrintOrder_X;
                    int PrintOrder_Y;

                    PrintOrder_X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    PrintOrder_Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        PrintOrder_Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, PrintOrder_X, PrintOrder_Y);
                }

                // Placed like the other overlays, using the recipe bitmap's size; if several flags
                // are set, the overlays are drawn in this order, each over the last.
                if (RecipeSelected)
                {
                    int Recipe_X;
                    int Recipe_Y;

                    Recipe_X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    Recipe_Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        Recipe_Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, Recipe_X, Recipe_Y);
                }


                // The shared brush is released before the elapsed-time pass.
                m_pSolidBrush.Dispose();

                // Runs after every visible entry has had its time rectangle and fill colour stored
                // above.
                DrawElapsedTime(mainform, true);
            }
        }
    }
}
