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
        public void Function_BuildAndSendLoadData()
        {
            // "00" means load balancing is off, and nothing is sent.
            if (CVM.Options.LoadBalance != "00")
            {
                // The payload is fixed-width 5-character fields: the ratio first, then one field
                // per order-list entry. For example, a ratio of 42 with orders "7" and "103" gives
                // "000420000700103". A value longer than 5 characters is not cut, so it shifts
                // every field after it.
                string    strData  = CVM.Orders.Load_Ratio.ToString().PadLeft(5, '0');
                for (int ordpos = 0; ordpos < CVM.Orders.Load_OrderList.Count; ordpos++)
                {
                    strData += CVM.Orders.Load_OrderList[ordpos].PadLeft(5, '0');
                }

                // Unlike forwarding, load data goes only to the first connected device whose
                // FuncAs matches the LoadBalance setting; the break stops the search there.
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (CVM.DetectCVMs.ConnectedDevices[i].FuncAs == CVM.Options.LoadBalance)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                        {
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, 
                                             11058, "LoadData", Encoding.Default.GetBytes(strData));
                            break;
                        }
                    }
                }
            }
        }

        #region Function_SendOrderBumpedToCVMUtility
        private void Function_SendOrderBumpedToCVMUtility(int nOrdPos)
        {
            // The binary record goes to the utility only when Custom.NorveNor is off; the XML
            // export covers the other case.
            if (!Custom.NorveNor)
            {
                // Training orders are never reported.
                if (CVM.Orders[nOrdPos].TrainingMode)
                    return;

                switch (CVM.Orders[nOrdPos].OrderStatus)
                {
                    case ordStatus.Bumped:
                    case ordStatus.BumpedParked:
                        if (CVM.Options.SendOrderBumpedToCVMUtility)
                        {
                            MemoryStream    MS = new MemoryStream();
                            BinaryWriter    BW = new BinaryWriter(MS);

                            // The record is a series of length-prefixed BinaryWriter strings, with
                            // each label name followed by its value. Values are written in their
                            // own types, so order and types must stay in step with the reader.
                            BW.Write("OrderID");
                            BW.Write(CVM.Orders[nOrdPos].OrderID);
                            BW.Write("OrderNumber");
                            BW.Write(CVM.Orders[nOrdPos].OrderNumber);
                            BW.Write("FuncAs");
                            BW.Write(CVM.Options.FunctionsAs);
                            BW.Write("MonitorName");
                            BW.Write(CVM.Options.MonitorName.Trim());
                            BW.Write("TargetTime");
                            BW.Write(CVM.Options.TargetTime.ToString());
                            BW.Write("WSNumber");
                            BW.Write(CVM.Orders[nOrdPos].WSNumber.Trim());
                            BW.Write("Server");
                            BW.Write(CVM.Orders[nOrdPos].ServerName.Trim());
                            BW.Write("Revenue");
                            BW.Write(CVM.Orders[nOrdPos].RevenueName.Trim());
                            BW.Write("Mode");
                            BW.Write(CVM.Orders[nOrdPos].ModeName.Trim());
                            BW.Write("Amount");
                            BW.Write(CVM.Orders[nOrdPos].OrderAmount.Trim());
                            BW.Write("Started");
                            BW.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeStarted));
                            BW.Write("Completed");
                            BW.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeCompleted));
                            BW.Write("Parked");
                            BW.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeParked));
                            BW.Write("Bumped");
                            BW.Write(CVM.ConvertDateToString(CVM.Orders[nOrdPos].LocalTimeBumped));

                            // The bytes are taken before the writer closes, because the bytes are
                            // read from the stream it writes to.
                            var data = MS.ToArray();
                            BW.Close();
                            MS.Close();

                            // When the utility is not connected, the packet is saved to disk
                            // instead of being dropped.
                            if (CVM.DetectCVMs.MainUtility.Connected)
                            {
                                superTx.Transmit(CVM.DetectCVMs.MainUtility.IP, 11057, "OrderBumpedToCVMUtility", data);
                            }
                            else
                            {
                                SharedSubs.CVMUtility_SavePacketToDisk("OrderBumpedToCVMUtility", data);
                            }

                        }
                        break;
                }
            }
        }
        #endregion
        #region Function_SendOrderBumpedXMLTo3rdParty
        private void Function_SendOrderBumpedXMLTo3rdParty(int nOrdPos)
        {
            if (!CVM.Orders[nOrdPos].TrainingMode)
            {
                switch (CVM.Orders[nOrdPos].OrderStatus)
                {
                    case ordStatus.Bumped:
                    case ordStatus.BumpedParked:
                        bool bProceed   = true;

                        if (CVM.Options.IPofServerWithoutCVMUtility.Trim() == "0.0.0.0")
                        {
                            bProceed = false;
                        }

                        if (!Custom.NorveNor)
                            bProceed = false;

                        if (CVM.Options.SendOrderBumpedToCVMUtility && bProceed)
                        {
                            try
                            {
                                // IPAddress.Parse checks the setting; a bad address throws and is
                                // logged by the catch below, so nothing is sent.
                                IPAddress   BroadcastIP = IPAddress.Parse(CVM.Options.IPofServerWithoutCVMUtility.Trim());
                                StringBuilder   XMLData = new StringBuilder();

                                XMLData.Append("<?xml version=\"1.0\" encoding=\"us-ascii\" standalone=\"yes\" ?>");
                                XMLData.Append("<BumpData>");
                                XMLData.Append("<Bump>");
                                XMLData.Append("<StoreNumber><![CDATA[" + CVM.Options.StoreNumber.Trim() + "]]></StoreNumber>");
                                XMLData.Append("<StoreType><![CDATA[" + CVM.Options.StoreType.Trim() + "]]></StoreType>");
                                XMLData.Append("<MonitorNumber>" + CVM.Options.FunctionsAs.Trim() + "</MonitorNumber>");
                                XMLData.Append("<MonitorName><![CDATA[" + CVM.Options.MonitorName.Trim() + "]]></MonitorName>");

                                switch (CVM.PosType)
                                {
                                    case posType.Generic001:
                                        if ((Custom.NorveNor) || (CVM.Options.Countdown))
                                        {
                                            // The ideal prep time is sent in seconds, from the
                                            // longest item cook time in minutes. For example, 1.25
                                            // minutes gives 75. Otherwise the TargetTime setting
                                            // is sent unchanged.
                                            XMLData.Append("<IdealPrepTime>" + ((int)System.Math.Round((CVM.Orders[nOrdPos].LongestItemCookTime * 60), 0)).ToString() + "</IdealPrepTime>");
                                        }
                                        else
                                        {
                                            XMLData.Append("<IdealPrepTime>" + CVM.Options.TargetTime + "</IdealPrepTime>");
                                        }
                                        break;
                                    case posType.MaitreD_2005:
                                    case posType.TELBEVEX_Serial:
                                    default:
                                        XMLData.Append("<IdealPrepTime>" + CVM.Options.TargetTime + "</IdealPrepTime>");
                                        break;
                                }

                                XMLData.Append("<OrderNumber><![CDATA[" + CVM.Orders[nOrdPos].OrderNumber.Trim() + "]]></OrderNumber>");
                                XMLData.Append("<CheckNumber><![CDATA[" + CVM.Orders[nOrdPos].Check_Number.Trim() + "]]></CheckNumber>");
                                XMLData.Append("<TableNumber><![CDATA[" + CVM.Orders[nOrdPos].Table_Number.Trim() + "]]></TableNumber>");
                                // OrderID is left-padded to 8 digits here, but sent unpadded in
                                // the binary utility record.
                                XMLData.Append("<OrderID><![CDATA[" + CVM.Orders[nOrdPos].OrderID.PadLeft(8, '0') + "]]></OrderID>");
                                XMLData.Append("<WSNumber><![CDATA[" + CVM.Orders[nOrdPos].WSNumber.Trim() + "]]></WSNumber>");
                                XMLData.Append("<Server><![CDATA[" + CVM.Orders[nOrdPos].ServerName.Trim() + "]]></Server>");
                                XMLData.Append("<Revenue><![CDATA[" + CVM.Orders[nOrdPos].RevenueName.Trim() + "]]></Revenue>");
                                XMLData.Append("<Mode><![CDATA[" + CVM.Orders[nOrdPos].ModeName.Trim() + "]]></Mode>");

                                // OrderAmount holds cents as text, for example "1250" becomes
                                // "12.50". The sign is taken from the raw text, and OrderAmount
                                // must parse as a number, or the catch logs the error.
                                string strAmount = (Convert.ToDouble(CVM.Orders[nOrdPos].OrderAmount.Trim()) * .01).ToString("0.00");

                                if (CVM.Orders[nOrdPos].OrderAmount.StartsWith("-"))
                                {
                                    strAmount = "-" + strAmount;
                                }

                                XMLData.Append("<Amount>" + strAmount + "</Amount>");
                                XMLData.Append("<Started>");
                                XMLData.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeStarted.ToString("yyyy-MM-dd") + "</Date>");
                                XMLData.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeStarted.ToString("HH:mm:ss") + "</Time>");
                                XMLData.Append("</Started>");
                                XMLData.Append("<Completed>");
                                XMLData.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeCompleted.ToString("yyyy-MM-dd") + "</Date>");
                                XMLData.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeCompleted.ToString("HH:mm:ss") + "</Time>");
                                XMLData.Append("</Completed>");
                                XMLData.Append("<Parked>");
                                XMLData.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeParked.ToString("yyyy-MM-dd") + "</Date>");
                                XMLData.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeParked.ToString("HH:mm:ss") + "</Time>");
                                XMLData.Append("</Parked>");
                                XMLData.Append("<Bumped>");
                                XMLData.Append("<Date>" + CVM.Orders[nOrdPos].LocalTimeBumped.ToString("yyyy-MM-dd") + "</Date>");
                                XMLData.Append("<Time>" + CVM.Orders[nOrdPos].LocalTimeBumped.ToString("HH:mm:ss") + "</Time>");
                                XMLData.Append("</Bumped>");

                                XMLData.Append("<MenuItems>");

                                // Only Main and Combo lines become XML items. Modifiers and other
                                // line types are left out.
                                for (int nRawPos = 0; nRawPos <= CVM.Orders[nOrdPos].RawItemCount; nRawPos++)
                                {
                                    switch (CVM.Orders[nOrdPos].RawItemType[nRawPos])
                                    {
                                        case itemType.Combo:
                                        case itemType.Main:
                                            XMLData.Append("<Item>");
                                            XMLData.Append("<Quantity>" + CVM.Orders[nOrdPos].RawItemQty[nRawPos].Trim() + "</Quantity>");
                                            XMLData.Append("<Text><![CDATA[" + CVM.Orders[nOrdPos].RawItemText[nRawPos].Trim() + "]]></Text>");
                                            XMLData.Append("<PrepTime>" + ((int)System.Math.Round((CVM.Orders[nOrdPos].RawItemCookTime[nRawPos] * 60), 0)).ToString() + "</PrepTime>");
                                            XMLData.Append("</Item>");
                                            break;
                                    }
                                }


                                XMLData.Append("</MenuItems>");

                                XMLData.Append("</Bump>");
                                XMLData.Append("</BumpData>");
                                // Encoding.ASCII turns characters outside ASCII into '?', which
                                // matches the us-ascii declaration.
                                byte[] b1Data = Encoding.ASCII.GetBytes(XMLData.ToString());

                                superTx.Transmit(CVM.Options.IPofServerWithoutCVMUtility.Trim(), 11057, "OrderBumpedTo3rdParty", b1Data);
                            }
                            catch (Exception ERR)
                            {
                                SharedSubs.LogError("Error Sending XML Export Bump data - " + ERR.ToString());
                            }
                        }
                        break;
                }
            }
        }
        #endregion

        private void Function_HighlightItem(int OrderPosition, int ItemPosition)
        {
            bool SelectionEnabled = false;

            if (OrderPosition > -1)
            {
                switch (CVM.Orders[OrderPosition].OrderStatus)
                {
                    case ordStatus.Complete:
                    case ordStatus.Finalized:
                    case ordStatus.Parked:
                        SelectionEnabled = true;
                        break;
                    case ordStatus.Bumped:
                    case ordStatus.BumpedParked:
                        // Bumped orders are selectable only in Production mode. In other modes a
                        // tap on them does nothing.
                        if (CurrentMode.ID == ScreenMode.Production)
                        {
                            SelectionEnabled = true;
                        }
                        break;
                }
            }

            if (SelectionEnabled)
            {
                // Selecting an item clears any whole-order selection, so that order and item
                // selection are never active at the same time.
                if (CVM.Orders[OrderPosition].OrderSelected)
                {
                    CVM.Orders[OrderPosition].OrderSelected = false;
                }

                // One new state is set on the item, its modifiers and all of its raw items, so a
                // mixed selection is flipped as a whole, based on the display item alone.
                bool CurrentState = !CVM.Orders[OrderPosition].ItemSelected[ItemPosition];
      
                CVM.Orders[OrderPosition].ItemSelected[ItemPosition] = CurrentState;

                // Modifiers directly follow their parent item. The scan stops at the first item
                // that is not a modifier, so only that item's modifier run changes.
                for (int nextI = ItemPosition + 1; nextI < CVM.Orders[OrderPosition].ItemCount; nextI++)
                {
                    if (CVM.Orders[OrderPosition].ItemType[nextI] == itemType.Modifier)
                    {
                        CVM.Orders[OrderPosition].ItemSelected[nextI] = CurrentState;
                    }
                    else
                    {
                        break;
                    }
                }

                // ItemsPositionInRawItems holds raw-item indexes as consecutive 3-digit fields,
                // for example "004012" for raw items 4 and 12. Its length must be a multiple of 3,
                // and indexes stop at 999.
                for (int it = 0; it < CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Length / 3; it++)
                {
                    int rIndex = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Substring((it * 3), 3));

                    CVM.Orders[OrderPosition].Raw_Item_Selected[rIndex] = CurrentState;

                    for (int i = rIndex + 1; i < CVM.Orders[OrderPosition].RawItemCount; i++)
                    {
                        if (CVM.Orders[OrderPosition].RawItemType[i] == itemType.Modifier)
                        {
                            CVM.Orders[OrderPosition].Raw_Item_Selected[i] = CurrentState;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // This assumes that the item being selected/deselected is the first one in the Item list
                    // which means for legacy touchscreen orders, it will be the only item involved
                    if (it == 0)
                    {
                        // Only a selection is recorded as the last touched item. Deselecting
                        // leaves the previous record in place.
                        if (CurrentState)
                        {
                            m_Touch_LastItemSelected.OrderPos   = OrderPosition;
                            m_Touch_LastItemSelected.StartItem  = rIndex;
                            m_Touch_LastItemSelected.EndItem    = rIndex;
                        }
                    }
                }
     
                CurrentMode.DrawScreen(this);
            }
        }

        private void Function_HighlightOrder(indexEntryStruct idx)
        {
            if (idx.OrderPos > -1)
            {
                bool    OrderSelectionEnabled   = false;

                switch (idx.Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        // A pending recipe or park request uses this tap, and normal selection is
                        // not toggled.
                        if (CurrentMode.RecipeSelected)
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    Function_Recipe_SelectItem(idx.OrderPos);
                                    CurrentMode.RecipeSelected = false;
                                    CurrentMode.DrawScreen(this);
                                    break;
                            }
                        }
                        else if (CurrentMode.ParkSelected)
                        {
                            // Park toggles: a parked order goes back to Finalized, and any other
                            // allowed order is parked and time-stamped. LocalTimeParked keeps its
                            // old value when the order is unparked.
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                    switch (CVM.Orders[idx.OrderPos].OrderStatus)
                                    {
                                        case ordStatus.Parked:
                                            CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Finalized;
                                            break;
                                        default:
                                            CVM.Orders[idx.OrderPos].OrderStatus = ordStatus.Parked;
                                            CVM.Orders[idx.OrderPos].LocalTimeParked = DateTime.Now;
                                            break;
                                    }
                                    CurrentMode.ParkSelected = false;
                                    CurrentMode.DrawScreen(this);
                                    break;
                            }
                        }
                        else
                        {
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
                                case ordStatus.Complete:
                                case ordStatus.Finalized:
                                case ordStatus.Parked:
                                case ordStatus.Cancelled:
                                    OrderSelectionEnabled = true;
                                    break;
                            }
                        }
                        break;
                    // Recall entries can always be selected, whatever their status.
                    case OrderType.Recall:
                        OrderSelectionEnabled = true;
                        break;
                }

                if (OrderSelectionEnabled)
                {
                    CVM.Orders[idx.OrderPos].OrderSelected = !CVM.Orders[idx.OrderPos].OrderSelected;

                    CurrentMode.DrawScreen(this);
                }
            }
        }

        private void Function_CloseApp()
        {
            CVM.Close();
        }

        private void Function_Debug()
        {
            // On this installation the Debug button does nothing.
            if (Custom.Custom_GartaTec_TorteTix)
            {
                // Debug/Setup button is disabled for this installation
            }
            else if (DebugForm.bDebugFormAlreadyLoaded == true)
            {
                m_Debug.BringToFront();
            }
            else
            {
                m_Debug = new DebugForm(this);
                m_Debug.Show();
            }
        }

        #region Function_Touch_BumpFire_ItemsWithinOrder
        private void Function_Touch_BumpFire_ItemsWithinOrder(int OrderPosition,int ItemPosition,itemCookStatus state)
        {
            if (OrderPosition > -1)
            {
                int nItemPos    = 0;
                // Each 3-digit field is one raw item of this display item, and each is bumped or
                // fired separately as a one-item range.
                int numItems    = CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Length / 3;

                for (int x=0; x < numItems; x++)
                {
                    nItemPos = Convert.ToInt32(CVM.Orders[OrderPosition].ItemsPositionInRawItems[ItemPosition].Substring(x * 3, 3));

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
        private void Function_BumpItem(indexEntryStruct idx, enumBumpCommandList cmd)
        {
            // Any command other than a plain bump cancels a pending recipe request, so a touch
            // bump or fire never opens a recipe.
            if (cmd != enumBumpCommandList.Normal)
            {
                CurrentMode.RecipeSelected = false;
            }

            // A modifier is never bumped or fired on its own; it changes only together with its
            // parent item.
            if ((idx.OrderPos > -1) && (CVM.Orders[idx.OrderPos].RawItemType[idx.StartItem] != itemType.Modifier))
            {
                switch (idx.Type)
                {
                    case OrderType.Normal:
                    case OrderType.Preview:
                        DateTime   TimeOfBump = DateTime.Now;

                        if (CurrentMode.RecipeSelected)
                        {
                            // Recipe Specified
                            switch (CVM.Orders[idx.OrderPos].OrderStatus)
                            {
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
                            bool    BumpIt  = false;
                            bool    FireIt  = false;

                            // By default, the action is decided from the item's cook state: a
                            // fired item is bumped, an unfired item is fired, or bumped straight
                            // away when firing is disabled. An already bumped item is bumped again
                            // only on Expo stations. Touch commands then override this choice.
                            switch (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem])
                            {
                                case itemCookStatus.Fired:
                                    BumpIt = true;
                                    break;
                                case itemCookStatus.NotFired:
                                    FireIt = true;

                                    if (!CVM.Options.Prod_EnableFire)
                                    {
                                        BumpIt  = true;
                                        FireIt  = false;
                                    }
                                    break;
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

                            // The order status can still block a fire. A Started order allows it
                            // only with AllowBumpIncomplete. On Expo and MgrExpo stations this
                            // check is replaced: cooking must have begun, or AllowBumpIncomplete
                            // must be set.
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


                            // The same gate as for firing applies to bumping.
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
                                DateTime itemStartTime = CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem];

                                //--- TargetTime determines which time to use for AverageTime computations ---
                                int nTargetTime = CVM.Options.TargetTime;
                                // In countdown mode, the longest item cook time in minutes is
                                // turned into seconds and used as the target. For example, 2.5
                                // minutes gives 150.
                                if (CVM.Options.Countdown)
                                {
                                    nTargetTime = (int)System.Math.Round((CVM.Orders[idx.OrderPos].LongestItemCookTime * 60), 0);
                                }

                                CVM.AverageOrderTimes.RecordElapsedTime(TimeOfBump.Subtract(itemStartTime), nTargetTime);

                                CVM.Orders[idx.OrderPos].Raw_Item_Selected[idx.StartItem]           = false;
                                CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[idx.StartItem]    = true;

                                for (int i = idx.StartItem + 1; i < CVM.Orders[idx.OrderPos].RawItemCount; i++)
                                {
                                    if (CVM.Orders[idx.OrderPos].RawItemType[i] == itemType.Modifier)
                                    {
                                        CVM.Orders[idx.OrderPos].Raw_Item_Selected[i] = false;
                                        CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[i] = true;

                                        // In Production mode, modifiers are marked and then
                                        // unmarked again as bumped by touch, so only the parent
                                        // item keeps the flag there.
                                        if (CurrentMode.ID == ScreenMode.Production)
                                        {
                                            CVM.Orders[idx.OrderPos].Raw_Item_Bumped_By_Touch[i] = false;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                // The order is closed only when its last item is bumped. Touch
                                // flags are cleared here, so a later recall starts clean.
                                if (CVM.Orders[idx.OrderPos].AllItemsBumped)
                                {
                                    CVM.Orders[idx.OrderPos].OrderStatus        = ordStatus.Bumped;
                                    CVM.Orders[idx.OrderPos].LocalTimeBumped    = TimeOfBump;
                                    CVM.Orders[idx.OrderPos].OrderSelected      = false;
                                    CVM.Orders[idx.OrderPos].ClearRawItemsBumpedByTouch();

                                    Function_SendSpanEvent(idx, spanEventType.SpanOrderBump);
                                }

                                Function_SendItemBumpToCVMUtility(idx);
                                Function_Timing_SendItemFireBump(idx, "Timing_ItemBumped");

                                bool    PrintThis = true;

                                if (CVM.Options.ConditionalPrinting)
                                {
                                    string    sTemp = CVM.Options.ConditionalPrintingText;

                                    // Printing is skipped only when neither the revenue name nor
                                    // the mode name appears in the configured text. The single &
                                    // evaluates both tests, which does not change the result.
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

                                Function_ForwardItemsToCVM(idx.OrderPos,
                                                           CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.StartItem],
                                                           CVM.Orders[idx.OrderPos].RawItem_SourceRawDataLine[idx.EndItem],
                                                           CVM.Options.ForwardOnBump);

                                CVM.Stats.RecordItemBump(CVM.Orders[idx.OrderPos], idx);

                                // During a touch bump, formatting, redraw and saving are left out
                                // here. Function_Touch_BumpFire_ItemsWithinOrder can call this
                                // once per raw item, so the order layout is not rebuilt between
                                // those calls.
                                if (cmd != enumBumpCommandList.TouchBump)
                                {
                                    CVM.Orders[idx.OrderPos].FormatOrder(CVM.Options.PrioritizeBy, CVM.Options.ConsolidateBy);
                                    CurrentMode.DrawScreen(this);
                                    CVM.Orders.SerializeToDisk();
                                }
                            }

                            if (FireIt)
                            {
                                // Firing never moves an item backwards: items that are already
                                // fired or bumped keep their state and start time.
                                if (CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] < itemCookStatus.Fired)
                                {
                                    CVM.Orders[idx.OrderPos].RawItemCookStatus[idx.StartItem] = itemCookStatus.Fired;
                                    CVM.Orders[idx.OrderPos].RawItemStartTime[idx.StartItem] = TimeOfBump;

                                    CVM.Orders[idx.OrderPos].Raw_Item_Selected[idx.StartItem] = false;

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

                                    // Touch fire leaves out the format, redraw and save for the
                                    // same reason as touch bump.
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
                    case OrderType.Recall:
                        // Un-bumping puts only this raw item back to fired and reopens the whole
                        // order as Complete. Its modifiers are not reset here.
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
        
        public void Function_ForwardOrder_Touch()
        {
            if (CVM.Options.ForwardOnBump > 0)
            {
                int                     OP      = -1;
                List<int>               OL      = new List<int>();
                List<indexEntryStruct>  IL      = new List<indexEntryStruct>();

                // Each order is forwarded once, even when it spans several panels; the first panel
                // entry found for it is the one used.
                for (int i = 0; i < CurrentMode.NumberOfPanels; i++)
                {
                    OP = CurrentMode.CurrentIndex.Entry[i].OrderPos;
                    if (OP > -1)
                    {
                        if (!OL.Contains(OP))
                        {
                            OL.Add(OP);
                            IL.Add(CurrentMode.CurrentIndex.Entry[i]);
                        }
                    }
                }

                bool    Redraw      = false;

                for (int i = 0; i < IL.Count; i++)
                {
                    OP = IL[i].OrderPos;
                    switch (IL[i].Type)
                    {
                        case OrderType.Normal:
                        case OrderType.Preview:
                            if (CVM.Orders[OP].OrderSelected)
                            {
                                switch (CVM.Orders[OP].OrderStatus)
                                {
                                    case ordStatus.Complete:
                                    case ordStatus.Finalized:
                                    case ordStatus.Parked:
                                        Redraw = true;
                                        Function_ForwardOrderToCVM(OP, CVM.Options.ForwardOnBump);
                                        // A forwarded order is marked Invalid so that it leaves
                                        // this screen.
                                        CVM.Orders[OP].OrderStatus = ordStatus.Invalid;
                                        break;
                                }

                                CVM.Orders[OP].OrderSelected = false;
                            }
                            break;
                        case OrderType.Recall:
                            Redraw = true;
                            CVM.Orders[OP].OrderSelected = false;
                            break;
                    }
                }

                if (Redraw)
                {
                    CurrentMode.DrawScreen(this);
                }
            }
        }

        public void Function_ForwardOrderToCVM(int ordpos, int DestinationMonitor)
        {
            switch (CVM.Orders[ordpos].OrderStatus)
            {
                case ordStatus.Complete:
                case ordStatus.Finalized:
                case ordStatus.Bumped:
                case ordStatus.BumpedParked:
                    Function_ForwardItemsToCVM(ordpos,
                                               0,
                                               CVM.Orders[ordpos].RawDataCount,
                                               DestinationMonitor);
                    break;
            }
        }

        private void Function_ForwardItemsToCVM(int nOrdPos, int nStartItem, int nEndItem, int nDestinationMonitor)
        {
            if (nDestinationMonitor > 0)
            {
                // Only the first two characters of the padded number are kept, so a destination of
                // 123 becomes "12". It has to match the two-character FuncAs of the connected
                // devices.
                string    dstMonitor    = nDestinationMonitor.ToString().PadLeft(2, '0').Substring(0, 2);
                byte[]    bData;

                if (CVM.Options.ForwardElapsedTime)
                {
                    string    ticksAsString;
                    TimeSpan  Elapsed;

                    ticksAsString = "0";

                    // In Production mode no elapsed time is sent. In other modes, a bump time
                    // earlier than the start or completion time is treated as not yet bumped, and
                    // the current time is used instead.
                    if (CurrentMode != ModeProduction)
                    {
                        if (CVM.Options.StartTimeAtFirstItem)
                        {
                            Elapsed = CVM.Orders[nOrdPos].LocalTimeBumped.Subtract(CVM.Orders[nOrdPos].LocalTimeStarted);
                            if (Elapsed.Ticks < 0)
                            {
                                Elapsed = DateTime.Now.Subtract(CVM.Orders[nOrdPos].LocalTimeStarted);
                            }
                        }
                        else
                        {
                            Elapsed = CVM.Orders[nOrdPos].LocalTimeBumped.Subtract(CVM.Orders[nOrdPos].LocalTimeCompleted);
                            if (Elapsed.Ticks < 0)
                            {
                                Elapsed = DateTime.Now.Subtract(CVM.Orders[nOrdPos].LocalTimeCompleted);
                            }
                        }
                    }
                    else
                    {
                        Elapsed = new TimeSpan(0);
                    }

                    // This clamp also catches a start or completion time that lies in the future,
                    // so a negative tick count is never sent.
                    if (Elapsed.Ticks < 0)
                    {
                        Elapsed = new TimeSpan(0);
                    }

                    ticksAsString = Elapsed.Ticks.ToString();
                    // Ticks are cut to 16 characters so the header cannot grow past 32 bytes.
                    // Longer values lose their trailing digits, not their leading ones.
                    if (ticksAsString.Length > 16)
                        ticksAsString = ticksAsString.Substring(0, 16);

                    byte[]    forwardIndicator;

                    // The forward header is always 32 bytes: 16 characters of "Forward" plus
                    // padding, then up to 16 tick digits, right-padded with spaces. For example,
                    // 90 seconds is 900000000 ticks, which gives "Forward         900000000"
                    // padded to 32.
                    forwardIndicator = Encoding.Default.GetBytes(("Forward         " + ticksAsString).PadRight(32, ' '));

                    byte[]    itemData;

                    itemData = CVM.Orders[nOrdPos].ToRawDataBytes(nStartItem, nEndItem);

                    if (CVM.Orders[nOrdPos].RawDataType == "GEN001")
                    {
                        // For GEN001 data, the byte at offset 30 of every 250-byte block is
                        // rewritten. If this monitor's bit (FunctionsAs minus one) is set in the
                        // original byte, the new byte holds only the destination monitor's bit;
                        // otherwise the byte becomes zero. FunctionsAs must parse as 1 to 8, and
                        // nDestinationMonitor must be 1 to 8, or the BitArray index throws.
                        for (int i = 30; i < itemData.Length; i+=250)
                        {
                            BitArray    LSBits  = new BitArray(new byte[] { itemData[i] });
                            BitArray    DSBits = new BitArray(8);
                            
                            if (LSBits[Convert.ToInt32(CVM.Options.FunctionsAs) - 1] == true)
                            {
                                DSBits.Set(nDestinationMonitor - 1, true);
                            }

                            DSBits.CopyTo(itemData, i);
                        }
                    }

                    bData = new byte[itemData.Length + 32];
                    Buffer.BlockCopy(forwardIndicator, 0, bData, 0, 32);
                    Buffer.BlockCopy(itemData, 0, bData, 32, itemData.Length);
                }
                else
                {
                    bData = CVM.Orders[nOrdPos].ToRawDataBytes(nStartItem, nEndItem);
                }

                // Index 0 of ConnectedDevices is skipped. Every connected device with a matching
                // FuncAs receives the data, not just the first one.
                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length; i++)
                {
                    if (dstMonitor == CVM.DetectCVMs.ConnectedDevices[i].FuncAs)
                    {
                        if (CVM.DetectCVMs.ConnectedDevices[i].Connected)
                        {
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[i].IP, 
                                             11058, 
                                             CVM.Orders[nOrdPos].RawDataType, 
                                             bData);
                        }
                    }
                }
            }
        }
    }
}
