/*
 * Handles keyboard, mouse and redraw requests for one screen mode, a nested subclass of
 * ModeTemplate inside MainForm2. KeyPress turns each KeyFunction into navigation, a bump of the
 * highlighted entry, a switch to another screen layout, or another call on the form, and reads
 * CVM.Options to decide which of these are enabled. MouseHandler finds which order rectangle was
 * hit and either highlights or bumps that entry, or opens the on-screen bump box. Both handlers
 * share m_nHighlightedIndex, m_nFirstIndexToDisplay, m_rect_OrderBounds and CurrentIndex, where an
 * entry's position in CurrentIndex is its rectangle's slot plus m_nFirstIndexToDisplay. Drawing is
 * passed on to DrawScreenMain.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORNEREL
{
	public partial class MainForm2 : Form
    {
		public partial class ModeBergTemplate : ModeTemplate
        {
			/// <summary>
			/// Dispatches one KeyFunction at a time, and any KeyFunction value with no case here
			/// does nothing. Several physical bump keys share a case with a navigation key, so
			/// Bump2 to Bump4 and Bump6 to Bump8 move the highlight rather than bump. Only Bump1
			/// and Bump5 fire the highlighted entry.
			/// </summary>
			public override void KeyPress(MainForm2 mainform, KeyFunction func)
			{
                // Only the Recall case uses this; it holds how many entries the recall request
                // asks for.
                int nShowOption;
                switch (func)
                {
                    // The bump is skipped while m_nHighlightedIndex is -1 or below, so nothing is
                    // highlighted and CurrentIndex.Entry is never indexed with a negative value.
                    case KeyFunction.Bump1:
                        if (m_nHighlightedIndex > -1) { mainform.Function_BumpFireItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal); }
                        break;
                    // Home, PageUp, MoveUp, End, PageDown and MoveDown are inherited from the
                    // template and change the highlight and scroll state that MouseHandler and
                    // drawing read.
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
                    // Bump5 does exactly what Bump1 does: it bump-fires the highlighted entry with
                    // the Normal command.
                    case KeyFunction.Bump5:
                        if (m_nHighlightedIndex > -1) { mainform.Function_BumpFireItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal); }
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
                    // Nothing happens unless Enable4ScreenButton is set. Otherwise the x1 layout
                    // is picked from the count in DefaultScreenMode, and its ByOne, ByTwo, Split
                    // or Summary variant makes no difference.
                    case KeyFunction.ModeX1:
                        if (CVM.Options.Enable4ScreenButton)
                        {
                            // Example: if DefaultScreenMode is SevenSplit, the SevenSplit case
                            // calls Function_SwitchTo7x1. If it is SevenSummary, the result is the
                            // same.
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne: mainform.Function_SwitchTo3x1(false); break;
                                case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo3x1(false); break;
                                case ScreenMode.ThreeSplit: mainform.Function_SwitchTo3x1(false); break;
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3x1(false); break;
                                case ScreenMode.FourByOne: mainform.Function_SwitchTo4x1(false); break;
                                case ScreenMode.FourByTwo: mainform.Function_SwitchTo4x1(false); break;
                                case ScreenMode.FourSplit: mainform.Function_SwitchTo4x1(false); break;
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4x1(false); break;
                                case ScreenMode.FiveByOne: mainform.Function_SwitchTo5x1(false); break;
                                case ScreenMode.FiveByTwo: mainform.Function_SwitchTo5x1(false); break;
                                case ScreenMode.FiveSplit: mainform.Function_SwitchTo5x1(false); break;
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5x1(false); break;
                                case ScreenMode.SixByOne: mainform.Function_SwitchTo6x1(false); break;
                                case ScreenMode.SixByTwo: mainform.Function_SwitchTo6x1(false); break;
                                case ScreenMode.SixSplit: mainform.Function_SwitchTo6x1(false); break;
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6x1(false); break;
                                case ScreenMode.SevenByOne: mainform.Function_SwitchTo7x1(false); break;
                                case ScreenMode.SevenByTwo: mainform.Function_SwitchTo7x1(false); break;
                                case ScreenMode.SevenSplit: mainform.Function_SwitchTo7x1(false); break;
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7x1(false); break;
                                case ScreenMode.EightByOne: mainform.Function_SwitchTo8x1(false); break;
                                case ScreenMode.EightByTwo: mainform.Function_SwitchTo8x1(false); break;
                                case ScreenMode.EightSplit: mainform.Function_SwitchTo8x1(false); break;
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8x1(false); break;
                                case ScreenMode.NineByOne: mainform.Function_SwitchTo9x1(false); break;
                                case ScreenMode.NineByTwo: mainform.Function_SwitchTo9x1(false); break;
                                case ScreenMode.NineSplit: mainform.Function_SwitchTo9x1(false); break;
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9x1(false); break;
                                case ScreenMode.TenByOne: mainform.Function_SwitchTo10x1(false); break;
                                case ScreenMode.TenByTwo: mainform.Function_SwitchTo10x1(false); break;
                                case ScreenMode.TenSplit: mainform.Function_SwitchTo10x1(false); break;
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10x1(false); break;
                                // Any DefaultScreenMode not listed above falls back to the
                                // five-column x1 layout.
                                default: mainform.Function_SwitchTo5x1(false); break;
                            }
                        }
                        break;
                    // Uses the same count-based mapping as ModeX1, but to x2 layouts and gated by
                    // Enable8ScreenButton. For example, FourByOne leads to Function_SwitchTo4x2.
                    case KeyFunction.ModeX2:
                        if (CVM.Options.Enable8ScreenButton)
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne: mainform.Function_SwitchTo3x2(false); break;
                                case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo3x2(false); break;
                                case ScreenMode.ThreeSplit: mainform.Function_SwitchTo3x2(false); break;
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3x2(false); break;
                                case ScreenMode.FourByOne: mainform.Function_SwitchTo4x2(false); break;
                                case ScreenMode.FourByTwo: mainform.Function_SwitchTo4x2(false); break;
                                case ScreenMode.FourSplit: mainform.Function_SwitchTo4x2(false); break;
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4x2(false); break;
                                case ScreenMode.FiveByOne: mainform.Function_SwitchTo5x2(false); break;
                                case ScreenMode.FiveByTwo: mainform.Function_SwitchTo5x2(false); break;
                                case ScreenMode.FiveSplit: mainform.Function_SwitchTo5x2(false); break;
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5x2(false); break;
                                case ScreenMode.SixByOne: mainform.Function_SwitchTo6x2(false); break;
                                case ScreenMode.SixByTwo: mainform.Function_SwitchTo6x2(false); break;
                                case ScreenMode.SixSplit: mainform.Function_SwitchTo6x2(false); break;
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6x2(false); break;
                                case ScreenMode.SevenByOne: mainform.Function_SwitchTo7x2(false); break;
                                case ScreenMode.SevenByTwo: mainform.Function_SwitchTo7x2(false); break;
                                case ScreenMode.SevenSplit: mainform.Function_SwitchTo7x2(false); break;
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7x2(false); break;
                                case ScreenMode.EightByOne: mainform.Function_SwitchTo8x2(false); break;
                                case ScreenMode.EightByTwo: mainform.Function_SwitchTo8x2(false); break;
                                case ScreenMode.EightSplit: mainform.Function_SwitchTo8x2(false); break;
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8x2(false); break;
                                case ScreenMode.NineByOne: mainform.Function_SwitchTo9x2(false); break;
                                case ScreenMode.NineByTwo: mainform.Function_SwitchTo9x2(false); break;
                                case ScreenMode.NineSplit: mainform.Function_SwitchTo9x2(false); break;
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9x2(false); break;
                                case ScreenMode.TenByOne: mainform.Function_SwitchTo10x2(false); break;
                                case ScreenMode.TenByTwo: mainform.Function_SwitchTo10x2(false); break;
                                case ScreenMode.TenSplit: mainform.Function_SwitchTo10x2(false); break;
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10x2(false); break;
                                // The same five-column fallback as ModeX1, in its x2 form.
                                default: mainform.Function_SwitchTo5x2(false); break;
                            }
                        }
                        break;
                    // Split layouts are chosen by count in the same way, gated by
                    // EnableSplitButton. For example, TenByTwo leads to Function_SwitchTo10Split,
                    // and any unlisted mode leads to Function_SwitchTo5Split.
                    case KeyFunction.ModeSplit:
                        if (CVM.Options.EnableSplitButton)
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne: mainform.Function_SwitchTo3Split(false); break;
                                case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo3Split(false); break;
                                case ScreenMode.ThreeSplit: mainform.Function_SwitchTo3Split(false); break;
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3Split(false); break;
                                case ScreenMode.FourByOne: mainform.Function_SwitchTo4Split(false); break;
                                case ScreenMode.FourByTwo: mainform.Function_SwitchTo4Split(false); break;
                                case ScreenMode.FourSplit: mainform.Function_SwitchTo4Split(false); break;
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4Split(false); break;
                                case ScreenMode.FiveByOne: mainform.Function_SwitchTo5Split(false); break;
                                case ScreenMode.FiveByTwo: mainform.Function_SwitchTo5Split(false); break;
                                case ScreenMode.FiveSplit: mainform.Function_SwitchTo5Split(false); break;
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5Split(false); break;
                                case ScreenMode.SixByOne: mainform.Function_SwitchTo6Split(false); break;
                                case ScreenMode.SixByTwo: mainform.Function_SwitchTo6Split(false); break;
                                case ScreenMode.SixSplit: mainform.Function_SwitchTo6Split(false); break;
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6Split(false); break;
                                case ScreenMode.SevenByOne: mainform.Function_SwitchTo7Split(false); break;
                                case ScreenMode.SevenByTwo: mainform.Function_SwitchTo7Split(false); break;
                                case ScreenMode.SevenSplit: mainform.Function_SwitchTo7Split(false); break;
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7Split(false); break;
                                case ScreenMode.EightByOne: mainform.Function_SwitchTo8Split(false); break;
                                case ScreenMode.EightByTwo: mainform.Function_SwitchTo8Split(false); break;
                                case ScreenMode.EightSplit: mainform.Function_SwitchTo8Split(false); break;
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8Split(false); break;
                                case ScreenMode.NineByOne: mainform.Function_SwitchTo9Split(false); break;
                                case ScreenMode.NineByTwo: mainform.Function_SwitchTo9Split(false); break;
                                case ScreenMode.NineSplit: mainform.Function_SwitchTo9Split(false); break;
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9Split(false); break;
                                case ScreenMode.TenByOne: mainform.Function_SwitchTo10Split(false); break;
                                case ScreenMode.TenByTwo: mainform.Function_SwitchTo10Split(false); break;
                                case ScreenMode.TenSplit: mainform.Function_SwitchTo10Split(false); break;
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10Split(false); break;
                                default: mainform.Function_SwitchTo5Split(false); break;
                            }
                        }
                        break;
                    // Summary layouts follow the same count mapping, gated by EnableSummaryButton.
                    // For example, ThreeByOne leads to Function_SwitchTo3Summary, and the default
                    // is the five-count summary.
                    case KeyFunction.ModeSummary:
                        if (CVM.Options.EnableSummaryButton)
                        {
                            switch (CVM.Options.DefaultScreenMode)
                            {
                                case ScreenMode.ThreeByOne: mainform.Function_SwitchTo3Summary(false); break;
                                case ScreenMode.ThreeByTwo: mainform.Function_SwitchTo3Summary(false); break;
                                case ScreenMode.ThreeSplit: mainform.Function_SwitchTo3Summary(false); break;
                                case ScreenMode.ThreeSummary: mainform.Function_SwitchTo3Summary(false); break;
                                case ScreenMode.FourByOne: mainform.Function_SwitchTo4Summary(false); break;
                                case ScreenMode.FourByTwo: mainform.Function_SwitchTo4Summary(false); break;
                                case ScreenMode.FourSplit: mainform.Function_SwitchTo4Summary(false); break;
                                case ScreenMode.FourSummary: mainform.Function_SwitchTo4Summary(false); break;
                                case ScreenMode.FiveByOne: mainform.Function_SwitchTo5Summary(false); break;
                                case ScreenMode.FiveByTwo: mainform.Function_SwitchTo5Summary(false); break;
                                case ScreenMode.FiveSplit: mainform.Function_SwitchTo5Summary(false); break;
                                case ScreenMode.FiveSummary: mainform.Function_SwitchTo5Summary(false); break;
                                case ScreenMode.SixByOne: mainform.Function_SwitchTo6Summary(false); break;
                                case ScreenMode.SixByTwo: mainform.Function_SwitchTo6Summary(false); break;
                                case ScreenMode.SixSplit: mainform.Function_SwitchTo6Summary(false); break;
                                case ScreenMode.SixSummary: mainform.Function_SwitchTo6Summary(false); break;
                                case ScreenMode.SevenByOne: mainform.Function_SwitchTo7Summary(false); break;
                                case ScreenMode.SevenByTwo: mainform.Function_SwitchTo7Summary(false); break;
                                case ScreenMode.SevenSplit: mainform.Function_SwitchTo7Summary(false); break;
                                case ScreenMode.SevenSummary: mainform.Function_SwitchTo7Summary(false); break;
                                case ScreenMode.EightByOne: mainform.Function_SwitchTo8Summary(false); break;
                                case ScreenMode.EightByTwo: mainform.Function_SwitchTo8Summary(false); break;
                                case ScreenMode.EightSplit: mainform.Function_SwitchTo8Summary(false); break;
                                case ScreenMode.EightSummary: mainform.Function_SwitchTo8Summary(false); break;
                                case ScreenMode.NineByOne: mainform.Function_SwitchTo9Summary(false); break;
                                case ScreenMode.NineByTwo: mainform.Function_SwitchTo9Summary(false); break;
                                case ScreenMode.NineSplit: mainform.Function_SwitchTo9Summary(false); break;
                                case ScreenMode.NineSummary: mainform.Function_SwitchTo9Summary(false); break;
                                case ScreenMode.TenByOne: mainform.Function_SwitchTo10Summary(false); break;
                                case ScreenMode.TenByTwo: mainform.Function_SwitchTo10Summary(false); break;
                                case ScreenMode.TenSplit: mainform.Function_SwitchTo10Summary(false); break;
                                case ScreenMode.TenSummary: mainform.Function_SwitchTo10Summary(false); break;
                                default: mainform.Function_SwitchTo5Summary(false); break;
                            }
                        }
                        break;
                    // Each of these mode switches is skipped when its option is off, so a disabled
                    // mode's key press is ignored without any message.
                    case KeyFunction.ModeNotification:
                        if (CVM.Options.EnableNotification) { mainform.Function_SwitchToNotification(false); }
                        break;
                    // ModeItemView has an explicit empty case, so this mode ignores that key.
                    case KeyFunction.ModeItemView: break;
                    case KeyFunction.ModeOCS:
                        if (CVM.Options.EnableOCS) { mainform.Function_SwitchToOCS(false); }
                        break;
                    case KeyFunction.ModeScreenSaver:
                        if (CVM.Options.ScreenSaverEnable) { mainform.Function_SwitchToScreenSaver(); }
                        break;
                    // The Park key opens the recipe function only when ParkFunction is Recipe.
                    // Every other ParkFunction value shows the dashboard.
                    case KeyFunction.Park:
                        switch (CVM.Options.ParkFunction)
                        {
                            case ParkFunc.Recipe: mainform.Function_Recipe(); break;
                            default: mainform.Function_ShowDashboard(); break;
                        }
                        break;
                    // Preview is ignored in this mode, like ModeItemView.
                    case KeyFunction.Preview: break;
                    // Recall always scrolls back to the first entry before asking the form to
                    // recall.
                    case KeyFunction.Recall:
                        // The reset happens before Function_Recall, so the restored list is shown
                        // from its top.
                        m_nFirstIndexToDisplay = 0;
                        nShowOption = 1;
                        // In ByPage mode the count is the number of order rectangles on screen.
                        // With six rectangles, six orders are recalled at once. In any other mode
                        // the count stays at 1.
                        if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage)
                        {
                            nShowOption = m_rect_OrderBounds.Length;
                        }
                        mainform.Function_Recall(nShowOption);
                        break;
                    case KeyFunction.Restore:
                        mainform.Function_Restore();
                        break;
                    // Requests the recipe of the highlighted entry's first item, using only data
                    // already held in CVM.Orders.
                    case KeyFunction.RequestRecipe:
						// A negative highlight means nothing is selected, so the case exits before
						// CurrentIndex.Entry is indexed.
						if (m_nHighlightedIndex < 0) { break; }
						indexEntryStruct CurrentHighlightItem = CurrentIndex.Entry[m_nHighlightedIndex];
						// An OrderPos of -1 or lower marks an entry with no order behind it. No
						// recipe is requested for it, since CVM.Orders would be indexed with that
						// value.
						if (CurrentHighlightItem.OrderPos > -1)
						{
							// StartItem picks the item line inside the order. Its text and recipe
							// ID are trimmed of surrounding whitespace before they are passed on.
							string CurrentItemInReady = CVM.Orders[CurrentHighlightItem.OrderPos].RawItemText[CurrentHighlightItem.StartItem].Trim();
							string CurrentItemRecipeID = CVM.Orders[CurrentHighlightItem.OrderPos].Raw_Item_RecipeID[CurrentHighlightItem.StartItem].Trim();
							// The data type is taken from the order as a whole, not from the item,
							// and is passed untrimmed.
							string CurrentDataType = CVM.Orders[CurrentHighlightItem.OrderPos].RawDataType;

							mainform.Function_RequestRecipe(CurrentItemInReady, CurrentItemRecipeID, CurrentDataType);
						}
						break;
                    // Debug and CloseApp go straight to the form, with no option check.
                    case KeyFunction.Debug:
                        mainform.Function_Debug();
                        break;
                    case KeyFunction.CloseApp:
                        mainform.Function_CloseApp();
                        break;
                }
			}
			/// <summary>
			/// Hit-tests the pointer against the on-screen order rectangles, then acts on either
			/// the clicked entry or the empty space.
			/// </summary>
			public override void MouseHandler(MainForm2 mainform, System.Drawing.Point Coordinates, MouseFunction func)
			{
                // The value -1 means no rectangle contained the point. It sends the handler to the
                // else branch below.
                int nOrderClicked = -1;
                // Only the first m_nOrderBoundsLength rectangles are tested, and the first match
                // wins if rectangles overlap.
                for (int i = 0; i < m_nOrderBoundsLength; i++)
                {
                    if (m_rect_OrderBounds[i].Contains(Coordinates))
                    {
                        nOrderClicked = i;
                        break;
                    }
                }

                // The rectangle slot is turned into a CurrentIndex position by adding the scroll
                // offset. Example: with m_nFirstIndexToDisplay at 8, clicking slot 2 checks
                // Entry[10]. A slot whose entry has no order, OrderPos -1, is treated like a click
                // on empty space.
                if(nOrderClicked > -1 && CurrentIndex.Entry[nOrderClicked + m_nFirstIndexToDisplay].OrderPos > -1)
                {
                    switch (func)
                    {
                        case MouseFunction.Click:
                            // Single-clicking highlights the clicked item.
                            m_nHighlightedIndex = nOrderClicked + m_nFirstIndexToDisplay + 1;
                            // The highlight was set one past the clicked entry just above. It
                            // reaches the clicked entry through MoveUp only if MoveUp moves back
                            // by one. In the example, the highlight is set to 11 and MoveUp is
                            // expected to bring it to 10.
                            MoveUp(mainform);
                            break;
                        // A double-click bumps whatever m_nHighlightedIndex points to at that
                        // moment, not the slot just computed as nOrderClicked. It therefore
                        // depends on the highlight having already been moved onto that entry.
                        case MouseFunction.DoubleClick:
                            mainform.Function_BumpFireItem(CurrentIndex.Entry[m_nHighlightedIndex], enumBumpCommandList.Normal);
                            break;
                    }
                }
                else
                {
                    // Reached when the point is outside every order rectangle, or when it falls on
                    // an entry with no order.
                    switch (func)
                    {
                        case MouseFunction.Click:
                            // A single click on empty space opens the on-screen bump box. A
                            // double-click there is ignored.
                            mainform.ShowOnScreenBumpBox();
                            break;
                        case MouseFunction.DoubleClick:
                            break;
                    }
                }
            }
			/// <summary>
			/// The public redraw always asks DrawScreenMain to recalculate the index before
			/// drawing.
			/// </summary>
			public override void DrawScreen(MainForm2 mainform)
			{
				DrawScreenMain(mainform, true);
			}
			/// <summary>
			/// This private overload lets code in this class redraw without recalculating the index
			/// by passing false. It adds nothing beyond passing the flag through to DrawScreenMain.
			/// </summary>
			private void DrawScreen(MainForm2 mainform, bool bRecalculateIndex)
			{
				DrawScreenMain(mainform, bRecalculateIndex);
			}
        }
    }
}
