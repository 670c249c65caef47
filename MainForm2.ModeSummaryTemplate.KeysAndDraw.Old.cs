/*
 * Handles keyboard and mouse input and redraws the screen for the summary screen modes, which show
 * a row of order panels beside a scrollable summary box. KeyPress and MouseHandler turn a key or a
 * pointer position into a call on the main form: bump, highlight, switch mode, preview or recall.
 * Some keys and taps instead move SummaryBoxIndex and redraw at once. DrawScreen rebuilds
 * CurrentIndex, PreviewCount and RecallCount from the current order list and then paints the whole
 * frame. The input handlers read that CurrentIndex, so they act on the panels from the most recent
 * draw.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using TORNEREL.DLLs; 
using TTLVProtocol;

namespace TORNEREL
{ 
    public partial class MainForm2 : Form
    {
        #region Classic 1.0 Mode Template

        public partial class ModeSummaryTemplate : ModeTemplate
        {
            #region Key/Mouse Event Implementation

            /// <summary>
            /// Maps one logical key function to an action. Bump keys act on CurrentIndex.Entry at
            /// the matching position. In a summary mode, one bump key scrolls the summary box
            /// forward instead of bumping. Mode keys switch to the layout variant that matches the
            /// current summary mode. Park, Preview and Recall follow option settings. Key functions
            /// with no case here do nothing.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    // Bump1 to Bump5 index entries 0 to 4 with no NumberOfPanels check. The higher
                    // bump keys check the panel count first.
                    case (KeyFunction.Bump1):  //F2
                        mainform.Function_BumpOrder(CurrentIndex.Entry[0]);
                        break;
                    case (KeyFunction.Bump2):  //F3
                        mainform.Function_BumpOrder(CurrentIndex.Entry[1]);
                        break;
                    case (KeyFunction.Bump3):  //F4
                        mainform.Function_BumpOrder(CurrentIndex.Entry[2]);
                        break;
                    case (KeyFunction.Bump4):  //F5
                        mainform.Function_BumpOrder(CurrentIndex.Entry[3]);
                        break;
                    case (KeyFunction.Bump5):  //F6
                        mainform.Function_BumpOrder(CurrentIndex.Entry[4]);
                        break;
                    case (KeyFunction.Bump6):  //F7
                        // In ThreeSummary mode, F7 scrolls the summary box instead of bumping.
                        // SummaryBoxIndex is raised and the frame redrawn, and DrawScreen passes
                        // the index by ref to DrawSummaryItems, which may adjust it. In other
                        // modes F7 bumps entry 5, and that is not guarded by the panel count.
                        if (ID == ScreenMode.ThreeSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[5]); }
                        break;
                    case (KeyFunction.Bump7):  //F8
                        // The key is used only when there are at least seven order rectangles.
                        // This keeps Entry[6] from being used when there are fewer panels.
                        if (NumberOfPanels > 6)
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[6]); }
                        break;
                    case (KeyFunction.Bump8):  //F9
                        // Each summary mode takes its scroll key from the same pattern:
                        // ThreeSummary uses Bump6, FourSummary Bump8, FiveSummary Bump10, up to
                        // TenSummary with Bump20. In any other mode the key falls back to a bump,
                        // guarded by the panel count.
                        if (ID == ScreenMode.FourSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { if (NumberOfPanels > 7) { mainform.Function_BumpOrder(CurrentIndex.Entry[7]); } }
                        break;
                    case (KeyFunction.Bump9):  //F10
                        if (NumberOfPanels > 8)
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[8]); }
                        break;
                    case (KeyFunction.Bump10):  //F11
                        if (ID == ScreenMode.FiveSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { if (NumberOfPanels > 9) { mainform.Function_BumpOrder(CurrentIndex.Entry[9]); } }
                        break;
                    case (KeyFunction.Bump11):  //F12
                        if (NumberOfPanels > 10)
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[10]); }
                        break;
                    case (KeyFunction.Bump12):  //F13
                        if (ID == ScreenMode.SixSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { if (NumberOfPanels > 11) { mainform.Function_BumpOrder(CurrentIndex.Entry[11]); } }
                        break;
                    case (KeyFunction.Bump13):  //F14
                        if (NumberOfPanels > 12)
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[12]); }
                        break;
                    case (KeyFunction.Bump14):  //F15
                        if (ID == ScreenMode.SevenSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { if (NumberOfPanels > 13) { mainform.Function_BumpOrder(CurrentIndex.Entry[13]); } }
                        break;
                    case (KeyFunction.Bump15):  //F16
                        if (NumberOfPanels > 14)
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[14]); }
                        break;
                    case (KeyFunction.Bump16):  //F17
                        if (ID == ScreenMode.EightSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { if (NumberOfPanels > 15) { mainform.Function_BumpOrder(CurrentIndex.Entry[15]); } }
                        break;
                    case (KeyFunction.Bump17):  //F18
                        if (NumberOfPanels > 16)
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[16]); }
                        break;
                    case (KeyFunction.Bump18):  //F19
                        if (ID == ScreenMode.NineSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { if (NumberOfPanels > 17) { mainform.Function_BumpOrder(CurrentIndex.Entry[17]); } }
                        break;
                    // The odd-numbered bump keys from Bump7 upward only bump, and only when
                    // NumberOfPanels is larger than the entry index. For example, Bump19 needs at
                    // least 19 panels to reach Entry[18].
                    case (KeyFunction.Bump19):  //F21
                        if (NumberOfPanels > 18)
                        { mainform.Function_BumpOrder(CurrentIndex.Entry[18]); }
                        break;
                    case (KeyFunction.Bump20):  //F22
                        // Bump20 has no bump fallback. Outside TenSummary mode it does nothing.
                        if (ID == ScreenMode.TenSummary)
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                        else
                        { }
                        break;
                    case (KeyFunction.ModeX1):  //F23
                        // Goes from the current summary mode to the x1 layout with the same column
                        // count, for example FiveSummary to 5x1. It acts only when the 4-screen
                        // option is enabled. Any ID not listed falls to the 3x1 layout.
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSummary:
                                    { mainform.Function_SwitchTo3x1(false); } break;
                                case ScreenMode.FourSummary:
                                    { mainform.Function_SwitchTo4x1(false); } break;
                                case ScreenMode.FiveSummary:
                                    { mainform.Function_SwitchTo5x1(false); } break;
                                case ScreenMode.SixSummary:
                                    {mainform.Function_SwitchTo6x1(false); } break;
                                case ScreenMode.SevenSummary:
                                    { mainform.Function_SwitchTo7x1(false); } break;
                                case ScreenMode.EightSummary:
                                    { mainform.Function_SwitchTo8x1(false); } break;
                                case ScreenMode.NineSummary:
                                    { mainform.Function_SwitchTo9x1(false); } break;
                                case ScreenMode.TenSummary:
                                    { mainform.Function_SwitchTo10x1(false); } break;
                                default:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                            }
                        }
                        break;
                    case (KeyFunction.ModeX2):  //F24
                        // Same mapping as ModeX1 but to the x2 layouts, controlled by the 8-screen
                        // option. An unlisted ID goes to 3x2.
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSummary:
                                    { mainform.Function_SwitchTo3x2(false); } break;
                                case ScreenMode.FourSummary:
                                    { mainform.Function_SwitchTo4x2(false); } break;
                                case ScreenMode.FiveSummary:
                                    { mainform.Function_SwitchTo5x2(false); } break;
                                case ScreenMode.SixSummary:
                                    { mainform.Function_SwitchTo6x2(false); } break;
                                case ScreenMode.SevenSummary:
                                    { mainform.Function_SwitchTo7x2(false); } break;
                                case ScreenMode.EightSummary:
                                    { mainform.Function_SwitchTo8x2(false); } break;
                                case ScreenMode.NineSummary:
                                    { mainform.Function_SwitchTo9x2(false); } break;
                                case ScreenMode.TenSummary:
                                    { mainform.Function_SwitchTo10x2(false); } break;
                                default:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;
                            }
                        }
                        break;
                    case (KeyFunction.ModeSplit):  //F25
                        // Same mapping again, to the split layouts, controlled by the split
                        // option. An unlisted ID goes to 3Split.
                        if (CVM.Options.EnableSplitButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSummary:
                                    { mainform.Function_SwitchTo3Split(false); } break;
                                case ScreenMode.FourSummary:
                                    { mainform.Function_SwitchTo4Split(false); } break;
                                case ScreenMode.FiveSummary:
                                    { mainform.Function_SwitchTo5Split(false); } break;
                                case ScreenMode.SixSummary:
                                    { mainform.Function_SwitchTo6Split(false); } break;
                                case ScreenMode.SevenSummary:
                                    { mainform.Function_SwitchTo7Split(false); } break;
                                case ScreenMode.EightSummary:
                                    { mainform.Function_SwitchTo8Split(false); } break;
                                case ScreenMode.NineSummary:
                                    { mainform.Function_SwitchTo9Split(false); } break;
                                case ScreenMode.TenSummary:
                                    { mainform.Function_SwitchTo10Split(false); } break;
                                default:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;
                            }
                        }
                        break;
                    case (KeyFunction.ModeSummary):  //F26
                        // Pressing the summary key cycles the column count forward. It needs both
                        // the summary button option and the change-columns option, and does
                        // nothing if either is off. For example, ThreeSummary goes to FourSummary,
                        // and NineSummary goes to TenSummary.
                        if (CVM.Options.EnableSummaryButton)
                        {
                            if (CVM.Options.EnableChangeNumberOfColumns)
                            {
                                switch (ID)
                                {
                                    case ScreenMode.ThreeSummary:
                                        { mainform.Function_SwitchTo4Summary(false); } break;
                                    case ScreenMode.FourSummary:
                                        { mainform.Function_SwitchTo5Summary(false); } break;
                                    case ScreenMode.FiveSummary:
                                        { mainform.Function_SwitchTo6Summary(false); } break;
                                    case ScreenMode.SixSummary:
                                        { mainform.Function_SwitchTo7Summary(false); } break;
                                    case ScreenMode.SevenSummary:
                                        { mainform.Function_SwitchTo8Summary(false); } break;
                                    case ScreenMode.EightSummary:
                                        { mainform.Function_SwitchTo9Summary(false); } break;
                                    case ScreenMode.NineSummary:
                                        { mainform.Function_SwitchTo10Summary(false); } break;
                                    // TenSummary has no case of its own, so it lands here and
                                    // wraps back to ThreeSummary. This closes the cycle. Any other
                                    // unlisted ID also goes to ThreeSummary.
                                    default:
                                        mainform.Function_SwitchTo3Summary(false);
                                        break;
                                }
                            }
                        }
                        break;
                    case (KeyFunction.ModeNotification):  //F27
                        // Each of the notification, production and OCS keys switches mode only
                        // when its option flag is set. Otherwise the key is ignored.
                        if (CVM.Options.EnableNotification)
                        { mainform.Function_SwitchToNotification(false); }
                        break;
                    case (KeyFunction.ModeProduction):  //F28
                        if (CVM.Options.EnableProduction)
                        { mainform.Function_SwitchToProduction(false); }
                        break;
                    case (KeyFunction.ModeOCS):   //F29
                        if (CVM.Options.EnableOCS)
                        { mainform.Function_SwitchToOCS(false); }
                        break;
                    case (KeyFunction.ModeScreenSaver):  //F30
                        // The screen saver switch takes no argument, unlike the other mode
                        // switches here, which all pass false.
                        if (CVM.Options.ScreenSaverEnable)
                        { mainform.Function_SwitchToScreenSaver(); }
                        break;
                    case (KeyFunction.Park):   //F31
                        // What the park key does depends on the ParkFunction option. A
                        // ParkFunction value with no case here makes the key do nothing.
                        switch (CVM.Options.ParkFunction)
                        {
                            // With parking disabled, the key shows the dashboard instead.
                            case (ParkFunc.Disable):
                                mainform.Function_ShowDashboard();
                                break;
                            // Park and ParkUnPark share the same call, so any toggling between
                            // them is left to Function_Park.
                            case (ParkFunc.Park):
                            case (ParkFunc.ParkUnPark):
                                mainform.Function_Park();
                                break;
                            case (ParkFunc.Recipe):
                                mainform.Function_Recipe();
                                break;
                            case (ParkFunc.ForwardOrder):
                                mainform.Function_Forward();
                                break;
                            case (ParkFunc.PrintAndBumpOrder):
                                mainform.Function_PrintAndBumpOrderManually();
                                break;
                            case (ParkFunc.PrintOrder):
                                mainform.Function_PrintOrder();
                                break;
                        }
                        break;
                    case (KeyFunction.Preview):  //F32
                        // Preview moves by one order, or by a whole screen of panels when the
                        // option is ByPage. For example, with eight order rectangles a page step
                        // passes 8.
                        int j1 = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        { j1 = m_rect_OrderBounds.Length; }
                        mainform.Function_Preview(j1);
                        break;
                    case (KeyFunction.Recall):   //F33
                        // Recall uses the same step rule as Preview: 1, or the number of order
                        // rectangles when paging.
                        int k1 = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        { k1 = m_rect_OrderBounds.Length; }
                        mainform.Function_Recall(k1);
                        break;
                    case (KeyFunction.Restore): //F34
                        mainform.Function_Restore();
                        break;
                    case (KeyFunction.Debug):  //F35
                        mainform.Function_Debug();
                        break;
                    case (KeyFunction.CloseApp): //F36
                        mainform.Function_CloseApp();
                        break;
                }
            }

            /// <summary>
            /// Works out which screen area a pointer event hit and acts on it. There are two
            /// layouts of hit areas. Without touch, each panel body selects or bumps its whole
            /// order. With touch, a panel body selects a single item line and the 50-pixel status
            /// strip selects the order. In both, the summary box scrolls up when its upper half is
            /// hit and down when its lower half is hit.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {

                if (!CVM.Options.Touch_Enable)
                {
                    // i stays -1 unless a panel body contains the point. That sends the event on
                    // to the summary box check or the bump box.
                    int i = -1;

                    Rectangle r;
                    // order area
                    for (int j = 0; j < m_rect_OrderBounds.Length; j++)
                    {
                        r = m_rect_OrderBounds[j];
                        // Takes the 50-pixel status strip off each panel. The strip is at the
                        // bottom unless StatusBoxAtTop is set, in which case the rectangle moves
                        // down 50 so the strip is at the top. For example, a panel at Y 0 with
                        // height 400 gives a body of 0 to 350, or 50 to 400 with the status at
                        // top.
                        r.Height -= 50;

                        if (CVM.Options.StatusBoxAtTop) r.Y += 50;

                        if (r.Contains(Coordinates))
                        {
                            i = j;
                            break;
                        }
                    }

                    // A hit on a panel with no order (OrderPos -1) is not handled here. It falls
                    // through to the summary check and then to the bump box branch, just like a
                    // hit in a status strip.
                    if (i > -1 && (CurrentIndex.Entry[i].OrderPos > -1))
                    {
                        switch (func)
                        {
                            case (MouseFunction.Click):
                                mainform.Function_HighlightOrder(CurrentIndex.Entry[i]);
                                break;
                            case (MouseFunction.DoubleClick):
                                mainform.Function_BumpOrder(CurrentIndex.Entry[i]);
                                break;
                        }
                    }
                    else if (m_rect_SumBounds.Contains(Coordinates))
                    {
                        // The summary box is split at its vertical midpoint. For example, with Top
                        // 100 and Height 300 the split is at 250: Y 249 scrolls back and Y 250
                        // scrolls forward. Click and double-click are treated the same here.
                        if (Coordinates.Y < (m_rect_SumBounds.Top + (m_rect_SumBounds.Height / 2)))
                        {
                            SummaryBoxIndex--;
                            DrawScreen(mainform);
                        }
                        else
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                    }
                    else
                    {
                        switch (func)
                        {
                            case (MouseFunction.Click):
                                // A single click outside any order and the summary box opens the
                                // on-screen bump box. A double-click there does nothing.
                                mainform.ShowOnScreenBumpBox();
                                break;
                            case (MouseFunction.DoubleClick):
                                break;
                        }
                    }
                }
                else
                {
                    // In touch mode the summary box is checked before the panels.
                    if (m_rect_SumBounds.Contains(Coordinates))
                    {
                        if (Coordinates.Y < (m_rect_SumBounds.Top + (m_rect_SumBounds.Height / 2)))
                        {
                            SummaryBoxIndex--;
                            DrawScreen(mainform);
                        }
                        else
                        {
                            SummaryBoxIndex++;
                            DrawScreen(mainform);
                        }
                    }
                    else
                    {
                        // For each panel, r is the body with the 50-pixel strip removed and r2 is
                        // that strip. With the status at the bottom, r2 starts where r ends. For
                        // example, a panel at Y 100 with height 400 gives a body of 100 to 450 and
                        // a strip of 450 to 500. With the status at top, r moves down 50 and r2
                        // keeps the panel's own top.
                        Rectangle r,r2;
                        for (int j = 0; j < m_rect_OrderBounds.Length; j++)
                        {
                            r = m_rect_OrderBounds[j];
                            r2 = m_rect_OrderBounds[j];
                            r.Height -= 50;
                            r2.Height = 50;

                            if (CVM.Options.StatusBoxAtTop)
                            {
                                r.Y += 50;
                            }
                            else
                            {
                                r2.Y += r.Height;
                            }
                            
                            if (r.Contains(Coordinates))
                            {
                                // The item hit test reads PixelsPerLine, HeaderCount, StartItem
                                // and EndItem from the entry as it was left by the last
                                // DrawScreen. A tap therefore matches what is on screen only if no
                                // redraw has changed the entry since.
                                if (CurrentIndex.Entry[j].OrderPos > -1)
                                {
                                    switch (func)
                                    {
                                        case (MouseFunction.Click):
                                        case (MouseFunction.DoubleClick):
                                            // Turns the tap position into an item index. For
                                            // example, with a tap 95 pixels below r.Y, 20 pixels
                                            // per line, 2 header lines and StartItem 10, the
                                            // result is 4 - 2 + 10 = 12. Header lines come out
                                            // below StartItem and are dropped as non-item lines.
                                            int itemno = ((Coordinates.Y - r.Y) / (CurrentIndex.Entry[j].PixelsPerLine)) - CurrentIndex.Entry[j].HeaderCount + CurrentIndex.Entry[j].StartItem;
                                            // Tap rows above StartItem (header lines) or below
                                            // EndItem (empty space under the last shown item) give
                                            // -1, so nothing is highlighted.
                                            if (itemno > CurrentIndex.Entry[j].EndItem || itemno < CurrentIndex.Entry[j].StartItem)// if not an item line
                                            {
                                                itemno = -1;
                                            }
                                            if (itemno >= 0)
                                            {
                                                // The line number is mapped through the order's
                                                // FindPreviousMainItem. A tap on any line is then
                                                // highlighted through the item index that call
                                                // returns, and a negative result cancels the
                                                // highlight.
                                                itemno = CVM.Orders[CurrentIndex.Entry[j].OrderPos].FindPreviousMainItem(itemno);
                                            }
                                            
                                            if (itemno >= 0)
                                            {
                                                mainform.Function_HighlightItem(CurrentIndex.Entry[j].OrderPos, itemno);
                                            }
                                            break;
                                    }
                                }
                                // The loop stops at the first panel whose body contains the point,
                                // even when that panel has no order. No other panel is tested
                                // after that.
                                break;
                            }
                            else if (r2.Contains(Coordinates))
                            {
                                if (CurrentIndex.Entry[j].OrderPos > -1)
                                {
                                    switch (func)
                                    {
                                        case (MouseFunction.Click):
                                        case (MouseFunction.DoubleClick):
                                            // Tapping the status strip selects the whole order,
                                            // much as a click on the body does in non-touch mode.
                                            // There is no bump on double-tap here.
                                            mainform.Function_HighlightOrder(CurrentIndex.Entry[j]);
                                            break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Public Variables

            /// <summary>
            /// The number of panels is the number of order rectangles laid out for this mode. It
            /// sets the bump key guards and the page step.
            /// </summary>
            public override Int32 NumberOfPanels 
            {
                get { return (m_rect_OrderBounds.Length); }
            }

            public override Int32 PanelHeight
            {
                // Panel size is read from the first rectangle, so all panels are taken to be that
                // size. An empty rectangle array makes this indexer throw.
                get { return (m_rect_OrderBounds[0].Height); } //equating 'panel' to cell here
            }

            public override Int32 PanelWidth
            {
                get { return (m_rect_OrderBounds[0].Width); } //equating 'panel' to celll here
            }

            /// <summary>
            /// Returns the layout array itself rather than a copy, so changes a caller makes to its
            /// elements also change this mode's hit testing and drawing.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get { return (m_rect_OrderBounds); }
            }
            #endregion
            
            /// <summary>
            /// Besides the base reset, moves the summary box back to its first item.
            /// </summary>
            public override void ResetData()
            {
                base.ResetData();

                SummaryBoxIndex = 0;
            }

            /// <summary>
            /// Paints one full frame into mainform.m_Graphics, layer by layer. Each later step
            /// draws over the earlier ones: background, divider lines, summary box, order panels,
            /// summary items, then status texts and overlay images, with the recipe card last. It
            /// also rebuilds CurrentIndex, which KeyPress and MouseHandler depend on.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                // The span exclude list is cleared on every draw while spanning is enabled, so it
                // only ever holds what this frame's drawing adds.
                if (CVM.Options.SpanLetter > 0) mainform.SpanInfo.ExcludeList.Clear();

                // The same order list feeds both the panel index and the summary calculation, so
                // the panels and the summary box are built from one list.
                orderpointerlist DrawOrders = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                // The preview and recall counts go in and come back by ref, and are stored again
                // so the next draw starts from the updated values. s receives the count shown
                // later as orders waiting.
                Int32 p = PreviewCount, r = RecallCount, s;

                CurrentIndex = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length, DrawOrders, true, ref p, ref r, out s);
                PreviewCount = p; RecallCount = r;

                // clear screen and use background color
                mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);

                // draw vertical bars (split bar and order column dividers)
                SolidBrush bSolid = new SolidBrush(CVM.Options.Color_Form_Lines);

                // One brush is reused: its colour is changed for the summary background and again
                // for the summary box lines, then it is disposed once at the end.
                for (int i = 0; i < m_rect_VertLine.Length; i++)
                {
                    mainform.m_Graphics.FillRectangle(bSolid, m_rect_VertLine[i]);
                }
                // draw only hoizonal bars for this mode
                mainform.m_Graphics.FillRectangle(bSolid, m_rect_HorzLine1);

                // summary box background
                bSolid.Color = CVM.Options.Color_Form_SumBoxBackground;
                mainform.m_Graphics.FillRectangle(bSolid, m_rect_SumBounds);
                // summary box lines
                bSolid.Color = CVM.Options.Color_Form_SumBoxLines;
                mainform.m_Graphics.FillRectangle(bSolid, m_rect_SumBoxTopLine);
                mainform.m_Graphics.FillRectangle(bSolid, m_rect_SumBoxLeftLine);
                bSolid.Dispose();

                // prepare for drawing order details
                DateTime DisplayTime = DateTime.Now;
                // Bump numbers go in the top-left corner. When the status box is at the top they
                // move to the bottom-left so they do not cover it.
                Drawing.TextAlignment StatusLocation = Drawing.TextAlignment.TopLeft;
                if (CVM.Options.StatusBoxAtTop)
                    StatusLocation = Drawing.TextAlignment.BottomLeft;

                // draw each order panel
                for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    // Each entry is passed by ref, so the drawing call can write layout details
                    // back into CurrentIndex. MouseHandler later reads those same entries for item
                    // hit testing.
                    Drawing.DrawClassicOrder(mainform.m_Graphics, mainform.m_ItemFont, mainform.m_MessageFont, ref CurrentIndex.Entry[i], m_rect_OrderBounds[i],
                        CVM.Options.Color_Form_Background, CVM.Options.Color_Form_PanelBorder, CVM.Options.Color_Form_PanelFill, mainform.m_bFlash, DisplayTime);

                    // draw bump number if required
                    if (CVM.Options.ShowBumpNumbers)
                    {
                        // Bump numbers start at 1, so the number on panel i matches key BumpN for
                        // entry N-1.
                        Drawing.DrawText(mainform.m_Graphics, (i + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[i], StatusLocation);
                    }
                }

                // Draw Summary Items
                SummaryArray.Clear();
                // The summary array is cleared and then refilled by the method chosen by the
                // SummaryBy option. A SummaryBy value with no case leaves the box empty. For
                // ingredients, the Generic001 POS type uses its own calculation.
                switch (CVM.Options.SummaryBy)
                {
                    case (SummaryFunction.ItemsOnly):
                        Sum_Subs.CalculateSummaryNormal(DrawOrders, SummaryArray);
                        break;
                    case (SummaryFunction.ItemsAndModifiers):
                        Sum_Subs.CalculateSummaryNormalIncludeMods(DrawOrders, SummaryArray);
                        break;
                    case (SummaryFunction.SelectedItemsOnly):
                        Sum_Subs.CalculateSummarySelectedItemsOnly(DrawOrders, SummaryArray);
                        break;
                    case (SummaryFunction.Ingredients):
                         if (CVM.PosType != posType.Generic001)
                         {Sum_Subs.CalculateSummaryByIngredient(DrawOrders, SummaryArray);}
                         else
                         {Sum_Subs.CalculateSummaryByIngredientQT(DrawOrders, SummaryArray);}
                        break;
                    case (SummaryFunction.SpeedOfService):
                        Sum_Subs.CalculateSummaryBySpeedOfService(DrawOrders, SummaryArray);
                        break;
                }
                // SummaryBoxIndex is passed by ref, so DrawSummaryItems can replace the scroll
                // position that the keys and taps changed before this draw.
                Sum_Subs.DrawSummaryItems(mainform.m_Graphics, mainform.m_ItemFont, m_rect_SumBounds, SummaryArray, ref SummaryBoxIndex);

                // Draw Staffing Level
                SolidBrush b;
                // The staffing level badge is drawn only for the Generic001 POS type and only when
                // the level is positive.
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



                // Display Monitor Name
                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }

                // Display Average Order Time
                if (CVM.Options.ShowAverageOrderTime)
                {
                    // Average and AverageItemTime are formatted as minutes and seconds, and
                    // leading zeros are then trimmed. For example, 03:25 shows as 3:25 and 00:45
                    // as :45. With the custom flag set, the text is replaced by the average item
                    // count and the average item time.
                    string text = CVM.Options.Caption_AvgOrderTime + "  " + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart(new char[] { '0' });

                    //Displays average item count and average item time
                    if (Custom.Custom_RalteLor)
                    {
                        text = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount.ToString() + "  " + CVM.Options.Caption_Average + "=" + string.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart(new char[] { '0' });
                    }


                    Drawing.DrawText(mainform.m_Graphics, text, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }


                // Display Time of Day
                if (CVM.Options.ShowTimeOfDay)
                {
                    // Uses the same DisplayTime that the order panels used, so the clock matches
                    // the panel timers. The text is drawn on a filled background in the form
                    // colour.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, DisplayTime.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }


                // Display Orders Waiting
                if (s > 0)
                {
                    // A count of zero or below shows "0", so the waiting box is never blank.
                    Drawing.DrawText(mainform.m_Graphics, s.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                else
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);

                // display image on BOH monitors if KDS is closed
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    // The closed image is drawn when load balancing is set to a value other than
                    // "00" and is suspended. Its height leaves out the command panel when that
                    // panel is visible.
                    int height = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        height -= mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, height);
                }

                // Draw Park Image
                if (ParkSelected)
                {
                    // Centres the image on the point at 415/800 of the width and 313/600 of the
                    // height. Multiplying before dividing keeps integer precision. For example, a
                    // width of 1024 gives 531, less half the bitmap width. With the command panel
                    // visible, half its height is taken off the 313 in that 600-unit scale: height
                    // 768 with a panel of 60 gives 768 × 283 / 600 = 362.
                    int x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetParkBitmapSize.Width / 2);
                    int y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetParkBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }

                // Draw Forward Image
                if (ForwardSelected)
                {
                    // Same placement rule as the park image, using the forward bitmap's size.
                    int x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetForwardBitmapSize.Width / 2);
                    int y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetForwardBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }

                // Draw PrintOrder Image
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
                {
                    // Either print flag shows the same print image, placed by the same rule.
                    int x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetPrintOrderBitmapSize.Width / 2);
                    int y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetPrintOrderBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }

                // Draw Recipe Image
                if (RecipeSelected)
                {
                    // Same placement rule, using the recipe bitmap's size.
                    int x = (mainform.ClientRectangle.Width * 415 / 800) - (Drawing.Images.GetRecipeBitmapSize.Width / 2);
                    int y = (mainform.ClientRectangle.Height * 313 / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = (mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600) - (Drawing.Images.GetRecipeBitmapSize.Height / 2);
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x, y);
                }

                // Draw Recipe Card 
                if (mainform.m_QCard.Count > 0)
                {
                    // The recipe card is drawn last, sized to the form bitmap, so it covers
                    // everything else while any card message is queued.
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                // Refresh is called once, after every layer is in place, so the form repaints with
                // the complete frame.
                mainform.Refresh();
            }
        }

        #endregion
    }
}
