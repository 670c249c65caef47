/*
 * Renders the notification-style screen, where each visible order is a rounded status box showing
 * its number, revenue name, server name and elapsed time. DrawScreen rebuilds the shared
 * CurrentIndex from the order store's active matching list and lets span control filter it. When a
 * preview or recall count is set, it overwrites some slots with those orders, then paints the
 * background, boxes, header texts and action overlays and calls Refresh. DrawElapsedTime is a
 * lighter repaint that redraws only the clock, each slot's elapsed time and the overlays. It reads
 * the entries and rectangles that DrawScreen stored in CurrentIndex, so DrawScreen must run first.
 */
namespace TORNEREL
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    public partial class MainForm2 : System.Windows.Forms.Form
    {

        public partial class ModeNotificationTemplate : ModeTemplate
        {
            /// <summary>
            /// Rebuilds the slot list and paints a full frame. The preview and recall counts it
            /// reads are lowered in place when they exceed what the order lists can supply.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                // Fetches order-position lists indexed by order with no search filter.
                // activeMatching feeds the main layout and bumpedMatching feeds recall.
                orderpointerlist listpointers = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);

                // Clear CurrentIndex and adjust active orders
                CurrentIndex.Clear();
                // Count holds the last valid index, not the number of entries. Three active orders
                // give Count 2 and the loop runs x = 0..2; an empty list gives -1 and copies
                // nothing.
                CurrentIndex.Count = listpointers.activeMatching.Length - 1;
                for (int x = 0; x <= CurrentIndex.Count; ++x)
                {
                    CurrentIndex.Entry[x].OrderPos = listpointers.activeMatching[x];
                }

                // Span Control, only if expo goes to more than one output board
                if (CVM.Options.SpanLetter > 1)
                {
                    // The filtered index replaces CurrentIndex, so the status-box loop and the
                    // waiting count below see only the orders left after exclusion.
                    CurrentIndex = mainform.SpanInfo.ApplyIncomingExcludeListToIndex(CurrentIndex, false);
                }

                // Span Control, only if expo is the first output board, A = 1
                if (CVM.Options.SpanLetter > 0)
                {
                    // The exclude list is emptied and rebuilt from the index just filtered, sized
                    // by the number of panels.
                    mainform.SpanInfo.ExcludeList.Clear();
                    mainform.SpanInfo.BuildExcludeList(CurrentIndex, this.NumberOfPanels);
                }

                //	Show Preview orders
                if (this.PreviewCount > 0)
                {
                    // nNumberOfPanels is the index of the last panel, not the panel count.
                    int nNumberOfPanels = this.NumberOfPanels - 1;

                    // Preview can only show orders beyond the visible panels. With 6 panels and
                    // Count 9 (ten orders), at most 9 - 5 = 4 can be previewed; a negative result
                    // is clamped to 0.
                    if (this.PreviewCount > (CurrentIndex.Count - nNumberOfPanels))
                    {
                        this.PreviewCount = CurrentIndex.Count - nNumberOfPanels;
                        if (this.PreviewCount < 0)
                            this.PreviewCount = 0;
                    }

                    // Runs only when orders overflow the panels and a preview count survived the
                    // clamping.
                    if ((CurrentIndex.Count > nNumberOfPanels) && (this.PreviewCount > 0))
                    {
                        // nBasedOn0 is the index of the preview target. With 6 panels and
                        // PreviewCount 2 it is 5 + 2 = 7, the second order past the screen. If it
                        // would pass Count, it is clamped to Count and PreviewCount is recomputed
                        // to match.
                        var nBasedOn0 = nNumberOfPanels + this.PreviewCount;

                        if (nBasedOn0 > CurrentIndex.Count)
                        {
                            nBasedOn0 = CurrentIndex.Count;
                            this.PreviewCount = nBasedOn0 - nNumberOfPanels;
                        }

                        // MultiBox and ByPage share a path that fills several slots; SingleBox and
                        // any other value replace slot 0 only.
                        switch (CVM.Options.PreviewRecallFunction)
                        {
                            case PreviewRecallFunc.MultiBox:
                            case PreviewRecallFunc.ByPage:
                                // x is the first source index to copy from. With 6 panels and
                                // PreviewCount 2, x = 6, so slots 0 and 1 take entries 6 and 7.
                                // When PreviewCount exceeds the panel count, copying starts at
                                // PreviewCount instead.
                                int x = Math.Max(this.NumberOfPanels, this.PreviewCount);

                                for (int index = 0; index < this.NumberOfPanels; ++index)
                                {
                                    // Stops after PreviewCount slots, so at most the smaller of
                                    // PreviewCount and the panel count are replaced; the other
                                    // slots keep their normal orders.
                                    if (index > (this.PreviewCount - 1))
                                    {
                                        break;
                                    }

                                    CurrentIndex.Entry[index] = CurrentIndex.Entry[x + index];
                                    CurrentIndex.Entry[index].Type = OrderType.Preview;
                                }
                                break;

                            case PreviewRecallFunc.SingleBox:
                            default:
                                // A single box shows only the target order, placed in slot 0; in
                                // the example above, entry 7 moves there.
                                CurrentIndex.Entry[0] = CurrentIndex.Entry[nBasedOn0];

                                CurrentIndex.Entry[0].Type = OrderType.Preview;
                                break;
                        }
                    }
                }
                // Show all the Recall orders
                else if (this.RecallCount > 0)
                {
                    // This branch runs only when PreviewCount is not positive, so preview takes
                    // priority over recall. Recall fills slots backward from the last panel.
                    int index = this.NumberOfPanels - 1;

                    // Get the max recall index
                    IndexContainer BumpedAndMatchedSearch = new IndexContainer();
                    {
                        // Same last-index convention as CurrentIndex: no bumped orders gives Count
                        // -1, which the check below treats as nothing to recall.
                        BumpedAndMatchedSearch.Count = listpointers.bumpedMatching.Length - 1;

                        for (int idx = 0; idx < listpointers.bumpedMatching.Length; ++idx)
                        {
                            BumpedAndMatchedSearch.Entry[idx].OrderPos = listpointers.bumpedMatching[idx];
                        }
                    }

                    if (BumpedAndMatchedSearch.Count > -1)
                    {
                        // Make sure recall point does not exceed recall count 
                        if (this.RecallCount > (BumpedAndMatchedSearch.Count + 1))
                        {
                            // Caps the recall count at the number of bumped orders; with 4 bumped
                            // orders, a RecallCount of 7 becomes 4.
                            this.RecallCount = BumpedAndMatchedSearch.Count + 1;
                        }
                        // Same split as preview: a multi-slot fill for MultiBox and ByPage, the
                        // last slot only otherwise.
                        switch (CVM.Options.PreviewRecallFunction)
                        {
                            case PreviewRecallFunc.MultiBox:
                            case PreviewRecallFunc.ByPage:
                                {
                                    // Places the highest recall index in the last slot and works
                                    // down. With 6 panels and RecallCount 3, slots 5, 4 and 3
                                    // receive bumped entries 2, 1 and 0, and the loop stops once
                                    // recall_index drops below zero.
                                    int recall_index = this.RecallCount - 1;

                                    for (int y = index; y >= 0; --y)
                                    {
                                        if (recall_index < 0)
                                        {
                                            break;
                                        }

                                        CurrentIndex.Entry[y] = BumpedAndMatchedSearch.Entry[recall_index];
                                        CurrentIndex.Entry[y].Type = OrderType.Recall;
                                        --recall_index;
                                    }
                                }
                                break;

                            case PreviewRecallFunc.SingleBox:
                            default:
                                // Only the RecallCount-th bumped order is shown, in the last slot:
                                // RecallCount 3 puts bumped entry 2 in slot 5.
                                CurrentIndex.Entry[index] = BumpedAndMatchedSearch.Entry[this.RecallCount - 1];
                                CurrentIndex.Entry[index].Type = OrderType.Recall;
                                break;
                        }
                    }
                    else
                    {
                        // With no bumped orders, the recall count is reset to 0 and the slots keep
                        // the active orders.
                        this.RecallCount = 0;
                    }
                }

                // Draw the whole screen
                mainform.m_Graphics.Clear(CVM.Options.Color_FormNotification_Background);

                // Draw dividers
                System.Drawing.Brush r_brush = new System.Drawing.SolidBrush(CVM.Options.Color_FormNotification_Lines);
                // Only the first vertical divider is drawn in this mode.
                mainform.m_Graphics.FillRectangle(r_brush, this.m_rect_VertLine1);
                r_brush.Dispose();

                ////// Draw Status boxes
                System.DateTime Now = System.DateTime.Now;
                // One pass per slot in m_rect_OrderBounds. Every box uses the same Now captured
                // just above, so their timers agree. A slot whose OrderPos is not above -1 holds
                // no order and keeps the cleared background.
                for (int i = 0; i < this.m_rect_OrderBounds.Length; i++)
                {
                    if (CurrentIndex.Entry[i].OrderPos > -1)
                    {
                        // These defaults stay for a Normal order that matches none of the colour
                        // rules below.
                        Color fillColor = CVM.Options.Color_StatusBoxFill; // Any order status
                        Color borderColor = CVM.Options.Color_StatusBoxBorder;
                        switch (CurrentIndex.Entry[i].Type)
                        {
                            case OrderType.Normal:
                                // For normal orders the first matching rule wins, in this order:
                                // selected, fired, break-in, parked, then the configured
                                // StatusBoxColorBy mode.
                                if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].OrderSelected)
                                {
                                    fillColor = CVM.Options.Color_OrderHighlightFill;
                                    borderColor = CVM.Options.Color_OrderHighlightBorder;

                                } else if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].OrderCookStatus == ordCookStatus.Fired)
                                {
                                    fillColor = CVM.Options.Color_Expo_OrderFired;
                                    borderColor = CVM.Options.Color_BreakInBorder;
                                }
                                else if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].BreakIn)
                                {
                                    fillColor = CVM.Options.Color_BreakInFill;
                                    borderColor = CVM.Options.Color_BreakInBorder;

                                }
                                else if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].OrderStatus == ordStatus.Parked)
                                {
                                    fillColor = CVM.Options.Color_ParkFill;
                                    borderColor = CVM.Options.Color_ParkBorder;

                                }
                                else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.TerminalNumber)
                                {
                                    try
                                    {
                                        // A WSNumber that does not convert, or a terminal number
                                        // outside StatusBoxColorByWS, throws and is swallowed,
                                        // which leaves the default colours.
                                        int iTerminalNumber = Convert.ToInt32(CVM.Orders[CurrentIndex.Entry[i].OrderPos].WSNumber);
                                        borderColor = CVM.Options.Color_StatusBoxBorder;

                                        fillColor = CVM.Options.StatusBoxColorByWS[iTerminalNumber];
                                    }
                                    catch { }
                                }
                                else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.OrderType)
                                {
                                    // Colorize by order type (text)
                                    string strRevenueName = CVM.Orders[CurrentIndex.Entry[i].OrderPos].RevenueName.Trim();
                                    string strOrderType = CVM.Orders[CurrentIndex.Entry[i].OrderPos].ModeName.Trim();
                                    int j = 0;
                                    // Text entries are tried in array order. The first one equal
                                    // to the trimmed revenue name or mode name picks the colour at
                                    // the same index of StatusBoxColorByText_Color; with no match,
                                    // the defaults stay.
                                    for (j = 0; j < CVM.Options.StatusBoxColorByText_String.Length; j++)
                                    {
                                        if (strRevenueName == CVM.Options.StatusBoxColorByText_String[j] ||
                                                strOrderType == CVM.Options.StatusBoxColorByText_String[j])
                                        {
                                            borderColor = CVM.Options.Color_StatusBoxBorder;
                                            fillColor = CVM.Options.StatusBoxColorByText_Color[j];
                                            break;
                                        }
                                    }
                                }
                                else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.Course)
                                {
                                    borderColor = CVM.Options.Color_StatusBoxBorder;
                                    // The colour comes from the order's lowest course number among
                                    // its formatted items.
                                    int iLowestFormattedCourseNumber = CVM.Orders[CurrentIndex.Entry[i].OrderPos].GetLowestCourseNumber_InFormattedItems;
                                    fillColor = CVM.Orders[CurrentIndex.Entry[i].OrderPos].GetCourseColor(iLowestFormattedCourseNumber);
                                }
                                break;

                            case OrderType.Preview:
                                // Preview and recall boxes use fixed colours, overridden only by
                                // the selection highlight.
                                fillColor = CVM.Options.Color_StatusBoxPreview;
                                borderColor = CVM.Options.Color_StatusBoxBorder;
                                if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].OrderSelected)
                                {
                                    fillColor = CVM.Options.Color_OrderHighlightFill;
                                    borderColor = CVM.Options.Color_OrderHighlightBorder;
                                }
                                break;

                            case OrderType.Recall:
                                fillColor = CVM.Options.Color_StatusBoxRecall;
                                borderColor = CVM.Options.Color_StatusBoxBorder;
                                if (CVM.Orders[CurrentIndex.Entry[i].OrderPos].OrderSelected)
                                {
                                    fillColor = CVM.Options.Color_OrderHighlightFill;
                                    borderColor = CVM.Options.Color_OrderHighlightBorder;
                                }
                                break;
                        }

                        // Store the origional color
                        CurrentIndex.Entry[i].StatusBoxFillColor = fillColor;

                        // Check to see if we're using Flat or 3D buttons
                        if (CVM.Options.DrawStyle == drawStyle.Flat)
                        {
                            // Draw Flat style button
                            Drawing.DrawRoundedRectangle(
                                mainform.m_Graphics,
                                new SolidBrush(fillColor),
                                borderColor,
                                fillColor,
                                m_rect_OrderBounds[i],
                                5);
                        }
                        else
                        {
                            // draw the box
                            var _3D = new Bitmap(m_rect_OrderBounds[i].Width + 1, m_rect_OrderBounds[i].Height + 1);

                            // The drawing rectangle starts at 0,0 inside the off-screen bitmap,
                            // which is one pixel larger each way than the box.
                            Rectangle _3Drect = new Rectangle(0, 0, m_rect_OrderBounds[i].Width, m_rect_OrderBounds[i].Height);

                            Graphics g = Graphics.FromImage(_3D);
                            // The bitmap is first filled with this key colour. SetColorKey below
                            // makes exactly that colour transparent when the bitmap is copied, so
                            // the corners outside the rounded shape do not cover the background.
                            Color transparentColor = Color.FromArgb(15, 15, 15);
                            g.Clear(transparentColor);
                            Color lighterFill = Drawing.GetLighterShade(fillColor, 25);
                            // The brush blends vertically between a shade 25 steps lighter than
                            // the fill and the fill itself.
                            TextureBrush br_g = Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical, lighterFill, fillColor, _3Drect, _3Drect);

                            Drawing.DrawRoundedRectangle(g, br_g, borderColor, fillColor, _3Drect, 5);

                            ImageAttributes imgAttribb = new ImageAttributes();
                            imgAttribb.SetColorKey(transparentColor, transparentColor);

                            // The _3Drect is set to the top size of zero, so we have to redefine it for the placement on the screem
                            var CorrectScreenPositionRect = new Rectangle(m_rect_OrderBounds[i].X, m_rect_OrderBounds[i].Y, _3D.Width, _3D.Height);
                            // Copies the whole bitmap to the slot's screen position, with the key
                            // colour dropped through imgAttribb.
                            mainform.m_Graphics.DrawImage(_3D, CorrectScreenPositionRect, 0, 0, _3D.Width, _3D.Height, GraphicsUnit.Pixel, imgAttribb);

                            br_g.Dispose();
                            _3D.Dispose();
                            g.Dispose();
                        }

                        // Draw Order Number               
                        Rectangle statusBoxRectangle_OrderNumber = m_rect_OrderBounds[i]; 
                        // The order number area is 5 px in, 1 px down and 22% of the box width; a
                        // 300 px box gives 66 px.
                        statusBoxRectangle_OrderNumber.X += 5;
                        statusBoxRectangle_OrderNumber.Y += 1;
                        statusBoxRectangle_OrderNumber.Width = Convert.ToInt32(statusBoxRectangle_OrderNumber.Width * 0.22);
                        statusBoxRectangle_OrderNumber.Height -= 1;

                        string ordernumber = CVM.Orders[CurrentIndex.Entry[i].OrderPos].GetDisplayableOrderNumber;
                        // Long numbers keep only their last DigitsOfOrderNumber characters: 10234
                        // with 3 digits shows as 234.
                        if (ordernumber.Length > CVM.Options.DigitsOfOrderNumber)
                        {
                            ordernumber = ordernumber.Substring(ordernumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                        }
                        Drawing.DrawText(
                            mainform.m_Graphics,
                            ordernumber,
                            mainform.m_MessageFont,
                            CVM.Options.Color_FormNotification_Text,
                            statusBoxRectangle_OrderNumber,
                            Drawing.TextAlignment.MiddleLeft);
                        // Draw Text   
                        Rectangle statusBoxRectangle_RevenueName = statusBoxRectangle_OrderNumber;
                        // The revenue name starts right after the order number and takes 30% of
                        // the box width; in a 300 px box it spans x +71 to +161.
                        statusBoxRectangle_RevenueName.X += statusBoxRectangle_OrderNumber.Width;
                        statusBoxRectangle_RevenueName.Width = Convert.ToInt32(m_rect_OrderBounds[i].Width * 0.3);

                        Drawing.DrawText(
                            mainform.m_Graphics,
                            CVM.Orders[CurrentIndex.Entry[i].OrderPos].RevenueName,
                            mainform.m_ItemFont,
                            CVM.Options.Color_FormNotification_Text,
                            statusBoxRectangle_RevenueName,
                            Drawing.TextAlignment.MiddleLeft);

                        Rectangle statusBoxRectangle_ServerName = statusBoxRectangle_RevenueName;
                        // The server name takes the same 30% width, starting where the revenue
                        // name ends.
                        statusBoxRectangle_ServerName.X += statusBoxRectangle_RevenueName.Width;

                        Drawing.DrawText(
                            mainform.m_Graphics,
                            CVM.Orders[CurrentIndex.Entry[i].OrderPos].ServerName,
                            mainform.m_ItemFont,
                            CVM.Options.Color_FormNotification_Text,
                            statusBoxRectangle_ServerName,
                            Drawing.TextAlignment.MiddleLeft);

                        // Save statusbox rectangles for the elapsed timer
                        Rectangle statusBoxElapsedTimeRectangle = statusBoxRectangle_ServerName;
                        // The elapsed time area is the order-number width less 10, right-aligned
                        // to the box edge: 66 - 10 = 56 px, placed at X + 300 - 56 = X + 244. The
                        // row's 1 px top offset is kept.
                        statusBoxElapsedTimeRectangle.Width = statusBoxRectangle_OrderNumber.Width - 10;

                        var _x = m_rect_OrderBounds[i].X + m_rect_OrderBounds[i].Width - statusBoxElapsedTimeRectangle.Width;
                        statusBoxElapsedTimeRectangle.X = _x;

                        // Store statusbox rectangle 
                        CurrentIndex.Entry[i].StatusBoxElapsedTimeRectangle = statusBoxElapsedTimeRectangle;

                        // This rects refers to the whole orderbound rectangle, elapsed time included
                        CurrentIndex.Entry[i].StatusBoxRectangle = new Rectangle( m_rect_OrderBounds[i].X, m_rect_OrderBounds[i].Y, m_rect_OrderBounds[i].Width, m_rect_OrderBounds[i].Height);

                        // NOW DRAW THE ELAPSED TIME
                        Drawing.DrawClassicElapsedTime(
                            mainform.m_Graphics, mainform.m_MessageFont, CurrentIndex.Entry[i], mainform.m_bFlash, true /* From draw screen*/, Now);

                    }
                } // end status box loop

                ////// DRAW HEADER STUFF

                // Draw staffing level                        
                if (CVM.PosType == posType.Generic001 && Custom.NorveNor)
                {
                    // The staffing level box is drawn only for this POS type with the custom flag
                    // on and a level above zero.
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        Brush brush = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);

                        Drawing.DrawRoundedRectangle(
                            mainform.m_Graphics,
                            brush,
                            CVM.Options.Color_StaffingLevel_Border,
                            Color.White,
                            this.m_rect_StaffingLevel,
                            5);

                        // Draw staffing level text
                        Drawing.DrawText(
                            mainform.m_Graphics,
                            CVM.Options.StaffingLevel.ToString(),
                            mainform.m_MessageFont,
                            CVM.Options.Color_StaffingLevel_Text,
                            this.m_rect_StaffingLevel,
                            Drawing.TextAlignment.MiddleCenter);

                        brush.Dispose();
                    }
                }

                // Header texts are drawn after the boxes, each gated by its own option.
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(
                        mainform.m_Graphics,
                        CVM.Options.MonitorName,
                        mainform.m_MessageFont,
                        CVM.Options.Color_MonitorName,
                        this.m_rect_MonitorName,
                        Drawing.TextAlignment.TopLeft);
                }

                if (CVM.Options.ShowAverageOrderTime)
                {
                    // The average time is formatted as minutes and seconds, then leading '0'
                    // characters are trimmed, so 05:30 shows as 5:30 after the caption and two
                    // spaces.
                    string strAvgOrdTime = CVM.Options.Caption_AvgOrderTime + "  " + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart('0');

                    Drawing.DrawText(mainform.m_Graphics, strAvgOrdTime, mainform.m_MessageFont,
                        CVM.Options.Color_AvgOrderTime, this.m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }

                if (CVM.Options.ShowTimeOfDay)
                {
                    // Had to add background color for clean transitioning from Normal Mode to Notification Mode.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, Now.ToString("h:mm tt"),
                        mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_FormNotification_Background, this.m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter);
                }

                // Counts the orders that did not get a panel. Count is a last index, so Count 9
                // (ten orders) with 6 panels gives 9 - 5 = 4; zero or less prints 0.
                int num_orders_waiting = CurrentIndex.Count - (this.m_rect_OrderBounds.Length - 1);

                if (num_orders_waiting > 0)
                {
                    Drawing.DrawText(
                        mainform.m_Graphics,
                        num_orders_waiting.ToString(),
                        mainform.m_MessageFont,
                        CVM.Options.Color_OrdersWaiting,
                        this.m_rect_OrdersWaiting,
                        Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(
                        mainform.m_Graphics,
                        "0",
                        mainform.m_MessageFont,
                        CVM.Options.Color_OrdersWaiting,
                        this.m_rect_OrdersWaiting,
                        Drawing.TextAlignment.MiddleRight);
                }

                // When load balancing is set to anything other than 00 and is suspended, the
                // closed image fills the client area. Its height excludes the command panel while
                // that panel is visible.
                if ((CVM.Options.LoadBalance != "00") && (CVM.Options.SuspendLoadBalancing))
                {
                    int screenheight = mainform.ClientRectangle.Height;

                    if (mainform.commandPanel.Visible)
                    {
                        screenheight -= mainform.commandPanel.Height;
                    }

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics,
                       mainform.ClientRectangle.Width,
                       screenheight);
                }

                if (this.ParkSelected)
                {
                    // Overlays are centred on the point (415, 313) of an 800x600 reference scaled
                    // to the client size. A 1024-wide client gives 1024 * 415 / 800 = 531 by
                    // integer division, minus half the image width.
                    int x_park = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int y_park = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel showing, the centre moves up by half the panel
                        // height before scaling: a 768-high client with a 100 px panel gives 768 *
                        // 263 / 600 = 336, minus half the image height.
                        y_park = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x_park, y_park);
                }

                   // The forward, print and recipe overlays reuse the same centring, each with its
                   // own image size.
                   if (this.ForwardSelected)
                {
                    int x_bump = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int y_bump = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y_bump = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x_bump, y_bump);
                }

                if ((this.PrintAndBumpSelectedOrder) || (this.PrintSelectedOrder))
                {
                    int x_print = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int y_print = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y_print = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x_print, y_print);
                }

                if (this.RecipeSelected)
                {
                    int x_recipe = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int y_recipe = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y_recipe = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x_recipe, y_recipe);
                }

                // A pending QCard message is drawn last, sized to the full bitmap, so it sits
                // above every other layer.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(
                        mainform.m_Graphics,
                        mainform.m_Bitmap.Width,
                        mainform.m_Bitmap.Height,
                        mainform.m_QCard.GetMessage()
                    );
                }

                // Refresh comes after every layer, so the form repaints with the complete frame.
                mainform.Refresh();
            }

            /// <summary>
            /// Redraws the time-varying parts without clearing the background or repainting the
            /// boxes, so it depends on CurrentIndex still holding what the last DrawScreen left.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                System.DateTime Now = System.DateTime.Now;

                if (CVM.Options.ShowTimeOfDay)
                {
                    // Had to add back-ground color for clean transitioning from Normal Mode to Notification Mode.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, Now.ToString("h:mm tt"),
                        mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_FormNotification_Background, this.m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter);
                }

                // Draw Status boxes
                for (int i = 0; i < this.m_rect_OrderBounds.Length; i++)
                {
                    // Runs over every slot, empty ones included. The false argument marks the call
                    // as not coming from DrawScreen, and all slots share one Now.
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics, mainform.m_MessageFont, CurrentIndex.Entry[i], mainform.m_bFlash, false, Now);
                }

                // Overlays are painted again after the timers, in the same order as DrawScreen, so
                // they end up above anything the timers drew.
                if ((CVM.Options.LoadBalance != "00") && (CVM.Options.SuspendLoadBalancing))
                {
                    int screenheight = mainform.ClientRectangle.Height;

                    if (mainform.commandPanel.Visible)
                    {
                        screenheight -= mainform.commandPanel.Height;
                    }

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics,
                       mainform.ClientRectangle.Width,
                       screenheight);
                }

                if (this.ParkSelected)
                {
                    int x_park = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int y_park = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y_park = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x_park, y_park);
                }

                if (this.ForwardSelected)
                {
                    int x_bump = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int y_bump = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y_bump = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x_bump, y_bump);
                }

                if ((this.PrintAndBumpSelectedOrder) || (this.PrintSelectedOrder))
                {
                    int x_print = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int y_print = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y_print = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x_print, y_print);
                }

                if (this.RecipeSelected)
                {
                    int x_recipe = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int y_recipe = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        y_recipe = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x_recipe, y_recipe);
                }

                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(
                        mainform.m_Graphics,
                        mainform.m_Bitmap.Width,
                        mainform.m_Bitmap.Height,
                        mainform.m_QCard.GetMessage()
                    );
                }

                mainform.Refresh();
            }

            public override int NumberOfPanels
            {
                get
                {
                    // The slot count is the array length, which also bounds both status-box loops.
                    return this.m_rect_OrderBounds.Length;
                }
            }

            public override int PanelHeight
            {
                get
                {
                    // Height and width come from the first slot alone, so an empty array would
                    // throw IndexOutOfRangeException here.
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
                    // Returns the array itself, so a caller that writes into it changes the
                    // rectangles this mode draws into.
                    return this.m_rect_OrderBounds;
                }
            }
        }

    }
}
