/*
 * Holds site-specific feature switches and static helpers that inspect, rewrite, split or forward
 * order packets. A packet is a run of fixed-size records whose first six bytes name the record
 * format. Each helper copies one record at a time into its own array and reads it through
 * MD2005Data (item type, color, short and long description), then either copies it back into place
 * or writes it to a new stream. Routing helpers read a one-digit routing function from the first
 * character of the long description, compare it with this monitor's FunctionsAs option, and send
 * filtered copies to devices in CVM.DetectCVMs.ConnectedDevices through superTx.Transmit. Several
 * return the original packet when anything throws, so a malformed packet passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Data;

namespace TORNEREL
{
    static class Custom
    {
        /// <summary>
        /// Feature switches, each false in its declaration; none of the helpers in this class reads
        /// them.
        /// </summary>
        public static bool Custom_RegressionTestVersion = false;
        public static bool NorveNor = false;

        public static bool Custom_EvroNix = false;

        /// <summary>
        /// Marks every record whose color is "21" and whose type is not already "8" as type "8", a
        /// remark per the comment inside. It works on a copy, so if the packet length is not a
        /// whole number of records, or anything else throws, the caller's original array is
        /// returned untouched.
        /// </summary>
        public static byte[] Custom_EvroNix_ConvertItemsToRemarks(byte[] bytesOriginalFullPacket, int nMDRecordSize)
        {

            try
            {
                byte[] bytesFullPacket = new byte[bytesOriginalFullPacket.Length];
                Buffer.BlockCopy(bytesOriginalFullPacket, 0, bytesFullPacket, 0, bytesOriginalFullPacket.Length);

                // Example: with a record size of 150, a 600-byte packet holds four records, while
                // 601 bytes throws here and the original is returned.
                if (bytesFullPacket.Length % nMDRecordSize != 0) throw new Exception();
                int nMDCount = bytesFullPacket.Length / nMDRecordSize;

                for (int i = 0; i < nMDCount; i++)
                {
                    byte[] bytesSingleMDItem = new byte[nMDRecordSize];
                    Buffer.BlockCopy(bytesFullPacket, i * nMDRecordSize, bytesSingleMDItem, 0, nMDRecordSize);

                    MD2005Data data = new MD2005Data(bytesSingleMDItem);

                    if (data.ItemType != "8" && data.Color == "21")
                    {
                        //Convert to a remark!!
                        data.ItemType = "8";
                        // The whole record slot in the copy is overwritten from bytesSingleMDItem,
                        // so only what is held in that array reaches the returned packet.
                        Buffer.BlockCopy(bytesSingleMDItem, 0, bytesFullPacket, i * nMDRecordSize, nMDRecordSize);
                    }
                }

                return bytesFullPacket;
            }
            catch
            {

            }
            return bytesOriginalFullPacket;
        }

        /// <summary>
        /// Returns false as soon as it finds a type 0, 1, 6 or 7 record whose color is not "21",
        /// and true otherwise. An unknown format, or a length that is not a whole number of
        /// records, returns true without looking at any record.
        /// </summary>
        public static bool Custom_Evvero_DumpCoffeeOrderTest(byte[] databytes)
        {
            string strMDType = System.Text.Encoding.Default.GetString(databytes, 0, 6);
            int nRecordSize = 0;
            switch (strMDType)
            {
                case "CVMIMD":
                    // The six-byte format tag picks the record size used to split the packet.
                    nRecordSize = CONSTANT.PACKET_LENGTH_MD2005;
                    break;

                case "CVM001":
                    nRecordSize = CONSTANT.PACKET_LENGTH_MD2005_CVM001;
                    break;

                case "CVMHYB":
                    nRecordSize = CONSTANT.PACKET_LENGTH_HYBRID_CVM002;
                    break;

                default:
                    return true;
            }
            if (databytes.Length % nRecordSize == 0)
            {
                int nMDCount = databytes.Length / nRecordSize;
                for (int i = 0; i < nMDCount; i++)
                {
                    byte[] bytesMDData = new byte[nRecordSize];
                    Buffer.BlockCopy(databytes, i * nRecordSize, bytesMDData, 0, nRecordSize);

                    MD2005Data dataMD = new MD2005Data(bytesMDData);

                    //See if it is a coffee type of probram product
                    if (dataMD.ShortDesc == "Break-In" |
                        dataMD.ShortDesc == "Bump    " |
                        dataMD.ShortDesc == "Total   ") continue;

                    // Break-In, Bump and Total rows are skipped above. Their short descriptions
                    // are compared padded to eight characters, so "Bump" without the trailing
                    // spaces would not match. Example: an order of one type "1" item colored "21"
                    // and one Total row returns true; adding a type "0" item colored "05" makes it
                    // return false.
                    switch (dataMD.ItemType)
                    {
                        case "0":
                        case "1":
                        case "6":
                        case "7":
                            if (dataMD.Color != "21")
                            {
                                return false;
                            }
                            break;
                    }
                }
            }
            return true;
        }

        public static bool Custom_GartaTec_TorteTix = false;

        public static bool Custom_Glasgow_OCS_on_terminal = false;
        public static int Custom_Glasgow_OCS_Active_Order = -1;

        public static bool Custom_Renretro_OCS_on_terminal = false;
        public static int Custom_Renretro_OCS_Active_Order = -1;

        public static bool Custom_Mivotec_NowServingTicketNumber = false;

        public static bool Custom_Evvero_DumpCoffeeOrder = false;

        public static bool Custom_AutoBumpExpoOrderWhenAllItemsArePrepped = false;

        public static bool Custom_ExpoInitiallyShowItemsInProgrammedColor = false;

        public static bool Custom_EvroVik_KRS14_Mod = false;

        public static bool Custom_DisableDuplicateLineCheck = false;

        public static bool Custom_Grecque = false;

        public static bool Custom_ObdaNix_MltDwn = false;

        public static bool Custom_POSCanada_MltDwn = false;

        public static bool Custom_Synelio = false;

        /// <summary>
        /// Synelio stations route directed items the same way as Grecque ones (stations 01 and 02
        /// count as one), so the packet goes through Custom_Grecque_PreProcessMDPacket. On any error
        /// the original packet is returned.
        /// </summary>
        public static byte[] Custom_Synelio_PreProcessMDPacket(byte[] bytesOriginalFullPacket, int nMDRecordSize)
        {
            return Custom_Grecque_PreProcessMDPacket(bytesOriginalFullPacket, nMDRecordSize);
        }

        /// <summary>
        /// Copies the packet, then acts on this monitor's production function. A prep first
        /// forwards records directed at other preps to them, then filters its own copy through
        /// Custom_Grecque_RemoveDirectableMods. Any other function keeps every record but turns
        /// directed items into ordinary ones. Any exception returns the caller's original packet.
        /// </summary>
        public static byte[] Custom_Grecque_PreProcessMDPacket(byte[] bytesOriginalFullPacket, int nMDRecordSize)
        {
            try
            {
                byte[] bytesFullPacket = new byte[bytesOriginalFullPacket.Length];
                Buffer.BlockCopy(bytesOriginalFullPacket, 0, bytesFullPacket, 0, bytesOriginalFullPacket.Length);

                if (bytesFullPacket.Length % nMDRecordSize != 0) throw new Exception();
                int nMDCount = bytesFullPacket.Length / nMDRecordSize;

                switch (CVM.Options.Prod_Function)
                {
                    case enumProdFunction.Prep_1:
                    case enumProdFunction.Prep_2:
                    case enumProdFunction.Prep_3:
                        Custom_Grecque_ForwardModsNotForThisPrep(bytesFullPacket, nMDRecordSize);
                        // The filter's result is returned as is. That method has its own catch and
                        // returns the copy unchanged when it fails or keeps no item.
                        return Custom_Grecque_RemoveDirectableMods(bytesFullPacket, nMDRecordSize);

                    case enumProdFunction.Expo_1:
                    case enumProdFunction.MgrExpo_3:
                    default:

                        for (int i = 0; i < nMDCount; i++)
                        {
                            byte[] bytesSingleMDItem = new byte[nMDRecordSize];
                            Buffer.BlockCopy(bytesFullPacket, i * nMDRecordSize, bytesSingleMDItem, 0, nMDRecordSize);

                            MD2005Data data = new MD2005Data(bytesSingleMDItem);

                            switch (data.ItemType)
                            {
                                //If it isn't a mod or a remark, check to see if the item was directable.
                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                    // A directed record has a digit as the first character of its
                                    // long description. Type "3" becomes "0" and types 2, 4 and 5
                                    // become "1", so type "3" with long description "1 FRIES"
                                    // becomes type "0". This test accepts 0 to 9, while the
                                    // prep-side checks accept only 1 to 9. An empty long
                                    // description makes Substring throw, which returns the
                                    // original packet.
                                    string strPreppedOnFunc = data.LongDesc.Substring(0, 1);
                                    //Assume that any number from 1 to 9 is a preppedonfunc
                                    if (!System.Text.RegularExpressions.Regex.IsMatch(strPreppedOnFunc, "^[0-9]+$")) break;

                                    if (data.ItemType == "3")
                                    {
                                        data.ItemType = "0";
                                    }
                                    else
                                    {
                                        data.ItemType = "1";
                                    }

                                    Buffer.BlockCopy(bytesSingleMDItem, 0, bytesFullPacket, i * nMDRecordSize, nMDRecordSize);

                                    break;
                            }
                        }
                        break;


                }

                return bytesFullPacket;
            }
            catch
            {
            }

            return bytesOriginalFullPacket;
        }

        /// <summary>
        /// Builds a new packet holding only what this prep should show. Break-In rows, remarks
        /// (type "8") and Total rows are copied; a Bump row is copied and ends the scan, so records
        /// after it are dropped. Types 0, 1, 6 and 7 are kept. Types 2 to 5 are kept only if
        /// directed at this function, or if undirected and following a kept record. Records of any
        /// other type are left out.
        /// </summary>
        public static byte[] Custom_Grecque_RemoveDirectableMods(byte[] bytesFullPacket, int nMDRecordSize)
        {
            try
            {
                // Uses the second character of FunctionsAs, so "03" gives "3". A value shorter
                // than two characters throws and the packet is returned unchanged.
                string strFunc = CVM.Options.FunctionsAs.Substring(1, 1);
                if (strFunc == "2") strFunc = "1";	//to make it easier to check for a lower-case function, we set items "as 2" to be "as 1"

                bool bFound = false;
                bool bFallsIntoMonitorCategory = false;
                System.IO.MemoryStream mem_stream = new System.IO.MemoryStream();
                System.IO.BinaryWriter bin_writer = new System.IO.BinaryWriter(mem_stream, Encoding.UTF8);

                mem_stream.Position = 0;
                string strMDFormat = System.Text.Encoding.Default.GetString(bytesFullPacket, 0, 6);

                int nMDMax = bytesFullPacket.Length / nMDRecordSize;

                //	With a bit mapped function key system, we can add multiple-key directing with ease
                //	For now, this program supports only items that are directed off of ONE function key.
                //	For most people, this will not pose a problem.
                switch (strMDFormat)
                {
                    case "CVMIMD":
                    case "CVM001":
                    case "CVMHYB":
                        for (int i = 0; i < nMDMax; i++)
                        {
                            byte[] bytesSingleMDItem = new byte[nMDRecordSize];
                            Buffer.BlockCopy(bytesFullPacket, i * nMDRecordSize, bytesSingleMDItem, 0, nMDRecordSize);

                            MD2005Data data = new MD2005Data(bytesSingleMDItem);


                            //Check to see if it is one of the programmed specialty product line items, and skip them
                            if (data.ShortDesc == "Break-In")
                            {
                                bin_writer.Write(bytesSingleMDItem);
                                continue;
                            }

                            if (data.ItemType == "8")
                            {
                                bin_writer.Write(bytesSingleMDItem);
                                continue;
                            }

                            if (data.ShortDesc == "Bump    ")
                            {
                                bin_writer.Write(bytesSingleMDItem);
                                // This break leaves the record loop, not a switch, so nothing
                                // after the Bump row is copied.
                                break;
                            }
                            if (data.ShortDesc == "Total   ")
                            {
                                bin_writer.Write(bytesSingleMDItem);
                                continue;
                            }

                            switch (data.ItemType)
                            {
                                case "0":
                                case "1":
                                    //Assume that any directless item will always belong to this program as this prep function.
                                    //ie.  a Pizza feeder should not be routed to this function...
                                    bFound = true;
                                    bFallsIntoMonitorCategory = true;
                                    bin_writer.Write(bytesSingleMDItem);
                                    break;

                                case "6":
                                case "7":
                                    //All modifiers automatically are sent.

                                    bFallsIntoMonitorCategory = true;
                                    bFound = true;
                                    bin_writer.Write(bytesSingleMDItem);
                                    break;

                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                    //Check to see if it is to be routed to the right function.
                                    string strRoutingFunc = data.LongDesc.Substring(0, 1);
                                    // Routing digit "2" is mapped to "1" like strFunc above, so
                                    // preps 1 and 2 accept each other's directed items.
                                    if (strRoutingFunc == "2") strRoutingFunc = "1"; //Make life easier for checking.

                                    //Assume that any number from 1 to 9 is a routing func
                                    if (System.Text.RegularExpressions.Regex.IsMatch(strRoutingFunc, "^[1-9]+$"))
                                    {
                                        // A match is rewritten to type "0" or "1" and kept. A
                                        // directed record for another function is dropped and
                                        // clears bFallsIntoMonitorCategory, so undirected type 2
                                        // to 5 records right after it are dropped too until a kept
                                        // record sets the flag again. An undirected one before any
                                        // kept record is dropped because the flag starts false.
                                        if (strRoutingFunc == strFunc)
                                        {
                                            if (data.ItemType == "3")
                                            {
                                                data.ItemType = "0";
                                            }
                                            else
                                            {
                                                data.ItemType = "1";
                                            }

                                            bFallsIntoMonitorCategory = true;
                                            bFound = true;
                                            bin_writer.Write(bytesSingleMDItem);
                                            break;
                                        }
                                        bFallsIntoMonitorCategory = false;
                                    }
                                    //add it if we havne't checked it so far.

                                    if (bFallsIntoMonitorCategory)
                                    {
                                        bin_writer.Write(bytesSingleMDItem);
                                    }
                                    break;
                            }
                        }
                        break;

                    case "SharpUP700":
                    case "MDVer8":
                        break;
                }
                bin_writer.Close();
                mem_stream.Close(); //write file

                // ToArray still works on a closed MemoryStream. When nothing was kept, the input
                // is returned whole, so a packet with nothing for this prep passes through
                // unfiltered; the SharpUP700 and MDVer8 cases write nothing and end the same way.
                if (bFound)
                {
                    return mem_stream.ToArray();
                }

            }
            catch
            {
            }
            return bytesFullPacket;
        }

        /// <summary>
        /// Sends other preps the records directed at them, and does nothing when this monitor
        /// functions as "02". Otherwise it takes each number i from 1 to two less than the device
        /// count and skips the pair "0"+i if it is this monitor's own function or the other half of
        /// the 01/02 pair. If the device at index i is a prep, the records routed to that number
        /// are extracted and sent to every connected device whose FuncAs equals it.
        /// </summary>
        public static void Custom_Grecque_ForwardModsNotForThisPrep(byte[] bytesFullPacket, int nMDRecordSize)
        {
            if (CVM.Options.FunctionsAs == "02")
            {
                //don't know what to do with multiple function items that are
                //to be routed to multiple locations simultaneously
                //Multi-function monitors not yet supported at this time.
            }
            else
            {
                string strMDFormat = System.Text.Encoding.Default.GetString(bytesFullPacket, 0, 6);

                for (int i = 1; i < CVM.DetectCVMs.ConnectedDevices.Length - 1; i++)
                {
                    //Check only runs 1 thru 9.
                    string chkFuncNum = "0" + i.ToString();
                    bool bRunThis = true;
                    if (chkFuncNum == CVM.Options.FunctionsAs) //if we are processing the same run number, then skip it for obvious reasons
                    {
                        bRunThis = false;
                    }

                    if (CVM.Options.FunctionsAs == "01" & chkFuncNum == "02") //any item directed to function-1 would always get run on prep-2 if we were processing prep-1, so skip it
                    {
                        bRunThis = false;
                    }

                    if (CVM.Options.FunctionsAs == "02" & chkFuncNum == "01") //any item directed to function-1 would always get run on prep-2 if we were processing prep-1, so skip it
                    {
                        bRunThis = false;
                    }
                    if (bRunThis)
                    {

                        // The prep check reads the device at index i, while the destinations are
                        // found by matching FuncAs against chkFuncNum in the inner loop.
                        switch (CVM.DetectCVMs.ConnectedDevices[i].ProdFunc)
                        {

                            case enumProdFunction.Prep_1:
                            case enumProdFunction.Prep_2:
                            case enumProdFunction.Prep_3:

                                //	Extract unprepped items from original Aggregator packet and resend them to 
                                //	Execboards that need them (without any dispatch flags).
                                byte[] databytes = GetDirectableMods_RawDataBytes(chkFuncNum, bytesFullPacket, nMDRecordSize);
                                if (databytes != null)
                                {
                                    for (int k = 1; k < CVM.DetectCVMs.ConnectedDevices.Length; k++)
                                    {
                                        if (chkFuncNum == CVM.DetectCVMs.ConnectedDevices[k].FuncAs)
                                        {
                                            if (CVM.DetectCVMs.ConnectedDevices[k].Connected)
                                            {
                                                superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[k].IP, CONSTANT.PORT_CVMDEVICE, strMDFormat, databytes);

                                                // Items for function 1 are also sent to the device
                                                // at index 2, and items for function 2 to the device
                                                // at index 1, when that device is connected. Each
                                                // extra send happens once per connected matching
                                                // device found in the loop.
                                                if (chkFuncNum == "01")
                                                {
                                                    if (CVM.DetectCVMs.ConnectedDevices[2].Connected)
                                                    {
                                                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[2].IP, CONSTANT.PORT_CVMDEVICE, strMDFormat, databytes);
                                                    }
                                                }

                                                if (chkFuncNum == "02")
                                                {
                                                    if (CVM.DetectCVMs.ConnectedDevices[1].Connected)
                                                    {
                                                        superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[1].IP, CONSTANT.PORT_CVMDEVICE, strMDFormat, databytes);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns a packet of the records directed at strMonitorDestination, using only its second
        /// character so "03" gives "3", or null when no record is directed there. Break-In rows,
        /// remarks, Total rows and the Bump row are copied, and scanning stops at Bump. Unlike the
        /// filter above, "2" is not mapped to "1", so functions 1 and 2 are told apart here.
        /// </summary>
        public static byte[] GetDirectableMods_RawDataBytes(string strMonitorDestination, byte[] bytesFullPacket, int nMDRecordSize)
        {
            string chkFuncNum = strMonitorDestination.Substring(1, 1);

            bool bFound_normal_mods_for_this_prep = false;

            bool bFall_Into_Monitor_Category = false;
            System.IO.MemoryStream mem_stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter bin_writer = new System.IO.BinaryWriter(mem_stream, Encoding.UTF8);

            mem_stream.Position = 0;
            string strMDFormat = System.Text.Encoding.Default.GetString(bytesFullPacket, 0, 6);

            int nMDMax = bytesFullPacket.Length / nMDRecordSize;

            switch (strMDFormat)
            {
                case "CVMIMD":
                case "CVM001":
                case "CVMHYB":
                    for (int i = 0; i < nMDMax; i++)
                    {
                        byte[] bytesSingleMDItem = new byte[nMDRecordSize];
                        Buffer.BlockCopy(bytesFullPacket, i * nMDRecordSize, bytesSingleMDItem, 0, nMDRecordSize);

                        MD2005Data data = new MD2005Data(bytesSingleMDItem);

                        //Check to see if it is one of the programmed specialty product line items, and skip them
                        if (data.ShortDesc == "Break-In")
                        {
                            bin_writer.Write(bytesSingleMDItem);
                            continue;
                        }

                        if (data.ItemType == "8")
                        {
                            bin_writer.Write(bytesSingleMDItem);
                            continue;
                        }

                        if (data.ShortDesc == "Bump    ")
                        {
                            bin_writer.Write(bytesSingleMDItem);
                            break;
                        }
                        if (data.ShortDesc == "Total   ")
                        {
                            bin_writer.Write(bytesSingleMDItem);
                            continue;
                        }

                        switch (data.ItemType)
                        {
                            case "0":
                            case "1":
                                // Ordinary items and plain modifiers are never copied. They clear
                                // the flag, so undirected records after them are not copied
                                // either.
                                bFall_Into_Monitor_Category = false;
                                break;

                            case "6":
                            case "7":
                                bFall_Into_Monitor_Category = false;
                                break;

                            case "2":
                            case "3":
                            case "4":
                            case "5":

                                //Check to see if it is to be routed to the right function.
                                string strRoutingFunc = data.LongDesc.Substring(0, 1);

                                //Assume that any number from 1 to 9 is a routing func
                                if (System.Text.RegularExpressions.Regex.IsMatch(strRoutingFunc, "^[1-9]+$"))
                                {
                                    // A match is rewritten to type "0" or "1", copied, and sets
                                    // the flag; a directed record for another function clears it.
                                    // Undirected records leave the flag as it is, so a run of them
                                    // after a match is copied whole.
                                    if (strRoutingFunc == chkFuncNum)
                                    {
                                        if (data.ItemType == "3")
                                        {
                                            data.ItemType = "0";
                                        }
                                        else
                                        {
                                            data.ItemType = "1";
                                        }

                                        bFall_Into_Monitor_Category = true;
                                        bFound_normal_mods_for_this_prep = true;
                                        bin_writer.Write(bytesSingleMDItem);
                                    }
                                    else
                                    {
                                        bFall_Into_Monitor_Category = false;
                                    }
                                }
                                else
                                {
                                    //add it if we havne't checked it so far.
                                    if (bFall_Into_Monitor_Category)
                                    {
                                        bin_writer.Write(bytesSingleMDItem);
                                    }
                                }
                                break;
                        }
                    }
                    break;

                case "SharpUP700":
                case "MDVer8":
                    break;
            }
            bin_writer.Close();
            mem_stream.Close(); //write file

            // Null tells the caller there is nothing to send; a packet of only Break-In, remark,
            // Total and Bump rows also gives null.
            if (bFound_normal_mods_for_this_prep)
            {
                return mem_stream.ToArray();
            }
            return null;
        }

        //Orders may be sent with multiple customers in a single lineup.
        //This groups items for each customer together into separate lineups, thereby allowing
        //prep department to treat them as separate orders.
        public static byte[] CreateSeparateOrdersForEachCustomer_DeliveryPreprocess(byte[] abytBuffer, int nMDPacketSize)
        {
            //Quick check to see if we even need to do anything.
            bool bFoundFlag = false;

            // Reads each record's short description from bytes 38 to 57, upper-cased, and looks
            // for "** CLIENT #"; if no record carries it the buffer is returned as is. The length
            // must be a whole number of records, and with no catch here a read past the end throws
            // to the caller.
            for (int i = 0; i < abytBuffer.Length; i += nMDPacketSize)
            {
                if (Encoding.Default.GetString(abytBuffer, i + 38, 20).Trim().ToUpper().Contains("** CLIENT #"))
                {
                    bFoundFlag = true;
                    break;
                }
            }

            if (!bFoundFlag) return abytBuffer;	//passthrough

            string strClientNum = "001";	//the cms will never send us a 000 so we use 001 as default. We will always encounter a message for each client so it will never be incorrect.
            string strShortDesc = "";

            System.IO.MemoryStream mem_stream = new System.IO.MemoryStream();
            for (int i = 0; i < abytBuffer.Length; i += nMDPacketSize)
            {
                strShortDesc = Encoding.Default.GetString(abytBuffer, i + 38, 20).Trim().ToUpper();
                if (strShortDesc.Contains("** CLIENT #"))
                {
                    int nIndex = strShortDesc.IndexOf('#');
                    // The marker row itself is dropped and only the one character after '#' is
                    // kept, padded to three digits: "** CLIENT #4" gives "004", and "** CLIENT
                    // #12" gives "001". Records before the first marker get the default "001".
                    strClientNum = strShortDesc.Substring(nIndex + 1, 1).PadLeft(3, '0');
                    continue;
                }

                byte[] bytesSingleMDItem = new byte[nMDPacketSize];
                Buffer.BlockCopy(abytBuffer, i, bytesSingleMDItem, 0, nMDPacketSize);

                if (strShortDesc != "BUMP")
                {
                    // Every other record, except one whose short description is exactly "BUMP",
                    // gets the current client number written over bytes 143 to 145.
                    Buffer.BlockCopy(Encoding.Default.GetBytes(strClientNum), 0, bytesSingleMDItem, 143, 3);
                }
                mem_stream.Write(bytesSingleMDItem, 0, nMDPacketSize);
            }
            byte[] bytesFullPacket = mem_stream.ToArray();
            mem_stream.Close();

            return bytesFullPacket;
        }

        //Each customer's items are grouped together
        //and sent as a completely separate order to the preps on that system.
        public static bool CreateSeparateOrdersForEachCustomer(byte[] abytBuffer, int nMDPacketSize)
        {
            // The CVMIMD format is passed over and reported as not split.
            if (System.Text.Encoding.Default.GetString(abytBuffer, 0, 6) == "CVMIMD") return false;

            byte[] bytesSingleMDItem = new byte[nMDPacketSize];

            //First we identify if ANY items in the original packet have a table number
            List<int> myList = new List<int>();

            for (int i = 0; i < abytBuffer.Length; i += nMDPacketSize)
            {
                // Bytes 143 to 145 of each record are parsed as a number, and each distinct value
                // is listed in order of first appearance; text that is not a number makes
                // Convert.ToInt32 throw to the caller. The last record is kept aside as the
                // template for the closing row added to each group.
                int nContractID = Convert.ToInt32(System.Text.Encoding.Default.GetString(abytBuffer, i + 143, 3));
                if (!myList.Contains(nContractID))
                {
                    myList.Add(nContractID);
                }

                if (i + nMDPacketSize == abytBuffer.Length)
                {
                    Buffer.BlockCopy(abytBuffer, i, bytesSingleMDItem, 0, nMDPacketSize);
                }

            }

            //If more than one table number is present
            if (myList.Count > 1)
            {
                // With two or more numbers, each one gets its own packet. It holds the records
                // whose field matches the number padded back to three digits (4 becomes "004"),
                // excluding the original's last record, followed by a copy of that last record
                // stamped with the group's number. Example: numbers 1 and 2 give one packet of the
                // "001" records plus the stamped row, then one of the "002" records.
                for (int i = 0; i < myList.Count; i++)
                {
                    string strContractID = myList[i].ToString().PadLeft(3, '0');

                    //Make chunk of memory and move ONLY the items with the same table number to it
                    System.IO.MemoryStream mem_stream = new System.IO.MemoryStream();
                    for (int nIndex = 0; nIndex < abytBuffer.Length - nMDPacketSize; nIndex += nMDPacketSize)
                    {
                        if (strContractID == System.Text.Encoding.Default.GetString(abytBuffer, nIndex + 143, 3))
                        {
                            mem_stream.Write(abytBuffer, nIndex, nMDPacketSize);
                        }
                    }

                    //	Add a phony bump signal to trigger the Dispatch Complete flags on host
                    Buffer.BlockCopy(System.Text.Encoding.Default.GetBytes(strContractID), 0, bytesSingleMDItem, 143, 3);
                    mem_stream.Write(bytesSingleMDItem, 0, nMDPacketSize);

                    //Now simply output the buffer to the dispatcher(s)
                    byte[] bytesFullPacket = mem_stream.ToArray();
                    mem_stream.Close();

                    // The destination comes from byte 30 of the first record padded to two digits,
                    // so "3" gives "03" and "0" gives "10". Each packet goes to every device from
                    // index 1 on whose FuncAs equals it.
                    string strFunc = System.Text.Encoding.Default.GetString(abytBuffer, 30, 1).PadLeft(2, '0');

                    if (strFunc == "00") strFunc = "10";
                    string strMDFormat = System.Text.Encoding.Default.GetString(abytBuffer, 0, 6);

                    for (int j = 1; j < CVM.DetectCVMs.ConnectedDevices.Length; j++)
                    {
                        if (strFunc == CVM.DetectCVMs.ConnectedDevices[j].FuncAs)
                        {
                            superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[j].IP, CONSTANT.PORT_CVMDEVICE, strMDFormat, bytesFullPacket);
                        }
                    }
                }
            }
            // True tells the caller the order has already been sent as separate packets; with one
            // number nothing is sent and false is returned.
            if (myList.Count > 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false on the first type 0, 1, 6 or 7 record whose trimmed short description is
        /// "Test Ite" or equals this monitor's FunctionsAs without leading zeros ("03" compares as
        /// "3"), and true otherwise. An unknown format, or a length that is not a whole number of
        /// records, returns true unchecked.
        /// </summary>
        public static bool Custom_DumpOrderTest(byte[] databytes)
        {
            string strMDType = System.Text.Encoding.Default.GetString(databytes, 0, 6);
            int nRecordSize = 0;
            switch (strMDType)
            {
                case "CVMIMD":
                    nRecordSize = CONSTANT.PACKET_LENGTH_MD2005;
                    break;

                case "CVM001":
                    nRecordSize = CONSTANT.PACKET_LENGTH_MD2005_CVM001;
                    break;

                case "CVMHYB":
                    nRecordSize = CONSTANT.PACKET_LENGTH_HYBRID_CVM002;
                    break;

                default:
                    return true;
            }
            if (databytes.Length % nRecordSize == 0)
            {
                int nMDCount = databytes.Length / nRecordSize;
                for (int i = 0; i < nMDCount; i++)
                {
                    byte[] bytesMDData = new byte[nRecordSize];
                    Buffer.BlockCopy(databytes, i * nRecordSize, bytesMDData, 0, nRecordSize);

                    MD2005Data dataMD = new MD2005Data(bytesMDData);

                    switch (dataMD.ItemType)
                    {
                        case "0":
                        case "1":
                        case "6":
                        case "7":
                            if (dataMD.ShortDesc.Trim() == "Test Ite")
                            {
                                return false;
                            }
                            if (dataMD.ShortDesc.Trim() == CVM.Options.FunctionsAs.TrimStart(new char[] { '0' }))
                            {
                                return false;
                            }
                            break;
                    }
                }
            }
            return true;
        }


        public static bool Custom_GarriVel = false;

        public static bool Custom_Hurricane = false;


        public static bool CustomHospitality_Renmera = false;

        /// <summary>
        /// Sends an unchanged copy of the full order, as the POS sent it and before any
        /// redirection, to the monitor the POS named in byte 30 of the first record ("0" is 10).
        /// </summary>
        public static void ForwardOrder_Renmera(byte[] abytBuffer, int nMDPacketSize)
        {
            // Same destination lookup as CreateSeparateOrdersForEachCustomer, so "5" gives "05".
            // The whole buffer goes to every matching device from index 1 on, and nothing is sent
            // when none matches.
            string strFunc = System.Text.Encoding.Default.GetString(abytBuffer, 30, 1).PadLeft(2, '0');
            if (strFunc == "00") strFunc = "10";
            string strMDFormat = System.Text.Encoding.Default.GetString(abytBuffer, 0, 6);

            for (int j = 1; j < CVM.DetectCVMs.ConnectedDevices.Length; j++)
            {
                if (strFunc == CVM.DetectCVMs.ConnectedDevices[j].FuncAs)
                {
                    superTx.Transmit(CVM.DetectCVMs.ConnectedDevices[j].IP, CONSTANT.PORT_CVMDEVICE, strMDFormat, abytBuffer);
                }
            }
        }

        public static bool CustomHospitality_PaidOnDelivery = false;

        public static bool CustomRenbetra_ItemBump = false;

        public static bool SHOW_Specified_Mods_Only = false;

        public static bool Custom_RalteLor = false;

        public static bool Custom_MiroTro_RemoveItemsWithDots = false;

        public static bool Custom_DumpOrderIfNoItemsForThisMonitor = false;

    }
}
