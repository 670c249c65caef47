/*
 * Builds printable chits from order data and sends them to a printer as bytes through
 * superTx.Transmit. The touch handler collects the orders shown in the current mode's panels and
 * passes each selected one to Function_PrintOrderChit. That method filters by order status and
 * conditional-printing text, then splits the order into item ranges: the whole order, runs per
 * client, or a main item with its modifiers. Each range becomes an indexEntryStruct for
 * Function_PrintChit, which checks the print triggers and printer settings, then writes time
 * stats, header, items, remarks, totals and delivery details, ending with the cut string. All
 * methods share state in CVM.Orders, CVM.Options and CurrentMode.
 */
namespace TORNEREL
{
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

using TTLVProtocol;

public partial class MainForm2 : System.Windows.Forms.Form
{
        /// <summary>
        /// Prints a chit for every selected order on screen and clears its selection. Complete,
        /// Finalized and Parked orders are printed, selected orders in other statuses are only
        /// deselected, and Recall entries are deselected without printing.
        /// </summary>
        private void Function_PrintOrderChit_Touch()
        {
            int ordpos = -1;
            // Records order positions already seen, so an order spread over several panels is
            // handled once; the first panel entry for each order is the one kept.
            List<int> ordpositions = new List<int>();
            // Keeps the matching index entry for each unique order so its Type can be checked in
            // the second loop.
            List<indexEntryStruct> uniquepositions = new List<indexEntryStruct>();

            for (int a = 0; a < CurrentMode.NumberOfPanels; a++)
            {
                ordpos = CurrentMode.CurrentIndex.Entry[a].OrderPos;
                // Entries with OrderPos below 0 are skipped, since they cannot index CVM.Orders.
                if (ordpos > -1)
                    if (!ordpositions.Contains(ordpos))
                    {
                        ordpositions.Add(ordpos);
                        uniquepositions.Add(CurrentMode.CurrentIndex.Entry[a]);
                    }
            }

            bool foundone = false;
            for (int a = 0; a < uniquepositions.Count; a++)
            {
                ordpos = uniquepositions[a].OrderPos;
                switch (uniquepositions[a].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        if (CVM.Orders[ordpos].OrderSelected)
                        {
                            switch (CVM.Orders[ordpos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    foundone = true;
                                    // itemCookStatus.Empty makes Function_PrintChit's trigger
                                    // checks pass (printer settings can still block the chit), and
                                    // IndexBy.Order makes it read the Item arrays rather than the
                                    // RawItem arrays.
                                    Function_PrintOrderChit(ordpos, IndexBy.Order, itemCookStatus.Empty);
                                    break;
                            }

                            // Deselection happens for every selected order, including one whose
                            // status did not allow printing.
                            CVM.Orders[ordpos].OrderSelected = false;
                        }
                        break;
                    // Recall entries count as found, so the screen is redrawn, but nothing is
                    // printed for them.
                    case OrderType.Recall:
                        foundone = true;
                        CVM.Orders[ordpos].OrderSelected = false;
                        break;
                }
            }

            // The screen is redrawn only when something printed or a Recall entry was cleared;
            // deselecting an order in another status does not trigger a redraw.
            if (foundone)
                if (CurrentMode != null)
                    CurrentMode.DrawScreen(this);
        }

        /// <summary>
        /// Builds one or more chits for a single order, depending on its status and the
        /// conditional, per-guest and per-item options. Orders in any status other than the five
        /// listed are silently skipped.
        /// </summary>
        private void Function_PrintOrderChit(int ordpos, IndexBy TypeOrderOrItem, itemCookStatus TypeBumpOrFire)
        {
            switch(CVM.Orders[ordpos].OrderStatus)
            {
                case ordStatus.Complete:
                case ordStatus.Finalized:
                case ordStatus.Bumped:
                case ordStatus.BumpedParked:
                case ordStatus.Parked:
                    // idx covers the whole order starting at item 0, independent of how the order
                    // is split across panels.
                    indexEntryStruct idx = new indexEntryStruct();
                    idx.OrderPos = ordpos;
                    idx.StartItem = 0;
                    // With ShowCompletedLine the range also includes the element at index
                    // ItemCount, e.g. ItemCount 5 gives items 0..5 instead of 0..4.
                    if (CVM.Options.ShowCompletedLine)
                    {
                        idx.EndItem = CVM.Orders[ordpos].ItemCount;
                    }
                    else
                    {
                        idx.EndItem = CVM.Orders[ordpos].ItemCount - 1;
                    }
                    idx.Continued = false;
                    idx.Type = OrderType.Normal;
                        bool checkvalue = true;
                        // check conditional printing
                        if (CVM.Options.ConditionalPrinting)
                        {
                            string cond_text = CVM.Options.ConditionalPrintingText;
                            // The order passes when its trimmed revenue name or mode name occurs
                            // anywhere in the conditional text as a substring; a blank name trims
                            // to "" and so always matches.
                            if (!cond_text.Contains(CVM.Orders[ordpos].RevenueName.Trim()) & !cond_text.Contains(CVM.Orders[ordpos].ModeName.Trim()))
                            {
                                checkvalue = false;
                                // Failing the name test, the order still prints if any item text
                                // in the range equals the whole conditional text after trimming;
                                // e.g. text "BAR" lets an item "BAR " through but not "BAR MIX".
                                if (CVM.Options.ConditionalPrintingText.Trim() != "")
                                {
                                    for (int a = idx.StartItem; a <= idx.EndItem; a++)
                                    {
                                        if (CVM.Orders[ordpos].ItemText[a].Trim() == CVM.Options.ConditionalPrintingText.Trim())
                                        {
                                            checkvalue = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    // checkvalue stays true whenever conditional printing is off.
                    if (checkvalue)
                    {
                    // Three layouts follow: one chit for the whole range, one per client run, or
                    // one per main-item group. PrintChitForEachItem takes precedence over
                    // PrintChitForEachClient.
                    if (!CVM.Options.PrintChitForEachItem)
                    {
                        if (!CVM.Options.PrintChitForEachClient)
                        {
                            Function_PrintChit(idx, TypeOrderOrItem, TypeBumpOrFire);
                        }
                        else
                        {
                            // separate chits for each client
                            indexEntryStruct idx2 = new indexEntryStruct();
                            idx2.OrderPos = ordpos;
                            idx2.StartItem = 0;
                            idx2.EndItem = 0;
                            idx2.Continued = false;
                            idx2.Type = OrderType.Normal;
                            // Items are grouped into runs of consecutive equal client numbers, so
                            // a client whose items are not adjacent gets more than one chit. With
                            // ItemCount 3 and clients 1,1,2 at indices 0..2: a=2 prints 0..1, then
                            // a=3 reaches ItemCount and prints 2..2.
                            int current = CVM.Orders[ordpos].ItemClientNumber[0];
                            for (int a = 1; a <= CVM.Orders[ordpos].ItemCount; a++)
                            {
                                // Reaching a == ItemCount flushes the last run. The range then
                                // started at ItemCount is dropped when the loop ends, so that
                                // element is only read, never printed.
                                if (CVM.Orders[ordpos].ItemClientNumber[a] != current || a == CVM.Orders[ordpos].ItemCount)
                                {
                                    // different client found, print each of the items collected so far
                                    Function_PrintChit(idx2, TypeOrderOrItem, TypeBumpOrFire);
                                    idx2.StartItem = a;
                                    idx2.EndItem = a;
                                    current = CVM.Orders[ordpos].ItemClientNumber[a];
                                }
                                else
                                {
                                    idx2.EndItem = a;
                                }
                            }
                        }
                    }
                    else
                    {
                        indexEntryStruct idx2 = new indexEntryStruct();
                        idx2.OrderPos = ordpos;
                        idx2.StartItem = 0;
                        idx2.EndItem = 0;
                        idx2.Continued = false;
                        idx2.Type = OrderType.Normal;
                        // Groups each Main or Bump item with the Modifier and Combo items after
                        // it; a group is printed only when the next Main or Bump is met. With
                        // types Main,Mod,Main,Mod,Bump at 0..4 and ItemCount 4: a=2 prints 0..1,
                        // a=4 prints 2..3, and the group 4..4 is left unprinted when the loop
                        // ends.
                        if (!Custom.NorveNor)
                        {
                            for (int a = 1; a <= CVM.Orders[ordpos].ItemCount; a++)
                            {
                                if (CVM.Orders[ordpos].ItemType[a] == itemType.Main || CVM.Orders[ordpos].ItemType[a] == itemType.Bump)
                                {
                                    Function_PrintChit(idx2, TypeOrderOrItem, TypeBumpOrFire);
                                    idx2.StartItem = a;
                                    idx2.EndItem = a;
                                }

                                // Items of other types neither extend nor close a group by
                                // themselves, but a later Modifier or Combo stretches the range
                                // over them.
                                if (CVM.Orders[ordpos].ItemType[a] == itemType.Modifier || CVM.Orders[ordpos].ItemType[a] == itemType.Combo)
                                {
                                    idx2.EndItem = a;
                                }
                            }
                        }
                        else
                        {
                            // The NorveNor layout works on the RawItem arrays. Each Main and the
                            // Modifiers and Combos after it print as one chit, repeated once per
                            // unit of the Main's quantity. For raw types
                            // Main("002"),Mod,Main("001"),Bump with RawItemCount 3: range 0..1
                            // prints twice, 2..2 prints once, and a=3 is not Main, so the loop
                            // steps past it.
                            int qtyOfIH = 0;
                            int a = 0;
                            while (a <= CVM.Orders[ordpos].RawItemCount)
                            {
                                switch (CVM.Orders[ordpos].RawItemType[a])
                                {
                                    case itemType.Main:
                                        idx2.StartItem = a;
                                        idx2.EndItem = a;
                                        try
                                        {
                                            // A quantity that cannot be converted counts as one
                                            // copy. A zero or negative quantity gives no copies,
                                            // because the print loop below does not run.
                                            qtyOfIH = System.Convert.ToInt32(CVM.Orders[ordpos].RawItemQty[a]);
                                        }
                                        catch
                                        {
                                            qtyOfIH = 1;
                                        }
                                        for (int b = a + 1; b <= CVM.Orders[ordpos].RawItemCount; b++)
                                        {
                                            bool bNextMainFound = false;
                                            switch (CVM.Orders[ordpos].RawItemType[b])
                                            {
                                                case itemType.Combo:
                                                case itemType.Modifier:
                                                    idx2.EndItem = b;
                                                    break;
                                                case itemType.Main:
                                                case itemType.Bump:
                                                    // IndexBy.Item is forced here so Function_PrintChit
                                                    // reads the RawItem arrays that these indices refer
                                                    // to.
                                                    for (int q = qtyOfIH; q > 0; q--)
                                                    {
                                                        Function_PrintChit(idx2, IndexBy.Item, TypeBumpOrFire);
                                                    }
                                                    // Setting a to the closing Main or Bump makes the
                                                    // outer loop examine that item next, with no
                                                    // increment.
                                                    a = b;
                                                    bNextMainFound = true;
                                                    break;
                                            }
                                            // A group is printed only when a later Main or Bump
                                            // closes it. A Main followed only by Modifiers and
                                            // Combos up to the end is never printed.
                                            if (bNextMainFound) break;
                                        }
                                        // a still equals StartItem only when no closing item was
                                        // found. Advancing it here stops the while loop from
                                        // repeating the same index.
                                        if (a == idx2.StartItem) a++;
                                        continue;
                                }
                                a++;
                            }
                        }

                    }
                    }
                    break;
            }
        }

        /// <summary>
        /// Pass-through that prints one chit for an item range the caller has already built.
        /// </summary>
        private void Function_PrintItemChit(indexEntryStruct idx, IndexBy TypeOrderOrItem, itemCookStatus TypeBumpOrFire)
        {
            Function_PrintChit(idx, TypeOrderOrItem, TypeBumpOrFire);
        }


        /// <summary>
        /// Lays out one chit for items idx.StartItem..idx.EndItem of order idx.OrderPos and
        /// transmits it. IndexBy.Order makes the item lines read the Item arrays; any other value
        /// reads the RawItem arrays. TypeBumpOrFire selects the trigger, the heading and the
        /// timestamps.
        /// </summary>
        private void Function_PrintChit(indexEntryStruct idx, IndexBy TypeOrderOrItem, itemCookStatus TypeBumpOrFire)
        {
            // *******************
            // make sure we want to print a chit
            // *******************
            bool proceed = false;
            // Any one trigger is enough: a bump or fire with its option on, a bump for an order
            // flagged PrintOnOrderReceived, a print command active in the current mode, or
            // itemCookStatus.Empty as the touch handler passes.
            if (TypeBumpOrFire == itemCookStatus.Bumped && CVM.Options.PrintChitOnBump)
            {
                proceed = true;
            }
            else if (TypeBumpOrFire == itemCookStatus.Fired && CVM.Options.PrintChitOnFire)
            {
                proceed = true;
            }
            else if (TypeBumpOrFire == itemCookStatus.Bumped && CVM.Orders[idx.OrderPos].PrintOnOrderReceived)
            {
                proceed = true;
            }
            else if (CurrentMode.PrintAndBumpSelectedOrder || CurrentMode.PrintSelectedOrder)
            {
                proceed = true;
            }
            else if (TypeBumpOrFire == itemCookStatus.Empty)
            {
                proceed = true;
            }

            // These printer checks run after the triggers and override them.
            if (CVM.Options.PrinterInterface == printerInterfaces.Network && CVM.Options.NetworkPrinter_IP == "0.0.0.0")
            {
                proceed = false;
            }
            if (CVM.Options.PrinterInterface == printerInterfaces.USB)
            {
                if (CVM.Options.NetworkPrinter_IP == "0.0.0.0" || CVM.Options.NetworkPrinter_Port == 9100)
                {
                    proceed = false;
                }
            }
            // Interface values other than None, Network and USB pass these checks, but the code
            // below transmits nothing for them.
            if (CVM.Options.PrinterInterface == printerInterfaces.None)
            {
                proceed = false;
            }

            if (proceed)
            {
                StringBuilder strPvt = new StringBuilder();
                // time stats

                if (CVM.Options.ShowTimeStatsOnChits)
                {
                    // Both values start as now; each branch below overwrites them, and now
                    // survives only as the fallback for a reversed span.
                    DateTime dateStart = DateTime.Now;
                    DateTime dateEnd = DateTime.Now;

                    // A fired item measures from the order's start (or its completion, when
                    // StartTimeAtFirstItem is off) to that item's start. Other item chits measure
                    // the first item's own start-to-bump time. Order chits measure from order
                    // start or completion to the order's bump time.
                    switch (TypeBumpOrFire)
                    {
                        case itemCookStatus.Fired:
                            switch (TypeOrderOrItem)
                            {
                                case IndexBy.Item:
                                    if (CVM.Options.StartTimeAtFirstItem)
                                    {
                                        dateStart = CVM.Orders[idx.OrderPos].LocalTimeStarted;
                                    }
                                    else
                                    {
                                        dateStart = CVM.Orders[idx.OrderPos].LocalTimeCompleted;
                                    }
                                    dateEnd = CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem];
                                    break;
                                default:
                                    if (CVM.Options.StartTimeAtFirstItem)
                                    {
                                        dateStart = CVM.Orders[idx.OrderPos].LocalTimeStarted;
                                    }
                                    else
                                    {
                                        dateStart = CVM.Orders[idx.OrderPos].LocalTimeCompleted;
                                    }
                                    dateEnd = CVM.Orders[idx.OrderPos].LocalTimeBumped;
                                    break;
                            }
                            break;
                        default:
                            switch (TypeOrderOrItem)
                            {
                                case IndexBy.Item:
                                    dateStart = CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem];
                                    dateEnd = CVM.Orders[idx.OrderPos].RawItemBumpTime[idx.StartItem];
                                    break;
                                default:
                                    if (CVM.Options.StartTimeAtFirstItem)
                                    {
                                        dateStart = CVM.Orders[idx.OrderPos].LocalTimeStarted;
                                    }
                                    else
                                    {
                                        dateStart = CVM.Orders[idx.OrderPos].LocalTimeCompleted;
                                    }
                                    dateEnd = CVM.Orders[idx.OrderPos].LocalTimeBumped;
                                    break;
                            }
                            break;
                    }

                    // A reversed span is replaced by the current time, so the elapsed value is not
                    // negative.
                    if (dateEnd < dateStart)
                    {
                        dateEnd = DateTime.Now;
                    }

                    strPvt.Append(CVM.Options.NetworkPrinter_SingleWide_GetCharString);
                    strPvt.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                    // Captions are fitted to exactly 9 characters, padded or cut, so the times
                    // line up: "Started" becomes "Started  " and "Elapsed time" becomes "Elapsed
                    // t".
                    string temp = CVM.Options.Caption_Chit_Started.PadRight(9, ' ').Substring(0, 9);
                    // The format hh:mm:ss tt gives 12-hour time with the culture's AM/PM
                    // designator.
                    strPvt.Append(temp + " " + dateStart.ToString("hh:mm:ss tt") + "\r\n");
                    temp = CVM.Options.Caption_Chit_Bumped.PadRight(9, ' ').Substring(0, 9);
                    strPvt.Append(temp + " " + dateEnd.ToString("hh:mm:ss tt") + "\r\n");
                    TimeSpan tsResults = dateEnd.Subtract(dateStart);
                    temp = CVM.Options.Caption_Chit_Elapsed.PadRight(9, ' ').Substring(0, 9);
                    // Only Hours, Minutes and Seconds are shown, so whole days drop out: a span of
                    // 1 day 2:03:04 prints as 02:03:04.
                    strPvt.Append(temp + " " + string.Format("{0:00}:{1:00}:{2:00}", tsResults.Hours, tsResults.Minutes, tsResults.Seconds)+ "\r\n");
                    strPvt.Append("\r\n");
                }

                // Header lines print double-wide with red off; the item list switches back to
                // single-wide further down.
                strPvt.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                strPvt.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);

                // Order chits and item chits get separate captions for bumped and fired; any other
                // status prints Caption_Order for both.
                if (CVM.Options.PrintOrderStatus)
                {
                    if (TypeOrderOrItem == IndexBy.Order)
                    {
                        if (TypeBumpOrFire == itemCookStatus.Bumped)
                        {
                            strPvt.Append(CVM.Options.Caption_Chit_CompletedOrder);
                        }
                        else if (TypeBumpOrFire == itemCookStatus.Fired)
                        {
                            strPvt.Append(CVM.Options.Caption_Chit_FiredOrder);
                        }
                        else
                        {
                            strPvt.Append(CVM.Options.Caption_Order);
                        }
                    }
                    else
                    {
                        if (TypeBumpOrFire == itemCookStatus.Bumped)
                        {
                            strPvt.Append(CVM.Options.Caption_Chit_CompletedItem);
                        }
                        else if (TypeBumpOrFire == itemCookStatus.Fired)
                        {
                            strPvt.Append(CVM.Options.Caption_Chit_FiredItem);
                        }
                        else
                        {
                            strPvt.Append(CVM.Options.Caption_Order);
                        }
                    }
                    strPvt.Append("\r\n");
                }

                if (CVM.Options.PrintChitForEachClient)
                {
                    // Shows the client of the first item in the range, read from ItemClientNumber
                    // even for item chits. Per-client grouping makes every item in a range share
                    // that client.
                    strPvt.Append(CVM.Options.Caption_Customer + " " + CVM.Orders[idx.OrderPos].ItemClientNumber[idx.StartItem].ToString());
                    strPvt.Append("\r\n");
                }
                strPvt.Append("\r\n");

                // The customer name can appear both here and in the delivery block if both options
                // are on.
                if (CVM.Options.PrintCustomerName)
                {
                    if (CVM.Orders[idx.OrderPos].Customer_Name.Trim().Length > 0)
                    {
                        strPvt.Append("  " + CVM.Orders[idx.OrderPos].Customer_Name.Trim());
                        strPvt.Append("\r\n");
                    }
                }

                // order number
                string strOrderNumber = CVM.Orders[idx.OrderPos].GetDisplayableOrderNumber;
                // Keeps only the rightmost DigitsOfOrderNumber characters, e.g. "123456" with 4
                // digits prints "3456".
                if (strOrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                {
                    strOrderNumber = strOrderNumber.Substring(strOrderNumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                }
                strPvt.Append("  " + CVM.Options.Caption_NumberSymbol + strOrderNumber);
                strPvt.Append("\r\n");

                strPvt.Append("\r\n");

                // addLB adds a separating blank line only if at least one of the following info
                // lines was written.
                bool addLB = false;

                if (CVM.Orders[idx.OrderPos].BreakIn)
                {
                    addLB = true;
                    strPvt.Append("  " + CVM.Options.Caption_BreakIn);
                    strPvt.Append("\r\n");
                }

                if (CVM.Options.PrintServerName)
                {
                    addLB = true;
                    strPvt.Append("  " + CVM.Orders[idx.OrderPos].ServerName);
                    strPvt.Append("\r\n");
                }

                if (CVM.Options.PrintRevenueName)
                {
                    addLB = true;
                    strPvt.Append("  " + CVM.Orders[idx.OrderPos].RevenueName);
                    strPvt.Append("\r\n");
                }

                if (CVM.Options.PrintModeName)
                {
                    addLB = true;
                    strPvt.Append("  " + CVM.Orders[idx.OrderPos].ModeName);
                    strPvt.Append("\r\n");
                }

                // Remarks print here in the header only when PrintRemarkAtBottom is off; otherwise
                // they are written after the items.
                if (CVM.Options.PrintRemark)
                {
                    if (!CVM.Options.PrintRemarkAtBottom)
                    {
                        if (CVM.Orders[idx.OrderPos].Remark1 != "")
                        {
                            addLB = true;
                            strPvt.Append("  " + CVM.Orders[idx.OrderPos].Remark1.Trim());
                            strPvt.Append("\r\n");
                        }
                        if (CVM.Orders[idx.OrderPos].Remark2 != "")
                        {
                            addLB = true;
                            strPvt.Append("  " + CVM.Orders[idx.OrderPos].Remark2.Trim());
                            strPvt.Append("\r\n");
                        }
                        if (CVM.Orders[idx.OrderPos].Remark3 != "")
                        {
                            addLB = true;
                            strPvt.Append("  " + CVM.Orders[idx.OrderPos].Remark3.Trim());
                            strPvt.Append("\r\n");
                        }
                    }
                }

                if (addLB) strPvt.Append("\r\n");

                bool showCourseLabels = false;
                int lastCourseLabel = 0;
                bool suppressCourseLabels = false;
                // Course handling applies only to order chits with item timing on.
                // showCourseLabels prints course heading lines, while suppressCourseLabels instead
                // hides Modifier lines whose text contains the course caption. When both timing
                // options are equal, neither happens.
                if (CVM.Options.UseItemTiming)
                {
                    if (TypeOrderOrItem == IndexBy.Order)
                    {
                        if (!CVM.Options.Timing_ShowCourseNumber)
                        {
                            if (CVM.Options.Timing_PrintCourseNumber)
                            {
                                showCourseLabels = true;
                            }
                        }
                        else
                        {
                            if (!CVM.Options.Timing_PrintCourseNumber)
                            {
                                suppressCourseLabels = true;
                            }
                        }
                    }
                }

                // Single-wide is set once before the loop; course labels reissue it, and each item
                // line then only toggles red.
                strPvt.Append(CVM.Options.NetworkPrinter_SingleWide_GetCharString);

                for (int a = idx.StartItem; a <= idx.EndItem; a++)
                {
                    if (showCourseLabels)
                    {
                        int thisCourse = CVM.Orders[idx.OrderPos].ItemCourseNumber[a];
                        // A label is printed only when the course number rises above the last
                        // labeled one, starting from 0. Courses 1,1,2,1,3 give labels for 1, 2 and
                        // 3, and items of course 0 get none.
                        if (thisCourse > lastCourseLabel)
                        {
                            strPvt.Append(CVM.Options.NetworkPrinter_SingleWide_GetCharString);
                            strPvt.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                            strPvt.Append("    ");
                            strPvt.Append(CVM.Options.Caption_Utility_Timing_Course + thisCourse.ToString() + " ***");
                            strPvt.Append("\r\n");
                            lastCourseLabel = thisCourse;
                        }
                    }

                    if (suppressCourseLabels)
                    {
                        itemType tempType = CVM.Orders[idx.OrderPos].ItemType[a];
                        switch (tempType)
                        {
                            case itemType.Modifier:
                                // Case-insensitive substring match against
                                // Caption_Utility_Timing_Course.
                                if (CVM.Orders[idx.OrderPos].ItemText[a].ToUpper().Contains(CVM.Options.Caption_Utility_Timing_Course.ToUpper()))
                                {
                                    // suppress this modifier
                                    continue;
                                }
                                break;
                        }
                    }

                    // These defaults are overwritten from one of the two array sets below.
                    itemType expectedType = itemType.Main;
                    string expectedQty = "1";
                    itemSign expectedSign = itemSign.Positive;
                    string expectedItemText = "";
                    string expectedItemTextAlt = "";
                    bool expectedIsBuildItem = false;

                    if (TypeOrderOrItem == IndexBy.Order)
                    {
                        expectedType = CVM.Orders[idx.OrderPos].ItemType[a];
                        expectedQty = CVM.Orders[idx.OrderPos].ItemQty[a];
                        // "000" is special-cased because TrimStart('0') would leave an empty
                        // string. Otherwise leading zeros are removed, e.g. "012" becomes "12".
                        if (expectedQty == "000")
                        {
                            expectedQty = "0";
                        }
                        else
                        {
                            expectedQty = CVM.Orders[idx.OrderPos].ItemQty[a].TrimStart('0');
                        }

                        expectedSign = CVM.Orders[idx.OrderPos].ItemSign[a];
                        expectedItemText = CVM.Orders[idx.OrderPos].ItemText[a];
                        expectedItemTextAlt = CVM.Orders[idx.OrderPos].ItemTextAlt[a];
                        expectedIsBuildItem = CVM.Orders[idx.OrderPos].IsBuildItem[a];
                    }
                    else
                    {
                        expectedType = CVM.Orders[idx.OrderPos].RawItemType[a];
                        // Raw quantities are trimmed without that special case, so "000" becomes
                        // empty and the parse check below turns it into "1".
                        expectedQty = CVM.Orders[idx.OrderPos].RawItemQty[a].TrimStart('0');
                        expectedSign = CVM.Orders[idx.OrderPos].RawItemSign[a];

                        expectedItemText = CVM.Orders[idx.OrderPos].RawItemText[a];
                        expectedItemTextAlt = CVM.Orders[idx.OrderPos].RawItemTextAlt[a];
                        expectedIsBuildItem = CVM.Orders[idx.OrderPos].RawItemIsBuildItem[a];
                    }

                    // In the NorveNor per-item layout each Main is already printed once per unit
                    // of its quantity, so every copy shows a quantity of 1.
                    if (Custom.NorveNor & CVM.Options.PrintChitForEachItem & expectedType == itemType.Main)
                    {
                        expectedQty = "1";
                    }


                    // For Generic001 POS data, build items are skipped unless ShowBuildItems is
                    // on; with NorveNor they are skipped in both cases.
                    if (CVM.PosType == posType.Generic001)
                    {
                        if (!CVM.Options.ShowBuildItems)
                        {
                            if (expectedIsBuildItem)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (Custom.NorveNor)
                                if (expectedIsBuildItem != false)
                                    continue;
                        }
                    }

                    // Modifiers print in red; every other item type explicitly turns red off.
                    if (expectedType == itemType.Modifier)
                    {
                        strPvt.Append(CVM.Options.NetworkPrinter_RedOn_GetCharString);
                    }
                    else
                    {
                        strPvt.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                    }


                    try
                    {
                        // Any quantity that does not parse as an int prints as 1.
                        int.Parse(expectedQty);
                    }
                    catch
                    {
                        expectedQty = "1";
                    }

                    // Quantities are right-aligned in a 3-character column followed by a space.
                    // Modifiers hide a quantity below 2 unless ShowModQtyOf1 is on: "1" gives
                    // three spaces and "2" gives "  2". Longer values such as "1234" are not cut.
                    if (expectedType == itemType.Modifier)
                    {
                        if (CVM.Options.ShowModQtyOf1)
                        {
                            expectedQty = expectedQty.PadLeft(3, ' ');
                        }
                        else
                        {
                            if (int.Parse(expectedQty) < 2)
                            {
                                expectedQty = "".PadLeft(3, ' ');
                            }
                            else
                            {
                                expectedQty = expectedQty.PadLeft(3, ' ');
                            }
                        }
                    }
                    else
                    {
                        // Other items get a minus sign when their sign is not positive, and a zero
                        // is blanked: a negative "3" gives " -3", and "0" gives three spaces.
                        if (!(expectedSign == itemSign.Positive)) expectedQty = "-" + expectedQty;
                        expectedQty = expectedQty.PadLeft(3, ' ');
                        if (expectedQty == "  0")
                        {
                            expectedQty = "   ";
                        }
                    }
                    strPvt.Append(expectedQty + " ");

                    if (CVM.Options.PrintClientSeatNumber)
                    {
                        // Seat numbers go on items other than Modifier and Bump whose client
                        // number is above 0. They are appended in parentheses to both the normal
                        // and the alternate text, so ShowAltText can pick either. The check reads
                        // ItemClientNumber at index a even for item chits.
                        if (!(expectedType == itemType.Modifier) & !(expectedType == itemType.Bump))
                            if (CVM.Orders[idx.OrderPos].ItemClientNumber[a] > 0)     // 0 is no client number
                            {
                                string strClient = CVM.Orders[idx.OrderPos].GetClientsForConsolidatedFormattedItem(a);

                                expectedItemText = expectedItemText.Trim() + " (" + strClient + ")";
                                expectedItemTextAlt = expectedItemTextAlt.Trim() + " (" + strClient + ")";
                            }
                    }

                    string strTemp = "";
                    // ShowAltText switches the whole item line to the alternate text.
                    if (!CVM.Options.ShowAltText)
                    {
                        strTemp = expectedItemText.Trim();
                    }
                    else
                    {
                        strTemp = expectedItemTextAlt.Trim();
                    }
                    strPvt.Append(strTemp);
                    strPvt.Append("\r\n");
                }

                if (CVM.Options.PrintRemark)
                {
                    // At the bottom, the blank line and the double-wide, red-off codes are written
                    // only with Remark1. If Remark1 is empty, Remark2 and Remark3 print in
                    // whatever mode the last item line left.
                    if (CVM.Options.PrintRemarkAtBottom)
                    {
                        if (CVM.Orders[idx.OrderPos].Remark1 != "")
                        {
                            strPvt.Append("\r\n");
                            strPvt.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                            strPvt.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                            strPvt.Append("  " + CVM.Orders[idx.OrderPos].Remark1.Trim());
                            strPvt.Append("\r\n");
                        }
                        if (CVM.Orders[idx.OrderPos].Remark2 != "")
                        {
                            strPvt.Append("  " + CVM.Orders[idx.OrderPos].Remark2.Trim());
                            strPvt.Append("\r\n");
                        }
                        if (CVM.Orders[idx.OrderPos].Remark3 != "")
                        {
                            strPvt.Append("  " + CVM.Orders[idx.OrderPos].Remark3.Trim());
                            strPvt.Append("\r\n");
                        }
                    }
                }

                if (CVM.Options.PrintAmount)
                {
                    strPvt.Append("\r\n");
                    strPvt.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                    strPvt.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                    string strTemp;
                    try
                    {
                        // OrderAmount is a string in hundredths: "1250" becomes "12.50". A value
                        // that does not convert prints "0.00".
                        strTemp = (System.Convert.ToDouble(CVM.Orders[idx.OrderPos].OrderAmount) * .01).ToString("0.00");
                        if (CVM.Orders[idx.OrderPos].OrderAmount.StartsWith("-")) strTemp = "-" + strTemp;
                    }
                    catch
                    {
                        strTemp = "0.00";
                    }

                    strPvt.Append(CVM.Options.Caption_Chit_Total + " " + CVM.Options.Caption_DollarSymbol + strTemp);
                    strPvt.Append("\r\n");
                }

                // The paid line appears only if the option is on and the order is marked Paid.
                if (CVM.Options.PrintPaid)
                {
                    if (CVM.Orders[idx.OrderPos].Paid)
                    {
                        strPvt.Append("\r\n");
                        strPvt.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                        strPvt.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                        strPvt.Append(CVM.Options.Caption_Paid);
                        strPvt.Append("\r\n");
                    }
                }

                if (CVM.Options.PrintDeliveryInfo)
                {
                    strPvt.Append("\r\n");

                    // Date and time are concatenated and must form yyyyMMddHHmmss exactly: 8 date
                    // digits followed by 6 time digits. The result is shown again as yyyy/MM/dd
                    // with 12-hour time. A value that does not parse leaves the delivery line out
                    // with no message.
                    string strDateToShow = CVM.Orders[idx.OrderPos].Customer_Delivery_Date + CVM.Orders[idx.OrderPos].Customer_Delivery_Time;
                    if (strDateToShow != "")
                    {
                        try
                        {
                            // for date/time conversions
                            string CurrentCulture = System.Globalization.CultureInfo.CurrentCulture.Name;
                            DateTime driveThruTime = DateTime.ParseExact(strDateToShow, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                            strDateToShow = driveThruTime.ToString("yyyy/MM/dd   hh:mm tt");
                            strPvt.Append("  " + CVM.Options.Caption_DeliveryTime + ":  " + strDateToShow);
                            strPvt.Append("\r\n");
                        }
                        catch
                        {
                        }
                    }

                    if (CVM.Orders[idx.OrderPos].Customer_Name.Trim().Length > 0)
                    {
                        strPvt.Append("  " + CVM.Orders[idx.OrderPos].Customer_Name.Trim());
                        strPvt.Append("\r\n");
                    }
                    if (CVM.Orders[idx.OrderPos].Customer_Address.Trim().Length > 0)
                    {
                        strPvt.Append("  " + CVM.Orders[idx.OrderPos].Customer_Address.Trim());
                        strPvt.Append("\r\n");
                    }
                    // The state is printed only after a non-empty city, separated by a comma.
                    if (CVM.Orders[idx.OrderPos].Customer_City.Trim().Length > 0)
                    {
                        strPvt.Append("  " + CVM.Orders[idx.OrderPos].Customer_City.Trim());
                        if (CVM.Orders[idx.OrderPos].Customer_State.Trim().Length > 0)
                        {
                            strPvt.Append(", ");
                            strPvt.Append(CVM.Orders[idx.OrderPos].Customer_State.Trim());
                        }
                        strPvt.Append("\r\n");
                    }
                    // The phone number gets a blank line before it.
                    if (CVM.Orders[idx.OrderPos].Customer_Phone.Trim().Length > 0)
                    {
                        strPvt.Append("\r\n");
                        strPvt.Append("  " + CVM.Orders[idx.OrderPos].Customer_Phone.Trim());
                        strPvt.Append("\r\n");
                    }
                }

                // The cut string ends every chit, after all optional sections.
                strPvt.Append(CVM.Options.NetworkPrinter_Cut_GetCharString);

                if (CVM.Options.PrinterInterface == printerInterfaces.Network)
                {
                    // The text becomes bytes through Encoding.Default, whose code page depends on
                    // the runtime and system, so characters outside it may not print as written.
                    superTx.Transmit(CVM.Options.NetworkPrinter_IP, CVM.Options.NetworkPrinter_Port, "NetworkPrinter", System.Text.Encoding.Default.GetBytes(strPvt.ToString()));
                }

                if (CVM.Options.PrinterInterface == printerInterfaces.USB)
                {
                    // USB printing goes to device port CONSTANT.PORT_CVMDEVICE on
                    // NetworkPrinter_IP, with the serial port name built from the port field, e.g.
                    // port 3 gives "SerialPrinterCOM3".
                    superTx.Transmit(CVM.Options.NetworkPrinter_IP, CONSTANT.PORT_CVMDEVICE, "SerialPrinterCOM" + CVM.Options.NetworkPrinter_Port.ToString(), System.Text.Encoding.Default.GetBytes(strPvt.ToString()));
                }
            }
        }

}
}
