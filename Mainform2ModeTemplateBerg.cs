/*
 * Turns keypad, bump-bar and mouse input on the order screen into navigation, mode switches and
 * order actions, and redraws that screen. KeyPress maps each KeyFunction either to this template's
 * own movers (Home, PageUp, MoveUp, End, PageDown, MoveDown) or to a MainForm2 Function_ call,
 * often gated by a CVM.Options flag. MouseHandler hit-tests the pointer against the order
 * rectangles and then highlights or bumps an entry, or opens the on-screen bump box. Both read and
 * write state shared with the rest of the template: m_nHighlightedIndex, m_nFirstIndexToDisplay,
 * the m_rect_OrderBounds rectangles and CurrentIndex.Entry, so they act on whatever the last draw
 * laid out.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {

        /// <summary>
        /// Order Screen
        /// </summary>
        public partial class ModeBergTemplate : ModeTemplate
        {
            // event handlers
            public override void KeyPress(MainForm2 mainform, KeyFunction func)
            {
                // danger! must return or break at the end of each case 
                switch (func)
                {
                    // Bump1 bumps the highlighted entry with the Normal command.
                    // m_nHighlightedIndex is an absolute index into CurrentIndex.Entry, not a slot
                    // on screen, and -1 means nothing is highlighted, so the guard keeps Entry[-1]
                    // from being read.
                    case KeyFunction.Bump1:
                        if (m_nHighlightedIndex > -1)
                        {
                            mainform.Function_BumpItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal);
                        }
                        break;
                    // Each navigation key also has a bump-bar alias: Bump2 to Home, Bump3 to
                    // PageUp, Bump4 to Up, Bump6 to End, Bump7 to PageDown and Bump8 to Down.
                    // Those movers change the highlight and the first displayed index on this
                    // template.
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
                    // Bump5 does the same as Bump1, so either key bumps the highlighted entry,
                    // with the same guard against an empty highlight.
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
                    // The 1-row key does nothing unless Enable4ScreenButton is set. When set, it
                    // keeps the order count of DefaultScreenMode and drops its layout, so any of
                    // the four variants of one count lead to the x1 call. For example, SevenSplit
                    // or SevenSummary both call Function_SwitchTo7x1(false).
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
                                // Any DefaultScreenMode outside the Three to Ten families falls
                                // back to the five-order layout, here and in the three matching
                                // switches below.
                                default:
                                    mainform.Function_SwitchTo5x1(false);
                                    break;
                            }
                        }
                        break;
                    // The 2-row key is gated by Enable8ScreenButton and maps the DefaultScreenMode
                    // count the same way, to the x2 call. For example, FourByOne gives
                    // Function_SwitchTo4x2(false), and an unlisted mode gives 5x2.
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
                    // The split key is gated by EnableSplitButton and picks the Split call for the
                    // count of DefaultScreenMode. For example, NineByTwo gives
                    // Function_SwitchTo9Split(false).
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
                    // The summary key is gated by EnableSummaryButton and picks the Summary call
                    // for the count of DefaultScreenMode. For example, TenByOne gives
                    // Function_SwitchTo10Summary(false). If a count is added to ScreenMode, all
                    // four switches need a matching case or it falls to the five-order default.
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
                    // The notification screen is reached only when EnableNotification is set.
                    // Otherwise the key does nothing.
                    case KeyFunction.ModeNotification:
                        if (CVM.Options.EnableNotification)
                        {
                            mainform.Function_SwitchToNotification(false);
                        }
                        break;
                    case KeyFunction.ModeProduction:
                        break;
                    // The OCS screen opens only when EnableOCS is set, and with the same false
                    // argument as the other mode switches.
                    case KeyFunction.ModeOCS:
                        if (CVM.Options.EnableOCS)
                        {
                            mainform.Function_SwitchToOCS(false);
                        }
                        break;
                    // The screen saver switch is gated by ScreenSaverEnable, and unlike the other
                    // switches it takes no argument.
                    case KeyFunction.ModeScreenSaver:
                        if (CVM.Options.ScreenSaverEnable)
                        {
                            mainform.Function_SwitchToScreenSaver();
                        }
                        break;
                    // The park key runs the action chosen by ParkFunction. Recipe opens the recipe
                    // function, while Setup and any value not listed show the dashboard.
                    case KeyFunction.Park:
                        switch (CVM.Options.ParkFunction)
                        {
                            case ParkFunc.Recipe:
                                mainform.Function_Recipe();
                                break;
                            case ParkFunc.Setup:
                            default:
                                mainform.Function_ShowDashboard();
                                break;
                        }
                        break;
                    case KeyFunction.Preview:
                        break;
                    // Recall first resets the view to the top of the index, so the recalled orders
                    // are laid out from entry 0 and not from the old scroll position.
                    case KeyFunction.Recall:
                        m_nFirstIndexToDisplay = 0; // return to top of index
                        // The count passed to Function_Recall is 1 by default. In ByPage mode it
                        // is the number of order rectangles on screen, so a layout with 8
                        // rectangles passes 8.
                        int firstToRecall = 1;
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            firstToRecall = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(firstToRecall);
                        break;
                    case KeyFunction.Restore:
                        mainform.Function_Restore();
                        break;
                    // Requesting a recipe needs a highlighted entry. With none (index -1), the
                    // case leaves at once, without touching CurrentIndex.
                    case KeyFunction.RequestRecipe:
                        if (m_nHighlightedIndex < 0)
                        {
                            break;
                        }
                        // The highlighted index entry holds the order position and the first item
                        // that entry shows. An OrderPos of -1 marks an entry with no order behind
                        // it, and nothing is requested for it.
                        indexEntryStruct NextTimeBumpCommand = CurrentIndex.Entry[m_nHighlightedIndex];
                        if (NextTimeBumpCommand.OrderPos > -1)
                        {
                            // The item text and the recipe ID are read at StartItem of the same
                            // order and trimmed of surrounding whitespace before they are sent.
                            string TheItem = CVM.Orders[NextTimeBumpCommand.OrderPos].RawItemText[NextTimeBumpCommand.StartItem].Trim();
                            string TheRecipeID = CVM.Orders[NextTimeBumpCommand.OrderPos].Raw_Item_RecipeID[NextTimeBumpCommand.StartItem].Trim();
                            // The third argument is the order's RawDataType, passed untrimmed,
                            // despite the local name.
                            string theRecipeID = CVM.Orders[NextTimeBumpCommand.OrderPos].RawDataType;
                            mainform.Function_RequestRecipe(TheItem, TheRecipeID, theRecipeID);
                        }
                        break;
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
            /// The mouse handler turns a screen point into an order slot, then highlights or bumps
            /// the entry at that slot, or opens the bump box when the point hits no order.
            /// </summary>
            public override void MouseHandler(MainForm2 mainform, Point Coordinates, MouseFunction func)
            {
                // The result is the slot number of the first rectangle containing the point, or -1
                // when there is none. Only the first m_nOrderBoundsLength rectangles are checked,
                // so rectangles beyond that count never match. Because the condition below tests
                // for -1 before indexing, a miss never reads Entry at a negative offset.
                int nOnBoundIndex = -1;
                for (int index = 0; index < m_nOrderBoundsLength; index++)
                {
                    if (m_rect_OrderBounds[index].Contains(Coordinates))
                    {
                        nOnBoundIndex = index;
                        break;
                    }
                }
                // The hit slot number is offset by m_nFirstIndexToDisplay to index into
                // CurrentIndex.Entry, as in the click case.
                // Clicks on an empty slot, where OrderPos is -1, go to the else branch and open
                // the on-screen bump box instead of selecting.
                if (nOnBoundIndex > -1 && CurrentIndex.Entry[nOnBoundIndex + m_nFirstIndexToDisplay].OrderPos > -1)
                {
                    // This branch runs only for a slot that shows a real order.
                    switch (func)
                    {
                        case MouseFunction.Click:
                            // For example, with m_nFirstIndexToDisplay 4 and slot 2 hit, the entry
                            // is 6, and the highlight is set one past it, to 7, before MoveUp is
                            // called on it.
                            m_nHighlightedIndex = nOnBoundIndex + m_nFirstIndexToDisplay + 1;
                            MoveUp(mainform); // just an adjustment for +1 offset
                            break;
                        case MouseFunction.DoubleClick:
                            mainform.Function_BumpItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // This branch runs when the point is outside every order rectangle or on an
                    // empty slot. A single click opens the on-screen bump box, and a double click
                    // is ignored.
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
            }
            /// <summary>
            /// The public redraw always recalculates the index before drawing, by passing true to
            /// DrawScreenMain.
            /// </summary>
            public override void DrawScreen(MainForm2 mainform)
            {
                DrawScreenMain(mainform, true);
            }
            /// <summary>
            /// The private overload lets a caller inside this template choose whether
            /// DrawScreenMain recalculates the index or redraws from the current one.
            /// </summary>
            private void DrawScreen(MainForm2 mainform, bool bRecalculateIndex)
            {
                DrawScreenMain(mainform, bRecalculateIndex);
            }
        }
    }
}
