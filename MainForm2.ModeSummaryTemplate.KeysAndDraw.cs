/*
 * Handles keyboard functions, mouse and touch input, and screen painting for a summary screen mode
 * that shows a row of order panels beside a scrollable summary box. DrawScreen rebuilds
 * CurrentIndex from the order list and paints the whole form. KeyPress, MouseHandler and
 * DrawElapsedTime then read the panel entries in that CurrentIndex, so a full DrawScreen must have
 * run first for their panel indexes to mean anything. Each path that moves the summary box changes
 * SummaryBoxIndex and repaints through DrawScreen, and DrawScreen hands that index by ref to the
 * summary drawing code, which may change it again. Panel rectangles, line rectangles and the
 * summary box rectangle are fields shared by every method here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace TORNEREL
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        public partial class ModeSummaryTemplate : ModeTemplate
        {
            #region KeyPress

            /// <summary>
            /// Maps a logical key function to an action, based on which summary mode (ID) this
            /// instance is in. Bump keys act on the entry at the matching panel position in
            /// CurrentIndex. Mode keys switch to the layout of the same column count when the
            /// matching option is enabled. Unhandled functions fall through with no effect.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                // Bump1 through Bump5 index Entry directly with no panel-count check, so they rely
                // on CurrentIndex holding at least five entries. From Bump7 on, the cases first
                // compare the key position with NumberOfPanels.
                switch (func)
                {
                    // Key N bumps Entry[N-1]; for example, Bump3 bumps the order drawn in the
                    // third panel, which DrawScreen labels "3".
                    case KeyFunction.Bump1:
                        mainform.Function_BumpOrder(this.CurrentIndex.Entry[0]);
                        break;
                    case KeyFunction.Bump2:
                        mainform.Function_BumpOrder(this.CurrentIndex.Entry[1]);
                        break;
                    case KeyFunction.Bump3:
                        mainform.Function_BumpOrder(this.CurrentIndex.Entry[2]);
                        break;
                    case KeyFunction.Bump4:
                        mainform.Function_BumpOrder(this.CurrentIndex.Entry[3]);
                        break;
                    case KeyFunction.Bump5:
                        mainform.Function_BumpOrder(this.CurrentIndex.Entry[4]);
                        break;
                    case KeyFunction.Bump6:
                        // In each summary mode the key whose number is twice the mode's column
                        // count scrolls the summary box instead of bumping: Bump6 in ThreeSummary,
                        // Bump8 in FourSummary, and so on up to Bump20 in TenSummary. In every
                        // other mode that key bumps its panel as usual.
                        if (this.ID == ScreenMode.ThreeSummary)
                        {
                            // Only the index is advanced here; DrawScreen passes it by ref to the
                            // summary drawing, which may adjust it before painting.
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[5]);
                        }
                        break;
                    // Keys above six are ignored when the mode has fewer panels. For example, with
                    // 6 panels NumberOfPanels > 6 fails, so Bump7 does nothing rather than reading
                    // Entry[6].
                    case KeyFunction.Bump7:
                        if (this.NumberOfPanels > 6)
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[6]);
                        }
                        break;
                    case KeyFunction.Bump8:
                        if (this.ID == ScreenMode.FourSummary)
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            if (this.NumberOfPanels > 7)
                            {
                                mainform.Function_BumpOrder(this.CurrentIndex.Entry[7]);
                            }
                        }
                        break;
                    case KeyFunction.Bump9:
                        if (this.NumberOfPanels > 8)
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[8]);
                        }
                        break;
                    case KeyFunction.Bump10:
                        if (this.ID == ScreenMode.FiveSummary)
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            if (this.NumberOfPanels > 9)
                            {
                                mainform.Function_BumpOrder(this.CurrentIndex.Entry[9]);
                            }
                        }
                        break;
                    case KeyFunction.Bump11:
                        if (this.NumberOfPanels > 10)
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[10]);
                        }
                        break;
                    // Same pattern as Bump6: Bump12 scrolls the summary box in the six-column
                    // summary mode and otherwise bumps the twelfth panel if one exists.
                    case KeyFunction.Bump12:
                        if (this.ID == ScreenMode.SixSummary)
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            if (this.NumberOfPanels > 11)
                            {
                                mainform.Function_BumpOrder(this.CurrentIndex.Entry[11]);
                            }
                        }
                        break;
                    case KeyFunction.Bump13:
                        if (this.NumberOfPanels > 12)
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[12]);
                        }
                        break;
                    case KeyFunction.Bump14:
                        if (this.ID == ScreenMode.SevenSummary)
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            if (this.NumberOfPanels > 13)
                            {
                                mainform.Function_BumpOrder(this.CurrentIndex.Entry[13]);
                            }
                        }
                        break;
                    case KeyFunction.Bump15:
                        if (this.NumberOfPanels > 14)
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[14]);
                        }
                        break;
                    case KeyFunction.Bump16:
                        if (this.ID == ScreenMode.EightSummary)
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            if (this.NumberOfPanels > 15)
                            {
                                mainform.Function_BumpOrder(this.CurrentIndex.Entry[15]);
                            }
                        }
                        break;
                    case KeyFunction.Bump17:
                        if (this.NumberOfPanels > 16)
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[16]);
                        }
                        break;
                    case KeyFunction.Bump18:
                        if (this.ID == ScreenMode.NineSummary)
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            if (this.NumberOfPanels > 17)
                            {
                                mainform.Function_BumpOrder(this.CurrentIndex.Entry[17]);
                            }
                        }
                        break;
                    case KeyFunction.Bump19:
                        if (this.NumberOfPanels > 18)
                        {
                            mainform.Function_BumpOrder(this.CurrentIndex.Entry[18]);
                        }
                        break;
                    // Bump20 has no bump action; outside TenSummary it does nothing, even when
                    // more than nineteen panels exist.
                    case KeyFunction.Bump20:
                        if (this.ID == ScreenMode.TenSummary)
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                        }
                        break;
                    // Switches to the single-row layout with the same column count as this summary
                    // mode. Any ID not listed, which is unexpected for this class, falls back to
                    // the three-column layout. Nothing happens when the option is off.
                    case KeyFunction.ModeX1:
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            switch (this.ID)
                            {
                                case ScreenMode.ThreeSummary:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                                case ScreenMode.FourSummary:
                                    mainform.Function_SwitchTo4x1(false);
                                    break;
                                case ScreenMode.FiveSummary:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                                case ScreenMode.SixSummary:
                                    mainform.Function_SwitchTo6x1(false);
                                    break;
                                case ScreenMode.SevenSummary:
                                    mainform.Function_SwitchTo7x1(false);
                                    break;
                                case ScreenMode.EightSummary:
                                    mainform.Function_SwitchTo8x1(false);
                                    break;
                                case ScreenMode.NineSummary:
                                    mainform.Function_SwitchTo9x1(false);
                                    break;
                                case ScreenMode.TenSummary:
                                    mainform.Function_SwitchTo10x1(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                            }
                        }
                        break;
                    // Same column-preserving switch as ModeX1, but to the two-row layout, gated by
                    // its own option.
                    case KeyFunction.ModeX2:
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSummary:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;
                                case ScreenMode.FourSummary:
                                    mainform.Function_SwitchTo4x2(false);
                                    break;
                                case ScreenMode.FiveSummary:
                                    mainform.Function_SwitchTo5x2(false);
                                    break;
                                case ScreenMode.SixSummary:
                                    mainform.Function_SwitchTo6x2(false);
                                    break;
                                case ScreenMode.SevenSummary:
                                    mainform.Function_SwitchTo7x2(false);
                                    break;
                                case ScreenMode.EightSummary:
                                    mainform.Function_SwitchTo8x2(false);
                                    break;
                                case ScreenMode.NineSummary:
                                    mainform.Function_SwitchTo9x2(false);
                                    break;
                                case ScreenMode.TenSummary:
                                    mainform.Function_SwitchTo10x2(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;
                            }
                        }
                        break;
                    // Same column-preserving switch, to the split layout.
                    case KeyFunction.ModeSplit:
                        if (CVM.Options.EnableSplitButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeSummary:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;
                                case ScreenMode.FourSummary:
                                    mainform.Function_SwitchTo4Split(false);
                                    break;
                                case ScreenMode.FiveSummary:
                                    mainform.Function_SwitchTo5Split(false);
                                    break;
                                case ScreenMode.SixSummary:
                                    mainform.Function_SwitchTo6Split(false);
                                    break;
                                case ScreenMode.SevenSummary:
                                    mainform.Function_SwitchTo7Split(false);
                                    break;
                                case ScreenMode.EightSummary:
                                    mainform.Function_SwitchTo8Split(false);
                                    break;
                                case ScreenMode.NineSummary:
                                    mainform.Function_SwitchTo9Split(false);
                                    break;
                                case ScreenMode.TenSummary:
                                    mainform.Function_SwitchTo10Split(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;
                            }
                        }
                        break;
                    // Pressing the summary key while already in a summary mode steps to the next
                    // column count, and only when both the summary button and column changes are
                    // enabled.
                    case KeyFunction.ModeSummary:
                        if (CVM.Options.EnableSummaryButton)
                        {
                            if (CVM.Options.EnableChangeNumberOfColumns)
                            {
                                // For example, FourSummary goes to FiveSummary and NineSummary
                                // goes to TenSummary. TenSummary has no case and hits the default,
                                // which wraps back to ThreeSummary, so repeated presses cycle 3
                                // through 10.
                                switch (ID)
                                {
                                    case ScreenMode.ThreeSummary:
                                        mainform.Function_SwitchTo4Summary(false);
                                        break;
                                    case ScreenMode.FourSummary:
                                        mainform.Function_SwitchTo5Summary(false);
                                        break;
                                    case ScreenMode.FiveSummary:
                                        mainform.Function_SwitchTo6Summary(false);
                                        break;
                                    case ScreenMode.SixSummary:
                                        mainform.Function_SwitchTo7Summary(false);
                                        break;
                                    case ScreenMode.SevenSummary:
                                        mainform.Function_SwitchTo8Summary(false);
                                        break;
                                    case ScreenMode.EightSummary:
                                        mainform.Function_SwitchTo9Summary(false);
                                        break;
                                    case ScreenMode.NineSummary:
                                        mainform.Function_SwitchTo10Summary(false);
                                        break;
                                    default:
                                        mainform.Function_SwitchTo3Summary(false);
                                        break;
                                }
                            }
                        }
                        break;
                    // Each of these switches is gated by its own option and does nothing when that
                    // option is off.
                    case KeyFunction.ModeNotification:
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
                    // The Park key does whatever the configured ParkFunction selects. Park and
                    // ParkUnPark share one call, Disable shows the dashboard instead, and any
                    // value not listed does nothing.
                    case KeyFunction.Park:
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
                    // Preview steps one order at a time unless the option is ByPage, in which case
                    // the step is the number of panels; for example, eight panels gives
                    // Function_Preview(8).
                    case KeyFunction.Preview:
                        int count = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            count = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Preview(count);
                        break;
                    // Recall uses the same one-or-a-page rule as Preview. It needs its own local
                    // (count1) because case sections of one switch share a scope, so a second
                    // declaration of count would not compile.
                    case KeyFunction.Recall:
                        int count1 = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            count1 = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(count1);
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
                    // The layout keys and navigation keys below are recognised but have no effect
                    // in summary modes.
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

            #endregion KeyPress

            #region MouseHandler

            /// <summary>
            /// Routes a click or double-click at a form coordinate. Without touch, a click
            /// highlights an order and a double-click bumps it. With touch, a tap selects an item
            /// line or the whole order, and a double-tap behaves the same as a tap. In both modes,
            /// a hit in the summary box scrolls it up or down.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, System.Drawing.Point Coordinates, MouseFunction func)
            {
                // The non-touch branch checks order panels first and the summary box second. The
                // touch branch checks the summary box first.
                if (CVM.Options.Touch_Enable == false)
                {
                    // -1 means no panel was hit; it stays -1 when the loop finishes without a
                    // match.
                    int OrderIndexClicked = -1;
                    Rectangle rect;

                    // Check against bump box bounds
                    for (int Index = 0; Index < m_rect_OrderBounds.Length; Index++)
                    {
                        rect = m_rect_OrderBounds[Index];

                        // The hit area excludes a 50-pixel strip from each panel: the bottom strip
                        // by default, or the top strip when the status box is at the top, which
                        // the Y shift below handles. A click in that strip never counts as a panel
                        // hit here.
                        rect.Height = rect.Height - 50;

                        if (CVM.Options.StatusBoxAtTop == true)
                            rect.Y = rect.Y + 50;

                        if (rect.Contains(Coordinates) == true)
                        {
                            OrderIndexClicked = Index;
                            break;
                        }
                    }
                    // A hit on a panel whose entry has no order (OrderPos of -1) is treated like a
                    // miss, so it falls through to the summary-box test and then to the on-screen
                    // bump box.
                    if (OrderIndexClicked > -1 && this.CurrentIndex.Entry[OrderIndexClicked].OrderPos > -1)
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                mainform.Function_HighlightOrder(this.CurrentIndex.Entry[OrderIndexClicked]);
                                break;
                            case MouseFunction.DoubleClick:
                                mainform.Function_BumpOrder(this.CurrentIndex.Entry[OrderIndexClicked]);
                                break;
                        }
                    }
                    else
                    {
                        // Reached when no panel was hit or the panel was empty.
                        if (m_rect_SumBounds.Contains(Coordinates) == true)
                        {
                            // The summary box is split at its vertical midpoint. For example, with
                            // Top 100 and Height 200 the midpoint is 200, so a click at Y 150
                            // scrolls back one step and a click at Y 250 scrolls forward one step.
                            if (Coordinates.Y < (m_rect_SumBounds.Top + (m_rect_SumBounds.Height / 2)))
                            {
                                this.SummaryBoxIndex--;
                                this.DrawScreen(mainform);
                            }
                            else
                            {
                                this.SummaryBoxIndex++;
                                this.DrawScreen(mainform);
                            }
                        }
                        else
                        {
                            // A single click outside every panel and the summary box opens the
                            // on-screen bump box; a double-click there is ignored.
                            switch (func)
                            {
                                case MouseFunction.Click:
                                    mainform.ShowOnScreenBumpBox();
                                    break;
                                case MouseFunction.DoubleClick:
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    #region Collision Detection and Handling

                    // In touch mode the summary box is tested before the panels, so a tap there
                    // only scrolls. Halves are split at the midpoint, as in the non-touch branch.
                    if (m_rect_SumBounds.Contains(Coordinates) == true)
                    {
                        if (Coordinates.Y < (m_rect_SumBounds.Top + (m_rect_SumBounds.Height / 2)))
                        {
                            this.SummaryBoxIndex--;
                            this.DrawScreen(mainform);
                        }
                        else
                        {
                            this.SummaryBoxIndex++;
                            this.DrawScreen(mainform);
                        }
                    }
                    else
                    {
                        #region HandleKeyPress

                        {

                            #region Local Variables

                            Rectangle OrderBbox;
                            Rectangle ButtonBbox;

                            #endregion Local Variables

                            // Each panel is split into an item area (OrderBbox) and a 50-pixel
                            // button strip (ButtonBbox) covering the part the item area leaves
                            // out. The loop stops at the first panel whose item area or button
                            // strip contains the point.
                            for (int Index = 0; Index < m_rect_OrderBounds.Length; Index++)
                            {
                                OrderBbox = m_rect_OrderBounds[Index];
                                // Rectangle is a value type, so both locals are independent copies
                                // and changing them leaves m_rect_OrderBounds untouched.
                                ButtonBbox = m_rect_OrderBounds[Index];

                                // For example, for a panel at Y 0 with Height 400, the item area
                                // is Y 0 to 350 and the button strip is Y 350 to 400. With the
                                // status box at the top, the strip is Y 0 to 50 and the item area
                                // is Y 50 to 400.
                                OrderBbox.Height = OrderBbox.Height - 50;
                                ButtonBbox.Height = 50;

                                if (CVM.Options.StatusBoxAtTop == true)
                                {
                                    OrderBbox.Y = OrderBbox.Y + 50;
                                }
                                else
                                {
                                    // The strip's Y is the panel's Y plus the reduced item height,
                                    // which puts it flush with the bottom of the panel.
                                    ButtonBbox.Y = ButtonBbox.Y + OrderBbox.Height;
                                }

                                if (OrderBbox.Contains(Coordinates) == true)
                                {

                                    #region Handle click/doubleclick within Order Bbox

                                    // Empty panels (OrderPos -1) still end the loop below, but
                                    // nothing is highlighted.
                                    if (this.CurrentIndex.Entry[Index].OrderPos > -1)
                                    {

                                        #region Local Variables

                                        int IPos;

                                        #endregion Local Variables

                                        switch (func)
                                        {
                                            case MouseFunction.Click:
                                            case MouseFunction.DoubleClick:
                                                // Converts the tap's height inside the item area
                                                // into an item position. It takes the whole lines
                                                // below the top of the area, subtracts the header
                                                // lines and adds the first item shown. For example,
                                                // an offset of 95 with 20 pixels per line gives 4;
                                                // with HeaderCount 2 and StartItem 5 that is item 7.
                                                // A tap in the header rows gives a negative value
                                                // and is skipped.
                                                IPos = ((Coordinates.Y - OrderBbox.Y) / this.CurrentIndex.Entry[Index].PixelsPerLine) - this.CurrentIndex.Entry[Index].HeaderCount + this.CurrentIndex.Entry[Index].StartItem;

                                                // Taps below the last drawn item (EndItem) are
                                                // treated as hitting no item.
                                                if (IPos > this.CurrentIndex.Entry[Index].EndItem)
                                                    IPos = -1;

                                                // The line position is passed through
                                                // FindPreviousMainItem on the panel's order. Only a
                                                // non-negative result from it is highlighted.
                                                if (IPos >= 0)
                                                    IPos = CVM.Orders[this.CurrentIndex.Entry[Index].OrderPos].FindPreviousMainItem(IPos);

                                                if (IPos >= 0)
                                                {
                                                    mainform.Function_HighlightItem(this.CurrentIndex.Entry[Index].OrderPos, IPos);
                                                }
                                                break;
                                        }
                                    }

                                    #endregion Handle click/doubleclick within Order Bbox

                                    break; // Exit Loop, because we found the item!

                                }
                                else if (ButtonBbox.Contains(Coordinates) == true)
                                {

                                    #region Handle click/doubleclick on Button Bbox

                                    // A tap on the button strip selects the whole order rather
                                    // than one item; both tap kinds do the same thing, and in
                                    // touch mode no tap bumps an order.
                                    if (this.CurrentIndex.Entry[Index].OrderPos > -1)
                                    {
                                        switch (func)
                                        {
                                            case MouseFunction.Click:
                                            case MouseFunction.DoubleClick:
                                                mainform.Function_HighlightOrder(this.CurrentIndex.Entry[Index]);
                                                break;
                                        }
                                    }

                                    #endregion Handle click/doubleclick on Button Bbox

                                    break; // Exit Loop, because we found the item!

                                }
                            }
                        }

                        #endregion HandleKeyPress
                    }

                    #endregion Collision Detection and Handling
                }
            }

            #endregion MouseHandler

            #region Properties

            /// <summary>
            /// The panel count is the length of the bounds array, so key range checks and the
            /// ByPage Preview/Recall step both follow the layout.
            /// </summary>
            public override int NumberOfPanels
            {
                get
                {
                    return m_rect_OrderBounds.Length;
                }
            }

            /// <summary>
            /// PanelHeight and PanelWidth read the first rectangle, so they need at least one panel
            /// and assume every panel has the same size.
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
            /// Returns the field's own array rather than a copy, so a caller that changes an
            /// element changes this mode's layout.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get
                {
                    return m_rect_OrderBounds;
                }
            }

            #endregion Properties

            #region ResetData

            /// <summary>
            /// Runs the base reset first, then sets the summary scroll back to the top so the next
            /// DrawScreen starts from the first summary line.
            /// </summary>
            public override void ResetData()
            {
                base.ResetData();

                this.SummaryBoxIndex = 0;
            }

            #endregion ResetData

            #region DrawScreen

            /// <summary>
            /// Repaints the whole mode in layers. It rebuilds CurrentIndex, clears to the
            /// background and draws the lines and summary box frame. It then draws the order panels
            /// with optional bump numbers, the summary items and the status texts. The overlay
            /// images and Q-card go last, and the form is refreshed.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {

                #region Clear the span exclude list before display

                // The span exclude list is emptied before the panels are drawn, so each full
                // repaint starts with an empty list; nothing is cleared when SpanLetter is 0 or
                // less.
                if (CVM.Options.SpanLetter > 0)
                    mainform.SpanInfo.ExcludeList.Clear();

                #endregion Clear the span exclude list before display

                #region Get Display Index Base On The Criteria Selected

                // The same order-sorted list feeds both the panel index and the summary items
                // below.
                orderpointerlist Keys = CVM.Orders.GetOrderPointerLists(IndexBy.Order, IndexSearchParameter.None);
                // The counts are copied to locals because they are passed by ref. After the call
                // they are written back, so any change GetClassicDisplayIndex makes stays on this
                // mode.
                int PreviewCount = this.PreviewCount;
                int RecallCount = this.RecallCount;
                int waitingOrders;

                // CurrentIndex is replaced on every full repaint. The key, mouse and elapsed-time
                // code all index into the entries set here, and waitingOrders comes back through
                // the out parameter for the counter drawn later.
                this.CurrentIndex = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length, Keys, true, ref PreviewCount, ref RecallCount, out waitingOrders);

                this.PreviewCount = PreviewCount;
                this.RecallCount = RecallCount;

                #endregion Get Display Index Base On The Criteria Selected

                #region Draw Background

                // Clearing first removes everything from the previous frame, including overlays,
                // so each one is drawn again only if its flag is still set.
                mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);

                // One brush is reused and recoloured for the form lines, the summary box fill and
                // the summary box edges, then disposed once all three are drawn.
                SolidBrush brushLine = new SolidBrush(CVM.Options.Color_Form_Lines);

                for (int Index = 0; Index < m_rect_VertLine.Length; Index++)
                {
                    mainform.m_Graphics.FillRectangle(brushLine, m_rect_VertLine[Index]);
                }

                mainform.m_Graphics.FillRectangle(brushLine, m_rect_HorzLine1);

                // The summary box is filled before its top and left edge lines so those lines stay
                // visible over the fill.
                brushLine.Color = CVM.Options.Color_Form_SumBoxBackground;
                mainform.m_Graphics.FillRectangle(brushLine, m_rect_SumBounds);

                brushLine.Color = CVM.Options.Color_Form_SumBoxLines;
                mainform.m_Graphics.FillRectangle(brushLine, m_rect_SumBoxTopLine);
                mainform.m_Graphics.FillRectangle(brushLine, m_rect_SumBoxLeftLine);

                brushLine.Dispose();

                // A single timestamp is taken so every panel and the time of day are drawn against
                // the same moment.
                DateTime dateNow = System.DateTime.Now;
                // Bump numbers go in the top-left corner of a panel by default and in the
                // bottom-left when the status box is at the top, keeping the number away from that
                // strip.
                Drawing.TextAlignment align = Drawing.TextAlignment.TopLeft;

                if (CVM.Options.StatusBoxAtTop == true)
                    align = Drawing.TextAlignment.BottomLeft;

                for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    // CurrentIndex.Entry[i] is passed by ref, so the drawing call can update that
                    // entry in place, for example the item range later used by the touch hit test.
                    Drawing.DrawClassicOrder
                    (
                        mainform.m_Graphics,
                        mainform.m_ItemFont,
                        mainform.m_ItemFontStrikeout,
                        mainform.m_MessageFont,
                        ref this.CurrentIndex.Entry[i],
                        m_rect_OrderBounds[i],
                        CVM.Options.Color_Form_Background,
                        CVM.Options.Color_Form_PanelBorder,
                        CVM.Options.Color_Form_PanelFill,
                        mainform.m_bFlash,
                        dateNow
                    );

                    // The number shown is i + 1, so panel 0 is labelled "1", matching the Bump1
                    // key that bumps Entry[0].
                    if (CVM.Options.ShowBumpNumbers)
                    {
                        Drawing.DrawText(mainform.m_Graphics, (i + 1).ToString(), mainform.m_ItemFont, CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[i], align);
                    }
                }

                // The summary list is rebuilt from scratch on every repaint from the same Keys
                // list used for the panels.
                this.SummaryArray.Clear();
                Sum_Subs.GetSummaryArray(Keys, this.SummaryArray);
                // SummaryBoxIndex is passed by ref, so the value the drawing leaves is the one the
                // next scroll key or click changes.
                Sum_Subs.DrawSummaryItems(mainform.m_Graphics, mainform.m_ItemFont, m_rect_SumBounds, this.SummaryArray, ref this.SummaryBoxIndex);

                // The staffing-level badge is drawn only for that POS type with the custom flag
                // set and a level above zero.
                if (CVM.PosType == posType.Generic001 & Custom.NorveNor == true)
                {
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        SolidBrush bgbrush = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, bgbrush, CVM.Options.Color_StaffingLevel_Border, Color.White, m_rect_StaffingLevel, 5);
                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont, CVM.Options.Color_StaffingLevel_Text, m_rect_StaffingLevel, Drawing.TextAlignment.MiddleCenter);
                        bgbrush.Dispose();
                    }
                }
                if (CVM.Options.ShowMonitorName == true)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont, CVM.Options.Color_MonitorName, m_rect_MonitorName, Drawing.TextAlignment.TopLeft);
                }

                // s is built only when average order time is shown. In the variant below it is
                // replaced entirely, not appended to.
                string s = "";
                if (CVM.Options.ShowAverageOrderTime == true)
                {
                    // TrimStart('0') strips leading zero characters from the formatted time. For
                    // example, "04:35" becomes "4:35" and "00:35" becomes ":35".
                    s = CVM.Options.Caption_AvgOrderTime + "  " + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.Average).TrimStart('0');
                    // With this custom flag set, the average order time is replaced by the average
                    // item count and average item time under different captions.
                    if (Custom.Custom_RalteLor == true)
                        s = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount.ToString() + "  " + CVM.Options.Caption_Average + "=" + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart('0');

                    Drawing.DrawText(mainform.m_Graphics, s, mainform.m_MessageFont, CVM.Options.Color_AvgOrderTime, m_rect_AvgOrderTime, Drawing.TextAlignment.TopRight);
                }

                // The time of day is drawn with the form background colour passed as its backing
                // colour. DrawElapsedTime repaints it the same way without clearing the form.
                if (CVM.Options.ShowTimeOfDay == true)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, dateNow.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                // A waiting count of zero or below is shown as "0", so the counter is always
                // drawn.
                if (waitingOrders > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, waitingOrders.ToString(), mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont, CVM.Options.Color_OrdersWaiting, m_rect_OrdersWaiting, Drawing.TextAlignment.MiddleRight);
                }

                // When load balancing is configured (not "00") but suspended, the cook-line-closed
                // image covers the client area. When the command panel is visible, its height is
                // left out of the covered area.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing == true)
                {
                    int height = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible == true)
                        height -= mainform.commandPanel.Height;

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, height);
                }

                if (this.ParkSelected == true)
                {
                    // The overlay is centred on a point set as a fraction of an 800 by 600 layout.
                    // For example, an 800-wide client puts the centre at X 415 and a 600-high
                    // client puts it at Y 313. Multiplying before dividing keeps the integer
                    // result from losing precision early.
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel visible, the centre moves up by half the panel's
                        // height in the 600-unit scale. For example, a 600-high client with a
                        // 60-pixel panel gives Y 283.
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, xPos, yPos);
                }

                if (this.ForwardSelected == true)
                {
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, xPos, yPos);
                }

                // Print-and-bump and print-only share one image. The image is drawn once if either
                // flag is set.
                if (this.PrintAndBumpSelectedOrder || this.PrintSelectedOrder)
                {
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, xPos, yPos);
                }

                // Park, forward, print and recipe overlays are independent flags. If several are
                // set they all draw at the same centre, and later ones cover earlier ones.
                if (this.RecipeSelected == true)
                {
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, xPos, yPos);
                }

                // The Q-card is drawn after everything else, so it sits on top of panels and
                // overlays, and only while it holds at least one message.
                if (mainform.m_QCard.Count > 0)
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());

                // All drawing above goes to m_Graphics; Refresh is called last so the finished
                // frame is shown.
                mainform.Refresh();

                #endregion Draw Background
            }

            #endregion DrawScreen

            /// <summary>
            /// A lighter repaint than DrawScreen. It does not clear the form or rebuild
            /// CurrentIndex. It redraws the time of day and each panel's elapsed time from the
            /// entries of the last full repaint, then draws the status image, overlays and Q-card
            /// again.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                // One timestamp is shared by the clock and every panel, as in DrawScreen.
                System.DateTime dateTimeNow = System.DateTime.Now;

                if (CVM.Options.ShowTimeOfDay == true)
                {
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, dateTimeNow.ToString("h:mm tt"), mainform.m_MessageFont, CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                // Entries are passed by value here, unlike in DrawScreen, and the loop assumes
                // CurrentIndex has one entry per panel rectangle.
                for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    Drawing.DrawClassicElapsedTime
                    (
                        mainform.m_Graphics,
                        mainform.m_MessageFont,
                        this.CurrentIndex.Entry[i],
                        mainform.m_bFlash,
                        overrideFlash,
                        dateTimeNow
                    );
                }

                // The load-balancing image and the overlays are drawn again after the elapsed
                // times so they stay on top of the freshly drawn times.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing == true)
                {
                    int height = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible == true)
                        height -= mainform.commandPanel.Height;

                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, height);
                }

                // Uses the same centring formula as DrawScreen so overlays land in the same place
                // on both repaint paths.
                if (this.ParkSelected == true)
                {
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, xPos, yPos);
                }

                if (this.ForwardSelected == true)
                {
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, xPos, yPos);
                }

                if (this.PrintAndBumpSelectedOrder || this.PrintSelectedOrder)
                {
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, xPos, yPos);
                }

                if (this.RecipeSelected == true)
                {
                    int xPos = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    int yPos = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        yPos = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, xPos, yPos);
                }

                // Drawn last for the same reason as in DrawScreen, so the Q-card stays above the
                // updated times and overlays.
                if (mainform.m_QCard.Count > 0)
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());

                // Refresh shows the partial update, since nothing else in this method pushes it to
                // the screen.
                mainform.Refresh();

            }
        }
    }
}
