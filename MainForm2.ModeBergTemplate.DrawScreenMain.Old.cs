/*
 * Paints the production screen for this mode, where each kitchen item becomes one or more display
 * rows and modifiers that overflow the modifier column wrap onto extra rows. When asked to
 * recalculate, DrawScreenMain rebuilds CurrentIndex from the active orders, filters it through the
 * span exclude list, rebuilds that list for the next screen, and puts a block of recalled rows in
 * front. It then draws the header, the visible rows starting at m_nFirstIndexToDisplay, the column
 * lines, the status captions and any selected action image, and ends by calling DrawElapsedTime.
 * Along the way it reads and writes CurrentIndex, RecallCount, m_nHighlightedIndex and the layout
 * rectangles, whose Y and Height values it changes in place.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TTLVProtocol;
using System.Drawing.Text;

namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        public partial class ModeBergTemplate : ModeTemplate
        {
            /// <summary>
            /// Draws one full frame onto mainform.m_Graphics. Pass bRecalculateIndex as true after
            /// order data changes, because otherwise the existing CurrentIndex is drawn as it is.
            /// Every index container here uses Count as the position of the last filled entry, so
            /// the code treats -1 as empty and Count + 1 as the number of entries. Every add path
            /// clamps Count at 199, which allows at most 200 entries.
            /// </summary>
            private void DrawScreenMain(MainForm2 mainform, Boolean bRecalculateIndex)
            {
                // nSampleModifierWidth is reused by both index-building passes to hold the width
                // of one modifier's ", text" segment.
                Int32 nSampleHeight, nLineItemHeight, nSampleModifierWidth;
                // Row height is the measured height of a sample string in the item font plus 3
                // pixels, truncated, so a 24.4-pixel measure gives 27.
                nSampleHeight = (Int32)(mainform.m_Graphics.MeasureString("Testy", mainform.m_ItemFont).Height + 3f);

                // Draw Screen
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(CVM.Options.Color_FormProd_Header);

                // Format variables
                nLineItemHeight = nSampleHeight;

                // Calculate # of lines based on size of this display area
                m_nOrderBoundsLength = m_rect_ItemArea.Height / nSampleHeight;

                // Change the height to match the normal size
                m_rect_ItemLine.Height = nLineItemHeight;
                // All column rectangles take the row height here. Their Y values are later moved
                // row by row, so after drawing these shared rectangles hold the last row's
                // position.
                m_rect_LineNumberText.Height = nLineItemHeight;
                m_rect_OrderNumberText.Height = nLineItemHeight;
                m_rect_MenuItemText.Height = nLineItemHeight;
                m_rect_ModifiersText.Height = nLineItemHeight;
                m_rect_TimeText.Height = nLineItemHeight;

                // Fill in the order bounds array with default display boxes
                for (int i = 0; i < m_nOrderBoundsLength; i++)
                {
                    // Row i starts i row heights below the top of the item area; with 27-pixel
                    // rows, row 3 sits at Y + 81. The row count comes from integer division, so a
                    // 400-pixel area gives 14 rows. m_rect_OrderBounds must have at least that
                    // many slots.
                    m_rect_ItemLine.Y = m_rect_ItemArea.Y + (i * nLineItemHeight);
                    // Rectangle is a value type, so each slot keeps its own copy of
                    // m_rect_ItemLine at this row's Y.
                    m_rect_OrderBounds[i] = m_rect_ItemLine;
                }

                // Assigned only on the recalculate path, where the recall block also reads its
                // bumped lists.
                orderpointerlist order;

                // "Draw" and Recalculate The Index
                if (bRecalculateIndex)
                {
                    // The result holds parallel arrays: activeOrder[i] and activeItem[i] give an
                    // order position and the raw item index that starts a displayed item.
                    // bumpedOrder and bumpedItem do the same for bumped orders, which become
                    // recall rows.
                    order = CVM.Orders.GetOrderPointerLists(IndexBy.Item, IndexSearchParameter.None);

                    // Cleared first so positions restart at 0; the first Count++ below moves to
                    // entry 0.
                    CurrentIndex.Clear();

                    // Create the index
                    for (int i = 0; i < order.activeOrder.Length; i++)
                    {
                        // Add "Items" to the index  
                        CurrentIndex.Count++;

                        // SAFETY CHECK
                        if (CurrentIndex.Count > 199)
                        {
                            // The index is full at entry 199, so item adding stops and the entries
                            // built so far are kept.
                            CurrentIndex.Count = 199;
                            break;
                        }

                        // Each item starts as one row whose range covers only the item line.
                        // EndItem grows as modifiers fit, and Continued becomes true if the row
                        // overflows.
                        CurrentIndex.Entry[CurrentIndex.Count].OrderPos = order.activeOrder[i];
                        CurrentIndex.Entry[CurrentIndex.Count].StartItem = order.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].EndItem = order.activeItem[i];
                        CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                        CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;

                        // Running width used in the modifier column for the current row. It starts
                        // with the width of the header text measured below.
                        Int32 lnCurrWidth = 0;

                        // Built only for measuring. Each enabled header field adds a "><, " marker
                        // plus the trimmed text, which approximates the ">text<" pieces joined by
                        // ", " that the drawing pass shows on an item's first row.
                        string strMods = "";

                        if (CVM.Options.ShowServerName)
                        {
                            // The order is looked up again by position for every field.
                            strMods += "><, " + CVM.Orders[order.activeOrder[i]].ServerName.Trim();
                        }
                        if (CVM.Options.ShowRevenueName)
                        {
                            strMods += "><, " + CVM.Orders[order.activeOrder[i]].RevenueName.Trim();
                        }
                        if (CVM.Options.ShowModeName)
                        {
                            strMods += "><, " + CVM.Orders[order.activeOrder[i]].ModeName.Trim();
                        }
                        if (CVM.Options.ShowCustomerName)
                        {
                            strMods += "><, " + CVM.Orders[order.activeOrder[i]].Customer_Name.Trim();
                        }
                        // Remarks are added only when not empty, while the name fields depend only
                        // on their option flags.
                        if (CVM.Orders[order.activeOrder[i]].Remark1 != "")
                        {
                            strMods += "><, " + CVM.Orders[order.activeOrder[i]].Remark1.Trim();
                        }
                        if (CVM.Orders[order.activeOrder[i]].Remark2 != "")
                        {
                            strMods += "><, " + CVM.Orders[order.activeOrder[i]].Remark2.Trim();
                        }
                        if (CVM.Orders[order.activeOrder[i]].Remark3 != "")
                        {
                            strMods += "><, " + CVM.Orders[order.activeOrder[i]].Remark3.Trim();
                        }
                        // The header text width counts against the first row's budget, so fewer
                        // modifiers fit on an item that shows names or remarks.
                        lnCurrWidth += (Int32)mainform.m_Graphics.MeasureString(strMods, mainform.m_ItemFont).Width;
                        // Scans the raw items right after the item line. The modifier run ends at
                        // the first item that is not a modifier, or at RawItemCount.
                        for (int j = order.activeItem[i] + 1; j < CVM.Orders[order.activeOrder[i]].RawItemCount; j++)
                        {

                            if (CVM.Orders[order.activeOrder[i]].RawItemType[j] == itemType.Modifier)
                            {
                                // Width of the modifier as it will appear, including its leading
                                // ", " separator.
                                nSampleModifierWidth = (Int32)(mainform.m_Graphics.MeasureString(", " + CVM.Orders[order.activeOrder[i]].RawItemText[j].Trim(), mainform.m_ItemFont).Width);

                                // Greedy wrap: a modifier joins the current row while the running
                                // width still fits m_rect_ModifiersText.Width. Example with a
                                // 200-pixel column and 50 pixels of header text: modifiers of 80
                                // and 60 fit (totals 130, then 190) and move EndItem to them; a
                                // third modifier of 70 would reach 260, so it opens a new row.
                                if ((lnCurrWidth + nSampleModifierWidth) <= m_rect_ModifiersText.Width)
                                {
                                    lnCurrWidth += nSampleModifierWidth;

                                    // EndItem always points at the last modifier placed on this
                                    // row, and the drawing pass lists StartItem through EndItem.
                                    CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                }
                                else
                                {
                                    // The row is full. Marking it Continued makes the drawing pass
                                    // shorten its separator line; a new row for the same order
                                    // then begins at this modifier.
                                    CurrentIndex.Entry[CurrentIndex.Count].Continued = true;

                                    // Add "Items" to the index  
                                    CurrentIndex.Count++;

                                    // SAFETY CHECK
                                    if (CurrentIndex.Count > 199)
                                    {
                                        CurrentIndex.Count = 199;
                                        break;
                                    }

                                    CurrentIndex.Entry[CurrentIndex.Count].OrderPos = order.activeOrder[i];
                                    // The continuation row starts at a modifier, and the drawing
                                    // pass uses that to recognise it as a continuation.
                                    CurrentIndex.Entry[CurrentIndex.Count].StartItem = j;
                                    CurrentIndex.Entry[CurrentIndex.Count].EndItem = j;
                                    CurrentIndex.Entry[CurrentIndex.Count].Continued = false;
                                    CurrentIndex.Entry[CurrentIndex.Count].Type = OrderType.Normal;

                                    // The new row's budget starts with this modifier alone,
                                    // because header text is counted only on an item's first row.
                                    lnCurrWidth = nSampleModifierWidth;
                                }
                            }
                            else
                            {
                                // A non-modifier ends this item's modifier run.
                                break;
                            }
                        }

                        // SAFETY CHECK
                        if (CurrentIndex.Count > 199)
                        {
                            // Repeats the cap outside the inner loop, whose break only leaves the
                            // modifier scan, so a full index also ends the item loop.
                            CurrentIndex.Count = 199;
                            break;
                        }
                    }


                    // From Incoming to the Screen
                    if (CVM.Options.SpanLetter > 1) // "Top"
                    {
                        // Runs while SpanInfo.ExcludeList still holds its incoming contents. The
                        // block below clears and rebuilds that same list, so swapping the two
                        // blocks would apply the rebuilt list instead.
                        CurrentIndex = mainform.SpanInfo.ApplyIncomingExcludeListToIndex(CurrentIndex, true);
                    }

                    // From the Screen to the Next Screen
                    if (CVM.Options.SpanLetter > 0) // "Bottom"
                    {
                        // With SpanLetter at 1 or more, the list is rebuilt from the index just
                        // filtered, using NumberOfPanels. With 0, neither span step runs and the
                        // list is left as it is.
                        mainform.SpanInfo.ExcludeList.Clear();
                        mainform.SpanInfo.BuildExcludeList(CurrentIndex, NumberOfPanels);
                    }

                    // Check if there are any "Recalls"
                    if (RecallCount > 0)
                    {
                        Int32 lnCurrWidth = 0;
                        Int32 lnSampleSpot = NumberOfPanels - 1;
                        // SampleIndex collects the rows of every bumped item. FinalIndex receives
                        // the chosen recall rows followed by all of CurrentIndex.
                        IndexContainer SampleIndex = new IndexContainer();
                        IndexContainer FinalIndex = new IndexContainer();

                        // Create an index with "Recall" quantity
                        for (int j = 0; j < order.bumpedOrder.Length; j++)
                        {
                            // Add "Items" to the index  
                            SampleIndex.Count++;

                            // SAFETY CHECK
                            if (SampleIndex.Count > 199)
                            {
                                // Same 200-entry cap as the active index.
                                SampleIndex.Count = 199;
                                break;
                            }

                            // Same row building as for active items, but marked Recall. No header
                            // text is measured for recalls, so each first row's budget starts at
                            // 0.
                            SampleIndex.Entry[SampleIndex.Count].OrderPos = order.bumpedOrder[j];
                            SampleIndex.Entry[SampleIndex.Count].StartItem = order.bumpedItem[j];
                            SampleIndex.Entry[SampleIndex.Count].EndItem = order.bumpedItem[j];
                            SampleIndex.Entry[SampleIndex.Count].Continued = false;
                            SampleIndex.Entry[SampleIndex.Count].Type = OrderType.Recall;

                            lnCurrWidth = 0;

                            // Modifier wrapping matches the active-item pass: a modifier fits by
                            // width into m_rect_ModifiersText, or the row is marked Continued and
                            // a new Recall row starts at this modifier.
                            for (int l = order.bumpedItem[j] + 1; l < CVM.Orders[order.bumpedOrder[j]].RawItemCount; l++)
                            {
                                if (CVM.Orders[order.bumpedOrder[j]].RawItemType[l] == itemType.Modifier)
                                {
                                    nSampleModifierWidth = (Int32)(mainform.m_Graphics.MeasureString(", " + CVM.Orders[order.bumpedOrder[j]].RawItemText[l].Trim(), mainform.m_ItemFont).Width);

                                    if ((lnCurrWidth + nSampleModifierWidth) <= m_rect_ModifiersText.Width)
                                    {
                                        lnCurrWidth += nSampleModifierWidth;

                                        // Extends the current recall row to include this modifier.
                                        SampleIndex.Entry[SampleIndex.Count].EndItem = l;
                                    }
                                    else
                                    {
                                        SampleIndex.Entry[SampleIndex.Count].Continued = true;

                                        // Add "Items" to the index  
                                        SampleIndex.Count++;

                                        // SAFETY CHECK
                                        if (SampleIndex.Count > 199)
                                        {
                                            SampleIndex.Count = 199;
                                            break;
                                        }

                                        SampleIndex.Entry[SampleIndex.Count].OrderPos = order.bumpedOrder[j];
                                        SampleIndex.Entry[SampleIndex.Count].StartItem = l;
                                        // The new recall row covers only this modifier until more
                                        // fit beside it.
                                        SampleIndex.Entry[SampleIndex.Count].EndItem = l;
                                        SampleIndex.Entry[SampleIndex.Count].Continued = false;
                                        SampleIndex.Entry[SampleIndex.Count].Type = OrderType.Recall;

                                        lnCurrWidth = nSampleModifierWidth;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }

                            // SAFETY CHECK
                            if (SampleIndex.Count > 199)
                            {
                                SampleIndex.Count = 199;
                                break;
                            }
                        }

                        // A Count above -1 means at least one recall row was built. Otherwise
                        // RecallCount is reset to 0 in the else branch.
                        if (SampleIndex.Count > -1)
                        {
                            //Make sure we don't skip an item
                            if (RecallCount > (SampleIndex.Count + 1))
                                RecallCount = SampleIndex.Count + 1;

                            //Keep increasing count while previous lines are being continued
                            while (SampleIndex.Entry[RecallCount - 1].Continued)
                                RecallCount += 1;

                            // RecallCount is first clamped to the number of recall rows, so 5
                            // requested with 3 built becomes 3. It is then extended past Continued
                            // rows so a wrapped item is never cut: with RecallCount 2 and row 1
                            // Continued, it becomes 3. The adjusted value stays in RecallCount
                            // after this call.
                            for (int j = 0; j < RecallCount; j++)
                            {
                                FinalIndex.Count++;

                                // SAFETY CHECK
                                if (FinalIndex.Count > 199)
                                {
                                    FinalIndex.Count = 199;
                                    break;
                                }

                                // Recall rows take the first positions of FinalIndex, in the order
                                // of the bumped lists.
                                FinalIndex.Entry[FinalIndex.Count] = SampleIndex.Entry[j];
                            }

                            // Every CurrentIndex row (0 through Count) follows, so normal rows
                            // move down by the number of recall rows. If the combined rows exceed
                            // 200, the tail of CurrentIndex is dropped.
                            for (int j = 0; j <= CurrentIndex.Count; j++)
                            {
                                FinalIndex.Count++;

                                // SAFETY CHECK
                                if (FinalIndex.Count > 199)
                                {
                                    FinalIndex.Count = 199;
                                    break;
                                }

                                FinalIndex.Entry[FinalIndex.Count] = CurrentIndex.Entry[j];
                            }

                            // Both loops above cap the Count of FinalIndex at 199.
                            CurrentIndex = FinalIndex;
                        }
                        else // No items in recall index
                        {
                            RecallCount = 0;
                        }
                    }
                }

                // Drawing starts here on both paths. Clearing the whole surface means every
                // element is repainted each frame.
                mainform.m_Graphics.Clear(CVM.Options.Color_FormProd_Background);

                // The brush still has the header color it was created with; it is recolored before
                // each later fill.
                mainform.m_Graphics.FillRectangle(brush, m_rect_Header);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_OrderNumber, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_OrderNumberText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Item, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_MenuItemText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Modifier, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_ModifiersText, Drawing.TextAlignment.MiddleLeft);
                Drawing.DrawText(mainform.m_Graphics, CVM.Options.Caption_FormProd_Column_Time, mainform.m_MessageFont, CVM.Options.Color_FormProd_HeaderText, m_rect_Header_TimeText, Drawing.TextAlignment.MiddleLeft);

                // The item area fill goes under the rows; recall and not-fired rows repaint their
                // own bounds on top of it.
                brush.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                mainform.m_Graphics.FillRectangle(brush, m_rect_ItemArea);

                // Check to see if the highlighted index is pointing at a modifier and if so, move it up to the 1st
                for (int i = m_nHighlightedIndex; i >= 0; i--)
                {
                    // Walks back from the highlight to the nearest entry whose start item is not a
                    // modifier, so a highlight on a continuation row moves to the row that starts
                    // the item. Entries with OrderPos -1 are skipped, and if no entry qualifies,
                    // m_nHighlightedIndex keeps its value.
                    if (CurrentIndex.Entry[i].OrderPos > -1)
                    {
                        if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].ItemType[CurrentIndex.Entry[i].StartItem] != itemType.Modifier)
                        {
                            m_nHighlightedIndex = i;
                            break;
                        }
                    }
                }

                // Declared outside the row loop so it carries the start item of the last item row
                // into the continuation rows after it; cook status and highlight matching read it.
                // A continuation row at the top of the screen sees the initial 0.
                Int32 lnTempStart = 0;
                for (int i = 0; i < m_nOrderBoundsLength; i++)
                {
                    // Add First Index
                    var row = i + m_nFirstIndexToDisplay;
                    // row is a position in the index, not on the screen: screen row 0 shows entry
                    // m_nFirstIndexToDisplay.
                    var ordPtr = CurrentIndex.Entry[row].OrderPos;
                    var itemPtr = CurrentIndex.Entry[row].StartItem;

                    //Format Layout Items
                    m_rect_ItemLine.Y = m_rect_OrderBounds[i].Y;
                    // Every column rectangle moves to this row's Y before anything is drawn into
                    // it.
                    m_rect_LineNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_OrderNumberText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_MenuItemText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_ModifiersText.Y = m_rect_OrderBounds[i].Y;
                    m_rect_TimeText.Y = m_rect_OrderBounds[i].Y;

                    // An OrderPos of -1 marks an unused entry, which the else branch draws as an
                    // empty numbered line.
                    if (ordPtr > -1)
                    {
                        // A row that starts with a modifier is a continuation of the item above,
                        // so lnTempStart is left unchanged.
                        if (CVM.Orders[ordPtr].RawItemType[itemPtr] != itemType.Modifier)
                        {
                            lnTempStart = itemPtr;
                        }

                        String DisplayText = CVM.Orders[ordPtr].GetDisplayableOrderNumber;
                        // Keeps only the last DigitsOfOrderNumber characters, so "12345" with 3
                        // digits becomes "345"; shorter numbers are left unchanged.
                        if (DisplayText.Length > CVM.Options.DigitsOfOrderNumber)
                        {
                            DisplayText = DisplayText.Substring(DisplayText.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                        }

                        String MenuText = CVM.Orders[ordPtr].RawItemText[itemPtr];
                        // Quantity is stored as text. Above 1 it is shown as a prefix with leading
                        // zeros stripped, so "002" with "Soup" gives "2@Soup".
                        if (Convert.ToSingle(CVM.Orders[ordPtr].RawItemQty[itemPtr]) > 1)
                        {
                            MenuText = CVM.Orders[ordPtr].RawItemQty[itemPtr].TrimStart(new char[] { '0' }) + "@" + MenuText;
                        }

                        if (CVM.Options.ShowClientNumber)
                        {
                            // Client Number
                            if (CVM.Orders[ordPtr].RawItemClientNumber[itemPtr] > 0)
                            {
                                // Client numbers above 0 are appended in parentheses, for example
                                // " (3)".
                                MenuText = MenuText.Trim() + " (" + CVM.Orders[ordPtr].RawItemClientNumber[itemPtr].ToString() + ")";
                            }
                        }

                        string strMods = "";

                        // Header fields appear only on an item's first row, each wrapped as
                        // ">text<" and separated by ", "; continuation rows show just their
                        // modifiers.
                        if (CVM.Orders[ordPtr].RawItemType[itemPtr] != itemType.Modifier)
                        {
                            if (CVM.Options.ShowServerName)
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += ">" + CVM.Orders[ordPtr].ServerName.Trim() + "<";
                            }
                            if (CVM.Options.ShowRevenueName)
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += ">" + CVM.Orders[ordPtr].RevenueName.Trim() + "<";
                            }
                            if (CVM.Options.ShowModeName)
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += ">" + CVM.Orders[ordPtr].ModeName.Trim() + "<";
                            }
                            if (CVM.Options.ShowCustomerName)
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += ">" + CVM.Orders[ordPtr].Customer_Name.Trim() + "<";
                            }
                            if (CVM.Orders[ordPtr].Remark1 != "")
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += ">" + CVM.Orders[ordPtr].Remark1.Trim() + "<";
                            }
                            if (CVM.Orders[ordPtr].Remark2 != "")
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += ">" + CVM.Orders[ordPtr].Remark2.Trim() + "<";
                            }
                            if (CVM.Orders[ordPtr].Remark3 != "")
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += ">" + CVM.Orders[ordPtr].Remark3.Trim() + "<";
                            }

                        }

                        // Get Modifiers Text
                        for (int j = CurrentIndex.Entry[row].StartItem; j <= CurrentIndex.Entry[row].EndItem; j++)
                        {
                            // Lists only the modifiers in this row's StartItem..EndItem range set
                            // by the wrapping pass; the type test skips the item line at
                            // StartItem.
                            if (CVM.Orders[ordPtr].RawItemType[j] == itemType.Modifier)
                            {
                                if (strMods != "") { strMods += ", "; }
                                strMods += CVM.Orders[ordPtr].RawItemText[j].Trim();
                            }
                        }

                        //Check for Color Themes
                        Color MenuItemTextColor = CVM.Options.Color_FormProd_MiscText;
                        // MenuItemTextColor is used only for the line number, while
                        // MenuItemTextColor2 colors the order number, item and modifier text. Each
                        // later check overwrites it, so the last match wins: recall over void,
                        // void over not-fired, not-fired over mode match, and mode match over
                        // revenue match. The fired color applies when nothing matches.
                        Color MenuItemTextColor2 = CVM.Options.Color_FormProd_Fired;

                        if (CVM.Options.MatchRevenueTextColor == true)
                        {
                            // The first StatusBoxColorByText_String entry equal to the trimmed
                            // revenue name chooses the color at the same position in
                            // StatusBoxColorByText_Color; the two arrays are read in parallel.
                            for (int j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                string Sample = CVM.Orders[ordPtr].RevenueName.Trim();
                                if (Sample == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    MenuItemTextColor2 = CVM.Options.StatusBoxColorByText_Color[j];
                                    break;
                                }
                            }
                        }

                        // Runs after the revenue match, so when both options are on and both names
                        // match, the mode's color wins.
                        if (CVM.Options.MatchModeTextColor == true)
                        {
                            for (int j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                            {
                                string Sample = CVM.Orders[ordPtr].ModeName.Trim();
                                if (Sample == CVM.Options.StatusBoxColorByText_String[j])
                                {
                                    MenuItemTextColor2 = CVM.Options.StatusBoxColorByText_Color[j];
                                    break;
                                }
                            }
                        }

                        // Cook status is read at lnTempStart, so continuation rows take the status
                        // of their item's line.
                        if (CVM.Options.Prod_EnableFire && CVM.Orders[ordPtr].RawItemCookStatus[lnTempStart] == itemCookStatus.NotFired)
                        {
                            MenuItemTextColor2 = CVM.Options.Color_StatusBoxText;
                        }

                        // Any sign other than Positive is shown as a void. The item text gets a
                        // leading "-", the text uses the voided color, and the void caption,
                        // wrapped as ">text<", goes in front of the modifier text.
                        if (CVM.Orders[ordPtr].RawItemSign[itemPtr] != itemSign.Positive)
                        {
                            MenuText = "-" + MenuText;
                            MenuItemTextColor2 = CVM.Options.Color_VoidedFill;
                            if (strMods != "") { strMods += ", "; }
                            strMods = ">" + CVM.Options.Caption_FormProd_Void + "<" + strMods;
                        }

                        if (CurrentIndex.Entry[row].Type == OrderType.Recall)
                        {
                            MenuItemTextColor2 = CVM.Options.Color_StatusBoxText;
                        }

                        // Row background is the recall color for recall rows, otherwise the
                        // not-fired color when the item is not fired, otherwise the item-area
                        // color. Unlike the text color, the not-fired background does not depend
                        // on Prod_EnableFire.
                        brush.Color = CVM.Options.Color_FormProd_ItemAreaBackground;
                        if (CurrentIndex.Entry[row].Type == OrderType.Recall)
                        {
                            brush.Color = CVM.Options.Color_StatusBoxRecall;
                        }
                        else if (CVM.Orders[ordPtr].RawItemCookStatus[lnTempStart] == itemCookStatus.NotFired)
                        {
                            brush.Color = CVM.Options.Color_FormProd_NotFired;
                        }

                        mainform.m_Graphics.FillRectangle(brush, m_rect_OrderBounds[i]);

                        // Add the Highlight line
                        if (m_nHighlightedIndex > -1)
                        {
                            // Matching is by order position and lnTempStart, so every row of the
                            // highlighted item is filled, including its continuation rows.
                            if (CurrentIndex.Entry[m_nHighlightedIndex].OrderPos == ordPtr)
                            {
                                if (CurrentIndex.Entry[m_nHighlightedIndex].StartItem == lnTempStart)
                                {
                                    brush.Color = CVM.Options.Color_FormProd_Selected;
                                    // The bar starts at the row's left edge and is as wide as the
                                    // distance between the first two vertical lines.
                                    Rectangle rect = new Rectangle(m_rect_OrderBounds[i].X, m_rect_OrderBounds[i].Y, m_rect_VertLine2.X - m_rect_VertLine1.X, m_rect_OrderBounds[i].Height);
                                    mainform.m_Graphics.FillRectangle(brush, rect);
                                }
                            }
                        }

                        // Stores a copy of this row's time rectangle, and the brush's final color,
                        // on the entry. When the row is highlighted, that color is the selection
                        // color. Both are set before DrawElapsedTime runs at the end.
                        CurrentIndex.Entry[row].StatusBoxElapsedTimeRectangle = m_rect_TimeText;
                        CurrentIndex.Entry[row].StatusBoxFillColor = brush.Color;
                        // Line numbers count index entries from 1, so continuation and recall rows
                        // are numbered too.
                        Drawing.DrawText(mainform.m_Graphics, (row + 1).ToString(), mainform.m_ItemFont, MenuItemTextColor, m_rect_LineNumberText, Drawing.TextAlignment.MiddleLeft);

                        if (CVM.Orders[ordPtr].RawItemType[itemPtr] != itemType.Modifier)
                        {
                            Drawing.DrawText(mainform.m_Graphics, DisplayText, mainform.m_ItemFont, MenuItemTextColor2, m_rect_OrderNumberText, Drawing.TextAlignment.MiddleCenter);
                            Drawing.DrawText(mainform.m_Graphics, MenuText, mainform.m_ItemFont, MenuItemTextColor2, m_rect_MenuItemText, Drawing.TextAlignment.MiddleLeft);

                            // With Custom_Hurricane on, normal rows redraw the item text over the
                            // text just drawn, in the item's own color unless that color is White.
                            if (Custom.Custom_Hurricane && CurrentIndex.Entry[row].Type == OrderType.Normal)
                            {
                                Color colors = MenuItemTextColor2;

                                if (CVM.Orders[ordPtr].RawItemColor[itemPtr] != Color.White)
                                {
                                    colors = CVM.Orders[ordPtr].RawItemColor[itemPtr];
                                }

                                Drawing.DrawText(mainform.m_Graphics, MenuText, mainform.m_ItemFont, colors, m_rect_MenuItemText, Drawing.TextAlignment.MiddleLeft);
                            }
                        }
                        else
                        {
                            // Continuation rows of recalls get the recall caption, wrapped as
                            // ">text<", in front of their modifiers.
                            if (CurrentIndex.Entry[row].Type == OrderType.Recall)
                            {
                                string ModeLettersFixer = "";
                                if (strMods != "") { ModeLettersFixer = ", "; }
                                strMods = ">" + CVM.Options.Caption_Recall + "<" + ModeLettersFixer + strMods;

                            }
                        }

                        Drawing.DrawText(mainform.m_Graphics, strMods, mainform.m_ItemFont, MenuItemTextColor2, m_rect_ModifiersText, Drawing.TextAlignment.MiddleLeft);

                        // The separator normally runs the full client width. Under a Continued row
                        // it stops at the first vertical line, so the wrapped row reads as joined
                        // to the row below.
                        Int32 lnCurrWidth = mainform.ClientSize.Width;

                        // Separator Line
                        brush.Color = CVM.Options.Color_FormProd_SepLines;
                        if (CurrentIndex.Entry[row].Continued == true)
                        {
                            lnCurrWidth = m_rect_VertLine1.X;
                        }

                        Int32 lnThick = 1;
                        // A one-pixel line along the inside of the row's bottom edge.
                        mainform.m_Graphics.FillRectangle(brush, 0, m_rect_ItemLine.Bottom - lnThick, lnCurrWidth, lnThick);
                    }
                    else // Empty Line
                    {
                        // Empty entries still show their line number in the misc text color, with
                        // a separator only as wide as the line-number column.
                        Drawing.DrawText(mainform.m_Graphics, (row + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_FormProd_MiscText, m_rect_LineNumberText, Drawing.TextAlignment.MiddleLeft);

                        Int32 lnCurrWidth = m_rect_VertLine1.X;

                        // Separator Line
                        Int32 lnThick = 1;
                        brush.Color = CVM.Options.Color_FormProd_SepLines;
                        mainform.m_Graphics.FillRectangle(brush, 0, m_rect_ItemLine.Bottom - lnThick, lnCurrWidth, lnThick);
                    }
                }

                // Item vertical Lines
                brush.Color = CVM.Options.Color_FormProd_Lines;
                // Drawn after all rows so that the row fills do not cover the column lines.
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine1);
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine2);
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine3);
                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine4);

                // Draw Monitor Name
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont,
                        CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }

                // Draw Average
                if (CVM.Options.ShowAverageOrderTime)
                {
                    // The average is formatted as minutes:seconds with leading zeros trimmed, so
                    // "05:30" is shown as "5:30".
                    var text = CVM.Options.Caption_AvgOrderTime + "  " + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart(new char[] { '0' });
                    Drawing.DrawText(mainform.m_Graphics, text, mainform.m_MessageFont,
                        CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }

                // Draw Time
                if (CVM.Options.ShowTimeOfDay)
                {
                    // Current time in 12-hour form, for example "3:07 PM", drawn on its own
                    // background color.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, DateTime.Now.ToString("h:mm tt"), mainform.m_MessageFont,
                        CVM.Options.Color_TimeOfDay, CVM.Options.Color_FormNotification_Background,
                        m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                // Orders Waiting
                var currentMax = CurrentIndex.Count + 1;
                // Count + 1 is the number of index entries, which includes recall and continuation
                // rows, not the number of distinct orders.
                Drawing.DrawText(mainform.m_Graphics, currentMax.ToString(), mainform.m_MessageFont,
                    CVM.Options.Color_FormProd_HeaderText, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleLeft);

                Int32 X, Y;

                // check for loadbalancing
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    // When LoadBalance is not "00" and balancing is suspended, the closed-line
                    // image fills the client area down to the top of a visible command panel.
                    Y = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible) { Y -= mainform.commandPanel.Height; }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, Y);
                }
                if (ParkSelected)
                {
                    // Action images are centered at 415/800 of the width and 313/600 of the
                    // height, multiplying before dividing to keep integer precision. With an
                    // 800x600 client and a 100x80 image, X = 415 - 50 = 365 and Y = 313 - 40 =
                    // 273.
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel shown, half the panel height is taken off before
                        // scaling. On a 600-pixel client with a 60-pixel panel, Y = 600 * 283 /
                        // 600 - 40 = 243.
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, X, Y);
                }
                // Each flag draws its image independently; if several are set, later images are
                // painted over earlier ones at the same center.
                if (ForwardSelected)
                {
                    // Same placement rule as the park image, using this image's size.
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, X, Y);
                }
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    // Either print flag shows the print image, placed by the same rule.
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, X, Y);
                }
                if (RecipeSelected)
                {
                    // Same placement rule, using the recipe image's size.
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, X, Y);
                }

                // Disposed after its last fill; nothing drawn after this line uses it.
                brush.Dispose();

                // Elapsed times are drawn last, after every visible entry has its time rectangle
                // and fill color recorded.
                DrawElapsedTime(mainform, true);
            }

            
        }

    }

}
