/*
 * Builds a printable kitchen chit for one order and sends it to a network or USB printer through
 * superTx.Transmit. Function_BuildPrintJob first decides whether this trigger should print at all,
 * then overrides that with the printer settings. If printing goes ahead, it appends text to one
 * StringBuilder in a fixed order: optional time stats, status caption, customer and order number,
 * order metadata, one line per selected item, bottom remarks, amount, paid flag, delivery details
 * and a cut command. Every section reads shared state from CVM.Options, CVM.Orders[OrdPos] and
 * CurrentMode. Two small helpers bump an order through Function_BumpOrder with different command
 * and flag arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;


namespace TORNEREL
{
    public partial class MainForm2 : Form
    {

        /// <summary>
        /// OrdPos indexes CVM.Orders, and each entry of SelectedItems indexes that order's per-item
        /// arrays. RawOrFormatted picks whether the Raw* arrays or the formatted arrays are read.
        /// Type_BumpOrFire picks the status caption and which print option applies. When
        /// PrintChitForEachClient is on, SelectedItems must hold at least one entry, because the
        /// customer line reads SelectedItems[0]. Nothing is returned; the finished job goes
        /// straight to the transport.
        /// </summary>
        private void Function_BuildPrintJob(int OrdPos, List<int> SelectedItems, UseRawOrFormattedBuffer RawOrFormatted, itemCookStatus Type_BumpOrFire )
        {
            // The trigger checks below set IsValid on the first match. The operators & and | are
            // non-short-circuit, so both sides are always evaluated. CVM.Orders[OrdPos] is
            // therefore read in the third check even when the status is not Bumped, which means
            // OrdPos must be a valid index.
            bool IsValid = false;

            //Check if printing and if we should print a chit for the *triggerType*
            if (Type_BumpOrFire == itemCookStatus.Bumped & CVM.Options.PrintChitOnBump)
            {
                IsValid = true;
            }
            else if (Type_BumpOrFire == itemCookStatus.Fired & CVM.Options.PrintChitOnFire)
            {
                IsValid = true;
            }
            else if (Type_BumpOrFire == itemCookStatus.Bumped & CVM.Orders[OrdPos].PrintOnOrderReceived)
            {
                IsValid = true;
            }
            else if (CurrentMode.PrintAndBumpSelectedOrder | CurrentMode.PrintSelectedOrder)
            {
                IsValid = true;
            }
            else if (Type_BumpOrFire == itemCookStatus.Empty)
            {
                IsValid = true;
            }


            //Should we print *at all*??
            if (CVM.Options.PrinterInterface == printerInterfaces.Network  &  CVM.Options.NetworkPrinter_IP == "0.0.0.0" )
            {
                IsValid = false;
            }
            if (CVM.Options.PrinterInterface == printerInterfaces.USB)
            {
                if (CVM.Options.NetworkPrinter_IP == "0.0.0.0" | CVM.Options.NetworkPrinter_Port == 9100)
                {
                    IsValid = false;
                }
            }
            if  (CVM.Options.PrinterInterface == printerInterfaces.None)
            {
                IsValid = false;
            }


            //Great! Let's format for print and send out over TCP/USB.
            if (IsValid)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                //Should we print any time stats?
                DateTime SessionStart;
                DateTime SessionEnd;
                string DisplayLine;
                // SessionEnd is the current time. SessionStart is either the order's start time or
                // its completed time, depending on StartTimeAtFirstItem.
                if (CVM.Options.ShowTimeStatsOnChits)
                {
                    SessionStart = DateTime.Now;
                    SessionEnd = DateTime.Now;
                    if (CVM.Options.StartTimeAtFirstItem)
                    {
                        SessionStart = CVM.Orders[OrdPos].LocalTimeStarted;
                    }
                    else
                    {
                        SessionStart = CVM.Orders[OrdPos].LocalTimeCompleted;
                    }

                    // If the chosen start lies after SessionEnd, the clock is read again.
                    // ElapsedTime can still come out negative after that.
                    if (SessionEnd < SessionStart)
                    {
                        SessionEnd = DateTime.Now;
                    }

                    sb.Append(CVM.Options.NetworkPrinter_SingleWide_GetCharString);
                    sb.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                    // Each caption is padded or cut to exactly 9 characters so the times line up
                    // in one column. For example, "Started" becomes "Started  " and "Elapsed time"
                    // becomes "Elapsed t".
                    DisplayLine = CVM.Options.Caption_Chit_Started.PadRight(9, ' ').Substring(0, 9);
                    sb.Append(DisplayLine + " " + SessionStart.ToString("hh:mm:ss tt") + "\r\n");
                    DisplayLine = CVM.Options.Caption_Chit_Bumped.PadRight(9, ' ').Substring(0, 9);
                    sb.Append(DisplayLine + " " + SessionEnd.ToString("hh:mm:ss tt") + "\r\n");

                    TimeSpan ElapsedTime = SessionEnd.Subtract(SessionStart);
                    DisplayLine = CVM.Options.Caption_Chit_Elapsed.PadRight(9, ' ').Substring(0, 9);
                    // Only the Hours, Minutes and Seconds parts are printed, so whole days drop
                    // out. An elapsed time of 26 hours 5 minutes prints as 02:05:00.
                    sb.Append(DisplayLine + " " + string.Format("{0:00}:{1:00}:{2:00}", ElapsedTime.Hours, ElapsedTime.Minutes, ElapsedTime.Seconds) + "\r\n");

                    sb.Append("\r\n");
                }


        
                //All printable text
                //Set to double wide red off
                //Optional "Fired Order", "Bumped Item", 
                sb.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                sb.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);

                // Formatted jobs use the order-level captions (completed or fired order). Raw jobs
                // use the item-level captions. Any other status falls back to Caption_Order in
                // both modes.
                if (CVM.Options.PrintOrderStatus)
                {
                    if (RawOrFormatted == UseRawOrFormattedBuffer.Formatted)
                    {
                        if (Type_BumpOrFire == itemCookStatus.Bumped)
                        {
                            sb.Append(CVM.Options.Caption_Chit_CompletedOrder);
                        }
                        else if (Type_BumpOrFire == itemCookStatus.Fired)
                        {
                            sb.Append(CVM.Options.Caption_Chit_FiredOrder);
                        }
                        else
                        {
                            sb.Append(CVM.Options.Caption_Order);
                        }
                    }
                    else
                    {
                        if (Type_BumpOrFire == itemCookStatus.Bumped)
                        {
                            sb.Append(CVM.Options.Caption_Chit_CompletedItem);
                        }
                        else if (Type_BumpOrFire == itemCookStatus.Fired)
                        {
                            sb.Append(CVM.Options.Caption_Chit_FiredItem);
                        }
                        else
                        {
                            sb.Append(CVM.Options.Caption_Order);
                        }
                    }
                    sb.Append("\r\n");
                }


                //Set to double wide red off
                //Optional "Customer 1", "Customer 2", "Customer 3", etc
                if (CVM.Options.PrintChitForEachClient)
                {
                    // Only the first selected item's client number goes into the customer caption,
                    // whatever the other selected items hold.
                    sb.Append(CVM.Options.Caption_Customer + " " + CVM.Orders[OrdPos].ItemClientNumber[SelectedItems[0]].ToString());
                    sb.Append("\r\n");
                }

                // This blank line is written even when neither the status nor the customer caption
                // was printed.
                sb.Append("\r\n");



                //Set to double wide red off
                //Order Number
                if (CVM.Options.PrintCustomerName)
                {
                    if (CVM.Orders[OrdPos].Customer_Name.Trim().Length > 0)
                    {
                        sb.Append("  " + CVM.Orders[OrdPos].Customer_Name.Trim());
                        sb.Append("\r\n");
                    }
                }

                // Only the rightmost DigitsOfOrderNumber characters are kept. For example,
                // "001234" with a setting of 4 prints as "1234", while a shorter number is printed
                // whole.
                string Line_OrderNumber = CVM.Orders[OrdPos].GetDisplayableOrderNumber;
                if (Line_OrderNumber.Length > CVM.Options.DigitsOfOrderNumber)
                {
                    Line_OrderNumber = Line_OrderNumber.Substring(Line_OrderNumber.Length - CVM.Options.DigitsOfOrderNumber, CVM.Options.DigitsOfOrderNumber);
                }

                sb.Append("  " + CVM.Options.Caption_NumberSymbol + Line_OrderNumber);
                sb.Append("\r\n");
                sb.Append("\r\n");



                // This flag records whether any metadata line was written. The single blank
                // separator after the metadata block depends on it, so no empty gap appears when
                // nothing was printed.
                bool MetaDataWasPrinted = false;
                if (CVM.Orders[OrdPos].BreakIn)
                {
                    MetaDataWasPrinted = true;
                    sb.Append("  " + CVM.Options.Caption_BreakIn);
                    sb.Append("\r\n");
                }

                //Set to c print single wide red off
                //Optional "Server: SERVER NAME"
                if (CVM.Options.PrintServerName)
                {
                    MetaDataWasPrinted = true;
                    sb.Append("  " + CVM.Orders[OrdPos].ServerName);
                    sb.Append("\r\n");
                }

                if (CVM.Options.PrintRevenueName)
                {
                    MetaDataWasPrinted = true;
                    sb.Append("  " + CVM.Orders[OrdPos].RevenueName);
                    sb.Append("\r\n");
                }

                //Set to c print single wide red off
                //Optional "Mode: MODE NAME"
                if (CVM.Options.PrintModeName)
                {
                    MetaDataWasPrinted = true;
                    sb.Append("  " + CVM.Orders[OrdPos].ModeName);
                    sb.Append("\r\n");
                }


                //Optional remarks at the top
                if (CVM.Options.PrintRemark)
                {
                    // Top remarks print only when they are not set to go at the bottom. Each
                    // remark is compared with "" before trimming, so a remark made only of spaces
                    // still counts as present and prints an indented empty line.
                    if (CVM.Options.PrintRemarkAtBottom == false)
                    {
                        if (CVM.Orders[OrdPos].Remark1 != "")
                        {
                            MetaDataWasPrinted = true;
                            sb.Append("  " + CVM.Orders[OrdPos].Remark1.Trim());
                            sb.Append("\r\n");
                        }
                        if (CVM.Orders[OrdPos].Remark2 != "")
                        {
                            MetaDataWasPrinted = true;
                            sb.Append("  " + CVM.Orders[OrdPos].Remark2.Trim());
                            sb.Append("\r\n");
                        }
                        if (CVM.Orders[OrdPos].Remark3 != "")
                        {
                            MetaDataWasPrinted = true;
                            sb.Append("  " + CVM.Orders[OrdPos].Remark3.Trim());
                            sb.Append("\r\n");
                        }
                    }
                }



                if (MetaDataWasPrinted)
                {
                    sb.Append("\r\n");
                }




                // LastCourseNum holds the last course header printed. In formatted mode a header
                // prints only when the course number rises above it. For example, items in courses
                // 1,1,2,2 get headers before the first 1 and the first 2, and a course 1 item
                // after them gets none. In raw mode a header prints before every item whose course
                // is above zero.
                bool PrintCourseNumber = CVM.Options.Timing_PrintCourseNumber;
                int LastCourseNum = 0;


                //Set to *single wide* red off
                //Printed every Item . . . might have *customer* asit, *MOD, etc	
                sb.Append(CVM.Options.NetworkPrinter_SingleWide_GetCharString);
                for (int q = 0; q < SelectedItems.Count; q++)
                {
                    // ItemPos is an index into the order's per-item arrays, not a position within
                    // SelectedItems.
                    var ItemPos = SelectedItems[q];

                    //Skip these, not right to show on printed chits.
                    if (RawOrFormatted == UseRawOrFormattedBuffer.Raw)
                    {
                        // Course-type entries are dropped from the chit in both modes, checked
                        // against the type array that matches the buffer being read.
                        if (CVM.Orders[OrdPos].RawItemType[ItemPos] == itemType.Course)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (CVM.Orders[OrdPos].ItemType[ItemPos] == itemType.Course)
                        {
                            continue;
                        }
                    }


                    if (PrintCourseNumber)
                    {
                        bool PrintCourseNumberNow = false;
                        int CourseNum = 0;
                        if (RawOrFormatted == UseRawOrFormattedBuffer.Raw)
                        {
                            CourseNum = CVM.Orders[OrdPos].RawItemCourseNumber[ItemPos];
                            PrintCourseNumberNow = true;
                        }
                        else
                        {
                            CourseNum = CVM.Orders[OrdPos].ItemCourseNumber[ItemPos];
                            if (CourseNum > LastCourseNum)
                            {
                                PrintCourseNumberNow = true;
                            }
                        }
                        if (PrintCourseNumberNow & CourseNum > 0)
                        {
                            //Print Course Number
                            sb.Append(CVM.Options.NetworkPrinter_SingleWide_GetCharString);
                            sb.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                            sb.Append("    ");
                            sb.Append(CVM.Options.Caption_Utility_Timing_Course + CourseNum.ToString() + " ***");
                            sb.Append("\r\n");
                            LastCourseNum = CourseNum;
                        }
                    }



                    //Set to *single wide* red off
                    //QTY
                    itemType R_ItemType;
                    string R_ItemQty;
                    itemSign R_ItemSign;
                    string R_ItemText;
                    string R_ItemTextAlt;
                    bool R_ItemIsBuildItem;

                    // The item's fields are copied into the R_ locals from whichever buffer was
                    // chosen. Everything after this point works only on these copies. In formatted
                    // mode "000" becomes "0". In raw mode "000" trims to "", and that empty
                    // quantity later fails to parse and becomes "1".
                    if (RawOrFormatted == UseRawOrFormattedBuffer.Formatted)
                    {
                        R_ItemType = CVM.Orders[OrdPos].ItemType[ItemPos];
                        if (CVM.Orders[OrdPos].ItemQty[ItemPos] == "000") { R_ItemQty = "0"; } else { R_ItemQty = CVM.Orders[OrdPos].ItemQty[ItemPos].TrimStart('0'); }
                        R_ItemSign = CVM.Orders[OrdPos].ItemSign[ItemPos];
                        R_ItemText = CVM.Orders[OrdPos].ItemText[ItemPos];
                        R_ItemTextAlt = CVM.Orders[OrdPos].ItemTextAlt[ItemPos];
                        R_ItemIsBuildItem = CVM.Orders[OrdPos].IsBuildItem[ItemPos];
                    }
                    else
                    {
                        R_ItemType = CVM.Orders[OrdPos].RawItemType[ItemPos];
                        R_ItemQty = CVM.Orders[OrdPos].RawItemQty[ItemPos].TrimStart('0');
                        R_ItemSign = CVM.Orders[OrdPos].RawItemSign[ItemPos];
                        R_ItemText = CVM.Orders[OrdPos].RawItemText[ItemPos];
                        R_ItemTextAlt = CVM.Orders[OrdPos].RawItemTextAlt[ItemPos];
                        R_ItemIsBuildItem = CVM.Orders[OrdPos].RawItemIsBuildItem[ItemPos];
                    }


                    //Force *QTY* of 1 for main items on per-item chits for this customer
                    if (Custom.NorveNor & CVM.Options.PrintChitForEachItem)
                    {
                        // Only main items are forced to 1. Modifiers and other types keep their
                        // parsed quantity.
                        if (R_ItemType == itemType.Main)
                        {
                            R_ItemQty = "1";
                        }
                    }


                    //BUILD items do not show for this customer
                    if (CVM.PosType == posType.Generic001)
                    {
                        // Build items are filtered only for the Generic001 POS type. With
                        // ShowBuildItems off they are always skipped. With it on they are still
                        // skipped when Custom.NorveNor is set. Other POS types print build items
                        // unchanged.
                        if (CVM.Options.ShowBuildItems == false)
                        {
                            if (R_ItemIsBuildItem == true)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (Custom.NorveNor == true && R_ItemIsBuildItem == true)
                            {
                                continue;
                            }
                        }
                    }



                    // The colour command is written for every item line, so each line sets its own
                    // colour and no reset is needed between lines.
                    if (R_ItemType == itemType.Modifier)
                    {
                        //Red On
                        sb.Append(CVM.Options.NetworkPrinter_RedOn_GetCharString);
                    }
                    else
                    {
                        //Red Off
                        sb.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                    }


                    // Any quantity that is not an integer, including an empty string, is replaced
                    // by "1" before the column is formatted.
                    try
                    { int.Parse(R_ItemQty); }
                    catch { R_ItemQty = "1"; }
              
                    // Modifier quantities go in a right-aligned column 3 characters wide.
                    // ShowModQtyOf1 always shows the number. Otherwise the number is shown when
                    // the text contains Caption_With or the quantity is 2 or more. A quantity of 0
                    // or 1 leaves the column blank, so "1" becomes "   " and "2" becomes "  2".
                    if (R_ItemType == itemType.Modifier)
                    {
                        if (CVM.Options.ShowModQtyOf1)
                        {
                            R_ItemQty = R_ItemQty.PadLeft(3, ' ');
                        }
                        else
                        {
                            if (R_ItemText.Contains(CVM.Options.Caption_With))
                            {
                                R_ItemQty = R_ItemQty.PadLeft(3, ' ');
                            }
                            else
                            {
                                if (int.Parse(R_ItemQty) < 2)
                                {
                                    R_ItemQty = "".PadLeft(3, ' ');
                                }
                                else
                                {
                                    R_ItemQty = R_ItemQty.PadLeft(3, ' ');
                                }
                            }
                        }
                    }
                    else
                    {
                        // A non-positive sign puts a minus in front before padding, so a negative
                        // 2 becomes " -2". PadLeft never truncates, so a value longer than 3
                        // characters such as "1000" pushes the item text to the right. A zero
                        // quantity is shown as blanks.
                        if (R_ItemSign == itemSign.Positive) { } else { R_ItemQty = "-" + R_ItemQty; }
                        R_ItemQty = R_ItemQty.PadLeft(3, ' ');
                        if (R_ItemQty == "  0") { R_ItemQty = "   "; }
                    }


                    //Do not use on server bumps, would be weird ><
                    if (R_ItemType == itemType.Bump)
                    {
                        // Bump entries get a blank quantity column and keep only their text.
                        R_ItemQty = "   ";
                    }
                    if (R_ItemType == itemType.Course)
                    {
                        R_ItemQty = "   ";
                    }

                    // The 3-character column plus one space makes the item text start in the fifth
                    // column of every line.
                    sb.Append(R_ItemQty + " ");



                    //Item Name (Or secondary name)
                    //Add Client Seat Numbers

                    //(1,2,3)
                    if (CVM.Options.PrintClientSeatNumber)
                    {
                        // Seat numbers are added only to non-modifier, non-bump items. The client
                        // number and GetClientsForConsolidatedFormattedItem are read from the
                        // order's formatted data even when the raw buffer was chosen. Both the
                        // main text and the alternate text get the same suffix, so either one can
                        // be printed next.
                        if (R_ItemType != itemType.Modifier & R_ItemType != itemType.Bump)
                        {
                            if (CVM.Orders[OrdPos].ItemClientNumber[ItemPos] > 0)
                            {
                                var Clients = CVM.Orders[OrdPos].GetClientsForConsolidatedFormattedItem(ItemPos);
                                R_ItemText = R_ItemText.Trim() + " (" + Clients + ")";
                                R_ItemTextAlt = R_ItemTextAlt.Trim() + " (" + Clients + ")";
                            }
                        }
                    }

                    string OutputLine = "";
                    // The text is trimmed after the seat suffix is added, so the suffix stays at
                    // the end of the line.
                    if (CVM.Options.ShowAltText == false)
                    {
                        OutputLine = R_ItemText.Trim();
                    }
                    else
                    {
                        OutputLine = R_ItemTextAlt.Trim();
                    }
               
                    sb.Append(OutputLine);
                    sb.Append("\r\n");
                }


                // At the bottom, only Remark1 writes a blank line and resets the printer to double
                // wide with red off. If Remark1 is empty, Remark2 and Remark3 print in whatever
                // width and colour the last item line left active.
                if (CVM.Options.PrintRemark)
                {
                    if (CVM.Options.PrintRemarkAtBottom == true)
                    {
                        //Print remarks 1 2 3
                        if (CVM.Orders[OrdPos].Remark1 != "")
                        {
                            sb.Append("\r\n");
                            sb.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                            sb.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                            sb.Append("  " + CVM.Orders[OrdPos].Remark1.Trim());
                            sb.Append("\r\n");
                        }
                        if (CVM.Orders[OrdPos].Remark2 != "")
                        {
                            sb.Append("  " + CVM.Orders[OrdPos].Remark2.Trim());
                            sb.Append("\r\n");
                        }
                        if (CVM.Orders[OrdPos].Remark3 != "")
                        {
                            sb.Append("  " + CVM.Orders[OrdPos].Remark3.Trim());
                            sb.Append("\r\n");
                        }
                    }
                }


                if (CVM.Options.PrintAmount)
                {
                    sb.Append("\r\n");
                    sb.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                    sb.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);

                    string PosAmount;
                    try
                    {
                        PosAmount = (Math.Abs(Convert.ToDouble(CVM.Orders[OrdPos].OrderAmount)) * 0.01).ToString("0.00");
                        if (CVM.Orders[OrdPos].OrderAmount.StartsWith("-")) { PosAmount = "-" + PosAmount; }
                    }
                    catch { PosAmount = "0.00"; }


                    sb.Append(CVM.Options.Caption_Chit_Total + " " + CVM.Options.Caption_DollarSymbol + PosAmount);
                    sb.Append("\r\n");
                }

                if (CVM.Options.PrintPaid)
                {
                    // The paid caption appears only when both the option and the order's Paid flag
                    // are set. An unpaid order adds nothing, not even the blank line.
                    if (CVM.Orders[OrdPos].Paid)
                    {
                        sb.Append("\r\n");
                        sb.Append(CVM.Options.NetworkPrinter_DoubleWide_GetCharString);
                        sb.Append(CVM.Options.NetworkPrinter_RedOff_GetCharString);
                        sb.Append(CVM.Options.Caption_Paid);
                        sb.Append("\r\n");
                    }
                }

                if (CVM.Options.PrintDeliveryInfo)
                {
                    sb.Append("\r\n");
                    // The delivery date and time strings are joined and must together match
                    // yyyyMMddHHmmss exactly, which is 14 digits. The output uses a 12-hour clock
                    // with AM/PM. If parsing fails, only the delivery-time line is left out; the
                    // customer details below still print.
                    string Date_Time = CVM.Orders[OrdPos].Customer_Delivery_Date + CVM.Orders[OrdPos].Customer_Delivery_Time;
                    if (Date_Time != "")
                    {
                        try
                        {
                            DateTime dateValue = DateTime.ParseExact(Date_Time, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                            Date_Time = dateValue.ToString("yyyy/MM/dd   hh:mm tt");

                            sb.Append("  " + CVM.Options.Caption_DeliveryTime + ":  " + Date_Time);
                            sb.Append("\r\n");
                        }
                        catch
                        {
                        }
                    }
                    // This prints the customer name again, so with PrintCustomerName also on, the
                    // name appears both at the top and here.
                    if (CVM.Orders[OrdPos].Customer_Name.Trim().Length > 0)
                    {
                        sb.Append("  " + CVM.Orders[OrdPos].Customer_Name.Trim());
                        sb.Append("\r\n");
                    }
                    if (CVM.Orders[OrdPos].Customer_Address.Trim().Length > 0)
                    {
                        sb.Append("  " + CVM.Orders[OrdPos].Customer_Address.Trim());
                        sb.Append("\r\n");
                    }
                    // The state is appended only after a non-empty city. A state without a city is
                    // not printed.
                    if (CVM.Orders[OrdPos].Customer_City.Trim().Length > 0)
                    {
                        sb.Append("  " + CVM.Orders[OrdPos].Customer_City.Trim());
                        if (CVM.Orders[OrdPos].Customer_State.Trim().Length > 0)
                        {
                            sb.Append(", ");
                            sb.Append(CVM.Orders[OrdPos].Customer_State.Trim());
                        }
                        sb.Append("\r\n");
                    }
                    if (CVM.Orders[OrdPos].Customer_Phone.Trim().Length > 0)
                    {
                        sb.Append("\r\n");
                        sb.Append("  " + CVM.Orders[OrdPos].Customer_Phone.Trim());
                        sb.Append("\r\n");
                    }
                }


                // The cut command closes the job. It is added after all text so the paper is cut
                // below the last line.
                sb.Append(CVM.Options.NetworkPrinter_Cut_GetCharString);




                //Should we print *at all*??
                if (CVM.Options.PrinterInterface == printerInterfaces.Network)
                {
                    // The text, including the control strings, is turned into bytes with
                    // Encoding.Default. Non-ASCII characters in captions or item text therefore
                    // depend on the machine's default encoding.
                    superTx.Transmit(CVM.Options.NetworkPrinter_IP, CVM.Options.NetworkPrinter_Port, "NetworkPrinter", System.Text.Encoding.Default.GetBytes(sb.ToString()));
                }
                if (CVM.Options.PrinterInterface == printerInterfaces.USB)
                {
                    // For USB, the port option is not used as a port. It becomes part of the
                    // device name, so a value of 3 sends to "SerialPrinterCOM3". The data goes to
                    // the configured address at CONSTANT.PORT_CVMDEVICE.
                    superTx.Transmit(CVM.Options.NetworkPrinter_IP, CONSTANT.PORT_CVMDEVICE, "SerialPrinterCOM" + CVM.Options.NetworkPrinter_Port.ToString(), System.Text.Encoding.Default.GetBytes(sb.ToString()));
                }

            }//if isvalid

        }//Build ptint job function


        /// <summary>
        /// Acts on entry 0 of CurrentMode.CurrentIndex. An OrderPos of -1 there means no order is
        /// in that slot, and nothing happens. Only entries of type Normal are bumped, using
        /// ForceBump and false as the last argument.
        /// </summary>
        private void Function_BumpOldestOrder()
        {
            if (CurrentMode.CurrentIndex.Entry[0].OrderPos > -1)
            {
                if (CurrentMode.CurrentIndex.Entry[0].Type == OrderType.Normal)
                {
                    Function_BumpOrder(CurrentMode.CurrentIndex.Entry[0], enumBumpCommandList.ForceBump, false);
                }
            }
        }

        /// <summary>
        /// Convenience overload that bumps the given index entry with the Normal command and true
        /// as the last argument.
        /// </summary>
        private void Function_BumpOrder(indexEntryStruct idx)
        {
            Function_BumpOrder(idx, enumBumpCommandList.Normal, true);
        }


    }
}
