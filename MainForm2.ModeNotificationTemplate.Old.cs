/*
 * Draws and handles input for two order-display screens. `ModeSummaryTemplate.DrawElapsedTime`
 * paints one redraw pass in a fixed order: the time of day, then the elapsed time for each order
 * slot, an optional closed-line overlay, a centered status image for each selected action, and any
 * queued card, then asks the form to repaint. `ModeNotificationTemplate` keeps 30 order-slot
 * rectangles laid out on an 800x600 design grid in two columns of 15, and scales them to the main
 * form bitmap when that bitmap has another size. Its `KeyPress` and `MouseHandler` turn keys and
 * pointer hits into calls on `MainForm2`. Both templates depend on slot `i` of the rectangle array
 * and `CurrentIndex.Entry[i]` referring to the same order, so the rectangles must be built (the
 * constructor calls `ReSize`) before any drawing, hit-testing or preview/recall paging.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using TORNEREL;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region Primary Mode Templates

        public partial class ModeSummaryTemplate : MainForm2.ModeTemplate
        {
            /// <summary>
            /// Repaints the time-sensitive parts of the screen onto `mainform.m_Graphics`. Later
            /// draws land on top of earlier ones, so the overlays and the queued card cover the
            /// slot timers.
            /// </summary>
            public override void DrawElapsedTime(MainForm2 mainform, bool overrideFlash)
            {
                // One timestamp is read once and reused, so the clock text and every slot's
                // elapsed time agree within a single redraw.
                DateTime CurrTime = DateTime.Now;

                if (CVM.Options.ShowTimeOfDay)
                {
                    // The "h:mm tt" format gives a 12-hour clock with an AM/PM designator, such as
                    // 2:05 PM. The text is drawn over the form background color so the previous
                    // minute's text is covered.
                    Drawing.DrawTextWithBackGroundColor(mainform.m_Graphics, CurrTime.ToString("h:mm tt"), mainform.m_MessageFont,
                        CVM.Options.Color_TimeOfDay, CVM.Options.Color_Form_Background, m_rect_TimeOfDay, Drawing.TextAlignment.TopCenter);
                }

                // The loop runs over the slot rectangles, not over the entries, so
                // `CurrentIndex.Entry` needs at least as many entries as there are rectangles or
                // the indexer throws.
                for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                {
                    // Each slot draws its own timer from the shared flash state plus
                    // `overrideFlash`, measured against the single `CurrTime`.
                    Drawing.DrawClassicElapsedTime(mainform.m_Graphics, mainform.m_MessageFont,
                        CurrentIndex.Entry[i], mainform.m_bFlash, overrideFlash, CurrTime);
                }

                // The non-short-circuit `&` evaluates both options on every pass. The overlay
                // appears only when `LoadBalance` is not "00" and load balancing is suspended.
                if (CVM.Options.LoadBalance != "00" & CVM.Options.SuspendLoadBalancing)
                {
                    // The overlay area is the client height, less the command panel height while
                    // the panel is visible. For example, a 600-pixel client with a 60-pixel panel
                    // gives 540.
                    int height = mainform.ClientRectangle.Height;
                    if (mainform.commandPanel.Visible)
                    {
                        height = height - mainform.commandPanel.Height;
                    }
                    Drawing.Images.DrawCookLineClosed(mainform.m_Graphics, mainform.ClientRectangle.Width, height);
                }

                // Each selected action image below is centered on the design point (415, 313) of
                // an 800x600 layout, scaled to the client size. Multiplying before dividing keeps
                // integer precision. For example, a width of 1024 gives 1024*415/800 = 531, and
                // the image's half-width is then subtracted.
                int x, y;
                // The selection checks are independent `if`s rather than `else if`s. If several
                // flags are set, their images stack at the same center, and the last one drawn
                // shows on top.
                if (ParkSelected)
                {
                    x = mainform.ClientRectangle.Width * 415 / 800 - Drawing.Images.GetParkBitmapSize.Width / 2;
                    // For example, a height of 768 gives 768*313/600 = 400, minus half the image
                    // height.
                    y = mainform.ClientRectangle.Height * 313 / 600 - Drawing.Images.GetParkBitmapSize.Height / 2;
                    if (mainform.commandPanel.IsVisible)
                    {
                        // With the command panel visible, half the panel's pixel height is
                        // subtracted from the 313 design units before scaling. For example, with a
                        // height of 600 and a 60-pixel panel, 600*(313-30)/600 = 283, which moves
                        // the image up.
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
                // The non-short-circuit `|` means either print flag shows the same print image.
                if (PrintAndBumpSelectedOrder | PrintSelectedOrder)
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
                // The queued card is drawn last, so it sits above every image drawn before it. It
                // is sized from the off-screen bitmap rather than from the client rectangle.
                if (mainform.m_QCard.Count > 0)
                {
                    Drawing.Images.DrawQCard(mainform.m_Graphics, mainform.m_Bitmap.Width, mainform.m_Bitmap.Height, mainform.m_QCard.GetMessage());
                }

                // `Refresh` invalidates the form and repaints it at once, so this pass becomes
                // visible without waiting for the next paint message.
                mainform.Refresh();
            }
        }

        /// <summary>
        /// Screen template whose order slots form a fixed grid of 30 rectangles, with bump keys,
        /// mode keys and pointer hits routed to `MainForm2` functions.
        /// </summary>
        public class ModeNotificationTemplate : MainForm2.ModeTemplate
        {
            /// <summary>
            /// Layout rectangles start in 800x600 design coordinates and are replaced with scaled
            /// copies by `ReSize` when the main bitmap has a different size.
            /// </summary>
            Rectangle m_rect_MonitorName;
            Rectangle m_rect_TimeOfDay;
            Rectangle m_rect_AvgOrderTime;
            Rectangle m_rect_VertLine1;
            Rectangle m_rect_OrdersWaiting;
            /// <summary>
            /// Holds 30 slots: indices 0 to 14 are the left column and 15 to 29 the right. Index
            /// `i` matches `CurrentIndex.Entry[i]` in the key and mouse handlers.
            /// </summary>
            Rectangle[] m_rect_OrderBounds;
            Rectangle m_rect_StaffingLevel;

            /// <summary>
            /// `ReSize` runs here so the rectangle array exists before any handler reads it.
            /// Without it, `MouseHandler` and the preview/recall paging would dereference a null
            /// array.
            /// </summary>
            public ModeNotificationTemplate()
            {
                ReSize();
            }

            /// <summary>
            /// Every call rebuilds all rectangles from the design constants before scaling.
            /// Repeated calls therefore do not compound the scaling.
            /// </summary>
            public override void ReSize()
            {
                m_rect_MonitorName = new Rectangle(30, 0, 400, 28);
                // Has zero width and height, so only its position carries meaning, and scaling
                // moves that position.
                m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
                m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
                // A 3-pixel-wide divider at x 414 to 416 separates the two slot columns, running
                // from just under the header (y 27) to the bottom (27+573 = 600).
                m_rect_VertLine1 = new Rectangle(414, 27, 3, 573);
                m_rect_OrdersWaiting = new Rectangle(0, 550, 31, 50);
                m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);

                m_rect_OrderBounds = new Rectangle[30];
                // Rows step 38 pixels with a height of 35, leaving a 3-pixel gap. Slot 0 starts at
                // y 29, and slot 14 at 29+14*38 = 561, ending at 596 inside the 600-pixel design
                // height. The left column spans x 35 to 411.
                for (int idx = 0; idx < 15; idx++)
                {
                    m_rect_OrderBounds[idx] = new Rectangle(35, 29 + (idx * 38), 377, 35);
                }
                // The right column reuses the row positions with `idx - 15`. For example, slot 15
                // sits at y 29 beside slot 0, and its x of 419 starts just right of the divider.
                for (int idx = 15; idx < 30; idx++)
                {
                    m_rect_OrderBounds[idx] = new Rectangle(419, 29 + ((idx - 15) * 38), 377, 35);
                }

                // When `CVM.CVMMainForm` is null, these defaults apply and no scaling happens, so
                // the rectangles stay in design units.
                int width = 800;
                int height = 600;
                if (CVM.CVMMainForm != null)
                {
                    width = CVM.CVMMainForm.MainFormBitmap.Width;
                    height = CVM.CVMMainForm.MainFormBitmap.Height;
                    // The non-short-circuit `|` triggers scaling when either dimension differs
                    // from 800x600. An 800x600 bitmap skips the work entirely.
                    if (width != 800 | height != 600)
                    {
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine1, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_StaffingLevel, width, height);
                        for (int idx = 0; idx < 30; idx++)
                        {
                            // Passing the array element by `ref` lets `ScaleRectangle` replace the
                            // slot rectangle in place.
                            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[idx], width, height);
                        }
                    }
                }

            }

            /// <summary>
            /// Dispatches one key function. Slot keys act on `CurrentIndex.Entry`, mode keys switch
            /// screens through `mainform`, and the remaining keys are handled as no-ops.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    #region Bump Keys
                    // `Bump1` to `Bump20` map to entries 0 to 19, so slots 20 to 29 have no bump
                    // key and can only be bumped with the mouse.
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
                        mainform.Function_BumpOrder(CurrentIndex.Entry[6]);
                        break;
                    case KeyFunction.Bump8:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[7]);
                        break;
                    case KeyFunction.Bump9:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[8]);
                        break;
                    case KeyFunction.Bump10:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[9]);
                        break;
                    case KeyFunction.Bump11:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[10]);
                        break;
                    case KeyFunction.Bump12:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[11]);
                        break;
                    case KeyFunction.Bump13:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[12]);
                        break;
                    case KeyFunction.Bump14:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[13]);
                        break;
                    case KeyFunction.Bump15:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[14]);
                        break;
                    case KeyFunction.Bump16:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[15]);
                        break;
                    case KeyFunction.Bump17:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[16]);
                        break;
                    case KeyFunction.Bump18:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[17]);
                        break;
                    case KeyFunction.Bump19:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[18]);
                        break;
                    case KeyFunction.Bump20:
                        mainform.Function_BumpOrder(CurrentIndex.Entry[19]);
                        break;
                    #endregion
                    #region Screen Mode Keys
                    case KeyFunction.ModeX1:
                        // Each mode key does nothing unless its own enable option is set. When
                        // enabled, the digit family of `DefaultScreenMode` (Three to Ten, in any
                        // layout) picks the one-row variant. Any other mode value falls back to
                        // the five-wide variant.
                        if (CVM.Options.Enable4ScreenButton) //no auto-magic on this button
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3x1(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4x1(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5x1(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6x1(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7x1(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8x1(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9x1(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10x1(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeX2:
                        // Same selection as the previous key, but the two-row variant of the
                        // default mode's digit family is chosen, with five-wide as the fallback.
                        if (CVM.Options.Enable8ScreenButton) //no auto-magic on this button
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3x2(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4x2(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5x2(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6x2(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7x2(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8x2(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9x2(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10x2(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo5x2(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeSplit:
                        // Same selection again for the split variant. Values outside Three to Ten
                        // fall back to `Function_SwitchTo5Split`.
                        if (CVM.Options.EnableSplitButton) //no auto-magic on this button
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3Split(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4Split(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5Split(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6Split(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7Split(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8Split(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9Split(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10Split(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo5Split(false);
                                    break;
                            }
                        }
                        break;
                    case KeyFunction.ModeSummary:
                        // Same selection for the summary variant, with `Function_SwitchTo5Summary`
                        // as the fallback.
                        if (CVM.Options.EnableSummaryButton) //no auto-magic on this button
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3Summary(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4Summary(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5Summary(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6Summary(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7Summary(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8Summary(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9Summary(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10Summary(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo5Summary(false);
                                    break;
                            }
                        }
                        break;
                    // This key has no effect in this template.
                    case KeyFunction.ModeNotification:
                        break;
                    case KeyFunction.ModeProduction:
                        // The production switch happens only when the option enables it. It passes
                        // false like the other mode switches.
                        if (CVM.Options.EnableProduction) //no auto-magic on this button
                        {
                            mainform.Function_SwitchToProduction(false);
                        }
                        break;
                    case KeyFunction.ModeOCS:
                        if (CVM.Options.EnableOCS) //no auto-magic on this button
                        {
                            mainform.Function_SwitchToOCS(false);
                        }
                        break;
                    case KeyFunction.ModeScreenSaver:
                        // The screen saver switch takes no argument, unlike the other mode
                        // switches.
                        if (CVM.Options.ScreenSaverEnable) //yes auto-magic on this button
                        {
                            mainform.Function_SwitchToScreenSaver();
                        }
                        break;
                    #endregion
                    #region Function Keys
                    case KeyFunction.Park:
                        // The configured `ParkFunction` decides what this key does. `Disable`
                        // shows the dashboard instead of doing nothing, and `Park` and
                        // `ParkUnPark` share one call. A value not listed falls through and does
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
                        // The step is one order, or a full page when paging by page. A page equals
                        // the slot count, which is 30 after `ReSize`. Switch sections share one
                        // scope, so preview and recall need distinct variable names (`i` and `j`).
                        int i = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            i = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Preview(i);
                        break;
                    case KeyFunction.Recall:
                        int j = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            j = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(j);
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
                    #endregion
                    // The keys below are named explicitly but ignored by this template.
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
            /// Hit-tests the pointer against the slot rectangles and acts on the matching entry.
            /// The action depends on whether touch input is enabled and whether the event is a
            /// click or a double click.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                // Without touch, a click highlights an order and a double click bumps it.
                if (!CVM.Options.Touch_Enable)
                {
                    int index = -1;
                    // The first rectangle containing the point wins. In design coordinates the
                    // slots do not overlap, so at most one matches. A miss leaves `index` at -1.
                    for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        if (m_rect_OrderBounds[i].Contains(Coordinates))
                        {
                            index = i;
                            break;
                        }
                    }

                    // The `&&` short-circuits, so `Entry` is never read with -1. `OrderPos > -1`
                    // means the slot currently holds an order.
                    if (index > -1 && CurrentIndex.Entry[index].OrderPos > -1) //valid index, and has an order number
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                mainform.Function_HighlightOrder(CurrentIndex.Entry[index]);
                                break;
                            case MouseFunction.DoubleClick:
                                mainform.Function_BumpOrder(CurrentIndex.Entry[index]);
                                break;
                        }
                    }
                    else //no valid index
                    {
                        // A click outside every slot, or on an empty slot, opens the on-screen
                        // bump box. A double click there is ignored.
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
                else //(CVM.Options.Touch_Enable)
                {
                    // With touch enabled, the same hit-test runs, but both click and double click
                    // only highlight. Touch cannot bump an order from here, and a miss does
                    // nothing.
                    int index = -1;
                    for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        if (m_rect_OrderBounds[i].Contains(Coordinates))
                        {
                            index = i;
                            break;
                        }
                    }

                    if (index > -1 && CurrentIndex.Entry[index].OrderPos > -1) //valid index, and has an order number
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                            case MouseFunction.DoubleClick:
                                mainform.Function_HighlightOrder(CurrentIndex.Entry[index]);
                                break;
                        }
                    }
                }
            }

        }
        #endregion

    }
}
