/*
 * Handles a touch bump or fire on kitchen order items by deciding whether each raw item should be
 * bumped, fired, recalled or used to request a recipe. The touch entry point splits a displayed
 * item into its raw item positions and runs the per-item routine once for each. That routine picks
 * at most one action from the item's cook status, the command, the order status, the production
 * function and the options. A bump stamps times, feeds the order-time averages, marks trailing
 * modifiers, closes the order once every item is bumped, then notifies, prints, forwards and
 * records statistics. A fire stamps the start time that a later bump measures elapsed time from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using System.Timers;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;

namespace TORNEREL
{
    public partial class MainForm2 : Form
    {
        #region Function_Touch_BumpFire_ItemsWithinOrder
        /// <summary>
        /// Expands one displayed item of an order into its raw items and bumps or fires each one.
        /// Only Bumped and Fired states cause any action; any other state, or an order position of
        /// -1, does nothing.
        /// </summary>
        private void Function_Touch_BumpFire_ItemsWithinOrder(int OrderPosition,int ItemPosition,itemCookStatus state)
        {
            if (OrderPosition > -1)
            {
                int nItemPos    = 0;
                // The position string packs raw item indexes as three-digit fields, so "004007"
                // gives 6 / 3 = 2 items, at indexes 4 and 7. Integer division ignores any trailing
                // partial field.
                int numItems    = CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Length / 3;

                for (int x=0; x < numItems; x++)
                {
                    // Reads field x; a field that is not numeric makes Convert.ToInt32 throw.
                    nItemPos = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Substring(x * 3, 3));

                    // Each raw item gets its own single-item index of Normal type, so StartItem
                    // and EndItem are the same.
                    indexEntryStruct idx = new indexEntryStruct();
                    idx.OrderPos    = OrderPosition;
                    idx.StartItem   = nItemPos;
                    idx.EndItem     = nItemPos;
                    idx.Type        = OrderType.Normal;

                    switch (state)
                    {
                        case itemCookStatus.Bumped:
                            Function_BumpItem(idx, enumBumpCommandList.TouchBump);
                            break;
                        case itemCookStatus.Fired:
                            Function_BumpItem(idx, enumBumpCommandList.TouchFire);
                            break;
                    }
                }
            }
        }
        #endregion
        #region Function_BumpItem
        /// <summary>
        /// Applies one bump command to the raw item at idx.StartItem. Normal and Preview orders go
        /// through the recipe, fire and bump logic, and Recall orders may be un-bumped.
        /// </summary>
        private void Function_BumpItem(indexEntryStruct idx, enumBumpCommandList cmd)
        {
            // Any touch command cancels recipe selection, so the recipe branch below is reached
            // only by a Normal command.
            if (cmd != enumBumpCommandList.Normal)
            {
                CurrentMode.RecipeSelected = false;
            }

            // Modifier items are never acted on directly; they follow the item above them in the
            // loops further down. Because the check is short-circuited, an order position of -1 is
            // never used as an index.
            if ((idx.OrderPos > -1) && (CVM.Orders[idx.OrderPos].RawItemType[idx.StartItem] != itemType.Modifier))
            {
                switch (idx.Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        // One timestamp serves as the bump time, the fire start time and the
                        // order's bumped time, so all of them match exactly.
                        DateTime   TimeOfBump = DateTime.Now;

                        if (CurrentMode.RecipeSelected)
                        {
                            // Recipe Specified
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                // The recipe is requested only for Complete, Finalized or Parked
                                // orders. For any other status nothing happens and RecipeSelected
                                // stays set, so the next press is again treated as a recipe
                                // request.
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    string     recipeDescr = CVM.Orders[idx.OrderPos].RawItemText[idx.StartItem].Trim();
                                    string     recipePLU   = CVM.Orders[idx.OrderPos].Raw_Item_RecipeID[idx.StartItem].Trim();
                                    string     recipeType  = CVM.Orders[idx.OrderPos].RawDataType;

                                    Function_RequestRecipe(recipeDescr, recipePLU, recipeType);
                                    CurrentMode.RecipeSelected = false;
                                    CurrentMode.DrawScreen(this);
                                    break;
                            }
                        }

                        else
                        {
                            // The switch below sets at most one of these flags, and the touch
                            // overrides keep them exclusive. The bump and fire blocks therefore
                            // never both run for one call.
                            bool    BumpIt  = false;
                            bool    FireIt  = false;

                            switch (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem])
                            {
                                case itemCookStatus.Fired:
                                    BumpIt = true;
                                    break;
                                // A not-fired item is normally fired. With EnableFire off it is
                                // bumped straight away, skipping the fired state.
                                case itemCookStatus.NotFired:
                                    FireIt = true;

                                    if (!CVM.Options.EnableFire)
                                    {
                                        BumpIt  = true;
                                        FireIt  = false;
                                    }
                                    break;
                                // A bumped item is bumped again only on Expo stations. On other
                                // stations a Normal command on a bumped item does nothing.
                                case itemCookStatus.Bumped:
                                    switch (CVM.Options.Prod_Function)
                                    {
                                        case enumProdFunction.Expo_1:
                                        case enumProdFunction.Expo_2:
                                        case enumProdFunction.Expo_3:
                                            FireIt = false;
                                            BumpIt = true;
                                            break;
                                    }
                                    break;
                            }

                            // Touch commands override the status-based choice, so TouchBump bumps
                            // even a not-fired item, subject to the checks below.
                            if (cmd == enumBumpCommandList.TouchBump)
                            {
                                BumpIt = true;
                                FireIt = false;
                            }

                            if (cmd == enumBumpCommandList.TouchFire)
                            {
                                BumpIt = false;
                                FireIt = true;
                            }

                            // Order-status gate for firing: Started orders need
                            // AllowBumpIncomplete, the listed closed or held statuses always pass,
                            // and every other status blocks.
                            if (FireIt)
                            {
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Started:
                                        FireIt = false;
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            FireIt = true;
                                        }
                                        break;
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        FireIt = true;
                                        break;
                                    default:
                                        FireIt = false;
                                        break;
                                }

                                // On Expo and manager Expo stations, this result replaces the
                                // status gate above. The fire is allowed once cooking has started
                                // on the order, or whenever AllowBumpIncomplete is on.
                                switch (CVM.Options.Prod_Function)
                                {
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.MgrExpo_3:
                                        FireIt = false;
                                        if (CVM.Orders[idx.OrderPos].OrderCookStatus > ordCookStatus.NotStarted)
                                        {
                                            FireIt = true;
                                        }
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            FireIt = true;
                                        }
                                        break;
                                }
                            }


                            // The bump uses the same two-stage gate as the fire, with the
                            // production-function check again overriding the order-status result.
                            if (BumpIt)
                            {
                                switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                {
                                    case ordStatus.Started:
                                        BumpIt = false;
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            BumpIt = true;
                                        }
                                        break;
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                    case ordStatus.Cancelled:
                                        BumpIt = true;
                                        break;
                                    default:
                                        BumpIt = false;
                                        break;
                                }

                                switch (CVM.Options.Prod_Function)
                                {
                                    case enumProdFunction.Expo_1:
                                    case enumProdFunction.Expo_2:
                                    case enumProdFunction.Expo_3:
                                    case enumProdFunction.MgrExpo_1:
                                    case enumProdFunction.MgrExpo_2:
                                    case enumProdFunction.MgrExpo_3:
                                        BumpIt = false;
                                        if (CVM.Orders[idx.OrderPos].OrderCookStatus > ordCookStatus.NotStarted)
                                        {
                                            BumpIt = true;
                                        }
                                        if (CVM.Options.AllowBumpIncomplete)
                                        {
                                            BumpIt = true;
                                        }
                                        break;
                                }
                            }

                            if (BumpIt)
                            {
                                CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] = itemCookStatus.Bumped;
                                CVM.Orders[idx.OrderPos].RawItemBumpTime[idx.StartItem] = TimeOfBump;
                                // This start time is the fire time stamped in the fire block, so
                                // the elapsed time runs from fire to bump.
                                DateTime itemStartTime = CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem];

                                //--- TargetTime determines which time to use for AverageTime computations ---
                                int nTargetTime = CVM.Options.TargetTime;
                                // In countdown mode the target comes from the order's longest item
                                // cook time times 60, rounded. For example, 7.5 gives a target of
                                // 450 instead of the configured TargetTime.
                                if (CVM.Options.Countdown)
                                {
                                    nTargetTime = (int)System.Math.Round((CVM.Orders[idx.OrderPos].LongestItemCookTime * 60), 0);
                                }

                                CVM.AverageOrderTimes.RecordElapsedTime(TimeOfBump.Subtract(itemStartTime), nTargetTime);

                                CVM.Orders[idx.OrderPos].Raw_Item_Selected[idx.StartItem]           = false;
                                CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[idx.StartItem]    = true;

                                // Modifiers directly below the item belong to it and are cleared
                                // with it. The loop stops at the first non-modifier, which starts
                                // the next item.
                                for (int i = idx.StartItem + 1; i < CVM.Orders[idx.OrderPos].RawItemCount; i++)
                                {
                                    if (CVM.Orders[idx.OrderPos].RawItemType[i] == itemType.Modifier)
                                    {
                                        CVM.Orders[idx.OrderPos].Raw_Item_Selected[i] = false;
                                        CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[i] = true;

                                        // In ItemView mode the modifiers are deselected but keep
                                        // their bumped-by-touch flag cleared.
                                        if (CurrentMode.ID == ScreenMode.ItemView)
                                        {
                                            CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[i] = false;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                // When the order reports every item bumped, the whole order is
                                // closed with the same bump time, and its per-item touch flags are
                                // cleared.
                                if (CVM.Orders[idx.OrderPos].AllItemsBumped)
                                {
                                    CVM.Orders[idx.OrderPos].OrderStatus        = ordStatus.Bumped;
                                    CVM.Orders[idx.OrderPos].LocalTimeBumped    = TimeOfBump;
                                    CVM.Orders[idx.OrderPos].OrderSelected      = false;
                                    CVM.Orders[idx.OrderPos].ClearRawItemsBumpedByTouch();

                                    Function_SendSpanEvent(idx, spanEventType.SpanOrderBump);
                                }

                                // Notifications go out after the item and order state are updated,
                                // so receivers see the final status.
                                Function_SendItemBumpToCVMUtility(idx);
                                Function_Timing_SendItemFireBump(idx, "Timing_ItemBumped");

                                bool    PrintThis = true;

                                if (CVM.Options.ConditionalPrinting)
                                {
                                    string    sTemp = CVM.Options.ConditionalPrintingText;

                                    // Printing is skipped only when the conditional text contains
                                    // neither the revenue name nor the mode name. The
                                    // non-short-circuit & evaluates both Contains calls. For
                                    // example, with the text "DineIn;Bar" and the revenue name
                                    // "Bar", the chit prints.
                                    if (!sTemp.Contains(CVM.Orders[idx.OrderPos].RevenueName.Trim()) &
                                        (!sTemp.Contains(CVM.Orders[idx.OrderPos].ModeName.Trim())))
                                    {
                                        PrintThis = false;
                                    }
                                }

                                if (PrintThis)
                                {
                                    Function_PrintItemChit(idx, IndexBy.Item, itemCookStatus.Bumped);
                                }

                                // Forwards the raw data lines that the item came from, from
                                // StartItem to EndItem, using the forward-on-bump setting.
                                Function_ForwardItemsToCVM(idx.OrderPos,
                                                           CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.StartItem],
                                                           CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.EndItem],
                                                           CVM.Options.ForwardOnBump);

                                CVM.Stats.RecordItemBump(CVM.Orders[idx.OrderPos], idx);

                                // TouchBump skips the reformat, redraw and save here, so a
                                // multi-item touch does not repeat this work for each raw item.
                                if (cmd != enumBumpCommandList.TouchBump)
                                {
                                    CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                    CurrentMode.DrawScreen(this);
                                    CVM.Orders.SerializeToDisk();
                                }
                            }

                            if (FireIt)
                            {
                                // Only an item ranked below Fired is fired, so firing an already
                                // fired item again changes nothing and does not reset its start
                                // time.
                                if (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] < itemCookStatus.Fired)
                                {
                                    CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] = itemCookStatus.Fired;
                                    // Resets the start time to now; the bump block measures cook
                                    // time from this moment.
                                    CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem] = TimeOfBump;

                                    CVM.Orders[idx.OrderPos].Raw_Item_Selected[idx.StartItem] = false;

                                    // Deselects the item's trailing modifiers, stopping at the
                                    // next non-modifier. Unlike a bump, it leaves their touch
                                    // flags alone.
                                    for (int i = idx.StartItem + 1; i < CVM.Orders[idx.OrderPos].RawItemCount; i++)
                                    {
                                        if (CVM.Orders[idx.OrderPos].RawItemType[i] == itemType.Modifier)
                                        {
                                            CVM.Orders[idx.OrderPos].Raw_Item_Selected[i] = false;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }


                                    Function_Timing_SendItemFireBump(idx, "Timing_ItemFired");

                                    bool    PrintThis = true;

                                    if (CVM.Options.ConditionalPrinting)
                                    {
                                        string    sTemp = CVM.Options.ConditionalPrintingText;

                                        if (!sTemp.Contains(CVM.Orders[idx.OrderPos].RevenueName.Trim()) &
                                            (!sTemp.Contains(CVM.Orders[idx.OrderPos].ModeName.Trim())))
                                        {
                                            PrintThis = false;
                                        }
                                    }

                                    if (PrintThis)
                                    {
                                        Function_PrintItemChit(idx, IndexBy.Item, itemCookStatus.Fired);
                                    }

                                    Function_ForwardItemsToCVM(idx.OrderPos,
                                                               CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.StartItem],
                                                               CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.EndItem],
                                                               CVM.Options.ForwardOnFire);

                                    // TouchFire skips the reformat, redraw and save for the same
                                    // reason TouchBump does in the bump block.
                                    if (cmd != enumBumpCommandList.TouchFire)
                                    {
                                        CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                        CurrentMode.DrawScreen(this);
                                        CVM.Orders.SerializeToDisk();
                                    }
                                }
                            }
                        }
                        break;
                    // Recall un-bumps the item only when AllowUnBump is on. It puts the item back
                    // to Fired and the order back to Complete, and redraws without saving to disk.
                    case OrderType.Recall:
                        if (CVM.Options.AllowUnBump)
                        {
                            CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem]   = itemCookStatus.Fired;
                            CVM.Orders[idx.OrderPos].OrderStatus                        = ordStatus.Complete;
                            CVM.Orders[idx.OrderPos].OrderSelected                      = false;
                            CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[idx.StartItem] = false;
                            CVM.Orders[idx.OrderPos].Raw_Item_Selected[idx.StartItem]   = false;
                            CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                            CurrentMode.DrawScreen(this);
                        }
                        break;
                }
            }
        }
        #endregion
        
    }
}
