/*
 * Renders the X1 display mode onto the main form's shared graphics surface: order panels in one
 * column, an optional summary box, then status text, state overlays and a queue card on top.
 * DrawScreen does a full redraw. It asks the main form for a display index (classic or crunched
 * layout), clears and repaints every region, and keeps that index in CurrentIndex along with the
 * updated preview and recall counts. DrawElapsedTime is a lighter repaint that reuses the stored
 * CurrentIndex to refresh only the clock, panel elapsed times and overlays without clearing, so it
 * relies on DrawScreen having run first. Both end by calling Refresh on the form.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TORNEREL
{
    /// <summary>
    /// <para>The main form's "display templates" portion.</para>
    /// <para>A display template controls the display on the main form based on the user's command to display one of the various modes.</para>
    /// <para>(main form is the form that displays everything)</para>
    /// </summary>
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// <para>Display template for the dtX0x0 mode</para>
        /// <para>1 box containing 1 column, with summary</para>
        /// </summary>
        public partial class ModeX1Template : ModeTemplate
        {
            /// <summary>
            /// Paints back to front: clear, lines, summary background, orders, summary items,
            /// status text, then overlay images. Anything drawn earlier can be covered by later
            /// steps, so the overlays must stay last.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                // When span lettering is on, the exclude list is emptied at the start of every
                // full redraw, so it only holds entries added during this pass.
                if (CVM.Options.SpanLetter > 0) mainform.SpanInfo.ExcludeList.Clear();

                // The order list is fetched once and shared by the panel layout and the summary,
                // so both reflect the same snapshot.
                orderpointerlist OrderList = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                int i;
                int j;

                SolidBrush brush;
                // The time is read once so every panel, and the time-of-day text, is drawn against
                // the same instant.
                DateTime Today = DateTime.Now;
                int nOrders;

                // Bump numbers go in the panel corner away from the status box: top-left normally,
                // bottom-left when the status box sits at the top.
                Drawing.TextAlignment topAlign = Drawing.TextAlignment.TopLeft;
                if (CVM.Options.StatusBoxAtTop)
                {
                    topAlign = Drawing.TextAlignment.BottomLeft;
                }

                // Both branches draw the same background, lines and summary; they differ only in
                // how the index is built and how the orders are drawn.
                if (!(mainform.IsX1CrunchActive()))
                {
                    // PreviewCount and RecallCount are copied into locals so the index call can
                    // adjust them by ref. They are then written back, so the next redraw starts
                    // from the adjusted values.
                    i = PreviewCount;
                    j = RecallCount;
                    // The classic layout needs only the panel count, so each order gets one fixed
                    // rectangle.
                    CurrentIndex = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length, OrderList, true, ref i, ref j, out nOrders);
                    PreviewCount = i;
                    RecallCount = j;

                    // Clearing first wipes whatever the previous frame left, including overlays
                    // and the queue card.
                    mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);
                    brush = new SolidBrush(CVM.Options.Color_Form_Lines);

                    // Separator lines are filled as solid rectangles in the line colour.
                    for (i = 0; i < m_rect_VertLine.Length; i++)
                    {
                        mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine[i]);
                    }

                    // With a summary, the last vertical line is repainted in the summary line
                    // colour, so it serves as the summary box border rather than an ordinary
                    // column separator.
                    if (CVM.Options.X1WithSummary)
                    {
                        brush.Color = CVM.Options.Color_Form_SumBoxBackground;
                        mainform.m_Graphics.FillRectangle(brush, m_rect_SummaryBounds);
                        brush.Color = CVM.Options.Color_Form_SumBoxLines;
                        mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine[m_rect_VertLine.Length - 1]);
                        brush.Dispose();
                    }


                    brush.Dispose();

                    // Panel i draws entry i of the index, so the index must hold at least as many
                    // entries as there are bound rectangles.
                    for (i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        Drawing.DrawClassicOrder(mainform.m_Graphics, mainform.m_ItemFont, mainform.m_ItemFontStrikeout, mainform.m_MessageFont, ref CurrentIndex.Entry[i],
                                                          m_rect_OrderBounds[i], CVM.Options.Color_Form_Background, CVM.Options.Color_Form_PanelBorder,
                                                          CVM.Options.Color_Form_PanelFill, mainform.m_bFlash, Today);
                        if (CVM.Options.ShowBumpNumbers)
                        {
                            // Bump numbers are 1-based: the first panel shows "1".
                            Drawing.DrawText(mainform.m_Graphics, (i + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[i], topAlign);
                        }
                    }

                    if (CVM.Options.X1WithSummary)
                    {
                        // The summary array is cleared before refilling, otherwise items from the
                        // previous redraw would be appended again.
                        SummaryArray.Clear();
                        Sum_Subs.GetSummaryArray(OrderList, SummaryArray);
                        Sum_Subs.DrawSummaryItems(mainform.m_Graphics, mainform.m_ItemFont, m_rect_SummaryBounds, SummaryArray, ref SummaryBoxIndex);
                    }
                }
                else
                {
                    i = PreviewCount;
                    j = RecallCount;
                    // The crunched layout receives the whole rectangle array rather than a count,
                    // since orders may be packed across the rectangles instead of one per panel.
                    CurrentIndex = mainform.GetCrunchedDisplayIndex(m_rect_OrderBounds, OrderList, true, ref i, ref j, out nOrders);
                    PreviewCount = i;
                    RecallCount = j;

                    mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);
                    brush = new SolidBrush(CVM.Options.Color_Form_Lines);

                    for (i = 0; i < m_rect_VertLine.Length; i++)
                    {
                        mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine[i]);
                    }

                    if (CVM.Options.X1WithSummary)
                    {
                        brush.Color = CVM.Options.Color_Form_SumBoxBackground;
                        mainform.m_Graphics.FillRectangle(brush, m_rect_SummaryBounds);
                        brush.Color = CVM.Options.Color_Form_SumBoxLines;
                        mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine[m_rect_VertLine.Length - 1]);
                        brush.Dispose();
                    }

                    brush.Dispose();
                    // All crunched orders are drawn in one call that places them within the given
                    // bounds, in place of the per-panel loop and bump numbers of the classic path.
                    Drawing.DrawCrunchedOrders(mainform.m_Graphics, mainform.m_ItemFont, mainform.m_ItemFontStrikeout, mainform.m_MessageFont, CurrentIndex, m_rect_OrderBounds,
                                               CVM.Options.Color_Form_Background, CVM.Options.Color_Form_PanelBorder, CVM.Options.Color_Form_PanelFill,
                                               mainform.m_bFlash, Today);

                    if (CVM.Options.X1WithSummary)
                    {
                        SummaryArray.Clear();
                        Sum_Subs.GetSummaryArray(OrderList, SummaryArray);
                        Sum_Subs.DrawSummaryItems(mainform.m_Graphics, mainform.m_ItemFont, m_rect_SummaryBounds, SummaryArray, ref SummaryBoxIndex);
                    }
                }


                // draw staffing level
                if (CVM.PosType == posType.Generic001 & Custom.NorveNor)
                {
                    // The staffing badge appears only for this POS type and custom flag, and only
                    // when the level is positive. A level of zero or less draws nothing.
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        brush = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, brush,
                            CVM.Options.Color_StaffingLevel_Border, Color.White, m_rect_StaffingLevel, 5);
                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont,
                            CVM.Options.Color_StaffingLevel_Text, m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);
                        brush.Dispose();
                    }
                }


                // Status text is drawn after the panels and summary, so it sits over the panel
                // area where their rectangles overlap.
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, this.m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }

                if (CVM.Options.ShowAverageOrderTime)
                {
                    // TrimStart removes every leading zero character, so "05:30" becomes "5:30"
                    // and "00:45" becomes ":45".
                    string text = CVM.Options.Caption_AvgOrderTime + "  " + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart(new char[] { '0' });

                    // modify, so it also shows items-only average
                    if (Custom.Custom_RalteLor)
                    {
                        // Under this custom flag the text is replaced entirely, showing the
                        // items-only count and the average item time instead of the plain average
                        // order time.
                        text = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount.ToString() + "  " +
                               CVM.Options.Caption_Average + "=" + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart(new char[] { '0' });
                    }

                    Drawing.DrawText(mainform.m_Graphics, text, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, this.m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }
                if (CVM.Options.ShowTimeOfDay)
                {
                    // The time of day is drawn over a background-coloured fill. DrawElapsedTime
                    // repaints the same spot without clearing the screen, so the fill covers the
                    // old time.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, Today.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, this.m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }
                // Counts of zero or below both show "0"; only positive counts are printed as they
                // are.
                if (nOrders > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, nOrders.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }

                // The closed overlay is drawn only when a load-balance setting other than "00" is
                // set and balancing is suspended.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    // The overlay height excludes a visible command panel, so the image covers
                    // only the order area.
                    int FormHeight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        FormHeight -= mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, FormHeight);
                }

                int x, y;
                if (ParkSelected)
                {
                    // Overlays are centred on a point placed at 415/800 of the width and 313/600
                    // of the height. For an 800x600 client area and a 100x80 bitmap: x = 415 - 50
                    // = 365 and y = 313 - 40 = 273. Multiplying before dividing keeps integer
                    // truncation to one step.
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    // With the command panel showing, half its height is taken off the 313 before
                    // scaling. For a 600-high area and a panel 100 high: y = 600 * 263 / 600 - 40
                    // = 223.
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }
                if (ForwardSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }
                // Print-and-bump and plain print share one overlay image.
                if (this.PrintAndBumpSelectedOrder | this.PrintSelectedOrder)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }
                if (RecipeSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetRecipeBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x, y);
                }
                // The queue card is sized from the backing bitmap and drawn last, so it covers
                // everything else.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                // Refresh makes the form repaint, so this frame's drawing becomes visible.
                mainform.Refresh();
            }

            /// <summary>
            /// Updates only the time-dependent parts and the overlays on top of the frame
            /// DrawScreen left. The panels are not re-laid out, so a changed order list shows only
            /// after the next DrawScreen.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                // As in DrawScreen, one time value is used for the clock and for every panel's
                // elapsed time.
                DateTime Today = DateTime.Now;
                if (CVM.Options.ShowTimeOfDay)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, Today.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, this.m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                int i;
                int numberOfPanels = this.m_rect_OrderBounds.Length;
                // In the crunched layout the loop length comes from the index's count rather than
                // the rectangle count, since crunched entries need not match the panel rectangles
                // one to one.
                if (mainform.IsX1CrunchActive())
                {
                    numberOfPanels = CurrentIndex.Count + 1;
                }

                // Each elapsed time is drawn from the entry stored in CurrentIndex, so its
                // position comes from that entry rather than from the rectangles here.
                // overrideFlash is passed through to control the flash state for this pass.
                for (i = 0; i < numberOfPanels; i++)
                {
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics, mainform.m_MessageFont, CurrentIndex.Entry[i], mainform.m_bFlash, overrideFlash, Today);
                }

                // The closed overlay, the mode images and the queue card are redrawn here because
                // the elapsed-time text just painted may cover them.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    int FormHeight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        FormHeight -= mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, FormHeight);
                }


                // Same centring arithmetic as DrawScreen; see the worked example there.
                int x, y;
                if (this.ParkSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }
                if (this.ForwardSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }
                if (this.PrintAndBumpSelectedOrder | this.PrintSelectedOrder)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }
                if (RecipeSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetRecipeBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible) y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x, y);
                }
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                mainform.Refresh();
            }

            /// <summary>
            /// <para>The number of order entries currently displayed.</para>
            /// <para>This is not to be confused with "MaxOrdersDisplayable/>", which is simply the number of entries which COULD be displayed for the current mode.</para>
            /// </summary>
            public override int NumberOfPanels
            {
                get
                {
                    // Counts the bound rectangles, however many orders they currently hold.
                    return this.m_rect_OrderBounds.Length;
                }
            }
            public override int PanelHeight
            {
                get
                {
                    // Width and height come from the first rectangle, on the assumption that all
                    // panels are the same size. An empty bounds array would throw here.
                    return this.m_rect_OrderBounds[0].Height;
                }
            }
            public override int PanelWidth
            {
                get
                {
                    return this.m_rect_OrderBounds[0].Width;
                }
            }
            public override Rectangle[] OrderBounds
            {
                get
                {
                    // Returns the template's own array rather than a copy, so changes a caller
                    // makes to its elements change this template's layout.
                    return this.m_rect_OrderBounds;
                }
            }
        }
    }
}
