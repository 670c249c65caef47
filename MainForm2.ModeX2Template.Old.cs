/*
 * Turns keyboard and mouse input into actions on the main form for the layouts whose ID is one of
 * the ...ByTwo screen modes, and paints that layout onto the form's off-screen graphics.
 * DrawScreen rebuilds CurrentIndex from the order list and the number of panel rectangles in
 * m_rect_OrderBounds, then paints everything. KeyPress, MouseHandler and DrawElapsedTime then read
 * that CurrentIndex, so they act on the panel contents from the most recent full draw.
 * DrawElapsedTime is a lighter repaint of the clock, elapsed times and overlay images that does
 * not clear the form. The end of the file declares the layout fields and constructor of the
 * split-screen template.
 */
using System;
using System.Diagnostics;
using System.Timers;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using TORNEREL.Options;
using TORNEREL.TTLV;
using TORNEREL.TTLV.Login;
using TORNEREL.QCard;




namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        public partial class ModeX2Template : ModeTemplate
        {
            /// <summary>
            /// Maps one key function to a main form action. Bump keys act on the order shown in a
            /// given panel of CurrentIndex. Mode keys switch to a related layout chosen from the
            /// current ID. The remaining keys run global functions. Options can switch off each
            /// mode key, and a switched-off key does nothing.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                // Key functions without a case here, and those whose case only breaks, are ignored
                // in this layout.
                switch(func)
                {
                    // Bump1 to Bump6 read Entry[0] to Entry[5] directly, without the
                    // NumberOfPanels check that Bump7 and higher make first.
                    case KeyFunction.Bump1:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[0]);
                        break;
                    case KeyFunction.Bump2:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[1]);
                        break;
                    case KeyFunction.Bump3:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[2]);
                        break;
                    case KeyFunction.Bump4:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[3]);
                        break;
                    case KeyFunction.Bump5:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[4]);
                        break;
                    case KeyFunction.Bump6:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[5]);
                        break;
                    case KeyFunction.Bump7:
                        // NumberOfPanels is the length of m_rect_OrderBounds. Index 6 exists only
                        // when it is above 6, so Bump7 does nothing on layouts with six or fewer
                        // panels. The same pattern guards every key up to Bump20.
                        if (NumberOfPanels > 6)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[6]);
                        }
                        break;
                    case KeyFunction.Bump8:
                        if (NumberOfPanels > 7)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[7]);
                        }
                        break;
                    case KeyFunction.Bump9:
                        if (NumberOfPanels > 8)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[8]);
                        }
                        break;
                    case KeyFunction.Bump10:
                        if (NumberOfPanels > 9)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[9]);
                        }
                        break;
                    case KeyFunction.Bump11:
                        if (NumberOfPanels > 10)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[10]);
                        }
                        break;
                    case KeyFunction.Bump12:
                        if (NumberOfPanels > 11)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[11]);
                        }
                        break;
                    case KeyFunction.Bump13:
                        if (NumberOfPanels > 12)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[12]);
                        }
                        break;
                    case KeyFunction.Bump14:
                        if (NumberOfPanels > 13)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[13]);
                        }
                        break;
                    case KeyFunction.Bump15:
                        if (NumberOfPanels > 14)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[14]);
                        }
                        break;
                    case KeyFunction.Bump16:
                        if (NumberOfPanels > 15)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[15]);
                        }
                        break;
                    case KeyFunction.Bump17:
                        if (NumberOfPanels > 16)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[16]);
                        }
                        break;
                    case KeyFunction.Bump18:
                        if (NumberOfPanels > 17)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[17]);
                        }
                        break;
                    case KeyFunction.Bump19:
                        if (NumberOfPanels > 18)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[18]);
                        }
                        break;
                    case KeyFunction.Bump20:
                        if (NumberOfPanels > 19)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[19]);
                        }
                        break;
                    // Switches to the one-row layout with the same column count, e.g. FiveByTwo
                    // goes to 5x1. An ID outside the listed cases falls back to 3x1.
                    case KeyFunction.ModeX1:
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeByTwo:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                                case ScreenMode.FourByTwo:
                                    mainform.Function_SwitchTo4x1(false);
                                    break;
                                case ScreenMode.FiveByTwo:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                                case ScreenMode.SixByTwo:
                                    mainform.Function_SwitchTo6x1(false);
                                    break;
                                case ScreenMode.SevenByTwo:
                                    mainform.Function_SwitchTo7x1(false);
                                    break;
                                case ScreenMode.EightByTwo:
                                    mainform.Function_SwitchTo8x1(false);
                                    break;
                                case ScreenMode.NineByTwo:
                                    mainform.Function_SwitchTo9x1(false);
                                    break;
                                case ScreenMode.TenByTwo:
                                    mainform.Function_SwitchTo10x1(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeX2:
                        // This key needs both Enable8ScreenButton and EnableChangeNumberOfColumns.
                        // It adds one column while keeping two rows, e.g. FiveByTwo goes to 6x2.
                        // TenByTwo has no case, so it reaches the default and goes to 3x2, which
                        // makes repeated presses cycle from 3 through 10 columns.
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            if (CVM.Options.EnableChangeNumberOfColumns)
                            {
                                switch (ID)
                                {
                                    case ScreenMode.ThreeByTwo:
                                        mainform.Function_SwitchTo4x2(false);
                                        break;
                                    case ScreenMode.FourByTwo:
                                        mainform.Function_SwitchTo5x2(false);
                                        break;
                                    case ScreenMode.FiveByTwo:
                                        mainform.Function_SwitchTo6x2(false);
                                        break;
                                    case ScreenMode.SixByTwo:
                                        mainform.Function_SwitchTo7x2(false);
                                        break;
                                    case ScreenMode.SevenByTwo:
                                        mainform.Function_SwitchTo8x2(false);
                                        break;
                                    case ScreenMode.EightByTwo:
                                        mainform.Function_SwitchTo9x2(false);
                                        break;
                                    case ScreenMode.NineByTwo:
                                        mainform.Function_SwitchTo10x2(false);
                                        break;

                                    default:
                                        mainform.Function_SwitchTo3x2(false);
                                        break;
                                }
                            }
                        }
                        break;
                    // Goes to the split layout with the same column count, e.g. SevenByTwo goes to
                    // 7Split. Unknown IDs fall back to 3Split.
                    case KeyFunction.ModeSplit:
                        if (CVM.Options.EnableSplitButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeByTwo:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;
                                case ScreenMode.FourByTwo:
                                    mainform.Function_SwitchTo4Split(false);
                                    break;
                                case ScreenMode.FiveByTwo:
                                    mainform.Function_SwitchTo5Split(false);
                                    break;
                                case ScreenMode.SixByTwo:
                                    mainform.Function_SwitchTo6Split(false);
                                    break;
                                case ScreenMode.SevenByTwo:
                                    mainform.Function_SwitchTo7Split(false);
                                    break;
                                case ScreenMode.EightByTwo:
                                    mainform.Function_SwitchTo8Split(false);
                                    break;
                                case ScreenMode.NineByTwo:
                                    mainform.Function_SwitchTo9Split(false);
                                    break;
                                case ScreenMode.TenByTwo:
                                    mainform.Function_SwitchTo10Split(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;
                            }
                        }
                        break;
                    // Goes to the summary layout with the same column count. Unknown IDs fall back
                    // to 3Summary.
                    case KeyFunction.ModeSummary:
                        if (CVM.Options.EnableSummaryButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeByTwo:
                                    mainform.Function_SwitchTo3Summary(false);
                                    break;
                                case ScreenMode.FourByTwo:
                                    mainform.Function_SwitchTo4Summary(false);
                                    break;
                                case ScreenMode.FiveByTwo:
                                    mainform.Function_SwitchTo5Summary(false);
                                    break;
                                case ScreenMode.SixByTwo:
                                    mainform.Function_SwitchTo6Summary(false);
                                    break;
                                case ScreenMode.SevenByTwo:
                                    mainform.Function_SwitchTo7Summary(false);
                                    break;
                                case ScreenMode.EightByTwo:
                                    mainform.Function_SwitchTo8Summary(false);
                                    break;
                                case ScreenMode.NineByTwo:
                                    mainform.Function_SwitchTo9Summary(false);
                                    break;
                                case ScreenMode.TenByTwo:
                                    mainform.Function_SwitchTo10Summary(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3Summary(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeNotification:
                        if (CVM.Options.EnableNotification)
                        {
                            mainform.Function_SwitchToNotification(false);
                        }
                        break;
                    case KeyFunction.ModeProduction:
                        if (CVM.Options.EnableProduction)
                        {
                            mainform.Function_SwitchToProduction(false);
                        }
                        break;
                    case KeyFunction.ModeOCS:
                        if (CVM.Options.EnableOCS)
                        {
                            mainform.Function_SwitchToOCS(false);
                        }
                        break;

                    case KeyFunction.ModeScreenSaver:
                        if (CVM.Options.ScreenSaverEnable)
                        {
                            mainform.Function_SwitchToScreenSaver();
                        }
                        break;

                    case KeyFunction.Park:
                        // What the Park key does depends on the ParkFunction option. Park and
                        // ParkUnPark share one call. Any ParkFunc value not listed here does
                        // nothing.
                        switch (CVM.Options.ParkFunction)
                        {
                            case ParkFunc.Disable:
                                mainform.Function_ShowDashboard();
                                break;
                            case ParkFunc.Park:
                            case ParkFunc.ParkUnPark:
                                mainform.Function_Park();
                                break;
                            case ParkFunc.Recipe:
                                mainform.Function_Recipe();
                                break;
                            case ParkFunc.ForwardOrder:
                                mainform.Function_Forward();
                                break;
                            case ParkFunc.PrintAndBumpOrder:
                                mainform.Function_PrintAndBumpOrderManually();
                                break;
                            case ParkFunc.PrintOrder:
                                mainform.Function_PrintOrder();
                                break;
                        }
                        break;
                    case KeyFunction.Preview:
                        // The preview step is 1 by default. With the ByPage option it becomes the
                        // panel count, so one press passes a full screen of panels instead of one.
                        int pagecount = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            pagecount = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Preview(pagecount);
                        break;
                    case KeyFunction.Recall:
                        // Works the same way as Preview: the step is 1, or the panel count when
                        // the ByPage option is set.
                        int pagecount2 = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            pagecount2 = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(pagecount2);
                        break;
                    case KeyFunction.Restore:
                        mainform.Function_Restore();       
                        break;
                    case KeyFunction.Debug:
                        mainform.Function_Debug();
                        break;
                    case KeyFunction.CloseApp:
                        mainform.Function_CloseApp();                                        
                        break;
                    // The fixed-layout and navigation keys below are accepted but do nothing in
                    // this layout.
                    case KeyFunction.Mode3x1:
                        break;
                    case KeyFunction.Mode4x1:
                        break;
                    case KeyFunction.Mode5x1:
                        break;
                    case KeyFunction.Mode6x1:
                        break;
                    case KeyFunction.Mode7x1:
                        break;
                    case KeyFunction.Mode8x1:
                        break;
                    case KeyFunction.Mode9x1:
                        break;
                    case KeyFunction.Mode10x1:
                        break;
                    case KeyFunction.Mode3x2:
                        break;
                    case KeyFunction.Mode4x2:
                        break;
                    case KeyFunction.Mode5x2:
                        break;
                    case KeyFunction.Mode6x2:
                        break;
                    case KeyFunction.Mode7x2:
                        break;
                    case KeyFunction.Mode8x2:
                        break;
                    case KeyFunction.Mode9x2:
                        break;
                    case KeyFunction.Mode10x2:
                        break;
                    case KeyFunction.RequestRecipe:
                        break;
                    case KeyFunction.Home:
                        break;
                    case KeyFunction.End:
                        break;
                    case KeyFunction.PageUp:
                        break;
                    case KeyFunction.PageDown:
                        break;
                    case KeyFunction.Up:
                        break;
                    case KeyFunction.Down:
                        break;
                    case KeyFunction.Left:
                        break;
                    case KeyFunction.Right:
                        break;
                }
            }
            /// <summary>
            /// Hit-tests a click against the panel rectangles. In each panel a 50-pixel strip is
            /// kept apart from the body, at the top when StatusBoxAtTop is set and at the bottom
            /// otherwise. Without touch, a click on an order body highlights it, a double click
            /// bumps it, and a click anywhere else opens the on-screen bump box. With touch, a tap
            /// selects one item line inside an order, and a tap on the strip highlights the whole
            /// order.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                if (!CVM.Options.Touch_Enable)
                {
                    // -1 means no panel matched. It stays -1 if the point lies only in a 50-pixel
                    // strip or outside every panel.
                    int HighlightPanelIndex = -1;
                    Rectangle r;
                    for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        // Rectangle is a struct, so r is a copy. Shrinking and moving it leaves
                        // m_rect_OrderBounds unchanged.
                        r = m_rect_OrderBounds[i];
                        // Takes 50 pixels off the panel. With StatusBoxAtTop the body also moves
                        // down 50, so the removed strip is at the top. For bounds Y=0 and
                        // Height=400 the body is rows 0–349, or rows 50–399 with the status box at
                        // top.
                        r.Height -= 50;
                        if(CVM.Options.StatusBoxAtTop)
                            r.Y += 50;

                        if (r.Contains(Coordinates))
                        {
                            HighlightPanelIndex = i;
                            break;
                        }
                    }
                    // OrderPos of -1 marks an empty panel. Clicking an empty panel is handled like
                    // clicking outside every panel.
                    if (HighlightPanelIndex > -1 && CurrentIndex.Entry[HighlightPanelIndex].OrderPos > -1)
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                mainform.Function_HighlightOrder(CurrentIndex.Entry[HighlightPanelIndex]);
                                break;
                            case MouseFunction.DoubleClick:
                                mainform.Function_BumpOrder(CurrentIndex.Entry[HighlightPanelIndex]);
                                break;
                        }
                    }
                    else
                    {
                        // No order under the cursor
                        switch (func)
                        {
                            // A single click on empty space opens the on-screen bump box. A double
                            // click there does nothing.
                            case MouseFunction.Click:
                                mainform.ShowOnScreenBumpBox();
                                break;
                            case MouseFunction.DoubleClick:
                                break;
                        }
                    }
                }
                else
                {
                    // rectangle is the order body, and rectangle2 is the 50-pixel status strip of
                    // the same panel.
                    Rectangle rectangle;
                    Rectangle rectangle2;
                    for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        rectangle = m_rect_OrderBounds[i];
                        rectangle2 = m_rect_OrderBounds[i];
                        rectangle.Height -= 50;
                        // The strip keeps the panel's Y when the status box is at the top.
                        // Otherwise it moves below the body. For Y=0 and Height=400 the body is
                        // 0–349 and the strip is 350–399. With the status box at top the strip is
                        // 0–49 and the body is 50–399.
                        rectangle2.Height = 50;
                        if (CVM.Options.StatusBoxAtTop)
                        {
                            rectangle.Y += 50;
                        }
                        else
                        {
                            rectangle2.Y += rectangle.Height;
                        }
                        if (rectangle.Contains(Coordinates))
                        {
                            if (CurrentIndex.Entry[i].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        // Turns the tap height into an item index: whole lines
                                        // from the body's top edge, minus the header lines, plus
                                        // the first item shown. For example, Y 130, body Y 50, 20
                                        // pixels per line, 2 header lines and StartItem 5 give
                                        // 80/20 − 2 + 5 = 7. A tap on a header line with StartItem
                                        // 0 gives a negative index, and no item is chosen.
                                        int num = (Coordinates.Y - rectangle.Y) / CurrentIndex.Entry[i].PixelsPerLine - CurrentIndex.Entry[i].HeaderCount + CurrentIndex.Entry[i].StartItem;
                                        // A tap below the last item drawn in the panel gives -1,
                                        // so nothing is selected.
                                        if (num > CurrentIndex.Entry[i].EndItem)
                                        {
                                            num = -1;
                                        }
                                        if (num >= 0)
                                        {
                                            // Moves the line index back to its main item, so a tap
                                            // on a sub-line selects the item it belongs to. A
                                            // negative result means no item is selected.
                                            num = CVM.Orders[CurrentIndex.Entry[i].OrderPos].FindPreviousMainItem(num);
                                        }
                                        if (num >= 0)
                                        {
                                            mainform.Function_HighlightItem(CurrentIndex.Entry[i].OrderPos, num);
                                        }
                                        break;
                                }
                            }
                            // Any tap in a body ends the search, even when the panel has no order
                            // or no item was hit.
                            return;
                        }
                        // A tap on the status strip of a panel that has an order highlights the
                        // whole order, for both click and double click.
                        if (rectangle2.Contains(Coordinates) && CurrentIndex.Entry[i].OrderPos > -1)
                        {
                            switch (func)
                            {
                                case MouseFunction.Click:
                                case MouseFunction.DoubleClick:
                                    mainform.Function_HighlightOrder(CurrentIndex.Entry[i]);
                                    break;
                            }
                            return;
                        }
                        // A tap on the strip of an empty panel also ends the search without any
                        // action.
                        if (rectangle2.Contains(Coordinates))
                        {
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Does a full repaint. It rebuilds CurrentIndex from the order list and then draws in
            /// this order: background, divider lines, order panels, bump numbers, staffing level,
            /// header text, cook-line-closed image, action overlays, and the QCard message. Later
            /// drawing covers earlier drawing, so the overlays and the QCard stay on top. Refresh
            /// at the end puts the result on screen.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                // When SpanLetter is above 0, the span exclusion list is emptied before each
                // rebuild. This gives the display index a fresh list to work from.
                if(CVM.Options.SpanLetter > 0)
                    mainform.SpanInfo.ExcludeList.Clear();

                orderpointerlist orderlist = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                // PreviewCount and RecallCount are copied into locals because C# cannot pass a
                // property by ref. GetClassicDisplayIndex may change the locals, and the new
                // values are written back straight after.
                int prevCount = PreviewCount;
                int recCount = RecallCount;
                int totalOrders;
                // Fills one entry per panel rectangle and reports the total order count for the
                // orders-waiting field. KeyPress, MouseHandler and DrawElapsedTime all index this
                // CurrentIndex by panel number.
                CurrentIndex = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length, orderlist, true, ref prevCount, ref recCount, out totalOrders);
                PreviewCount = prevCount;
                RecallCount = recCount;


                // Clears the whole off-screen surface, so nothing from the previous layout or
                // frame remains.
                mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);

                // One brush draws every vertical divider and the horizontal line, and it is
                // disposed straight after to free the GDI handle.
                SolidBrush sb = new SolidBrush(CVM.Options.Color_Form_Lines);
                for (int i = 0; i < m_rect_VertLine.Length; i++)
                {
                    mainform.m_Graphics.FillRectangle(sb, m_rect_VertLine[i]);
                }
                mainform.m_Graphics.FillRectangle(sb, m_rect_HorzLine1);                            
                sb.Dispose();

                // Retrieve Time
                DateTime dtNow = DateTime.Now;

                #region Draw Orders
                // Bump numbers go on the edge of the panel away from the status strip: top-left
                // normally, bottom-left when the status box is at the top.
                Drawing.TextAlignment topAlignment = Drawing.TextAlignment.TopLeft;
                if (CVM.Options.StatusBoxAtTop)
                    topAlignment = Drawing.TextAlignment.BottomLeft;

                for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    // Entry is passed by ref, so the drawing call can write back into the
                    // CurrentIndex entry. dtNow is taken once, so every panel measures elapsed
                    // time against the same moment.
                    Drawing.DrawClassicOrder(mainform.m_Graphics,
                                             mainform.m_ItemFont,
                                             mainform.m_MessageFont,
                                             ref CurrentIndex.Entry[i],
                                             m_rect_OrderBounds[i],
                                             CVM.Options.Color_Form_Background,
                                             CVM.Options.Color_Form_PanelBorder,
                                             CVM.Options.Color_Form_PanelFill,
                                             mainform.m_bFlash,
                                             dtNow);
                    if (CVM.Options.ShowBumpNumbers)
                    {
                        // Bump numbers start at 1, so panel i shows i+1, matching key Bump(i+1) in
                        // KeyPress.
                        Drawing.DrawText(mainform.m_Graphics, (i + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[i], topAlignment);
                    }
                }
                #endregion

                #region Staffing Level
                // The staffing level box appears only for the Generic001 POS type and only when
                // the level is above zero.
                if (CVM.PosType == (posType.Generic001))
                {
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        SolidBrush sb2 = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, sb2, CVM.Options.Color_StaffingLevel_Border, Color.White, m_rect_StaffingLevel, 5);
                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont, CVM.Options.Color_StaffingLevel_Text, m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);
                        sb2.Dispose();
                    }
                }
                #endregion

                #region Text
                // Monitor Name
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }
                // Average Order Time
                if (CVM.Options.ShowAverageOrderTime)
                {
                    string avgordertime;
                    // The average is shown as minutes and seconds, with leading '0' characters
                    // trimmed, so 04:35 becomes 4:35.
                    avgordertime = CVM.Options.Caption_AvgOrderTime + "  " + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart(new char[] { '0' });                    
                    // When Custom_RalteLor is set, the average order time text is replaced
                    // completely by the average item count and the average item time, with the
                    // same zero trimming.
                    if (Custom.Custom_RalteLor)
                    {
                        avgordertime = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount.ToString() + "  " + CVM.Options.Caption_Average + "=" + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart(new char[] { '0' });
                    }
                    Drawing.DrawText(mainform.m_Graphics, avgordertime, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }
                // Time Of Day
                if (CVM.Options.ShowTimeOfDay)
                {
                    // The clock text is drawn with the form background colour behind it. This lets
                    // DrawElapsedTime repaint the clock in place without clearing the form first.
                    Drawing.DrawTextWithBackGroundColor(   mainform.m_Graphics, 
                                                            dtNow.ToString("h:mm tt"), 
                                                            mainform.m_MessageFont, 
                                                            CVM.Options.Color_TimeOfDay,
                                                            CVM.Options.Color_Form_Background, 
                                                            m_rect_TimeOfDay, 
                                                            Drawing.TextAlignment.TopCenter);
                }
                // Orders Waiting
                if (totalOrders > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, totalOrders.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                #endregion
                #region Cook Line Closed
                // Cook Line Closed
                if (CVM.Options.LoadBalance != "00" &
                    CVM.Options.SuspendLoadBalancing == true)
                {
                    // The image's bottom edge is the client height, moved up by the command panel
                    // height while that panel is visible.
                    int draw_y = (mainform.ClientRectangle.Height);

                    if (mainform.commandPanel.Visible)
                    {
                        draw_y -= (mainform.commandPanel.Height);
                    }

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, draw_y);
                }
                #endregion
                #region Function Boxes


                // Order Parked
                if (ParkSelected)
                {
                    // Centres the park image on a point 415/800 across and 313/600 down the client
                    // area. Multiplying before dividing keeps integer division from turning the
                    // ratio into 0. For a 1024×768 client and a 200×100 bitmap this gives x = 531
                    // − 100 = 431 and y = 400 − 50 = 350.
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel showing, half its height is taken from 313 on the
                        // 600-unit scale before scaling. For a 768-pixel client and a 60-pixel
                        // panel this gives 768 × 283 / 600 = 362, less half the bitmap height.
                        draw_y = mainform.ClientRectangle.Height * (313-(mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, draw_x, draw_y);
                }
                // Order Forwarded
                if (ForwardSelected)
                {
                    // Uses the same centring rule as the park image, with the forward bitmap's
                    // size.
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        draw_y = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, draw_x, draw_y);
                }
                // Order Printed
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        draw_y = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, draw_x, draw_y);
                }
                // Recipe Requested
                if (RecipeSelected)
                {
                    // Uses the same centring rule, with the recipe bitmap's size.
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        draw_y = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) /600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, draw_x, draw_y);
                }
                #endregion

                // The QCard message is drawn after everything else and is sized to the whole
                // bitmap, so it covers the panels while any message is queued.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                // Refresh makes the form repaint, which shows the off-screen drawing.
                mainform.Refresh();
            }

            /// <summary>
            /// Does a partial repaint for timer ticks. It keeps the background and panels from the
            /// last DrawScreen and redraws only what changes over time: the clock, each panel's
            /// elapsed time, and the overlay images and QCard that must stay above them. It reads
            /// CurrentIndex but does not rebuild it, so the panel contents stay as the last full
            /// draw left them. overrideFlash is passed straight to the elapsed-time drawing.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                // Retrieve Time
                DateTime dtNow = DateTime.Now;

                // Time Of Day
                if (CVM.Options.ShowTimeOfDay)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics,
                                                         dtNow.ToString("h:mm tt"),
                                                         mainform.m_MessageFont,
                                                         CVM.Options.Color_TimeOfDay,
                                                         CVM.Options.Color_Form_Background,
                                                         m_rect_TimeOfDay,
                                                         Drawing.TextAlignment.TopCenter);
                }
                // Elapsed Order Times
                for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    // One call per panel rectangle. Each call reads the entry at the same index in
                    // CurrentIndex, so Entry must have at least as many items as
                    // m_rect_OrderBounds.
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics, mainform.m_MessageFont, CurrentIndex.Entry[i], mainform.m_bFlash, overrideFlash, dtNow);
                }
                // Cook Line Closed
                if (CVM.Options.LoadBalance != "00" &
                    CVM.Options.SuspendLoadBalancing == true)
                {
                    int draw_y = (mainform.ClientRectangle.Height);

                    if (mainform.commandPanel.Visible)
                    {
                        draw_y -= (mainform.commandPanel.Height);
                    }

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, draw_y);
                }
                // Order Parked
                if (ParkSelected)
                {
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        draw_y = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawParkImage(mainform.m_Graphics, draw_x, draw_y);
                }
                // Order Forwarded
                if (ForwardSelected)
                {
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        draw_y = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, draw_x, draw_y);
                }
                // Order Printed
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        draw_y = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, draw_x, draw_y);
                }
                // Recipe Requested
                if (RecipeSelected)
                {
                    int draw_x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int draw_y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        draw_y = mainform.ClientRectangle.Height * (313 - (mainform.commandPanel.Height / 2)) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }

                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, draw_x, draw_y);
                }

                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                mainform.Refresh();
            }

            /// <summary>
            /// The panel count is the number of bound rectangles. The Bump7 to Bump20 guards in
            /// KeyPress check against it.
            /// </summary>
            public override int NumberOfPanels
            {
                get
                {
                    return m_rect_OrderBounds.Length;
                }
            }
            /// <summary>
            /// Reads the first panel only, so every panel is taken to share one size. An empty
            /// bounds array makes this throw IndexOutOfRangeException.
            /// </summary>
            public override int PanelHeight
            {
                get
                {
                    return m_rect_OrderBounds[0].Height;
                }
            }
            /// <summary>
            /// Like PanelHeight, this reads element 0 and throws on an empty array.
            /// </summary>
            public override int PanelWidth
            {
                get
                {
                    return m_rect_OrderBounds[0].Width;
                }
            }
            /// <summary>
            /// Returns the array itself, not a copy. A caller that changes an element changes this
            /// template's layout.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get
                {
                    return m_rect_OrderBounds;
                }
            }

        }

        public partial class ModeSplitTemplate : ModeTemplate
        {
            Rectangle m_rect_MonitorName;
            Rectangle m_rect_TimeOfDay;
            Rectangle m_rect_AvgOrderTime;            
            Rectangle m_rect_HorzLine1;
            /// <summary>
            /// Two orders-waiting rectangles give the top part and bottom part of the split layout
            /// their own counts.
            /// </summary>
            Rectangle m_rect_OrdersWaitingTop;
            Rectangle m_rect_OrdersWaitingBot;
            /// <summary>
            /// The top part keeps its own preview and recall counts, apart from the inherited ones.
            /// </summary>
            int m_nTopPreviewCount;
            int m_nTopRecallCount;
            Rectangle m_rect_StaffingLevel;
            Rectangle[] m_rect_VertLine;
            Rectangle[] m_rect_OrderBounds;
            Rectangle m_rect_AvgOrderTimeBot;

            /// <summary>
            /// ReSize runs first, and the top-part counts are then set to 0, so any value ReSize
            /// gave them is replaced.
            /// </summary>
            public ModeSplitTemplate()
                : base()
            {
                ReSize();
                m_nTopPreviewCount = 0;
                m_nTopRecallCount = 0;
            }
        }
    }
}
