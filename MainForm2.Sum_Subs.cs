/*
 * Builds and paints the rows of the summary box. Each CalculateSummary method walks the orders
 * listed in an orderpointerlist's activeMatching, looks each one up in CVM.Orders and writes rows
 * into a SumArray, which is a set of parallel arrays live from index 0 to count. The modes differ
 * in which items they take and what a row is keyed on: item text, ingredient, a code in the
 * alternate text, speed-of-service times, or a main together with its modifiers. None of them
 * calls Clear; they add to whatever the array already holds. DrawSummaryItems then paints one
 * scrolled window of the rows, with unfired and fired quantities in separate columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
    partial class MainForm2
    {
        /// <summary>
        /// All members are static. The shared store, its size limits and the fill and paint
        /// routines live here together.
        /// </summary>
        public static class Sum_Subs
        {
            /// <summary>
            /// Shared instance. Each method below takes a SumArray parameter with the same name,
            /// which hides this field inside the method, so the methods work only on what they are
            /// passed.
            /// </summary>
            public static SumArray SummaryArray = new SumArray();

            /// <summary>
            /// Highest usable row index. The arrays have MAX + 1 slots, and the fill loops stop
            /// adding once count reaches this value, so there are at most 201 rows, at indices 0 to
            /// 200.
            /// </summary>
            public const int SUMMARY_ARRAY_MAX_ITEMS = 200;
            /// <summary>
            /// Columns per group in CalculateSummaryNormalIncludeMods. Column 0 holds the main and
            /// columns 1 to 25 hold its modifiers.
            /// </summary>
            public const int SUMMARY_ARRAY_MODS_PER_ITEM = 25;

            /// <summary>
            /// Row k is made of name[k], qty[k], color[k], type[k] and qtyFired[k]. Only rows 0 to
            /// count are live, and every method that reorders rows must move all five arrays
            /// together.
            /// </summary>
            public class SumArray
            {
                /// <summary>
                /// Index of the last live row, or -1 when the array is empty. Fill code increments
                /// it before writing, so the first row lands at index 0.
                /// </summary>
                public int count = -1;
                public string[] name = new string[SUMMARY_ARRAY_MAX_ITEMS + 1];
                /// <summary>
                /// Unfired quantity; rows are summed into it with +=, so a new row relies on its
                /// slot starting at zero.
                /// </summary>
                public float[] qty = new float[SUMMARY_ARRAY_MAX_ITEMS + 1];
                public Color[] color = new Color[SUMMARY_ARRAY_MAX_ITEMS + 1];
                /// <summary>
                /// Row kind, read by the painter. A Modifier row hides qty unless ShowModQtyOf1 is
                /// set, and it never shows qtyFired.
                /// </summary>
                public itemType[] type = new itemType[SUMMARY_ARRAY_MAX_ITEMS + 1];
                /// <summary>
                /// Quantity from items that are fired or belong to a fired order. It is kept apart
                /// from qty so the painter can draw it in a right-hand column of its own.
                /// </summary>
                public float[] qtyFired = new float[SUMMARY_ARRAY_MAX_ITEMS + 1];

                /// <summary>
                /// Number of live rows. It is used as the search length when looking up an existing
                /// name, so an empty array (count -1) searches nothing.
                /// </summary>
                public int Length { get { return count + 1; } }

                public void Clear()
                {
                    // Every slot is zeroed, not only the live ones, because fill code adds onto
                    // qty and qtyFired at newly opened rows and would otherwise start from old
                    // sums.
                    count = -1;
                    Array.Clear(name, 0, name.Length);
                    Array.Clear(qty, 0, qty.Length);
                    Array.Clear(color, 0, color.Length);
                    Array.Clear(type, 0, type.Length);
                    Array.Clear(qtyFired, 0, qtyFired.Length);
                }

                /// <summary>
                /// Sorts the live rows by name and carries qty, type, color and qtyFired along with
                /// them. Array.Sort(keys, items) reorders only one items array, so each extra array
                /// is sorted against its own copy of the unsorted names.
                /// </summary>
                public void Sort()
                {
                    string[] namesort1 = new string[name.Length];
                    string[] namesort2 = new string[name.Length];
                    string[] namesort3 = new string[name.Length];

                    // The copies must be taken before name is sorted below. After that sort, name
                    // no longer lines up with the other arrays and could not serve as their key.
                    System.Array.Copy(name, namesort1, name.Length);
                    System.Array.Copy(name, namesort2, name.Length);
                    System.Array.Copy(name, namesort3, name.Length);

                    // Only indices 0 to count are sorted; slots past count stay where they are.
                    System.Array.Sort(name, qty, 0, (count + 1));
                    System.Array.Sort(namesort1, type, 0, (count + 1));
                    System.Array.Sort(namesort2, color, 0, (count + 1));
                    System.Array.Sort(namesort3, qtyFired, 0, (count + 1));
                }
            }

            /// <summary>
            /// Paints rows from SummaryBoxIndex onward, as many as fit in rectSumBox, one text line
            /// each. The scroll index is passed by ref and written back after clamping, so the
            /// caller keeps a value that never runs past the last full window. Each row has a left
            /// quantity column, a name area and a right fired-quantity column. In speed-of-service
            /// mode the last three rows also get labels.
            /// </summary>
            public static void DrawSummaryItems(System.Drawing.Graphics g, Font itemFont, Rectangle rectSumBox, SumArray SummaryArray, ref int SummaryBoxIndex)
            {
                int ct; int i;
                Rectangle rectBoxQty;
                Rectangle rectBoxText;

                Rectangle rectBoxBackwardsQty;
                Rectangle rectBoxBackwardsText;
                Rectangle rectListText;

                int lineheight;
                Rectangle rectBoxSeconds;
                Rectangle rectBoxHourText;

                // The width of "888" sets both quantity columns, and its height sets the line
                // pitch.
                SizeF textsize = g.MeasureString("888", itemFont);
                lineheight = (int)textsize.Height;
                // Number of whole rows that fit. For example, a 100-pixel box with 16-pixel lines
                // gives 6, because integer division drops the partial row.
                ct = (int)(rectSumBox.Height / lineheight);

                // Pulls the window back so that it ends at the last row. With count 9 (ten rows),
                // 4 visible rows and index 8: 8 + 4 - 1 = 11 > 9, so the index becomes 9 + 1 - 4 =
                // 6 and rows 6 to 9 are shown.
                if (SummaryBoxIndex + ct - 1 > SummaryArray.count)
                    SummaryBoxIndex = SummaryArray.count + 1 - ct;
                // When there are fewer rows than fit, the step above gives a negative index; this
                // pins the window to the top.
                if (SummaryBoxIndex < 0)
                    SummaryBoxIndex = 0;

                // One past the last index the window can show. The down-arrow test at the end uses
                // it too.
                i = SummaryBoxIndex + ct;

                // Full-width row inside a 1-pixel inset of the box. The other rectangles take
                // their position from it, and all of them move down together after each row.
                rectBoxQty = new Rectangle(rectSumBox.X + 1, rectSumBox.Y + 1, rectSumBox.Width - 2, (int)textsize.Height);
                // Left column, as wide as "888", where qty is drawn right-aligned.
                rectBoxText = new Rectangle(rectBoxQty.X, rectBoxQty.Y, (int)textsize.Width, rectBoxQty.Height);
                rectBoxBackwardsText = new Rectangle(rectBoxQty.X + (int)textsize.Width + 5, rectBoxQty.Y, rectBoxQty.Width - (int)textsize.Width - 5, rectBoxQty.Height);
                // Right column of the same width, flush with the row's right edge, where the fired
                // quantity goes.
                rectBoxBackwardsQty = new Rectangle(rectBoxQty.Right - rectBoxText.Width, rectBoxText.Y, rectBoxText.Width, rectBoxText.Height);

                // Speed-of-service rows use a left label column as wide as "Hour" measured in the
                // item font, with the name area starting 5 pixels after it.
                SizeF sMin = g.MeasureString("Hour", itemFont);
                rectBoxSeconds = new Rectangle(rectBoxQty.X, rectBoxQty.Y, (int)sMin.Width, rectBoxQty.Height);
                rectBoxHourText = new Rectangle(rectBoxQty.X + (int)sMin.Width + 5, rectBoxQty.Y, rectBoxQty.Width - (int)sMin.Width - 5, rectBoxQty.Height);

                // Whole row, used for right-aligned text that spans the full width.
                rectListText = new Rectangle(rectBoxQty.X, rectBoxQty.Y, rectBoxQty.Width, rectBoxQty.Height);

                // Name area used for normal rows. It starts after the left column plus a 5-pixel
                // gap, and its width is the row width less two quantity-column widths.
                rectBoxBackwardsText = new Rectangle(rectBoxQty.X + (int)textsize.Width + 5, rectBoxQty.Y, rectBoxQty.Width - rectBoxText.Width - rectBoxText.Width, rectBoxQty.Height);

                // ct is reused as the row index, since the end of the window is now held in i.
                for (ct = SummaryBoxIndex; ct < i; ct++)
                {
                    // Stops once the window runs past the last live row, which happens when there
                    // are fewer rows than fit.
                    if (ct > SummaryArray.count)
                    {
                        break;
                    }

                    // Modifier rows show qty only when ShowModQtyOf1 is on. A zero qty is never
                    // drawn, so a row that has only a fired quantity leaves this column blank.
                    if (SummaryArray.type[ct] != itemType.Modifier || CVM.Options.ShowModQtyOf1)
                    {
                        if (SummaryArray.qty[ct] != 0)
                        {
                            Drawing.DrawText(g, SummaryArray.qty[ct].ToString(), itemFont,
                                SummaryArray.color[ct],
                                rectBoxText,
                                Drawing.TextAlignment.TopRight);
                        }
                    }

                    // The name goes in the normal name area unless speed-of-service mode moves it
                    // next to the label column.
                    Rectangle rectText = rectBoxBackwardsText;

                    // The row tests below match the tail that CalculateSummaryBySpeedOfService
                    // writes: the second blank row, the hourly row and the daily row are the last
                    // three.
                    if (CVM.Options.SummaryBy == SummaryFunction.SpeedOfService)
                    {
                        string strAvg = "Avg";
                        string strOver = "Over";
                        string strHour = "Hour";
                        string strDay = "Day";
                        string strSymbol = "/";

                        // Labels start in English and are swapped for Spanish or French; any other
                        // language keeps English.
                        if (CVM.Options.Language == LanguageType.Spanish)
                        {
                            strAvg = "Pro";
                            strOver = "Sobre";
                            strHour = "Hora";
                            strDay = "Dia";
                        }
                        if (CVM.Options.Language == LanguageType.French)
                        {
                            strAvg = "Moyen";
                            strOver = "Dessus";
                            strHour = "Heure";
                            strDay = "Jour";
                        }

                        // In this mode every row's name is drawn to the right of the label column,
                        // including the time rows above the tail.
                        rectText = rectBoxHourText;

                        // Header row over the hourly and daily rows, drawn on the second of the
                        // two blank rows.
                        if (ct == SummaryArray.count - 2)
                        {
                            Drawing.DrawText(g, strAvg, itemFont, SummaryArray.color[ct], rectBoxHourText, Drawing.TextAlignment.TopLeft);
                            Drawing.DrawText(g, strOver, itemFont, SummaryArray.color[ct], rectBoxQty, Drawing.TextAlignment.TopRight);
                        }


                        // Hourly row: the label goes in the left column, and at the right the
                        // row's qty is joined to the hourly order count. For example, qty 3 with
                        // 40 orders shows "3/40".
                        if (ct == SummaryArray.count - 1)
                        {
                            string strOrder = CVM.AverageOrderTimes.HourlyOrderCount.ToString();
                            Drawing.DrawText(g, strHour, itemFont, SummaryArray.color[ct], rectBoxSeconds, Drawing.TextAlignment.TopLeft);
                            Drawing.DrawText(g, SummaryArray.qty[ct].ToString() + strSymbol + strOrder, itemFont, SummaryArray.color[ct], rectListText, Drawing.TextAlignment.TopRight);
                        }

                        // Daily row, laid out the same way but with the daily order count.
                        if (ct == SummaryArray.count)
                        {
                            string strOrder = CVM.AverageOrderTimes.DailyOrderCount.ToString();
                            Drawing.DrawText(g, strDay, itemFont, SummaryArray.color[ct], rectBoxSeconds, Drawing.TextAlignment.TopLeft);
                            Drawing.DrawText(g, SummaryArray.qty[ct].ToString() + strSymbol + strOrder, itemFont, SummaryArray.color[ct], rectListText, Drawing.TextAlignment.TopRight);
                        }

                    }

                    // Drawn for every row. In speed-of-service mode the names are formatted times
                    // or captions.
                    Drawing.DrawText(g, SummaryArray.name[ct], itemFont,
                        SummaryArray.color[ct],
                        rectText,
                        Drawing.TextAlignment.TopLeft);

                    // Fired quantities appear only on non-Modifier rows, drawn in the fired color
                    // option rather than the row's own color.
                    if (SummaryArray.type[ct] != itemType.Modifier)
                    {
                        if (SummaryArray.qtyFired[ct] != 0)
                        {
                            Drawing.DrawText(g, SummaryArray.qtyFired[ct].ToString(), itemFont,
                            CVM.Options.Color_Expo_OrderFired,
                            rectBoxBackwardsQty,
                            Drawing.TextAlignment.TopRight);
                        }
                    }


                    // Every rectangle steps down one line together so the columns stay aligned.
                    rectBoxText.Y += lineheight;
                    rectBoxBackwardsText.Y += lineheight;
                    rectBoxBackwardsQty.Y += lineheight;
                    rectBoxQty.Y += lineheight;
                    rectBoxSeconds.Y += lineheight;
                    rectBoxHourText.Y += lineheight;
                    rectListText.Y += lineheight;
                }

                // Up arrow when rows above the window are hidden.
                if (SummaryBoxIndex > 0)
                {
                    Drawing.Images.DrawUpArrowImage(g, rectSumBox.Right - 16, rectSumBox.Y);
                }
                // Down arrow when the last live index, count, lies beyond the last index shown, i
                // - 1.
                if (SummaryArray.count > i - 1)
                {
                    Drawing.Images.DrawDownArrowImage(g, rectSumBox.Right - 16, rectSumBox.Bottom - 15);
                }
            }

            /// <summary>
            /// Totals items by their text, one row per distinct text, over every non-cancelled
            /// order in the list. Mains and combos count unless they were bumped by touch. A
            /// modifier counts only when its alternate text is exactly "SUMMARY " and it follows a
            /// counted main in the same order. New rows are appended to what the array holds, and
            /// the whole array is sorted by name at the end.
            /// </summary>
            public static void CalculateSummaryNormal(orderpointerlist OrderList, SumArray SummaryArray)
            {
                order orderComponents;

                for (int i = 0; i < OrderList.activeMatching.Length; i++)
                {
                    // activeMatching holds indices into CVM.Orders.
                    orderComponents = CVM.Orders[OrderList.activeMatching[i]];

                    if (orderComponents.OrderStatus != ordStatus.Cancelled)
                    {
                        // RawItemCount is the last item index, and -1 means the order has no
                        // items.
                        if (orderComponents.RawItemCount > -1)
                        {
                            bool SummaryNote = false;
                            // Index of the main that following modifiers belong to, or -1 when
                            // modifiers must be ignored. It starts at -1 for each order, so
                            // modifiers never attach across orders.
                            int CurrentParentEntrée = -1;

                            for (int j = 0; j <= orderComponents.RawItemCount; j++)
                            {
                                SummaryNote = false;

                                switch (orderComponents.RawItemType[j])
                                {
                                    case itemType.Main:
                                    case itemType.Combo:
                                        // A bumped main leaves the parent at -1, so the modifiers
                                        // after it are skipped as well.
                                        CurrentParentEntrée = -1;

                                        if (!orderComponents.Raw_Item_Bumped_By_Touch[j])
                                        {
                                            CurrentParentEntrée = j;
                                            SummaryNote = true;
                                        }

                                        break;
                                    case itemType.Modifier:

                                        // The marker is compared including its trailing space; any
                                        // other alternate text is not counted.
                                        if (orderComponents.RawItemTextAlt[j] == "SUMMARY ")
                                        {
                                            if (CurrentParentEntrée > -1)
                                            {
                                                SummaryNote = true;
                                            }
                                        }
                                        break;
                                    // Any other item type ends the current group, so modifiers
                                    // after it are not counted until the next counted main.
                                    default:
                                        CurrentParentEntrée = -1;
                                        SummaryNote = false;
                                        break;
                                }
                                if (SummaryNote)
                                {
                                    int pm = 1;
                                    // A non-positive sign makes the quantity subtract. For
                                    // example, an item with qty 2 and a negative sign lowers the
                                    // row by 2.
                                    if (orderComponents.RawItemSign[j] != itemSign.Positive)
                                        pm = -1;

                                    // Searches for an existing row with the same text, among the
                                    // live rows only.
                                    int ix = Array.IndexOf(SummaryArray.name, orderComponents.RawItemText[j], 0, SummaryArray.Length);
                                    if (ix == -1)
                                    {
                                        // When the array is full, a new text is dropped but texts
                                        // already present still accumulate. continue moves on to
                                        // the next item.
                                        if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS)
                                            continue;
                                        SummaryArray.count++;
                                        ix = SummaryArray.count;
                                    }

                                    // Written even for an existing row, where it holds the same
                                    // text that matched.
                                    SummaryArray.name[ix] = orderComponents.RawItemText[j];

                                    // The item's cook status is saved because it may be changed
                                    // just below and must be put back afterwards.
                                    itemCookStatus status = orderComponents.RawItemCookStatus[j];
                                    // A modifier of a fired main is treated as fired for this
                                    // count only, so its quantity lands in the fired column
                                    // alongside its parent's.
                                    if (orderComponents.RawItemType[j] == itemType.Modifier)
                                    {
                                        if (CurrentParentEntrée > -1)
                                        {
                                            if (orderComponents.RawItemCookStatus[CurrentParentEntrée] == itemCookStatus.Fired)
                                            {
                                                orderComponents.RawItemCookStatus[j] = itemCookStatus.Fired;
                                            }
                                        }

                                    }
                                    // Fired means the item or the whole order is fired; anything
                                    // else counts as not yet fired.
                                    if (orderComponents.RawItemCookStatus[j] == itemCookStatus.Fired || orderComponents.OrderCookStatus == ordCookStatus.Fired)
                                    {
                                        SummaryArray.qtyFired[ix] += (System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm);
                                    }
                                    else
                                    {
                                        SummaryArray.qty[ix] += (System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm);
                                    }
                                    // Restores the status saved above so the order data is left as
                                    // it was.
                                    orderComponents.RawItemCookStatus[j] = status;

                                    Color c = orderComponents.RawItemColor[j];
                                    // The row color follows the last item added to it, mapped
                                    // through TranslatePOSTextColor.
                                    c = CVM.Options.TranslatePOSTextColor(c);
                                    SummaryArray.color[ix] = c;
                                    // Either of these two Custom flags replaces item colors with
                                    // the single summary-box text color.
                                    if (Custom.Custom_RalteLor || Custom.Custom_Grecque)
                                        SummaryArray.color[ix] = CVM.Options.Color_Form_SumBoxText;

                                    // Stored as Main even for modifiers, so the painter shows both
                                    // quantity columns on every row this mode makes.
                                    SummaryArray.type[ix] = itemType.Main;

                                    // Once the array is full, the rest of this order's items are
                                    // skipped. Later orders still run, but they can only add to
                                    // rows that already exist.
                                    if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS)
                                    {
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }


                // The sort also reorders any rows that were in the array before this call.
                SummaryArray.Sort();
            }

            /// <summary>
            /// Counts like CalculateSummaryNormal, except that a main or combo is counted only when
            /// its own alternate text is also "SUMMARY ". Orders are not filtered on cancelled
            /// status here. Rows are appended to the array and sorted by name at the end.
            /// </summary>
            public static void CalculateSummarySelectedItemsOnly(orderpointerlist OrderList, SumArray SummaryArray)
            {
                order orderComponents;

                for (int i = 0; i < OrderList.activeMatching.Length; i++)
                {
                    orderComponents = CVM.Orders[OrderList.activeMatching[i]];
                    if (orderComponents.RawItemCount > -1)
                    {
                        bool SummaryNote = false;
                        // As in CalculateSummaryNormal, this starts at -1 for each order so
                        // modifiers never attach across orders.
                        int CurrentParentEntrée = -1;

                        for (int j = 0; j <= orderComponents.RawItemCount; j++)
                        {
                            SummaryNote = false;

                            switch (orderComponents.RawItemType[j])
                            {
                                case itemType.Main:
                                case itemType.Combo:
                                    CurrentParentEntrée = -1;

                                    if (!orderComponents.Raw_Item_Bumped_By_Touch[j])
                                    {
                                        // The main becomes the parent before the marker test, so
                                        // its marked modifiers count even when the main itself is
                                        // not marked.
                                        CurrentParentEntrée = j;
                                        if (orderComponents.RawItemTextAlt[j] == "SUMMARY ")
                                        {
                                            SummaryNote = true;
                                        }
                                    }

                                    break;
                                case itemType.Modifier:

                                    if (orderComponents.RawItemTextAlt[j] == "SUMMARY ")
                                    {
                                        if (CurrentParentEntrée > -1)
                                        {
                                            SummaryNote = true;
                                        }
                                    }
                                    break;
                                default:
                                    CurrentParentEntrée = -1;
                                    SummaryNote = false;
                                    break;
                            }
                            if (SummaryNote)
                            {
                                int pm = 1;
                                if (orderComponents.RawItemSign[j] != itemSign.Positive)
                                    pm = -1;

                                int ix = Array.IndexOf(SummaryArray.name, orderComponents.RawItemText[j], 0, SummaryArray.Length);
                                if (ix == -1)
                                {
                                    // Full array: new texts are skipped while existing rows keep
                                    // adding.
                                    if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS)
                                        continue;
                                    SummaryArray.count++;
                                    ix = SummaryArray.count;
                                }

                                SummaryArray.name[ix] = orderComponents.RawItemText[j];

                                itemCookStatus status = orderComponents.RawItemCookStatus[j];
                                // A modifier of a fired main counts as fired; its saved status is
                                // put back right after the quantity is added.
                                if (orderComponents.RawItemType[j] == itemType.Modifier)
                                {
                                    if (CurrentParentEntrée > -1)
                                    {
                                        if (orderComponents.RawItemCookStatus[CurrentParentEntrée] == itemCookStatus.Fired)
                                        {
                                            orderComponents.RawItemCookStatus[j] = itemCookStatus.Fired;
                                        }
                                    }

                                }
                                if (orderComponents.RawItemCookStatus[j] == itemCookStatus.Fired || orderComponents.OrderCookStatus == ordCookStatus.Fired)
                                {
                                    SummaryArray.qtyFired[ix] += (System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm);
                                }
                                else
                                {
                                    SummaryArray.qty[ix] += (System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm);
                                }
                                orderComponents.RawItemCookStatus[j] = status;

                                Color c = orderComponents.RawItemColor[j];
                                c = CVM.Options.TranslatePOSTextColor(c);

                                SummaryArray.color[ix] = c;
                                // The same two Custom flags override the row color here.
                                if (Custom.Custom_RalteLor || Custom.Custom_Grecque)
                                    SummaryArray.color[ix] = CVM.Options.Color_Form_SumBoxText;

                                // Stored as Main, so the painter shows both quantity columns on
                                // these rows.
                                SummaryArray.type[ix] = itemType.Main;

                                // Once full, the remaining items of this order are skipped; later
                                // orders add only to existing rows.
                                if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }


                SummaryArray.Sort();
            }

            /// <summary>
            /// Totals by ingredient: each counted item adds Raw_ItemIngredientQty, not its item
            /// quantity, to the row named by Raw_ItemIngredient. Items with an ingredient quantity
            /// of zero or less are left out. Bumped mains and other item types end the parent
            /// group, as in the other modes. Rows always take the summary-box text color and are
            /// sorted at the end.
            /// </summary>
            public static void CalculateSummaryByIngredientQT(orderpointerlist OrderList, SumArray SummaryArray)
            {
                order orderComponents;

                for (int ix = 0; ix < OrderList.activeMatching.Length; ix++)
                {
                    orderComponents = CVM.Orders[OrderList.activeMatching[ix]];
                    if (orderComponents.RawItemCount > -1)
                    {
                        bool SummaryNote = false;
                        int CurrentParentEntrée = -1;

                        for (int j = 0; j <= orderComponents.RawItemCount; j++)
                        {
                            SummaryNote = false;

                            switch (orderComponents.RawItemType[j])
                            {
                                case itemType.Main:
                                case itemType.Combo:
                                    CurrentParentEntrée = -1;

                                    // A bumped main is never counted. An unbumped one becomes the
                                    // parent in any case but is counted only with a positive
                                    // ingredient quantity.
                                    if (!orderComponents.Raw_Item_Bumped_By_Touch[j])
                                    {
                                        CurrentParentEntrée = j;
                                        if (orderComponents.Raw_ItemIngredientQty[j] > 0)
                                        {
                                            SummaryNote = true;
                                        }
                                    }

                                    break;
                                case itemType.Modifier:

                                    // A modifier needs both a positive ingredient quantity and a
                                    // current parent.
                                    if (orderComponents.Raw_ItemIngredientQty[j] > 0)
                                    {
                                        if (CurrentParentEntrée > -1)
                                        {
                                            SummaryNote = true;
                                        }
                                    }
                                    break;
                                default:
                                    CurrentParentEntrée = -1;
                                    SummaryNote = false;
                                    break;
                            }
                            if (SummaryNote)
                            {
                                int pm = 1;
                                if (orderComponents.RawItemSign[j] != itemSign.Positive)
                                    pm = -1;

                                // Rows are keyed by ingredient, so different items that share an
                                // ingredient add into the same row.
                                int iy = Array.IndexOf(SummaryArray.name, orderComponents.Raw_ItemIngredient[j], 0, SummaryArray.Length);
                                if (iy == -1)
                                {
                                    if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS)
                                        continue;
                                    SummaryArray.count++;
                                    iy = SummaryArray.count;
                                }

                                SummaryArray.name[iy] = orderComponents.Raw_ItemIngredient[j];

                                // The same temporary fired marking as in the other modes, restored
                                // after the add.
                                itemCookStatus status = orderComponents.RawItemCookStatus[j];
                                if (orderComponents.RawItemType[j] == itemType.Modifier)
                                {
                                    if (CurrentParentEntrée > -1)
                                    {
                                        if (orderComponents.RawItemCookStatus[CurrentParentEntrée] == itemCookStatus.Fired)
                                        {
                                            orderComponents.RawItemCookStatus[j] = itemCookStatus.Fired;
                                        }
                                    }

                                }
                                if (orderComponents.RawItemCookStatus[j] == itemCookStatus.Fired || orderComponents.OrderCookStatus == ordCookStatus.Fired)
                                {
                                    // Adds the ingredient quantity times the sign. For example,
                                    // two positive items with ingredient quantity 3 each give 6.
                                    SummaryArray.qtyFired[iy] += (System.Convert.ToSingle(orderComponents.Raw_ItemIngredientQty[j]) * pm);
                                }
                                else
                                {
                                    SummaryArray.qty[iy] += (System.Convert.ToSingle(orderComponents.Raw_ItemIngredientQty[j]) * pm);
                                }
                                orderComponents.RawItemCookStatus[j] = status;
                                // Item colors are ignored in this mode.
                                SummaryArray.color[iy] = CVM.Options.Color_Form_SumBoxText;
                                SummaryArray.type[iy] = itemType.Main;

                                if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                // The sort also reorders rows that were present before this call.
                SummaryArray.Sort();
            }

            /// <summary>
            /// Fills ten fixed rows, 0 to 9, from a code in the alternate text of unbumped mains
            /// and combos. The first character picks the row, characters 1 and 2 give an amount per
            /// unit, and characters 3 to 7 give the row name. The amount times the item quantity
            /// and sign is added. Count is set to 9 whatever it was before, and the rows are not
            /// sorted.
            /// </summary>
            public static void CalculateSummaryByIngredient(orderpointerlist OrderList, SumArray SummaryArray)
            {
                const int summaryItemCount = 9;

                // Makes rows 0 to 9 live up front. A row that no item writes to keeps whatever the
                // arrays already held.
                SummaryArray.count = summaryItemCount;

                order orderComponents;

                for (int ix = 0; ix < OrderList.activeMatching.Length; ix++)
                {
                    orderComponents = CVM.Orders[OrderList.activeMatching[ix]];
                    if (orderComponents.RawItemCount > -1)
                    {
                        // Quantity of the current item, starting at 0 for each order.
                        float qt = 0;

                        for (int j = 0; j <= orderComponents.RawItemCount; j++)
                        {
                            // Only mains and combos set qt here, and only they are processed
                            // below. A quantity that cannot be converted counts as 1.
                            try
                            {

                                switch (orderComponents.RawItemType[j])
                                {
                                    case itemType.Main:
                                    case itemType.Combo:
                                        qt = System.Convert.ToSingle(orderComponents.RawItemQty[j]);
                                        break;
                                }

                            }
                            catch
                            {
                                qt = 1;
                            }
                            // Modifiers and other item types are ignored in this mode.
                            if (orderComponents.RawItemType[j] == itemType.Main || orderComponents.RawItemType[j] == itemType.Combo)
                            {
                                if (!orderComponents.Raw_Item_Bumped_By_Touch[j])
                                {
                                    // Items whose alternate text equals the first eight characters
                                    // of their text are skipped. Text shorter than eight
                                    // characters is compared whole.
                                    if (orderComponents.RawItemTextAlt[j] != orderComponents.RawItemText[j].Substring(0, Math.Min(8, orderComponents.RawItemText[j].Length)))
                                    {
                                        // A non-positive sign turns the add into a subtract.
                                        int pm = 1;
                                        if (orderComponents.RawItemSign[j] != itemSign.Positive)
                                            pm = -1;

                                        int iy = -1;
                                        // A code that is too short or does not parse throws into
                                        // the empty catch below, which skips the rest of that
                                        // item's update. Steps done before the throw are kept.
                                        try
                                        {
                                            // For a made-up code "312ABCDE" on an item of quantity
                                            // 2, this gives row 3 and an amount of 12, so 12 × 2 =
                                            // 24 is added, and the row name is "ABCDE".
                                            iy = System.Convert.ToInt32(orderComponents.RawItemTextAlt[j].Substring(0, 1));
                                            // A single parsed digit always passes this range test;
                                            // a non-digit throws in the conversion instead.
                                            if (iy > -1 && iy < summaryItemCount + 1)
                                            {
                                                // Fired items, or items of a fired order, add to the
                                                // fired column.
                                                if (orderComponents.RawItemCookStatus[j] == itemCookStatus.Fired || orderComponents.OrderCookStatus == ordCookStatus.Fired)
                                                {
                                                    SummaryArray.qtyFired[iy] += (System.Convert.ToSingle(orderComponents.RawItemTextAlt[j].Substring(1, 2)) * qt * pm);
                                                }
                                                else
                                                {
                                                    SummaryArray.qty[iy] += (System.Convert.ToSingle(orderComponents.RawItemTextAlt[j].Substring(1, 2)) * qt * pm);
                                                }
                                                // The name is taken from the code each time, so a
                                                // later item with the same digit but a different
                                                // name replaces it.
                                                SummaryArray.name[iy] = orderComponents.RawItemTextAlt[j].Substring(3, 5);
                                                SummaryArray.color[iy] = CVM.Options.Color_Form_SumBoxText;
                                                SummaryArray.type[iy] = itemType.Main;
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
            /// Appends one row per value in AvgList, then six fixed rows: the Caption_Average
            /// label, the overall average, two blank rows, the hourly average with HourlyOverCount
            /// as its qty, and the daily average with DailyOverCount as its qty. DrawSummaryItems
            /// finds the hourly and daily rows by their place as the last two, so nothing may be
            /// appended after this. Times are shown as mm:ss, with an unpadded hour prefix when the
            /// hour part is nonzero.
            /// </summary>
            public static void CalculateSummaryBySpeedOfService(orderpointerlist OrderList, SumArray SummaryArray)
            {
                string strTimeOF = "";

                TimeSpan ts = new TimeSpan();
                int hh = 0;
                int mm = 0;
                int ss = 0;
                // Index into TargetTimeList, kept in step with the position in AvgList.
                int z = -1;

                foreach (long avgt in CVM.AverageOrderTimes.AvgList)
                {
                    z++;
                    // Values are ticks. ts.Hours is only the hour part, so whole days are not
                    // shown.
                    ts = new TimeSpan(avgt);
                    hh = ts.Hours;
                    mm = ts.Minutes;
                    ss = ts.Seconds;
                    // For example, 754 seconds gives "12:34", and 3725 seconds is 1 h 2 min 5 s,
                    // which becomes "1:02:05" with the prefix below.
                    strTimeOF = mm.ToString().PadLeft(2, '0') + ":" + ss.ToString().PadLeft(2, '0');
                    if (hh > 0)
                    {
                        strTimeOF = hh.ToString() + ":" + strTimeOF;
                    }
                    // A zero average is never flagged. Any other value whose total seconds exceed
                    // the target, read as seconds, gets a trailing " <".
                    if (avgt > 0)
                    {
                        if (ts.TotalSeconds > CVM.AverageOrderTimes.TargetTimeList[z])
                        {
                            strTimeOF = strTimeOF + " <";
                        }
                    }

                    // Appended after whatever rows the array already holds.
                    SummaryArray.count++;
                    SummaryArray.name[SummaryArray.count] = strTimeOF;
                    SummaryArray.qty[SummaryArray.count] = 0;
                    SummaryArray.color[SummaryArray.count] = CVM.Options.Color_Form_SumBoxText;
                    // Modifier rows with qty 0 show nothing in either quantity column.
                    SummaryArray.type[SummaryArray.count] = itemType.Modifier;
                }

                SummaryArray.count++;
                SummaryArray.name[SummaryArray.count] = CVM.Options.Caption_Average;
                SummaryArray.qty[SummaryArray.count] = 0;
                // The tail rows use a fixed yellow rather than the configured text color.
                SummaryArray.color[SummaryArray.count] = Color.Yellow;
                SummaryArray.type[SummaryArray.count] = itemType.Modifier;

                // Overall average, formatted the same way as the list rows.
                SummaryArray.count++;

                ts = new TimeSpan(CVM.AverageOrderTimes.Average.Ticks);
                hh = ts.Hours;
                mm = ts.Minutes;
                ss = ts.Seconds;
                SummaryArray.name[SummaryArray.count] = mm.ToString().PadLeft(2, '0') + ":" + ss.ToString().PadLeft(2, '0');
                if (hh > 0)
                {
                    SummaryArray.name[SummaryArray.count] = hh.ToString() + ":" + SummaryArray.name[SummaryArray.count];
                }
                SummaryArray.qty[SummaryArray.count] = 0;
                SummaryArray.color[SummaryArray.count] = Color.Yellow;
                SummaryArray.type[SummaryArray.count] = itemType.Modifier;

                // Two blank rows follow. The second one carries the Avg and Over header that
                // DrawSummaryItems draws.
                SummaryArray.count++;
                SummaryArray.name[SummaryArray.count] = "";
                SummaryArray.qty[SummaryArray.count] = 0;
                SummaryArray.color[SummaryArray.count] = Color.Yellow;
                SummaryArray.type[SummaryArray.count] = itemType.Modifier;

                SummaryArray.count++;
                SummaryArray.name[SummaryArray.count] = "";
                SummaryArray.qty[SummaryArray.count] = 0;
                SummaryArray.color[SummaryArray.count] = Color.Yellow;
                SummaryArray.type[SummaryArray.count] = itemType.Modifier;

                SummaryArray.count++;
                ts = new TimeSpan(CVM.AverageOrderTimes.HourlyAverage.Ticks);
                hh = ts.Hours;
                mm = ts.Minutes;
                ss = ts.Seconds;
                SummaryArray.name[SummaryArray.count] = mm.ToString().PadLeft(2, '0') + ":" + ss.ToString().PadLeft(2, '0');
                if (hh > 0)
                {
                    SummaryArray.name[SummaryArray.count] = hh.ToString() + ":" + SummaryArray.name[SummaryArray.count];
                }
                // HourlyOverCount becomes qty; the painter shows it together with the hourly order
                // count as qty/orders.
                SummaryArray.qty[SummaryArray.count] = CVM.AverageOrderTimes.HourlyOverCount;
                SummaryArray.color[SummaryArray.count] = Color.Yellow;
                SummaryArray.type[SummaryArray.count] = itemType.Modifier;
                // The increment comes after the hourly row, so the daily row below is the last
                // one, at count.
                SummaryArray.count++;

                ts = new TimeSpan(CVM.AverageOrderTimes.DailyAverage.Ticks);
                hh = ts.Hours;
                mm = ts.Minutes;
                ss = ts.Seconds;
                SummaryArray.name[SummaryArray.count] = mm.ToString().PadLeft(2, '0') + ":" + ss.ToString().PadLeft(2, '0');
                if (hh > 0)
                {
                    SummaryArray.name[SummaryArray.count] = hh.ToString() + ":" + SummaryArray.name[SummaryArray.count];
                }
                // DailyOverCount is shown by the painter together with the daily order count.
                SummaryArray.qty[SummaryArray.count] = CVM.AverageOrderTimes.DailyOverCount;
                SummaryArray.color[SummaryArray.count] = Color.Yellow;
                SummaryArray.type[SummaryArray.count] = itemType.Modifier;
            }

            /// <summary>
            /// Groups each main with the modifiers that follow it. Mains are merged when the main and
            /// its modifiers have the same names in the same order. The result is sorted by
            /// main name and written out as a main row followed by its modifier rows.
            /// </summary>
            public static void CalculateSummaryNormalIncludeMods(orderpointerlist OrderList, SumArray SummaryArray)
            {
                order orderComponents;

                // Shared by mains and modifiers, and set again from each item's sign before use.
                int pm = 1;
                int c = 0;
                // For each group, how many modifier columns are filled.
                int[] nQtyTallies = new int[SUMMARY_ARRAY_MAX_ITEMS + 1];

                // For each group, the merge key; the comment below describes how it is built.
                string[] nNameTallies = new string[SUMMARY_ARRAY_MAX_ITEMS + 1];
                // NameTally joins a group's names, each ended by a new line; it is stored in
                // nNameTallies at that group's index and used as its merge key.
                string NameTally = "";
                // Current group index. Groups start at 1, so row 0 of each two-dimensional array
                // and nQtyTallies[0] stay free and later serve as swap space in the sort.
                int NameTallyPos = 0;

                // Row g is a group: column 0 is the main and columns 1 to 25 are its modifiers,
                // with their quantities, fired quantities and colors in the matching arrays.
                string[,] sNames = new string[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];
                Single[,] sQTies = new Single[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];
                Color[,] arrClr = new Color[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];

                // Every table is a fresh local, so each slot starts empty or zero on each call.
                Single[,] sQTiesFired = new Single[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];

                for (int i = 0; i < OrderList.activeMatching.Length; i++)
                {
                    orderComponents = CVM.Orders[OrderList.activeMatching[i]];
                    // Cancelled orders are skipped here, as in CalculateSummaryNormal.
                    if (orderComponents.OrderStatus != ordStatus.Cancelled)
                    {
                        if (orderComponents.RawItemCount > -1)
                        {

                            // True while the last main or combo seen in this order was unbumped;
                            // modifiers attach only then. Item types other than Main, Combo and
                            // Modifier have no case, so they leave it unchanged.
                            bool MainEntreeFound = false;
                            int j = 0;

                            for (j = 0; j <= orderComponents.RawItemCount; j++)
                            {
                                switch (orderComponents.RawItemType[j])
                                {
                                    case itemType.Main:
                                    case itemType.Combo:
                                        if (!orderComponents.Raw_Item_Bumped_By_Touch[j])
                                        {
                                            MainEntreeFound = true;
                                        } else
                                        {
                                            MainEntreeFound = false;
                                        }

                                        if (MainEntreeFound)
                                        {
                                            // Closes the running tally for the previous group
                                            // before starting a new one. The first pass writes the
                                            // starting empty key into slot 0.
                                            nNameTallies[NameTallyPos] = NameTally;
                                            NameTally = "";

                                            if (orderComponents.RawItemSign[j] == itemSign.Positive)
                                            {
                                                pm = 1;
                                            }
                                            else
                                            {
                                                pm = -1;
                                            }

                                            NameTallyPos++;
                                            // Once 200 groups are used, the index is held at 200
                                            // and the break leaves the switch, so this main is not
                                            // stored. The item loop still goes on.
                                            if (NameTallyPos > SUMMARY_ARRAY_MAX_ITEMS)
                                            {
                                                NameTallyPos = SUMMARY_ARRAY_MAX_ITEMS;
                                                break;
                                            }

                                            // Each group holds one main from one order, so values
                                            // are assigned, not added. Merging across orders
                                            // happens after all orders are read.
                                            nQtyTallies[NameTallyPos] = 0;

                                            // ShowAltText decides which text is shown and also
                                            // which text goes into the merge key.
                                            if (!CVM.Options.ShowAltText)
                                            {
                                                sNames[NameTallyPos, 0] = orderComponents.RawItemText[j];
                                            }
                                            else
                                            {
                                                sNames[NameTallyPos, 0] = orderComponents.RawItemTextAlt[j];
                                            }

                                            // Only one of the two quantity slots is set; the other
                                            // keeps the zero it started with.
                                            if (orderComponents.RawItemCookStatus[j] == itemCookStatus.Fired || orderComponents.OrderCookStatus == ordCookStatus.Fired)
                                            {
                                                sQTiesFired[NameTallyPos, 0] = System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm;
                                            }
                                            else
                                            {
                                                sQTies[NameTallyPos, 0] = System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm;
                                            }

                                            arrClr[NameTallyPos, 0] = orderComponents.RawItemColor[j];

                                            // Appends the name one character at a time and then a
                                            // new line. For example, main A with modifiers B and C
                                            // builds "A\nB\nC\n".
                                            for (c = 0; c < sNames[NameTallyPos, 0].Length; c++)
                                            {
                                                NameTally += sNames[NameTallyPos, 0][c];
                                            }
                                            NameTally += '\n';
                                        }
                                        break;
                                    case itemType.Modifier:
                                        // Modifiers before any unbumped main, or after a bumped
                                        // one, are ignored.
                                        if (MainEntreeFound)
                                        {
                                            bool AddMod = true;
                                            if (CVM.Options.UseItemTiming)
                                            {
                                                // Course-timing modifiers, found by a
                                                // case-insensitive match on the timing caption, are
                                                // left out of the group and its key.
                                                if (orderComponents.RawItemText[j].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                                                {
                                                    AddMod = false;
                                                }
                                            }
                                            // For this POS type, build items are hidden unless
                                            // ShowBuildItems is set.
                                            if (CVM.PosType == posType.Generic001)
                                            {
                                                if (!CVM.Options.ShowBuildItems)
                                                {
                                                    if (orderComponents.RawItemIsBuildItem[j])
                                                    {
                                                        AddMod = false;
                                                    }
                                                }
                                            }

                                            if (AddMod)
                                            {
                                                if (orderComponents.RawItemSign[j] == itemSign.Positive)
                                                {
                                                    pm = 1;
                                                }
                                                else
                                                {
                                                    pm = -1;
                                                }

                                                // At 25 modifiers the count is held and the break
                                                // leaves the switch, so any further modifiers of the
                                                // group are dropped.
                                                nQtyTallies[NameTallyPos]++;
                                                if (nQtyTallies[NameTallyPos] > SUMMARY_ARRAY_MODS_PER_ITEM)
                                                {
                                                    nQtyTallies[NameTallyPos] = SUMMARY_ARRAY_MODS_PER_ITEM;
                                                    break;
                                                }

                                                if (!CVM.Options.ShowAltText)
                                                {
                                                    sNames[NameTallyPos, nQtyTallies[NameTallyPos]] = orderComponents.RawItemText[j];
                                                }
                                                else
                                                {
                                                    sNames[NameTallyPos, nQtyTallies[NameTallyPos]] = orderComponents.RawItemTextAlt[j];
                                                }

                                                if (orderComponents.RawItemCookStatus[j] == itemCookStatus.Fired || orderComponents.OrderCookStatus == ordCookStatus.Fired)
                                                {
                                                    // The fired or unfired column is chosen per
                                                    // modifier, using the same test as for its main.
                                                    sQTiesFired[NameTallyPos, nQtyTallies[NameTallyPos]] = System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm;
                                                }
                                                else
                                                {
                                                    sQTies[NameTallyPos, nQtyTallies[NameTallyPos]] = System.Convert.ToSingle(orderComponents.RawItemQty[j]) * pm;
                                                }

                                                arrClr[NameTallyPos, nQtyTallies[NameTallyPos]] = orderComponents.RawItemColor[j];

                                                for (c = 0; c < sNames[NameTallyPos, nQtyTallies[NameTallyPos]].Length; c++)
                                                {
                                                    NameTally += sNames[NameTallyPos, nQtyTallies[NameTallyPos]][c];
                                                }
                                                NameTally += '\n';
                                            }

                                        }
                                        break;
                                }
                            }

                            // Closes the order's last group. NameTally is not cleared here; the
                            // next main found rewrites this same value into the slot before
                            // resetting it.
                            nNameTallies[NameTallyPos] = NameTally;
                        }
                    }
                }



                // Merges groups with identical keys into the first of them. The kept group's main
                // quantities gain the later group's main quantities, and the later group is marked
                // by setting its main name to "REMOVE". Only column 0 quantities are added;
                // modifier columns stay as the first group stored them.
                for (int i = 1; i <= NameTallyPos; i++)
                {
                    if (sNames[i, 0].Trim() != "REMOVE")
                    {
                        for (int z = i + 1; z <= NameTallyPos; z++)
                        {
                            // Equal keys mean the same main and the same modifier names in the
                            // same order. The same set in a different order gives a different key.
                            if (nNameTallies[i] == nNameTallies[z])
                            {
                                sQTies[i, 0] += sQTies[z, 0];
                                sQTiesFired[i, 0] += sQTiesFired[z, 0];
                                sNames[z, 0] = "REMOVE";
                            }
                        }
                    }
                }


                // Compacts the kept groups into rows 1 to countme, keeping their original order.
                int countme = 0;

                for (int i = 1; i <= NameTallyPos; i++)
                {
                    if (sNames[i, 0] != "REMOVE")
                    {
                        countme += 1;
                        if (i != countme)
                        {
                            // Two-dimensional arrays copy in row-major order, so row g starts at
                            // flat index g × 26. For example, moving group 3 to row 2 copies
                            // elements 78 to 103 onto 52 to 77.
                            Array.Copy(sNames, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sNames, countme * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sQTies, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sQTies, countme * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sQTiesFired, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sQTiesFired, countme * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(arrClr, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), arrClr, countme * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            // nNameTallies is not moved because the keys are not used after
                            // merging.
                            nQtyTallies[countme] = nQtyTallies[i];
                        }
                    }
                }

                // Rows past the new count keep old data but are no longer read.
                NameTallyPos = countme;

                // Exchange sort by main name using culture-aware String.Compare. Whenever a later
                // row sorts first, the two whole rows are swapped.
                for (int i = 1; i <= NameTallyPos; i++)
                {
                    for (int z = i + 1; z <= NameTallyPos; z++)
                    {
                        if (String.Compare(sNames[i, 0], sNames[z, 0]) > 0)
                        {
                            // Row 0 is scratch space: row i is copied there, row z into i, and
                            // then the saved row into z.
                            Array.Copy(sNames, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sNames, 0, SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sNames, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sNames, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sNames, 0, sNames, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);

                            Array.Copy(sQTies, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sQTies, 0, SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sQTies, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sQTies, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sQTies, 0, sQTies, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);

                            Array.Copy(sQTiesFired, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sQTiesFired, 0, SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sQTiesFired, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), sQTiesFired, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(sQTiesFired, 0, sQTiesFired, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);

                            Array.Copy(arrClr, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), arrClr, 0, SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(arrClr, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), arrClr, i * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            Array.Copy(arrClr, 0, arrClr, z * (SUMMARY_ARRAY_MODS_PER_ITEM + 1), SUMMARY_ARRAY_MODS_PER_ITEM + 1);
                            // The modifier counts swap the same way, through nQtyTallies[0].
                            nQtyTallies[0] = nQtyTallies[i];
                            nQtyTallies[i] = nQtyTallies[z];
                            nQtyTallies[z] = nQtyTallies[0];
                        }
                    }
                }

                // Writes each group as a main row followed by its modifier rows, appended after
                // any rows already in SummaryArray. No Sort call follows, so the order from the
                // loop above is kept.
                Color clr = Color.White;
                for (int i = 1; i <= NameTallyPos; i++)
                {
                    // Returns outright when the array is full before a main, so a main is never
                    // written without room.
                    if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS) return;
                    SummaryArray.count++;
                    SummaryArray.name[SummaryArray.count] = sNames[i, 0];
                    SummaryArray.qty[SummaryArray.count] = sQTies[i, 0];
                    SummaryArray.qtyFired[SummaryArray.count] = sQTiesFired[i, 0];
                    clr = arrClr[i, 0];
                    clr = CVM.Options.TranslatePOSTextColor(clr);
                    SummaryArray.color[SummaryArray.count] = clr;
                    // The Custom color override applies only to main rows; modifier rows keep the
                    // translated item color.
                    if (Custom.Custom_RalteLor || Custom.Custom_Grecque)
                        SummaryArray.color[SummaryArray.count] = CVM.Options.Color_Form_SumBoxText;

                    // Main and Modifier types drive the painter: fired quantity shows only on
                    // mains, and qty shows on modifiers only with ShowModQtyOf1.
                    SummaryArray.type[SummaryArray.count] = itemType.Main;
                    for (c = 1; c <= nQtyTallies[i]; c++)
                    {
                        // When the array fills in the middle of a group, the remaining modifiers
                        // are dropped, and the outer loop then returns at its own check.
                        if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS) break;

                        SummaryArray.count++;
                        SummaryArray.name[SummaryArray.count] = sNames[i, c];
                        SummaryArray.qty[SummaryArray.count] = sQTies[i, c];
                        SummaryArray.qtyFired[SummaryArray.count] = sQTiesFired[i, c];
                        clr = arrClr[i, c];
                        clr = CVM.Options.TranslatePOSTextColor(clr);
                        SummaryArray.color[SummaryArray.count] = clr;
                        SummaryArray.type[SummaryArray.count] = itemType.Modifier;
                    }
                }
            }
        }
    }
}
