/*
 * Decides what one press on an order panel does and then carries it out: bump, park or unpark,
 * forward, print, recipe selection, fire, or unbump of a recalled order. The first phase only sets
 * local flags, using the order type, the command, the one-shot selections held in CurrentMode, the
 * order's status and CVM.Options. The second phase acts on those flags in a fixed order: recipe,
 * park, unpark, forward, print, bump, unbump, fire. Order entries in CVM.Orders are changed in
 * place, and SerializeToDisk is called after a bump, an unbump or a fire. The screen is redrawn
 * afterwards unless the command came from touch.
 */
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
        /// Does nothing but clear the two print selections when idx.OrderPos is negative; otherwise
        /// idx.OrderPos must index a valid entry in CVM.Orders.
        /// </summary>
        void Function_BumpOrder(indexEntryStruct idx, enumBumpCommandList cmd)
        {
            // Decision flags, set by the rules below and consumed in order after the type switch;
            // a path can set several, as a cancelled unfired order under EnableFire ends with only
            // bBumpOrder set.
            bool bParkRequest = false;
            bool bUnParkRequest = false;
            bool bBumpOrder = false;
            bool bBumpParkedOrder = false;
            bool bUnbumpOrder = false;
            bool bFireOrder = false;
            bool bForwardOrder = false;
            bool bPrintOrder = false;

            // A negative OrderPos means the press did not land on an order, so the whole decision
            // and action block is skipped.
            if (idx.OrderPos > -1)
            {
                //
                // WE ARE DEALING WITH PANELS PRESSED AT SPECIFIC LINE NUMBER
                //
                idx.StartItem = 0;
                // The index is widened to cover every raw item, from 0 up to RawItemCount, before
                // idx is passed on to the span and timing senders.
                idx.EndItem = CVM.Orders[idx.OrderPos].RawItemCount;
                // One timestamp is shared by the park time, the bump time, each raw item's bump
                // time, the ready time and the elapsed-time statistics, so they all match exactly.
                DateTime timeBumped = System.DateTime.Now;

                switch (idx.Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        // ForceBump cancels any pending mode selection and bumps whatever the
                        // status or RawDataChanged, and the break leaves the type switch before
                        // any other rule is checked.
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
                            // Any other non-Normal command, such as a touch bump or touch fire,
                            // also cancels pending selections, so only a Normal press can use the
                            // recipe, park, forward or print modes.
                            CurrentMode.RecipeSelected = false;
                            CurrentMode.ParkSelected = false;
                            CurrentMode.ForwardSelected = false;
                            CurrentMode.PrintAndBumpSelectedOrder = false;
                            CurrentMode.PrintSelectedOrder = false;
                        }

                        // While the order's raw data is marked changed, a press sets no flag; for
                        // a Normal press the pending mode selection is also kept, though the print
                        // selections are still cleared at the end.
                        if (CVM.Orders[idx.OrderPos].RawDataChanged == true) break;

                        // Mode selections are checked in priority order: recipe, then park, then
                        // forward, then print, and only the first active one applies; each clears
                        // itself here except PrintSelectedOrder, which is cleared after the type
                        // switch.
                        if (CurrentMode.RecipeSelected)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    // Only Complete, Finalized or Parked orders open the recipe
                                    // view; on any other status the selection is still used up and
                                    // nothing happens.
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
                                    // Park acts as a toggle: a Parked order is unparked, and a
                                    // Complete or Finalized order is parked.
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
                                    // Forwarding has the same status limits; whether it really
                                    // forwards also depends on ForwardOnBump in the action phase.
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
                                    // Printing here only prints the chit; the order is not bumped.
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
                                // With ConfirmBump on, the first Normal press on an unselected
                                // order only highlights it, and the break at the end leaves the
                                // type switch, so nothing is bumped until a press finds
                                // OrderSelected true; a Started order without AllowBumpIncomplete,
                                // or any other status, gets no highlight and no action.
                                if (CVM.Options.ConfirmBump == true)
                                {
                                    if (CVM.Orders[idx.OrderPos].OrderSelected == false)
                                    {
                                        switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                        {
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
                            if ((CVM.Options.EnableFire && cmd == enumBumpCommandList.Normal) ||
                                (CVM.Options.EnableFire && cmd == enumBumpCommandList.TouchFire))
                            {
                                //ok, you can fire an order...
                                if (CVM.Orders[idx.OrderPos].OrderCookStatus == ordCookStatus.NotFired)
                                {
                                    // An order that has not been fired is fired on this press:
                                    // Started only when AllowBumpIncomplete is on, Complete and
                                    // Finalized always, while Cancelled is bumped instead; the
                                    // break below leaves the type switch, so the plain bump rules
                                    // are skipped for unfired orders.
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
                                            // In the Expo modes without item timing, firing first
                                            // needs every item bumped, but AllowBumpIncomplete
                                            // sets the flag back to true, so it wins; for example,
                                            // with 2 of 3 items bumped and the option on, the
                                            // order still fires.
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
                                    break;
                                }
                                // Reached only when the order is already fired: the fire flag is
                                // reset and control falls through to the plain bump rules, so with
                                // fire enabled the first press fires and a later press bumps.
                                bFireOrder = false;  //can only fire an order once, so kill it anyway
                            }
                            /////////////////////////////////////////////

                            /////////////////////////////////////////////
                            // If we got here, we aren't firing, and we aren't using confirm bump/park, we're
                            // just processing the order action normally
                            // IF A NORMAL BUMP! nothing fancy...just bump it please
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                // Plain bump rules: Started needs AllowBumpIncomplete; Complete,
                                // Finalized and Cancelled bump; Parked bumps unless ParkFunction
                                // is ParkUnPark, where parked orders are left for the park toggle;
                                // other statuses set nothing.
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

                                    // In the Expo modes this result replaces the status rules
                                    // above: bump when all items are bumped, otherwise follow
                                    // AllowBumpIncomplete, and a Parked order bumps even under
                                    // ParkUnPark.
                                    if (CVM.Orders[idx.OrderPos].AllItemsBumped == true)
                                        bBumpOrder = true;
                                    else
                                    {
                                        //here is where those two options come into play
                                        if (CVM.Options.AllowBumpIncomplete == true)
                                            bBumpOrder = true;
                                        else
                                            bBumpOrder = false;

                                        if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Parked)
                                            bBumpOrder = true;
                                    }

                                    break;
                            }
                        }
                        break;
                    // A recalled order needs the same ConfirmBump selection step, and then it is
                    // unbumped only if AllowUnBump is on; it is never bumped again from here.
                    case OrderType.Recall:
                        /////////////////////////////////////////////
                        // RULES BELOW - CONFIRM BUMP/PARK SETTINGS
                        /////////////////////////////////////////////
                        if (CVM.Options.ConfirmBump == true)
                        {
                            if (CVM.Orders[idx.OrderPos].OrderSelected == false)
                            {
                                Function_HighlightOrder(idx);    // temporary at least since with recalled order selected will be red at bump
                                break;
                            }
                        }
                        if (CVM.Options.AllowUnBump)
                            bUnbumpOrder = true;
                        /////////////////////////////////////////////
                        // !! END !! RULES BELOW - CONFIRM BUMP/PARK SETTINGS
                        /////////////////////////////////////////////
                        break;
                    default:
                        break;
                }                            

                // Action phase: each flag is handled in this sequence, so a path that set more
                // than one flag gets each of their effects in this order.
                if (bBumpParkedOrder)
                {
                    Function_Recipe_SelectItem(idx.OrderPos);
                }
                if (bParkRequest)
                {
                    // Parking records the park time from the shared timestamp and reports the park
                    // locally through a span event and to other stations through the global park
                    // message.
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Parked;
                    CVM.Orders[idx.OrderPos].LocalTimeParked = timeBumped;
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderPark);
                    Function_SendGlobalPark(idx.OrderPos, "GlobalPark");
                }
                if (bUnParkRequest)
                {
                    // Unparking sets Finalized whatever the status was before parking, so an order
                    // parked from Complete comes back as Finalized.
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Finalized;
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderUnPark);
                    Function_SendGlobalPark(idx.OrderPos, "GlobalUnPark");
                }
                if (bForwardOrder)
                {
                    // A ForwardOnBump of 0 or less makes the forward selection do nothing;
                    // otherwise the order is sent on and marked Invalid here.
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
              
                // The bumped status keeps the earlier state visible: Parked becomes BumpedParked,
                // Cancelled becomes BumpedCancelled, and every other status becomes Bumped.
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

                    // Timing statistics are recorded only for Bumped and BumpedParked, so
                    // cancelled orders do not affect the averages.
                    switch (CVM.Orders[idx.OrderPos].OrderStatus)
                    {
                        case ordStatus.Bumped:
                        case ordStatus.BumpedParked:
                            DateTime startTime;
                            // Elapsed time is measured from the first item's start or from
                            // completion, depending on StartTimeAtFirstItem.
                            if ((CVM.Options.StartTimeAtFirstItem == true))
                                startTime = CVM.Orders[idx.OrderPos].LocalTimeStarted;
                            else
                                startTime = CVM.Orders[idx.OrderPos].LocalTimeCompleted;
                            int targetTime = CVM.Options.TargetTime;                            
                            if (CVM.Options.Countdown == true)
                            {
                                // In countdown mode the target comes from the order's longest item
                                // cook time times 60, rounded, instead of the fixed TargetTime;
                                // for example, 7.5 gives 450.
                                targetTime = (int)Math.Round((CVM.Orders[idx.OrderPos].LongestItemCookTime * 60f), 0);
                            }

                            // Both statistics use timeBumped minus the chosen start; the second
                            // call passes it as raw ticks of 100 nanoseconds along with the menu
                            // item count.
                            CVM.AverageOrderTimes.RecordElapsedTime(timeBumped.Subtract(startTime), targetTime);
                            CVM.AverageOrderTimes.RecordItemCountAndOrderTime(CVM.Orders[idx.OrderPos].MenuItemCount, timeBumped.Subtract(startTime).Ticks);
                            break;
                    }

                    int nRawItem = 0;
                    // Every raw item is marked bumped with the same time, and its touch-bumped and
                    // selected flags are cleared so they do not carry into a later recall.
                    for (; nRawItem < CVM.Orders[idx.OrderPos].RawItemCount; nRawItem++)
                    {
                        CVM.Orders[idx.OrderPos].RawItemCookStatus[nRawItem] = itemCookStatus.Bumped;
                        CVM.Orders[idx.OrderPos].RawItemBumpTime[nRawItem] = timeBumped;
                        CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[nRawItem] = false;
                        CVM.Orders[idx.OrderPos].Raw_Item_Selected[nRawItem] = false;
                    }
                    CVM.Orders[idx.OrderPos].Expo_LocalTimeOrderReady = timeBumped;

                    // The bump is then reported locally and to other stations, to manager expos
                    // and the utility, and to the third-party XML output, and the chit is printed
                    // as bumped.
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderBump);
                    Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                    Function_Timing_SendItemFireBump(idx, "Timing_ItemBumped");
                    Function_Timing_SendOrderFiredBumpedToMgrExpos(idx.OrderPos, "Timing_OrderBumped");
                    Function_Timing_SendOrderFiredBumpedToCVMUtility(idx.OrderPos, "Timing_OrderBumped");
                    Function_SendOrderBumpedToCVMUtility(idx.OrderPos);
                    Function_SendOrderBumpedXMLTo3rdParty(idx.OrderPos);
                    Function_PrintOrderChit(idx.OrderPos, IndexBy.Order, itemCookStatus.Bumped);
                   
                    // When ParkFunction is ForwardOrder, forwarding is left to the forward
                    // selection above; otherwise every bump forwards using ForwardOnBump.
                    if (CVM.Options.ParkFunction != ParkFunc.ForwardOrder)
                    {
                        Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnBump);                        
                    }

                    CVM.Stats.RecordBump(CVM.Orders[idx.OrderPos]);

                    // PagerNumber is a string converted with Convert.ToInt32, so "012" gives 12
                    // and sends a page; resetting it to "000" makes the next conversion 0, so a
                    // later bump of the same order does not page again.
                    int callNumberNum = Convert.ToInt32(CVM.Orders[idx.OrderPos].PagerNumber);
                    if (callNumberNum > 0)
                    {
                        Function_SendPage(CVM.Orders[idx.OrderPos].PagerNumber);
                        CVM.Orders[idx.OrderPos].PagerNumber = "000";
                    }
                    // Bump changes are written to disk only after every notification has been
                    // sent.
                    CVM.Orders.SerializeToDisk();
                }

                // Unbumping returns the order to Complete and not fired; its raw items go back to
                // NotFired, except in the Expo modes, where items stay Bumped and the order
                // becomes Ready.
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
                    for (int nRawItem = 0; nRawItem < CVM.Orders[idx.OrderPos].RawItemCount; nRawItem++)
                    {
                        CVM.Orders[idx.OrderPos].RawItemCookStatus[nRawItem] = iCS;
                    }
                    // The order is formatted again with the current priority and consolidation
                    // settings after its item statuses have changed.
                    CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                    CVM.Orders.SerializeToDisk();
                }

                // NotFired is checked again so that an order can move to Fired only once and fire
                // messages are not sent twice; the selection is still cleared either way.
                if (bFireOrder)
                {
                    CVM.Orders[idx.OrderPos].OrderSelected = false;
                    if (CVM.Orders[idx.OrderPos].OrderCookStatus == ordCookStatus.NotFired)
                    {
                        CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.Fired;
                        Function_Timing_SendItemFireBump(idx, "Timing_ItemFired");
                        Function_Timing_SendOrderFiredBumpedToMgrExpos(idx.OrderPos, "Timing_OrderFired");
                        Function_Timing_SendOrderFiredBumpedToCVMUtility(idx.OrderPos, "Timing_OrderFired");

                        if(Custom.Custom_Grecque == true)
                        {
                            // The custom builds also send a global bump on fire, but only for the
                            // listed FunctionsAs codes; the single bar evaluates both comparisons
                            // and gives the same result as a logical or.
                            if (CVM.Options.FunctionsAs == "01" | CVM.Options.FunctionsAs == "02")
                                Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                        }
                        if (Custom.Custom_POSCanada_MltDwn == true)
                        {
                            if (CVM.Options.FunctionsAs == "01" | CVM.Options.FunctionsAs == "03")
                                Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                        }                                                                               
                        if (CVM.Options.EnableDualCookLine == true)                                       
                            Function_SendGlobalBump(idx.OrderPos, "GlobalBump");                    

                        // The chit is printed as fired and the order is forwarded using
                        // ForwardOnFire, not ForwardOnBump.
                        Function_PrintOrderChit(idx.OrderPos, IndexBy.Order, itemCookStatus.Fired);
                        Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnFire);
                    }
                    // Orders are written to disk even when the order was already fired and nothing
                    // else changed.
                    CVM.Orders.SerializeToDisk();
                }

                // Print selections are single-use, so they are cleared after every press on an
                // order, whatever was decided.
                CurrentMode.PrintAndBumpSelectedOrder = false;
                CurrentMode.PrintSelectedOrder = false;

                // Touch commands skip the full redraw, and every other command redraws the whole
                // screen.
                if (cmd != enumBumpCommandList.TouchBump && cmd != enumBumpCommandList.TouchUnBump && cmd != enumBumpCommandList.TouchFire)
                {
                    CurrentMode.DrawScreen(this);
                }

            }
            // Clearing again here means the print selections are also dropped when the press did
            // not land on an order.
            CurrentMode.PrintAndBumpSelectedOrder = false;
            CurrentMode.PrintSelectedOrder = false;
        }
        
    }
}
