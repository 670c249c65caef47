/*
 * Routes keyboard functions and mouse or touch input for the one-row screen layouts to MainForm2
 * actions. KeyPress maps each KeyFunction to a form call: bump keys index into CurrentIndex.Entry,
 * mode keys pick a target layout from this template's ID, and Park, Preview and Recall take their
 * behavior from CVM.Options. MouseHandler first tests the point against the summary box, which
 * scrolls SummaryBoxIndex and redraws, and then against per-order rectangles. Which rectangles it
 * uses depends on two switches. With crunch active it uses each entry's own rectangles, otherwise
 * the fixed m_rect_OrderBounds; with Touch_Enable set it resolves a tapped item line, otherwise it
 * highlights or bumps a whole order.
 */
namespace TORNEREL {
	public partial class MainForm2 : System.Windows.Forms.Form {
		public partial class ModeX1Template : MainForm2.ModeTemplate {
			/// <summary>
			/// Dispatches one key function; a key with no case here, and the layout, recipe and
			/// navigation keys grouped at the end, does nothing.
			/// </summary>
			public override void KeyPress(MainForm2 mainform, KeyFunction func) {
				switch (func) {
					case KeyFunction.Bump1:
						{
							// Bump1 to Bump3 call Function_BumpOrder on the same entry whether or
							// not crunch is active, so these first three slots are bumped with no
							// NumberOfPanels check.
							if (!mainform.IsX1CrunchActive()) {
								mainform.Function_BumpOrder(CurrentIndex.Entry[0]);
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[0]);
							}
							break;
						}
					case KeyFunction.Bump2:
						{
							if (!mainform.IsX1CrunchActive()) {
								mainform.Function_BumpOrder(CurrentIndex.Entry[1]);
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[1]);
							}
							break;
						}
					case KeyFunction.Bump3:
						{
							if (!mainform.IsX1CrunchActive()) {
								mainform.Function_BumpOrder(CurrentIndex.Entry[2]);
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[2]);
							}
							break;
						}
					case KeyFunction.Bump4:
						{
							if (!mainform.IsX1CrunchActive()) {
								// Without crunch, slot 4 is bumped only when NumberOfPanels is
								// above 3, so a three-panel layout ignores this key; with crunch
								// the entry is bumped with no panel check. Bump5 to Bump10 follow
								// the same pattern with thresholds 4 through 9.
								if (NumberOfPanels > 3) {
									mainform.Function_BumpOrder(CurrentIndex.Entry[3]);
								}
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[3]);
							}
							break;
						}
					case KeyFunction.Bump5:
						{
							if (!mainform.IsX1CrunchActive()) {
								if (NumberOfPanels > 4) {
									mainform.Function_BumpOrder(CurrentIndex.Entry[4]);
								}
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[4]);
							}
							break;
						}
					case KeyFunction.Bump6:
						{
							if (!mainform.IsX1CrunchActive()) {
								if (NumberOfPanels > 5) {
									mainform.Function_BumpOrder(CurrentIndex.Entry[5]);
								}
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[5]);
							}
							break;
						}
					case KeyFunction.Bump7:
						{
							if (!mainform.IsX1CrunchActive()) {
								if (NumberOfPanels > 6) {
									mainform.Function_BumpOrder(CurrentIndex.Entry[6]);
								}
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[6]);
							}
							break;
						}
					case KeyFunction.Bump8:
						{
							if (!mainform.IsX1CrunchActive()) {
								if (NumberOfPanels > 7) {
									mainform.Function_BumpOrder(CurrentIndex.Entry[7]);
								}
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[7]);
							}
							break;
						}
					case KeyFunction.Bump9:
						{
							if (!mainform.IsX1CrunchActive()) {
								if (NumberOfPanels > 8) {
									mainform.Function_BumpOrder(CurrentIndex.Entry[8]);
								}
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[8]);
							}
							break;
						}
					case KeyFunction.Bump10:
						{
							if (!mainform.IsX1CrunchActive()) {
								if (NumberOfPanels > 9) {
									mainform.Function_BumpOrder(CurrentIndex.Entry[9]);
								}
							}
							else {
								mainform.Function_BumpOrder(CurrentIndex.Entry[9]);
							}
							break;
						}
					case KeyFunction.Bump11: {
						// Bump11 to Bump20 act only while crunch is active and have no
						// NumberOfPanels check; without crunch they do nothing.
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder(CurrentIndex.Entry[10]);
						break;
					}
					case KeyFunction.Bump12: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder(CurrentIndex.Entry[11]);
						break;
					}
					case KeyFunction.Bump13: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[12] );
						break;
					}
					case KeyFunction.Bump14: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[13] );
						break;
					}
					case KeyFunction.Bump15: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[14] );
						break;
					}
					case KeyFunction.Bump16: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[15] );
						break;
					}
					case KeyFunction.Bump17: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[16] );
						break;
					}
					case KeyFunction.Bump18: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[17] );
						break;
					}
					case KeyFunction.Bump19: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[18] );
						break;
					}
					case KeyFunction.Bump20: {
						if ( mainform.IsX1CrunchActive( ) )
							mainform.Function_BumpOrder( CurrentIndex.Entry[19] );
						break;
					}
					case KeyFunction.ModeX1: {
							// Cycles the one-row column count: the current ID switches to the next
							// wider layout, e.g. FourByOne goes to 5x1. TenByOne has no case, so
							// it falls to default and wraps back to 3x1. Both option flags must be
							// set, otherwise the key is ignored.
							if ( CVM.Options.Enable4ScreenButton && CVM.Options.EnableChangeNumberOfColumns ) {
								switch ( ID ) {
									case ScreenMode.ThreeByOne: mainform.Function_SwitchTo4x1( false ); break;
									case ScreenMode.FourByOne:  mainform.Function_SwitchTo5x1( false ); break;
									case ScreenMode.FiveByOne:  mainform.Function_SwitchTo6x1( false ); break;
									case ScreenMode.SixByOne:   mainform.Function_SwitchTo7x1( false ); break;
									case ScreenMode.SevenByOne: mainform.Function_SwitchTo8x1( false ); break;
									case ScreenMode.EightByOne: mainform.Function_SwitchTo9x1( false ); break;
									case ScreenMode.NineByOne:  mainform.Function_SwitchTo10x1( false ); break;
									default: mainform.Function_SwitchTo3x1( false ); break;
								}
							}
							break;
						}
					case KeyFunction.ModeX2: {
							// Keeps the column count of the current ID and switches to its two-row
							// layout, e.g. SevenByOne goes to 7x2; an unlisted ID falls back to
							// 3x2.
							if ( CVM.Options.Enable8ScreenButton ) {
								switch ( ID ) {
									case ScreenMode.ThreeByOne: mainform.Function_SwitchTo3x2( false ); break;
									case ScreenMode.FourByOne:  mainform.Function_SwitchTo4x2( false ); break;
									case ScreenMode.FiveByOne:  mainform.Function_SwitchTo5x2( false ); break;
									case ScreenMode.SixByOne:   mainform.Function_SwitchTo6x2( false ); break;
									case ScreenMode.SevenByOne: mainform.Function_SwitchTo7x2( false ); break;
									case ScreenMode.EightByOne: mainform.Function_SwitchTo8x2( false ); break;
									case ScreenMode.NineByOne:  mainform.Function_SwitchTo9x2( false ); break;
									case ScreenMode.TenByOne:   mainform.Function_SwitchTo10x2( false ); break;
									default: mainform.Function_SwitchTo3x2( false ); break;
								}
							}
							break;
						}
					case KeyFunction.ModeSplit: {
							// Same column-count mapping as ModeX2 but to split layouts, e.g.
							// FiveByOne goes to 5Split, with 3Split as the fallback.
							if ( CVM.Options.EnableSplitButton ) {
								switch ( ID ) {
									case ScreenMode.ThreeByOne:	mainform.Function_SwitchTo3Split( false ); break;
									case ScreenMode.FourByOne:	mainform.Function_SwitchTo4Split( false ); break;
									case ScreenMode.FiveByOne:	mainform.Function_SwitchTo5Split( false ); break;
									case ScreenMode.SixByOne:	mainform.Function_SwitchTo6Split( false ); break;
									case ScreenMode.SevenByOne:	mainform.Function_SwitchTo7Split( false ); break;
									case ScreenMode.EightByOne:	mainform.Function_SwitchTo8Split( false ); break;
									case ScreenMode.NineByOne:	mainform.Function_SwitchTo9Split( false ); break;
									case ScreenMode.TenByOne:	mainform.Function_SwitchTo10Split( false ); break;
									default:					mainform.Function_SwitchTo3Split( false ); break;
								}
							}
							break;
						}
					case KeyFunction.ModeSummary: {
							// Same mapping to summary layouts, e.g. TenByOne goes to 10Summary,
							// with 3Summary as the fallback.
							if ( CVM.Options.EnableSummaryButton ) {
								switch ( ID ) {
									case ScreenMode.ThreeByOne:	mainform.Function_SwitchTo3Summary( false ); break;
									case ScreenMode.FourByOne:	mainform.Function_SwitchTo4Summary( false ); break;
									case ScreenMode.FiveByOne:	mainform.Function_SwitchTo5Summary( false ); break;
									case ScreenMode.SixByOne:	mainform.Function_SwitchTo6Summary( false ); break;
									case ScreenMode.SevenByOne:	mainform.Function_SwitchTo7Summary( false ); break;
									case ScreenMode.EightByOne:	mainform.Function_SwitchTo8Summary( false ); break;
									case ScreenMode.NineByOne:	mainform.Function_SwitchTo9Summary( false ); break;
									case ScreenMode.TenByOne:	mainform.Function_SwitchTo10Summary( false ); break;
									default:					mainform.Function_SwitchTo3Summary( false ); break;
								}
							}
							break;
						}
					// Each of these single-target modes switches only when its own option flag is
					// set; the screen saver call is the only one here that takes no argument.
					case KeyFunction.ModeNotification: { if( CVM.Options.EnableNotification ) mainform.Function_SwitchToNotification( false ); break; }
					case KeyFunction.ModeItemView: { if( CVM.Options.EnableProduction ) mainform.Function_SwitchToItemView( false ); break; }
					case KeyFunction.ModeOCS: { if( CVM.Options.EnableOCS ) mainform.Function_SwitchToOCS( false ); break; }
					case KeyFunction.ModeScreenSaver: { if ( CVM.Options.ScreenSaverEnable ) mainform.Function_SwitchToScreenSaver( ); break; }
					case KeyFunction.Park:
						{
							// The Park key's action is chosen by ParkFunction: Park and ParkUnPark
							// share Function_Park, Disable shows the dashboard instead, and a
							// value with no case does nothing.
							switch (CVM.Options.ParkFunction) {
							    case ParkFunc.Disable:
								    mainform.Function_ShowDashboard( );
								    break;
							    case ParkFunc.Park:
							    case ParkFunc.ParkUnPark:
								    mainform.Function_Park();
								    break;
							    case ParkFunc.Recipe:
								    mainform.Function_Recipe( );
								    break;
							    case ParkFunc.ForwardOrder:
								    mainform.Function_Forward();
								    break;
							    case ParkFunc.PrintAndBumpOrder:
								    mainform.Function_PrintAndBumpOrderManually( );
								    break;
							    case ParkFunc.PrintOrder:
								    mainform.Function_PrintOrder( );
								    break;
							}
							break;
						}
					case KeyFunction.Preview:
						{
							// Preview steps by one order, or by a whole page when
							// PreviewRecallFunction is ByPage, where a page is the number of order
							// rectangles, e.g. 5 when m_rect_OrderBounds holds five.
							int num1 = 1;
							if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage) {
								num1 = m_rect_OrderBounds.Length;
							}
							mainform.Function_Preview( num1 );
							break;
						}
					case KeyFunction.Recall:
						{
							// Recall uses the same one-order or one-page step as Preview.
							int num2 = 1;
							if (CVM.Options.PreviewRecallFunction == PreviewRecallFunc.ByPage) {
								num2 = m_rect_OrderBounds.Length;
							}
							mainform.Function_Recall( num2 );
							break;
						}
					case KeyFunction.Restore: { mainform.Function_Restore( ); break; }
					case KeyFunction.Debug: { mainform.Function_Debug( ); break; }
					case KeyFunction.CloseApp: { mainform.Function_CloseApp( ); break; }
					// These keys are accepted but have no effect in this template.
					case KeyFunction.Mode3x1:
					case KeyFunction.Mode4x1:
					case KeyFunction.Mode5x1:
					case KeyFunction.Mode6x1:
					case KeyFunction.Mode7x1:
					case KeyFunction.Mode8x1:
					case KeyFunction.Mode9x1:
					case KeyFunction.Mode10x1:
					case KeyFunction.Mode3x2:
					case KeyFunction.Mode4x2:
					case KeyFunction.Mode5x2:
					case KeyFunction.Mode6x2:
					case KeyFunction.Mode7x2:
					case KeyFunction.Mode8x2:
					case KeyFunction.Mode9x2:
					case KeyFunction.Mode10x2:
					case KeyFunction.RequestRecipe:
					case KeyFunction.Home:
					case KeyFunction.End:
					case KeyFunction.PageUp:
					case KeyFunction.PageDown:
					case KeyFunction.Up:
					case KeyFunction.Down:
					case KeyFunction.Left:
					case KeyFunction.Right:
						break;
				}
			}

			/// <summary>
			/// Handles one click or double-click at Coordinates; the four branches below differ by
			/// Touch_Enable and crunch state, and each starts with the same summary-box scroll
			/// test.
			/// </summary>
			public override void MouseHandler(MainForm2 mainform, System.Drawing.Point Coordinates, MouseFunction func) {
				int num;
				if (!CVM.Options.Touch_Enable) {
					if (!mainform.IsX1CrunchActive()) {
						num = -1;
						// A click in the upper half of the summary box decrements SummaryBoxIndex
						// and one in the lower half increments it, then redraws; e.g. with Top 100
						// and Height 200 the split is at 200, so Y 150 scrolls up and Y 200
						// scrolls down.
						if (m_rect_SummaryBounds.Contains(Coordinates)) {
							if (Coordinates.Y < (m_rect_SummaryBounds.Top + (m_rect_SummaryBounds.Height / 2))) {
								SummaryBoxIndex--;
								DrawScreen(mainform);
							}
							else {
								SummaryBoxIndex++;
								DrawScreen(mainform);
							}
						}
						else {
							// Without crunch, each fixed slot is tested with 50 pixels trimmed:
							// the bottom strip, or the top strip when StatusBoxAtTop is set, since
							// Y then moves down by the same 50 the height lost. The first slot
							// containing the point wins.
							for (int i = 0; i < m_rect_OrderBounds.Length; i++) {
								System.Drawing.Rectangle rectangle = m_rect_OrderBounds[i];
								rectangle.Height -= 50;
								if ( CVM.Options.StatusBoxAtTop ) rectangle.Y += 50;
								if (rectangle.Contains(Coordinates)) {
									num = i;
									break;
								}
							}
							// A hit on a slot whose entry has OrderPos -1 holds no order and is
							// handled like a miss.
							if ((num > -1) && (CurrentIndex.Entry[num].OrderPos > -1)) {
								switch (func) {
									case MouseFunction.Click: {
										mainform.Function_HighlightOrder(CurrentIndex.Entry[num]);
										break;
									}
									case MouseFunction.DoubleClick: {
										mainform.Function_BumpOrder(CurrentIndex.Entry[num]);
										break;
									}
								}
							}
							else {
								// A click on empty space opens the on-screen bump box; a
								// double-click there does nothing.
								switch (func) {
									case MouseFunction.Click: {
										mainform.ShowOnScreenBumpBox( );
										break;
									}
									case MouseFunction.DoubleClick: {
										break;
									}
								}
							}
						}
					}
					else {
						int index = -1;
						if (m_rect_SummaryBounds.Contains(Coordinates)) {
							if (Coordinates.Y < (m_rect_SummaryBounds.Top + (m_rect_SummaryBounds.Height / 2))) {
								SummaryBoxIndex--;
								DrawScreen(mainform);
							}
							else {
								SummaryBoxIndex++;
								DrawScreen(mainform);
							}
						}
						else {
							// With crunch, each entry has its own OrderBoxRectangle. With
							// StatusBoxAtTop the top 53 pixels are excluded; otherwise the bottom
							// 50 are cut only for entries not marked Continued, so a continued box
							// keeps its full height.
							for (int i = 0; i <= CurrentIndex.Count; i++) {
								System.Drawing.Rectangle OrderRectangle = CurrentIndex.Entry[i].OrderBoxRectangle;

								if ( CVM.Options.StatusBoxAtTop ) {
									OrderRectangle.Y += 53;
									OrderRectangle.Height -= 53;
								}
								else {
									if ( !CurrentIndex.Entry[i].Continued )
										OrderRectangle.Height -= 50;
								}

								// The search stops at the first rectangle containing the point
								// even when its entry holds no order; index then stays -1 and a
								// click falls through to the bump box.
								if (OrderRectangle.Contains(Coordinates)) {
									if (CurrentIndex.Entry[i].OrderPos > -1) {
										index = i;
										switch (func) {
											case MouseFunction.Click: {
												mainform.Function_HighlightOrder(CurrentIndex.Entry[i]);
												break;
											}
											case MouseFunction.DoubleClick: {
												mainform.Function_BumpOrder(CurrentIndex.Entry[i]);
												break;
											}
										}
									}
									break;
								}
							}
							if (index == -1) {
								switch (func) {
									case MouseFunction.Click: {
										mainform.ShowOnScreenBumpBox();
										break;
									}
									case MouseFunction.DoubleClick: {
										break;
									}
								}
							}
						}
					}
				}
				else {
					int str;
					// Under touch, a point that hits nothing does nothing; no bump box is shown in
					// these branches.
					if (!mainform.IsX1CrunchActive()) {
						if (m_rect_SummaryBounds.Contains(Coordinates)) {
							if (Coordinates.Y < (m_rect_SummaryBounds.Top + (m_rect_SummaryBounds.Height / 2))) {
								SummaryBoxIndex--;
								DrawScreen(mainform);
							}
							else {
								SummaryBoxIndex++;
								DrawScreen(mainform);
							}
						}
						else {
							// Each fixed slot is split into an item area and a 50-pixel status
							// strip. With StatusBoxAtTop the strip keeps the slot's Y and the item
							// area starts 50 below it; otherwise the item area keeps Y and the
							// strip sits just under it.
							for (int i = 0; i < m_rect_OrderBounds.Length; i++) {
								System.Drawing.Rectangle rectangle3 = m_rect_OrderBounds[i];
								System.Drawing.Rectangle rectangle4 = m_rect_OrderBounds[i];
								rectangle3.Height -= 50;
								rectangle4.Height = 50;
								if ( CVM.Options.StatusBoxAtTop ) {
									rectangle3.Y += 50; // Move so item list is not behind status box.
								}
								else {
									rectangle4.Y += rectangle3.Height;
								}

								if (rectangle3.Contains(Coordinates)) {
									if (CurrentIndex.Entry[i].OrderPos > -1) {
										switch (func) {
											case MouseFunction.Click:
											case MouseFunction.DoubleClick: {
												str = (Coordinates.Y - rectangle3.Y) / CurrentIndex.Entry[i].PixelsPerLine - CurrentIndex.Entry[i].HeaderCount + CurrentIndex.Entry[i].StartItem;
												// A result past EndItem, or below zero, is dropped;
												// a valid index is moved to a main item by
												// FindPreviousMainItem, and only a non-negative
												// result from it is highlighted.
												if (str > CurrentIndex.Entry[i].EndItem) {
													str = -1;
												}
												if (str >= 0) {
													str = CVM.Orders[CurrentIndex.Entry[i].OrderPos].FindPreviousMainItem(str);
												}
												if (str >= 0) {
													mainform.Function_HighlightItem(CurrentIndex.Entry[i].OrderPos,str);
												}
												break;
											}
										}
									}
									// Ends the slot search at the first item-area hit, whether or
									// not the entry holds an order.
									break;
								}
								else if (rectangle4.Contains(Coordinates)) {
									if (CurrentIndex.Entry[i].OrderPos > -1) {
										switch (func) {
											case MouseFunction.Click:
											case MouseFunction.DoubleClick: {
												mainform.Function_HighlightOrder(CurrentIndex.Entry[i]);
												break;
											}
										}
									}
									break;
								}
							}
						}
					}
					else {
						if (m_rect_SummaryBounds.Contains(Coordinates)) {
							if (Coordinates.Y < (m_rect_SummaryBounds.Top + (m_rect_SummaryBounds.Height / 2))) {
								SummaryBoxIndex--;
								DrawScreen(mainform);
							}
							else {
								SummaryBoxIndex++;
								DrawScreen(mainform);
							}
						}
						else {
							// Touch with crunch trims each entry's OrderBoxRectangle as the mouse
							// crunch branch does and uses the entry's own StatusBoxRectangle as
							// the strip.
							for (int i = 0; i <= CurrentIndex.Count; i++) {
								System.Drawing.Rectangle OrderRectangle = CurrentIndex.Entry[i].OrderBoxRectangle;
								System.Drawing.Rectangle rectangle2 = CurrentIndex.Entry[i].StatusBoxRectangle;
								if ( CVM.Options.StatusBoxAtTop ) {
									OrderRectangle.Y += 53;
									OrderRectangle.Height -= 53;
								}
								else {
									if ( !CurrentIndex.Entry[i].Continued )
										OrderRectangle.Height -= 50;
								}

								if (OrderRectangle.Contains(Coordinates)) {
									if (CurrentIndex.Entry[i].OrderPos > -1) {
										switch (func) {
											case MouseFunction.Click:
											case MouseFunction.DoubleClick: {
												// Same line-to-item conversion as the non-crunch
												// touch branch, measured from the trimmed box's Y,
												// so with StatusBoxAtTop the count starts 53 pixels
												// below the box top.
												str = (Coordinates.Y - OrderRectangle.Y) / CurrentIndex.Entry[i].PixelsPerLine - CurrentIndex.Entry[i].HeaderCount + CurrentIndex.Entry[i].StartItem;
												if (str > CurrentIndex.Entry[i].EndItem) {
													str = -1;
												}
												if (str >= 0) {
													str = CVM.Orders[CurrentIndex.Entry[i].OrderPos].FindPreviousMainItem(str);
												}
												if (str >= 0) {
													mainform.Function_HighlightItem(CurrentIndex.Entry[i].OrderPos,str);
												}
												break;
											}
										}
									}
									break;
								}
								else if (rectangle2.Contains(Coordinates)) {
									if (CurrentIndex.Entry[i].OrderPos > -1) {
										switch (func) {
											case MouseFunction.Click:
											case MouseFunction.DoubleClick: {
												mainform.Function_HighlightOrder(CurrentIndex.Entry[i]);
												break;
											}
										}
									}
									break;
								}
							}
						}
					}
				}
			}
		}
	}
}
