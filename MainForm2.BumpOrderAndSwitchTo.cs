/*
 * Handles operator actions on displayed orders (bump, fire, unbump, park, recipe, forward and
 * print) and switches the display between screen layouts. Function_BumpOrder is the core: from the
 * command, the pending function selections on CurrentMode, the order's status and the CVM.Options
 * settings, it picks at most one outcome, applies it to the order in CVM.Orders, sends the related
 * messages and saves the order list to disk. The touch handlers first gather one index entry per
 * order shown on screen. They then send each selected whole order through Function_BumpOrder, or
 * mark only the selected items, and finally reformat each order and redraw once. Function_SwitchTo
 * maps a ScreenMode to a layout method. That method installs the shared template as CurrentMode,
 * reformats orders when the priority setting needs it, broadcasts the change and redraws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Media;

using TTLVProtocol;

using System.Net.Mail;
using System.Net.Sockets;
using System.Timers;

using System.Text.RegularExpressions; //for AnalyzeOrderData
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace TORNEREL
{ 
    public partial class MainForm2 : Form
    {    
        #region Bump, April 2 2008

        /// <summary>
        /// attempts to print only if bAttemptPrint is true
        /// </summary>
        private void Function_BumpOrder(indexEntryStruct idx, enumBumpCommandList cmd, Boolean bAttemptPrint)
        {
            
            // Each decision path in the switch below sets at most one of these flags, or none. The
            // blocks after the switch then act on whichever flag is set, in a fixed order: recipe,
            // park, unpark, forward, print, bump, unbump, fire.
            Boolean bForward = false;
            Boolean bRecipe = false;
            Boolean bPark = false;
            Boolean bBump = false;
            Boolean bFire = false;
            Boolean bUnBump = false;
            //-----------------

            Boolean v_Print = false; //used for printing order chit due to ) bumping the order

            //-------------------

            if (idx.OrderPos > -1)
            {
                // The entry's item range is widened to the whole raw item list, 0 to RawItemCount.
                // The span and timing calls below that take idx therefore see every item of the
                // order.
                idx.StartItem = 0;
                idx.EndItem = CVM.Orders[idx.OrderPos].RawItemCount;                

                // One timestamp is taken for the whole call. The park time, bump time, per-item
                // bump times, ready time and elapsed-time statistics therefore all record the same
                // instant.
                System.DateTime PrecisionTime = System.DateTime.Now;            


                // Only Normal, Preview and Recall entries reach a decision. Any other type leaves
                // every flag false, so the call only clears the print selections and possibly
                // redraws.
                switch (idx.Type)
                {
                    // The decision order for these entries is: ForceBump first, then the pending
                    // function selections (recipe, park, forward, print), then bump confirmation,
                    // then the fire rules, and last the status-based bump rules. Each break leaves
                    // the case with the flags chosen so far.
                    case OrderType.Normal:
                    case OrderType.Preview:
                        //fire is only possible by pressing a function button for a single line order in per order system
                        //or this pertains to the per item systen where the use has enable the "starttimeatfirstitem" option
                        //or the use pressed the expo "fire" button, which could have fired an entire order, or a group of
                        //selected items (across more than one order)
                        //---------------
                        //bump can happen anytime, although there are conditions; the order or item must be fired before bump
                        //this code was a bit overkill, and i have ramped it down, since previous code will allow a touch 
                        //bump for items that were not fired
                        //---------------
                        //bump can also happen anytime via the "end cooking" cs cde
                        //-------------------
                        //also note that force bump exists for light scoring (it will bump regardless of conditions)

                        if (cmd == enumBumpCommandList.ForceBump)
                        {
                            //these operations are redundant, however that's ok to make sure other operations are exclusive
                            CurrentMode.RecipeSelected = false;
                            // Clearing every pending function selection here means a forced bump
                            // can never be read as a recipe, park, forward or print action.
                            CurrentMode.ParkSelected = false;
                            CurrentMode.ForwardSelected = false;
                            CurrentMode.PrintAndBumpSelectedOrder = false;
                            CurrentMode.PrintSelectedOrder = false;

                            // ForceBump sets bBump without looking at RawDataChanged,
                            // confirmation, fire state or status. The bump block below still maps
                            // Parked to BumpedParked and Cancelled to BumpedCancelled.
                            bBump = true;
                            break;
                        }
                        else
                        {

                            //these operations are redundant, however that's ok to make sure other operations are exclusive
                            if (!(cmd == enumBumpCommandList.Normal))
                            {
                                // For TouchBump, TouchFire, TouchUnBump or any other non-Normal
                                // command, the pending function-key selections are dropped. The
                                // selection branches below are then skipped and the command goes
                                // straight to the confirm, fire and bump rules.
                                CurrentMode.RecipeSelected = false;
                                CurrentMode.ParkSelected = false;
                                CurrentMode.ForwardSelected = false;
                                CurrentMode.PrintAndBumpSelectedOrder = false;
                                CurrentMode.PrintSelectedOrder = false;
                            }
                        }

                        // When RawDataChanged is true, no branch runs and the case ends with every
                        // flag false. The order is left unchanged on this call apart from the mode
                        // clean-up at the end.
                        if (!CVM.Orders[idx.OrderPos].RawDataChanged)
                        {
                            // Recipe is tested before Park, Forward and Print, so if several
                            // selections were somehow set at once, only the first one that is true
                            // acts. Its break also skips the fire and bump rules.
                            if (CurrentMode.RecipeSelected)
                            {
                                // Recipe, park, forward and print each act only on Complete,
                                // Finalized or Parked orders. For a Started or Cancelled order the
                                // flag stays false and the selection is still consumed.
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                        bRecipe = true;
                                        break;

                                    default:
                                        bRecipe = false;
                                        break;
                                }

                                // The selection is cleared whether or not it applied, so the next
                                // press on this order is a plain bump again.
                                CurrentMode.RecipeSelected = false;
                                break;
                            }
                            else if (CurrentMode.ParkSelected)
                            {
                                // Park works as a toggle. A Complete or Finalized order gets
                                // bPark. A Parked order gets bUnBump, which runs both the un-park
                                // step and the unbump block below, so the order ends as Complete
                                // with its cook status reset.
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                        //if the user presses the park function button, you do the following
                                        if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Parked)
                                        {
                                            bPark = false;
                                            bUnBump = true;
                                        }
                                        else
                                        {
                                            bPark = true;
                                            bUnBump = false;
                                        }

                                        break;

                                    default:
                                        bPark = false;
                                        bUnBump = false;
                                        break;
                                }

                                // Clearing ParkSelected makes the park function act for one press
                                // only.
                                CurrentMode.ParkSelected = false;
                                break;
                            }
                            else if (CurrentMode.ForwardSelected)
                            {
                                // Forward only marks the order here. The block after the switch
                                // forwards it only when ForwardOnBump is greater than zero.
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                        bForward = true;
                                        break;

                                    default:
                                        bForward = false;
                                        break;
                                }

                                CurrentMode.ForwardSelected = false;
                                break;
                            }
                            else if (CurrentMode.PrintSelectedOrder) //2017.01.03
                            {
                                // PrintSelectedOrder is not cleared in this branch. It is cleared
                                // after the switch along with PrintAndBumpSelectedOrder. v_Print
                                // leads to a chit only when the caller passed bAttemptPrint as
                                // true.
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                        v_Print = true;
                                        break;

                                    default:
                                        v_Print = false;
                                        break;
                                }


                                break;
                            }
                            else
                            {
                                //no funcions selected, so we are probably doing a bump without a function, in 3rd site review this is the new meaning                                     
                                if (cmd == enumBumpCommandList.Normal)
                                {
                                    #region Confirm Bump, Feb 10 2009

                                    // With ConfirmBump on, a Normal press on an order whose
                                    // OrderSelected is false only highlights it, and the break
                                    // ends the case with no flag set. Only an order that is
                                    // already OrderSelected goes on to the fire and bump rules.
                                    if (CVM.Options.ConfirmBump)
                                    {
                                        //oc2front would make the user press the y
                                        if (!CVM.Orders[idx.OrderPos].OrderSelected)
                                        {
                                            // A Started order is highlighted only when
                                            // AllowBumpIncomplete is on. Statuses not listed get
                                            // no highlight, but the break after this switch still
                                            // stops the press there.
                                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                            {
                                                case ordStatus.Started:
                                                    if (CVM.Options.AllowBumpIncomplete)
                                                    {
                                                        Function_HighlightOrder(idx);
                                                    }
                                                    break;
                                                case ordStatus.Complete:
                                                case ordStatus.Finalized:
                                                case ordStatus.Parked:
                                                case ordStatus.Cancelled:
                                                    Function_HighlightOrder(idx);
                                                    break;

                                            }
                                            //do nothing
                                            break;
                                        }
                                        else
                                        {
                                            //was highlighted, bump it
                                        }
                                    }
                                    #endregion
                                }

                                //if you use fire button with bump your user pressing the vid games fire specific button, which 
                                //is a special button on the vid games ops keyboard for fire
    

                                if ((CVM.Options.EnableFire & cmd == enumBumpCommandList.Normal) || (CVM.Options.EnableFire & cmd == enumBumpCommandList.TouchFire))                                
				                {
                                    //if the order is not yet fired, then fire it instead of bumping it
                                    if (CVM.Orders[idx.OrderPos].OrderCookStatus == ordCookStatus.NotFired)
                                    {
                                        // This block runs only when EnableFire is on and the
                                        // command is Normal or TouchFire. An unfired order is
                                        // fired instead of bumped: Started needs
                                        // AllowBumpIncomplete, Complete and Finalized fire, and
                                        // Cancelled is bumped directly. Any other status leaves
                                        // both flags false.
                                        switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                        {
                                            case ordStatus.Started:
                                                if (CVM.Options.AllowBumpIncomplete)
                                                {
                                                    bFire = true;
                                                }
                                                break;
                                            case ordStatus.Complete:
                                            case ordStatus.Finalized:
                                                //feb 8 2008, was previously starttime condition included
                                                bFire = true;
                                                break;
                                            case ordStatus.Cancelled:
                                                //keep exceptin for cancelled
                                                bBump = true;
                                                break;
                                        }


                                        // On the expo and manager-expo production functions with
                                        // per-order timing (UseItemTiming off), an order whose
                                        // items are not all bumped is not fired.
                                        // AllowBumpIncomplete sets bFire back to true. Example:
                                        // AllItemsBumped false and AllowBumpIncomplete false give
                                        // bFire false, so this press does nothing.
                                        if (bFire)
                                        {
                                            if (!CVM.Options.UseItemTiming)
                                            {
                                                //per order, make sure all items in order are bumped
                                                switch (CVM.Options.Prod_Function)
                                                {
                                                    case enumProdFunction.Expo_1:
                                                    case enumProdFunction.MgrExpo_1:
                                                    case enumProdFunction.Expo_2:
                                                    case enumProdFunction.MgrExpo_2:
                                                    case enumProdFunction.Expo_3:
                                                    case enumProdFunction.MgrExpo_3:
                                                        //if bumpallitems old so dont allow fireing incomplete order
                                                        if (!CVM.Orders[idx.OrderPos].AllItemsBumped)
                                                        {
                                                            bFire = false;
                                                        }

                                                        if (CVM.Options.AllowBumpIncomplete)
                                                        {
                                                            bFire = true;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                //do nothing item timing is true, this only works on a per item basis                                    
                                            }
                                        }
                                        // This break ends the case for every unfired order, so the
                                        // status-based bump rules never run for it. For example, a
                                        // Started order with AllowBumpIncomplete off gets neither
                                        // fire nor bump.
                                        break;
                                    }
                                    else
                                    {
                                        //do nothing order was fired, so bump with no new fire
                                        bFire = false;

                                        // TouchFire on an order that is already fired turns it
                                        // back to NotFired, clears its selection and sends the
                                        // item and order timing messages under the fired names.
                                        // The break means no bump follows. A Normal press on a
                                        // fired order instead falls through to the bump rules.
                                        if (cmd == enumBumpCommandList.TouchFire)
                                        {
                                            CVM.Orders[idx.OrderPos].OrderSelected = false;
                                            CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.NotFired;

                                            Function_Timing_SendItemFireBump(idx, "Timing_ItemFired");

                                            Function_Timing_SendOrderFiredBumpedToMgrExpos(idx.OrderPos, "Timing_OrderFired");
                                            break;
                                        }
                                    }
                                }

                                //was not firing, so just do normal bump stuff

                                //final save stage, if options are choosen

                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    // These are the bump rules by status, and TouchBump commands
                                    // also reach them. When EnableFire is off, TouchFire skips the
                                    // fire block and reaches them too. Started needs
                                    // AllowBumpIncomplete; Complete, Finalized and Cancelled
                                    // always bump; Parked bumps unless ParkFunction is ParkUnPark.
                                    // Other statuses leave bBump false.
                                    case ordStatus.Started:
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            bBump = true;
                                        }
                                        break;
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Cancelled:
                                        bBump = true;
                                        break;
                                    case ordStatus.Parked:
                                        bBump = true;
                                        if (CVM.Options.ParkFunction == ParkFunc.ParkUnPark)
                                        {
                                            bBump = false;
                                        }
                                        break;

                                }

                                //per order, make sure all items in order are bumped
                                switch (CVM.Options.Prod_Function)
                                {
                                    // On the expo and manager-expo production functions, this
                                    // switch replaces the status result in either direction. bBump
                                    // becomes true when AllItemsBumped or AllowBumpIncomplete is
                                    // true, and false otherwise. Example: a Started order with
                                    // AllowBumpIncomplete off but all items bumped is bumped.
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_3:
                                        if (CVM.Orders[idx.OrderPos].AllItemsBumped)
                                        {                                            
                                            bBump = true;
                                        }
                                        else
                                        {
                                            //but if allow bump incomplete is true, then, well allow that order bump
                                            if (CVM.Options.AllowBumpIncomplete)
                                            {
                                                bBump = true;
                                            }
                                            else
                                            {
                                                bBump = false;
                                            }
                                        }
                                        break;

                                }
                            }
                        }


                        
                        break;
                    // For Recall entries, an order that is not selected is only highlighted when
                    // ConfirmBump is on. A selected order, or any order when confirmation is off,
                    // is unbumped only if AllowUnBump is on.
                    case OrderType.Recall:
                        #region Confirm Bump, Feb 10 2009
                        if (CVM.Options.ConfirmBump)
                        {
                            if (!CVM.Orders[idx.OrderPos].OrderSelected)
                            {
                                //oc2front would make the user press the yes
                                //just highlight it and then take the order off the recall (half way bump)
                                Function_HighlightOrder(idx);
                                break;
                            }
                            else
                            {
                                //was already highlighted, so now do the un-bump function
                            }
                        }
                        #endregion

                        if (CVM.Options.AllowUnBump)
                        {
                            bUnBump = true;
                        }
                        else
                        {
                            //can do nothing, unbump not allowed
                        }
                        break;
                    default:
                        break;
                }


                //to review further operation to see if allowed
                //attempted operation is simplied to above, not sure that it adds anythin to the code

                if (bRecipe)
                {
                    // bRecipe passes the order position to Function_Recipe_SelectItem and changes
                    // no status here.
                    Function_Recipe_SelectItem(idx.OrderPos);
                }

                if (bPark)
                {
                    // Parking records the Parked status and LocalTimeParked, then sends the park
                    // span event and a "GlobalPark" message.
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Parked;
                    CVM.Orders[idx.OrderPos].LocalTimeParked = PrecisionTime;
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderPark); 


                    Function_SendGlobalPark(idx.OrderPos, "GlobalPark");
                }

                if (bUnBump)
                {
                    // bUnBump first runs this un-park step (Finalized, the un-park span event and
                    // "GlobalUnPark"), then the unbump block further down, which overwrites the
                    // status with Complete. Both pairs of messages are therefore sent on every
                    // unbump, including a Recall unbump.
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Finalized;
                    Function_SendSpanEvent(idx, spanEventType.SpanOrderUnPark);

                    Function_SendGlobalPark(idx.OrderPos, "GlobalUnPark");

                }



                if (bForward)
                {
                    // A ForwardOnBump value of zero or less makes the Forward selection do
                    // nothing. Otherwise the order is sent to that target and its status becomes
                    // Invalid.
                    if (CVM.Options.ForwardOnBump > 0)
                    {
                        Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnBump);
                        CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Invalid;
                    }
                }


                //2017.01.03
                //only when we arrive at screen mode types which also process function/recipe actions which is
                //are OrderType.Normal or OrderType.Preview where all the if states are true
                if (v_Print && bAttemptPrint)
                {
                    // A chit is printed here only for a PrintSelectedOrder press on a Complete,
                    // Finalized or Parked order, and only if the caller allowed printing.
                    Function_PrintOrderChit(idx.OrderPos, itemCookStatus.Bumped);
                }

            //---------		

            if (bBump)
            {
                // The bump, unbump and fire blocks are still inside the OrderPos guard. The bumped
                // status keeps the order's origin: Parked becomes BumpedParked, Cancelled becomes
                // BumpedCancelled, and everything else becomes Bumped.
                if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Parked)
                {
	                CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.BumpedParked;
                }
                else if (CVM.Orders[idx.OrderPos].OrderStatus == ordStatus.Cancelled)
                {
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.BumpedCancelled;
                }
                else
                {
                    CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Bumped;
                }

                CVM.Orders[idx.OrderPos].LocalTimeBumped = PrecisionTime;

                //reset flags
                CVM.Orders[idx.OrderPos].OrderSelected = false;
                // Clearing OrderSelected and OrderOnHold means the bumped order carries no
                // leftover highlight or hold if it is later unbumped.
                CVM.Orders[idx.OrderPos].OrderOnHold = false;

                //calculate how long it took to be bumped, when it was actually bumped
                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                {
                    // Only Bumped and BumpedParked orders feed the timing averages. A
                    // BumpedCancelled order is left out.
                    case ordStatus.Bumped:
                    case ordStatus.BumpedParked:
                        System.DateTime CookTime;

                        // The elapsed time is measured from LocalTimeStarted when
                        // StartTimeAtFirstItem is on, and from LocalTimeCompleted otherwise.
                        if (CVM.Options.StartTimeAtFirstItem)
                        {
                            CookTime = CVM.Orders[idx.OrderPos].LocalTimeStarted;
                        }
                        else
                        {
                            CookTime = CVM.Orders[idx.OrderPos].LocalTimeCompleted;
                        }
                        int intTargetTime = CVM.Options.TargetTime;
                        // With Countdown on, the target is LongestItemCookTime times 60, rounded
                        // to a whole number by Math.Round, which rounds halves to even. Example:
                        // 3.5 gives 210, and 2.0125 gives 120.75, which rounds to 121. Otherwise
                        // the fixed TargetTime option is used.
                        if (CVM.Options.Countdown)
                        { intTargetTime = (int)Math.Round((CVM.Orders[idx.OrderPos].LongestItemCookTime * 60), 0); }

                        CVM.AverageOrderTimes.RecordElapsedTime(PrecisionTime.Subtract(CookTime), intTargetTime);
                        // The same elapsed span is recorded again in ticks (100-nanosecond units),
                        // paired with the order's MenuItemCount.
                        CVM.AverageOrderTimes.RecordItemCountAndOrderTime(CVM.Orders[idx.OrderPos].MenuItemCount, PrecisionTime.Subtract(CookTime).Ticks);
                        break;
                }

                // Every raw item is marked Bumped with the shared timestamp, and its touch-bump
                // and selection flags are cleared. This includes items a touch handler had set to
                // Empty just before calling here.
                for (int i = 0; i < CVM.Orders[idx.OrderPos].RawItemCount; i++)
                {
                    CVM.Orders[idx.OrderPos].RawItemCookStatus[i] = itemCookStatus.Bumped;
                    CVM.Orders[idx.OrderPos].RawItemBumpTime[i] = PrecisionTime;
                    CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[i] = false;
	                CVM.Orders[idx.OrderPos].Raw_Item_Selected[i]=false;
                }

                // save time at which the order was physically at the expo            
                CVM.Orders[idx.OrderPos].Expo_LocalTimeOrderReady = PrecisionTime;

                // Notifications follow in this order: span event, "GlobalBump", item and order
                // timing messages, the order-bumped messages, then the XML message.
                Function_SendSpanEvent(idx, spanEventType.SpanOrderBump);

                Function_SendGlobalBump(idx.OrderPos, "GlobalBump");

                Function_Timing_SendItemFireBump(idx, "Timing_ItemBumped");
                Function_Timing_SendOrderFiredBumpedToMgrExpos(idx.OrderPos, "Timing_OrderBumped");       

                Function_Timing_SendOrderFiredBumpedToCVMUtility(idx.OrderPos, "Timing_OrderBumped");


                Function_SendOrderBumpedToCVMUtility(idx.OrderPos);

                //added oct 26 2009
                Function_SendOrderBumpedXMLTo3rdParty(idx.OrderPos);

                // This bump chit is printed whenever bBump is set. bAttemptPrint does not gate it;
                // that flag only controls the print-selection chit above.
                Function_PrintOrderChit(idx.OrderPos, itemCookStatus.Bumped);
                // The bump forward runs unless ParkFunction is ForwardOrder. ForwardOnBump is
                // passed as it is, without the greater-than-zero test used by the Forward
                // selection.
                if (!(CVM.Options.ParkFunction== ParkFunc.ForwardOrder))
                { 
                    Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnBump);
                }
                
                CVM.Stats.RecordBump(CVM.Orders[idx.OrderPos]);

                // PagerNumber is a string converted with Convert.ToInt32. Null gives 0 and no
                // page, while text that is not an integer throws a FormatException. After paging,
                // the number is set to "000", so a later bump of the same order converts to 0 and
                // does not page again.
                int intPager = Convert.ToInt32(CVM.Orders[idx.OrderPos].PagerNumber);
                if (intPager > 0)
                {
                    Function_SendPage(CVM.Orders[idx.OrderPos].PagerNumber);
                    CVM.Orders[idx.OrderPos].PagerNumber = "000";
                }
                // The whole order list is saved after the bump, so the new status and times
                // survive a restart.
                CVM.Orders.SerializeToDisk();
            }

            //---------

            if (bUnBump)
            {
                // The unbump messages are sent before the status changes.
                Function_SendSpanEvent(idx, spanEventType.SpanOrderUnBump);
                Function_SendGlobalBump(idx.OrderPos, "GlobalUnBump");



                // The order goes back to Complete, unselected and NotFired, so it shows again as
                // an active order awaiting fire or bump.
                CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Complete;
                CVM.Orders[idx.OrderPos].OrderSelected = false;
                CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.NotFired;

                itemCookStatus v_itemCookStatus = itemCookStatus.NotFired;
                // On the expo and manager-expo functions, items return as Bumped and the order
                // cook status becomes Ready. On any other function, items and order both return to
                // NotFired.
                switch (CVM.Options.Prod_Function)
                {
                    case enumProdFunction.Expo_1:
                    case enumProdFunction.MgrExpo_1:
                    case enumProdFunction.Expo_2:
                    case enumProdFunction.MgrExpo_2:
                    case enumProdFunction.Expo_3:
                    case enumProdFunction.MgrExpo_3:
                        v_itemCookStatus = itemCookStatus.Bumped;

                        CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.Ready;
                        break;

                }

                // Only the raw item statuses are reset here. Bump times and touch flags set by an
                // earlier bump are left as they were.
                for (int i = 0; i < CVM.Orders[idx.OrderPos].RawItemCount; i++)
                {
                    CVM.Orders[idx.OrderPos].RawItemCookStatus[i] = v_itemCookStatus;
                }

                // FormatOrder rebuilds the formatted item view from the changed raw statuses
                // before the list is saved.
                CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                CVM.Orders.SerializeToDisk();
            }

            //---------

            if (bFire)
            {
                // bFire is only ever set for an order whose cook status was NotFired, so the inner
                // test passes on every path shown. It still guards against firing twice.
                CVM.Orders[idx.OrderPos].OrderSelected = false;

                // Firing marks the order Fired and sends the item and order fired timing messages
                // to the manager expos and to the utility.
                if (CVM.Orders[idx.OrderPos].OrderCookStatus == ordCookStatus.NotFired)
                {
                    //fire the order
                    CVM.Orders[idx.OrderPos].OrderCookStatus = ordCookStatus.Fired;
                    Function_Timing_SendItemFireBump(idx, "Timing_ItemFired");

                    Function_Timing_SendOrderFiredBumpedToMgrExpos(idx.OrderPos, "Timing_OrderFired");       
                    Function_Timing_SendOrderFiredBumpedToCVMUtility(idx.OrderPos, "Timing_OrderFired");

                    //feb 10 2009
                    //triggers to start the production system when the first product to be fired, only qsrs
                    //for some reason avtp is made off of a bump when usign fire as the basis for start,
                    //this where you would use the "store and forward to oc2back by the timer" and trigger the clock by a fire by 
                    //selling additional options and clock triggers on targettime

                    if (Custom.Custom_Synelio)
                    {
                        // A "GlobalBump" message is also sent on fire in three independent cases:
                        // under Custom_Synelio when FunctionsAs is "01" or "02"; under
                        // Custom_ObdaNix_MltDwn when it is "01" or "03"; and whenever
                        // EnableDualCookLine is on. One fire can therefore send this message up to
                        // three times.
                        if (CVM.Options.FunctionsAs == "01" || CVM.Options.FunctionsAs == "02")
                        {
                            Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                        }
                    }

                    if (Custom.Custom_ObdaNix_MltDwn)
                    {
                        if (CVM.Options.FunctionsAs == "01" || CVM.Options.FunctionsAs == "03")
                        {
                            Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                        }
                    }

                    //if dual cook line i guess we are doing this concept where we fire at the preparing area and now we leave a trace of exactly when that fire happened.
                    //we can call this triggeronfirecutomevent
                    //the purpose of this is to have a clock at the production area start when the actual request kicks off i guess, since we dont know
                    //in the specifc dual cook line environment when an order is placed based on anything other then stating "make this fire"
                    if (CVM.Options.EnableDualCookLine)
                    {
                        Function_SendGlobalBump(idx.OrderPos, "GlobalBump");
                    }

                    // The chit is printed with Fired status, and the order is forwarded using
                    // ForwardOnFire, a target kept separate from ForwardOnBump.
                    Function_PrintOrderChit(idx.OrderPos, itemCookStatus.Fired);


                    Function_ForwardOrderToCVM(idx.OrderPos, CVM.Options.ForwardOnFire);
                }

                // The list is saved even when the order was already fired and nothing changed.
                CVM.Orders.SerializeToDisk();
            }
            //---------

            CurrentMode.PrintAndBumpSelectedOrder = false;
            // Both print selections are cleared after every call with a valid position, whether or
            // not a chit was printed.
            CurrentMode.PrintSelectedOrder = false; //2017.01.03

            // The three touch commands skip this redraw. Function_TouchBumpSelectedItemsAndOrders
            // and Function_TouchFireSelectedItemsAndOrders redraw once after their whole loop
            // instead.
            if (!(cmd == enumBumpCommandList.TouchBump) && !(cmd == enumBumpCommandList.TouchUnBump) && !(cmd == enumBumpCommandList.TouchFire))
            { CurrentMode.DrawScreen(this); }
            }//if (idx.OrderPos > -1)

            // Repeating the clear outside the guard means an entry with OrderPos -1 still drops
            // both print selections.
            CurrentMode.PrintAndBumpSelectedOrder = false;
            CurrentMode.PrintSelectedOrder = false;
        }

        /// <summary>
        /// intent to support only call back function and not carry out intrinsic touch events to bump funciton
        /// </summary>
        private void Function_Restore_Touch()
        {
            // This method looks through the on-screen entries and, for each selected Recall entry,
            // runs a touch unbump through either the item path or the order path. Normal and
            // Preview entries are left alone. It does not call DrawScreen itself, and its
            // Function_BumpOrder call skips the redraw because it uses TouchUnBump.
            int m_OrderPos = -1;

            List<int> List_OrderPos = new List<int>();
            List<indexEntryStruct> List_indexEntryStruct = new List<indexEntryStruct>();

            int intEntryCount = -1;

            // Normally the number of entries read is NumberOfPanels. While IsX1CrunchActive is
            // true, CurrentIndex.Count + 1 entries are read instead; for example, a Count of 7
            // reads entries 0 through 7.
            if (!IsX1CrunchActive())
            {
                //normal operation
                intEntryCount = CurrentMode.NumberOfPanels;
            }
            else
            {
                //x1 crunch mode                
                intEntryCount = CurrentMode.CurrentIndex.Count + 1;
            }

            // Only the first entry for each OrderPos is kept, so an order shown across several
            // panels is handled once. Entries with OrderPos -1 are skipped.
            for (int intEntryID = 0; intEntryID < intEntryCount; intEntryID++)
            {
                m_OrderPos = CurrentMode.CurrentIndex.Entry[intEntryID].OrderPos;

                if (m_OrderPos > -1)
                {
                    if (List_OrderPos.Contains(m_OrderPos))
                    {
                        //do nothing, dont make copy of entry in the list of index entry
                    }
                    else
                    {
                        //create a list of key/value pair for OrderPos/indexEntryStruct
                        List_OrderPos.Add(m_OrderPos);
                        List_indexEntryStruct.Add(CurrentMode.CurrentIndex.Entry[intEntryID]);
                    }
                }
            }

            for (int v_index = 0; v_index < List_indexEntryStruct.Count; v_index++)
            {
                m_OrderPos = List_indexEntryStruct[v_index].OrderPos;

                switch (List_indexEntryStruct[v_index].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        break;
                    case OrderType.Recall:
                        if (CurrentMode.ID == ScreenMode.ItemView)
                        {
                            // In ItemView, selection is judged by the raw item at the entry's
                            // StartItem. RecallCount is reset to 0 and the unbump goes through
                            // Function_BumpFireItem.
                            if (CVM.Orders[m_OrderPos].Raw_Item_Selected[List_indexEntryStruct[v_index].StartItem])
                            {
                                CurrentMode.RecallCount = 0;

                                // Mar 5 2008, veto touch bump request
                                Function_BumpFireItem(List_indexEntryStruct[v_index], enumBumpCommandList.TouchUnBump);


                                CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                            }
                        }
                        else
                        {
                            // In the other modes, an order that is OrderSelected is unbumped
                            // through Function_BumpOrder with printing off. With AllowUnBump on,
                            // this returns it to Complete. FormatOrder then rebuilds its view.
                            if (CVM.Orders[m_OrderPos].OrderSelected)
                            {
                                CurrentMode.RecallCount = 0;

                                // Mar 5 2008, veto touch bump request
                                Function_BumpOrder(List_indexEntryStruct[v_index], enumBumpCommandList.TouchUnBump, false);


                                CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                            }
                        }

                        break;
                }


            }
        }

        private void Function_TouchBumpSelectedItemsAndOrders()
        {
            // This method applies a touch bump to what is selected on screen. It bumps whole
            // selected orders, or only the selected items within an order, and closes the order
            // once all its main raw items are touch bumped. It then clears the selections,
            // reformats each order and redraws once.
            int m_OrderPos = -1;

            List<int> List_OrderPos = new List<int>();
            List<indexEntryStruct> List_indexEntryStruct = new List<indexEntryStruct>();

            int intEntryCount = -1;


            // The entry count rule is the same as in Function_Restore_Touch: NumberOfPanels, or
            // CurrentIndex.Count + 1 while IsX1CrunchActive is true.
            if (!IsX1CrunchActive())
            {
                //normal operation
                intEntryCount = CurrentMode.NumberOfPanels;
            }
            else
            {
                //x1 crunch mode                
                intEntryCount = CurrentMode.CurrentIndex.Count + 1;
            }

            // Entries are de-duplicated by OrderPos, keeping the first entry for each order and
            // skipping empty entries with OrderPos -1.
            for (int intEntryID = 0; intEntryID < intEntryCount; intEntryID++)
            {
                m_OrderPos = CurrentMode.CurrentIndex.Entry[intEntryID].OrderPos;

                if (m_OrderPos > -1)
                {
                    if (List_OrderPos.Contains(m_OrderPos))
                    {
                        //do nothing, dont make copy of entry in the list of index entry
                    }
                    else
                    {
                        //create a list of key/value pair for OrderPos/indexEntryStruct
                        List_OrderPos.Add(m_OrderPos);
                        List_indexEntryStruct.Add(CurrentMode.CurrentIndex.Entry[intEntryID]);
                    }
                }
            }


            Boolean bRedraw = false;
            // This single timestamp becomes the bump time of every raw item closed in this pass.
            System.DateTime PrecisionTime = System.DateTime.Now;


            for (int v_index = 0; v_index < List_indexEntryStruct.Count; v_index++)
            {
                m_OrderPos = List_indexEntryStruct[v_index].OrderPos;

                switch (List_indexEntryStruct[v_index].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:

                        // A selected whole order is bumped with TouchBump and printing allowed.
                        // TouchBump skips confirmation and the fire rules in Function_BumpOrder,
                        // so only RawDataChanged and the status rules decide.
                        if (CVM.Orders[m_OrderPos].OrderSelected)
                        {
                            //bump the entire order if it is in the project area
                            bRedraw = true;

                            Function_BumpOrder(List_indexEntryStruct[v_index], enumBumpCommandList.TouchBump, true);


                            CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                        }
                        else
                        {


                            #region SelectByCourse and item select supported in 5.94
                            //bump a portion of an order
                            if ((CVM.Options.SelectByCourse | CVM.Options.SelectByItem) || CurrentMode.ID == ScreenMode.ItemView)
                            {
                                // A partial bump needs SelectByCourse or SelectByItem, or the
                                // ItemView screen; the `|` operator evaluates both flags. The loop
                                // indexes the formatted items (ItemCount, ItemSelected), not the
                                // raw item arrays.
                                Boolean bDoTouch = false;

                                List<int> intTouchList = new List<int>();

                                for (int index = 0; index < CVM.Orders[m_OrderPos].ItemCount; index++)
                                {
                                    if (CVM.Orders[m_OrderPos].ItemSelected[index])
                                    {

                                        // Selected Main and Combo items are always taken. A
                                        // selected Course line is taken on the expo and
                                        // manager-expo functions only when its course is fully
                                        // bumped or AllowBumpIncomplete is on, and it is always
                                        // taken elsewhere. Other item types are ignored.
                                        switch (CVM.Orders[m_OrderPos].ItemType[index])
                                        {
                                            case itemType.Main:
                                            case itemType.Combo:
                                                bRedraw = true;
                                                bDoTouch = true;
                                                intTouchList.Add(index);
                                                break;
                                            case itemType.Course:
                                                switch (CVM.Options.Prod_Function)
                                                {
                                                    case enumProdFunction.Expo_1:
                                                    case enumProdFunction.MgrExpo_1:
                                                    case enumProdFunction.Expo_2:
                                                    case enumProdFunction.MgrExpo_2:
                                                    case enumProdFunction.Expo_3:
                                                    case enumProdFunction.MgrExpo_3:
                                                        //disallow bump if not bump allowed incomplete is on
                                                        //and not all items have been bumped for previously selected...                                                
                                                        Boolean v_AllItemsBumped = AllItemsBumpedForThisCourse(m_OrderPos, CVM.Orders[m_OrderPos].ItemCourseNumber[index]);
                                                        //ensure does not prevent for production site bumping
                                                        if (CVM.Options.AllowBumpIncomplete)
                                                        { v_AllItemsBumped = true; }

                                                        // Example: on the first expo function, with course 2
                                                        // holding one Bumped and one Fired main item and
                                                        // AllowBumpIncomplete off, selecting the course 2
                                                        // line adds nothing.
                                                        if (v_AllItemsBumped)
                                                        {
                                                            bRedraw = true;
                                                            bDoTouch = true;
                                                            intTouchList.Add(index);
                                                        }
                                                        else
                                                        {
                                                            //disallow bump
                                                        }
                                                        break;
                                                    case enumProdFunction.NotUsed:
                                                    default:
                                                        bRedraw = true;
                                                        bDoTouch = true;
                                                        intTouchList.Add(index);
                                                        break;
                                                }
                                                break;
                                        }//switch (CVM.Orders[OrderPos].ItemType[index])                                    
                                    }
                                }

                                if (intTouchList.Count > 0)
                                {
                                    // The collected formatted indexes are passed on in one call
                                    // with Bumped as the target status.
                                    Function_Touch_BumpFire_ItemsWithinOrder(m_OrderPos, intTouchList, itemCookStatus.Bumped);
                                }

                                // Once AllRawMainItemsTouchBumped is true, Main and Combo raw
                                // items are set to Bumped and all other raw items to Empty, each
                                // with the shared time and cleared flags. The order is then
                                // reformatted and passed to Function_BumpOrder with printing off.
                                // If that call decides to bump, its loop sets every raw item to
                                // Bumped.
                                if (CVM.Orders[m_OrderPos].AllRawMainItemsTouchBumped)
                                {
                                    for (int i = 0; i < CVM.Orders[m_OrderPos].RawItemCount; i++)
                                    {

                                        switch (CVM.Orders[m_OrderPos].RawItemType[i])
                                        {
                                            case itemType.Main:
                                            case itemType.Combo:
                                                CVM.Orders[m_OrderPos].RawItemCookStatus[i] = itemCookStatus.Bumped;
                                                
                                                
                                                break;
                                            default:
                                                CVM.Orders[m_OrderPos].RawItemCookStatus[i] = itemCookStatus.Empty;
                                                break;
                                        }


                                        //boolean values should be redundant as we are inside the loop which tests for it
                                        //but do this for better coding, because i think a bug is being stress tested                                
                                        CVM.Orders[m_OrderPos].RawItemBumpTime[i] = PrecisionTime;
                                        CVM.Orders[m_OrderPos].Raw_Item_Bumped_By_Touch[i] = false;
                                        CVM.Orders[m_OrderPos].Raw_Item_Selected[i] = false;
                                    }
                                    bRedraw = true;
                                    CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                    Function_BumpOrder(List_indexEntryStruct[v_index], enumBumpCommandList.TouchBump, false);
                                }
                                else if (bDoTouch)
                                {
                                    CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                }


                            }
                            #endregion


                        }
                        break;
                    case OrderType.Recall:
                        // A Recall entry is only deselected here. This unbump request does not
                        // unbump the order.
                        bRedraw = true;
                        CVM.Orders[m_OrderPos].OrderSelected = false;   // Mar 5 2008 un-bump request
                        break;
                }//switch (List_indexEntryStruct[v_index].Type)              
              

                // Every raw selection of each processed order is cleared, including items whose
                // type was ignored above.
                for (int i = 0; i < CVM.Orders[m_OrderPos].RawItemCount; i++)
                {                    
                    CVM.Orders[m_OrderPos].Raw_Item_Selected[i] = false;
                }//for (int i = 0; i < CVM.Orders[m_OrderPos].RawItemCount; i++)

                //always FormatOrder, even when bRedraw is false because other actions might have been done within the status
                //of the loop to process items
                CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
            }

            // The screen is redrawn once, after all orders are processed, and only if some entry
            // was acted on.
            if (bRedraw)
            {
                CurrentMode.DrawScreen(this);
            }
        }

        private Boolean AllItemsBumpedForThisCourse(int OrdPos, int CourseNumber)
        {
            // Returns false at the first Main or Combo item in the given course whose formatted
            // ItemCookStatus is not Bumped. Course lines and other types are skipped, so a course
            // with no Main or Combo items counts as fully bumped.
            for (int intItemPosition = 0; intItemPosition < CVM.Orders[OrdPos].ItemCount; intItemPosition++)
            {
                if (CVM.Orders[OrdPos].ItemCourseNumber[intItemPosition] == CourseNumber)
                {
                    switch (CVM.Orders[OrdPos].ItemType[intItemPosition])
                    {
                        case itemType.Main:
                        case itemType.Combo:

                            if (!(CVM.Orders[OrdPos].ItemCookStatus[intItemPosition] == itemCookStatus.Bumped))
                            {
                                return false;
                            }
                            break;

                    }
                }
            }

            return true;
        }

        private void Function_TouchFireSelectedItemsAndOrders()
        {
            // This mirrors the touch bump handler but fires instead: it uses the same on-screen
            // entry gathering, de-duplication, clearing of selections, reformatting and single
            // redraw.
            int m_OrderPos = -1;

            List<int> List_OrderPos = new List<int>();
            List<indexEntryStruct> List_indexEntryStruct = new List<indexEntryStruct>();

            int intEntryCount = -1;

            if (!IsX1CrunchActive())
            {
                //normal operation
                intEntryCount = CurrentMode.NumberOfPanels;
            }
            else
            {
                //x1 crunch mode                
                intEntryCount = CurrentMode.CurrentIndex.Count + 1;
            }

            for (int intEntryID = 0; intEntryID < intEntryCount; intEntryID++)
            {
                m_OrderPos = CurrentMode.CurrentIndex.Entry[intEntryID].OrderPos;

                if (m_OrderPos > -1)
                {
                    if (List_OrderPos.Contains(m_OrderPos))
                    {
                        //do nothing, dont make copy of entry in the list of index entry
                    }
                    else
                    {
                        //create a list of key/value pair for OrderPos/indexEntryStruct
                        List_OrderPos.Add(m_OrderPos);
                        List_indexEntryStruct.Add(CurrentMode.CurrentIndex.Entry[intEntryID]);
                    }
                }
            }

            Boolean bRedraw = false;


            for (int v_index = 0; v_index < List_indexEntryStruct.Count; v_index++)
            {
                m_OrderPos = List_indexEntryStruct[v_index].OrderPos;

                switch (List_indexEntryStruct[v_index].Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:

                        if (CVM.Orders[m_OrderPos].OrderSelected)
                        {
                            //fire the entire order if it is in the project area
                            bRedraw = true;

                            // A selected whole order goes through Function_BumpOrder with
                            // TouchFire. An unfired order fires, and an already fired order goes
                            // back to NotFired. With EnableFire off, TouchFire falls through to
                            // the status bump rules instead.
                            Function_BumpOrder(List_indexEntryStruct[v_index], enumBumpCommandList.TouchFire, true);


                            CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                        }
                        else
                        {


                            #region SelectByCourse and item select supported in 5.94
                            //fire a portion of an order
                            if (CVM.Options.EnableFire || CurrentMode.ID == ScreenMode.ItemView)
                            {
                                // A partial fire needs EnableFire or the ItemView screen. Unlike
                                // the bump handler, Course lines are taken with no check of the
                                // course's other items.
                                Boolean bDoTouch = false;

                                List<int> intTouchList = new List<int>();

                                for (int index = 0; index < CVM.Orders[m_OrderPos].ItemCount; index++)
                                {
                                    if (CVM.Orders[m_OrderPos].ItemSelected[index])
                                    {
                                        switch (CVM.Orders[m_OrderPos].ItemType[index])
                                        {
                                            case itemType.Main:
                                            case itemType.Combo:
                                            case itemType.Course:
                                                bRedraw = true;
                                                bDoTouch = true;
                                                intTouchList.Add(index);
                                                break;
                                        }//switch (CVM.Orders[OrderPos].ItemType[index])                                    
                                    }
                                }

                                if (intTouchList.Count > 0)
                                {
                                    // Items are passed on with Fired as the target status. There
                                    // is no follow-up step here that closes the whole order.
                                    Function_Touch_BumpFire_ItemsWithinOrder(m_OrderPos, intTouchList, itemCookStatus.Fired);
                                }

                                if (bDoTouch)
                                {
                                    CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                }
                            }
                            #endregion


                        }
                        break;
                    case OrderType.Recall:
                        // A Recall entry is only deselected here.
                        bRedraw = true;
                        CVM.Orders[m_OrderPos].OrderSelected = false;   // Mar 5 2008 un-bump request
                        break;
                }//switch (List_indexEntryStruct[v_index].Type)              


                // Every raw selection of each processed order is cleared before it is reformatted.
                for (int i = 0; i < CVM.Orders[m_OrderPos].RawItemCount; i++)
                {
                    CVM.Orders[m_OrderPos].Raw_Item_Selected[i] = false;
                }//for (int i = 0; i < CVM.Orders[m_OrderPos].RawItemCount; i++)

                // always FormatOrder, even when bRedraw is false because other actions might have been done within the status
                // of the loop to process items
                CVM.Orders[m_OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
            }

            // The screen is redrawn once if any entry was acted on.
            if (bRedraw)
            {
                CurrentMode.DrawScreen(this);
            }
        }

        #endregion

        #region ChangeScreenModes, April 2 2008
        /// <summary>
        /// Changes modes of the display device.
        /// </summary>
        public void Function_SwitchTo(ScreenMode newMode)
        {
            // Each mode is routed to its own layout method with false, so the change is always
            // broadcast to other stations. The template, reformatting and redraw work all happens
            // inside those methods.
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

                case ScreenMode.ItemView:
                    Function_SwitchToItemView(false);
                    break;

                case ScreenMode.ScreenSaver:
                    // The screen saver method takes no broadcast flag.
                    Function_SwitchToScreenSaver();
                    break;

                // None and any value not listed fall back to the five-by-two layout.
                case ScreenMode.None:
                default:
                    Function_SwitchTo5x2(false);
                    break;
            }
        }

        private void Function_SwitchTo3x1(Boolean bGlobalRequest)
        {
            // ModeX1 is created once and reused by the three-, four- and five-by-one layouts shown
            // here. The assigned ID is the only thing that tells these layouts apart, and it is
            // set ahead of ResetData and ReSize.
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.ThreeByOne;
            CurrentMode.ResetData();
            CurrentMode.ReSize();


            // Orders are reformatted only for the BBops and CombineModsUsingMain priority
            // settings. PrioritizeBy can equal only one of them, so FormatAllOrders runs at most
            // once.
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();


            // When m_BB is set, it is given the new mode ID through SetBBLayout.
            if (m_BB != null)
            {
                m_BB.SetBBLayout(this.CurrentMode.ID);
            }
            // Passing true for bGlobalRequest suppresses the "SwitchToThreeByOne" broadcast.
            // Function_SwitchTo always passes false.
            if (!bGlobalRequest)
            {
                Function_SendGlobalScreenMode("SwitchToThreeByOne");
            }
            // The screen is redrawn last, after the template, data and layout are all in place.
            CurrentMode.DrawScreen(this);
        }

        private void Function_SwitchTo4x1(Boolean bGlobalRequest)
        {
            // The steps match the three-by-one switch; only the ID FourByOne and the broadcast
            // name differ.
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.FourByOne;
            CurrentMode.ResetData();
            CurrentMode.ReSize();


            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();

            if (m_BB != null)
            {
                m_BB.SetBBLayout(this.CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                // The broadcast name "SwitchToFourByOne" is sent unless bGlobalRequest is true.
                Function_SendGlobalScreenMode("SwitchToFourByOne");
            }
            CurrentMode.DrawScreen(this);
        }

        private void Function_SwitchTo5x1(Boolean bGlobalRequest)
        {
            // The steps match the three-by-one switch; only the ID FiveByOne and the broadcast
            // name differ.
            if (ModeX1 == null) ModeX1 = new ModeX1Template();
            CurrentMode = ModeX1;

            CurrentMode.ID = ScreenMode.FiveByOne;
            CurrentMode.ResetData();
            CurrentMode.ReSize();


            if (CVM.Options.PrioritizeBy == PrioritizeFunction.BBops) CVM.Orders.FormatAllOrders();
            if (CVM.Options.PrioritizeBy == PrioritizeFunction.CombineModsUsingMain) CVM.Orders.FormatAllOrders();

            if (m_BB != null)
            {
                m_BB.SetBBLayout(this.CurrentMode.ID);
            }
            if (!bGlobalRequest)
            {
                // The broadcast name "SwitchToFiveByOne" is sent unless bGlobalRequest is true.
                Function_SendGlobalScreenMode("SwitchToFiveByOne");
            }
            CurrentMode.DrawScreen(this);
        }
        #endregion
    }
}
