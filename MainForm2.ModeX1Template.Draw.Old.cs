/*
 * Renders one screen mode onto the form's shared graphics surface and then asks the form to
 * repaint. DrawScreen is the full redraw: it takes the order list, chooses which orders go into
 * which panel (classic or crunched layout), clears the background, and draws the divider lines and
 * order panels. It then draws the status items and any action overlays. DrawElapsedTime is the
 * lighter pass: it does not clear or rebuild the index, and it reuses the CurrentIndex that
 * DrawScreen assigns, so the panels it refreshes match the last full draw. The read-only
 * properties expose the panel rectangles to other code. ModeX2Template declares its own rectangle
 * fields and fills them by calling ReSize when it is constructed.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.IO.Ports;


namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        #region ModeX1
        public partial class ModeX1Template : ModeTemplate
        {
            public override void DrawScreen(MainForm2 mainform)
            {
                // When a span letter is configured, the exclude list is emptied at the start of
                // each full redraw, before the display index is computed.
                if (CVM.Options.SpanLetter > 0)
                    mainform.SpanInfo.ExcludeList.Clear();

                // Orders come back indexed by order with no search filter; this list feeds
                // whichever display-index builder the branch below uses.
                orderpointerlist orderpointerlist = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                int tempPrevCnt;
                int tempRecallCnt;
                SolidBrush brush;
                DateTime dt_Now = DateTime.Now;
                int orderwaitingcount = 0;

                // Bump numbers go in the top-left corner of each panel by default and in the
                // bottom-left when StatusBoxAtTop is set.
                Drawing.TextAlignment AlignmentType = Drawing.TextAlignment.TopLeft;
                if (CVM.Options.StatusBoxAtTop)
                    AlignmentType = Drawing.TextAlignment.BottomLeft;
                if (!CONSTANT.CRUNCH)
                {
                    // The preview and recall counts go through locals and are written back after
                    // the call, so the index builder's updated values persist on the template.
                    tempPrevCnt = PreviewCount;
                    tempRecallCnt = RecallCount;
                    // The classic builder receives only the panel count and returns an index whose
                    // Entry array is read one slot per panel below; it also reports how many
                    // orders are waiting.
                    CurrentIndex = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length, orderpointerlist, true, ref tempPrevCnt, ref tempRecallCnt, out orderwaitingcount);
                    PreviewCount = tempPrevCnt;
                    RecallCount = tempRecallCnt;
                    // Clearing must come before the lines and panels, because everything after
                    // this call paints over what was drawn before it.
                    mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);
                    brush = new SolidBrush(CVM.Options.Color_Form_Lines);
                    for (int i = 0; i < m_rect_VertLine.Length; i++)
                    {
                        mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine[i]);
                    }
                    if (!CONSTANT.CRUNCH)
                    {
                        // Only the classic layout draws the horizontal divider; the crunched
                        // branch draws vertical lines alone.
                        mainform.m_Graphics.FillRectangle(brush, m_rect_HorzLine1);
                    }
                    // The line brush is released before the panels are drawn because nothing later
                    // in the method uses it.
                    brush.Dispose();
                    for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        // Panel i draws CurrentIndex.Entry[i], so the index must hold at least as
                        // many entries as there are order rectangles.
                        Drawing.DrawClassicOrder(mainform.m_Graphics, mainform.m_ItemFont, mainform.m_MessageFont, ref CurrentIndex.Entry[i], m_rect_OrderBounds[i], CVM.Options.Color_Form_Background, CVM.Options.Color_Form_PanelBorder, CVM.Options.Color_Form_PanelFill, mainform.m_bFlash, dt_Now);
                        if (CVM.Options.ShowBumpNumbers)
                        {
                            // Bump numbers are one-based: the first panel (i = 0) shows "1" and
                            // the fourth shows "4".
                            Drawing.DrawText(mainform.m_Graphics, (i + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[i], AlignmentType);
                        }
                    }
                }
                else
                {//crunch
                    tempPrevCnt = PreviewCount;
                    tempRecallCnt = RecallCount;
                    // Unlike the classic builder, the crunched builder receives the whole
                    // rectangle array, not just its length.
                    CurrentIndex = mainform.GetCrunchedDisplayIndex(m_rect_OrderBounds, orderpointerlist, true, ref tempPrevCnt, ref tempRecallCnt, out orderwaitingcount);
                    PreviewCount = tempPrevCnt;
                    RecallCount = tempRecallCnt;
                    mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);
                    brush = new SolidBrush(CVM.Options.Color_Form_Lines);
                    for (int i = 0; i < m_rect_VertLine.Length; i++)
                    {
                        mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine[i]);
                    }
                    brush.Dispose();
                    // In crunched mode a single call draws every panel from the index and the
                    // rectangle array together, with no per-panel loop and no bump numbers.
                    Drawing.DrawCrunchedOrders(mainform.m_Graphics, mainform.m_ItemFont, mainform.m_MessageFont, CurrentIndex, m_rect_OrderBounds, CVM.Options.Color_Form_Background, CVM.Options.Color_Form_PanelBorder, CVM.Options.Color_Form_PanelFill, mainform.m_bFlash, dt_Now);
                }
                SolidBrush b;
                // The staffing-level badge appears only for the Generic001 POS type and only when
                // the level is above zero; it is a rounded rectangle with radius 5, with the
                // number centered inside it.
                if (CVM.PosType == posType.Generic001)
                {
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        b = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, b, CVM.Options.Color_StaffingLevel_Border, Color.White, m_rect_StaffingLevel, 5);
                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont, CVM.Options.Color_StaffingLevel_Text, m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);
                        b.Dispose();
                    }
                }
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }
                if (CVM.Options.ShowAverageOrderTime)
                {
                    string outStr;
                    // The average is formatted as minutes and seconds, and leading '0' characters
                    // are trimmed, so "01:05" shows as "1:05" and "00:45" shows as ":45".
                    outStr = CVM.Options.Caption_AvgOrderTime + "  " + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart(new char[] { '0' });
                    if (Custom.Custom_CageAuxSports)
                    {
                        // With this custom flag the default text is replaced entirely by the
                        // average item count and the average item time, which is trimmed in the
                        // same way.
                        outStr = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount.ToString() + "  " + CVM.Options.Caption_Average + "=" + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart(new char[] { '0' });
                    }
                    Drawing.DrawText(mainform.m_Graphics, outStr, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }
                if (CVM.Options.ShowTimeOfDay)
                {
                    // The time is drawn over a background-colored fill, so DrawElapsedTime can
                    // rewrite it in place without a full clear.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, dt_Now.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }
                // Any count that is not positive is shown as "0", so the waiting box always holds
                // a number.
                if (orderwaitingcount > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, orderwaitingcount.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                // The closed-line image appears only when a load-balance setting other than "00"
                // is active and load balancing is suspended.
                if (CVM.Options.LoadBalance != "00" && CVM.Options.SuspendLoadBalancing)
                {
                    // The image covers the client area minus the command panel when that panel is
                    // visible; for example, a 600-pixel-high client area with a 100-pixel panel
                    // gives a height of 500.
                    int drawheight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        drawheight = drawheight - mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, drawheight);
                }
                int drawY;
                int drawX;
                if (ParkSelected)
                {
                    // Overlays are centered on a reference point of (415, 313) on an 800x600 grid,
                    // scaled to the client size with integer math. For example, a width of 1024
                    // gives 1024*415/800 = 531, and a 200-wide bitmap then starts at x = 431.
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel visible, half the panel height is taken off the
                        // reference y before scaling. For example, a height of 600 with a
                        // 100-pixel panel gives 600*(313-50)/600 = 263, minus half the bitmap
                        // height.
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, drawX, drawY);
                }
                if (ForwardSelected)
                {
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, drawX, drawY);
                }
                // One print overlay serves both print-and-bump and plain print selections.
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, drawX, drawY);
                }
                if (RecipeSelected)
                {
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, drawX, drawY);
                }
                // The queue card is drawn last so it sits above every other element; it is sized
                // to the bitmap rather than to the client rectangle.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                // Refresh is called once, after all drawing to m_Graphics is done.
                mainform.Refresh();
            }


            /// <summary>
            /// Partial redraw with no background clear. It updates the time of day and each panel's
            /// elapsed time, then redraws the overlays so they remain on top of the refreshed
            /// areas.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                DateTime dt_Now = DateTime.Now;
                if (CVM.Options.ShowTimeOfDay)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, dt_Now.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }
                // Classic mode refreshes every rectangle; crunched mode refreshes entries 0
                // through CurrentIndex.Count. Either way, CurrentIndex.Entry must be long enough
                // for the loop below.
                int panelstodraw = m_rect_OrderBounds.Length; //Not Crunch
                if (CONSTANT.CRUNCH)
                {
                    panelstodraw = CurrentIndex.Count + 1;
                }
                for (int i = 0; i < panelstodraw; i++)
                {
                    // overrideFlash is passed through alongside the form's current flash state, so
                    // the caller can control flashing on this pass.
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics, mainform.m_MessageFont, CurrentIndex.Entry[i], mainform.m_bFlash, overrideFlash, dt_Now);
                }

                int drawheight;
                // This repeats DrawScreen's closed-line, overlay and queue-card steps with the
                // same conditions and positions, so a partial redraw leaves those elements where a
                // full redraw would put them.
                if (CVM.Options.LoadBalance != "00" && CVM.Options.SuspendLoadBalancing)
                {
                    drawheight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        drawheight = drawheight - mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, drawheight);
                }

                int drawY;
                int drawX;
                if (ParkSelected)
                {
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, drawX, drawY);
                }
                if (ForwardSelected)
                {
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, drawX, drawY);
                }
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, drawX, drawY);
                }
                if (RecipeSelected)
                {
                    drawX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    drawY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        drawY = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, drawX, drawY);
                }
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }
                // As in DrawScreen, the form is refreshed once, after all partial drawing is done.
                mainform.Refresh();
            }

            /// <summary>
            /// The panel count is the number of order rectangles, which is the same count the
            /// classic index builder receives.
            /// </summary>
            public override int NumberOfPanels
            {
                get { return m_rect_OrderBounds.Length; }
            }
            public override int PanelHeight
            {
                // Height and width are read from the first rectangle, so the array must be
                // non-empty when these properties are read.
                get { return m_rect_OrderBounds[0].Height; }
            }
            public override int PanelWidth
            {
                get { return m_rect_OrderBounds[0].Width; }
            }

            /// <summary>
            /// Returns the template's own array rather than a copy, so a caller that changes an
            /// element changes this template's layout.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get { return m_rect_OrderBounds; }
            }
        }
        #endregion

        #region ModeX2
        public partial class ModeX2Template : ModeTemplate
        {
            /// <summary>
            /// Single-region rectangles for the ModeX2 status items, the horizontal divider and the
            /// staffing badge; they play the same roles as the fields DrawScreen reads for ModeX1.
            /// </summary>
            System.Drawing.Rectangle m_rect_MonitorName;
            System.Drawing.Rectangle m_rect_TimeOfDay;
            System.Drawing.Rectangle m_rect_AvgOrderTime;
            System.Drawing.Rectangle m_rect_OrdersWaiting;
            System.Drawing.Rectangle m_rect_HorzLine1;
            System.Drawing.Rectangle m_rect_StaffingLevel;

            /// <summary>
            /// Arrays holding the vertical divider lines and one rectangle per order panel.
            /// </summary>
            System.Drawing.Rectangle[] m_rect_VertLine;
            System.Drawing.Rectangle[] m_rect_OrderBounds;

            /// <summary>
            /// Calling ReSize here fills the rectangles as soon as the template exists, so the
            /// panel properties have data to read.
            /// </summary>
            public ModeX2Template()
            {
                ReSize();
            }
        }
        #endregion
    }
}
