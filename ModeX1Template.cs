/*
 * Builds the screen layout and handles keyboard, mouse and touch input for single-row order
 * screens that show three to ten order columns side by side. ReSize writes every region in a fixed
 * 800x600 coordinate space, chooses the column and divider rectangles from ID, and then rescales
 * them to the main form bitmap when that bitmap has a different size. KeyPress and MouseHandler
 * both read the column rectangles that ReSize leaves behind, so they match ID only after ReSize
 * has run for it. Bump keys and pointer hits select entries of CurrentIndex by column position and
 * turn them into highlight, bump or mode-switch calls on the main form.
 */
using TORNEREL.CECManager;
using TORNEREL.CECManager.Protocol;
using TORNEREL.CECManager.Protocol.Data;
using TORNEREL.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using static TORNEREL.Common.Structures;

namespace TORNEREL
{
    partial class MainForm2
    {
        public partial class ModeX1Template : ModeTemplate
        {
            /// <summary>
            /// Each call first writes every rectangle in base 800x600 pixels. A 27-pixel top band
            /// holds the name and average-time boxes, and a 31-pixel left strip holds the
            /// orders-waiting box. The rest of the screen is split into equal order columns
            /// separated by 3-pixel vertical lines. The arrays are rebuilt on every call, so their
            /// lengths equal the column count and divider count for the current ID.
            /// </summary>
            public override void ReSize()
            {
                // MonitorName spans x 30 to 429 and AvgOrderTime spans x 400 to 794; both are 28
                // pixels tall at the top edge.
                m_rect_MonitorName = new Rectangle(30, 0, 400, 28);
                // Width and height are zero, so this region covers no area in the base layout.
                m_rect_TimeOfDay = new Rectangle(415, 0, 0, 0);
                m_rect_AvgOrderTime = new Rectangle(400, 0, 395, 28);
                // Covers x 0 to 30 and y 550 to 599, the bottom of the left strip beside the
                // horizontal line.
                m_rect_OrdersWaiting = new Rectangle(0, 550, 31, 50);
                // Runs from x 31 to the right edge at y 597 to 599, just below the order columns,
                // whose last row is y 595 (27 + 569 - 1).
                m_rect_HorzLine1 = new Rectangle(31, 597, 769, 3);
                m_rect_StaffingLevel = new Rectangle(0, 0, 28, 25);

                // ID sets the number of order columns. In ThreeByOne, column 0 covers x 31 to 282,
                // the first divider covers x 284 to 286, and column 1 starts at 287, so columns
                // repeat every 256 pixels.
                switch (ID)
                {
                    case ScreenMode.ThreeByOne:
                        // The dividers start at y 27 and are 573 tall, so they reach the bottom
                        // edge at y 599 and cross the horizontal line. The columns start at the
                        // same y but are only 569 tall.
                        m_rect_VertLine = new Rectangle[2];
                        m_rect_VertLine[0] = new Rectangle(284, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(540, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[3];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 252, 569);
                        m_rect_OrderBounds[1] = new Rectangle(287, 27, 252, 569);
                        m_rect_OrderBounds[2] = new Rectangle(543, 27, 252, 569);
                        break;

                    // Here columns are 149 pixels wide and repeat every 154 pixels, for example
                    // 31, 185, 339.
                    case ScreenMode.FiveByOne:
                        m_rect_VertLine = new Rectangle[4];
                        m_rect_VertLine[0] = new Rectangle(181, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(335, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(489, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(643, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[5];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 149, 569);
                        m_rect_OrderBounds[1] = new Rectangle(185, 27, 149, 569);
                        m_rect_OrderBounds[2] = new Rectangle(339, 27, 149, 569);
                        m_rect_OrderBounds[3] = new Rectangle(493, 27, 149, 569);
                        m_rect_OrderBounds[4] = new Rectangle(647, 27, 149, 569);
                        break;

                    case ScreenMode.SixByOne:
                        m_rect_VertLine = new Rectangle[5];
                        m_rect_VertLine[0] = new Rectangle(156, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(284, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(412, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(540, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(668, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[6];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 124, 569);
                        m_rect_OrderBounds[1] = new Rectangle(159, 27, 124, 569);
                        m_rect_OrderBounds[2] = new Rectangle(287, 27, 124, 569);
                        m_rect_OrderBounds[3] = new Rectangle(415, 27, 124, 569);
                        m_rect_OrderBounds[4] = new Rectangle(543, 27, 124, 569);
                        m_rect_OrderBounds[5] = new Rectangle(671, 27, 124, 569);
                        break;

                    case ScreenMode.SevenByOne:
                        m_rect_VertLine = new Rectangle[6];
                        m_rect_VertLine[0] = new Rectangle(137, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(247, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(357, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(467, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(577, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(687, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[7];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 105, 569);
                        m_rect_OrderBounds[1] = new Rectangle(141, 27, 105, 569);
                        m_rect_OrderBounds[2] = new Rectangle(251, 27, 105, 569);
                        m_rect_OrderBounds[3] = new Rectangle(361, 27, 105, 569);
                        m_rect_OrderBounds[4] = new Rectangle(471, 27, 105, 569);
                        m_rect_OrderBounds[5] = new Rectangle(581, 27, 105, 569);
                        m_rect_OrderBounds[6] = new Rectangle(691, 27, 105, 569);
                        break;

                    case ScreenMode.EightByOne:
                        m_rect_VertLine = new Rectangle[7];
                        m_rect_VertLine[0] = new Rectangle(124, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(220, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(316, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(412, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(508, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(604, 27, 3, 573);
                        m_rect_VertLine[6] = new Rectangle(700, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[8];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 92, 569);
                        m_rect_OrderBounds[1] = new Rectangle(127, 27, 92, 569);
                        m_rect_OrderBounds[2] = new Rectangle(223, 27, 92, 569);
                        m_rect_OrderBounds[3] = new Rectangle(319, 27, 92, 569);
                        m_rect_OrderBounds[4] = new Rectangle(415, 27, 92, 569);
                        m_rect_OrderBounds[5] = new Rectangle(511, 27, 92, 569);
                        m_rect_OrderBounds[6] = new Rectangle(607, 27, 92, 569);
                        m_rect_OrderBounds[7] = new Rectangle(703, 27, 92, 569);
                        break;

                    case ScreenMode.NineByOne:
                        m_rect_VertLine = new Rectangle[8];
                        m_rect_VertLine[0] = new Rectangle(114, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(200, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(286, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(372, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(458, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(544, 27, 3, 573);
                        m_rect_VertLine[6] = new Rectangle(630, 27, 3, 573);
                        m_rect_VertLine[7] = new Rectangle(716, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[9];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 82, 569);
                        m_rect_OrderBounds[1] = new Rectangle(117, 27, 82, 569);
                        m_rect_OrderBounds[2] = new Rectangle(203, 27, 82, 569);
                        m_rect_OrderBounds[3] = new Rectangle(289, 27, 82, 569);
                        m_rect_OrderBounds[4] = new Rectangle(375, 27, 82, 569);
                        m_rect_OrderBounds[5] = new Rectangle(461, 27, 82, 569);
                        m_rect_OrderBounds[6] = new Rectangle(547, 27, 82, 569);
                        m_rect_OrderBounds[7] = new Rectangle(633, 27, 82, 569);
                        m_rect_OrderBounds[8] = new Rectangle(719, 27, 82, 569);
                        break;

                    // This is the narrowest layout: 72-pixel columns that repeat every 77 pixels.
                    case ScreenMode.TenByOne:
                        m_rect_VertLine = new Rectangle[9];
                        m_rect_VertLine[0] = new Rectangle(104, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(181, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(258, 27, 3, 573);
                        m_rect_VertLine[3] = new Rectangle(335, 27, 3, 573);
                        m_rect_VertLine[4] = new Rectangle(412, 27, 3, 573);
                        m_rect_VertLine[5] = new Rectangle(489, 27, 3, 573);
                        m_rect_VertLine[6] = new Rectangle(566, 27, 3, 573);
                        m_rect_VertLine[7] = new Rectangle(643, 27, 3, 573);
                        m_rect_VertLine[8] = new Rectangle(720, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[10];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 72, 569);
                        m_rect_OrderBounds[1] = new Rectangle(108, 27, 72, 569);
                        m_rect_OrderBounds[2] = new Rectangle(185, 27, 72, 569);
                        m_rect_OrderBounds[3] = new Rectangle(262, 27, 72, 569);
                        m_rect_OrderBounds[4] = new Rectangle(339, 27, 72, 569);
                        m_rect_OrderBounds[5] = new Rectangle(416, 27, 72, 569);
                        m_rect_OrderBounds[6] = new Rectangle(493, 27, 72, 569);
                        m_rect_OrderBounds[7] = new Rectangle(570, 27, 72, 569);
                        m_rect_OrderBounds[8] = new Rectangle(647, 27, 72, 569);
                        m_rect_OrderBounds[9] = new Rectangle(724, 27, 72, 569);
                        break;

                    // FourByOne has no case of its own and lands here, as does any other ID. It
                    // gets four 189-pixel columns that repeat every 193 pixels (31, 224, 417, 610)
                    // and three dividers.
                    default:
                        m_rect_VertLine = new Rectangle[3];
                        m_rect_VertLine[0] = new Rectangle(221, 27, 3, 573);
                        m_rect_VertLine[1] = new Rectangle(414, 27, 3, 573);
                        m_rect_VertLine[2] = new Rectangle(607, 27, 3, 573);

                        m_rect_OrderBounds = new Rectangle[4];
                        m_rect_OrderBounds[0] = new Rectangle(31, 27, 189, 569);
                        m_rect_OrderBounds[1] = new Rectangle(224, 27, 189, 569);
                        m_rect_OrderBounds[2] = new Rectangle(417, 27, 189, 569);
                        m_rect_OrderBounds[3] = new Rectangle(610, 27, 189, 569);
                        break;
                }

                // These defaults keep the base layout when there is no main form to measure.
                int width = 800;
                int height = 600;

                if (CVM.CVMMainForm != null)
                {
                    // The target size comes from the main form's rendered bitmap.
                    width = CVM.CVMMainForm.MainFormBitmap.Width;
                    height = CVM.CVMMainForm.MainFormBitmap.Height;

                    // Scaling is skipped at exactly 800x600 because the rectangles are already in
                    // those units. Any other size, larger or smaller, rescales every region in
                    // place. Because every call rebuilds the rectangles from base constants first,
                    // calling ReSize again does not scale them twice.
                    if ((width != 800) || (height != 600))
                    {
                        // Each rectangle is passed by ref, so the field itself holds bitmap
                        // coordinates after the call.
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_MonitorName, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_TimeOfDay, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_AvgOrderTime, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrdersWaiting, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_HorzLine1, width, height);
                        CVM.CVMMainForm.ScaleRectangle(ref m_rect_StaffingLevel, width, height);

                        // Array elements are passed by ref one at a time, so the stored array
                        // entries are rescaled in place.
                        for (int i = 0; i < m_rect_VertLine.Length; ++i)
                        {
                            CVM.CVMMainForm.ScaleRectangle(ref m_rect_VertLine[i], width, height);
                        }

                        for (int i = 0; i < m_rect_OrderBounds.Length; ++i)
                        {
                            CVM.CVMMainForm.ScaleRectangle(ref m_rect_OrderBounds[i], width, height);
                        }
                    }
                }
            }

            /// <summary>
            /// Turns one logical key function into a main-form action. Each key is checked against
            /// its option flag first, and key functions without a case do nothing. Bump keys
            /// address CurrentIndex.Entry by column position, so Bump1 acts on the leftmost
            /// column's entry.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    case KeyFunction.Bump1:
                        // Bump1 has no CRUNCH or panel check and always targets entry 0.
                        mainform.Function_BumpOrder(CurrentIndex.Entry[0]);
                        break;

                    case KeyFunction.Bump2:
                        // When CONSTANT.CRUNCH is set, only Bump1 bumps an order. Bump2 and Bump3
                        // skip the NumberOfPanels test and read entries 1 and 2 directly; the
                        // smallest layout ReSize builds has three columns.
                        if (!CONSTANT.CRUNCH)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[1]);
                        }
                        break;

                    case KeyFunction.Bump3:
                        if (!CONSTANT.CRUNCH)
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[2]);
                        }
                        break;

                    case KeyFunction.Bump4:
                        // From the fourth column on, a key acts only when NumberOfPanels is
                        // greater than its zero-based entry index. For example, Bump4 needs more
                        // than 3 panels, so a key beyond the panel count is ignored instead of
                        // reading a later entry.
                        if ((!CONSTANT.CRUNCH) && (NumberOfPanels > 3))
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[3]);
                        }
                        break;

                    case KeyFunction.Bump5:
                        if ((!CONSTANT.CRUNCH) && (NumberOfPanels > 4))
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[4]);
                        }
                        break;

                    case KeyFunction.Bump6:
                        if ((!CONSTANT.CRUNCH) && (NumberOfPanels > 5))
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[5]);
                        }
                        break;

                    case KeyFunction.Bump7:
                        if ((!CONSTANT.CRUNCH) && (NumberOfPanels > 6))
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[6]);
                        }
                        break;

                    case KeyFunction.Bump8:
                        if ((!CONSTANT.CRUNCH) && (NumberOfPanels > 7))
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[7]);
                        }
                        break;

                    case KeyFunction.Bump9:
                        if ((!CONSTANT.CRUNCH) && (NumberOfPanels > 8))
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[8]);
                        }
                        break;

                    case KeyFunction.Bump10:
                        if ((!CONSTANT.CRUNCH) && (NumberOfPanels > 9))
                        {
                            mainform.Function_BumpOrder(CurrentIndex.Entry[9]);
                        }
                        break;

                    // Pressing the one-row key while already in a one-row layout steps to the next
                    // column count: 3 to 4, 4 to 5, and so on up to 9 to 10. TenByOne and any ID
                    // without a case fall to the default and wrap back to 3x1. Both
                    // Enable4ScreenButton and EnableChangeNumberOfColumns must be set; otherwise
                    // the key does nothing.
                    case KeyFunction.ModeX1:
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            if (CVM.Options.EnableChangeNumberOfColumns)
                            {
                                switch (ID)
                                {
                                    case ScreenMode.ThreeByOne:
                                        mainform.Function_SwitchTo4x1(false);
                                        break;

                                    case ScreenMode.FourByOne:
                                        mainform.Function_SwitchTo5x1(false);
                                        break;

                                    case ScreenMode.FiveByOne:
                                        mainform.Function_SwitchTo6x1(false);
                                        break;

                                    case ScreenMode.SixByOne:
                                        mainform.Function_SwitchTo7x1(false);
                                        break;

                                    case ScreenMode.SevenByOne:
                                        mainform.Function_SwitchTo8x1(false);
                                        break;

                                    case ScreenMode.EightByOne:
                                        mainform.Function_SwitchTo9x1(false);
                                        break;

                                    case ScreenMode.NineByOne:
                                        mainform.Function_SwitchTo10x1(false);
                                        break;

                                    default:
                                        mainform.Function_SwitchTo3x1(false);
                                        break;
                                }
                            }
                        }
                        break;

                    // Keeps the current column count and switches to its two-row variant, so
                    // SixByOne goes to 6x2. An ID without a case goes to 3x2.
                    case KeyFunction.ModeX2:
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeByOne:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;

                                case ScreenMode.FourByOne:
                                    mainform.Function_SwitchTo4x2(false);
                                    break;

                                case ScreenMode.FiveByOne:
                                    mainform.Function_SwitchTo5x2(false);
                                    break;

                                case ScreenMode.SixByOne:
                                    mainform.Function_SwitchTo6x2(false);
                                    break;

                                case ScreenMode.SevenByOne:
                                    mainform.Function_SwitchTo7x2(false);
                                    break;

                                case ScreenMode.EightByOne:
                                    mainform.Function_SwitchTo8x2(false);
                                    break;

                                case ScreenMode.NineByOne:
                                    mainform.Function_SwitchTo9x2(false);
                                    break;

                                case ScreenMode.TenByOne:
                                    mainform.Function_SwitchTo10x2(false);
                                    break;

                                default:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;
                            }
                        }
                        break;

                    // Uses the same column-count mapping as the two-row key, but switches to the
                    // split layouts; the fallback is 3Split.
                    case KeyFunction.ModeSplit:
                        if (CVM.Options.EnableSplitButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeByOne:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;

                                case ScreenMode.FourByOne:
                                    mainform.Function_SwitchTo4Split(false);
                                    break;

                                case ScreenMode.FiveByOne:
                                    mainform.Function_SwitchTo5Split(false);
                                    break;

                                case ScreenMode.SixByOne:
                                    mainform.Function_SwitchTo6Split(false);
                                    break;

                                case ScreenMode.SevenByOne:
                                    mainform.Function_SwitchTo7Split(false);
                                    break;

                                case ScreenMode.EightByOne:
                                    mainform.Function_SwitchTo8Split(false);
                                    break;

                                case ScreenMode.NineByOne:
                                    mainform.Function_SwitchTo9Split(false);
                                    break;

                                case ScreenMode.TenByOne:
                                    mainform.Function_SwitchTo10Split(false);
                                    break;

                                default:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;
                            }
                        }
                        break;

                    // Uses the same column-count mapping again, targeting the summary layouts,
                    // with 3Summary as the fallback.
                    case KeyFunction.ModeSummary:
                        if (CVM.Options.EnableSummaryButton)
                        {
                            switch (ID)
                            {
                                case ScreenMode.ThreeByOne:
                                    mainform.Function_SwitchTo3Summary(false);
                                    break;

                                case ScreenMode.FourByOne:
                                    mainform.Function_SwitchTo4Summary(false);
                                    break;

                                case ScreenMode.FiveByOne:
                                    mainform.Function_SwitchTo5Summary(false);
                                    break;

                                case ScreenMode.SixByOne:
                                    mainform.Function_SwitchTo6Summary(false);
                                    break;

                                case ScreenMode.SevenByOne:
                                    mainform.Function_SwitchTo7Summary(false);
                                    break;

                                case ScreenMode.EightByOne:
                                    mainform.Function_SwitchTo8Summary(false);
                                    break;

                                case ScreenMode.NineByOne:
                                    mainform.Function_SwitchTo9Summary(false);
                                    break;

                                case ScreenMode.TenByOne:
                                    mainform.Function_SwitchTo10Summary(false);
                                    break;

                                default:
                                    mainform.Function_SwitchTo3Summary(false);
                                    break;
                            }
                        }
                        break;

                    // Notification, production and OCS modes do not depend on the column count, so
                    // each is a single call gated by its own option.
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

                    // The screen saver switch takes no argument, unlike the other mode switches
                    // here.
                    case KeyFunction.ModeScreenSaver:
                        if (CVM.Options.ScreenSaverEnable)
                        {
                            mainform.Function_SwitchToScreenSaver();
                        }
                        break;

                    // ParkFunction decides what the park key does. Park and ParkUnPark share one
                    // action, Disable opens the dashboard instead, and any value without a case
                    // leaves the key with no effect.
                    case KeyFunction.Park:
                        switch (CVM.Options.ParkFunction)
                        {
                            case Common.Structures.ParkFunc.Disable:
                                mainform.Function_ShowDashboard();
                                break;

                            case Common.Structures.ParkFunc.Park:
                            case Common.Structures.ParkFunc.ParkUnPark:
                                mainform.Function_Park();
                                break;

                            case Common.Structures.ParkFunc.Recipe:
                                mainform.Function_Recipe();
                                break;

                            case Common.Structures.ParkFunc.ForwardOrder:
                                mainform.Function_Forward();
                                break;

                            case Common.Structures.ParkFunc.PrintAndBumpOrder:
                                mainform.Function_PrintAndBumpOrderManually();
                                break;

                            case Common.Structures.ParkFunc.PrintOrder:
                                mainform.Function_PrintOrder();
                                break;
                        }
                        break;

                    case KeyFunction.Preview:
                        // Preview moves one order at a time by default. When PreviewRecallFunction
                        // is ByPage it moves a full page, which is the number of columns ReSize
                        // just built; on FiveByOne that passes 5.
                        int counter = 1;
                        if (CVM.Options.PreviewRecallFunction == Common.Structures.PreviewRecallFunc.ByPage)
                        {
                            counter = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Preview(counter);
                        break;

                    case KeyFunction.Recall:
                        // Recall follows the same page rule as Preview, so it also moves by the
                        // column count in ByPage mode.
                        int counter2 = 1;
                        if (CVM.Options.PreviewRecallFunction == Common.Structures.PreviewRecallFunc.ByPage)
                        {
                            counter2 = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(counter2);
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
                }
            }

            /// <summary>
            /// Hit-tests the pointer against the column rectangles ReSize left, with no further
            /// transform of Coordinates. It then acts on the matching entry of CurrentIndex. With
            /// touch disabled it works on whole orders. With touch enabled it splits each column
            /// into a 50-pixel status strip and a main area, so taps can pick individual item
            /// lines.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                if (CVM.Options.Touch_Enable == false)
                {
                    // Stays -1 when no column's order area contains the point.
                    int iClickedOrder = -1;
                    Rectangle rectOrder;

                    for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        rectOrder = m_rect_OrderBounds[i];

                        // The 50 pixels removed here are a fixed count applied after ReSize
                        // scaling, so the excluded status strip is 50 pixels at any bitmap size.
                        // In the unscaled case, a column at y 27 with height 569 keeps y 27 to 545
                        // with the strip at the bottom, or y 77 to 595 with it at the top.
                        rectOrder.Height = rectOrder.Height - 50;

                        //start at top of screen
                        if (CVM.Options.StatusBoxAtTop)
                            rectOrder.Y = rectOrder.Y + 50;

                        if (rectOrder.Contains(Coordinates))
                        {
                            iClickedOrder = i;
                            break;
                        }
                    }

                    // Both a hit and an occupied entry are needed, and an OrderPos below zero
                    // marks a column with no order. Clicks on such columns, on a status strip or
                    // outside every column all go to the else branch. Indexing Entry by column
                    // number relies on Entry having at least as many slots as m_rect_OrderBounds.
                    if ((iClickedOrder > -1) && (CurrentIndex.Entry[iClickedOrder].OrderPos > -1))
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                // A single click only highlights the order; bumping needs a double
                                // click.
                                mainform.Function_HighlightOrder(CurrentIndex.Entry[iClickedOrder]);
                                break;

                            case MouseFunction.DoubleClick:
                                mainform.Function_BumpOrder(CurrentIndex.Entry[iClickedOrder]);
                                break;
                        }
                    }
                    else
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                // A single click anywhere except an occupied order area opens the
                                // on-screen bump box. A double click there is ignored.
                                mainform.ShowOnScreenBumpBox();
                                break;

                            case MouseFunction.DoubleClick:
                                break;
                        }
                    }
                }
                else
                {
                    // In touch mode each column is tested twice: its main area for item taps, then
                    // its status strip for whole-order taps.
                    for (int i = 0; i < m_rect_OrderBounds.Length; i++)
                    {
                        Rectangle rectMain = m_rect_OrderBounds[i];
                        // Rectangle is a struct, so these are copies, and adjusting them leaves
                        // m_rect_OrderBounds unchanged.
                        Rectangle rectStatus = m_rect_OrderBounds[i];

                        rectMain.Height = rectMain.Height - 50;

                        // The status strip is 50 pixels high whatever the scaled column height is.
                        rectStatus.Height = 50;

                        if (CVM.Options.StatusBoxAtTop)
                        {
                            rectMain.Y = rectMain.Y + 50;
                        }
                        else
                        {
                            // With the strip at the bottom, it starts where the main area ends;
                            // unscaled, the main area is y 27 to 545 and the strip y 546 to 595.
                            // With the strip at the top, the strip keeps the column's Y and the
                            // main area moves down 50 instead.
                            rectStatus.Y = rectStatus.Y + rectMain.Height;
                        }

                        // A hit in the main area ends the loop even if the column has no order, so
                        // no status strip is tested after it.
                        if (rectMain.Contains(Coordinates))
                        {
                            if (CurrentIndex.Entry[i].OrderPos > -1)
                            {
                                switch (func)
                                {
                                    case MouseFunction.Click:
                                    case MouseFunction.DoubleClick:
                                        // Integer division by PixelsPerLine gives the line under
                                        // the finger. Subtracting HeaderCount and adding StartItem
                                        // turns that into a detail index. For example, with
                                        // PixelsPerLine 20, HeaderCount 2 and StartItem 5, a tap
                                        // 65 pixels below the main top gives 65 / 20 = 3, then 3 -
                                        // 2 + 5 = 6. A PixelsPerLine of zero would throw
                                        // DivideByZeroException.
                                        int detailPos = (Coordinates.Y - rectMain.Y) / CurrentIndex.Entry[i].PixelsPerLine - CurrentIndex.Entry[i].HeaderCount + CurrentIndex.Entry[i].StartItem;
                                        // Any index past EndItem is treated as a tap below the
                                        // last item and selects nothing.
                                        if (detailPos > CurrentIndex.Entry[i].EndItem)
                                        {
                                            detailPos = -1;
                                        }

                                        // A negative index skips the lookup. With HeaderCount 2
                                        // and StartItem 0, a tap in the first line gives 0 - 2 + 0
                                        // = -2.
                                        if (detailPos >= 0)
                                        {
                                            // The tapped index is replaced by what
                                            // FindPreviousMainItem returns for this order. That
                                            // result is used only when it is zero or more.
                                            detailPos = CVM.Orders[CurrentIndex.Entry[i].OrderPos].FindPreviousMainItem(detailPos);
                                        }

                                        if (detailPos >= 0)
                                        {
                                            // Click and double click act the same in touch mode:
                                            // both highlight the item, and neither bumps.
                                            mainform.Function_HighlightItem(CurrentIndex.Entry[i].OrderPos, detailPos);
                                        }
                                        break;
                                }
                            }

                            break;
                        }

                        // Reached only when the point is outside this column's main area. A tap on
                        // the status strip highlights the whole order.
                        if (rectStatus.Contains(Coordinates))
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
                            // A status hit also ends the loop. A point outside every column does
                            // nothing in touch mode.
                            break;
                        }
                    }
                }
            }
        }
    }
}
