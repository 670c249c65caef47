/*
 * Builds the item summary by walking the raw items of the active and on-hold orders and writing
 * totals into a SumArray, a set of parallel arrays indexed together.
 * CalculateSummaryNormalIncludeMods groups each main item with its shown modifiers, merges
 * identical groups, sorts them by main text, and appends each main entry followed by its
 * modifiers. CalculateSummaryByDivision totals single items by text, limited to departments in the
 * division list, and then sorts the result by name. Both methods add onto the array passed in
 * rather than replacing it, and Clear resets that array to empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TORNEREL {
  public partial class MainForm2 : Form {
    public static partial class Sum_Subs {
      /// <summary>
      /// Shared summary store; ModeSummaryTemplate keeps a reference to this same object.
      /// </summary>
      public static SumArray SummaryArray = new SumArray();
      /// <summary>
      /// Parallel arrays: slot k of name, qty, color, type and qtyFired together describe one
      /// summary line, with indexes 0 through SUMMARY_ARRAY_MAX_ITEMS.
      /// </summary>
      public class SumArray {
        /// <summary>
        /// Index of the last used slot, not a count: -1 means empty and 0 means one entry.
        /// </summary>
        public int count = -1;
        public string[] name = new string[SUMMARY_ARRAY_MAX_ITEMS + 1];
        public float[] qty = new float[SUMMARY_ARRAY_MAX_ITEMS + 1];
        public Color[] color = new Color[SUMMARY_ARRAY_MAX_ITEMS + 1];
        public itemType[] type = new itemType[SUMMARY_ARRAY_MAX_ITEMS + 1];
        public float[] qtyFired = new float[SUMMARY_ARRAY_MAX_ITEMS + 1];
        /// <summary>
        /// Number of used slots, e.g. count 4 gives 5.
        /// </summary>
        public int Length { get => count + 1; }
        /// <summary>
        /// Resets to empty and zeroes every slot, so totals added later start from zero and stale
        /// names are not matched.
        /// </summary>
        public void Clear() {
          count = -1;
          Array.Clear(name, 0, name.Length);
          Array.Clear(qty, 0, qty.Length);
          Array.Clear(color, 0, color.Length);
          Array.Clear(type, 0, type.Length);
          Array.Clear(qtyFired, 0, qtyFired.Length);
        }
        /// <summary>
        /// Sorts the used slots by name while keeping every other array aligned with its name.
        /// </summary>
        public void Sort() {
          // Array.Sort moves only one item array per key array, and sorting name reorders it in
          // place, so each other array gets its own copy of the unsorted names as keys, taken
          // before name is sorted.
          var typeSort = new string[name.Length];
          var colorSort = new string[name.Length];
          var qtyFiredSort = new string[name.Length];
          Array.Copy(name, typeSort, name.Length);
          Array.Copy(name, colorSort, name.Length);
          Array.Copy(name, qtyFiredSort, name.Length);
          // Sorts indexes 0 through count; with count -1 the length is 0 and nothing moves.
          Array.Sort(name, qty, 0, count + 1);
          Array.Sort(typeSort, type, 0, count + 1);
          Array.Sort(colorSort, color, 0, count + 1);
          Array.Sort(qtyFiredSort, qtyFired, 0, count + 1);
        }
      }
      /// <summary>
      /// Rows 1 to itemCount of the local 2D arrays hold one main item each, with column 0 for the
      /// main entry and columns 1 to modCount for its modifiers; row 0 is kept free for swapping
      /// rows.
      /// </summary>
      public static void CalculateSummaryNormalIncludeMods(orderpointerlist OrderList, SumArray SummaryArray) {
        int sign = 1;
        int itemCount = 0;
        int[] modCount = new int[SUMMARY_ARRAY_MAX_ITEMS + 1] ;
        string[] modChecksum = new string[SUMMARY_ARRAY_MAX_ITEMS + 1];
        // Checksum joins an item's shown modifier texts, each ended by a new line; it is written
        // to the item's slot when the next main item starts and again after the last raw item.
        var checksum = "";
        string[,] text = new string[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];
        float[,] qty = new float[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];
        Color[,] color = new Color[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];
        float[,] qtyFired = new float[SUMMARY_ARRAY_MAX_ITEMS + 1, SUMMARY_ARRAY_MODS_PER_ITEM + 1];
        bool include;
        order ord;
        // Active matching orders come first, then orders on hold, and each index is looked up in
        // CVM.Orders.
        var orderIndexList = new System.Collections.Generic.List<int>();
        orderIndexList.AddRange(OrderList.activeMatching);
        orderIndexList.AddRange(OrderList.ordersOnHold);
        var orderIndexes = orderIndexList.ToArray();
        for (int i = 0; i < orderIndexes.Length; i++) {
          ord = CVM.Orders[orderIndexes[i]];
          if (ord.OrderStatus != ordStatus.Cancelled) {
            if (ord.RawItemCount > -1) {
              // Reset for each order, then carried from a main item to the modifiers that follow
              // it, so modifiers of a bumped main are left out.
              include = false;
              for (int rawIndex = 0; rawIndex <= ord.RawItemCount; rawIndex++) {   // loops thru raw items
                switch (ord.RawItemType[rawIndex]) {
                  case itemType.Main:
                  case itemType.Combo:
                    include = (ord.Raw_Item_Bumped_By_Touch[rawIndex] ? false : true);
                    if (include) {  // doesn't add mods here, actual text as displayed to calc, summary, mods
                      // Closes the previous item by storing its modifier checksum before the
                      // counter moves on.
                      modChecksum[itemCount] = checksum;
                      checksum = "";
                      sign = (ord.RawItemSign[rawIndex] == itemSign.Positive ? 1 : (-1));
                      // Rows start at 1 because the counter starts at 0 and is raised before use.
                      itemCount = ++itemCount;
                      // When all rows are used, the counter stays at the maximum and break leaves
                      // only the switch, so the loop goes on without starting a new row.
                      if (itemCount > SUMMARY_ARRAY_MAX_ITEMS) {
                        itemCount = SUMMARY_ARRAY_MAX_ITEMS;
                        break;
                      }
                      modCount[itemCount] = 0;
                      if (!CVM.Options.ShowAltText) {
                        text[itemCount, 0] = ord.RawItemText[rawIndex];
                      } else {
                        text[itemCount, 0] = ord.RawItemTextAlt[rawIndex];
                      }
                      // An item counts as fired if it or its whole order is fired; the signed
                      // quantity goes to qtyFired or to qty, e.g. quantity 2 with a negative sign
                      // gives -2.
                      if (ord.RawItemCookStatus[rawIndex] == itemCookStatus.Fired | ord.OrderCookStatus == ordCookStatus.Fired) {
                        qtyFired[itemCount, 0] = Convert.ToSingle(ord.RawItemQty[rawIndex]) * sign;
                      } else {
                        qty[itemCount, 0] = Convert.ToSingle(ord.RawItemQty[rawIndex]) * sign;
                      }
                      color[itemCount, 0] = ord.RawItemColor[rawIndex];
                    }
                    break;
                  case itemType.Modifier:
                    if (include) {
                      var showMod = true;
                      // On Generic001 systems, build-item modifiers are hidden unless
                      // ShowBuildItems is on.
                      if (CVM.PosType == posType.Generic001) {
                        if (!CVM.Options.ShowBuildItems) {
                          if (ord.RawItemIsBuildItem[rawIndex]) {
                            showMod = false;
                          }
                        }
                      }
                      if (showMod) {
                        sign = (ord.RawItemSign[rawIndex] == itemSign.Positive ? 1 : (-1));
                        modCount[itemCount] = ++modCount[itemCount];
                        // Modifiers past the per-item limit are dropped and the count stays at the
                        // limit.
                        if (modCount[itemCount] > SUMMARY_ARRAY_MODS_PER_ITEM) {
                          modCount[itemCount] = SUMMARY_ARRAY_MODS_PER_ITEM;
                          break;
                        }
                        if (!CVM.Options.ShowAltText) {
                          text[itemCount, modCount[itemCount]] = ord.RawItemText[rawIndex];
                        } else {
                          text[itemCount, modCount[itemCount]] = ord.RawItemTextAlt[rawIndex];
                        }
                        if (ord.RawItemCookStatus[rawIndex] == itemCookStatus.Fired | ord.OrderCookStatus == ordCookStatus.Fired) {
                          qtyFired[itemCount, modCount[itemCount]] = Convert.ToSingle(ord.RawItemQty[rawIndex]) * sign;
                        } else {
                          qty[itemCount, modCount[itemCount]] = Convert.ToSingle(ord.RawItemQty[rawIndex]) * sign;
                        }
                        color[itemCount, modCount[itemCount]] = ord.RawItemColor[rawIndex];
                        // Appends the modifier text as shown, so two items compare equal only when
                        // they have the same modifier texts in the same order.
                        for (int charIndex = 0; charIndex < text[itemCount, modCount[itemCount]].Length; charIndex++) {
                          checksum += text[itemCount, modCount[itemCount]][charIndex];
                        }
                        checksum += '\n';
                      }
                    }
                    break;
                }
              }
              // Stores the checksum of the order's last item, since no later main item in this
              // order closes it.
              modChecksum[itemCount] = checksum;
            }
          }
        }
        // Merges items with the same main text, modifier count and modifier texts. Only column
        // 0 quantities are summed, so merged items keep the first item's modifier quantities.
        for (int i = 1; i <= itemCount; i++) {       //Look for duplicates
          if (text[i, 0].Trim() != "REMOVE") {
            for (int j = i + 1; j <= itemCount; j++) {
              if ((text[i, 0] == text[j, 0]) & (modCount[i] == modCount[j]) & (modChecksum[i] == modChecksum[j])) {    //and that every mod is the same
                qty[i, 0] = qty[i, 0] + qty[j, 0];
                qtyFired[i, 0] = qtyFired[i, 0] + qtyFired[j, 0];
                text[j, 0] = "REMOVE";
              }
            }
          }
        }
        // Compacts the kept rows down to rows 1 through keptCount, keeping their order.
        int keptCount = 0;
        for (int i = 1; i <= itemCount; i++) {
          if (text[i, 0] != "REMOVE") {
            keptCount = ++keptCount;
            if (i != keptCount) {
              // Array.Copy addresses a rectangular array in row-major order, so offset i * 26 with
              // length 26 moves row i, main entry and modifiers together, as one block.
              Array.Copy(text, i * 26, text, keptCount * 26, 26);
              Array.Copy(qty, i * 26, qty, keptCount * 26, 26);
              Array.Copy(qtyFired, i * 26, qtyFired, keptCount * 26, 26);
              Array.Copy(color, i * 26, color, keptCount * 26, 26);
              modCount[keptCount] = modCount[i];
            }
          }
        }
        itemCount = keptCount;
        // Exchange sort by main text that swaps whole rows, using row 0 as the temporary holder.
        for (int i = 1; i <= itemCount; i++) {        //Sorting Alphabetically
          for (int j = i + 1; j <= itemCount; j++) {
            if (string.Compare(text[i, 0], text[j, 0]) > 0) {       // 1 if string A > B, 0 if same, -1 if A < B
              Array.Copy(text, (i * 26), text, 0, 26);       //temp holder
              Array.Copy(text, (j * 26), text, (i * 26), 26);
              Array.Copy(text, 0, text, (j * 26), 26);
              Array.Copy(qty, (i * 26), qty, 0, 26);       //temp holder
              Array.Copy(qty, (j * 26), qty, (i * 26), 26);
              Array.Copy(qty, 0, qty, (j * 26), 26);
              Array.Copy(qtyFired, (i * 26), qtyFired, 0, 26);       //temp holder
              Array.Copy(qtyFired, (j * 26), qtyFired, (i * 26), 26);
              Array.Copy(qtyFired, 0, qtyFired, (j * 26), 26);
              Array.Copy(color, (i * 26), color, 0, 26);       //temp holder
              Array.Copy(color, (j * 26), color, (i * 26), 26);
              Array.Copy(color, 0, color, (j * 26), 26);
              // Slot 0 of modCount serves as the temporary holder so the counts swap along with
              // their rows.
              modCount[0] = modCount[i];
              modCount[i] = modCount[j];
              modCount[j] = modCount[0];
            }
          }
        }
        // Appends after whatever SummaryArray already holds, each main entry followed by its
        // modifiers; when the array is full, remaining mains are skipped by return and remaining
        // modifiers by break.
        var textColor = Color.White;
        for (int i = 1; i <= itemCount; i++) {
          if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS) return;
          SummaryArray.count = ++SummaryArray.count;
          SummaryArray.name[SummaryArray.count] = (text[i, 0]);
          SummaryArray.qty[SummaryArray.count] = (qty[i, 0]);
          SummaryArray.qtyFired[SummaryArray.count] = (qtyFired[i, 0]);
          textColor = color[i, 0];
          //GIVES NEW COLOR SCHEME!
          textColor = CVM.Options.TranslatePOSTextColor(textColor);
          SummaryArray.color[SummaryArray.count] = textColor;
          // With either custom flag set, main entries take the summary box text color; modifiers
          // keep their translated colors.
          if ((Custom.Custom_RalteLor) | (Custom.Custom_Grecque)) {
            SummaryArray.color[SummaryArray.count] = CVM.Options.Color_Form_SumBoxText;
          }
          SummaryArray.type[SummaryArray.count] = itemType.Main;
          for (int j = 1; j <= modCount[i]; j++) {
            if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS) break;
            SummaryArray.count = ++SummaryArray.count;
            SummaryArray.name[SummaryArray.count] = text[i, j];
            SummaryArray.qty[SummaryArray.count] = qty[i, j];
            SummaryArray.qtyFired[SummaryArray.count] = qtyFired[i, j];
            textColor = color[i, j];
            //GIVES NEW COLOR SCHEME!
            textColor = CVM.Options.TranslatePOSTextColor(textColor);
            SummaryArray.color[SummaryArray.count] = textColor;
            SummaryArray.type[SummaryArray.count] = itemType.Modifier;
          }
        }
      }
      /// <summary>
      /// Totals items by text, without grouping modifiers under their mains, for departments listed
      /// in SummaryDivisionList.
      /// </summary>
      public static void CalculateSummaryByDivision(orderpointerlist OrderList, SumArray SummaryArray) {
        bool include = false;
        int mainIndex;
        order ord;
        var orderIndexList = new System.Collections.Generic.List<int>();
        orderIndexList.AddRange(OrderList.activeMatching);
        orderIndexList.AddRange(OrderList.ordersOnHold);
        var orderIndexes = orderIndexList.ToArray();
        for (int i = 0; i < orderIndexes.Length; i++) {
          ord = CVM.Orders[orderIndexes[i]];
          if (ord.OrderStatus != ordStatus.Cancelled) {
            if (ord.RawItemCount > -1) {
              // Index of the current listed, unbumped main item; -1 when there is none, so the
              // modifiers that follow are skipped.
              mainIndex = -1;
              for (int rawIndex = 0; rawIndex <= ord.RawItemCount; rawIndex++) {    // Loop thru Raw Items
                include = false;
                switch (ord.RawItemType[rawIndex]) {             // Check the first modifier of a raw item for it's department
                  case itemType.Main:
                  case itemType.Combo:
                    mainIndex = -1;
                    if (!ord.Raw_Item_Bumped_By_Touch[rawIndex]) {
                      if (CVM.Options.SummaryDivisionList.Contains(ord.Raw_Dept_ID[rawIndex])) {
                        mainIndex = rawIndex;
                        include = true;
                      }
                    }
                    break;
                  case itemType.Modifier:
                    // A modifier needs its own department listed and a listed main item before it.
                    if (CVM.Options.SummaryDivisionList.Contains(ord.Raw_Dept_ID[rawIndex])) {
                      if (mainIndex > -1) {
                        include = true;
                      }
                    }
                    break;
                  default:
                    // Any other item type ends the current main, so the modifiers after it are
                    // skipped.
                    mainIndex = -1;
                    include = false;
                    break;
                }
                if (include) {
                  int sign = (ord.RawItemSign[rawIndex] == itemSign.Positive ? 1 : (-1));
                  // Looks for an entry with the same plain RawItemText among the used slots; a new
                  // text takes the next free slot.
                  int name_index = Array.IndexOf(SummaryArray.name, ord.RawItemText[rawIndex], 0, SummaryArray.Length); 
                  if (name_index == -1) {
                    // This break sits outside the switch, so when the array is full it ends the
                    // raw-item loop for this order.
                    if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS) break;
                    SummaryArray.count++;
                    name_index = SummaryArray.count;
                  }
                  SummaryArray.name[name_index] = ord.RawItemText[rawIndex];
                    // A modifier of a fired main is counted as fired; its status is changed only
                    // for this check and restored afterwards, so the order keeps its own value.
                    itemCookStatus savedCookStatus = ord.RawItemCookStatus[rawIndex];
                    if (ord.RawItemType[rawIndex] == itemType.Modifier) {
                      if (mainIndex > -1) {
                        if (ord.RawItemCookStatus[mainIndex] == itemCookStatus.Fired) {
                          ord.RawItemCookStatus[rawIndex] = itemCookStatus.Fired;
                        }
                      }
                    }
                    if (ord.RawItemCookStatus[rawIndex] == itemCookStatus.Fired | ord.OrderCookStatus == ordCookStatus.Fired) {
                      // Adds onto the entry's running total, so repeats of a text accumulate, e.g.
                      // quantities 1 and 2 give 3.
                      SummaryArray.qtyFired[name_index] = SummaryArray.qtyFired[name_index] + ((Convert.ToSingle(ord.RawItemQty[rawIndex])) * sign);
                    } else {
                      SummaryArray.qty[name_index] = SummaryArray.qty[name_index] + ((Convert.ToSingle(ord.RawItemQty[rawIndex])) * sign);
                    }
                    ord.RawItemCookStatus[rawIndex] = savedCookStatus;
                    Color textColor = ord.RawItemColor[rawIndex];
                  textColor = CVM.Options.TranslatePOSTextColor(textColor);
                    // The color of the last matching item wins.
                    SummaryArray.color[name_index] = textColor;
                    if ((Custom.Custom_RalteLor) | (Custom.Custom_Grecque)) {
                      SummaryArray.color[name_index] = CVM.Options.Color_Form_SumBoxText;
                    }
                    // Every entry is typed Main, including those that come from modifiers.
                    SummaryArray.type[name_index] = itemType.Main;
                  if (SummaryArray.count >= SUMMARY_ARRAY_MAX_ITEMS) break;
                }
              }
            }
          }
        }
        // Orders the entries by name once all orders have been added.
        SummaryArray.Sort();
      }

    }
  }
}
