/*
 * Turns key presses and mouse or touch input into order actions for a split screen of order
 * panels, and draws that screen. DrawScreen builds CurrentIndex, which maps each panel rectangle
 * to an order entry: the first half of the panels take the top index list and the second half take
 * the bottom list. KeyPress and MouseHandler read CurrentIndex to find the order under a bump key
 * or a pointer, so they act on whatever the most recent DrawScreen placed there. DrawElapsedTime
 * repaints only the time-dependent parts over the existing frame. Both draw methods finish by
 * painting the same overlay images and the queued card, then call Refresh.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        public partial class ModeSplitTemplate : ModeTemplate
        {
            /// <summary>
            /// Each key function maps to one action on the main form. Most screen-switch actions
            /// are gated by an option flag, and when the flag is off the key does nothing. Bump
            /// keys pick an order through CurrentIndex, so BumpN acts on the panel that DrawScreen
            /// labels N. Several key functions are matched here on purpose and ignored in this
            /// mode.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    case KeyFunction.Bump1:
                        // Bump1 to Bump6 index CurrentIndex.Entry directly with no panel-count
                        // check.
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
                        // From Bump7 on, key N acts only when NumberOfPanels is greater than N-1,
                        // so the key stays inside the panel count. For example, on an 8-panel
                        // layout Bump9 and Bump10 do nothing, while Bump8 bumps Entry[7].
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
                    case KeyFunction.ModeX1:
                        // Switches to the single-row layout that has the same number of split
                        // panels as the current ScreenMode ID. For example, FiveSplit goes to 5x1.
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSplit:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                                case ScreenMode.FourSplit:
                                    mainform.Function_SwitchTo4x1(false);
                                    break;
                                case ScreenMode.FiveSplit:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                                case ScreenMode.SixSplit:
                                    mainform.Function_SwitchTo6x1(false);
                                    break;
                                case ScreenMode.SevenSplit:
                                    mainform.Function_SwitchTo7x1(false);
                                    break;
                                case ScreenMode.EightSplit:
                                    mainform.Function_SwitchTo8x1(false);
                                    break;
                                case ScreenMode.NineSplit:
                                    mainform.Function_SwitchTo9x1(false);
                                    break;
                                case ScreenMode.TenSplit:
                                    mainform.Function_SwitchTo10x1(false);
                                    break;
                                    
                                // Any ID not listed, including non-split modes, falls back to the
                                // three-panel x1 layout.
                                default:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeX2:
                        // Same mapping as ModeX1, but to the x2 layouts and gated by a different
                        // option. An unknown ID again falls back to three panels.
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSplit:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;
                                case ScreenMode.FourSplit:
                                    mainform.Function_SwitchTo4x2(false);
                                    break;
                                case ScreenMode.FiveSplit:
                                    mainform.Function_SwitchTo5x2(false);
                                    break;
                                case ScreenMode.SixSplit:
                                    mainform.Function_SwitchTo6x2(false);
                                    break;
                                case ScreenMode.SevenSplit:
                                    mainform.Function_SwitchTo7x2(false);
                                    break;
                                case ScreenMode.EightSplit:
                                    mainform.Function_SwitchTo8x2(false);
                                    break;
                                case ScreenMode.NineSplit:
                                    mainform.Function_SwitchTo9x2(false);
                                    break;
                                case ScreenMode.TenSplit:
                                    mainform.Function_SwitchTo10x2(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeSplit:
                        // This key changes the column count only when both the split button option
                        // and the change-number-of-columns option are on. With only one of them
                        // set, the key is ignored.
                        if (CVM.Options.EnableSplitButton)
                        {
                            if (CVM.Options.EnableChangeNumberOfColumns)
                            {
                                // Steps to the next split size and wraps around. ThreeSplit goes
                                // to 4Split, and so on up to NineSplit, which goes to 10Split.
                                // TenSplit has no case, so it reaches the default and returns to
                                // 3Split.
                                switch (ID)
                                {
                                    case ScreenMode.ThreeSplit:
                                        mainform.Function_SwitchTo4Split(false);
                                        break;
                                    case ScreenMode.FourSplit:
                                        mainform.Function_SwitchTo5Split(false);
                                        break;
                                    case ScreenMode.FiveSplit:
                                        mainform.Function_SwitchTo6Split(false);
                                        break;
                                    case ScreenMode.SixSplit:
                                        mainform.Function_SwitchTo7Split(false);
                                        break;
                                    case ScreenMode.SevenSplit:
                                        mainform.Function_SwitchTo8Split(false);
                                        break;
                                    case ScreenMode.EightSplit:
                                        mainform.Function_SwitchTo9Split(false);
                                        break;
                                    case ScreenMode.NineSplit:
                                        mainform.Function_SwitchTo10Split(false);
                                        break;
                                    default:
                                        mainform.Function_SwitchTo3Split(false);
                                        break;
                                }
                            }
                        }
                        break;
                    case KeyFunction.ModeSummary:
                        // Opens the summary view sized to the current split count. Unknown IDs use
                        // the three-panel summary.
                        if (CVM.Options.EnableSummaryButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSplit:
                                    mainform.Function_SwitchTo3Summary(false);
                                    break;
                                case ScreenMode.FourSplit:
                                    mainform.Function_SwitchTo4Summary(false);
                                    break;
                                case ScreenMode.FiveSplit:
                                    mainform.Function_SwitchTo5Summary(false);
                                    break;
                                case ScreenMode.SixSplit:
                                    mainform.Function_SwitchTo6Summary(false);
                                    break;
                                case ScreenMode.SevenSplit:
                                    mainform.Function_SwitchTo7Summary(false);
                                    break;
                                case ScreenMode.EightSplit:
                                    mainform.Function_SwitchTo8Summary(false);
                                    break;
                                case ScreenMode.NineSplit:
                                    mainform.Function_SwitchTo9Summary(false);
                                    break;
                                case ScreenMode.TenSplit:
                                    mainform.Function_SwitchTo10Summary(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3Summary(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeNotification:
                        // Each of these modes is reached only when its own option is enabled;
                        // otherwise the key is ignored.
                        if (CVM.Options.EnableNotification)
                        {
                            mainform.Function_SwitchToNotification(false);
                        }
                        break;
                    case KeyFunction.ModeItemView:
                        if (CVM.Options.EnableProduction)
                        {
                            mainform.Function_SwitchToItemView(false);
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
                        // The configured ParkFunction decides what this key does. Park and
                        // ParkUnPark share one call, Disable shows the dashboard, and any ParkFunc
                        // value without a case does nothing.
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
                        // The step is 1 order, or 6 when preview/recall works by page.
                        int nPreviewCnt = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            nPreviewCnt = 6;
                        }
                        // Only when preview is enabled does the top counter change. Recall's top
                        // counter is zeroed first, so preview and recall never accumulate
                        // together. Two by-page presses give m_nTopPreviewCount = 12. DrawScreen
                        // later passes this counter to the top index builder.
                        if (CVM.Options.EnablePreview)
                        {
                            m_nTopRecallCount = 0;
                            m_nTopPreviewCount += nPreviewCnt;
                        }
                        // Function_Preview is called even when EnablePreview is off. Only the
                        // local counter update depends on that option.
                        mainform.Function_Preview(nPreviewCnt);
                        break;
                    case KeyFunction.Recall:
                        // Mirrors Preview: a step of 1, or 6 by page. When recall is enabled, the
                        // preview top counter is cleared and the recall top counter grows by the
                        // step.
                        int nRecallCnt = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            nRecallCnt = 6;
                        }
                        if (CVM.Options.EnableRecall)
                        {
                            m_nTopPreviewCount = 0;
                            m_nTopRecallCount += nRecallCnt;
                        }
                        mainform.Function_Recall(nRecallCnt);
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
                    // The fixed-layout mode keys and the navigation keys below are recognized but
                    // have no effect in this split mode.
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
                    default:
                        break;
                }
            }
            /// <summary>
            /// Mouse input without touch selects or bumps whole orders. With touch enabled, a tap
            /// in a panel body selects a single item and a tap in its 50-pixel strip selects the
            /// order. Panel hit tests use the rectangles in m_rect_OrderBounds, and the order is
            /// looked up in CurrentIndex at the same position.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, System.Drawing.Point Coordinates, MouseFunction func)
            {
                if (CVM.Options.Touch_Enable == false)
                {
                    // -1 means no panel contains the point.
                    int nOrderPos = -1;

                    Rectangle rt;
                    for (int cnt = 0; cnt < m_rect_OrderBounds.Length; cnt++)
                    {
                        rt = m_rect_OrderBounds[cnt];
                        // The test area drops a 50-pixel strip from each panel. The strip is at
                        // the top when StatusBoxAtTop is set, otherwise at the bottom. For a panel
                        // at Y=0 with height 400, the hit rows are 50 to 399 with the option and 0
                        // to 349 without.
                        rt.Height = rt.Height - 50;
                        if (CVM.Options.StatusBoxAtTop) rt.Y += 50;

                        if (rt.Contains(Coordinates))
                        {
                            nOrderPos = cnt;
                            break;
                        }
                    }
                    // The panel must be hit and its entry must hold an order (OrderPos above -1).
                    // Otherwise the point counts as empty space.
                    if (nOrderPos > -1 && CurrentIndex.Entry[nOrderPos].OrderPos > -1)
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                mainform.Function_HighlightOrder(CurrentIndex.Entry[nOrderPos]);
                                break;
                            case MouseFunction.DoubleClick:
                                mainform.Function_BumpOrder(CurrentIndex.Entry[nOrderPos]);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                // A click on no panel, on an empty panel, or on a panel's strip
                                // opens the on-screen bump box. A double-click there does nothing.
                                mainform.ShowOnScreenBumpBox();
                                break;
                            case MouseFunction.DoubleClick:
                                break;
                            default:
                                break;
                        }
                    }
                }
                else //when Touch is enabled
                {
                    // bound is the panel body and panelheader is its 50-pixel strip. Both start as
                    // copies of the same rectangle, since Rectangle is a value type.
                    Rectangle bound;
                    Rectangle panelheader;
                    for (int cnt = 0; cnt < m_rect_OrderBounds.Length; cnt++)
                    {
                        bound = m_rect_OrderBounds[cnt];
                        panelheader = m_rect_OrderBounds[cnt];
                        bound.Height = bound.Height - 50;
                        panelheader.Height = 50;

                        if (CVM.Options.StatusBoxAtTop)
                        {
                            bound.Y = bound.Y + 50;
                        }
                        else
                        {
                            // When the strip is not at the top, it moves to just below the
                            // shortened body. For a 400-high panel at Y=0, the body covers 0 to
                            // 349 and the strip covers 350 to 399.
                            panelheader.Y = panelheader.Y + bound.Height;
                        }

                        if (bound.Contains(Coordinates))
                        {
                            if (CurrentIndex.Entry[cnt].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        // Converts the tap row to an item index: the whole line
                                        // number inside the body, minus the header lines, plus the
                                        // first item shown. With bound.Y=50, a tap at Y=170, 20
                                        // pixels per line, HeaderCount 2 and StartItem 10, the
                                        // result is 6 - 2 + 10 = 14. A tap on a header line can
                                        // give a negative value, which is skipped below.
                                        int nItemPos = ((Coordinates.Y - bound.Y) / CurrentIndex.Entry[cnt].PixelsPerLine) - CurrentIndex.Entry[cnt].HeaderCount + CurrentIndex.Entry[cnt].StartItem;

                                        // A tap below the last drawn item (EndItem) selects
                                        // nothing.
                                        if (nItemPos > CurrentIndex.Entry[cnt].EndItem)
                                        {
                                            nItemPos = -1;
                                        }
                                        if (nItemPos >= 0)
                                        {
                                            // Moves the index back to a main item, so a tap on a
                                            // sub-line highlights the item it belongs to. A
                                            // negative result means there is no such item and
                                            // nothing is highlighted.
                                            nItemPos = CVM.Orders[CurrentIndex.Entry[cnt].OrderPos].FindPreviousMainItem(nItemPos);
                                        }

                                        if (nItemPos >= 0)
                                        {
                                            mainform.Function_HighlightItem(CurrentIndex.Entry[cnt].OrderPos, nItemPos);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Only the first panel whose body or strip contains the point is
                            // handled, even if that panel has no order.
                            break;
                        }
                        else if (panelheader.Contains(Coordinates))
                        {
                            // A tap on the strip of a panel that holds an order highlights the
                            // whole order, for both single and double taps.
                            if (CurrentIndex.Entry[cnt].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        mainform.Function_HighlightOrder(CurrentIndex.Entry[cnt]);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Rebuilds the whole frame. It fills CurrentIndex from the order lists, paints the
            /// background and lines, draws every panel, then the status texts and overlays. Because
            /// KeyPress and MouseHandler resolve panels through CurrentIndex, they act on what this
            /// method last drew.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                // The span exclude list is cleared at the start of each full redraw, but only when
                // SpanLetter is positive.
                if (CVM.Options.SpanLetter > 0)
                    mainform.SpanInfo.ExcludeList.Clear();

                // One set of order lists, indexed by order and split by the configured SplitBy,
                // feeds both halves and the average-time labels.
                orderpointerlist ds = CVM.Orders.GetOrderPointerLists(IndexBy.Order, CVM.Options.SplitBy);

                // The top counters are copied into locals, passed by ref, and written back. That
                // way m_nTopPreviewCount and m_nTopRecallCount keep whatever adjustment the index
                // builder makes.
                int TempTopPreviewCount = m_nTopPreviewCount;
                int TempTopRecallCount = m_nTopRecallCount;
                int TopLeftOverflow;
                // The top half asks for Length/2 entries with the flag true. TopLeftOverflow
                // receives the count shown later in the top waiting label.
                IndexContainer indexTop = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length / 2, ds, true, ref TempTopPreviewCount, ref TempTopRecallCount, out TopLeftOverflow);

                m_nTopPreviewCount = TempTopPreviewCount;
                m_nTopRecallCount = TempTopRecallCount;

                int BotPreviewCount = PreviewCount;
                int BotRecallCount = RecallCount;
                int BotLeftOverflow;
                // The bottom half uses the general PreviewCount and RecallCount with the flag
                // false, and they are written back the same way.
                IndexContainer indexBot = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length / 2, ds, false, ref BotPreviewCount, ref BotRecallCount, out BotLeftOverflow);

                PreviewCount = BotPreviewCount;
                RecallCount = BotRecallCount;

                // Interleaves the two results by position. With 8 rectangles, half is 4: entries 0
                // to 3 come from indexTop and entries 4 to 7 come from indexBot.
                CurrentIndex.Count = m_rect_OrderBounds.Length;
                int half = m_rect_OrderBounds.Length / 2;
                for (int cnt = 0; cnt < half; cnt++)
                {
                    CurrentIndex.Entry[cnt] = indexTop.Entry[cnt];
                    CurrentIndex.Entry[cnt + half] = indexBot.Entry[cnt];
                }

                // Everything is drawn into m_Graphics first. Refresh at the end shows the finished
                // frame.
                mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);

                SolidBrush br = new SolidBrush(CVM.Options.Color_Form_Lines);

                // Vertical separators use the line color. The single horizontal line between the
                // halves uses the split-line color.
                for (int cnt = 0; cnt < m_rect_VertLine.Length; cnt++)
                {
                    mainform.m_Graphics.FillRectangle(br, m_rect_VertLine[cnt]);
                }

                br = new SolidBrush(CVM.Options.Color_Form_SplitLine);

                mainform.m_Graphics.FillRectangle(br, m_rect_HorzLine1);
                br.Dispose();

                // The time is captured once so that all panels and the clock use the same instant.
                DateTime TimeNow = DateTime.Now;

                // The bump-number alignment flips with the strip position: BottomLeft when the
                // strip is on top, TopLeft otherwise.
                Drawing.TextAlignment alignment = Drawing.TextAlignment.TopLeft;
                if (CVM.Options.StatusBoxAtTop) alignment = Drawing.TextAlignment.BottomLeft;

                for (int cnt = 0; cnt < m_rect_OrderBounds.Length; cnt++)
                {
                    Drawing.DrawClassicOrder(mainform.m_Graphics, mainform.m_ItemFont, mainform.m_ItemFontStrikeout, mainform.m_MessageFont, ref CurrentIndex.Entry[cnt], m_rect_OrderBounds[cnt], CVM.Options.Color_Form_Background, CVM.Options.Color_Form_PanelBorder, CVM.Options.Color_Form_PanelFill, mainform.m_bFlash, TimeNow);
                    if (CVM.Options.ShowBumpNumbers)
                    {
                        // The label is cnt + 1, so panel N matches the BumpN key that KeyPress
                        // maps to Entry[N-1].
                        Drawing.DrawText(mainform.m_Graphics, (cnt + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[cnt], alignment);
                    }
                }

                // The staffing badge is drawn only for this POS type with the custom flag set, and
                // only when StaffingLevel is positive.
                if (CVM.PosType == posType.Generic001 & Custom.NorveNor)
                {
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        SolidBrush brushStaffingLevel = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, brushStaffingLevel, CVM.Options.Color_StaffingLevel_Border, Color.White, m_rect_StaffingLevel, 5);
                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont, CVM.Options.Color_StaffingLevel_Text, m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);
                        brushStaffingLevel.Dispose();
                    }
                }

                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }
                if (CVM.Options.ShowAverageOrderTime)
                {
                    // The top label averages the bumped orders that matched the split. The bottom
                    // label, further down, averages those that did not.
                    DateTime atime = CVM.AverageOrderTimes.CalculateSplitScreenAverage(ds.bumpedMatching);
                    // After formatting as minutes and seconds, leading zeros are trimmed. 03:45
                    // shows as 3:45, and 00:45 as :45.
                    string str = CVM.Options.Caption_AvgOrderTime + "  " + String.Format("{0:mm:ss}", atime).TrimStart(new Char[] { '0' });
                    // With this custom flag, the top label shows average item count and average
                    // item time instead, and the bottom label is left empty.
                    if (Custom.Custom_RalteLor)
                    {
                        str = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount + "  " +
                            CVM.Options.Caption_Average + "=" + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart(new Char[] { '0' });
                    }

                    Drawing.DrawText(mainform.m_Graphics, str, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);

                    atime = CVM.AverageOrderTimes.CalculateSplitScreenAverage(ds.bumpedNonMatching);

                    str = String.Format("{0:mm:ss}", atime).TrimStart(new Char[] { '0' });
                    if (Custom.Custom_RalteLor)
                    {
                        str = "";
                    }
                    Drawing.DrawText(mainform.m_Graphics, str, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTimeBot, Drawing.TextAlignment.TopRight);
                }
                if (CVM.Options.ShowTimeOfDay)
                {
                    // The clock is drawn over a background fill so that repeated repaints in
                    // DrawElapsedTime do not overlap old text.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, TimeNow.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }
                // Each half's waiting count comes from the overflow its index builder reported.
                // Zero or negative values are shown as "0".
                if (TopLeftOverflow > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, TopLeftOverflow.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaitingTop, Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaitingTop, Drawing.TextAlignment.MiddleRight);
                }
                if (BotLeftOverflow > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, BotLeftOverflow.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaitingBot, Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaitingBot, Drawing.TextAlignment.MiddleRight);
                }
                // The cook-line-closed image covers the client area, less the command panel height
                // when that panel is visible. It is drawn after the panels so it sits on top of
                // them.
                if ((CVM.Options.LoadBalance != "00") & CVM.Options.SuspendLoadBalancing)
                {
                    int height;

                    height = (mainform.ClientRectangle.Height);
                    if (mainform.commandPanel.Visible)
                    {
                        height = height - mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, height);
                }

                int X, Y;

                // At most four overlay images can be drawn, one per selected action. Both print
                // flags share the print image, and all use the same centring rule.
                if (ParkSelected)
                {
                    // The image is centred at 415/800 of the width and 313/600 of the height, with
                    // the multiplication done before the division to keep integer precision. On an
                    // 800x600 client with a 100x80 image, X = 415 - 50 = 365 and Y = 313 - 40 =
                    // 273.
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel visible, the vertical centre moves up by half the
                        // panel height before scaling. For a 600-high client, a 60-high panel and
                        // an 80-high image, Y = 600 * 283 / 600 - 40 = 243.
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, X, Y);
                }
                if (ForwardSelected)
                {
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
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, X, Y);
                }
                // The queued card is drawn last so that it stays above everything else in the
                // frame.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }
                mainform.Refresh();
            }
            /// <summary>
            /// Repaints only the time-dependent parts onto the existing frame: the clock and each
            /// panel's elapsed time, using CurrentIndex from the last DrawScreen. The closed-line
            /// image, the overlays and the card are drawn again afterwards so they stay above the
            /// updated text.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                DateTime TimeNow = DateTime.Now;
                if (CVM.Options.ShowTimeOfDay)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, TimeNow.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }
                for (int cnt = 0; cnt < m_rect_OrderBounds.Length; cnt++)
                {
                    // overrideFlash is passed through with the current flash state to each panel's
                    // elapsed-time drawing.
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics, mainform.m_MessageFont, CurrentIndex.Entry[cnt], mainform.m_bFlash, overrideFlash, TimeNow);
                }
                int height;
                // Same condition and size rule as in DrawScreen.
                if ((CVM.Options.LoadBalance != "00") & CVM.Options.SuspendLoadBalancing)
                {
                    height = (mainform.ClientRectangle.Height);
                    if (mainform.commandPanel.Visible)
                    {
                        height = height - mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, height);
                }

                int X, Y;

                // Same centring arithmetic as in DrawScreen, so each image lands in the same place
                // in both paint paths.
                if (ParkSelected)
                {
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, X, Y);
                }
                if (ForwardSelected)
                {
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
                    X = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    Y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        Y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, X, Y);
                }
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }
                mainform.Refresh();
            }
            /// <summary>
            /// The panel count is the number of layout rectangles. It sets how high the Bump guards
            /// in KeyPress reach and how many entries DrawScreen fills.
            /// </summary>
            public override int NumberOfPanels
            {
                get
                {
                    return m_rect_OrderBounds.Length;
                }
            }
            /// <summary>
            /// Reports the size of the first rectangle only. An empty rectangle array makes this
            /// throw IndexOutOfRangeException.
            /// </summary>
            public override int PanelHeight
            {
                get
                {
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
            /// <summary>
            /// Returns the layout array itself, not a copy, so changes to its elements change the
            /// hit tests and drawing here.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get
                {
                    return m_rect_OrderBounds;
                }
            }
        }
        public static partial class Sum_Subs
        {
            /// <summary>
            /// As const values, these limits are compiled into every caller, so changing them means
            /// rebuilding all code that reads them.
            /// </summary>
            public const int SUMMARY_ARRAY_MAX_ITEMS = 200;
            public const int SUMMARY_ARRAY_MODS_PER_ITEM = 25;
        }
    }
}
