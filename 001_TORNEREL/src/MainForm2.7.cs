using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class MainForm2
    {
        /// <summary>
        /// Handles one order panel action: decides which single action applies (recipe, park or
        /// unpark, forward, print, fire, bump or unbump), then carries it out. The flags below
        /// collect that decision first, so no order state changes until the rules have run.
        /// </summary>
        void Function_BumpOrder(indexEntryStruct idx, enumBumpCommandList cmd)
        {
            // At most one of these normally ends up true, because each branch below returns from
            // the type switch once it has set its flag.
            bool bParkRequest = false;
            bool bUnParkRequest = false;
            bool bBumpOrder = false;
            bool bBumpParkedOrder = false;
            bool bUnbumpOrder = false;
            bool bFireOrder = false;
            bool bForwardOrder = false;
            bool bPrintOrder = false;

            // An OrderPos of -1 marks an empty panel. Nothing is done for it except clearing the
            // print selections at the end of the method.
            if (idx.OrderPos > -1)
            {
                //
                // WE ARE DEALING WITH PANELS PRESSED AT SPECIFIC LINE NUMBER
                //
                idx.StartItem = 0;
                // The whole order is covered, from item 0 up to RawItemCount, so panels that show
                // only part of the order still act on all of it.
                idx.EndItem = CVM.Orders[idx.OrderPos].RawItemCount;
                // One timestamp is taken here and used for the park, bump, item and expo-ready
                // times, so all of them match exactly.
                DateTime timeBumped = System.DateTime.Now;

                switch (idx.Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        // ForceBump cancels every pending selection and bumps straight away. The
                        // break leaves before the RawDataChanged check and before the confirm,
                        // fire and expo rules.
                        if (cmd == enumBumpCommandList.ForceBump)
                        {
                            CurrentMode.RecipeSelected = false;
                            CurrentMode.ParkSelected = false;
                            CurrentMode.ForwardSelected = false;
                            CurrentMode.PrintAndBumpSelectedOrder = false;
                            CurrentMode.PrintSelectedOrder = false;
                            bBumpOrder = true;
                            break;
                        }
                        else if (cmd != enumBumpCommandList.Normal)
                        {
                            CurrentMode.RecipeSelected = false;
                            CurrentMode.ParkSelected = false;
                            CurrentMode.ForwardSelected = false;
                            CurrentMode.PrintAndBumpSelectedOrder = false;
                            CurrentMode.PrintSelectedOrder = false;
                        }

                        // While the order's raw data is marked as changed, a Normal or touch
                        // command does nothing to it; the break leaves the type switch with no
                        // flag set.
                        if (CVM.Orders[idx.OrderPos].RawDataChanged == true) break;

                        // The branches below are tried in order, and the first pending selection
                        // wins. Each one is consumed by this touch, except print, which is cleared
                        // after the switch.
                        if (CurrentMode.RecipeSelected)
                        {
                            // Only Complete, Finalized or Parked orders qualify here. Any other
                            // status just consumes the recipe selection.
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    bBumpParkedOrder = true;
                                    break;
                                default:
                                    bBumpParkedOrder = false;
                                    break;
                            }
                            CurrentMode.RecipeSelected = false;
                        }
                        else if (CurrentMode.ParkSelected)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    // Park toggles. A Parked order is unparked and returned to
                                    // Finalized; a Complete or Finalized order is parked.
                                    if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Parked)
                                    {
                                        bParkRequest = false;
                                        bUnParkRequest = true;
                                    }
                                    else
                                    {
                                        bParkRequest = true;
                                        bUnParkRequest = false;
                                    }
                                    break;
                                default:
                                    bParkRequest = false;
                                    bUnParkRequest = false;
                                    break;
                            }
                            CurrentMode.ParkSelected = false;
                        }
                        else if (CurrentMode.ForwardSelected)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    bForwardOrder = true;
                                    break;
                                default:
                                    bForwardOrder = false;
                                    break;
                            }
                            CurrentMode.ForwardSelected = false;
                        }
                        else if (CurrentMode.PrintSelectedOrder)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    bPrintOrder = true;
                                    break;
                                default:
                                    bPrintOrder = false;
                                    break;
                            }
                        }
                        else
                        {
                            /////////////////////////////////////////////
                            // RULES BELOW - CONFIRM BUMP/PARK SETTINGS
                            /////////////////////////////////////////////
                            if (cmd == enumBumpCommandList.Normal)
                            {
                                // With ConfirmBump on, the first touch on an unselected order only
                                // highlights it, and the break at the end of this block leaves the
                                // type switch. A second touch on the now selected order goes on to
                                // the fire and bump rules.
                                if (CVM.Options.ConfirmBump == true)
                                {
                                    if (CVM.Orders[idx.OrderPos].OrderSelected == false)
                                    {
                                        switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                        {
                                            // A Started order is highlighted only when incomplete
                                            // bumps are allowed. Otherwise the touch is swallowed
                                            // and nothing is highlighted.
                                            case ordStatus.Started:
                                                if (CVM.Options.AllowBumpIncomplete)
                                                {
                                                    Function_HighlightOrder(idx);
                                                }
                                                break;
                                            case ordStatus.Cancelled:
                                            case ordStatus.Complete:
                                            case ordStatus.Finalized:
                                            case ordStatus.Parked:
                                                Function_HighlightOrder(idx);
                                                break;
                                        }
                                        break;
                                    }
                                }
                            }
                            /////////////////////////////////////////////
                            // !! END !! RULES BELOW - CONFIRM BUMP/PARK SETTINGS
                            /////////////////////////////////////////////

                            /////////////////////////////////////////////
                            if ((CVM.Options.Prod_EnableFire && cmd == enumBumpCommandList.Normal) ||
                                (CVM.Options.Prod_EnableFire && cmd == enumBumpCommandList.TouchFire))
                            {
                                //ok, you can fire an order...
                                if (CVM.Orders[idx.OrderPos].OrderCookStatus == ordCookStatus.NotFired)
                                {
                                    // Cancelled orders can't be fired, so they are bumped instead.
                                    // Parked orders set neither flag here, and the break at the
                                    // end of this block still leaves the type switch with nothing
                                    // to do.
                                    switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                    {
                                        case ordStatus.Started:
                                            if (CVM.Options.AllowBumpIncomplete)
                                                bFireOrder = true;
                                            break;
                                        case ordStatus.Complete:
                                        case ordStatus.Finalized:
                                            bFireOrder = true;
                                            break;
                                        case ordStatus.Cancelled:
                                            bBumpOrder = true;
                                            break;
                                    }
                                    if (bFireOrder)
                                    {
                                        //oh but wait how about expo mode 1, 2, and 3...
                                        //if fire enabled, on expo mode 1, 2 or 3, when they press fire, we
                                        //only fire the order IF all items are bumped...accordingly:
                                        if (CVM.Options.UseItemTiming == false)
                                        {
                                            switch (CVM.Options.Prod_Function)
                                            {
                                                case enumProdFunction.Expo_1:
                                                case enumProdFunction.MgrExpo_1:
                                                case enumProdFunction.Expo_2:
                                                case enumProdFunction.MgrExpo_2:
                                                case enumProdFunction.Expo_3:
                                                case enumProdFunction.MgrExpo_3:
                                                    if (CVM.Orders[idx.OrderPos].AllItemsBumped == false)
                                                        bFireOrder = false;

                                                    if (CVM.Options.AllowBumpIncomplete == true)
                                                        bFireOrder = true;
                                                    break;
                                            }
                                        }
                                    }
                                    // Every order that was not yet fired leaves the type switch
                                    // here, whether or not it ended up firing. Only orders that
                                    // were already fired fall through to the normal bump rules
                                    // below.
                                    break;
                                }
                                // The order was already fired, so it can't be fired again.
                                // Clearing the flag lets the same touch go on to bump the order
                                // instead.
                                bFireOrder = false;  //can only fire an order once, so kill it anyway
                            }
                            /////////////////////////////////////////////

                            /////////////////////////////////////////////
                            // If we got here, we aren't firing, and we aren't using confirm bump/park, we're
                            // just processing the order action normally
                            // IF A NORMAL BUMP! nothing fancy...just bump it please
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Started:
                                    if (CVM.Options.AllowBumpIncomplete)
                                        bBumpOrder = true;
                                    break;
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Cancelled:
                                    bBumpOrder = true;
                                    break;
                                case ordStatus.Parked:
                                    bBumpOrder = true;
                                    // Under ParkUnPark, touching a parked order does not bump it;
                                    // parked orders are meant to leave that state through the park
                                    // selection instead.
                                    if (CVM.Options.ParkFunction == ParkFunc.ParkUnPark)
                                    {
                                        bBumpOrder = false;
                                    }
                                    break;
                            }
                            //
                            //For certain Expo modes, ready order can come in before Expo presses Ready.  When this
                            //happens we set the order ready flag to true.  At that point, if the Expo presses ready
                            //the above will happen (ok that's fine, mark it as bumped), but there is no stopping the 
                            //head cook from pressing bump.  Here is major snag: alright, what are we going to do when
                            //the head cook tries to bump the order?
                            switch (CVM.Options.Prod_Function)
                            {
                                case enumProdFunction.Expo_1:
                                case enumProdFunction.MgrExpo_1:
                                case enumProdFunction.Expo_2:
                                case enumProdFunction.MgrExpo_2:
                                case enumProdFunction.Expo_3:
                                case enumProdFunction.MgrExpo_3:

                                    if (CVM.Orders[idx.OrderPos].AllItemsBumped == true)
                                        bBumpOrder = true;
                                    else
                                    {
                                        //here is where those two options come into play
                                        if (CVM.Options.AllowBumpIncomplete == true)
                                            bBumpOrder = true;
                                        else
                                            bBumpOrder = false;

                                        // A parked order is bumped even when its items are
                                        // incomplete and AllowBumpIncomplete is off.
                                        if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Parked)
                                            bBumpOrder = true;
                                    }

                                    break;
                            }
                        }
                        break;
                    case OrderType.Recall:
                        /////////////////////////////////////////////
                        // RULES BELOW - CONFIRM BUMP/PARK SETTINGS
                        /////////////////////////////////////////////
                        if (CVM.Options.ConfirmBump == true)
                        {
                            // Under ConfirmBump, the first touch on a recalled order only selects
                            // it. The unbump happens on the next touch.
                            if (CVM.Orders[idx.OrderPos].OrderSelected == false)
                            {
                                Function_HighlightOrder(idx);    // temporary at least since with recalled order selected will be red at bump
                                break;
                            }
                        }
                        // Recalled orders can only be unbumped, and only while AllowUnBump is on.
                        // Otherwise the touch has no effect.
                        if (CVM.Options.AllowUnBump)
                            bUnbumpOrder = true;
                        /////////////////////////////////////////////
                        // !! END !! RULES BELOW - CONFIRM BUMP/PARK SETTINGS
                        /////////////////////////////////////////////
                        break;
                    default:
                        break;
                }                            

                if (bBumpParkedOrder)
                {
                    Function_Recipe_SelectItem(idx.OrderPos);
                }
                if (bParkRequest)
                {
                    // The park time is recorded only when parking. Unparking leaves
                    // LocalTimeParked as it was.
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Parked;
                    CVM.Orders[idx.OrderPos].LocalTimeParked = timeBumped;
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderPark);
                    Function_SendGlobalPark(idx.OrderPos, "GlobalPark");
                }
                if (bUnParkRequest)
                {
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Finalized;
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderUnPark);
                    Function_SendGlobalPark(idx.OrderPos, "GlobalUnPark");
                }
                if (bForwardOrder)
                {
                    // Forwarding happens only if a destination is set (ForwardOnBump above 0). The
                    // order is then marked Invalid on this station, so it drops out of the local
                    // lists.
                    if (CVM.Options.ForwardOnBump > 0)
                    {
                        Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnBump);
                        CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Invalid;
                    }
                }
                if (bPrintOrder)
                {
                    Function_PrintOrderChit(idx.OrderPos, IndexBy.Order, itemCookStatus.Bumped);
                }
              
                // A parked or cancelled order keeps that information in its bumped status
                // (BumpedParked, BumpedCancelled), so it can still be told apart after the bump.
                if (bBumpOrder)
                {
                    //actually if the order was parked and the cook presses it, we should mark it parked still...or
                    //better yet we should bump it but keep the status in the park screen...yeah that's the best idea
                    if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Parked)
                        CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.BumpedParked;
                    else if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Cancelled)
                        CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.BumpedCancelled;
                    else
                        CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Bumped;

                    CVM.Orders[idx.OrderPos].LocalTimeBumped = timeBumped;
                    CVM.Orders[idx.OrderPos].OrderSelected = false;

                    // Only Bumped and BumpedParked orders count toward the average times.
                    // BumpedCancelled orders are left out of the timing figures.
                    switch (CVM.Orders[idx.OrderPos].OrderStatus)
                    {
                        case ordStatus.Bumped:
                        case ordStatus.BumpedParked:
                            DateTime startTime;
                            // Elapsed time runs either from when the first item started or from
                            // when the order completed, depending on StartTimeAtFirstItem.
                            if ((CVM.Options.StartTimeAtFirstItem == true))
                                startTime = CVM.Orders[idx.OrderPos].LocalTimeStarted;
                            else
                                startTime = CVM.Orders[idx.OrderPos].LocalTimeCompleted;
                            int targetTime = CVM.Options.TargetTime;                            
                            // In countdown mode the target is the order's longest item cook time
                            // converted from minutes to seconds, rounded. For example, 7.5 minutes
                            // gives a target of 450.
                            if (CVM.Options.Countdown == true)
                            {
                                targetTime = (int)Math.Round((CVM.Orders[idx.OrderPos].LongestItemCookTime * 60f), 0);
                            }

                            CVM.AverageOrderTimes.RecordElapsedTime(timeBumped.Subtract(startTime), targetTime);
                            CVM.AverageOrderTimes.RecordItemCountAndOrderTime(CVM.Orders[idx.OrderPos].MenuItemCount, timeBumped.Subtract(startTime).Ticks);
                            break;
                    }

                    // Every raw item is forced to Bumped with the shared timestamp, and its touch
                    // and selection flags are cleared, so no item stays pending after a
                    // whole-order bump.
                    int loopi = 0;
                    for (; loopi < CVM.Orders[idx.OrderPos].RawItemCount; loopi++)
                    {
                        CVM.Orders[idx.OrderPos].RawItemCookStatus[loopi] = itemCookStatus.Bumped;
                        CVM.Orders[idx.OrderPos].RawItemBumpTime[loopi] = timeBumped;
                        CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[loopi] = false;
                        CVM.Orders[idx.OrderPos].Raw_Item_Selected[loopi] = false;
                    }
                    CVM.Orders[idx.OrderPos].Expo_LocalTimeOrderReady = timeBumped;

                    // Other stations, timing listeners and outside systems are notified only after
                    // all the local state above is set, so they see the final status and times.
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderBump);
                    Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                    Function_Timing_SendItemFireBump(idx, "Timing_ItemBumped");
                    Function_Timing_SendOrderFiredBumpedToMgrExpos(idx.OrderPos, "Timing_OrderBumped");
                    Function_Timing_SendOrderFiredBumpedToCVMUtility(idx.OrderPos, "Timing_OrderBumped");
                    Function_SendOrderBumpedToCVMUtility(idx.OrderPos);
                    Function_SendOrderBumpedXMLTo3rdParty(idx.OrderPos);
                    Function_PrintOrderChit(idx.OrderPos, IndexBy.Order, itemCookStatus.Bumped);
                   
                    // When ParkFunction is ForwardOrder, forwarding is driven by the forward
                    // selection instead, so the order is not also forwarded on every bump.
                    if (CVM.Options.ParkFunction != ParkFunc.ForwardOrder)
                    {
                        Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnBump);                        
                    }

                    CVM.Stats.RecordBump(CVM.Orders[idx.OrderPos]);

                    // PagerNumber is a numeric string, and Convert.ToInt32 throws if it is not
                    // numeric. After a page it is reset to "000", which converts to 0, so a later
                    // bump of the same order does not page again.
                    int callNumberNum = Convert.ToInt32(CVM.Orders[idx.OrderPos].PagerNumber);
                    if (callNumberNum > 0)
                    {
                        Function_SendPage(CVM.Orders[idx.OrderPos].PagerNumber);
                        CVM.Orders[idx.OrderPos].PagerNumber = "000";
                    }
                    // The order list is saved only after the bump, statistics and paging are done,
                    // so the saved copy includes the reset pager number.
                    CVM.Orders.SerializeToDisk();
                }

                // Unbumping returns the order to Complete and not-fired, so it can be fired and
                // bumped again.
                if (bUnbumpOrder)
                {
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderUnBump);
                    Function_SendGlobalBump(idx.OrderPos, "GlobalUnBump");
                    //set order to completed and raw item to not completed
                    //start with order
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Complete;                    
                    CVM.Orders[idx.OrderPos].OrderSelected = false;
                    CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.NotFired;

                    //now deal with raw items
                    itemCookStatus iCS = itemCookStatus.NotFired;
                    // In the expo functions the items stay Bumped and the order goes back to Ready
                    // instead of NotFired. Every other function resets the items to NotFired.
                    switch (CVM.Options.Prod_Function)
                    {
                        case enumProdFunction.Expo_1:
                        case enumProdFunction.MgrExpo_1:
                        case enumProdFunction.Expo_2:
                        case enumProdFunction.MgrExpo_2:
                        case enumProdFunction.Expo_3:
                        case enumProdFunction.MgrExpo_3:
                            iCS = itemCookStatus.Bumped;
                            CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.Ready;
                            break;
                    }
                    for (int loopi = 0; loopi < CVM.Orders[idx.OrderPos].RawItemCount; loopi++)
                    {
                        CVM.Orders[idx.OrderPos].RawItemCookStatus[loopi] = iCS;
                    }
                    // The order is reformatted after its item statuses change, so the display
                    // matches the new statuses.
                    CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                    CVM.Orders.SerializeToDisk();
                }

                if (bFireOrder)
                {
                    CVM.Orders[idx.OrderPos].OrderSelected = false;
                    // This guards against firing twice. If the order was already fired, it is only
                    // deselected and saved; no notices, print or forward are sent.
                    if (CVM.Orders[idx.OrderPos].OrderCookStatus == ordCookStatus.NotFired)
                    {
                        CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.Fired;
                        Function_Timing_SendItemFireBump(idx, "Timing_ItemFired");
                        Function_Timing_SendOrderFiredBumpedToMgrExpos(idx.OrderPos, "Timing_OrderFired");
                        Function_Timing_SendOrderFiredBumpedToCVMUtility(idx.OrderPos, "Timing_OrderFired");

                        // These custom setups send an extra global bump when the order is fired,
                        // but only for the listed FunctionsAs codes. The single '|' evaluates both
                        // string comparisons, which gives the same result as '||' here.
                        if(Custom.Custom_Grecque == true)
                        {
                            if (CVM.Options.FunctionsAs == "01" | CVM.Options.FunctionsAs == "02")
                                Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                        }
                        if (Custom.Custom_POSCanada_MltDwn == true)
                        {
                            if (CVM.Options.FunctionsAs == "01" | CVM.Options.FunctionsAs == "03")
                                Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                        }                                                                               
                        // On dual cook lines, firing an order also sends a global bump to the
                        // other line.
                        if (CVM.Options.EnableDualCookLine == true)                                       
                            Function_SendGlobalBump(idx.OrderPos, "GlobalBump");                    

                        Function_PrintOrderChit(idx.OrderPos, IndexBy.Order, itemCookStatus.Fired);
                        Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnFire);
                    }
                    CVM.Orders.SerializeToDisk();
                }

                // Print selections are cleared for every handled command, including those that set
                // no flag, so a pending print never carries over to the next touch.
                CurrentMode.PrintAndBumpSelectedOrder = false;
                CurrentMode.PrintSelectedOrder = false;

                // Touch bump, unbump and fire commands skip the redraw here. Their callers act on
                // several orders and redraw once at the end.
                if (cmd != enumBumpCommandList.TouchBump && cmd != enumBumpCommandList.TouchUnBump && cmd != enumBumpCommandList.TouchFire)
                {
                    CurrentMode.DrawScreen(this);
                }

            }
            // Cleared again outside the check, so an empty panel (OrderPos -1) also cancels
            // pending print selections.
            CurrentMode.PrintAndBumpSelectedOrder = false;
            CurrentMode.PrintSelectedOrder = false;
        }
        
        /// <summary>
        /// Unbumps the selected recalled orders on screen. In Production mode this is done item by
        /// item; in other modes the whole order is unbumped.
        /// </summary>
        void Function_Restore_Touch()
        {
            int orderPos = -1;
            List<int> orders = new List<int>();
            List<indexEntryStruct> entryList = new List<indexEntryStruct>();

            // An order spread over several panels is handled only once. The first panel's entry is
            // the one kept.
            for (int panelPos = 0; panelPos < CurrentMode.NumberOfPanels; panelPos++)
            {
                orderPos = CurrentMode.CurrentIndex.Entry[panelPos].OrderPos;
                if (orderPos > -1)
                {
                    if (!orders.Contains(orderPos))
                    {
                        orders.Add(orderPos);
                        entryList.Add(CurrentMode.CurrentIndex.Entry[panelPos]);
                    }
                }
            }

            for (int n = 0; n < entryList.Count; n++)
            {
                orderPos = entryList[n].OrderPos;
                switch (entryList[n].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        break;
                    case OrderType.Recall:
                        if (CurrentMode.ID == ScreenMode.Production)
                        {
                            // Only the selection flag of the kept entry's StartItem is checked, so
                            // in Production this decides for the whole entry.
                            if (CVM.Orders[orderPos].Raw_Item_Selected[entryList[n].StartItem] == true)
                            {
                                // RecallCount is reset whenever an unbump happens.
                                CurrentMode.RecallCount = 0;
                                Function_BumpItem(entryList[n], enumBumpCommandList.TouchUnBump);
                                CVM.Orders[orderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                            }
                        }
                        else
                        {
                            if (CVM.Orders[orderPos].OrderSelected == true)
                            {
                                CurrentMode.RecallCount = 0;
                                Function_BumpOrder(entryList[n], enumBumpCommandList.TouchUnBump);
                                CVM.Orders[orderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Touch-bumps every order shown on screen. Selected orders are bumped whole; otherwise the
        /// selected main and combo items are bumped one at a time. The screen is redrawn once at
        /// the end, only if something changed.
        /// </summary>
        void Function_TouchBumpSelectedItemsAndOrders()
        {
            int orderPos = -1;
            List<int> orders = new List<int>();
            List<indexEntryStruct> entryList = new List<indexEntryStruct>();

            // An order spread over several panels is handled only once, using the first panel's
            // entry.
            for (int panelPos = 0; panelPos < CurrentMode.NumberOfPanels; panelPos++)
            {
                orderPos = CurrentMode.CurrentIndex.Entry[panelPos].OrderPos;
                if (orderPos > -1)
                {
                    if (!orders.Contains(orderPos))
                    {
                        orders.Add(orderPos);
                        entryList.Add(CurrentMode.CurrentIndex.Entry[panelPos]);
                    }
                }
            }

            bool bDrawScreen = false;
            // One timestamp for all raw item bump times set in this pass.
            DateTime timeTouchBumpRequest = DateTime.Now;

            for (int n = 0; n < entryList.Count; n++)
            {
                orderPos = entryList[n].OrderPos;
                switch (entryList[n].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        //if order is selected, then everything inside is bump....
                        if (CVM.Orders[orderPos].OrderSelected == true)
                        {
                            bDrawScreen = true;
                            Function_BumpOrder(entryList[n], enumBumpCommandList.TouchBump);                            
                            CVM.Orders[orderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                        }
                        else
                        {
                            // Bumping individual items needs EnableItemBump, except in Production
                            // mode, where it is always allowed.
                            if (CVM.Options.EnableItemBump || (CurrentMode.ID == ScreenMode.Production))
                            {
                                bool bUpdateOrderStatus = false;
                                for (int iCount = 0; iCount < CVM.Orders[orderPos].ItemCount; iCount++)
                                {
                                    if (CVM.Orders[orderPos].ItemSelected[iCount] == true)
                                    {
                                        // Only main and combo items can be touch-bumped. Selected
                                        // items of other types are ignored.
                                        switch (CVM.Orders[orderPos].ItemType[iCount])
                                        {
                                            case itemType.Main:
                                            case itemType.Combo:
                                                bDrawScreen = true;
                                                bUpdateOrderStatus = true;

                                                Function_Touch_BumpFire_ItemsWithinOrder(orderPos, iCount, itemCookStatus.Bumped);
                                                
                                                break;
                                        }
                                    }
                                }
                                // Once touch-bumping has covered every item, the whole order is
                                // bumped as well.
                                if (CVM.Orders[orderPos].AllItemsTouchBumped == true)
                                {
                                    //change the order status to bumped
                                    //change the raw items to bumped, but only if they are main items...otherwise they are empty

                                    for (int Loop = 0; Loop < CVM.Orders[orderPos].RawItemCount; Loop++)
                                    {
                                        // Only main and combo raw items get Bumped; all other raw
                                        // items are set to Empty.
                                        switch (CVM.Orders[orderPos].RawItemType[Loop])
                                        {
                                            case itemType.Main:
                                            case itemType.Combo:
                                                CVM.Orders[orderPos].RawItemCookStatus[Loop] = itemCookStatus.Bumped;
                                                break;
                                            default:
                                                CVM.Orders[orderPos].RawItemCookStatus[Loop] = itemCookStatus.Empty;
                                                break;
                                        }
                                        CVM.Orders[orderPos].RawItemBumpTime[Loop] = timeTouchBumpRequest;
                                        CVM.Orders[orderPos].Raw_Item_Bumped_By_Touch[Loop] = false;
                                        CVM.Orders[orderPos].Raw_Item_Selected[Loop] = false;
                                    }

                                    bDrawScreen = true;                                    
                                    // The order is reformatted before the whole-order bump, so the
                                    // bump acts on the updated item layout.
                                    CVM.Orders[orderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                    Function_BumpOrder(entryList[n], enumBumpCommandList.TouchBump);
                                }
                                else if (bUpdateOrderStatus)
                                {
                                    CVM.Orders[orderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);                                    
                                }
                            }
                            
                        }
                        break;
                    case OrderType.Recall:
                        // Touching bump on a recalled order only clears its selection. It is never
                        // bumped from here.
                        bDrawScreen = true;                        
                        CVM.Orders[orderPos].OrderSelected = false;
                        break;
                }
            }

            if (bDrawScreen == true)
            {
                CurrentMode.DrawScreen(this);
            }
        }
        /// <summary>
        /// Same as the touch-bump pass above, but fires instead. Unlike bumping, firing every item
        /// never fires the whole order.
        /// </summary>
        void Function_TouchFireSelectedItemsAndOrders()
        {
            int orderPos = -1;
            List<int> orders = new List<int>();
            List<indexEntryStruct> entryList = new List<indexEntryStruct>();

            for (int panelPos = 0; panelPos < CurrentMode.NumberOfPanels; panelPos++)
            {
                orderPos = CurrentMode.CurrentIndex.Entry[panelPos].OrderPos;
                if (orderPos > -1)
                {
                    if (!orders.Contains(orderPos))
                    {
                        orders.Add(orderPos);
                        entryList.Add(CurrentMode.CurrentIndex.Entry[panelPos]);
                    }
                }
            }

            bool bDrawScreen = false;

            for (int n = 0; n < entryList.Count; n++)
            {
                orderPos = entryList[n].OrderPos;
                switch (entryList[n].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        //if order is selected, then everything inside is fired....
                        if (CVM.Orders[orderPos].OrderSelected == true)
                        {
                            bDrawScreen = true;
                            Function_BumpOrder(entryList[n], enumBumpCommandList.TouchFire);
                            CVM.Orders[orderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                        }
                        else
                        {
                            // Firing individual items needs EnableItemFire, except in Production
                            // mode, where it is always allowed.
                            if (CVM.Options.EnableItemFire || (CurrentMode.ID == ScreenMode.Production))
                            {
                                bool bNewFireTouchTimeRequest = false;
                                for (int iCount = 0; iCount < CVM.Orders[orderPos].ItemCount; iCount++)
                                {
                                    if (CVM.Orders[orderPos].ItemSelected[iCount] == true)
                                    {
                                        switch (CVM.Orders[orderPos].ItemType[iCount])
                                        {
                                            case itemType.Main:
                                            case itemType.Combo:
                                                bDrawScreen = true;
                                                bNewFireTouchTimeRequest = true;

                                                Function_Touch_BumpFire_ItemsWithinOrder(orderPos, iCount, itemCookStatus.Fired);
                                                break;
                                        }
                                    }
                                }
                                if (bNewFireTouchTimeRequest == true)
                                {
                                    CVM.Orders[orderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                }
                            }
                        }
                        break;
                    case OrderType.Recall:
                        bDrawScreen = true;                        
                        CVM.Orders[orderPos].OrderSelected = false;
                        break;
                }
            }

            if (bDrawScreen == true)
            {
                CurrentMode.DrawScreen(this);
            }
        }        

        /// <summary>
        /// Maps a screen mode to its switch routine. Passing false means the change is broadcast to
        /// other stations. None and any unknown mode fall back to the 5x2 layout.
        /// </summary>
        public void Function_SwitchTo(ScreenMode newMode)
        {            
            switch (newMode)
            {
                case ScreenMode.ThreeByOne:
                    Function_SwitchTo3x1(false);
                    break;
                case ScreenMode.ThreeByTwo:
                    Function_SwitchTo3x2(false);
                    break;
                case ScreenMode.ThreeSplit:
                    Function_SwitchTo3Split(false);
                    break;
                case ScreenMode.ThreeSummary:
                    Function_SwitchTo3Summary(false);
                    break;
                case ScreenMode.FourByOne:
                    Function_SwitchTo4x1(false);
                    break;
                case ScreenMode.FourByTwo:
                    Function_SwitchTo4x2(false);
                    break;
                case ScreenMode.FourSplit:
                    Function_SwitchTo4Split(false);
                    break;
                case ScreenMode.FourSummary:
                    Function_SwitchTo4Summary(false);
                    break;
                case ScreenMode.FiveByOne:
                    Function_SwitchTo5x1(false);
                    break;
                case ScreenMode.FiveByTwo:
                    Function_SwitchTo5x2(false);
                    break;
                case ScreenMode.FiveSplit:
                    Function_SwitchTo5Split(false);
                    break;
                case ScreenMode.FiveSummary:
                    Function_SwitchTo5Summary(false);
                    break;
                case ScreenMode.SixByOne:
                    Function_SwitchTo6x1(false);
                    break;
                case ScreenMode.SixByTwo:
                    Function_SwitchTo6x2(false);
                    break;
                case ScreenMode.SixSplit:
                    Function_SwitchTo6Split(false);
                    break;
                case ScreenMode.SixSummary:
                    Function_SwitchTo6Summary(false);
                    break;
                case ScreenMode.SevenByOne:
                    Function_SwitchTo7x1(false);
                    break;
                case ScreenMode.SevenByTwo:
                    Function_SwitchTo7x2(false);
                    break;
                case ScreenMode.SevenSplit:
                    Function_SwitchTo7Split(false);
                    break;
                case ScreenMode.SevenSummary:
                    Function_SwitchTo7Summary(false);
                    break;
                case ScreenMode.EightByOne:
                    Function_SwitchTo8x1(false);
                    break;
                case ScreenMode.EightByTwo:
                    Function_SwitchTo8x2(false);
                    break;
                case ScreenMode.EightSplit:
                    Function_SwitchTo8Split(false);
                    break;
                case ScreenMode.EightSummary:
                    Function_SwitchTo8Summary(false);
                    break;
                case ScreenMode.NineByOne:
                    Function_SwitchTo9x1(false);
                    break;
                case ScreenMode.NineByTwo:
                    Function_SwitchTo9x2(false);
                    break;
                case ScreenMode.NineSplit:
                    Function_SwitchTo9Split(false);
                    break;
                case ScreenMode.NineSummary:
                    Function_SwitchTo9Summary(false);
                    break;
                case ScreenMode.TenByOne:
                    Function_SwitchTo10x1(false);
                    break;
                case ScreenMode.TenByTwo:
                    Function_SwitchTo10x2(false);
                    break;
                case ScreenMode.TenSplit:
                    Function_SwitchTo10Split(false);
                    break;
                case ScreenMode.TenSummary:
                    Function_SwitchTo10Summary(false);
                    break;
                case ScreenMode.Notification:
                    Function_SwitchToNotification(false);
                    break;
                case ScreenMode.OCS:
                    Function_SwitchToOCS(false);
                    break;
                case ScreenMode.Production:
                    Function_SwitchToProduction(false);
                    break;
                // The screen saver switch takes no broadcast flag.
                case ScreenMode.ScreenSaver:
                    Function_SwitchToScreenSaver();
                    break;
                case ScreenMode.None:
                default:
                    Function_SwitchTo5x2(false);
                    break;
            }
        }
        /// <summary>
        /// All the x1 layouts share one ModeX1 template, created on first use. Only the ID tells
        /// the layouts apart, so it must be set before ResetData and ReSize, which run for the new
        /// layout.
        /// </summary>
        void Function_SwitchTo3x1(bool bGlobalRequest)
        {
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.ThreeByOne;

            CurrentMode.ResetData();
            CurrentMode.ReSize();
            // These two prioritize modes need every order reformatted when the layout changes;
            // other modes keep their current formatting.
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
                CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
                CVM.Orders.FormatAllOrders();
            // The layout is passed to m_BB only when it exists.
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
            // bGlobalRequest is true when the switch came from another station, so it is not
            // broadcast again.
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToThreeByOne");
            }
            CurrentMode.DrawScreen(this);
        }
        /// <summary>
        /// Same sequence as the 3x1 switch, using the FourByOne ID and message.
        /// </summary>
        void Function_SwitchTo4x1(bool bGlobalRequest)
        {
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.FourByOne;

            CurrentMode.ResetData();
            CurrentMode.ReSize();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
                CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
                CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToFourByOne");
            }
            CurrentMode.DrawScreen(this);
        }
        /// <summary>
        /// Same sequence as the 3x1 switch, using the FiveByOne ID and message.
        /// </summary>
        void Function_SwitchTo5x1(bool bGlobalRequest)
        {
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.FiveByOne;

            CurrentMode.ResetData();
            CurrentMode.ReSize();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
                CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
                CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToFiveByOne");
            }
            CurrentMode.DrawScreen(this);
        }
        /// <summary>
        /// Same sequence as the 3x1 switch, using the SixByOne ID and message.
        /// </summary>
        void Function_SwitchTo6x1(bool bGlobalRequest)
        {
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

           CurrentMode.ID = ScreenMode.SixByOne;

            CurrentMode.ResetData();
            CurrentMode.ReSize();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
                CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
                CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToSixByOne");
            }
            CurrentMode.DrawScreen(this);
        }
        /// <summary>
        /// Same sequence as the 3x1 switch, using the SevenByOne ID and message.
        /// </summary>
        void Function_SwitchTo7x1(bool bGlobalRequest)
        {
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.SevenByOne;

            CurrentMode.ResetData();
            CurrentMode.ReSize();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
                CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
                CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToSevenByOne");
            }
            CurrentMode.DrawScreen(this);
        }
        /// <summary>
        /// Same sequence as the 3x1 switch, using the EightByOne ID and message.
        /// </summary>
        void Function_SwitchTo8x1(bool bGlobalRequest)
        {
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.EightByOne;

            CurrentMode.ResetData();
            CurrentMode.ReSize();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
                CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
                CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToEightByOne");
            }
            CurrentMode.DrawScreen(this);
        }
        /// <summary>
        /// Same sequence as the 3x1 switch, using the NineByOne ID and message.
        /// </summary>
        void Function_SwitchTo9x1(bool bGlobalRequest)
        {
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.NineByOne;

            CurrentMode.ResetData();
            CurrentMode.ReSize();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops)
                CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain)
                CVM.Orders.FormatAllOrders();
            if (m_BB != null)
            {
                m_BB.SetBBLayout(CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToNineByOne");
            }
            CurrentMode.DrawScreen(this);
        }
    }
}
