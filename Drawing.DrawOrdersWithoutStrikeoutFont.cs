/*
 * Paints order panels onto a GDI+ Graphics surface in two ways. DrawClassicOrder lays out one
 * slice of an order itself, moving a line rectangle down by the measured text height.
 * DrawCrunchedOrders instead walks an IndexContainer whose entries already carry header,
 * item-line, footer and status-box rectangles. Both read the order from CVM.Orders at the entry's
 * OrderPos and settings from CVM.Options, pick a status-box color through the same chain of
 * overrides, frame runs of voided and print-first items, and color each item by production
 * function and cook status. Each writes the chosen status-box fill and elapsed-time rectangle back
 * into the index entry before DrawClassicElapsedTime paints the timer.
 */
using System;
using System.Drawing;
using Microsoft.Win32;

namespace TORNEREL
{
    public static partial class Drawing
    {

        /// <summary>
        /// Draws the slice of one order from Index.StartItem to Index.EndItem inside rectBounds.
        /// The slice gets the panel, header lines when it starts at item 0, the item lines, bottom
        /// remarks unless it is marked Continued, and then a 50-pixel status box at the bottom or
        /// the top. Index is passed by ref, so the status-box fill and rectangles computed here
        /// stay on the caller's entry. Nothing at all is drawn when Index.OrderPos is below 0.
        /// </summary>
        public static void DrawClassicOrder(Graphics g, Font m_ItemFont, Font m_MessageFont, ref TORNEREL.indexEntryStruct Index,
            Rectangle rectBounds, Color ScreenBackColor, Color PanelBorderColor, Color PanelFillColor, bool bFlash, System.DateTime timeNow)
        {
            int nOrdPos;
            // OrderPos indexes CVM.Orders. A negative value marks an entry with no order, and
            // every drawing step below sits inside this test.
            nOrdPos = Index.OrderPos;
            if (nOrdPos > -1)
            {
                SizeF size;
                int lineHeight;
                // All line spacing comes from the height of "888" in the item font, and its width
                // sizes the quantity column. A larger item font therefore spreads the lines and
                // widens the quantity column together.
                size = g.MeasureString("888", m_ItemFont);
                lineHeight = (int)size.Height;

                //Selected order implementation
                if (CVM.Orders[nOrdPos].OrderSelected == false)
                {
                    // An unselected order gets the panel colors, and a selected one is filled and
                    // bordered with the order highlight colors. The panel is painted first so that
                    // every later layer lands on top of it.
                    DrawRoundedRectangle(g, new SolidBrush(PanelFillColor), PanelBorderColor, PanelFillColor, rectBounds, 5);
                }
                else
                {
                    DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_OrderHighlightFill), CVM.Options.Color_OrderHighlightBorder, CVM.Options.Color_OrderHighlightFill, rectBounds, 5);
                }

                // tempBorder and tempFill start at the status-box defaults and are overwritten
                // step by step below. The last step that matches wins, so the order of these
                // checks sets their precedence.
                Color tempBorder = CVM.Options.Color_StatusBoxBorder;
                Color tempFill = CVM.Options.Color_StatusBoxFill;

                // On any expo or manager-expo function the starting fill becomes the order-ready
                // color. Prep functions and NotUsed keep the plain status-box fill.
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

                // Preview and recall entries take fixed colors and skip every later override,
                // including cancelled and parked, because those checks sit inside the default
                // branch.
                switch (Index.Type)
                {
                    // Example: a cancelled order shown as a preview keeps Color_StatusBoxPreview,
                    // though it still gets the red X and the cancelled caption further down.
                    case OrderType.Preview:
                        tempBorder = CVM.Options.Color_StatusBoxBorder;
                        tempFill = CVM.Options.Color_StatusBoxPreview;
                        break;
                    case OrderType.Recall:
                        tempBorder = CVM.Options.Color_StatusBoxBorder;
                        tempFill = CVM.Options.Color_StatusBoxRecall;
                        break;
                    default:
                        // Coloring by terminal takes the fill from StatusBoxColorByWS, indexed by
                        // the terminal number parsed from WSNumber minus one.
                        if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.TerminalNumber)
                        {
                            // ws starts at 1, so a WSNumber that Convert.ToInt32 cannot parse is
                            // caught by the empty catch and still maps to the first table entry.
                            int ws = 1;
                            try
                            {
                                ws = Convert.ToInt32(CVM.Orders[nOrdPos].WSNumber);
                                // Zero and negative terminal numbers are raised to 1, which keeps
                                // ws - 1 at 0 or above. Example: WSNumber "3" gives
                                // StatusBoxColorByWS[2], while "0" and "-4" both give
                                // StatusBoxColorByWS[0].
                                if (ws < 1)
                                {
                                    ws = 1;
                                }
                            }
                            catch
                            {
                            }

                            // In this branch the border is reset to the default status-box border,
                            // whatever an earlier step set.
                            tempBorder = CVM.Options.Color_StatusBoxBorder;
                            tempFill = CVM.Options.StatusBoxColorByWS[ws - 1];
                        }
                        else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.OrderType)
                        {
                            // Coloring by order type compares the trimmed revenue name and the
                            // trimmed mode name with each text in StatusBoxColorByText_String. The
                            // first entry equal to either one supplies the fill from the parallel
                            // StatusBoxColorByText_Color array. The comparison is exact and
                            // case-sensitive, and when nothing matches, the fill from the earlier
                            // steps stays. Example: texts {"Bar", "Takeout"} with revenue "Dining"
                            // and mode "Takeout" match at j = 1 and use color 1.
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

                        // On expo functions with
                        // CONSTANT.EXPO_UPDATE_STATUSBOX_WITH_COOKSTATUS_COLOR set, an order whose
                        // items are not all bumped switches to the not-ready fill. This replaces
                        // any terminal or order-type color chosen above. Prep functions leave the
                        // fill unchanged at this step.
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
                                    // Only the not-all-bumped case changes color here. An order
                                    // with every item bumped keeps the order-ready fill, or the
                                    // table color if one was found.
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
                        // A fired order overrides the fill again. Expo functions and NotUsed take
                        // the expo fired fill, and prep functions take the prep fired fill.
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

                        // Cancelled and parked are checked last, so their colors beat every
                        // earlier step. A fired expo order that is cancelled still shows the
                        // cancelled colors.
                        if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                        {
                            tempBorder = CVM.Options.Color_StatusBoxCancelledBorder;
                            tempFill = CVM.Options.Color_StatusBoxCancelledFill;
                        }
                        else if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Parked)
                        {
                            // Only ordStatus.Parked gets the park colors. BumpedParked keeps the
                            // earlier fill here, but it still gets the parked caption in the
                            // status box.
                            tempBorder = CVM.Options.Color_ParkBorder;
                            tempFill = CVM.Options.Color_ParkFill;
                        }


