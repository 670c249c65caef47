/*
 * Drives a split order display whose panels form a top half and a bottom half, each filled from
 * its own index of orders. KeyPress and MouseHandler turn key functions and pointer positions into
 * calls on the main form, using CurrentIndex, the panel-to-order map that DrawScreen rebuilds on
 * each full redraw. DrawScreen builds both halves from one order pointer list. It keeps the top
 * half's preview and recall counters in m_nTopPreviewCount and m_nTopRecallCount and the bottom
 * half's in PreviewCount and RecallCount, then paints panels, captions, counters and overlays.
 * DrawElapsedTime repaints only the clock, the timers and the overlays between full redraws, so it
 * depends on the CurrentIndex left by the last DrawScreen call.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using LANMEREX.Finance;
using Security;
using LANMEREXDebug;
using POD.Xml;
using POD.Xml.Data;
using POD.Xml.Enums;
using System.Linq.Expressions;
using LogSys;


namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        public partial class ModeSplitTemplate : ModeTemplate
        {
            /// <summary>
            /// Maps one key function to a main-form action. Bump keys pick a panel by its position
            /// in CurrentIndex. Mode keys pick a layout from the current ScreenMode held in ID.
            /// Preview and Recall also move this mode's top-half counters, which DrawScreen reads
            /// on the next redraw. Keys listed at the end of the switch, and any not listed at all,
            /// do nothing in this mode.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch ((KeyFunction)func)
                {
                    // Bump1 to Bump6 index CurrentIndex without checking NumberOfPanels, so these
                    // six cases rely on the layout having at least six panels. From Bump7 on, each
                    // case checks the panel count first.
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
                        // Key n is ignored unless the layout has more than n-1 panels. For
                        // example, with 8 panels Bump9 finds NumberOfPanels 8, which is not
                        // greater than 8, and does nothing, while Bump8 bumps Entry[7].
                        if (this.NumberOfPanels > 6)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[6]);
                        }
                        break;
                    case KeyFunction.Bump8:
                        if (this.NumberOfPanels > 7)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[7]);
                        }
                        break;
                    case KeyFunction.Bump9:
                        if (this.NumberOfPanels > 8)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[8]);
                        }
                        break;
                    case KeyFunction.Bump10:
                        if (this.NumberOfPanels > 9)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[9]);
                        }
                        break;
                    case KeyFunction.Bump11:
                        if (this.NumberOfPanels > 10)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[10]);
                        }
                        break;
                    case KeyFunction.Bump12:
                        if (this.NumberOfPanels > 11)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[11]);
                        }
                        break;
                    case KeyFunction.Bump13:
                        if (this.NumberOfPanels > 12)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[12]);
                        }
                        break;
                    case KeyFunction.Bump14:
                        if (this.NumberOfPanels > 13)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[13]);
                        }
                        break;
                    case KeyFunction.Bump15:
                        if (this.NumberOfPanels > 14)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[14]);
                        }
                        break;
                    case KeyFunction.Bump16:
                        if (this.NumberOfPanels > 15)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[15]);
                        }
                        break;
                    case KeyFunction.Bump17:
                        if (this.NumberOfPanels > 16)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[16]);
                        }
                        break;
                    case KeyFunction.Bump18:
                        if (this.NumberOfPanels > 17)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[17]);
                        }
                        break;
                    case KeyFunction.Bump19:
                        if (this.NumberOfPanels > 18)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[18]);
                        }
                        break;
                    case KeyFunction.Bump20:
                        if (this.NumberOfPanels > 19)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[19]);
                        }
                        break;
                    // Switches to the x1 layout with the same column count as the current split,
                    // so FiveSplit goes to 5x1. Any ID outside ThreeSplit to TenSplit falls back
                    // to 3x1. Nothing happens when the 4-screen button option is off.
                    case KeyFunction.ModeX1:
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            switch (this.ID)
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
                                default:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                            }
                        }
                        break;
                    // Same mapping as ModeX1 but to the x2 layouts, gated by the 8-screen button
                    // option. For example, SevenSplit goes to 7x2 and unlisted modes go to 3x2.
                    case KeyFunction.ModeX2:
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            switch (this.ID)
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
                    // Cycles the column count upward by one: ThreeSplit goes to 4 split and
                    // NineSplit to 10 split. TenSplit has no case, so it wraps through default
                    // back to 3 split. Both the split button option and the change-columns option
                    // must be on, otherwise the key does nothing.
                    case KeyFunction.ModeSplit:
                        if (CVM.Options.EnableSplitButton)
                        {
                            if (CVM.Options.EnableChangeNumberOfColumns)
                            {
                                switch (this.ID)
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
                    // Keeps the current column count and switches to its summary layout, for
                    // example EightSplit to 8 summary. Unlisted modes fall back to 3 summary.
                    case KeyFunction.ModeSummary:
                        if (CVM.Options.EnableSummaryButton)
                        {
                            switch (this.ID)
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
                    // The notification, production and OCS keys each switch mode only when their
                    // own option is enabled. Otherwise the key press is dropped with no other
                    // effect.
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
                    // The Park key's action is chosen by the ParkFunction option. Disable shows
                    // the dashboard, Park and ParkUnPark share one call, and the rest route to
                    // recipe, forward, print-and-bump or print. A ParkFunc value not listed makes
                    // the key do nothing.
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
                            case ParkFunc.Recipe :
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
                    // Preview steps one order at a time, or six when the option pages by page.
                    // Only when preview is enabled does it zero the top recall counter and add the
                    // step to the top preview counter, so a press never leaves a recall count
                    // standing. Function_Preview is called either way. For example, paging by
                    // page, two presses take m_nTopPreviewCount from 0 to 12 before DrawScreen
                    // passes it on.
                    case KeyFunction.Preview:
                        int previewPageAmount = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            previewPageAmount = 6;
                        }
                        if (CVM.Options.EnablePreview)
                        {
                            m_nTopRecallCount = 0;
                            m_nTopPreviewCount += previewPageAmount;
                        }
                        mainform.Function_Preview(previewPageAmount);
                        break;
                    // Mirror of Preview: when recall is enabled, it zeroes the top preview counter
                    // and advances the top recall counter by 1 or 6. It then always calls
                    // Function_Recall with the same step.
                    case KeyFunction.Recall:
                        int recallPageAmount = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            recallPageAmount = 6;
                        }
                        if (CVM.Options.EnableRecall)
                        {
                            m_nTopPreviewCount = 0;
                            m_nTopRecallCount += recallPageAmount;
                        }
                        mainform.Function_Recall(recallPageAmount);
                        break;
                    // Restore, Debug and CloseApp are passed through with no option check.
                    case KeyFunction.Restore:
                        mainform.Function_Restore();
                        break;
                    case KeyFunction.Debug:
                        mainform.Function_Debug();
                        break;
                    case KeyFunction.CloseApp:
                        mainform.Function_CloseApp();
                        break;
                    // Direct layout keys, navigation keys and RequestRecipe are accepted but have
                    // no effect in this mode, the same as the default case.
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
            /// Turns a pointer position into an order or item action. Without touch, a click or
            /// double click inside a panel's item area highlights or bumps that panel's order, and
            /// any other click opens the on-screen bump box. With touch, a hit in the item area
            /// highlights the item under the pointer, and a hit in the status strip highlights the
            /// order.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                if (CVM.Options.Touch_Enable == false)
                {
                    // -1 means no panel's item area holds the point.
                    int orderindex = -1;
                    Rectangle r;
                    // Trims the 50-pixel status strip from each panel's bounds and takes the first
                    // panel whose remaining area holds the point. The strip comes off the top, by
                    // moving Y down, when StatusBoxAtTop is set, and off the bottom otherwise. r
                    // is a copy of the array element because Rectangle is a struct, so the stored
                    // bounds stay unchanged.
                    for (int i = 0; i < this.m_rect_OrderBounds.Length; i++)
                    {
                        r = this.m_rect_OrderBounds[i];
                        r.Height -= 50;
                        if (CVM.Options.StatusBoxAtTop) r.Y += 50;

                        if (r.Contains(Coordinates))
                        {
                            orderindex = i;
                            break;
                        }
                    }

                    // A hit only counts when the panel holds an order. An empty panel (OrderPos
                    // -1), a point in a status strip, or a point outside every panel all go to the
                    // else branch. There a click shows the on-screen bump box and a double click
                    // is ignored.
                    if (orderindex > -1 && CurrentIndex.Entry[orderindex].OrderPos > -1)
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                    // A single click only highlights. A double click bumps the
                                    // order directly, the same action the bump key for that panel
                                    // position takes.
                                    mainform.Function_HighlightOrder(CurrentIndex.Entry[orderindex]);
                                break;
                            case MouseFunction.DoubleClick:
                                mainform.Function_BumpOrder(CurrentIndex.Entry[orderindex]);
                                break;
                        }
                    }
                    else
                    {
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
                else
                {
                    // the region is split into an upper section for order items and a lower
                    //      section for the order status box
                    Rectangle r;
                    Rectangle ri;
                    // For each panel, r becomes the item area and ri the 50-pixel status strip.
                    // With StatusBoxAtTop, r moves down 50 and ri keeps the panel's top; otherwise
                    // r keeps the top and ri starts where r ends. For example, a panel at Y 100
                    // with height 400 gives r 100–450 and ri 450–500, or ri 100–150 and r 150–500
                    // with the strip on top. A point outside every panel does nothing.
                    for (int i = 0; i < this.m_rect_OrderBounds.Length; i++)
                    {
                        r = this.m_rect_OrderBounds[i];
                        ri = this.m_rect_OrderBounds[i];
                        r.Height -= 50;
                        ri.Height = 50;
                        if (CVM.Options.StatusBoxAtTop)
                        {
                            r.Y += 50;
                        }
                        else
                        {
                            ri.Y += r.Height;
                        }
                        if (r.Contains(Coordinates))
                        {
                            if (CurrentIndex.Entry[i].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        // Row under the pointer, minus the header rows, plus the
                                        // first item shown in the panel. For example, r.Y 100,
                                        // pointer Y 190, 20 pixels per line, 2 header rows and
                                        // StartItem 5 give 90/20 = 4, then 4 - 2 + 5 = 7. A row
                                        // past EndItem becomes -1, and a row in the header area
                                        // stays negative, so neither highlights anything.
                                        int itemindex = (Coordinates.Y - r.Y) / CurrentIndex.Entry[i].PixelsPerLine - CurrentIndex.Entry[i].HeaderCount + CurrentIndex.Entry[i].StartItem;
                                        if (itemindex > CurrentIndex.Entry[i].EndItem) { itemindex = -1; }
                                        if (itemindex >= 0)
                                        {
                                            // The item index is passed through the order's
                                            // FindPreviousMainItem, and only a non-negative result
                                            // is highlighted.
                                            itemindex = CVM.Orders[CurrentIndex.Entry[i].OrderPos].FindPreviousMainItem(itemindex);
                                        }
                                        if (itemindex >= 0)
                                        {
                                            mainform.Function_HighlightItem(CurrentIndex.Entry[i].OrderPos, itemindex);
                                        }

                                        break;
                                }
                            }
                            // The item area and strip of a panel do not overlap, and panels are
                            // tested in order, so stopping at the first hit loses nothing. A hit
                            // on an empty panel ends the search without any action.
                            break;
                        }
                        if (ri.Contains(Coordinates))
                        {
                            if (CurrentIndex.Entry[i].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        mainform.Function_HighlightOrder(CurrentIndex.Entry[i]);
                                        break;
                                }
                            }
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Rebuilds the whole screen. It first recomputes which orders fill each panel, then
            /// paints background, dividers, orders, captions, counters and overlays in that order,
            /// so later layers draw over earlier ones, and finally refreshes the form.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                // The span exclude list is cleared only when span letters are in use, so it starts
                // empty before the panels are drawn.
                if (CVM.Options.SpanLetter > 0) mainform.SpanInfo.ExcludeList.Clear();
                // One pointer list serves both halves: the true/false argument below selects which
                // half each call builds. Its bumpedMatching and bumpedNonMatching lists later feed
                // the two average times.
                orderpointerlist opl = CVM.Orders.GetOrderPointerLists(IndexBy.Order, CVM.Options.SplitBy);
                // GetClassicDisplayIndex may change the counts through ref, so the values it hands
                // back are written back to the top-half fields afterwards.
                int tmpPreviewCount = m_nTopPreviewCount;
                int tmpRecallCount = m_nTopRecallCount;
                int availableOrders;
                // Each half gets half the panels. availableOrders receives the top call's count,
                // which is shown later as the top orders-waiting number.
                IndexContainer topcontainer = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length / 2,
                            opl, true, ref tmpPreviewCount, ref tmpRecallCount, out availableOrders);
                m_nTopPreviewCount = tmpPreviewCount;
                m_nTopRecallCount = tmpRecallCount;
                // PreviewCount and RecallCount are properties, which C# cannot pass by ref, so the
                // bottom half's counts go through the same locals and are assigned back
                // afterwards.
                tmpPreviewCount = this.PreviewCount;
                tmpRecallCount = this.RecallCount;
                int otherAvailOrders;
                IndexContainer botcontainer = mainform.GetClassicDisplayIndex(m_rect_OrderBounds.Length / 2,
                            opl, false, ref tmpPreviewCount, ref tmpRecallCount, out otherAvailOrders);
                this.PreviewCount = tmpPreviewCount;
                this.RecallCount = tmpRecallCount;

                // CurrentIndex lists top-half entries first and bottom-half entries after them, so
                // with 8 panels the top fills 0–3 and the bottom 4–7. KeyPress and MouseHandler
                // index this array by the same positions, so bump key n acts on entry n-1 in this
                // order.
                this.CurrentIndex.Count = m_rect_OrderBounds.Length;
                int i;
                int halfOrderBounds = m_rect_OrderBounds.Length / 2;
                for (i = 0; i < halfOrderBounds; i++)
                {
                    indexEntryStruct topEntry = topcontainer.Entry[i];
                    this.CurrentIndex.Entry[i] = topEntry;
                    indexEntryStruct botEntry = botcontainer.Entry[i];
                    this.CurrentIndex.Entry[i + halfOrderBounds] = botEntry;
                }

                // Background, vertical divider lines and then the horizontal split line between
                // halves are painted before the orders, so the orders draw over them. Each brush
                // is disposed right after use.
                mainform.m_Graphics.Clear(CVM.Options.Color_Form_Background);

                SolidBrush sb = new SolidBrush(CVM.Options.Color_Form_Lines);
                for (i = 0; i < m_rect_VertLine.Length; i++)
                {
                    mainform.m_Graphics.FillRectangle(sb, m_rect_VertLine[i]);
                }
                sb.Dispose();

                sb = new SolidBrush(CVM.Options.Color_Form_SplitLine);
                mainform.m_Graphics.FillRectangle(sb, m_rect_HorzLine1);
                sb.Dispose();

                DateTime dtNow = DateTime.Now;
                // Bump numbers are aligned to the bottom when the status strip is at the top, and
                // to the top otherwise, which puts them at the panel edge away from the strip.
                Drawing.TextAlignment ta = Drawing.TextAlignment.TopLeft;
                if (CVM.Options.StatusBoxAtTop) ta = Drawing.TextAlignment.BottomLeft;
                for (i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    // The entry is passed by ref, so whatever DrawClassicOrder writes into it
                    // stays in CurrentIndex for later mouse hit tests and elapsed-time redraws.
                    Drawing.DrawClassicOrder(mainform.m_Graphics,
                        mainform.m_ItemFont,
                        mainform.m_MessageFont,
                        ref this.CurrentIndex.Entry[i],
                        m_rect_OrderBounds[i],
                        CVM.Options.Color_Form_Background,
                        CVM.Options.Color_Form_PanelBorder,
                        CVM.Options.Color_Form_PanelFill,
                        mainform.m_bFlash,
                        dtNow
                        );
                    // Bump numbers are 1-based: entry 0 shows 1, matching the Bump1 key.
                    if (CVM.Options.ShowBumpNumbers)
                    {
                        Drawing.DrawText(mainform.m_Graphics, (i + 1).ToString(), mainform.m_ItemFont,
                            CVM.Options.Color_BumpNumbers, m_rect_OrderBounds[i],
                           ta
                        );
                    }
                }


                // The staffing level box appears only for the Generic001 POS type and a level
                // above zero. The number is centered inside the same rectangle as its rounded box.
                if (CVM.PosType == posType.Generic001)
                {
                    if (CVM.Options.StaffingLevel > 0)
                    {
                        SolidBrush sb2 = new SolidBrush(CVM.Options.Color_StaffingLevel_Fill);
                        Drawing.DrawRoundedRectangle(mainform.m_Graphics, sb2
                                                        , CVM.Options.Color_StaffingLevel_Border
                                                        , Color.White
                                                        , m_rect_StaffingLevel, 5);
                        Drawing.DrawText(mainform.m_Graphics, CVM.Options.StaffingLevel.ToString(), mainform.m_MessageFont,
                                CVM.Options.Color_StaffingLevel_Text,
                                m_rect_StaffingLevel,
                            Drawing.TextAlignment.MiddleCenter

                        );
                        sb2.Dispose();
                    }
                }

                if (CVM.Options.ShowMonitorName)
                {
                    Drawing.DrawText(mainform.m_Graphics, CVM.Options.MonitorName, mainform.m_MessageFont,
                        CVM.Options.Color_MonitorName,
                        m_rect_MonitorName,
                        Drawing.TextAlignment.TopLeft

                    );
                }

                // The top average uses the bumped orders in opl.bumpedMatching, and the bottom
                // average uses bumpedNonMatching. Times are formatted as mm:ss with all leading
                // '0' characters trimmed, so 03:25 shows as 3:25 and 00:45 as :45.
                if (CVM.Options.ShowAverageOrderTime)
                {
                    DateTime t = CVM.AverageOrderTimes.CalculateSplitScreenAverage(
                                                opl.bumpedMatching);
                    string ots = CVM.Options.Caption_AvgOrderTime + "  " +
                                String.Format("{0:mm:ss}", t).TrimStart(new char[] { '0' });
                    // With Custom_RalteLor, the top caption shows the average item count and
                    // average item time instead, and the bottom average is blanked.
                    if (Custom.Custom_RalteLor)
                    {
                        ots = CVM.Options.Caption_ItemsOnly + "=" + CVM.AverageOrderTimes.AverageItemCount + "  " +
                            CVM.Options.Caption_Average + "=" + String.Format("{0:mm:ss}", CVM.AverageOrderTimes.AverageItemTime).TrimStart(new char[] { '0' });
                    }
               
               
                    Drawing.DrawText(mainform.m_Graphics, ots, mainform.m_MessageFont,
                            CVM.Options.Color_AvgOrderTime,
                            m_rect_AvgOrderTime,
                            Drawing.TextAlignment.TopRight
                    );
                    t = CVM.AverageOrderTimes.CalculateSplitScreenAverage(
                                                opl.bumpedNonMatching);
                    ots = String.Format("{0:mm:ss}", t).TrimStart(new char[] { '0' });
                    if (Custom.Custom_RalteLor)
                    {
                       ots = "";
                    }

                    Drawing.DrawText(mainform.m_Graphics, ots, mainform.m_MessageFont,
                            CVM.Options.Color_AvgOrderTime,
                            m_rect_AvgOrderTimeBot,
                            Drawing.TextAlignment.TopRight
                    );

                }

                // The clock is drawn with the form background color behind it, so it covers
                // earlier clock text at the same spot. DrawElapsedTime redraws it the same way.
                if (CVM.Options.ShowTimeOfDay)
                {
                    string tod = dtNow.ToString("h:mm tt");
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, tod, mainform.m_MessageFont,
                        CVM.Options.Color_TimeOfDay,
                        CVM.Options.Color_Form_Background,
                        m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter
                    );
                }


                // Each half's waiting count is the number returned by its own
                // GetClassicDisplayIndex call. Zero or any negative value is displayed as 0.
                if (availableOrders > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, availableOrders.ToString(), mainform.m_MessageFont,
                                            CVM.Options.Color_OrdersWaiting,
                                            m_rect_OrdersWaitingTop,
                                            Drawing.TextAlignment.MiddleRight
                    );
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont,
                                            CVM.Options.Color_OrdersWaiting,
                                            m_rect_OrdersWaitingTop,
                                            Drawing.TextAlignment.MiddleRight
                    );
                }

                if (otherAvailOrders > 0)
                {
                    Drawing.DrawText(mainform.m_Graphics, otherAvailOrders.ToString(), mainform.m_MessageFont,
                        CVM.Options.Color_OrdersWaiting,
                        m_rect_OrdersWaitingBot,
                        Drawing.TextAlignment.MiddleRight
                    );
                }
                else
                {
                    Drawing.DrawText(mainform.m_Graphics, "0", mainform.m_MessageFont,
                                            CVM.Options.Color_OrdersWaiting,
                                            m_rect_OrdersWaitingBot,
                                            Drawing.TextAlignment.MiddleRight
                    );
                }

                // The cook-line-closed image needs both a LoadBalance other than "00" and
                // SuspendLoadBalancing. The non-short-circuit & reads both sides every time. The
                // image spans the client area minus the command panel height when that panel is
                // visible.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    int baseClientHeight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        baseClientHeight -= mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics,
                                    mainform.ClientRectangle.Width, baseClientHeight);
                }

                // Each selected-action overlay is centered on a point at 415/800 of the client
                // width and 313/600 of the height, less half the bitmap size. Multiplying before
                // dividing keeps integer precision. For example, a 1024x768 client and a 100x80
                // bitmap give x = 531 - 50 = 481 and y = 400 - 40 = 360. Several flags can be set
                // at once, and each overlay then lands on that same center, later ones on top.
                int x;
                int y;
                if (ParkSelected)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    // When the command panel is visible, half its height is subtracted from 313
                    // before scaling. For example, height 768, a 100-pixel panel and an 80-pixel
                    // bitmap give 768*263/600 - 40 = 336 - 40 = 296.
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }
                if (ForwardSelected)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }
                // Print-and-bump and print share one overlay image; | on two bools is a logical
                // or.
                if ((PrintAndBumpSelectedOrder | PrintSelectedOrder)==true)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }

                if (RecipeSelected)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x, y);
                }

                // The queued card message is drawn last, over everything else, using the form
                // bitmap's width and height.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics,
                                                mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }


                // All drawing above goes through mainform.m_Graphics. Refresh is called once at
                // the end, so the form repaints only after every layer is in place.
                mainform.Refresh();

            }

            /// <summary>
            /// Lighter redraw between full redraws. It updates the clock and each panel's elapsed
            /// time from the CurrentIndex left by DrawScreen, without rebuilding the order index or
            /// repainting the orders. The overlays and queued card are drawn again afterwards so
            /// they stay on top of the updated timers.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                DateTime dtNow = DateTime.Now;
                if (CVM.Options.ShowTimeOfDay)
                {
                    string tod = dtNow.ToString("h:mm tt");
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, tod, mainform.m_MessageFont,
                        CVM.Options.Color_TimeOfDay,
                        CVM.Options.Color_Form_Background,
                        m_rect_TimeOfDay,
                        Drawing.TextAlignment.TopCenter

                    );
                }

                // Walks every position in CurrentIndex, so it relies on DrawScreen having filled
                // all m_rect_OrderBounds.Length entries first.
                for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics,
                        mainform.m_MessageFont,
                        CurrentIndex.Entry[i],
                        mainform.m_bFlash,
                        overrideFlash,
                        dtNow
                    );
                }

                int baseClientHeight;
                // Same cook-line-closed condition and area as in DrawScreen.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    baseClientHeight = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        baseClientHeight -= mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics,
                                    mainform.ClientRectangle.Width, baseClientHeight);
                }

                int x;
                int y;
                // Overlay placement repeats DrawScreen's formulas exactly, so a change to one copy
                // needs the same change in the other.
                if (ParkSelected)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    }
                Drawing.Images.DrawParkImage(mainform.m_Graphics, x, y);
                }
                if (ForwardSelected)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetForwardBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetForwardBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawForwardImage(mainform.m_Graphics, x, y);
                }

                if ((PrintAndBumpSelectedOrder | PrintSelectedOrder) == true)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetPrintOrderBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetPrintOrderBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawPrintOrderImage(mainform.m_Graphics, x, y);
                }

                if (RecipeSelected)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetRecipeBitmapSize.Width / 2;
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        y = mainform.ClientRectangle.Height * (313 - mainform.commandPanel.Height / 2) / 600 - Drawing.Images.GetRecipeBitmapSize.Height / 2;
                    }
                    Drawing.Images.DrawRecipeImage(mainform.m_Graphics, x, y);
                }

                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics,
                                                mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                mainform.Refresh();
            }


            /// <summary>
            /// Counts the panels of both halves together. KeyPress compares against this before
            /// bumping any panel beyond the sixth.
            /// </summary>
            public override int NumberOfPanels
            {
                get { return m_rect_OrderBounds.Length; }
            }


            /// <summary>
            /// Height and width both come from the first panel's bounds. An empty bounds array
            /// makes these getters throw IndexOutOfRangeException.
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
            /// Returns the array itself rather than a copy, so a caller that changes an element
            /// changes the rectangles used here for hit testing and drawing.
            /// </summary>
            public override Rectangle[] OrderBounds
            {
                get { return m_rect_OrderBounds; }
            }
        }

        public static partial class Sum_Subs
        {
            /// <summary>
            /// Public constants. C# copies const values into each referencing assembly at build
            /// time, so changing them requires rebuilding those callers.
            /// </summary>
            public const int SUMMARY_ARRAY_MAX_ITEMS = 200;
            public const int SUMMARY_ARRAY_MODS_PER_ITEM = 25;
        }



    }
}
