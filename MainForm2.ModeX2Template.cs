/*
 * Handles input and drawing for the two-row grid screen modes. KeyPress turns key functions into
 * main form actions. MouseHandler hit-tests the panel rectangles in m_rect_OrderBounds against a
 * click point. DrawScreen rebuilds CurrentIndex from the order list and repaints the whole canvas.
 * DrawElapsedTime only repaints the clock, the per-order timers and the overlays, and it reads the
 * CurrentIndex that DrawScreen last assigned. The panel-size properties and the key and mouse
 * handlers all read the same m_rect_OrderBounds array, so its length is the panel count
 * everywhere.
 */
using System;

namespace TORNEREL
{
    public partial class MainForm2
    {
        public partial class ModeX2Template : ModeTemplate
        {
            /// <summary>
            /// Bump1 to Bump6 index CurrentIndex.Entry with no panel-count check, so they rely on
            /// at least six entries. Bump7 to Bump20 fire only when NumberOfPanels is greater than
            /// their zero-based index. With 8 panels, Bump8 passes because 8 &gt; 7, while Bump9 is
            /// ignored because 8 &gt; 8 is false.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    case KeyFunction.Bump1: mainform.Function_BumpOrder(CurrentIndex.Entry[0]); break;
                    case KeyFunction.Bump2: mainform.Function_BumpOrder(CurrentIndex.Entry[1]); break;
                    case KeyFunction.Bump3: mainform.Function_BumpOrder(CurrentIndex.Entry[2]); break;
                    case KeyFunction.Bump4: mainform.Function_BumpOrder(CurrentIndex.Entry[3]); break;
                    case KeyFunction.Bump5: mainform.Function_BumpOrder(CurrentIndex.Entry[4]); break;
                    case KeyFunction.Bump6: mainform.Function_BumpOrder(CurrentIndex.Entry[5]); break;
                    case KeyFunction.Bump7: if (NumberOfPanels > 6) mainform.Function_BumpOrder(CurrentIndex.Entry[6]); break;
                    case KeyFunction.Bump8: if (NumberOfPanels > 7) mainform.Function_BumpOrder(CurrentIndex.Entry[7]); break;
                    case KeyFunction.Bump9: if (NumberOfPanels > 8) mainform.Function_BumpOrder(CurrentIndex.Entry[8]); break;
                    case KeyFunction.Bump10: if (NumberOfPanels > 9) mainform.Function_BumpOrder(CurrentIndex.Entry[9]); break;
                    case KeyFunction.Bump11: if (NumberOfPanels > 10) mainform.Function_BumpOrder(CurrentIndex.Entry[10]); break;
                    case KeyFunction.Bump12: if (NumberOfPanels > 11) mainform.Function_BumpOrder(CurrentIndex.Entry[11]); break;
                    case KeyFunction.Bump13: if (NumberOfPanels > 12) mainform.Function_BumpOrder(CurrentIndex.Entry[12]); break;
                    case KeyFunction.Bump14: if (NumberOfPanels > 13) mainform.Function_BumpOrder(CurrentIndex.Entry[13]); break;
                    case KeyFunction.Bump15: if (NumberOfPanels > 14) mainform.Function_BumpOrder(CurrentIndex.Entry[14]); break;
                    case KeyFunction.Bump16: if (NumberOfPanels > 15) mainform.Function_BumpOrder(CurrentIndex.Entry[15]); break;
                    case KeyFunction.Bump17: if (NumberOfPanels > 16) mainform.Function_BumpOrder(CurrentIndex.Entry[16]); break;
                    case KeyFunction.Bump18: if (NumberOfPanels > 17) mainform.Function_BumpOrder(CurrentIndex.Entry[17]); break;
                    case KeyFunction.Bump19: if (NumberOfPanels > 18) mainform.Function_BumpOrder(CurrentIndex.Entry[18]); break;
                    case KeyFunction.Bump20: if (NumberOfPanels > 19) mainform.Function_BumpOrder(CurrentIndex.Entry[19]); break;
                    // When Enable4ScreenButton is set, keeps the current column count and switches
                    // to the single-row mode. ThreeByTwo goes to 3x1, TenByTwo goes to 10x1, and
                    // any other ID falls back to 3x1.
                    case KeyFunction.ModeX1: if (CVM.Options.Enable4ScreenButton) { switch (ID) { case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo3x1(false); break; case ScreenMode.FourByTwo: mainform.Function_SwitchTo4x1(false); break; case ScreenMode.FiveByTwo: mainform.Function_SwitchTo5x1(false); break; case ScreenMode.SixByTwo: mainform.Function_SwitchTo6x1(false); break; case ScreenMode.SevenByTwo: mainform.Function_SwitchTo7x1(false); break; case ScreenMode.EightByTwo: mainform.Function_SwitchTo8x1(false); break; case ScreenMode.NineByTwo: mainform.Function_SwitchTo9x1(false); break; case ScreenMode.TenByTwo: mainform.Function_SwitchTo10x1(false); break; default: mainform.Function_SwitchTo3x1(false); break; } } break;
                    case KeyFunction.ModeX2:
                        // Acts only when both Enable8ScreenButton and EnableChangeNumberOfColumns
                        // are set. Otherwise the key does nothing.
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            if (CVM.Options.EnableChangeNumberOfColumns)
                            {
                                // Steps up one column in the two-row family: ThreeByTwo goes to
                                // 4x2, NineByTwo goes to 10x2. TenByTwo, or any unlisted ID,
                                // reaches the default and wraps to 3x2, so repeated presses cycle
                                // through 3 to 10 columns.
                                switch (ID)
                                {
                                    case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo4x2(false); break;
                                    case ScreenMode.FourByTwo: mainform.Function_SwitchTo5x2(false); break;
                                    case ScreenMode.FiveByTwo: mainform.Function_SwitchTo6x2(false); break;
                                    case ScreenMode.SixByTwo: mainform.Function_SwitchTo7x2(false); break;
                                    case ScreenMode.SevenByTwo: mainform.Function_SwitchTo8x2(false); break;
                                    case ScreenMode.EightByTwo: mainform.Function_SwitchTo9x2(false); break;
                                    case ScreenMode.NineByTwo: mainform.Function_SwitchTo10x2(false); break;
                                    default: mainform.Function_SwitchTo3x2(false); break;
                                }
                            }
                        }
                        break;
                    // When EnableSplitButton is set, keeps the column count and switches to the
                    // split mode. Unlisted IDs fall back to the 3-column split.
                    case KeyFunction.ModeSplit: if (CVM.Options.EnableSplitButton) { switch (ID) { case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo3Split(false); break; case ScreenMode.FourByTwo: mainform.Function_SwitchTo4Split(false); break; case ScreenMode.FiveByTwo: mainform.Function_SwitchTo5Split(false); break; case ScreenMode.SixByTwo: mainform.Function_SwitchTo6Split(false); break; case ScreenMode.SevenByTwo: mainform.Function_SwitchTo7Split(false); break; case ScreenMode.EightByTwo: mainform.Function_SwitchTo8Split(false); break; case ScreenMode.NineByTwo: mainform.Function_SwitchTo9Split(false); break; case ScreenMode.TenByTwo: mainform.Function_SwitchTo10Split(false); break; default: mainform.Function_SwitchTo3Split(false); break; } } break;
                    // Same mapping as the split key but into the summary modes, gated on
                    // EnableSummaryButton and defaulting to the 3-column summary.
                    case KeyFunction.ModeSummary: if (CVM.Options.EnableSummaryButton) { switch (ID) { case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo3Summary(false); break; case ScreenMode.FourByTwo: mainform.Function_SwitchTo4Summary(false); break; case ScreenMode.FiveByTwo: mainform.Function_SwitchTo5Summary(false); break; case ScreenMode.SixByTwo: mainform.Function_SwitchTo6Summary(false); break; case ScreenMode.SevenByTwo: mainform.Function_SwitchTo7Summary(false); break; case ScreenMode.EightByTwo: mainform.Function_SwitchTo8Summary(false); break; case ScreenMode.NineByTwo: mainform.Function_SwitchTo9Summary(false); break; case ScreenMode.TenByTwo: mainform.Function_SwitchTo10Summary(false); break; default: mainform.Function_SwitchTo3Summary(false); break; } } break;
                    // Each of these four mode keys checks its own option flag and does nothing
                    // when that flag is off.
                    case KeyFunction.ModeNotification: if (CVM.Options.EnableNotification) { mainform.Function_SwitchToNotification(false); } break;
                    case KeyFunction.ModeItemView: if (CVM.Options.EnableProduction) { mainform.Function_SwitchToItemView(false); } break;
                    case KeyFunction.ModeOCS: if (CVM.Options.EnableOCS) { mainform.Function_SwitchToOCS(false); } break;
                    case KeyFunction.ModeScreenSaver: if (CVM.Options.ScreenSaverEnable) { mainform.Function_SwitchToScreenSaver(); } break;
                    case KeyFunction.Park:
                        {
                            // The Park key's action depends on ParkFunction. Disable shows the
                            // dashboard, and both Park and ParkUnPark call Function_Park. A value
                            // not listed here does nothing.
                            switch (CVM.Options.ParkFunction)
                            {
                                case ParkFunc.Disable: mainform.Function_ShowDashboard(); break;
                                case ParkFunc.Park: mainform.Function_Park(); break;
                                case ParkFunc.Recipe: mainform.Function_Recipe(); break;
                                case ParkFunc.ForwardOrder: mainform.Function_Forward(); break;
                                case ParkFunc.PrintAndBumpOrder: mainform.Function_PrintAndBumpOrderManually(); break;
                                case ParkFunc.PrintOrder: mainform.Function_PrintOrder(); break;
                                case ParkFunc.ParkUnPark: mainform.Function_Park(); break;
                            }
                        }
                        break;
                    case KeyFunction.Preview:
                        {
                            // Moves by one order, or by a whole page when ByPage is set. A page is
                            // the panel count, so with 8 panels Function_Preview receives 8.
                            int iCount = 1;
                            if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage) iCount = m_rect_OrderBounds.Length;
                            mainform.Function_Preview(iCount);
                        }
                        break;
                    case KeyFunction.Recall:
                        {
                            // Uses the same count rule as Preview: 1, or the panel count when
                            // ByPage is set.
                            int iCount = 1;
                            if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage) iCount = m_rect_OrderBounds.Length;
                            mainform.Function_Recall(iCount);
                        }
                        break;
                    // Restore, Debug and CloseApp run without any option check.
                    case KeyFunction.Restore:
                        mainform.Function_Restore();
                        break;
                    case KeyFunction.Debug:
                        mainform.Function_Debug();
                        break;
                    case KeyFunction.CloseApp:
                        mainform.Function_CloseApp();
                        break;
                }
            }

            /// <summary>
            /// Uses a mouse path when touch is off and a touch path when touch is on. Both paths
            /// treat a 50-pixel strip of each panel as its status box. The strip is at the top when
            /// StatusBoxAtTop is set and at the bottom otherwise.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, System.Drawing.Point Coordinates, MouseFunction func)
            {
                if (CVM.Options.Touch_Enable == false)
                {
                    int iFoundOnScreen = -1;
                    System.Drawing.Rectangle temp;
                    for (int ih = 0; ih < m_rect_OrderBounds.Length; ih++)
                    {
                        temp = m_rect_OrderBounds[ih];
                        // Removes the status strip from the hit area. For a panel at Y=0 with
                        // height 400, the body is 0 to 350 with the strip at the bottom, or 50 to
                        // 400 with the strip at the top.
                        temp.Height -= 50;
                        if (CVM.Options.StatusBoxAtTop) temp.Y += 50;
                        if (temp.Contains(Coordinates))
                        {
                            iFoundOnScreen = ih;
                            break;
                        }
                    }
                    // A click on the body of a panel that holds an order (OrderPos > -1)
                    // highlights that order, and a double-click bumps it. A click outside every
                    // body opens the on-screen bump box, and so does a click on an empty panel.
                    if ((iFoundOnScreen > -1) && (CurrentIndex.Entry[iFoundOnScreen].OrderPos > -1))
                    {
                        // Not performed on the Toolbar/Status Bar
                        switch (func)
                        {
                            case MouseFunction.Click: mainform.Function_HighlightOrder(CurrentIndex.Entry[iFoundOnScreen]); break;
                            case MouseFunction.DoubleClick: mainform.Function_BumpOrder(CurrentIndex.Entry[iFoundOnScreen]); break;
                            case MouseFunction.Move: break;
                        }
                    }
                    else
                    {
                        // performed on the Toolbar/Status Bar
                        switch (func)
                        {
                            case MouseFunction.Click: mainform.ShowOnScreenBumpBox(); break;
                            case MouseFunction.DoubleClick: break;
                            case MouseFunction.Move: break;
                        }
                    }
                }
                else
                {
                    // In touch mode each panel splits into a body target and a 50-pixel status
                    // box. A tap on the body selects a single item, and a tap on the status box
                    // selects the whole order.
                    System.Drawing.Rectangle rectTarget;
                    System.Drawing.Rectangle rectStatusBox;
                    for (int iLoop = 0; iLoop < m_rect_OrderBounds.Length; iLoop++)
                    {
                        rectTarget = m_rect_OrderBounds[iLoop];
                        rectStatusBox = m_rect_OrderBounds[iLoop];
                        rectTarget.Height -= 50;
                        rectStatusBox.Height = 50;
                        if (CVM.Options.StatusBoxAtTop)
                        {
                            rectTarget.Y += 50;
                        }
                        else
                        {
                            // With the strip at the bottom, the status box starts where the
                            // shortened body ends. Y=0 and height 400 give a body of 0 to 350 and
                            // a status box of 350 to 400.
                            rectStatusBox.Y += rectTarget.Height;
                        }
                        if (rectTarget.Contains(Coordinates))
                        {
                            if (CurrentIndex.Entry[iLoop].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        // Converts the tap height into an item index. Example:
                                        // rectTarget.Y=50, tap Y=170, PixelsPerLine=20,
                                        // HeaderCount=2, StartItem=5 gives 120/20 - 2 + 5 = 8. A
                                        // tap on a header row yields a negative value, which is
                                        // then ignored.
                                        int iLineOnScreen = (Coordinates.Y - rectTarget.Y) / CurrentIndex.Entry[iLoop].PixelsPerLine - CurrentIndex.Entry[iLoop].HeaderCount + CurrentIndex.Entry[iLoop].StartItem;
                                        // An index past the panel's last shown item is set to -1,
                                        // so no item is highlighted.
                                        if (iLineOnScreen > CurrentIndex.Entry[iLoop].EndItem) iLineOnScreen = -1;
                                        if (iLineOnScreen >= 0)
                                            iLineOnScreen = CVM.Orders[CurrentIndex.Entry[iLoop].OrderPos].FindPreviousMainItem(iLineOnScreen);
                                        if (iLineOnScreen >= 0)
                                            mainform.Function_HighlightItem(CurrentIndex.Entry[iLoop].OrderPos, iLineOnScreen);
                                        break;
                                }
                            }
                            // The first panel whose body holds the point ends the loop, whether or
                            // not that panel has an order.
                            break;
                        }
                        if (rectStatusBox.Contains(Coordinates))
                        {
                            if (CurrentIndex.Entry[iLoop].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        // A tap or double tap on the status box highlights the
                                        // whole order. Move is ignored.
                                        mainform.Function_HighlightOrder(CurrentIndex.Entry[iLoop]);
                                        break;
                                }
                            }
                            break;
                        }
                    }
                }
            }

            public override void DrawScreen(MainForm2 mainform)
            {
                // Clears the span exclude list on each full redraw, but only when SpanLetter is
                // above zero.
                if (CVM.Options.SpanLetter > 0) mainform.SpanInfo.ExcludeList.Clear();
                orderpointerlist opList = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                // PreviewCount and RecallCount are copied to locals because C# cannot pass
                // properties by ref. GetClassicDisplayIndex may change the copies, and they are
                // written back afterwards. iOldPreviewCount feeds the waiting counter drawn
                // further down.
                int tpc = PreviewCount;
                int trc = RecallCount;
                int iOldPreviewCount;
                CurrentIndex = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length, opList, true, ref tpc, ref trc, out iOldPreviewCount);
                PreviewCount = tpc;
                RecallCount = trc;
                // Clears the whole canvas first, then paints the column and row lines in the line
                // color before the panels.
                mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);
                //Border//
                System.Drawing.SolidBrush paint = new System.Drawing.SolidBrush(CVM.Options.Color_Form_Lines);
                for (int ih = 0; ih < m_rect_VertLine.Length; ih++)
                {
                    mainform.m_Graphics.FillRectangle(paint, m_rect_VertLine[ih]);
                }
                mainform.m_Graphics.FillRectangle(paint, m_rect_HorzLine1);
                paint.Dispose();
                // Takes the time once so every panel, and the clock, use the same moment.
                System.DateTime timeChecker = System.DateTime.Now;
                Drawing.TextAlignment alignment = Drawing.TextAlignment.TopLeft;
                // Puts the bump number at the corner away from the status box: TopLeft with the
                // box at the bottom, BottomLeft with it at the top. Number ih+1 matches the key
                // mapping, since Bump1 acts on Entry[0].
                if (CVM.Options.StatusBoxAtTop) alignment = Drawing.TextAlignment.BottomLeft;
                for (int ih = 0; ih < m_rect_OrderBounds.Length; ih++)
                {
                    Drawing.DrawClassicOrder(mainform.m_Graphics, mainform.m_ItemFont, mainform.m_ItemFontStrikeout,  mainform.m_MessageFont, ref CurrentIndex.Entry[ih], m_rect_OrderBounds[ih], CVM.Options.Color_Form_Background, CVM.Options.Color_Form_PanelBorder, CVM.Options.Color_Form_PanelFill, mainform.m_bFlash, timeChecker);
                    if (CVM.Options.ShowBumpNumbers)
                    {
                        Drawing.DrawText(mainform.m_Graphics, (ih+1).ToString(), mainform.m_ItemFont, CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[ih], alignment);
                    }
                }
                // The staffing-level badge appears only for this POS type with the Custom flag set
                // and a level above zero.
                if ((CVM.PosType == posType.Generic001) && Custom.NorveNor)
                {
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, brush, CVM.Options.Color_StaffingLevel_Border, System.Drawing.Color.White,
                            m_rect_StaffingLevel, 5);

                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont, CVM.Options.Color_StaffingLevel_Text,
                            m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);
                        brush.Dispose();
                    }
                }
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName,
                        m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }
                string avgTimeText;
                if (CVM.Options.ShowAverageOrderTime)
                {
                    // Formats the average as mm:ss and strips leading zeros, so 05:30 is shown as
                    // 5:30.
                    avgTimeText = CVM.Options.Caption_AvgOrderTime + "  " + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart('0');
                    // With Custom_RalteLor, the text instead shows the average item count and the
                    // average item time.
                    if (Custom.Custom_RalteLor) avgTimeText = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount.ToString() + "  " + CVM.Options.Caption_Average + "=" + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart('0');
                    Drawing.DrawText(mainform.m_Graphics, avgTimeText, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime,
                        m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }
                if (CVM.Options.ShowTimeOfDay)
                {
                    // DrawElapsedTime redraws this text without clearing the canvas, so the text
                    // is drawn over a background-colored fill.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, timeChecker.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter);
                }
                // Shows iOldPreviewCount as the waiting count, and "0" when that count is zero or
                // negative.
                if (iOldPreviewCount > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, iOldPreviewCount.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting,
                        m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting,
                        m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                // Draws the closed overlay when LoadBalance is not "00" and balancing is
                // suspended. The height leaves out the command panel when it is visible.
                if((CVM.Options.LoadBalance != "00") & CVM.Options.SuspendLoadBalancing)
                {
                    int iHeight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible) iHeight -= mainform.commandPanel.Height;
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, iHeight);
                }
                int x;
                int y;
                if (ParkSelected)
                {
                    // Centers the icon on a point at 415/800 of the width and 313/600 of the
                    // height. Multiplying before dividing keeps integer precision. For a 1024x768
                    // client and a 100x100 bitmap, x = 531 - 50 = 481 and y = 400 - 50 = 350.
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel visible, half of its height is taken off the 313
                        // factor before scaling. A 60-pixel panel gives 768*283/600 = 362, so y =
                        // 312.
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }
                if (ForwardSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }
                // Both print actions share the print-order icon and the same centering rule as the
                // other icons.
                if (PrintAndBumpSelectedOrder || PrintSelectedOrder)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }
                if (RecipeSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetRecipeBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x, y);
                }
                // The queued card is drawn last so it sits on top, sized to the backing bitmap
                // rather than the client area.
                if (mainform.m_QCard.Count >0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }
                // Calls Refresh so the finished drawing is shown on the form.
                mainform.Refresh();
            }

            /// <summary>
            /// Updates only the time-dependent parts, without clearing the canvas or rebuilding
            /// CurrentIndex. It then repeats the same overlays as DrawScreen so they stay above the
            /// refreshed timers.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                System.DateTime timeChecker = System.DateTime.Now;
                if (CVM.Options.ShowTimeOfDay)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, timeChecker.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter);
                }
                for (int ih = 0; ih < m_rect_OrderBounds.Length; ih++)
                {
                    // Each timer is drawn from the CurrentIndex entry that DrawScreen built.
                    // overrideFlash is passed through with the form's flash state.
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics, mainform.m_MessageFont, CurrentIndex.Entry[ih], mainform.m_bFlash, overrideFlash, timeChecker);
                }
                if ((CVM.Options.LoadBalance != "00") & CVM.Options.SuspendLoadBalancing)
                {
                    int iHeight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible) iHeight -= mainform.commandPanel.Height;
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, iHeight);
                }
                int x;
                int y;
                if (ParkSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }
                if (ForwardSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }
                if (PrintAndBumpSelectedOrder || PrintSelectedOrder)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }
                if (RecipeSelected)
                {
                    x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetRecipeBitmapSize.Width / 2);
                    y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x, y);
                }
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }
                mainform.Refresh();
            }
            /// <summary>
            /// The panel count is the length of the bounds array, which the Bump key checks and the
            /// ByPage preview and recall counts rely on.
            /// </summary>
            public override int NumberOfPanels
            {
                get { return m_rect_OrderBounds.Length; }
            }
            /// <summary>
            /// PanelHeight and PanelWidth report only the first panel's size. An empty bounds array
            /// makes them throw IndexOutOfRangeException.
            /// </summary>
            public override int PanelHeight
            {
                get { return m_rect_OrderBounds[0].Height; }
            }
            public override int PanelWidth
            {
                get { return m_rect_OrderBounds[0].Width; }
            }
            /// <summary>
            /// Returns the field's array itself, so any element a caller changes alters the layout
            /// that the drawing and hit-testing code use.
            /// </summary>
            public override System.Drawing.Rectangle[] OrderBounds
            {
                get { return m_rect_OrderBounds; }
            }
        }
    }
}
