using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using TTLVProtocol;

namespace TORNEREL
{
    /// <summary>
    /// Summary description for MainForm2.
    /// </summary>
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        public partial class ModeNotificationTemplate : ModeTemplate
        {
            #region Methods

            /// <summary>
            /// Draws top-level information in Notification mode, including order templates,  number of orders in queue, recalled and previewed orders,
            /// monitor names and so forth.
            /// </summary>
            /// <param name="mainform"></param>
            public override void DrawScreen(MainForm2 mainform)
            {
                /***********************************************************************
                Build the current index from the active orders in the orders store.
                ***********************************************************************/
 
                orderpointerlist pointerlist;
                // The order-indexed pointer lists supply both the active orders used for the
                // panels and the bumped orders used for recall further down.
                pointerlist = CVM.Orders.GetOrderPointerLists(IndexBy.Order,
                    IndexSearchParameter.None);

                CurrentIndex.Clear();

                // Count holds the last valid index, not the number of entries. Five active orders
                // give Count = 4, and an empty list gives -1, so the inclusive loop below then
                // copies nothing.
                CurrentIndex.Count = pointerlist.activeMatching.Length - 1;

                for (int i = 0; (i <= CurrentIndex.Count); i++)
                {
                    CurrentIndex.Entry[i].OrderPos = pointerlist.activeMatching[i];
                }

                #region Span Time

                /* 
                 * If span letter is 2 or greater, we need to do some special processing.
                 * 
                 * Basically if this flag is 2, we've switched to a span letter and
                 * need to continue to display the orders that have not yet cooked
                 * out.
                 */

                if (CVM.Options.SpanLetter > 1)
                {
                    // The incoming exclude list has to be applied before it is rebuilt below.
                    // BuildExcludeList then records what is actually left on screen after the
                    // filtering.
                    CurrentIndex = mainform.SpanInfo.ApplyIncomingExcludeListToIndex(CurrentIndex, false);
                }

                // Do not remove this section, it is necessary to maintain the list
                // of orders which are currently being displayed.

                if (CVM.Options.SpanLetter > 0)
                {
                    // The exclude list is cleared and rebuilt from the final index on every draw,
                    // sized to the panel count. Skipping the clear would let entries from earlier
                    // screens pile up.
                    mainform.SpanInfo.ExcludeList.Clear();
                    mainform.SpanInfo.BuildExcludeList(CurrentIndex, NumberOfPanels);
                } // -- SpanErtLetter = 1

                #endregion

                #region Preview -or- Recall Processing

                /*******************************************************************
                At this point in the process, the CurrentIndex is set to an
                activeMatch.Length.  If the active matching process had some sort
                of a data error, the length will be 0 and therefore set to -1.
                ********************************************************************/

                if (PreviewCount > 0)
                {
                    // We are about to fill our monitor bins and we will have our
                    // top item in a preview.  The count will be set for N items.
                    // Taking the monitor count, we can prep for how many items
                    // we can play with.

                    int NumberOfPrepopulatedItems = NumberOfPanels - 1;

                    // Can we even support the number of orders we asked for?
                    // CurrentIndex.Count = holds the number of current orders.

                    if (PreviewCount > (CurrentIndex.Count - NumberOfPrepopulatedItems))
                    {
                        // Preview is clamped so that the panels other than the first one can still
                        // be filled. With 4 panels, 6 orders (Count = 5) and a request for 5
                        // previews, the limit is 5 - 3 = 2.
                        PreviewCount = CurrentIndex.Count - NumberOfPrepopulatedItems;

                        // In case the previouscount == 0

                        if (PreviewCount < 0)
                        {
                            // With fewer orders than panels the subtraction goes negative, so it
                            // is floored at zero and the preview branch below is skipped.
                            PreviewCount = 0;
                        }
                    }
                    if ((CurrentIndex.Count > NumberOfPrepopulatedItems)
                    && (PreviewCount > 0))
                    {
                        // CountPosition is the index of the order to preview, counted past the
                        // prepopulated panels. With 3 prepopulated panels and PreviewCount 2 it is
                        // 5; if that runs past Count it is pulled back to Count and PreviewCount
                        // is recomputed to match.
                        int CountPosition = NumberOfPrepopulatedItems + PreviewCount;
                        if (CountPosition > CurrentIndex.Count)
                        {
                            CountPosition = CurrentIndex.Count;
                            PreviewCount = (CountPosition - NumberOfPrepopulatedItems);
                        }

                        switch (CVM.Options.PreviewRecallFunction)
                        {
                            case PreviewRecallFunc.MultiBox:
                            case PreviewRecallFunc.ByPage:

                                // Here we setup one Orderbound for the count
                                // Number of activeIndex used must always equal the number of activeorders in the
                                // display box. The ordering of the activeindex is in a particular and dynamic 
                                // ordering. This value is known as ActiveIndexUsed.  

                                int CurrentCountPosition = 0;
                                // The source offset is the panel count, or the preview count when
                                // that is larger, so preview entries are taken from beyond the
                                // orders that would normally fill the screen.
                                CurrentCountPosition = NumberOfPanels;

                                // If we have more items than there are number of panels, we need an expanded dynamic
                                // array for the items in the CurrentIndex.

                                if (PreviewCount > NumberOfPanels)
                                {
                                    CurrentCountPosition = PreviewCount;
                                }

                                for (int i = 0; i <= NumberOfPanels - 1; i++)
                                {
                                    // Only the first PreviewCount panels are replaced. The rest
                                    // keep their normal orders.
                                    if (i > PreviewCount - 1)
                                    {
                                        break;
                                    }
                                    // Entries are copied from higher indexes down into the low
                                    // slots and then marked as Preview, which decides their colour
                                    // in the drawing loop.
                                    CurrentIndex.Entry[i] = CurrentIndex.Entry[CurrentCountPosition + i];
                                    CurrentIndex.Entry[i].Type = OrderType.Preview;
                                }
                                break;
                            case PreviewRecallFunc.SingleBox:
                            default:
                                // In single-box mode only panel 0 shows the preview, taken from
                                // the CountPosition worked out above.
                                CurrentIndex.Entry[0] = CurrentIndex.Entry[CountPosition];
                                CurrentIndex.Entry[0].Type = OrderType.Preview;
                                break;
                        }
                    }
                }


                else if (RecallCount > 0)
                {
                    // We are filling the bins with regular orders and will preview
                    // the order that is the subject of the recall.

                    int IndexPositions = NumberOfPanels - 1;
                    IndexContainer orderbumps = new IndexContainer();
                    // As with CurrentIndex, Count is the last index, so no bumped orders gives -1
                    // and takes the else branch.
                    orderbumps.Count = pointerlist.bumpedMatching.Length - 1;

                    for (int i = 0; i <= (pointerlist.bumpedMatching.Length - 1); i++)
                    {
                        orderbumps.Entry[i].OrderPos = pointerlist.bumpedMatching[i];
                    }

                    if (orderbumps.Count > -1)
                    {
                        // RecallCount cannot exceed the number of bumped orders. With 3 bumped
                        // orders (Count = 2), a request for 5 becomes 3.
                        if (RecallCount > (orderbumps.Count + 1))
                        {
                            RecallCount = orderbumps.Count + 1;
                        }
                        switch (CVM.Options.PreviewRecallFunction)
                        {
                            case PreviewRecallFunc.MultiBox:
                            case PreviewRecallFunc.ByPage:
                                int sourcearraypos = RecallCount - 1;

                                // Recalls fill from the last panel backwards. With RecallCount 2
                                // and 4 panels, bumped entry 1 lands in panel 3 and entry 0 in
                                // panel 2, while panels 0 and 1 keep their active orders.
                                for (int i = IndexPositions; i >= 0; i--)
                                {
                                    if (sourcearraypos < 0)
                                    {
                                        break;
                                    }
                                    CurrentIndex.Entry[i] = orderbumps.Entry[sourcearraypos];
                                    CurrentIndex.Entry[i].Type = OrderType.Recall;
                                    sourcearraypos -= 1;
                                }
                                break;
                            case PreviewRecallFunc.SingleBox:
                            default:
                                // In single-box mode the recalled order always takes the last
                                // panel.
                                CurrentIndex.Entry[IndexPositions] = orderbumps.Entry[RecallCount - 1];
                                CurrentIndex.Entry[IndexPositions].Type = OrderType.Recall;
                                break;


                        }
                    }
                    else
                    {
                        // Clearing the count here means a later draw does not keep trying to
                        // recall when nothing has been bumped.
                        RecallCount = 0;	// Reset, no orders bumped.
                    }
                }
                #endregion

                #region Screen Redraw

                // Clear the screen first.

                mainform.m_Graphics.Clear(CVM.Options.Color_FormNotification_Background);

                // Only the first divider line is drawn in this mode.
                SolidBrush brush = new SolidBrush(CVM.Options.Color_FormNotification_Lines);

                mainform.m_Graphics.FillRectangle(brush, m_rect_VertLine1);
                brush.Dispose();

                // This is the time of day, shared by everything drawn below.

                DateTime now = DateTime.Now;

                // The same timestamp is passed to every box and to the time of day, so all of them
                // agree within one redraw.
                int i1 = 0;
                // Attach the boxes first, number of orders waiting.

                // Must assign rectangles to each customer ordereddisplay box.  
                // Run through the loop again to check the different OrderTypes
                // and then set the colors accordingly.	

                #region CUrrentOrderProcessing
     
                for (i1 = 0; i1 <= m_rect_OrderBounds.Length - 1; i1++)
                {
                    // A negative OrderPos marks an empty slot. Such panels are left as background,
                    // and they get no stored rectangles in this pass.
                    if (CurrentIndex.Entry[i1].OrderPos > -1)
                    {
                        Color boxfillcolor = CVM.Options.Color_StatusBoxFill;
                        Color boxbordercolor = CVM.Options.Color_StatusBoxBorder;

                        //
                        // Check the OrderType and assign the color to it as well.
                        //
                        switch (CurrentIndex.Entry[i1].Type)
                        {
                            // The colour precedence for normal orders is selected, then fired,
                            // then break-in, then parked, then the configured per-terminal or
                            // per-type colour. Changing the order of these branches changes which
                            // state wins when several apply.
                            case OrderType.Normal:

                                if (CVM.Orders[CurrentIndex.Entry[i1].OrderPos].OrderSelected)
                                {
                                    boxfillcolor = CVM.Options.Color_OrderHighlightFill;
                                    boxbordercolor = CVM.Options.Color_OrderHighlightBorder;
                                }
                                // If order has been fired, the color should be different to also reflect the fact
                                // that we cannot change what the Cook may or may not be doing.
                                else if (CVM.Orders[CurrentIndex.Entry[i1].OrderPos].OrderCookStatus 
                                    == ordCookStatus.Fired)
                                {
                                    boxfillcolor = CVM.Options.Color_Expo_OrderFired;
                                    boxbordercolor = CVM.Options.Color_BreakInBorder;
                                }
                                else if (CVM.Orders[CurrentIndex.Entry[i1].OrderPos].BreakIn)
                                {
                                    boxfillcolor = CVM.Options.Color_BreakInFill;
                                    boxbordercolor = CVM.Options.Color_BreakInBorder;
                                }
                                else
                                {
                                    if (CVM.Orders[CurrentIndex.Entry[i1].OrderPos].OrderStatus == ordStatus.Parked)
                                    {
                                        boxfillcolor = CVM.Options.Color_ParkFill;
                                        boxbordercolor = CVM.Options.Color_ParkBorder;
                                    }
                                    // Either this, or a custom initialized style that utilized the 
                                    // server orders by product styles list to do the same thing.
                                    else
                                    {
                                        if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.TerminalNumber)
                                        {
                                            // The terminal number is used directly as an index
                                            // into the per-terminal colour table, so every
                                            // terminal number that occurs must lie within that
                                            // table.
                                            int wsnumber = Convert.ToInt32(CVM.Orders[CurrentIndex.Entry[i1].OrderPos].WSNumber);
                                            boxbordercolor = CVM.Options.Color_StatusBoxBorder;
                                            boxfillcolor = CVM.Options.StatusBoxColorByWS[wsnumber];
                                        }
                                        else if (CVM.Options.StatusBoxColorBy == StatusBoxColorBy.OrderType)
                                        {
                                            // Names are trimmed before comparison, so padding in
                                            // the order data does not stop a match.
                                            string revenuecenter = CVM.Orders[CurrentIndex.Entry[i1].OrderPos].RevenueName.Trim();
                                            string ordermodename = CVM.Orders[CurrentIndex.Entry[i1].OrderPos].ModeName.Trim();

                                            // The first configured string that equals either the
                                            // revenue centre or the mode name wins. If none match,
                                            // the default status box colours stay.
                                            for (int i = 0; i < CVM.Options.StatusBoxColorByText_String.Length; i++)
                                            {
                                                if ((revenuecenter == CVM.Options.StatusBoxColorByText_String[i])
                                                    || (ordermodename == CVM.Options.StatusBoxColorByText_String[i]))
                                                {
                                                    boxbordercolor = CVM.Options.Color_StatusBoxBorder;
                                                    boxfillcolor = CVM.Options.StatusBoxColorByText_Color[i];
                                                    break;
                                                }
                                            }

                                        }
                                    }
                                }

                                break;
                            // Preview and recall colours are overridden only by selection, never
                            // by fired, break-in or park state.
                            case OrderType.Preview:
                                // Draw the order with the color to represent a 'preview'.
                                boxfillcolor = CVM.Options.Color_StatusBoxPreview;
                                boxbordercolor = CVM.Options.Color_StatusBoxBorder;

                                if (CVM.Orders[CurrentIndex.Entry[i1].OrderPos].OrderSelected)
                                {
                                    boxfillcolor = CVM.Options.Color_OrderHighlightFill;
                                    boxbordercolor = CVM.Options.Color_OrderHighlightBorder;
                                }
                                break;
                            case OrderType.Recall:
                                // Draw the order with color to represent a 'recall'.
                                boxfillcolor = CVM.Options.Color_StatusBoxRecall;
                                boxbordercolor = CVM.Options.Color_StatusBoxBorder;

                                if (CVM.Orders[CurrentIndex.Entry[i1].OrderPos].OrderSelected)
                                {
                                    boxfillcolor = CVM.Options.Color_OrderHighlightFill;
                                    boxbordercolor = CVM.Options.Color_OrderHighlightBorder;
                                }
                                break;
                        }

                        // The chosen fill is stored on the entry so later redraws, such as the
                        // flashing elapsed time, can paint over it with matching colour.
                        CurrentIndex.Entry[i1].StatusBoxFillColor = boxfillcolor;

                        // Register the bounds for later export into a region.
                        if (CVM.Options.DrawStyle == drawStyle.Flat)
                        {
                            Drawing.DrawRoundedRectangle(mainform.m_Graphics,
                                new SolidBrush(boxfillcolor),
                                boxbordercolor,
                                boxfillcolor,
                                m_rect_OrderBounds[i1],
                                5);
                        }
                        else
                        {
                            // This actually draws the box with a gradient fill.

                            // Create a bitmap.
                            Bitmap buff_Bitmap = new Bitmap(m_rect_OrderBounds[i1].Width + 1, m_rect_OrderBounds[i1].Height + 1);
                            Rectangle rectBitmap = new Rectangle(0, 0, m_rect_OrderBounds[i1].Width, m_rect_OrderBounds[i1].Height);

                            Graphics buff_Graphics = Graphics.FromImage(buff_Bitmap);

                            // Clear the background
                            Color clrTransparent = Color.FromArgb(15, 15, 15);
                            // The background is painted in a fixed off-black and keyed out when
                            // the bitmap is drawn, so the area outside the rounded corners shows
                            // the screen behind it. A box fill of exactly this colour would also
                            // become transparent.
                            buff_Graphics.Clear(clrTransparent);

                            // Create the texture fill.
                            Color lighterShade = Drawing.GetLighterShade(boxfillcolor, 45);
                            // The gradient runs vertically from a shade 45 lighter down to the
                            // configured fill.
                            TextureBrush txtbrush =
                                Drawing.GetGradientTextureBrush(Drawing.GradientDirection.Vertical, lighterShade, boxfillcolor, rectBitmap, rectBitmap);

                            // Render the rounded rectangle to the bitmap.
                            Drawing.DrawRoundedRectangle(buff_Graphics, txtbrush, boxbordercolor, boxfillcolor, rectBitmap, 5);

                            //Now we just need to transparency key off the 'transparent' color (which is drawn in an off-black)
                            ImageAttributes imageAttr = new ImageAttributes();
                            // Both ends of the key range are the same colour, so only that exact
                            // colour becomes transparent.
                            imageAttr.SetColorKey(clrTransparent, clrTransparent);

                            // And draw the image object onto the screen.
                            Rectangle whereToDraw = new Rectangle(m_rect_OrderBounds[i1].X,
                                m_rect_OrderBounds[i1].Y,
                                buff_Bitmap.Width,
                                buff_Bitmap.Height);

                            // Source and destination sizes match, so the buffered box is copied
                            // pixel for pixel with no scaling.
                            mainform.m_Graphics.DrawImage(
                                buff_Bitmap, // Image object to draw
                                whereToDraw, // Destination rect to draw
                                0,  // Source rect x-pos
                                0, // Source rect y-pos
                                buff_Bitmap.Width, // Destination rect width
                                buff_Bitmap.Height, // Destination rect height
                                GraphicsUnit.Pixel, // Graphics unit measurement (pixels)
                                imageAttr   // Image attributes used for transparency key
                            );

                            // And clean up.

                            txtbrush.Dispose();
                            // The bitmap and its Graphics are created for every box on every
                            // redraw, so disposing them here keeps GDI handles from building up.
                            buff_Bitmap.Dispose();
                            buff_Graphics.Dispose();
                        }

                        // Draw the ordernumber and the concerned text (rev and serv)

                        // These rectangles will best be grafted onto the class to be sure
                        // this code is less voluminous.

                        Rectangle rectLineNum = m_rect_OrderBounds[i1];
                        // The order number column starts 5 pixels inside the box and takes 22
                        // percent of the box width. A 200 pixel box gives a 44 pixel column.
                        rectLineNum.X += 5;
                        rectLineNum.Y += 1;
                        rectLineNum.Width = Convert.ToInt32(rectLineNum.Width * 0.22);
                        rectLineNum.Height -= 1;

                        // Order Number Display - only the configured number of trailing digits is shown.

                        String orderno = CVM.Orders[CurrentIndex.Entry[i1].OrderPos].GetDisplayableOrderNumber;

                        // Only the trailing digits are kept. "12345" with DigitsOfOrderNumber 3
                        // shows as "345", and shorter numbers are shown whole.
                        if (orderno.Length > CVM.Options.DigitsOfOrderNumber)
                        {
                            orderno = orderno.Substring(orderno.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                        }

                        Drawing.DrawText(mainform.m_Graphics,
                            orderno,
                            mainform.m_MessageFont,
                            CVM.Options.Color_FormNotification_Text,
                            rectLineNum,
                            Drawing.TextAlignment.MiddleLeft);

                        // Rev Name
                        Rectangle rectRevName = rectLineNum;
                        // The revenue centre sits directly after the number column and takes 30
                        // percent of the box width. In a 200 pixel box it spans 60 pixels,
                        // starting at offset 49.
                        rectRevName.X += rectLineNum.Width;
                        rectRevName.Width = Convert.ToInt32(m_rect_OrderBounds[i1].Width * 0.30);

                        Drawing.DrawText(mainform.m_Graphics,
                            CVM.Orders[CurrentIndex.Entry[i1].OrderPos].RevenueName,
                            mainform.m_ItemFont,
                            CVM.Options.Color_FormNotification_Text,
                            rectRevName,
                            Drawing.TextAlignment.MiddleLeft);

                        // Server Name
                        Rectangle rectServerName = rectRevName;
                        // The server name keeps the revenue column's width and starts where that
                        // column ends, so it may extend under the elapsed time.
                        rectServerName.X += rectRevName.Width;
                        Drawing.DrawText(mainform.m_Graphics,
                            CVM.Orders[CurrentIndex.Entry[i1].OrderPos].ServerName,
                            mainform.m_ItemFont,
                            CVM.Options.Color_FormNotification_Text,
                            rectServerName,
                            Drawing.TextAlignment.MiddleLeft);


                        // Draw elapsed time. In notification mode, this will place stat information
                        // as well as the actual status box time.

                        Rectangle rectElapsedTime = rectLineNum;
                        // The elapsed time rectangle is 10 pixels narrower than the number column
                        // and right-aligned to the box edge. A 44 pixel column gives 34 pixels
                        // ending at the box's right edge.
                        rectElapsedTime.Width = rectLineNum.Width - 10;
                        rectElapsedTime.X = m_rect_OrderBounds[i1].X + m_rect_OrderBounds[i1].Width - rectElapsedTime.Width;

                        // Adding this so I can use it for the flashing
                        CurrentIndex.Entry[i1].StatusBoxElapsedTimeRectangle = rectElapsedTime;

                        // Saving these for later use as well.
                        CurrentIndex.Entry[i1].StatusBoxRectangle = new Rectangle(m_rect_OrderBounds[i1].X,
                            m_rect_OrderBounds[i1].Y,
                            m_rect_OrderBounds[i1].Width,
                            m_rect_OrderBounds[i1].Height);

                        // Old Style
                        Drawing.DrawClassicElapsedTime(mainform.m_Graphics,
                            mainform.m_MessageFont,
                            CurrentIndex.Entry[i1],
                            mainform.m_bFlash,
                            true,
                            now);
                    }
                }

                #endregion

                #region More Drawing Crap

                // The staffing level box is drawn only for this POS type, and a level of 0 hides
                // it.
                if (CVM.PosType == posType.Generic001)
                {
                    //set to 0 to not display
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        SolidBrush b = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(
                            mainform.m_Graphics,
                            b,
                            CVM.Options.Color_StaffingLevel_Border,
                            Color.White,
                            m_rect_StaffingLevel,
                            5);

                        Drawing.DrawText(mainform.m_Graphics,
                            CVM.Options.StaffingLevel.ToString(),
                            mainform.m_MessageFont,
                            CVM.Options.Color_StaffingLevel_Text,
                            m_rect_StaffingLevel,
                            Drawing.TextAlignment.MiddleCenter);
                        b.Dispose();
                    }
                }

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
                    // mm:ss with leading zeros trimmed turns "05:30" into "5:30". Trimming removes
                    // every leading '0', so "00:45" becomes ":45".
                    String avgTime = CVM.Options.Caption_AvgOrderTime + "  " + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart('0');
                    Drawing.DrawText(mainform.m_Graphics,
                        avgTime,
                        mainform.m_MessageFont,
                        CVM.Options.Color_AvgOrderTime,
                        m_rect_AvgOrderTime,
                        Drawing.TextAlignment.TopRight);
                }

