/*
 * Turns key functions and pointer input into actions for the item view mode, and routes drawing to
 * DrawScreenMain. KeyPress handles each KeyFunction in one of three ways: local navigation (Home,
 * PageUp, MoveUp, End, PageDown, MoveDown), a bump of the items behind the highlighted index
 * entry, or a MainForm2 Function_ call that switches mode, prints, recalls or requests a recipe.
 * Most mode switches are gated by a CVM.Options flag. MouseHandler hit-tests the pointer against
 * the on-screen order rectangles and behaves differently with and without touch enabled. Both
 * methods share m_nHighlightedIndex, m_nFirstIndexToDisplay, m_rect_OrderBounds and
 * CurrentIndex.Entry, where an on-screen slot plus m_nFirstIndexToDisplay gives the index entry it
 * shows.
 */
using System;
using System.Windows.Forms;


namespace TORNEREL
{
    partial class MainForm2 : Form
    {
        #region Mode ItemView

        public partial class ModeItemViewTemplate : ModeTemplate
        {
            /// <summary>
            /// Dispatches one logical key function; anything unmatched falls to the empty default
            /// and is ignored. Bump2, Bump3, Bump4, Bump6, Bump7 and Bump8 double as navigation
            /// keys, so they move the highlight instead of bumping.
            /// </summary>
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                switch (func)
                {
                    // Bump1 and Bump5 bump every item listed for the highlighted entry, one
                    // Function_BumpFireItem call per item; with no highlight (index -1) nothing
                    // happens.
                    case KeyFunction.Bump1:
                    case KeyFunction.Bump5:
                        if (m_nHighlightedIndex > -1)
                        {
                            // OrderPos picks the order in CVM.Orders and StartItem picks which
                            // position string of that order to read; both come from the
                            // highlighted index entry.
                            int intOrderIndex = CurrentIndex.Entry[m_nHighlightedIndex].OrderPos;
                            int intItemIndex = CurrentIndex.Entry[m_nHighlightedIndex].StartItem;
                            indexEntryStruct IndexStruct = new indexEntryStruct();
                            // The position string is a run of three-character fields, one per
                            // item, so its length divided by 3 is the item count; "004012" gives 2
                            // items, and a length of 7 also gives 2 because integer division drops
                            // the leftover character.
                            int intItemCount = CVM.Orders[intOrderIndex].ItemsPositionInRawItems[intItemIndex].Length / 3;

                            // Each pass bumps one item on its own, with StartItem and EndItem both
                            // set to that item's position so the range covers exactly one item.
                            for (int i = 0; i < intItemCount; i++)
                            {
                                // A field that fails to convert, or any exception from the bump
                                // call, is swallowed so the remaining items are still bumped.
                                try
                                {
                                    // Field i starts at character i * 3; with "004012", i = 1
                                    // reads "012", which Convert.ToInt32 turns into 12.
                                    int itemPos = Convert.ToInt32(CVM.Orders[intOrderIndex].ItemsPositionInRawItems[intItemIndex].Substring(i * 3, 3));
                                    IndexStruct.OrderPos = intOrderIndex;
                                    IndexStruct.StartItem = itemPos;
                                    IndexStruct.EndItem = itemPos;
                                    // Normal is the bump command used for every item bumped from
                                    // this key.
                                    mainform.Function_BumpFireItem(IndexStruct, enumBumpCommandList.Normal);
                                }
                                catch { }
                            }
                        }
                        break;
                    // The navigation pairs below give each of these Bump keys a second role: Bump2
                    // Home, Bump3 PageUp, Bump4 Up, Bump6 End, Bump7 PageDown, Bump8 Down.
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

                    // ModeX1 keeps the column count of DefaultScreenMode and switches to the x1
                    // layout with that count; FourSplit and FourSummary, for example, both lead to
                    // Function_SwitchTo4x1.
                    case KeyFunction.ModeX1:
                        // With Enable4ScreenButton off the key does nothing.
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
                                // Any DefaultScreenMode not named above falls back to the
                                // five-column layout.
                                default:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                            }
                        }
                        break;
                    // ModeX2 follows the same mapping as ModeX1 but to the x2 layouts, gated by
                    // Enable8ScreenButton; SevenByOne, for example, leads to Function_SwitchTo7x2,
                    // and unlisted modes fall back to 5x2.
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
                                default:
                                    mainform.Function_SwitchTo5x2(false);
                                    break;
                            }
                        }
                        break;
                    // ModeSplit applies the same column-count mapping to the split layouts, gated
                    // by EnableSplitButton, with 5Split as the fallback.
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
                    // ModeSummary maps to the summary layouts the same way, gated by
                    // EnableSummaryButton, with 5Summary as the fallback; every layout switch in
                    // this method passes false.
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
                    // The notification, OCS and screen saver switches each run only when their own
                    // option flag is set.
                    case KeyFunction.ModeNotification:
                        if (CVM.Options.EnableNotification)
                        {
                            mainform.Function_SwitchToNotification(false);
                        }
                        break;
                    // Pressing ModeItemView in this mode does nothing.
                    case KeyFunction.ModeItemView:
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

                    // Park runs the action chosen by CVM.Options.ParkFunction; any value other
                    // than Recipe, PrintAndBumpOrder or PrintOrder shows the dashboard.
                    case KeyFunction.Park:
                        switch (CVM.Options.ParkFunction)
                        {
                            // The Recipe case mirrors the RequestRecipe key below; its early break
                            // exits only the inner ParkFunction switch, and the outer break then
                            // ends the Park case.
                            case ParkFunc.Recipe:
                                // This reads the entry at m_nHighlightedIndex only after
                                // checking that index against -1.
                                if (m_nHighlightedIndex < 0) break;
                                indexEntryStruct index = CurrentIndex.Entry[m_nHighlightedIndex];
                                // An OrderPos of -1 or less is skipped, so the Orders lookups
                                // below only run with a non-negative position.
                                if (index.OrderPos > -1)
                                {
                                    // Only the item at StartItem is used, so for an entry covering
                                    // several items the request names the first one; text and
                                    // recipe ID are trimmed while RawDataType is passed as stored.
                                    string ItemName = CVM.Orders[index.OrderPos].ItemText[index.StartItem].Trim();
                                    string RecipeCode = CVM.Orders[index.OrderPos].ItemRecipeID[index.StartItem].Trim();
                                    string RawDataType = CVM.Orders[index.OrderPos].RawDataType;
                                    mainform.Function_RequestRecipe(ItemName, RecipeCode, RawDataType);
                                }
                                break;
                            // PrintAndBumpOrder and PrintOrder are called with no arguments, so
                            // nothing about the highlight is passed to them.
                            case ParkFunc.PrintAndBumpOrder:
                                mainform.Function_PrintAndBumpOrderManually();
                                break;
                            case ParkFunc.PrintOrder:
                                mainform.Function_PrintOrder();
                                break;
                            default:
                                mainform.Function_ShowDashboard();
                                break;
                        }
                        break;

                    // Preview is accepted but does nothing in this mode.
                    case KeyFunction.Preview:
                        break;
                    // Recall passes Function_Recall a count of 1 or, when PreviewRecallFunction is
                    // ByPage, the number of order rectangles; six rectangles give 6.
                    case KeyFunction.Recall:
                        // Resetting the first displayed index before the recall puts the view back
                        // at the start of the list.
                        m_nFirstIndexToDisplay = 0;
                        int RecallNumber = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            RecallNumber = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(RecallNumber);
                        break;
                    case KeyFunction.Restore:
                        mainform.Function_Restore();
                        break;
                    // RequestRecipe repeats the Park Recipe steps: the highlighted entry, its
                    // first item's trimmed text and recipe ID, and the order's RawDataType.
                    case KeyFunction.RequestRecipe:
                        // Without a highlighted entry there is nothing to request a recipe for.
                        if (m_nHighlightedIndex < 0) break;
                        indexEntryStruct index2 = CurrentIndex.Entry[m_nHighlightedIndex];
                        // As in the Park case, an entry with OrderPos -1 or less sends no request.
                        if (index2.OrderPos > -1)
                        {
                            string ItemName = CVM.Orders[index2.OrderPos].ItemText[index2.StartItem].Trim();
                            string RecipeCode = CVM.Orders[index2.OrderPos].ItemRecipeID[index2.StartItem].Trim();
                            string RawDataType = CVM.Orders[index2.OrderPos].RawDataType;
                            mainform.Function_RequestRecipe(ItemName, RecipeCode, RawDataType);
                        }
                        break;
                    // Debug and CloseApp are forwarded to the form with no option check.
                    case KeyFunction.Debug:
                        mainform.Function_Debug();
                        break;
                    case KeyFunction.CloseApp:
                        mainform.Function_CloseApp();
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Handles a click or double click at Coordinates. Without touch, a click on an order
            /// moves the highlight, a double click bumps the highlighted entry's items, and a click
            /// on blank space opens the on-screen bump box. With touch, a tap or double tap on an
            /// order highlights one of its main items.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, System.Drawing.Point Coordinates, MouseFunction func)
            {
                // The loop counter is shared by both branches; after a hit it holds the slot that
                // matched.
                int i = 0;
                #region Touchscreen False
                // Touch_Enable false selects the pointer branch; otherwise the touch branch below
                // runs.
                if (CVM.Options.Touch_Enable == false)
                {
                    #region Highlight on Items
                    // HighlightedOrderIndex here is the on-screen slot number, not an index entry;
                    // -1 means the point hit no rectangle.
                    int HighlightedOrderIndex = -1;
                    for (i = 0; i < m_nOrderBoundsLength; i++)
                    {
                        // Only the first m_nOrderBoundsLength rectangles are tested.
                        if (m_rect_OrderBounds[i].Contains(Coordinates))
                        {
                            // Stopping at the first hit means the lowest slot wins if rectangles
                            // overlap.
                            HighlightedOrderIndex = i;
                            break;
                        }
                    }
                    #endregion
                    #region Highlight in blank area
                    // When highlight is in the blank area, HighlightedOrderIndex = -1.

                    if (HighlightedOrderIndex > -1 && CurrentIndex.Entry[HighlightedOrderIndex + m_nFirstIndexToDisplay].OrderPos > -1)
                    {
                        // Reached only when the slot, offset by m_nFirstIndexToDisplay, maps to an
                        // entry whose OrderPos is above -1.
                        switch (func)
                        {
                            case MouseFunction.Click:
                                // The highlight is set one past the clicked entry and then MoveUp
                                // is called; with slot 2 and first index 10 the highlight becomes
                                // 13 before MoveUp runs, so where it ends depends on MoveUp.
                                m_nHighlightedIndex = HighlightedOrderIndex + m_nFirstIndexToDisplay + 1;
                                MoveUp(mainform);
                                break;
                            // A double click bumps the items of the stored m_nHighlightedIndex,
                            // not those of the slot under the pointer, using the same
                            // three-character position parsing as the Bump1 key.
                            case MouseFunction.DoubleClick:
                                if (m_nHighlightedIndex > -1)
                                {
                                    int intOrderIndex = CurrentIndex.Entry[m_nHighlightedIndex].OrderPos;
                                    int intItemIndex = CurrentIndex.Entry[m_nHighlightedIndex].StartItem;
                                    indexEntryStruct IndexStruct = new indexEntryStruct();
                                    // The item count is the position string length divided by 3,
                                    // one field per item, with any leftover characters dropped.
                                    int intItemCount = CVM.Orders[intOrderIndex].ItemsPositionInRawItems[intItemIndex].Length / 3;

                                    for (int iOrder = 0; iOrder < intItemCount; iOrder++)
                                    {
                                        try
                                        {
                                            // A field that is not a number throws here and is
                                            // skipped by the empty catch, so later items are still
                                            // bumped.
                                            int itemPos = Convert.ToInt32(CVM.Orders[intOrderIndex].ItemsPositionInRawItems[intItemIndex].Substring(iOrder * 3, 3));
                                            IndexStruct.OrderPos = intOrderIndex;
                                            IndexStruct.StartItem = itemPos;
                                            IndexStruct.EndItem = itemPos;
                                            mainform.Function_BumpFireItem(IndexStruct, enumBumpCommandList.Normal);
                                        }
                                        catch { }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else // When highlight is in the blank area, HighlightedOrderIndex = -1.
                    {
                        // A click outside every order, or on a slot whose entry has no order
                        // position, opens the on-screen bump box; a double click there does
                        // nothing.
                        switch (func)
                        {
                            case MouseFunction.Click:
                                mainform.ShowOnScreenBumpBox();
                                break;
                            case MouseFunction.DoubleClick:
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion


                }
                #endregion
                #region Touchscreen True
                else
                {
                    #region Highlight on Items
                    // In touch mode the hit slot becomes an index entry position straight away by
                    // adding m_nFirstIndexToDisplay, so slot 1 with first index 4 gives entry 5.
                    int HighlightedOrderIndex = -1;
                    for (i = 0; i < m_nOrderBoundsLength; i++)
                    {
                        if (m_rect_OrderBounds[i].Contains(Coordinates))
                        {
                            // Stopping at the first match keeps the lowest slot whose rectangle
                            // contains the point.
                            HighlightedOrderIndex = i + m_nFirstIndexToDisplay;
                            break;
                        }
                    }
                    #endregion
                    #region Highlight in blank area
                    // When highlight is in the blank area, HighlightedOrderIndex = -1.

                    if (HighlightedOrderIndex > -1 && CurrentIndex.Entry[HighlightedOrderIndex].OrderPos > -1)
                    {
                        // Touch mode treats click and double click alike and does not set
                        // m_nHighlightedIndex here; taps outside an order do nothing.
                        switch (func)
                        {
                            case MouseFunction.Click:
                            case MouseFunction.DoubleClick:
                                // The tap targets the entry's first item.
                                int highlightedIndex = CurrentIndex.Entry[HighlightedOrderIndex].StartItem;
                                // A StartItem larger than EndItem marks an empty range and becomes
                                // -1, so nothing is highlighted.
                                if (highlightedIndex > CurrentIndex.Entry[HighlightedOrderIndex].EndItem)
                                {
                                    highlightedIndex = -1;
                                }
                                if (highlightedIndex >= 0)
                                {
                                    // A modifier is not highlighted directly: its index is
                                    // replaced by what FindPreviousMainItem returns for that
                                    // order.
                                    if (CVM.Orders[CurrentIndex.Entry[HighlightedOrderIndex].OrderPos].ItemType[highlightedIndex] == itemType.Modifier)
                                    {
                                        highlightedIndex = CVM.Orders[CurrentIndex.Entry[HighlightedOrderIndex].OrderPos].FindPreviousMainItem(highlightedIndex);
                                    }
                                }
                                // This second check also covers the value FindPreviousMainItem
                                // returned; a negative result sends no highlight.
                                if (highlightedIndex >= 0)
                                {
                                    // Function_HighlightItem receives the order position in
                                    // CVM.Orders and the item index within that order.
                                    mainform.Function_HighlightItem(CurrentIndex.Entry[HighlightedOrderIndex].OrderPos, highlightedIndex);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion
                }
                #endregion
            }

            /// <summary>
            /// The mode interface's draw call passes true for DrawScreenMain's recalculation flag.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                DrawScreenMain(mainform, true);
            }
            /// <summary>
            /// Overload for callers that choose the flag themselves.
            /// </summary>
            public void DrawScreen(MainForm2 mainform, bool bRecalculateIndex)
            {
                // bRecalculateIndex is forwarded unchanged, so this call differs from the override
                // only when false is passed.
                DrawScreenMain(mainform, bRecalculateIndex);
            }
        }

        #endregion Mode ItemView
    }
}
