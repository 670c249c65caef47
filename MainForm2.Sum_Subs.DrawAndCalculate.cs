/*
 * Builds and paints the rows of a summary box for the orders in view. GetSummaryArray picks at
 * most one Calculate method from CVM.Options.SummaryBy. Each method reads the orders listed in
 * OrderList.activeMatching and then OrderList.ordersOnHold from CVM.Orders. It writes parallel
 * name, qty, qtyFired, color and type entries into the shared SumArray, where count holds the
 * index of the last filled row. DrawSummaryItems then paints those rows from the scroll position
 * SummaryBoxIndex, which it clamps and hands back by reference. In the speed-of-service mode both
 * sides rely on the same row order: the drawing code treats the last three rows as an average
 * header, the hourly row and the daily row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.Mail;
using System.Data.OleDb;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;

namespace TORNEREL
{
	public partial class MainForm2 : System.Windows.Forms.Form
	{
		
		#region Summary_Subroutines
		public static partial class Sum_Subs {

			#region DrawSummaryItems
                /// <summary>
                /// Paints the rows of SummaryArray from SummaryBoxIndex down the box, one per text
                /// line. The left column holds the pending quantity, the middle the name and the
                /// right column the fired quantity. Speed-of-service mode adds labels on its last
                /// three rows. SummaryBoxIndex is corrected in place, so the caller keeps the
                /// clamped scroll position for the next paint.
                /// </summary>
                public static void DrawSummaryItems(Graphics g, Font itemFont, Rectangle rectSumBox, SumArray SummaryArray, ref int SummaryBoxIndex)
                {
                    //-------------------------------------------------------------------------------------------
                    //
                    // DrawSummaryItems - Displays the summary box
                    //
                    //-------------------------------------------------------------------------------------------

                    // =========================================================
                    // Calculate values for drawing

                    SizeF size = g.MeasureString("888", itemFont);
                    // Line height and quantity column width both come from measuring "888", so the
                    // quantity columns fit three digits in this font.
                    int iSummaryLine = (int)size.Height;

                    int i = 0;

                    // Counts only whole lines, so a partial line at the bottom is not drawn.
                    // Example: a 130-pixel box with 16-pixel lines gives 8 lines.
                    int iLines = rectSumBox.Height / iSummaryLine;

                    // count is the index of the last filled row, not the number of rows, hence the
                    // minus one. Example: count 19 (20 rows), 8 lines and index 15 give 15 + 7 =
                    // 22 > 19, so the index becomes 12 and rows 12 to 19 fill the box with no
                    // blank lines at the bottom.
                    if (SummaryBoxIndex + iLines - 1 > SummaryArray.count)
                    {
                        SummaryBoxIndex = SummaryArray.count - iLines + 1; 
                    }
                    // With fewer rows than lines, or an empty array where count is -1, the step
                    // above gives a negative index, and this pins it to the first row. Example:
                    // count -1 with 8 lines gives -8, then 0.
                    if (SummaryBoxIndex < 0)
                    {
                        SummaryBoxIndex = 0;
                    }

                    // One past the last visible row. The loop below also stops after count, so a
                    // short list ends early.
                    int endindex = SummaryBoxIndex + iLines;

                    // Every rect is one line tall and starts on the top row inside a one-pixel
                    // border. Each is shifted down by iSummaryLine at the end of every loop pass.
                    Rectangle rectSumText = new Rectangle(rectSumBox.X + 1, rectSumBox.Y + 1, rectSumBox.Width - 2, (int)size.Height);
                    // Left column for the pending quantity, as wide as "888".
                    Rectangle rectQty = new Rectangle(rectSumText.X, rectSumText.Y, (int)size.Width, rectSumText.Height);
                    Rectangle rectText = new Rectangle(rectSumText.X + (int)size.Width + 5, rectSumText.Y, rectSumText.Width - (int)size.Width - 5, rectSumText.Height);
                    // Right column of the same width, flush with the right edge, for the fired
                    // quantity.
                    Rectangle rectQty2 = new Rectangle(rectSumText.Right - rectQty.Width, rectQty.Y, rectQty.Width, rectQty.Height);
                    SizeF hourSize = g.MeasureString("Hour", itemFont);
                    // Left label column as wide as "Hour", used by the speed-of-service rows.
                    Rectangle rectTextHour = new Rectangle(rectSumText.X, rectSumText.Y, (int)hourSize.Width, rectSumText.Height);
                    // The rest of the line after the "Hour" label and a 5-pixel gap;
                    // speed-of-service row names are drawn here.
                    Rectangle rectTextHourSize = new Rectangle(rectSumText.X + (int)hourSize.Width + 5, rectSumText.Y, rectSumText.Width - (int)hourSize.Width - 5, rectSumText.Height);
                    // Full-line rect, used to right-align the count text of the hourly and daily
                    // rows.
                    Rectangle rectTextFull = new Rectangle(rectSumText.X, rectSumText.Y, rectSumText.Width, rectSumText.Height);
                    // Replaces the rect built above. It starts after the left quantity column and
                    // gap, and is two quantity widths narrower than the line, so names leave room
                    // for the right-hand fired column.
                    rectText = new Rectangle(rectSumText.X + (int)size.Width + 5, rectSumText.Y, rectSumText.Width - rectQty.Width - rectQty.Width, rectSumText.Height);

                    // =========================================================
                    // Draw summary lines
                    for (i = SummaryBoxIndex; i < endindex; i++)
                    {
                        // Rows past the last filled index are not drawn, so the loop can stop
                        // before endindex.
                        if (i > SummaryArray.count)
                        {
                            break;
                        }

                        // Non-modifier rows always show their quantity, while modifier rows show
                        // it only when ShowModQtyOf1 is set. A zero quantity is left blank in
                        // either case.
                        if (!(SummaryArray.type[i] == itemType.Modifier) | (CVM.Options.ShowModQtyOf1))
                        {
                            if (!(SummaryArray.qty[i] == 0))
                            {
                                Drawing.DrawText(g, SummaryArray.qty[i].ToString(), itemFont, SummaryArray.color[i], rectQty, Drawing.TextAlignment.TopRight);
                            }
                        }

                        // Copied for each row, so the speed-of-service branch can move the name to
                        // another rect without changing rectText for later rows.
                        Rectangle actualRectText = rectText;

                        // These rows come from CalculateSummaryBySpeedOfService. Its last rows
                        // are, in order, a blank header row, the hourly average with its
                        // over-target count and the daily average with its over-target count.
                        if (CVM.Options.SummaryBy == SummaryFunction.SpeedOfService)
                        {
                            // English labels. The Spanish and French branches replace them, and
                            // any other language keeps these.
                            string txtAverage = "Avg";
                            string txtOver = "Over";
                            string txtHour = "Hour";
                            string txtDay = "Day";
                            string divider = "/";

                            if (CVM.Options.Language == LanguageType.Spanish)
                            {
                                txtAverage = "Pro";
                                txtOver = "Sobre";
                                txtHour = "Hora";
                                txtDay = "Dia";
                            }

                            if (CVM.Options.Language == LanguageType.French)
                            {
                                txtAverage = "Moyen";
                                txtOver = "Dessus";
                                txtHour = "Heure";
                                txtDay = "Jour";
                            }

                            // Every row in this mode, not only the labelled ones, has its name
                            // moved right past the "Hour"-width label column.
                            actualRectText = rectTextHourSize;

                            // Header row: "Avg" sits over the name column of the two rows below
                            // it, and "Over" sits over their right-aligned counts.
                            if (i == SummaryArray.count - 2)
                            {
                                Drawing.DrawText(g, txtAverage, itemFont, SummaryArray.color[i], rectTextHourSize, Drawing.TextAlignment.TopLeft);
                                Drawing.DrawText(g, txtOver, itemFont, SummaryArray.color[i], rectSumText, Drawing.TextAlignment.TopRight);
                            }

                            // Hourly row: qty holds the hourly over-target count. It is shown as
                            // that count, "/", then the hourly order count, e.g. "3/20".
                            if (i == SummaryArray.count - 1)
                            {
                                string hourOrders = CVM.AverageOrderTimes.HourlyOrderCount.ToString();

                                Drawing.DrawText(g, txtHour, itemFont, SummaryArray.color[i], rectTextHour, Drawing.TextAlignment.TopLeft);
                                Drawing.DrawText(g, SummaryArray.qty[i].ToString() + divider + hourOrders, itemFont, SummaryArray.color[i], rectTextFull, Drawing.TextAlignment.TopRight);
                            }

                            // Daily row, laid out like the hourly row but using the daily counts.
                            if (i == SummaryArray.count)
                            {
                                string dayOrders = CVM.AverageOrderTimes.DailyOrderCount.ToString();

                                Drawing.DrawText(g, txtDay, itemFont, SummaryArray.color[i], rectTextHour, Drawing.TextAlignment.TopLeft);
                                Drawing.DrawText(g, SummaryArray.qty[i].ToString() + divider + dayOrders, itemFont, SummaryArray.color[i], rectTextFull, Drawing.TextAlignment.TopRight);
                            }
                        }

                        // Drawn after the quantity and labels. In speed-of-service mode this is
                        // the formatted time.
                        Drawing.DrawText(g, SummaryArray.name[i], itemFont, SummaryArray.color[i], actualRectText, Drawing.TextAlignment.TopLeft);

                        // Fired quantities show only for non-modifier rows, only when nonzero, and
                        // in the expo fired colour. The item-counting methods in this file set
                        // every row's type to Main, so their modifier rows also show here.
                        if (!(SummaryArray.type[i] == itemType.Modifier))
                        {
                            if (!(SummaryArray.qtyFired[i] == 0))
                            {
                                Drawing.DrawText(g, SummaryArray.qtyFired[i].ToString(), itemFont, CVM.Options.Color_Expo_OrderFired, rectQty2, Drawing.TextAlignment.TopRight);
                            }
                        }
                        // Moves every rect down one line for the next row. rectText moves too, so
                        // the copy taken at the top of the next pass sits on the right line.
                        rectQty.Y = rectQty.Y + iSummaryLine;
                        rectText.Y = rectText.Y + iSummaryLine;
                        rectQty2.Y = rectQty2.Y + iSummaryLine;
                        rectSumText.Y = rectSumText.Y + iSummaryLine;
                        rectTextHour.Y = rectTextHour.Y + iSummaryLine;
                        rectTextHourSize.Y = rectTextHourSize.Y + iSummaryLine;
                        rectTextFull.Y = rectTextFull.Y + iSummaryLine;
                    }

                    // =========================================================
                    // Scroll arrows for top and bottom of list if there are more items
                    if (SummaryBoxIndex > 0)
                    {
                        // Up arrow when rows exist above the first visible one, drawn 16 pixels in
                        // from the right at the top.
                        Drawing.Images.DrawUpArrowImage(g, rectSumBox.Right - 16, rectSumBox.Y);
                    }
                    // Down arrow when the last filled index lies past the last visible row,
                    // SummaryBoxIndex + iLines - 1.
                    if (SummaryArray.count > SummaryBoxIndex + iLines - 1)
                    {
                        Drawing.Images.DrawDownArrowImage(g, rectSumBox.Right - 16, rectSumBox.Bottom - 15);
                    }
                }
			#endregion

			#region Normal_Subroutines
			/// <summary>
			/// Fills SummaryArray according to CVM.Options.SummaryBy. The array is not cleared
			/// here. A mode not listed, or Division on any POS type other than MaitreD_2005, leaves
			/// the array untouched.
			/// </summary>
			public static void GetSummaryArray(orderpointerlist OrderList, SumArray SummaryArray)
			{
				//
				//-------------------------------------------------------------------------------------------
				//
				// GetSummaryArray
				//
				//-------------------------------------------------------------------------------------------

				// This subroutine calculates what goes in the Summary Array and its value
				switch (CVM.Options.SummaryBy)
				{
					case  SummaryFunction.ItemsOnly:
						CalculateSummaryNormal(OrderList, SummaryArray);
						break;
					case  SummaryFunction.ItemsAndModifiers:
						CalculateSummaryNormalIncludeMods(OrderList, SummaryArray);
						break;
					case  SummaryFunction.SelectedItemsOnly:
						CalculateSummarySelectedItemsOnly(OrderList, SummaryArray);
						break;
					// Generic001 gets named-ingredient totals from CalculateSummaryByIngredientQT.
					// Every other POS type gets the ten fixed slots parsed from alternate text by
					// CalculateSummaryByIngredient.
					case  SummaryFunction.Ingredients:
						if (!(CVM.PosType == posType.Generic001))
						{
							CalculateSummaryByIngredient(OrderList, SummaryArray);
						}
						else
						{
							CalculateSummaryByIngredientQT(OrderList, SummaryArray);
						}
						break;
					case  SummaryFunction.SpeedOfService:
						CalculateSummaryBySpeedOfService(OrderList, SummaryArray);
						break;
					case  SummaryFunction.Division:
						if (CVM.PosType == posType.MaitreD_2005)
						{
							CalculateSummaryByDivision(OrderList, SummaryArray);
						}
						break;
				}
			}
			
			
			/// <summary>
			/// Totals main and combo items by their text across the orders. It also counts
			/// modifiers whose alternate text starts with "SUMMARY", but only when their main item
			/// is counted. Each name gets one row, with quantities split into pending qty and fired
			/// qtyFired, and negative-sign items subtract. Rows are appended after the incoming
			/// count until SUMMARY_ARRAY_MAX_ITEMS is reached, then the array is sorted.
			/// </summary>
			public static void CalculateSummaryNormal(orderpointerlist OrderList, SumArray SummaryArray)
			{
				//
				//-------------------------------------------------------------------------------------------
				//
				// CalculateSummaryNormal
				//
				//-------------------------------------------------------------------------------------------
				// Calculate the summary items and quantities for items by itself without the modifiers
				
				order CurOrder = default(order);
				// Valid marks whether the current raw item is totalled. main_I is the index of the
				// main item that the modifiers below it belong to, or -1 when those modifiers must
				// be ignored.
				bool Valid = false;
				int main_I = 0;

				// has to be the order on the screen
				List<int> order_indexes = new List<int>();
				// Active matching orders come first, then held orders.
				order_indexes.AddRange(OrderList.activeMatching);
				order_indexes.AddRange(OrderList.ordersOnHold);

                int[] order_indexes_arr = order_indexes.ToArray();
				// Stops taking new orders once count reaches SUMMARY_ARRAY_MAX_ITEMS.
				for (int order_list_counter = 0; order_list_counter < order_indexes_arr.Length && SummaryArray.count < SUMMARY_ARRAY_MAX_ITEMS; order_list_counter++) {
					CurOrder = CVM.Orders[order_indexes_arr[order_list_counter]];
					// Cancelled orders add nothing to the summary.
					if (!(CurOrder.OrderStatus == ordStatus.Cancelled))
					{
						// RawItemCount is the last raw item index, -1 for no items; the inner loop
						// runs up to it inclusive.
						if (CurOrder.RawItemCount > -1)
                        {
							// Reset for each order, so a modifier never attaches to a main item
							// from a previous order.
							main_I = -1;
							for (int rawitemindex = 0; rawitemindex <= CurOrder.RawItemCount; rawitemindex++) {
								order TempRawItem = CurOrder;
                                Valid = false;
                                // Example sequence: a main that is not bumped, a "SUMMARY"
                                // modifier, a main bumped by touch, then another "SUMMARY"
                                // modifier. The first main and first modifier count. The bumped
                                // main sets main_I to -1, so the second modifier is skipped as
                                // well.
                                switch (TempRawItem.RawItemType[rawitemindex])
                                {
									case  itemType.Main:
									case  itemType.Combo:
										main_I = -1;
										if (!TempRawItem.Raw_Item_Bumped_By_Touch[rawitemindex])
										{
											main_I = rawitemindex;
											Valid = true;
										}
										break;
									case  itemType.Modifier:
										if (TempRawItem.RawItemTextAlt[rawitemindex].StartsWith("SUMMARY"))
										{
											if (main_I > -1)
											{
												Valid = true;
											}
										}
										break;
									// Any other item type ends the current main's group, so later
									// modifiers are skipped until the next main or combo.
									default:
										main_I = -1;
                                        Valid = false;
										break;
								}

								if (Valid)
                                {
                                    // Items whose sign is not Positive subtract; e.g. a quantity
                                    // of 2 with a negative sign takes 2 off the row.
                                    int iSignMath = 1;
                                    if (!(TempRawItem.RawItemSign[rawitemindex] == itemSign.Positive))
                                    {
                                        iSignMath = -1;
                                    }

                                    // Searches the whole name array for an existing row with this
                                    // text. A new text is appended at count + 1, and count then
                                    // points at it.
                                    int I = Array.IndexOf(SummaryArray.name, TempRawItem.RawItemText[rawitemindex], 0, SummaryArray.Length);
                                    if (I == -1)
                                    {
                                        SummaryArray.count++;
                                        I = SummaryArray.count;
                                    }

                                    SummaryArray.name[I] = TempRawItem.RawItemText[rawitemindex];

                                    // work around to call it fired if the modifier is fired and the item is not yet
                                    // MakeTime and FireTime only help in the screen show.
                                    // Status is what is reported to the summary
                                    itemCookStatus z = TempRawItem.RawItemCookStatus[rawitemindex];
                                    // A modifier counts as fired when its main item is fired. Its
                                    // status is set to Fired for the test below, then put back
                                    // from z afterwards.
                                    if (TempRawItem.RawItemType[rawitemindex] == itemType.Modifier)
                                    {
                                        if (main_I > -1)
                                        {
                                            if (TempRawItem.RawItemCookStatus[main_I] == itemCookStatus.Fired)
                                            {
                                                TempRawItem.RawItemCookStatus[rawitemindex] = itemCookStatus.Fired;
                                            }
                                        }
                                    }

                                    // An item counts as fired when either the item or the whole
                                    // order is fired. So qtyFired and qty split the same name into
                                    // done and pending totals.
                                    if (TempRawItem.RawItemCookStatus[rawitemindex] == itemCookStatus.Fired | TempRawItem.OrderCookStatus == ordCookStatus.Fired)
                                    {
                                        SummaryArray.qtyFired[I] = SummaryArray.qtyFired[I] + (Convert.ToSingle(TempRawItem.RawItemQty[rawitemindex]) * iSignMath);
                                        // allows negative numbers to work
                                    }
                                    else
                                    {
                                        SummaryArray.qty[I] = SummaryArray.qty[I] + (Convert.ToSingle(TempRawItem.RawItemQty[rawitemindex]) * iSignMath);
                                        // allows negative numbers to work
                                    }

                                    // retain the original status
                                    TempRawItem.RawItemCookStatus[rawitemindex] = z;
                                    // end workaround
                                    Color itemColor = TempRawItem.RawItemColor[rawitemindex];

                                    // Colour comes from the POS item, mapped through
                                    // TranslatePOSTextColor, and the row keeps the colour of the
                                    // last item added to it.
                                    itemColor = CVM.Options.TranslatePOSTextColor(itemColor);

                                    SummaryArray.color[I] = itemColor;
                                    // Under either custom flag, every row written here uses the
                                    // summary box text colour.
                                    if (Custom.Custom_RalteLor | Custom.Custom_Grecque)
                                    {
                                        SummaryArray.color[I] = CVM.Options.Color_Form_SumBoxText;
                                    }

                                    // Modifier rows are stored as Main too, so DrawSummaryItems
                                    // shows their quantities and fired quantities like any other
                                    // item.
                                    SummaryArray.type[I] = itemType.Main;

                                    // Once the row limit is reached, this break ends only the item
                                    // loop of the current order. The outer loop then stops before
                                    // the next order.
                                    if (!(SummaryArray.count < SUMMARY_ARRAY_MAX_ITEMS))
                                    {
                                        // Once the row limit is reached, this break ends only the
                                        // item loop of the current order, and the outer loop then
                                        // stops before the next order.
                                        break;
                                    }
                                }
							}
						}
					}
				}

				// sorts normal items
				SummaryArray.Sort();
			}

			/// <summary>
			/// Totals items the same way as CalculateSummaryNormal, except that a main or combo
			/// counts only when its alternate text starts with "SUMMARY". A main without that
			/// prefix that is not bumped still sets main_I, so its "SUMMARY" modifiers are counted.
			/// Orders are read whatever their status.
			/// </summary>
			public static void CalculateSummarySelectedItemsOnly(orderpointerlist OrderList, SumArray SummaryArray)
			{
				order CurOrder = default(order);
				bool Valid = false;
				int main_I = 0;

				List<int> order_indexes = new List<int>();
				order_indexes.AddRange(OrderList.activeMatching);
				order_indexes.AddRange(OrderList.ordersOnHold);
                int[] order_indexes_arr = order_indexes.ToArray();
				for (int order_index = 0; order_index < order_indexes_arr.Length && SummaryArray.count < SUMMARY_ARRAY_MAX_ITEMS; order_index++) {
					CurOrder = CVM.Orders[order_indexes_arr[order_index]];

					if (CurOrder.RawItemCount > -1)
                    {
						Valid = false;
						// Reset for each order, so modifiers attach only to main items of the same
						// order.
						main_I = -1;
						for (int rawitemindex = 0; rawitemindex <= CurOrder.RawItemCount; rawitemindex++) {
							order TempRawItem = CurOrder;
                            Valid = false;
                            switch (TempRawItem.RawItemType[rawitemindex])
                            {
								case  itemType.Main:
								case  itemType.Combo:
									main_I = -1;
									if (!TempRawItem.Raw_Item_Bumped_By_Touch[rawitemindex])
									{
										main_I = rawitemindex;
										// The prefix decides only whether the main itself is
										// totalled. main_I is already set above for its modifiers.
										if (TempRawItem.RawItemTextAlt[rawitemindex].StartsWith("SUMMARY"))
										{
											Valid = true;
										}
									}
									break;
								case  itemType.Modifier:
									if (TempRawItem.RawItemTextAlt[rawitemindex].StartsWith("SUMMARY"))
									{
										if (main_I > -1)
										{
											Valid = true;
										}
									}
									break;
								default:
									main_I = -1;
                                    Valid = false;
									break;
							}
							if (Valid)
                            {
								int iSignMath = 1;
                                if (!(TempRawItem.RawItemSign[rawitemindex] == itemSign.Positive)) iSignMath = -1;
                                // Rows are matched by item text, so the same name from different
                                // orders adds into one row.
                                int I = Array.IndexOf(SummaryArray.name, TempRawItem.RawItemText[rawitemindex], 0, SummaryArray.Length);
								if (I == -1)
                                {
									SummaryArray.count++;
									I = SummaryArray.count;
								}

                                SummaryArray.name[I] = TempRawItem.RawItemText[rawitemindex];

                                // work around to call it fired if the modifier is fired and the item is not yet
                                // MakeTime and FireTime only help in the screen show.
                                // Status is what is reported to the summary
                                itemCookStatus z = TempRawItem.RawItemCookStatus[rawitemindex];
                                if (TempRawItem.RawItemType[rawitemindex] == itemType.Modifier)
                                {
									if (main_I > -1)
									{
										if (TempRawItem.RawItemCookStatus[main_I] == itemCookStatus.Fired)
										{
											TempRawItem.RawItemCookStatus[rawitemindex] = itemCookStatus.Fired;
										}
									}
								}

                                // Fired when the item, the whole order, or (for a modifier) its
                                // main item is fired; the status change above is undone right
                                // after.
                                if (TempRawItem.RawItemCookStatus[rawitemindex] == itemCookStatus.Fired | TempRawItem.OrderCookStatus == ordCookStatus.Fired)
                                {
									SummaryArray.qtyFired[I] = SummaryArray.qtyFired[I] + (Convert.ToSingle(TempRawItem.RawItemQty[rawitemindex]) * iSignMath); // allows negative numbers to work
								}
								else
                                {
									SummaryArray.qty[I] = SummaryArray.qty[I] + (Convert.ToSingle(TempRawItem.RawItemQty[rawitemindex]) * iSignMath); // allows negative numbers to work
								}

								// retain the original status
								TempRawItem.RawItemCookStatus[rawitemindex] = z;
								// end workaround
								Color itemColor = TempRawItem.RawItemColor[rawitemindex];

								itemColor = CVM.Options.TranslatePOSTextColor(itemColor);
								
                                SummaryArray.color[I] = itemColor;
                                if (Custom.Custom_RalteLor | Custom.Custom_Grecque)
                                {
                                    SummaryArray.color[I] = CVM.Options.Color_Form_SumBoxText;
                                }

                                // Every row is stored as Main, so DrawSummaryItems shows the
                                // quantities of modifier rows too.
                                SummaryArray.type[I] = itemType.Main;

                                // At the row limit only this order's item loop ends, and the outer
                                // loop condition then stops before the next order.
                                if (!(SummaryArray.count < SUMMARY_ARRAY_MAX_ITEMS))
                                {
                                    break;
                                }
                            }
						}
					}
				}

				// sorts normal items
				SummaryArray.Sort();
				 
			}
			
			
			/// <summary>
			/// Totals ingredients by name; GetSummaryArray uses it for the Generic001 POS type. A
			/// main or combo not bumped by touch, or a modifier under such a main, counts when its
			/// Raw_ItemIngredientQty is above zero. The row is keyed by Raw_ItemIngredient and
			/// grows by the ingredient quantity, not the item quantity. Every row uses the summary
			/// box text colour, and the array is sorted at the end.
			/// </summary>
			public static void CalculateSummaryByIngredientQT(orderpointerlist OrderList, SumArray SummaryArray)
			{
				order CurOrder = default(order);
				int I = -1;
				bool Valid = false;
				int main_I = 0;

				// has to be the order on the screen
				List<int> order_indexes = new List<int>();
				order_indexes.AddRange(OrderList.activeMatching);
				order_indexes.AddRange(OrderList.ordersOnHold);

                int[] order_indexes_arr = order_indexes.ToArray();
				for (int order_list_counter = 0; order_list_counter < order_indexes_arr.Length && SummaryArray.count < SUMMARY_ARRAY_MAX_ITEMS; order_list_counter++) {
					CurOrder = CVM.Orders[order_indexes_arr[order_list_counter]];
					if (CurOrder.RawItemCount > -1)
                    {
						Valid = false;
						// Reset for each order, so a modifier never takes a main item from a
						// previous order.
						main_I = -1;
						for (int rawitemindex = 0; rawitemindex <= CurOrder.RawItemCount; rawitemindex++) {
							order TempRawItem = CurOrder;
                            Valid = false;
                            switch (TempRawItem.RawItemType[rawitemindex])
                            {
								case  itemType.Main:
								case  itemType.Combo:
									main_I = -1;
									if (!TempRawItem.Raw_Item_Bumped_By_Touch[rawitemindex])
									{
										main_I = rawitemindex;
										// A main with zero ingredient quantity is not totalled,
										// but it still becomes main_I, so its modifiers that carry
										// an ingredient quantity are counted.
										if (TempRawItem.Raw_ItemIngredientQty[rawitemindex] > 0)
										{
											Valid = true;
										}
									}
									break;
								case  itemType.Modifier:
									if (TempRawItem.Raw_ItemIngredientQty[rawitemindex] > 0)
									{
										if (main_I > -1)
										{
											Valid = true;
										}
									}
									break;
								default:
									main_I = -1;
                                    Valid = false;
									break;
							}
							if (Valid)
                            {
								int iSignMath = 1;
                                if (!(TempRawItem.RawItemSign[rawitemindex] == itemSign.Positive)) iSignMath = -1;
                                // Rows are matched by ingredient name. Example: two positive items
                                // with ingredient quantity 3 under the same name, one fired and
                                // one not, give a row with qty 3 and qtyFired 3.
                                I = Array.IndexOf(SummaryArray.name, TempRawItem.Raw_ItemIngredient[rawitemindex],  0, SummaryArray.Length);
								if (I == -1)
                                {
									SummaryArray.count++;
									I = SummaryArray.count;
								}
								
                                SummaryArray.name[I] = TempRawItem.Raw_ItemIngredient[rawitemindex];

                                // work around to call it fired if the modifier is fired and the item is not yet
                                // MakeTime and FireTime only help in the screen show.
                                // Status is what is reported to the summary
                                itemCookStatus z = TempRawItem.RawItemCookStatus[rawitemindex];
                                if (TempRawItem.RawItemType[rawitemindex] == itemType.Modifier)
                                {
									if (main_I > -1)
									{
										if (TempRawItem.RawItemCookStatus[main_I] == itemCookStatus.Fired)
										{
											TempRawItem.RawItemCookStatus[rawitemindex] = itemCookStatus.Fired;
										}
									}
								}

                                // Fired when the item, the whole order, or (for a modifier) its
                                // main item is fired.
                                if (TempRawItem.RawItemCookStatus[rawitemindex] == itemCookStatus.Fired | TempRawItem.OrderCookStatus == ordCookStatus.Fired)
                                {
									SummaryArray.qtyFired[I] = SummaryArray.qtyFired[I] + (Convert.ToSingle(TempRawItem.Raw_ItemIngredientQty[rawitemindex]) * iSignMath); // allows negative numbers to work
								}
								else
                                {
									SummaryArray.qty[I] = SummaryArray.qty[I] + (Convert.ToSingle(TempRawItem.Raw_ItemIngredientQty[rawitemindex]) * iSignMath); // allows negative numbers to work
								}

								// retain the original status
								TempRawItem.RawItemCookStatus[rawitemindex] = z;
								// end workaround
								SummaryArray.color[I] = CVM.Options.Color_Form_SumBoxText;
								// Stored as Main, so DrawSummaryItems shows fired quantities for
								// these rows.
								SummaryArray.type[I] = itemType.Main;

								// Reaching the row limit ends this order's item loop, and the
								// outer loop then stops.
								if (!(SummaryArray.count < SUMMARY_ARRAY_MAX_ITEMS))
                                {
                                    break;
                                }
                            }
						}
					}
				}

				// sorts normal items
				SummaryArray.Sort();
			}
			
			
			/// <summary>
			/// Totals into ten fixed rows, indexes 0 to 9, read from each main or combo item's
			/// alternate text. The first character picks the row, the next two give an amount per
			/// item, and the next five give the row name. That amount is multiplied by the item
			/// quantity and sign. The array is not sorted, so each row keeps its slot.
			/// </summary>
			public static void CalculateSummaryByIngredient(orderpointerlist OrderList, SumArray SummaryArray)
			{
				// Setting count to 9 makes indexes 0 to 9 the rows, so all ten are drawn. Values
				// already in those rows are added to, not cleared here.
				SummaryArray.count = 9;

				// has to be the order on the screen
				order CurOrder = default(order);
				List<int> order_indexes = new List<int>();
				order_indexes.AddRange(OrderList.activeMatching);
				order_indexes.AddRange(OrderList.ordersOnHold);
                int[] order_indexes_arr = order_indexes.ToArray();
				// No row limit applies here, since the rows are fixed.
				for (int order_list_counter = 0; order_list_counter < order_indexes_arr.Length; order_list_counter++) {
					CurOrder = CVM.Orders[order_indexes_arr[order_list_counter]];
					if (CurOrder.RawItemCount > -1)
                    {
						// Quantity of the current main or combo item. When RawItemQty cannot be
						// converted, 1 is used instead.
						float qty = 0;
						for (int rawitemindex = 0; rawitemindex <= CurOrder.RawItemCount; rawitemindex++) {
							try
                            {
								switch (CurOrder.RawItemType[rawitemindex])
                                {
									case  itemType.Main:
									case  itemType.Combo:
										qty = Convert.ToSingle(CurOrder.RawItemQty[rawitemindex]);
										break;
								}
							}
                            catch
							{
								qty = 1;
							}

							// Only main and combo items are read, so modifiers add nothing in this
							// mode.
							if (CurOrder.RawItemType[rawitemindex] == itemType.Main | (CurOrder.RawItemType[rawitemindex] == itemType.Combo))
                            {
								if (!CurOrder.Raw_Item_Bumped_By_Touch[rawitemindex])
                                {
									// An item whose alternate text equals the first 8 characters
									// of its text is skipped. Text shorter than 8 characters is
									// compared whole.
									if (!(CurOrder.RawItemTextAlt[rawitemindex] == CurOrder.RawItemText[rawitemindex].Substring(0, Math.Min(8, CurOrder.RawItemText[rawitemindex].Length))))
                                    {
										int iSignMath = 1;
                                        if (!(CurOrder.RawItemSign[rawitemindex] == itemSign.Positive)) iSignMath = -1;
                                        int I = -1;
										// Text that fails to parse throws, whether it is too short
										// or not numeric where a number is expected. The empty
										// catch then skips the rest of that item.
										try
                                        {
											// Example: alternate text "312ABCDE" on a positive
											// item with quantity 2 gives row 3 and amount 12. It
											// adds 24 to that row and names the row "ABCDE".
											I = Convert.ToInt32(CurOrder.RawItemTextAlt[rawitemindex].Substring(0, 1));
											if (I > -1 & I < 10)
                                            {
                                                // work around to call it fired if the modifier is fired and the item is not yet
                                                // MakeTime and FireTime only help in the screen show.
                                                // Status is what is reported to the summary
                                                if (CurOrder.RawItemCookStatus[rawitemindex] == itemCookStatus.Fired | CurOrder.OrderCookStatus == ordCookStatus.Fired)
                                                {
													// Fired when the item or the whole order is fired;
													// otherwise the amount goes to the pending qty.
													SummaryArray.qtyFired[I] = SummaryArray.qtyFired[I] + (Convert.ToSingle(CurOrder.RawItemTextAlt[rawitemindex].Substring(1, 2)) * qty * iSignMath); // allows negative numbers to work
												}
												else
                                                {
													SummaryArray.qty[I] = SummaryArray.qty[I] + (Convert.ToSingle(CurOrder.RawItemTextAlt[rawitemindex].Substring(1, 2)) * qty * iSignMath); // allows negative numbers to work
												}
												
                                                // The name is written on every hit, so the last item
                                                // read sets the row's name.
                                                SummaryArray.name[I] = CurOrder.RawItemTextAlt[rawitemindex].Substring(3, 5);
												SummaryArray.color[I] = CVM.Options.Color_Form_SumBoxText;
												SummaryArray.type[I] = itemType.Main;
												
											}
										}
										catch
										{
										}
									}
								}
							}
						}
					}
				}
			}

			/// <summary>
			/// Fills rows with service times: one row per AvgList entry, then a yellow caption row,
			/// the overall average, two blank rows, the hourly average and the daily average. These
			/// rows are type Modifier with qty 0, except the hourly and daily rows, whose qty holds
			/// the over-target counts. DrawSummaryItems depends on this order for the labels on the
			/// last three rows. Rows are appended after the incoming count.
			/// </summary>
			public static void CalculateSummaryBySpeedOfService(orderpointerlist OrderList, SumArray SummaryArray)
			{
				string ServiceTime = "";
				TimeSpan TempTimeSpan;
				int Hours = 0;
				int Minutes = 0;
				int Seconds = 0;

				int i = -1;
				// AvgList values are tick counts. i tracks the position, so TargetTimeList[i] is
				// the matching target in seconds.
				foreach (long X in CVM.AverageOrderTimes.AvgList)
                {
					i++;
					TempTimeSpan = new TimeSpan(X);
					Hours = TempTimeSpan.Hours;
					Minutes = TempTimeSpan.Minutes;
					Seconds = TempTimeSpan.Seconds;
					// Formatted as mm:ss, with hours prefixed when nonzero; e.g. 95 seconds gives
					// "01:35" and 3725 seconds gives "1:02:05". TimeSpan.Hours drops whole days.
					ServiceTime = Minutes.ToString().PadLeft(2, '0') + ":" + Seconds.ToString().PadLeft(2, '0');
					if (Hours > 0)
                    {
						ServiceTime = Hours.ToString() + ":" + ServiceTime;
					}

					// A time over its target gets " <" appended, e.g. "01:35 <" against a
					// 90-second target. A zero entry never gets the mark.
					if (X > 0)
                    {
						if (TempTimeSpan.TotalSeconds > CVM.AverageOrderTimes.TargetTimeList[i])
                        {
							ServiceTime = ServiceTime + " <";
						}
					}

					// count advances first, so each row is written at the new last index.
					SummaryArray.count++;
					SummaryArray.name[SummaryArray.count] = ServiceTime;
					SummaryArray.qty[SummaryArray.count] = 0;
					SummaryArray.color[SummaryArray.count] = CVM.Options.Color_Form_SumBoxText;
					// Modifier type with qty 0 means DrawSummaryItems draws no quantity for these
					// rows.
					SummaryArray.type[SummaryArray.count] = itemType.Modifier;
				}

				SummaryArray.count++;
				// Caption row in yellow; the rows from here to the end are all yellow.
				SummaryArray.name[SummaryArray.count] = CVM.Options.Caption_Average;
				SummaryArray.qty[SummaryArray.count] = 0;
				SummaryArray.color[SummaryArray.count] = Color.Yellow;
				SummaryArray.type[SummaryArray.count] = itemType.Modifier;
				
				SummaryArray.count++;
				// Overall average time, formatted the same way as the per-entry rows but without a
				// target check.
				TempTimeSpan = new TimeSpan(CVM.AverageOrderTimes.Average.Ticks);
				Hours = TempTimeSpan.Hours;
				Minutes = TempTimeSpan.Minutes;
				Seconds = TempTimeSpan.Seconds;
				SummaryArray.name[SummaryArray.count] = Minutes.ToString().PadLeft(2, '0') + ":" + Seconds.ToString().PadLeft(2, '0');
				if (Hours > 0)
                {
					SummaryArray.name[SummaryArray.count] = Hours.ToString() + ":" + SummaryArray.name[SummaryArray.count];
				}
				SummaryArray.qty[SummaryArray.count] = 0;
				SummaryArray.color[SummaryArray.count] = Color.Yellow;
				SummaryArray.type[SummaryArray.count] = itemType.Modifier;

				// First of two blank rows. The second one is where DrawSummaryItems draws "Avg"
				// and "Over" as a header for the two rows after it.
				SummaryArray.count++;
				SummaryArray.name[SummaryArray.count] = "";
				SummaryArray.qty[SummaryArray.count] = 0;
				SummaryArray.color[SummaryArray.count] = Color.Yellow;
				SummaryArray.type[SummaryArray.count] = itemType.Modifier;

				// Second blank row, the header row for the hourly and daily averages.
				SummaryArray.count++;
				SummaryArray.name[SummaryArray.count] = "";
				SummaryArray.qty[SummaryArray.count] = 0;
				SummaryArray.color[SummaryArray.count] = Color.Yellow;
				SummaryArray.type[SummaryArray.count] = itemType.Modifier;

				SummaryArray.count++;
				TempTimeSpan = new TimeSpan(CVM.AverageOrderTimes.HourlyAverage.Ticks);
				Hours = TempTimeSpan.Hours;
				Minutes = TempTimeSpan.Minutes;
				Seconds = TempTimeSpan.Seconds;
				SummaryArray.name[SummaryArray.count] = Minutes.ToString().PadLeft(2, '0') + ":" + Seconds.ToString().PadLeft(2, '0');
				if (Hours > 0)
                {
					SummaryArray.name[SummaryArray.count] = Hours.ToString() + ":" + SummaryArray.name[SummaryArray.count];
				}
				// Carries the hourly over-target count, which DrawSummaryItems shows as this
				// count, "/", then HourlyOrderCount.
				SummaryArray.qty[SummaryArray.count] = CVM.AverageOrderTimes.HourlyOverCount;
				SummaryArray.color[SummaryArray.count] = Color.Yellow;
				SummaryArray.type[SummaryArray.count] = itemType.Modifier;

				SummaryArray.count++;
				TempTimeSpan = new TimeSpan(CVM.AverageOrderTimes.DailyAverage.Ticks);
				Hours = TempTimeSpan.Hours;
				Minutes = TempTimeSpan.Minutes;
				Seconds = TempTimeSpan.Seconds;
				SummaryArray.name[SummaryArray.count] = Minutes.ToString().PadLeft(2, '0') + ":" + Seconds.ToString().PadLeft(2, '0');
				if (Hours > 0)
                {
					SummaryArray.name[SummaryArray.count] = Hours.ToString() + ":" + SummaryArray.name[SummaryArray.count];
				}
				// Carries the daily over-target count, which DrawSummaryItems shows as this count,
				// "/", then DailyOrderCount, on the last row.
				SummaryArray.qty[SummaryArray.count] = CVM.AverageOrderTimes.DailyOverCount;
				SummaryArray.color[SummaryArray.count] = Color.Yellow;
				SummaryArray.type[SummaryArray.count] = itemType.Modifier;
			}

				#endregion
			}
		#endregion
	}
}