                        break;
                }


                Rectangle lineRect;
                // lineRect is the moving cursor for the header, item and remark lines. It is inset
                // 1 pixel from the panel's left, top and right edges and is one measured text line
                // tall, and its Y grows after every line drawn.
                lineRect = new Rectangle(rectBounds.X + 1, rectBounds.Y + 1, rectBounds.Width - 2, (int)(size.Height));
                // With the status box at the top, the box covers rectBounds.Y + 2 to Y + 52.
                // Moving the cursor down 53 from Y + 1 therefore starts the first line at Y + 54,
                // just below the box.
                if (CVM.Options.StatusBoxAtTop)
                    lineRect.Y += 53;

                //draw the header lines on the first part of the order
                if (Index.StartItem == 0)
                {
                    // Header lines are drawn only on the slice that starts at item 0, so a later
                    // slice of the same order begins straight with its items. Each enabled header
                    // takes one line, in this order: break-in, server, revenue, mode, customer.
                    if (CVM.Orders[nOrdPos].BreakIn)
                    {
                        // The rounded background is skipped when both its border and its fill
                        // equal the panel fill, because it would not show. The text is drawn
                        // either way.
                        if (CVM.Options.Color_BreakInBorder != PanelFillColor | CVM.Options.Color_BreakInFill != PanelFillColor)
                        {
                            TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_BreakInFill), CVM.Options.Color_BreakInBorder, CVM.Options.Color_BreakInFill, lineRect, 5);
                        }
                        TORNEREL.Drawing.DrawText(g, CVM.Options.Caption_BreakIn.Trim(), m_ItemFont, CVM.Options.Color_BreakInText, lineRect, Drawing.TextAlignment.TopCenter);
                        // Each drawn header moves the cursor down one line, so disabled headers
                        // leave no gap.
                        lineRect.Y += lineHeight;
                    }
                    if (CVM.Options.ShowServerName)
                    {
                        if (CVM.Options.Color_ServerNameBorder != PanelFillColor | CVM.Options.Color_ServerNameFill != PanelFillColor)
                        {
                            TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_ServerNameFill), CVM.Options.Color_ServerNameBorder, CVM.Options.Color_ServerNameFill, lineRect, 5);
                        }
                        // With MatchServerTextColor on, a server name equal to one of the
                        // order-type texts is drawn in that entry's color passed through
                        // GetLighterShade with 45. Any other name uses the configured server text
                        // color.
                        Color serverColor = CVM.Options.Color_ServerNameText;
                        string serverText = CVM.Orders[nOrdPos].ServerName.Trim();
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
                    // The revenue line follows the same pattern as the server line, with its own
                    // match switch and the same order-type text table.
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
                    // The mode line repeats the revenue pattern for ModeName, using
                    // MatchModeTextColor.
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
                    // The customer line has no color matching and always uses the configured
                    // customer text color.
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
                        // Remarks show when the option is on or when the order is in training
                        // mode. They are placed under the headers only when they are not set to
                        // the bottom; the bottom placement is handled after the items.
                        if (CVM.Options.ShowRemarkAtBottom == false)
                        {
                            // Each remark that is not exactly "" takes one line. A remark made
                            // only of spaces is not "", so it still uses a line and draws blank
                            // after Trim.
                            if (CVM.Orders[nOrdPos].Remark1 != "")
                            {
                                if (CVM.Options.Color_RemarkBorder != PanelFillColor | CVM.Options.Color_RemarkFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_RemarkFill), CVM.Options.Color_RemarkBorder, CVM.Options.Color_RemarkFill, lineRect, 5);
                                }
                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Remark1.Trim(), m_ItemFont, CVM.Options.Color_RemarkText, lineRect, Drawing.TextAlignment.TopCenter);
                                lineRect.Y += lineHeight;
                            }
                            // Remark2 and Remark3 follow the same rule independently, so an empty
                            // Remark1 leaves no gap above Remark2.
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
                // The item columns are derived from the width of "888". Example: if it measures 30
                // by 18, rectQty spans X to X + 32 for right-aligned quantities and tempLineRect
                // starts item text at X + 35. Modifiers sit 5 pixels further in, with rectQtyAlt
                // at X + 5 and modLineRect text at X + 40. All four rectangles share lineRect's Y
                // and height.
                rectQty = new Rectangle(lineRect.X, lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                rectQtyAlt = new Rectangle(lineRect.X + 5, lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                tempLineRect = new Rectangle(rectQty.X + (int)(size.Width) + 5, lineRect.Y, lineRect.Width - (int)(size.Width) - 5, lineRect.Height);
                modLineRect = new Rectangle(lineRect.X + (int)(size.Width) + 10, lineRect.Y, lineRect.Width - (int)(size.Width) - 10, lineRect.Height);
                Color fontColor = Color.White;
                // The two frame pens are created once for every line of the slice and are disposed
                // after the item loop.
                Pen printFirstPen = new Pen(CVM.Options.Color_PrintFirstBorder, 1.0f);
                Pen printVoidPen = new Pen(CVM.Options.Color_VoidedBorder, 1.0f);

                // The loop covers StartItem through EndItem inclusive, one line per item. Each
                // line is drawn in layers: selection fill, void frame, print-first frame, and then
                // quantity and text.
                for (c = Index.StartItem; c <= Index.EndItem; c++)
                {
                    // A selected item gets the highlight fill first. The void and print-first
                    // branches repeat this fill in place of their own, so the selection stays
                    // visible on those lines too.
                    if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                    {
                        g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                    }
                    //this handles all voided and resent
                    if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                    {
                        // Items whose sign is not Positive get the voided fill and a frame.
                        if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_VoidedFill), lineRect);
                        }


                        // A top edge is drawn on the first line of the slice, or when the previous
                        // item's print-first flag is "0".
                        if (c == Index.StartItem)
                        {
                            g.DrawLine(printVoidPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        else if (c - 1 >= Index.StartItem & CVM.Orders[nOrdPos].ItemPrintFirst[c - 1] == "0")
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        // Left and right edges go on every voided line, so a run of voided items
                        // forms one continuous framed column.
                        g.DrawLine(printVoidPen, lineRect.X, lineRect.Y, lineRect.X, lineRect.Y + lineRect.Height - 1);
                        g.DrawLine(printVoidPen, lineRect.X + lineRect.Width, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                        // The bottom edge closes the run at the slice's last line, or where the
                        // next item is positive. Because the EndItem test comes first, ItemSign[c
                        // + 1] is read only for lines before the end of the slice. Example: items
                        // 3 and 4 voided and item 5 positive give side edges on 3 and 4 and a
                        // bottom edge under 4 only.
                        if (c == Index.EndItem || CVM.Orders[nOrdPos].ItemSign[c + 1] == itemSign.Positive)
                            g.DrawLine(printVoidPen, lineRect.X, lineRect.Y + lineRect.Height - 1, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                    }
                    //this handles item print first
                    if (CVM.Orders[nOrdPos].ItemPrintFirst[c] == "1")
                    {
                        // Items flagged "1" get the print-first fill. It is drawn after the void
                        // fill, so an item that is both voided and print-first shows the
                        // print-first fill inside both frames.
                        if (CVM.Orders[nOrdPos].ItemSelected[c] == true)
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_OrderHighlightFill), lineRect);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(CVM.Options.Color_PrintFirstFill), lineRect);
                        }


                        // Consecutive print-first items share one frame, with a top edge where the
                        // run starts: at the slice start, or where the previous flag is "0".
                        if (c == Index.StartItem)
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        else if (c - 1 >= Index.StartItem & CVM.Orders[nOrdPos].ItemPrintFirst[c - 1] == "0")
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y);
                        }
                        // Side edges go on every print-first line of the run.
                        g.DrawLine(printFirstPen, lineRect.X, lineRect.Y, lineRect.X, lineRect.Y + lineRect.Height - 1);
                        g.DrawLine(printFirstPen, lineRect.X + lineRect.Width, lineRect.Y, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                        // The bottom edge goes where the run ends, at the slice end or before a
                        // "0" flag, and the EndItem test again guards the c + 1 read. Example:
                        // items 4, 5 and 6 flagged "1" get a top edge on 4 and a bottom edge under
                        // 6.
                        if (c == Index.EndItem || CVM.Orders[nOrdPos].ItemPrintFirst[c + 1] == "0")
                        {
                            g.DrawLine(printFirstPen, lineRect.X, lineRect.Y + lineRect.Height - 1, lineRect.X + lineRect.Width, lineRect.Y + lineRect.Height - 1);
                        }
                    }

                    //now the actual drawing of the item
                    fontColor = CVM.Orders[nOrdPos].ItemColor[c];

                    //QSR Item Translation
                    fontColor = CVM.Options.TranslatePOSTextColor(fontColor);

                    // Modifier lines use the indented rectangles and decide separately whether to
                    // show a quantity at all.
                    if (CVM.Orders[nOrdPos].ItemType[c] == itemType.Modifier)
                    {
                        bool MatchModByAlt;
                        // A modifier's quantity is shown when ShowModQtyOf1 is set, when it is not
                        // 1, when it is voided, or when its text equals Caption_With.
                        // Convert.ToDecimal parses ItemQty as a string, so a value it cannot read
                        // throws here. Example: "001" parses to 1 and stays hidden unless another
                        // condition holds, while "002" shows.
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
                            // Leading zeros are stripped for display: "002" becomes "2", "0.5"
                            // becomes ".5", and "0" becomes an empty string. A voided modifier
                            // then gets a "-" prefix.
                            displayableModQty = CVM.Orders[nOrdPos].ItemQty[c].TrimStart('0');
                            ipa17 = displayableModQty;
                            if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                                ipa17 = "-" + ipa17;
                            TORNEREL.Drawing.DrawText(g, ipa17, m_ItemFont, fontColor, rectQtyAlt, Drawing.TextAlignment.TopRight);
                        }
                        // With item timing on, a modifier whose text contains
                        // Caption_Utility_Timing_Course takes the color that GetCourseColor
                        // returns for the item's course number. Both strings are upper-cased
                        // first, so the match ignores case.
                        if (CVM.Options.UseItemTiming)
                        {
                            if (CVM.Orders[nOrdPos].ItemText[c].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                            {
                                fontColor = CVM.Orders[nOrdPos].GetCourseColor(CVM.Orders[nOrdPos].ItemCourseNumber[c]);
                            }
                        }
                        // When Custom.NorveNor is set and no production function is in use, fired
                        // or bumped modifiers take Color_QTItemAlreadyPrepped. Empty and not-fired
                        // statuses keep the color chosen so far. This check runs after the course
                        // color, so it wins over it.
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
                        // ShowAltText swaps the primary item text for ItemTextAlt. Neither text is
                        // trimmed on modifier lines.
                        if (CVM.Options.ShowAltText == false)
                            TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].ItemText[c], m_ItemFont, fontColor, modLineRect, Drawing.TextAlignment.TopLeft);
                        else
                        {
                            TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].ItemTextAlt[c], m_ItemFont, fontColor, modLineRect, Drawing.TextAlignment.TopLeft);
                        }
                    }
                    else
                    {
                        // For main items, fontColor starts from the translated item color and is
                        // replaced by the steps below in order, with a later step that applies
                        // winning.
                        switch (CVM.Options.Prod_Function)
                        {
                            case enumProdFunction.Expo_1:
                            case enumProdFunction.MgrExpo_1:
                            case enumProdFunction.Expo_2:
                            case enumProdFunction.MgrExpo_2:
                            case enumProdFunction.Expo_3:
                            case enumProdFunction.MgrExpo_3:
                                // With CONSTANT.EXPO_UPDATE_ITEM_WITH_COOKSTATUS_COLOR set, expo
                                // screens color items by cook status: not fired, fired, and every
                                // other status, including bumped and empty, which takes the bumped
                                // color. The two Custom flags switch not-fired or fired items back
                                // to their raw ItemColor, which skips the TranslatePOSTextColor
                                // step.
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
                                    // For this POS type, an item that
                                    // Function_Timing_IsAltTextExpoOnly reports for its text pair
                                    // keeps its raw ItemColor, replacing the cook-status color.
                                    if (CVM.PosType == posType.MaitreD_2005)
                                    {
                                        if (CVM.CVMMainForm.Function_Timing_IsAltTextExpoOnly(CVM.Orders[nOrdPos].ItemText[c], CVM.Orders[nOrdPos].ItemTextAlt[c]))
                                        {
                                            fontColor = CVM.Orders[nOrdPos].ItemColor[c];
                                        }
                                    }
                                    // Within this expo block, Timing_Expo_ShowReadyItemsInMDColor
                                    // sets every item back to its raw ItemColor, overriding all
                                    // the cook-status choices above.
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
                                // Prep screens and NotUsed color fired items with
                                // Color_Expo_Fired, and other statuses keep the translated item
                                // color.
                                var currentOrder = CVM.Orders[nOrdPos];
                                itemCookStatus enItemCookStatus = currentOrder.ItemCookStatus[c];
                                if (enItemCookStatus == itemCookStatus.Fired)
                                {
                                    fontColor = CVM.Options.Color_Expo_Fired;
                                }
                                // The NorveNor rule matches the modifier branch: with no
                                // production function in use, fired and bumped items take the
                                // already-prepped color, replacing the fired color set just above.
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
                        // When orders are split by ByMainOrStarter and the screen is in any three-
                        // to ten-way split mode, item colors are fixed by category ID and override
                        // every color chosen above. Other screen modes keep the earlier color.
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
                                    // Category "S" draws yellow and any other category draws lime
                                    // green.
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

                        // Main items always draw a quantity, unlike modifiers. Leading zeros are
                        // stripped and voided items get a "-", so "003" on a voided line becomes
                        // "-3".
                        string ipa17 = CVM.Orders[nOrdPos].ItemQty[c].TrimStart('0');

                        if (!(CVM.Orders[nOrdPos].ItemSign[c] == itemSign.Positive))
                        {
                            ipa17 = '-' + ipa17;
                        }

                        // A line whose text is Caption_CompletedLine shows no quantity at all.
                        if (CVM.Orders[nOrdPos].ItemText[c] == CVM.Options.Caption_CompletedLine)
                        {
                            ipa17 = "";
                        }

                        // The quantity is right-aligned in rectQty, whose right edge sits 3 pixels
                        // before the item text starts, so the digits line up against the text.
                        TORNEREL.Drawing.DrawText(g, ipa17, m_ItemFont, fontColor, rectQty, Drawing.TextAlignment.TopRight);
                        string textTop = CVM.Orders[nOrdPos].ItemText[c];
                        // The client suffix below is built on whichever text is chosen here, so it
                        // is also added to the alternate text.
                        if (CVM.Options.ShowAltText)
                        {
                            textTop = CVM.Orders[nOrdPos].ItemTextAlt[c];
                        }

                        //ClientNumber functionality
                        if (CVM.Options.ShowClientNumber)
                        {
                            // With ShowClientNumber on, a line other than the completed-line
                            // caption that has a client number above 0 gets its trimmed text
                            // followed by the result of GetClientsForConsolidatedFormattedItem in
                            // parentheses.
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

                    // All five line rectangles move down one line height together, which keeps
                    // quantities, text and frames aligned. Any new per-line rectangle has to be
                    // moved here as well.
                    lineRect.Y += lineHeight;
                    rectQty.Y += lineHeight;
                    tempLineRect.Y += lineHeight;
                    rectQtyAlt.Y += lineHeight;
                    modLineRect.Y += lineHeight;
                }


                // The pens are released once every line of the slice is drawn.
                printFirstPen.Dispose();
                printVoidPen.Dispose();


                //draw the remark at the bottom
                if (CVM.Options.ShowRemark | CVM.Orders[nOrdPos].TrainingMode)
                {
                    // Bottom remarks follow the same show rule as the top remarks and start at the
                    // cursor left by the item loop.
                    if (CVM.Options.ShowRemarkAtBottom)
                    {
                        // A slice marked Continued skips the bottom remarks, so it ends with its
                        // items.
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
                // The status box is 50 pixels tall and inset 2 pixels: at the bottom it runs from
                // rectBounds.Bottom - 52 to Bottom - 2, and at the top from Y + 2 to Y + 52.
                // Example: a panel from Y 100 to 400 places it at 348 to 398, or at 102 to 152.
                sBoxY = rectBounds.Bottom - 52;
                if (CVM.Options.StatusBoxAtTop)
                    sBoxY = rectBounds.Y + 2;
                Rectangle rect;
                // The box is 2 pixels in from each side, so for a 200-pixel panel it is 196 wide.
                rect = new Rectangle(rectBounds.X + 2, sBoxY, rectBounds.Width - 4, 50);


                // Cancelled orders get DrawBigRedX across the panel and status box, and preview
                // and recall entries get their images. All three run before the status box is
                // painted.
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
                    // The box is painted into an off-screen bitmap one pixel larger than rect in
                    // each direction, which is first cleared to the key color (15, 15, 15). After
                    // the rounded rectangle is drawn on it, SetColorKey makes that exact color
                    // transparent when the bitmap is copied to g, so the corners outside the
                    // rounding let the panel show through.
                    Bitmap bmp = new Bitmap(rect.Width + 1, rect.Height + 1);
                    Rectangle rect1 = new Rectangle(0, 0, rect.Width, rect.Height);
                    Graphics g1 = Graphics.FromImage(bmp);
                    Color borderClearColor = Color.FromArgb(15, 15, 15);
                    g1.Clear(borderClearColor);

                    // The gradient runs vertically from the fill passed through GetLighterShade
                    // with 45 down to the fill itself.
                    Color borderColor = TORNEREL.Drawing.GetLighterShade(tempFill, 45);
                    TextureBrush tBrush = TORNEREL.Drawing.GetGradientTextureBrush(TORNEREL.Drawing.GradientDirection.Vertical, borderColor, tempFill, rect1, rect1);
                    DrawRoundedRectangle(g1, tBrush, tempBorder, tempFill, rect1, 5);

                    System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
                    // Any pixel inside the box that comes out exactly (15, 15, 15) is dropped by
                    // the color key as well.
                    imgAttr.SetColorKey(borderClearColor, borderClearColor);
                    Rectangle destRect = new Rectangle(rect.X, rect.Y, bmp.Width, bmp.Height);
                    g.DrawImage(bmp, destRect, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imgAttr);

                    // The brush, the bitmap's Graphics and the bitmap are disposed only after the
                    // copy to g, which still reads the bitmap.
                    tBrush.Dispose();

                    g1.Dispose();
                    bmp.Dispose();

                }


                // The status text is laid out in two rows inside rect, starting 4 pixels in from
                // the left and 2 from the top, each row (50 - 2) / 2 = 24 pixels tall. Example: a
                // rect 196 wide gives boxWidth 94, so the full-width rows span 188 pixels from X +
                // 4, the second row starts at Y + 26, and the elapsed-time area starts at X + 98.
                int leftX = rect.X + 4;
                int leftY = rect.Y + 2;
                int boxWidth = (rect.Width - 8) / 2;
                int boxHeight = (rect.Height - 2) / 2;
                // Quadrants 1 and 2 share the same full-width rectangle and differ only in
                // alignment: quad1 is left-aligned and quad2 right-aligned.
                Rectangle rectTopLeft = new Rectangle(leftX, leftY, boxWidth + boxWidth, boxHeight);
                Rectangle rectTopRight = new Rectangle(leftX, leftY, boxWidth + boxWidth, boxHeight);
                Rectangle rectBottomLeft = new Rectangle(leftX, leftY + boxHeight, boxWidth + boxWidth, boxHeight);
                Rectangle rectBottomETime = new Rectangle(leftX + boxWidth, leftY + boxHeight, boxWidth, boxHeight);
                // In the 196-wide example the elapsed-time area ends up 98 pixels wide.
                rectBottomETime.Width = rect.Right - rectBottomETime.X; // Make elapsed time area extend to the right border of the status box



                // The chosen fill and both rectangles are written back to the ref entry, so the
                // caller keeps them after this method returns. They are set before
                // DrawClassicElapsedTime receives Index.
                Index.StatusBoxFillColor = tempFill;

                Index.StatusBoxElapsedTimeRectangle = new Rectangle(rectBottomETime.X, rectBottomETime.Y, rectBottomETime.Width, rectBottomETime.Height);
                Index.StatusBoxRectangle = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);

                //draw status box 
                string quad1;
                string quad2;
                string quad3;
                string quad4;
                // Quadrants 1 to 3 come from GetStatusBoxText, using the option configured for
                // each quadrant. The status overrides below replace some of them.
                quad1 = GetStatusBoxText(CVM.Options.StatusBoxQuad1, nOrdPos);
                quad2 = GetStatusBoxText(CVM.Options.StatusBoxQuad2, nOrdPos);
                quad3 = GetStatusBoxText(CVM.Options.StatusBoxQuad3, nOrdPos);
                quad4 = "0:00";

                // A cancelled order shows Caption_Cancelled in quadrant 2.
                if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Cancelled)
                {
                    quad2 = CVM.Options.Caption_Cancelled;
                    quad4 = CVM.Options.Caption_Order;
                }
                // Parked and bumped-parked orders both show Caption_Parked in quadrant 2.
                if (CVM.Orders[nOrdPos].OrderStatus == ordStatus.Parked | CVM.Orders[nOrdPos].OrderStatus == ordStatus.BumpedParked)
                {
                    quad2 = CVM.Options.Caption_Parked;
                }
                // A slice marked Continued replaces the status text with Caption_Next and
                // Caption_Continued and blanks quadrant 3, so it shows none of the order's
                // details. This check comes last, so it also replaces the cancelled and parked
                // captions.
                if (Index.Continued)
                {
                    quad1 = CVM.Options.Caption_Next;
                    quad2 = CVM.Options.Caption_Continued;
                    quad3 = "";
                    quad4 = "";
                }

                // All status text uses the message font and the single status-box text color,
                // whatever fill was chosen.
                TORNEREL.Drawing.DrawText(g, quad1, m_MessageFont, CVM.Options.Color_StatusBoxText, rectTopLeft, Drawing.TextAlignment.MiddleLeft);
                TORNEREL.Drawing.DrawText(g, quad2, m_MessageFont, CVM.Options.Color_StatusBoxText, rectTopRight, Drawing.TextAlignment.MiddleRight);
                TORNEREL.Drawing.DrawText(g, quad3, m_MessageFont, CVM.Options.Color_StatusBoxText, rectBottomLeft, Drawing.TextAlignment.MiddleLeft);
                // The elapsed time goes into the bottom-right area, with bFlash and timeNow passed
                // through.
                TORNEREL.Drawing.DrawClassicElapsedTime(g, m_MessageFont, Index, bFlash, true, timeNow);
            }
        }

        /// <summary>
        /// Draws every entry of an IndexContainer whose layout is already computed. Each entry
        /// supplies its panel, header, item-line, footer and status-box rectangles, and its header
        /// and footer item names say what goes in each slot. Entries with OrderPos below 0 are
        /// skipped. The color and item rules match DrawClassicOrder, and the chosen status-box fill
        /// and elapsed-time rectangle are written back into the entry.
        /// </summary>
        public static void DrawCrunchedOrders(Graphics g, Font m_ItemFont, Font m_MessageFont, IndexContainer Index, Rectangle[] rectBounds,
          Color ScreenBackColor, Color PanelBorderColor, Color PanelFillColor, bool bFlash, System.DateTime timeNow)
        {
            int nOrdPos = 0;
            // Line height and the quantity column width are measured once, from "888" in the item
            // font, and shared by every entry.
            SizeF size = g.MeasureString("888", m_ItemFont);
            int lineHeight = (int)size.Height;

            // Entries 0 through Index.Count are visited in order, each reading its own order
            // through OrderPos.
            for (int i = 0; i <= Index.Count; i++)
            {
                nOrdPos = Index.Entry[i].OrderPos;
                if (nOrdPos > -1)
                {
                    // Unlike DrawClassicOrder, the panel here is always bordered with
                    // Color_StatusBoxBorder and has no selected-order highlight.
                    DrawRoundedRectangle(g, new SolidBrush(PanelFillColor), CVM.Options.Color_StatusBoxBorder, PanelFillColor, Index.Entry[i].OrderBoxRectangle, 5);

                    // The status-box colors follow the same override chain as in DrawClassicOrder:
                    // expo default, then preview and recall, terminal or order-type table, expo
                    // not-ready, fired, and finally cancelled and parked, with later matches
                    // winning.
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
                                // As above, an unparsable WSNumber leaves ws at 1, and values
                                // below 1 are raised to 1 before the ws - 1 lookup.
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
                                // The first order-type text equal to either the trimmed revenue
                                // name or the trimmed mode name picks the fill.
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
                                    // The expo not-ready override again depends on the status-box
                                    // cook-status constant and on AllItemsBumped.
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

                            // Cancelled beats parked, and both beat the fired colors set just
                            // above.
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


                    // c counts from 1 for the header and footer slots, and from StartItem for item
                    // lines.
                    int c = 1;

                    //Headers
                    for (c = 1; c <= Index.Entry[i].HeaderCount; c++)
                    {
                        // Which headers appear, and where, is set by the layout stored in
                        // HeaderItem and HeaderRect; no Show options are checked here. A name that
                        // matches none of the cases draws nothing. Example: HeaderItem[1] "Server"
                        // and HeaderItem[2] "Remark1" draw the server name in HeaderRect[1] and
                        // the first remark in HeaderRect[2].
                        string s = Index.Entry[i].HeaderItem[c];
                        switch (s)
                        {
                            case "BreakIn":
                                // Each slot's rounded background is skipped when both its colors
                                // equal the panel fill, as in DrawClassicOrder.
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
                                // The match-color lookup works as in DrawClassicOrder: an exact
                                // comparison with the order-type texts, with the first hit passed
                                // through GetLighterShade with 45.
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
                            // The customer slot draws the trimmed customer name with no color
                            // matching.
                            case "CustName":
                                if (CVM.Options.Color_CustomerNameBorder != PanelFillColor | CVM.Options.Color_CustomerNameFill != PanelFillColor)
                                {
                                    TORNEREL.Drawing.DrawRoundedRectangle(g, new SolidBrush(CVM.Options.Color_CustomerNameFill), CVM.Options.Color_CustomerNameBorder, CVM.Options.Color_CustomerNameFill, (Index.Entry[i].HeaderRect[c]), 5);
                                }

                                TORNEREL.Drawing.DrawText(g, CVM.Orders[nOrdPos].Customer_Name.Trim(), m_ItemFont, CVM.Options.Color_CustomerNameText, Index.Entry[i].HeaderRect[c], Drawing.TextAlignment.TopCenter);
                                break;
                            // Remarks placed as header slots are not tested for "" here, so an
                            // empty remark still gets its background if one is configured.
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

                    // The item cursor starts at the stored rectangle of the entry's first item,
                    // but with the measured line height. Later lines are placed by adding
                    // lineHeight, not by reading LineRect for each item.
                    lineRect = new Rectangle(Index.Entry[i].LineRect[Index.Entry[i].StartItem].X, Index.Entry[i].LineRect[Index.Entry[i].StartItem].Y, Index.Entry[i].LineRect[Index.Entry[i].StartItem].Width, (int)(size.Height));
                    rectQty = new Rectangle(lineRect.X, lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                    rectQtyAlt = new Rectangle(lineRect.X + 5, lineRect.Y, (int)(size.Width) + 2, lineRect.Height);
                    tempLineRect = new Rectangle(rectQty.X + (int)(size.Width) + 5, lineRect.Y, lineRect.Width - (int)(size.Width) - 5, lineRect.Height);
                    // The quantity, text and modifier rectangles are derived from the "888" width
                    // exactly as in DrawClassicOrder.
                    modLineRect = new Rectangle(lineRect.X + (int)(size.Width) + 10, lineRect.Y, lineRect.Width - (int)(size.Width) - 10, lineRect.Height);
                    Color fontColor = Color.White;
                    Pen printFirstPen = new Pen(CVM.Options.Color_PrintFirstBorder, 1.0f);
                    Pen printVoidPen = new Pen(CVM.Options.Color_VoidedBorder, 1.0f);
                    // The item loop repeats DrawClassicOrder's item drawing layer for layer:
                    // selection fill, void and print-first frames, then modifier or main-item
                    // color, quantity and text.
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
                            // The EndItem test comes first, so ItemSign[c + 1] is read only before
                            // the last line of the entry's range.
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
                            // Print-first runs close where the range ends or before an item
                            // flagged "0".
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
                            // Example: ItemQty "0.50" parses to 0.5, which is not 1, so the
                            // modifier shows ".50" after the leading zero is stripped.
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
                                // Course coloring matches the course caption regardless of case,
                                // through ToUpper on both sides.
                                if (CVM.Orders[nOrdPos].ItemText[c].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                                {
                                    fontColor = CVM.Orders[nOrdPos].GetCourseColor(CVM.Orders[nOrdPos].ItemCourseNumber[c]);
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
                            // Main-item colors pass through the same steps as in DrawClassicOrder:
                            // the expo cook-status colors, the prep fired color, the NorveNor
                            // already-prepped color, and then the split-mode category colors,
                            // which override everything before them.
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
                                        // The raw ItemColor is restored for items that
                                        // Function_Timing_IsAltTextExpoOnly reports, on this POS
                                        // type only.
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
                                    // On prep screens and NotUsed, only a fired status changes the
                                    // color here.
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
                            // In three- to ten-way split modes under ByMainOrStarter, category "S"
                            // is yellow and every other category lime green.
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

                            // Example: ItemQty "010" on a voided line draws "-10", and the
                            // completed-line caption draws no quantity.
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
                                // The client suffix is added only to lines other than the
                                // completed-line caption whose client number is above 0.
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

                        // All five rectangles advance together by one line height, as in
                        // DrawClassicOrder.
                        lineRect.Y += lineHeight;
                        rectQty.Y += lineHeight;
                        tempLineRect.Y += lineHeight;
                        rectQtyAlt.Y += lineHeight;
                        modLineRect.Y += lineHeight;

                    }

                    //Footers
                    for (c = 1; c <= Index.Entry[i].FooterCount; c++)
                    {
                        // The is-string test is false for a null slot, so unfilled footer entries
                        // are skipped. Only the three remark names draw anything in a footer.
                        string s = Index.Entry[i].FooterItem[c];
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

                    // The cancelled, preview and recall marks use the stored panel and status-box
                    // rectangles.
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
                    // An entry whose stored status box has zero height gets no box, no status text
                    // and no elapsed time, and its stored fill and elapsed-time rectangle are left
                    // as they were.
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
                            // The same color-keyed off-screen bitmap is used as in
                            // DrawClassicOrder, so the corners outside the rounding stay
                            // transparent.
                            Bitmap bmp = new Bitmap(rect.Width + 1, rect.Height + 1);
                            Rectangle rect1 = new Rectangle(0, 0, rect.Width, rect.Height);
                            Graphics g1 = Graphics.FromImage(bmp);
                            Color borderClearColor = Color.FromArgb(15, 15, 15);
                            g1.Clear(borderClearColor);

                            // The gradient again runs vertically from the lightened fill down to
                            // the fill itself.
                            Color borderColor = TORNEREL.Drawing.GetLighterShade(tempFill, 45);
                            TextureBrush tBrush = TORNEREL.Drawing.GetGradientTextureBrush(TORNEREL.Drawing.GradientDirection.Vertical, borderColor, tempFill, rect1, rect1);
                            DrawRoundedRectangle(g1, tBrush, tempBorder, tempFill, rect1, 5);

                            System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
                            // Only pixels exactly equal to (15, 15, 15) become transparent when
                            // the bitmap is copied.
                            imgAttr.SetColorKey(borderClearColor, borderClearColor);
                            Rectangle destRect = new Rectangle(rect.X, rect.Y, bmp.Width, bmp.Height);
                            g.DrawImage(bmp, destRect, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imgAttr);

                            tBrush.Dispose();

                            g1.Dispose();
                            bmp.Dispose();

                        }



                        // This is the same two-row layout as in DrawClassicOrder, computed from
                        // the stored box. A stored height of 50 gives rows of 24 pixels.
                        int X = rect.X + 4;
                        int Y = rect.Y + 2;
                        int Width = (rect.Width - 8) / 2;
                        int Height = (rect.Height - 2) / 2;
                        Rectangle rectTopLeft = new Rectangle(X, Y, Width + Width, Height);
                        Rectangle rectTopRight = new Rectangle(X, Y, Width + Width, Height);
                        Rectangle rectBottomLeft = new Rectangle(X, Y + Height, Width + Width, Height);
                        Rectangle rectBottomETime = new Rectangle(X + Width, Y + Height, Width, Height);
                        rectBottomETime.Width = rect.Right - rectBottomETime.X; // Make elapsed time area extend to the right border of the status box


                        // Only the fill and the elapsed-time rectangle are stored back, since the
                        // status-box rectangle already came from the entry.
                        Index.Entry[i].StatusBoxFillColor = tempFill;

                        Index.Entry[i].StatusBoxElapsedTimeRectangle = new Rectangle(rectBottomETime.X, rectBottomETime.Y, rectBottomETime.Width, rectBottomETime.Height);

                        //draw status box 
                        string quad1;
                        string quad2;
                        string quad3;
                        // Quadrant text comes from GetStatusBoxText for each configured quadrant
                        // option.
                        quad1 = GetStatusBoxText(CVM.Options.StatusBoxQuad1, nOrdPos);
                        quad2 = GetStatusBoxText(CVM.Options.StatusBoxQuad2, nOrdPos);
                        quad3 = GetStatusBoxText(CVM.Options.StatusBoxQuad3, nOrdPos);

                        string quad4 = "0:00";
                        // Cancelled and parked captions replace quadrant 2 as in DrawClassicOrder.
                        // This method has no continued-slice captions.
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
                        // DrawClassicElapsedTime receives the entry after its fill and
                        // elapsed-time rectangle have been stored.
                        TORNEREL.Drawing.DrawClassicElapsedTime(g, m_MessageFont, Index.Entry[i], bFlash, true, timeNow);
                    }

                }
            }
        }
    }

}
