/*
 * Handles keys, mouse or touch input and redraws for the production screen mode, one of the modes
 * the main form switches between. Each order entry is drawn into a rectangle of
 * m_rect_OrderBounds, and rectangle i shows entry i + m_nFirstIndexToDisplay of
 * CurrentIndex.Entry. m_nHighlightedIndex is an absolute index into that entry list, with -1
 * meaning nothing is highlighted. Keys act on the highlighted entry, move the highlight or page
 * through the list, or ask the main form to switch mode based on the configured defaults. Mouse
 * points are mapped to a rectangle before anything happens, and all drawing goes through
 * DrawScreenMain.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Production screen mode: overrides the shared key, mouse and draw entry points so that
        /// most actions either go back to the main form's Function_ methods or to the navigation
        /// helpers Home, PageUp, MoveUp, End, PageDown and MoveDown.
        /// </summary>
        public class ModeProductionTemplate : ModeTemplate
        {
            /// <summary>
            /// Hit-test areas for the visible entries; slot i maps to entry i +
            /// m_nFirstIndexToDisplay. Mouse handling only scans the first m_nOrderBoundsLength
            /// slots, while Recall reads the full array Length.
            /// </summary>
            private Rectangle[] m_rect_OrderBounds;
            private int m_nOrderBoundsLength;    // How many display items there are
            private int m_nFirstIndexToDisplay;  // Whole order to first item to show
            /// <summary>
            /// This value indexes CurrentIndex.Entry directly in the bump and recipe paths, so it
            /// counts from the start of the whole list, not from the first entry on screen.
            /// </summary>
            private int m_nHighlightedIndex;     // If it is selectable, and is highlighted

            #region KeyPress
            /// <summary>
            /// Maps a logical key function to an action. Any KeyFunction without a case here falls
            /// through the switch and does nothing.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    // Bump1 and Bump5 do the same thing: they bump the highlighted entry with the
                    // Normal command. The -1 check keeps the entry list from being indexed when
                    // nothing is highlighted.
                    case KeyFunction.Bump1:
                        if (m_nHighlightedIndex > -1)
                        {
                            mainform.Function_BumpItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal);
                        }
                        break;
                    // The other bump keys double as navigation keys, so a bump bar without arrow
                    // keys can still move through the list: 2 goes home, 3 pages up, 4 moves up, 6
                    // goes to the end, 7 pages down and 8 moves down.
                    case KeyFunction.Bump2:
                    case KeyFunction.Home:
                        Home(mainform);
                        break;
                    case KeyFunction.Bump3:
                    case KeyFunction.PageUp:
                        PageUp(mainform);
                        break;
                    case KeyFunction.Bump4:
                    case KeyFunction.Up:
                        MoveUp(mainform);
                        break;
                    case KeyFunction.Bump5:
                        if (m_nHighlightedIndex > -1)
                        {
                            mainform.Function_BumpItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal);
                        }
                        break;
                    case KeyFunction.Bump6:
                    case KeyFunction.End:
                        End(mainform);
                        break;
                    case KeyFunction.Bump7:
                    case KeyFunction.PageDown:
                        PageDown(mainform);
                        break;
                    case KeyFunction.Bump8:
                    case KeyFunction.Down:
                        MoveDown(mainform);
                        break;
                    // Switches to the single-row layout whose column count matches the configured
                    // default mode, whatever that mode's layout is. For example, a default of
                    // SevenSplit or SevenByTwo leads to 7x1. Nothing happens when the 4-screen
                    // button option is off.
                    case KeyFunction.ModeX1:
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary:
                                    mainform.Function_SwitchTo3x1(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary:
                                    mainform.Function_SwitchTo4x1(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary:
                                    mainform.Function_SwitchTo6x1(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary:
                                    mainform.Function_SwitchTo7x1(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary:
                                    mainform.Function_SwitchTo8x1(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary:
                                    mainform.Function_SwitchTo9x1(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary:
                                    mainform.Function_SwitchTo10x1(false);
                                    break;
                                // Any default mode not listed above, such as a non-column mode,
                                // falls back to the five-column layout.
                                default:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                            }
                        }
                        break;
                    // Same mapping as ModeX1, but to the two-row layout for the default's column
                    // count. The Enable8ScreenButton option gates it, so FourSummary, for example,
                    // leads to 4x2.
                    case KeyFunction.ModeX2:
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary:
                                    mainform.Function_SwitchTo3x2(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary:
                                    mainform.Function_SwitchTo4x2(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary:
                                    mainform.Function_SwitchTo5x2(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary:
                                    mainform.Function_SwitchTo6x2(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary:
                                    mainform.Function_SwitchTo7x2(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary:
                                    mainform.Function_SwitchTo8x2(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary:
                                    mainform.Function_SwitchTo9x2(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary:
                                    mainform.Function_SwitchTo10x2(false);
                                    break;
                                // Unlisted default modes fall back to 5x2.
                                default:
                                    mainform.Function_SwitchTo5x2(false);
                                    break;
                            }
                        }
                        break;
                    // Split layout for the default mode's column count, gated by
                    // EnableSplitButton. An unlisted default falls back to the five-column split.
                    case KeyFunction.ModeSplit:
                        if (CVM.Options.EnableSplitButton)
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary:
                                    mainform.Function_SwitchTo3Split(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary:
                                    mainform.Function_SwitchTo4Split(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary:
                                    mainform.Function_SwitchTo5Split(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary:
                                    mainform.Function_SwitchTo6Split(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary:
                                    mainform.Function_SwitchTo7Split(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary:
                                    mainform.Function_SwitchTo8Split(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary:
                                    mainform.Function_SwitchTo9Split(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary:
                                    mainform.Function_SwitchTo10Split(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo5Split(false);
                                    break;
                            }
                        }
                        break;
                    // Summary layout for the default mode's column count, gated by
                    // EnableSummaryButton. An unlisted default falls back to the five-column
                    // summary.
                    case KeyFunction.ModeSummary:
                        if (CVM.Options.EnableSummaryButton)
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne:
                                case ScreenMode.ThreeByTwo:
                                case ScreenMode.ThreeSplit:
                                case ScreenMode.ThreeSummary:
                                    mainform.Function_SwitchTo3Summary(false);
                                    break;
                                case ScreenMode.FourByOne:
                                case ScreenMode.FourByTwo:
                                case ScreenMode.FourSplit:
                                case ScreenMode.FourSummary:
                                    mainform.Function_SwitchTo4Summary(false);
                                    break;
                                case ScreenMode.FiveByOne:
                                case ScreenMode.FiveByTwo:
                                case ScreenMode.FiveSplit:
                                case ScreenMode.FiveSummary:
                                    mainform.Function_SwitchTo5Summary(false);
                                    break;
                                case ScreenMode.SixByOne:
                                case ScreenMode.SixByTwo:
                                case ScreenMode.SixSplit:
                                case ScreenMode.SixSummary:
                                    mainform.Function_SwitchTo6Summary(false);
                                    break;
                                case ScreenMode.SevenByOne:
                                case ScreenMode.SevenByTwo:
                                case ScreenMode.SevenSplit:
                                case ScreenMode.SevenSummary:
                                    mainform.Function_SwitchTo7Summary(false);
                                    break;
                                case ScreenMode.EightByOne:
                                case ScreenMode.EightByTwo:
                                case ScreenMode.EightSplit:
                                case ScreenMode.EightSummary:
                                    mainform.Function_SwitchTo8Summary(false);
                                    break;
                                case ScreenMode.NineByOne:
                                case ScreenMode.NineByTwo:
                                case ScreenMode.NineSplit:
                                case ScreenMode.NineSummary:
                                    mainform.Function_SwitchTo9Summary(false);
                                    break;
                                case ScreenMode.TenByOne:
                                case ScreenMode.TenByTwo:
                                case ScreenMode.TenSplit:
                                case ScreenMode.TenSummary:
                                    mainform.Function_SwitchTo10Summary(false);
                                    break;
                                default:
                                    mainform.Function_SwitchTo5Summary(false);
                                    break;
                            }
                        }
                        break;
                    // Notification, OCS and screen saver each switch only when their own option is
                    // enabled. Otherwise the key is ignored.
                    case KeyFunction.ModeNotification:
                        if (CVM.Options.EnableNotification)
                        {
                            mainform.Function_SwitchToNotification(false);
                        }
                        break;
                    // This mode is already the production screen, so the key has no effect here.
                    case KeyFunction.ModeProduction:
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
                    // The Park key's action comes from configuration rather than being fixed.
                    case KeyFunction.Park:
                        switch (CVM.Options.ParkFunction)
                        {
                            case ParkFunc.Recipe:
                                mainform.Function_Recipe();
                                break;
                            case ParkFunc.PrintAndBumpOrder:
                                mainform.Function_PrintAndBumpOrderManually();
                                break;
                            case ParkFunc.PrintOrder:
                                mainform.Function_PrintOrder();
                                break;
                            // CompletedNoBump and any unlisted ParkFunc value both show the
                            // dashboard.
                            case ParkFunc.CompletedNoBump:
                            default:
                                mainform.Function_ShowDashboard();
                                break;
                        }
                        break;
                    case KeyFunction.Preview:
                        // No need for a preview button on the production screen as it is always on screen
                        break;
                    // Scrolls back to the first entry before the recall is requested, so the list
                    // redraws from the top.
                    case KeyFunction.Recall:
                        m_nFirstIndexToDisplay = 0;
                        // With the per-page recall option, the limit passed to Function_Recall
                        // equals the number of display rectangles, for example 8 when eight slots
                        // exist. Otherwise it stays at 1.
                        int nFuncRecall_MaxPageCount = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            nFuncRecall_MaxPageCount = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(nFuncRecall_MaxPageCount);
                        break;
                    // Restore takes no state from this screen. It is passed straight to the main
                    // form.
                    case KeyFunction.Restore:
                        mainform.Function_Restore();
                        break;
                    case KeyFunction.RequestRecipe:
                        // Like the bump keys, this checks for -1 before indexing the entry list,
                        // so nothing is requested when no item is highlighted.
                        if (m_nHighlightedIndex < 0)
                        {
                            break;
                        }
                        // The highlight is an absolute index, so the entry is read without adding
                        // m_nFirstIndexToDisplay.
                        indexEntryStruct newSelectedIndex = CurrentIndex.Entry[m_nHighlightedIndex];
                        // An entry whose OrderPos is -1 has no order behind it, so no recipe
                        // request is made for it.
                        if (newSelectedIndex.OrderPos > -1)
                        {
                            // The request uses the entry's StartItem, the first item line the
                            // entry covers, and trims the item text and recipe ID before sending
                            // them. The data type is taken from the order as a whole.
                            string sItemName = CVM.Orders[newSelectedIndex.OrderPos].RawItemText[newSelectedIndex.StartItem].Trim();
                            string sItemRecipeID = CVM.Orders[newSelectedIndex.OrderPos].Raw_Item_RecipeID[newSelectedIndex.StartItem].Trim();
                            string sItemRecipeDataType = CVM.Orders[newSelectedIndex.OrderPos].RawDataType;
                            mainform.Function_RequestRecipe(sItemName, sItemRecipeID, sItemRecipeDataType);
                        }
                        break;
                    // Debug and CloseApp carry no screen state and are handed straight to the main
                    // form.
                    case KeyFunction.Debug:
                        mainform.Function_Debug();
                        break;
                    case KeyFunction.CloseApp:
                        mainform.Function_CloseApp();
                        break;
                }
            }
            #endregion KeyPress

            #region MouseHandler
            /// <summary>
            /// Handles a click or double click at a form point. Its behaviour splits on whether
            /// touch is enabled. Without touch, the point selects or bumps an entry. With touch, it
            /// highlights an item within the touched entry.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                int nResult, nCounter;
                // In non-touch mode, nResult holds the slot number relative to the first shown
                // entry; the scroll offset is added only when the entry list is indexed.
                if (CVM.Options.Touch_Enable == false)
                {
                    nResult = -1;
                    // The first rectangle containing the point wins. If the point misses every
                    // rectangle in use, nResult stays -1.
                    for (nCounter = 0; nCounter < m_nOrderBoundsLength; nCounter++)
                    {
                        if (m_rect_OrderBounds[nCounter].Contains(Coordinates) == true)
                        {
                            nResult = nCounter;
                            break;
                        }
                    }

                    // A hit counts only if the slot's entry has an order (OrderPos > -1). Empty
                    // slots are handled like a miss and go to the else branch below.
                    if ((nResult > -1) && (CurrentIndex.Entry[nResult + m_nFirstIndexToDisplay].OrderPos > -1))
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                                // The highlight is set one past the clicked entry, and then
                                // MoveUp, the same handler the Up key uses, is called. For
                                // example, a click in slot 2 with m_nFirstIndexToDisplay 10 sets
                                // the highlight to 13 before MoveUp runs.
                                m_nHighlightedIndex = nResult + m_nFirstIndexToDisplay + 1;
                                MoveUp(mainform);
                                break;
                            // A double click bumps the entry at the current m_nHighlightedIndex
                            // rather than indexing by the clicked slot.
                            case MouseFunction.DoubleClick:
                                mainform.Function_BumpItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal);
                                break;
                        }
                    }
                    else
                    {
                        // block press
                        switch (func)
                        {
                            // A click outside any order entry opens the on-screen bump box. A
                            // double click there is ignored.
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
                    // Touch mode uses the same hit test, but here the scroll offset is added at
                    // once, so nResult is an absolute entry index.
                    nResult = -1;
                    for (nCounter = 0; nCounter < m_nOrderBoundsLength; nCounter++)
                    {
                        if (m_rect_OrderBounds[nCounter].Contains(Coordinates) == true)
                        {
                            nResult = nCounter + m_nFirstIndexToDisplay;
                            break;
                        }
                    }

                    // As in non-touch mode, slots without an order are ignored. In touch mode,
                    // though, a miss does nothing instead of opening the bump box.
                    if ((nResult > -1) && (CurrentIndex.Entry[nResult].OrderPos > -1))
                    {
                        switch (func)
                        {
                            case MouseFunction.Click:
                            // Click and double click do the same thing in touch mode.
                            case MouseFunction.DoubleClick:
                                int nNextItem = CurrentIndex.Entry[nResult].StartItem;
                                // An entry whose start item is past its end item covers no item
                                // lines. For example, StartItem 4 with EndItem 3 gives -1 and
                                // nothing is highlighted.
                                if (nNextItem > CurrentIndex.Entry[nResult].EndItem)
                                {
                                    nNextItem = -1;
                                }

                                if (nNextItem >= 0)
                                {
                                    // The start item is handed to the order's
                                    // FindPreviousMainItem, and the search result replaces it. A
                                    // negative result stops the highlight below.
                                    nNextItem = CVM.Orders[CurrentIndex.Entry[nResult].OrderPos].FindPreviousMainItem(nNextItem);
                                }
                                if (nNextItem >= 0)
                                {
                                    // Highlighting goes through the main form using the order
                                    // position and item index, not through m_nHighlightedIndex.
                                    mainform.Function_HighlightItem(CurrentIndex.Entry[nResult].OrderPos, nNextItem);
                                }
                                break;
                        }
                    }
                }
            }
            #endregion MouseHandler

            /// <summary>
            /// Default redraw path: always asks DrawScreenMain to recalculate the entry index
            /// before drawing.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                DrawScreenMain(mainform, true);
            }

            /// <summary>
            /// Overload for callers that want to choose whether the index is recalculated before
            /// drawing. Passing false redraws with the current CurrentIndex entries.
            /// </summary>
            public void DrawScreen(MainForm2 mainform, bool bRecalculateIndex)
            {
                DrawScreenMain(mainform, bRecalculateIndex);
            }
        }
    }
}