                // Tim of Day
                if (CVM.Options.ShowTimeOfDay)
                {
                    // The time is drawn on a background fill so that repainting it each second
                    // covers the previous text.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics,
                        now.ToString("h:mm tt"),
                        mainform.m_MessageFont,
                        CVM.Options.Color_TimeOfDay,
                        CVM.Options.Color_FormNotification_Background,
                        m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter);
                }

                // Orders Waiting
                int OrdersWaiting = 0;
                // Count is the last index and the panel count minus one is the last panel index,
                // so this equals orders minus panels. Ten orders on eight panels give 9 - 7 = 2
                // waiting.
                OrdersWaiting = CurrentIndex.Count - (m_rect_OrderBounds.Length - 1);

                if (OrdersWaiting > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics,
                        OrdersWaiting.ToString(),
                        mainform.m_MessageFont,
                        CVM.Options.Color_OrdersWaiting,
                        m_rect_OrdersWaiting,
                        Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(
                        mainform.m_Graphics,
                        "0",
                        mainform.m_MessageFont,
                        CVM.Options.Color_OrdersWaiting,
                        m_rect_OrdersWaiting,
                        Drawing.TextAlignment.MiddleRight);
                }

                #endregion


                #region Cook Line Closed

                // The closed overlay appears only when a load balance setting other than "00" is
                // configured and balancing is suspended. It covers the area above the command
                // panel when that panel is visible.
                if (CVM.Options.LoadBalance != "00" && CVM.Options.SuspendLoadBalancing == true)
                {
                    // Subtract the command panel height

                    int NewTotalHeight = mainform.ClientRectangle.Height;

                    if (mainform.commandPanel.Visible)
                    {
                        NewTotalHeight -= mainform.commandPanel.Height;
                    }

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, NewTotalHeight);
                }

                #endregion

                #region Park, Forward, Print, Recipe-Not-Bitmaps

                // Park
                if (ParkSelected)
                {
                    // Overlays are centred on the point (415, 313) of an 800x600 layout, scaled to
                    // the client size. Multiplying before dividing keeps integer precision; a 1024
                    // pixel width gives 1024 * 415 / 800 = 531 before subtracting half the image
                    // width.
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel showing, half its height is taken off the 313
                        // reference point before scaling, which lifts the overlay toward the
                        // centre of the remaining area.
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, nX, nY);
                }

                // Forward

                if (ForwardSelected)
                {
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, nX, nY);
                }

                // Print Order/Reprint

                if (PrintAndBumpSelectedOrder || PrintSelectedOrder)
                {
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, nX, nY);
                }

                // Recipe

                if (RecipeSelected)
                {
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, nX, nY);
                }

                #endregion

                #region Q-Cards

                // Q-cards are drawn last so they sit on top of the boxes and all other overlays.
                if (mainform.m_QCard.Count > 0)
                {
                    // Drawn over the messaging area of the bitmap.
                    Drawing.Images.DrawQCard(
                        mainform.m_Graphics, 
                        mainform.m_Bitmap.Width,
                        mainform.m_Bitmap.Height,
                        mainform.m_QCard.GetMessage());

                }

                #endregion

                // Now draw the mixed bitmap out to the screen all at once.
                mainform.Refresh();

                #endregion
            }
            /// <summary>
            /// Facilitates the elapsed time drawing loop within Notification mode.  Called from the primary form once per
            /// second whenever Notification mode is active.
            /// </summary>
            /// <param name="mainform">MainForm2 pointer.</param>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                // This per-second path does not clear the screen. It repaints the time values in
                // place and then redraws the overlays, because the repainted times would otherwise
                // show through on top of them.
                DateTime now = DateTime.Now;

                // Draw the time of day

                if (CVM.Options.ShowTimeOfDay)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics,
                        now.ToString("h:mm tt"),
                        mainform.m_MessageFont,
                        CVM.Options.Color_TimeOfDay,
                        CVM.Options.Color_FormNotification_Background,
                        m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter);
                }

                // Need to iterate through the visible order bounds locations
                // so we can properly calculate the elapsed time.

                for (int i = 0; i <= m_rect_OrderBounds.Length - 1; i++)
                {
                    // Draws the elapsed time if and only if the rect structure within
                    // CurrentIndex has been defined.
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics,
                        mainform.m_MessageFont,
                        CurrentIndex.Entry[i],
                        mainform.m_bFlash,
                        false,
                        now);

                } // for (int i = 0; i <= m_rect_OrderBounds.Length - 1; i++)

                #region Cook Line Closed

                // The overlays are repeated here so they stay above the freshly repainted elapsed
                // times.
                if (CVM.Options.LoadBalance != "00" && CVM.Options.SuspendLoadBalancing == true)
                {
                    // Subtract the command panel height

                    int NewTotalHeight = mainform.ClientRectangle.Height;

                    if (mainform.commandPanel.Visible)
                    {
                        NewTotalHeight -= mainform.commandPanel.Height;
                    }

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, NewTotalHeight);
                }

                #endregion

            #region Park, Forward, Print, Recipe-Not-Bitmaps

                // Park

                if (ParkSelected)
                {
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, nX, nY);
                }

                // Forward

                if (ForwardSelected)
                {
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, nX, nY);
                }

                // Print Order

                if (PrintAndBumpSelectedOrder || PrintSelectedOrder)
                {
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, nX, nY);
                }

                // Recipe

                if (RecipeSelected)
                {
                    int nX = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int nY = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;

                    if (mainform.commandPanel.IsVisible)
                    {
                        nY = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600
                            - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, nX, nY);
                }

                #endregion

             #region Q-Cards

                // Q-cards are again drawn last to stay above everything else.
                if (mainform.m_QCard.Count > 0)
                {
                    // Drawn over the messaging area of the bitmap.
                    Drawing.Images.DrawQCard(
                        mainform.m_Graphics, 
                        mainform.m_Bitmap.Width,
                        mainform.m_Bitmap.Height,
                        mainform.m_QCard.GetMessage());

                }

                #endregion

                // Now draw the mixed bitmap out to the screen all at once.
                mainform.Refresh();
            }

            #endregion

            #region Properties

            /// <summary>
            /// The panel count is simply the number of order bound rectangles, and CurrentIndex
            /// must hold at least that many entries.
            /// </summary>
            public override int NumberOfPanels
            {
                get
                {
                    return m_rect_OrderBounds.Length;
                }
            }

            public override int PanelHeight
            {
                get
                {
                    // Panel height and width are read from the first rectangle, so at least one
                    // bound must exist and all panels are taken to share its size.
                    return m_rect_OrderBounds[0].Height;
                }
            }

            public override int PanelWidth
            {
                get
                {
                    return m_rect_OrderBounds[0].Width;
                }
            }

            public override Rectangle[] OrderBounds
            {
                get
                {
                    return m_rect_OrderBounds;
                }
            }

            #endregion
        }

        #region Class ModeBergTemplate

        public partial class ModeBergTemplate : ModeTemplate
        {
            // Composite rectangles
            private Rectangle m_rect_MonitorName;
            private Rectangle m_rect_TimeOfDay;
            private Rectangle m_rect_AvgOrderTime;
            private Rectangle m_rect_Header;
            private Rectangle m_rect_Header_LineNumberText;
            private Rectangle m_rect_Header_OrderNumberText;
            private Rectangle m_rect_Header_MenuItemText;
            private Rectangle m_rect_Header_ModifiersText;
            private Rectangle m_rect_Header_TimeText;
            private Rectangle m_rect_ItemArea;
            private Rectangle m_rect_ItemLine;
            private Rectangle m_rect_LineNumberText;
            private Rectangle m_rect_OrderNumberText;
            private Rectangle m_rect_MenuItemText;
            private Rectangle m_rect_ModifiersText;
            private Rectangle m_rect_TimeText;
            private Rectangle m_rect_VertLine1;
            private Rectangle m_rect_VertLine2;
            private Rectangle m_rect_VertLine3;
            private Rectangle m_rect_VertLine4;
            private Rectangle m_rect_OrdersWaiting;
            private Rectangle[] m_rect_OrderBounds;
            private int m_nOrderBoundsLength;
            private int m_nFirstIndexToDisplay;	// See DrawScreen() and the PageUp/Down functions
            private int m_nHighlightedIndex;	// See DrawScreen() and the LeftArrow/RightArrow functions

            #region Constructor
            /// <summary>
            /// Gives ModeBergTemplate the ability to scale automatically, including default rectangles
            /// in the constructor.
            /// </summary>
            public ModeBergTemplate()
            {
                // Room is reserved for up to 200 item rectangles while the used length starts at
                // zero.
                m_rect_OrderBounds = new Rectangle[200];
                m_nOrderBoundsLength = 0;
                m_nFirstIndexToDisplay = 0;
                m_nHighlightedIndex = 0;

                // Call the resize function.
                ReSize();
            }

            /// <summary>
            /// Create the rectangles default parameters based on a form width of 800 and a height of 600.
            /// If the parameters of the form change (in size only not ratio) then this function will be called again.
            /// </summary>
            public override void ReSize()
            {
                // Create all the new bounds for this Form, standard 800x600 resolution but adjusted upon later
                // execution.
                m_rect_MonitorName = new Rectangle(5, 0, 395, 28);
                // The time of day rectangle starts with zero size, so it carries only a position.
                m_rect_TimeOfDay = new Rectangle(400, 0, 0, 0);
                m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
                m_rect_OrdersWaiting = new Rectangle(5, 28, 38, 27);

                m_rect_VertLine1 = new Rectangle(46, 55, 1, 544);
                m_rect_VertLine2 = new Rectangle(116, 55, 1, 544);
                m_rect_VertLine3 = new Rectangle(351, 55, 1, 544);
                m_rect_VertLine4 = new Rectangle(726, 55, 1, 544);

                // Header
                m_rect_Header = new Rectangle(0, 28, 800, 27);
                m_rect_Header_LineNumberText = new Rectangle(5, 28, 38, 27);
                m_rect_Header_OrderNumberText = new Rectangle(51, 28, 61, 27);
                // The menu item width is the gap between lines 2 and 3 minus 9 for padding: 351 -
                // 116 - 9 = 226 at 800x600.
                m_rect_Header_MenuItemText = new Rectangle(121, 28, (m_rect_VertLine3.X - m_rect_VertLine2.X) - 9, 27);
                // The modifiers column starts 5 past line 3 and is 726 - 351 - 9 = 366 wide before
                // scaling.
                m_rect_Header_ModifiersText = new Rectangle(m_rect_VertLine3.X + 5, 28, (m_rect_VertLine4.X - m_rect_VertLine3.X) - 9, 27);
                m_rect_Header_TimeText = new Rectangle(731, 28, 63, 27);

                // Items
                m_rect_ItemArea = new Rectangle(0, 55, 800, 545);
                // The item line and the per-line text rectangles are created with zero height and
                // zero or base Y, so their vertical placement has to be supplied per line.
                m_rect_ItemLine = new Rectangle(47, 55, 800, 0);
                m_rect_LineNumberText = new Rectangle(5, 0, 38, 0);
                m_rect_OrderNumberText = new Rectangle(51, 0, 61, 0);
                m_rect_MenuItemText = new Rectangle(121, 0, (m_rect_VertLine3.X - m_rect_VertLine2.X) - 9, 0);
                m_rect_ModifiersText = new Rectangle(m_rect_VertLine3.X + 5, 0, (m_rect_VertLine4.X - m_rect_VertLine3.X) - 9, 0);
                m_rect_TimeText = new Rectangle(731, 0, 63, 0);

                // Now, check the size of the form.  If it matches our default size, we would like to not process.
                // since all software is designed using 800x600 as our default size.  Any other ratio will throw
                // all the bounds completely out of whack.

                int iWidth = 800;
                int iHeight = 600;

                // Without a main form the defaults stay at 800x600. Otherwise sizes come from the
                // main bitmap, not the window.
                if (CVM.CVMMainForm != null)
                {
                    iWidth = CVM.CVMMainForm.MainFormBitmap.Width;
                    iHeight = CVM.CVMMainForm.MainFormBitmap.Height;

                    // If the form is generated is not 800x600, go at it!

                    if (iWidth != 800 || iHeight != 600)
                    {
                        // Scale all the rectangles to match the new bounds

                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, iWidth, iHeight);
                        // Every rectangle is rebuilt from the 800x600 values above before scaling.
                        // This keeps repeated ReSize calls from compounding the scale, which is
                        // why it must follow the assignments.
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, iWidth, iHeight);

                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine1, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine2, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine3, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine4, iWidth, iHeight);

                        // Header
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_LineNumberText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_OrderNumberText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_MenuItemText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_ModifiersText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_Header_TimeText, iWidth, iHeight);

                        // Items
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_ItemArea, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_ItemLine, iWidth, iHeight);

                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_LineNumberText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderNumberText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_MenuItemText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_ModifiersText, iWidth, iHeight);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeText, iWidth, iHeight);
                    }
                }
            }

            #endregion
        }

        #endregion

    }
}
