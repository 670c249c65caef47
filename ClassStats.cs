using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace TORNEREL
{
    /// <summary>
    /// This class will keep track of order statistics, generate reports, and data required for graphing
    /// </summary>
    class ClassStats
    {
        /// <summary>
        /// One logged bump, either a whole order or a single item. Amount is a string of whole
        /// cents, Elapsed is in ticks (10,000,000 per second), and CountdownTargetTime is in
        /// seconds.
        /// </summary>
        private struct StatStruct
        {
            public string OrderNumber;
            public string BumpType;
            public string WSNumber;
            public string Server;
            public string Mode;
            public string Revenue;
            public string Amount;
            public DateTime BumpTime;
            public long Elapsed;
            public int ItemCount;
            public int CountdownTargetTime;
        }
        /// <summary>
        /// Holds every bump loaded from disk, recorded locally or imported by FromBytes. The
        /// reports filter it by time window, so records older than the window stay in the list but
        /// are never counted.
        /// </summary>
        private List<ClassStats.StatStruct> m_BumpData;

        /// <summary>
        /// Running totals for one cell (hour or day part, slot within it, type). Sales is in
        /// currency units, already divided by 100, and Elapsed is summed ticks.
        /// </summary>
        private struct ByTypeData
        {
            public int Count;
            public decimal Sales;
            public long Elapsed;
        }
                
        /// <summary>
        /// Over and Under together always equal Total, because each record adds to exactly one of
        /// them.
        /// </summary>
        private struct OverUnderData
        {
            public int Over;
            public int Under;
            public int Total;
            public long Elapsed;
        }

        private ClassOptions Options;   //reference to common program options

        /// <summary>
        /// Loading from disk runs last, because ReadFromDisk needs Options for RetainStats and
        /// AppPath.
        /// </summary>
        public ClassStats(ref ClassOptions _Options)
        {
            Options = _Options; //initialize reference to CVM options

            m_BumpData = new List<StatStruct>(); //initialize list object

            ReadFromDisk(); //load bump data from file
        }


        /// <summary>
        /// Empties the list and also removes the saved file, so cleared bumps do not come back on
        /// the next load.
        /// </summary>
        public void Clear()
        {
            m_BumpData.Clear();//clear statistic data struct
            //check for statistics file, if it exists then delete it
            if (File.Exists(Options.AppPath + "\\Stats.dat"))
            {
                File.Delete(Options.AppPath + "\\Stats.dat");
            }
        }

        /// <summary>
        /// Records a single item rather than a whole order. idx.StartItem picks which item's text
        /// and times are used.
        /// </summary>
        public void RecordItemBump(order BumpedOrder,indexEntryStruct idx)
        {
            // Training orders are never logged, so they never reach the reports, the file or other
            // stations.
            if (BumpedOrder.TrainingMode)
            {
                //do nothing, this is just a training order
            }
            else
            {
                StatStruct NewBump;
                NewBump.OrderNumber = BumpedOrder.OrderNumber; //Text string of the order number
                NewBump.BumpType = "ItemBump";
                NewBump.WSNumber = BumpedOrder.WSNumber; //Text string of the KDS that bumped the order
                NewBump.Server = BumpedOrder.ServerName; //Text string of the order's server name
                NewBump.Mode = BumpedOrder.ModeName; //Text string of the order's mode
                NewBump.Revenue = BumpedOrder.RevenueName; //Text string of the order's revenue
                // With this custom flag set, the item's own text lines replace Mode and Revenue.
                // The day-part report then groups by these values.
                if (Custom.CustomRenbetra_ItemBump)
                {
                    NewBump.Mode = BumpedOrder.RawItemText[idx.StartItem].Trim();
                    NewBump.Revenue = BumpedOrder.RawItemTextAlt[idx.StartItem].Trim();
                }
                
                // This is the whole order's amount even for an item bump, so each item bumped from
                // the same order adds the full amount again to Sales.
                NewBump.Amount = BumpedOrder.OrderAmount; //order sales amount
                NewBump.BumpTime = BumpedOrder.RawItemBumpTime[idx.StartItem]; //when the order was bumped according to local date and time 
                // Item cook time runs from the item's start to its own bump time, measured in
                // ticks.
                NewBump.Elapsed = BumpedOrder.RawItemBumpTime[idx.StartItem].Subtract(BumpedOrder.RawItemStartTime[idx.StartItem]).Ticks; //cook time per order
                NewBump.ItemCount = 1; //Order Item Count (should always be 1 since we track this by individual items.)
                // LongestItemCookTime is taken as minutes and multiplied by 60 to get seconds. The
                // cast to int happens before the multiply, so 4.5 becomes 4 and then 240 s.
                NewBump.CountdownTargetTime = (int)BumpedOrder.LongestItemCookTime * 60; //The target time at the moment the order was bumped

                m_BumpData.Add(NewBump);//add newly bumped order to the list

                // The bump is appended to the file as well as the list, so the file keeps growing
                // record by record until Clear.
                SaveToDisk(NewBump); //save this bump to disk
           }
        }

        /// <summary>
        /// Records a whole order. Training orders and orders bumped as cancelled are not recorded.
        /// </summary>
        public void RecordBump(order BumpedOrder) //records a bump
        {
            if (BumpedOrder.TrainingMode)
            {
                //do nothing, this is just a training order
            }
            else
            {
                if (!(BumpedOrder.OrderStatus == ordStatus.BumpedCancelled))
                {
                    StatStruct NewBump;
                    NewBump.OrderNumber = BumpedOrder.OrderNumber; //Text string of the order number
                    NewBump.BumpType = "Order";
                    NewBump.WSNumber = BumpedOrder.WSNumber; //Text string of the KDS that bumped the order
                    NewBump.Server = BumpedOrder.ServerName; //Text string of the order's server name
                    NewBump.Mode = BumpedOrder.ModeName.Trim(); //Text string of the order's mode
                    NewBump.Revenue = BumpedOrder.RevenueName.Trim();//Text string of the order's revenue
                    NewBump.Amount = BumpedOrder.OrderAmount; //order sales amount
                    NewBump.BumpTime = BumpedOrder.LocalTimeBumped; //when the order was bumped according to local date and time 
                    // Order elapsed time runs from LocalTimeCompleted to LocalTimeBumped, not from
                    // when the order arrived.
                    NewBump.Elapsed = BumpedOrder.LocalTimeBumped.Subtract(BumpedOrder.LocalTimeCompleted).Ticks; //cook time per order
                    NewBump.ItemCount = BumpedOrder.MenuItemCount; //Order Item Count
                    NewBump.CountdownTargetTime = (int)BumpedOrder.LongestItemCookTime * 60; //The target time at the moment the order was bumped  

                    m_BumpData.Add(NewBump);//add newly bumped order to the list

                    SaveToDisk(NewBump); //save this bump to disk
                }
            }
        }

        /// <summary>
        /// Generates statistics report from order bump data of choice
        /// </summary>
        /// <param name="report">Type of Reported Needed - OverUnder,Revenue,Mode,Transaction</param>
        /// <returns>Type of Stats Report</returns>
        public string GenerateStatReport(ReportType report)
        {
            string retData;
            switch (report)
            {
                case ReportType.OverUnder:
                    retData = GenerateOverUnderReport(report);
                    break;
                case ReportType.Revenue:
                    // With the custom item-bump flag set, the Revenue and Mode reports are grouped
                    // into day parts instead of report intervals.
                    if (Custom.CustomRenbetra_ItemBump)
                    {
                        retData = GenerateDayPartReport(report);
                    }
                    else
                    {
                        retData = GenerateReportBy(report);
                    }
                    break;
                case ReportType.Mode:
                    if (Custom.CustomRenbetra_ItemBump)
                    {
                        retData = GenerateDayPartReport(report);
                    }
                    else
                    {
                        retData = GenerateReportBy(report);
                    }
                    break;
                case ReportType.Transaction:
                    retData = GenerateByTransaction(report);
                    break;
                default:
                    retData = null;
                    break;
            }
            return retData;
        }

        /// <summary>
        /// Generates report by day part.  A custom report.  Report is generated by 3 8 hour day parts, ie 12am-8am, 8am-4pm, 4pm-12am
        /// </summary>
        /// <param name="report">Type of Report - Revenue or Mode</param>
        /// <returns>String of Report data</returns>
        private string GenerateDayPartReport(ReportType report)
        {
            // The types are gathered from every record, even ones outside today's day parts. That
            // can leave types with no rows, and those are skipped when printing.
            List<string> ByType = new List<string>(); //generic array to store data types, ie revenues available sorted alphabetically
            string szRetype;

            for (int i = 0; i < m_BumpData.Count; i++) //loop thru each item in the list and put them into a reference array for later data processing
            {
                szRetype = m_BumpData[i].Revenue;
                if (report == ReportType.Mode) szRetype = m_BumpData[i].Mode;
                if (!ByType.Contains(szRetype))
                {
                    ByType.Add(szRetype);
                }
            }
            ByType.Sort(); //sort alphabetically

            short iDayPartIntervals = 3; //3 8 hour day parts intervals

            // 24 / 3 gives 8-hour parts starting at 00:00, 08:00 and 16:00.
            int iDayPart = 24 / iDayPartIntervals; //assume a default value of 8 hours

            int iXSlots = 1; //the X axis is split into reporting intervals

            //local 3D array to store data
            ByTypeData[,,] ByTypeArray = new ByTypeData[iDayPartIntervals, iXSlots, ByType.Count];

            //loop through entire statistics list, the goal is to add up each statistic by Y axis
            for (int i = 0; i < iDayPartIntervals; i++)
            {
                DateTime x = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, i * iDayPart, 0, 0);
                // The part's end is fixed at 8 hours after its start, matching iDayPart only while
                // there are 3 intervals.
                DateTime y = x.AddHours(8);

                for (int k = 0; k < m_BumpData.Count; k++)
                {
                    if (m_BumpData[k].BumpTime >= x && m_BumpData[k].BumpTime < y)
                    {
                        int i1 = i;
                        int k1 = 0;
                        int kDataIndex = 0;

                        // The type is always found, because ByType was built from these same
                        // records. The default of 0 is never actually used here.
                        for (int j = 0; j < ByType.Count; j++)
                        {
                            szRetype = m_BumpData[k].Revenue;
                            if (report == ReportType.Mode) szRetype = m_BumpData[k].Mode;
                            if (szRetype == ByType[j])
                            {
                                kDataIndex = j;
                                break;
                            }
                        }

                        ByTypeArray[i1, k1, kDataIndex].Count++; //increase member variable counter
                        // Amount is stored in cents, so "1250" adds 12.50.
                        ByTypeArray[i1, k1, kDataIndex].Sales += Convert.ToDecimal(m_BumpData[k].Amount) / 100; //add order amount sales, convert from cents to normal
                        ByTypeArray[i1, k1, kDataIndex].Elapsed += m_BumpData[k].Elapsed; //add elapsed time
                    }
                }
            }

            //string report Name
            string HourlyReportable = "Day Part";
           
            //now generate report string
            StringBuilder strRetData = new StringBuilder();

            strRetData.Append(Options.Caption_Stats_SOSBy + HourlyReportable + "\r\n");
            strRetData.Append(DateTime.Now.ToString() + "\r\n\r\n");
            strRetData.Append(Options.MonitorName + "\r\n");
            // TargetTime is in seconds and is turned into ticks only so it can print as mm:ss. For
            // example, 150 prints as 02:30.
            DateTime TargetTimeStr = new DateTime((long)Options.TargetTime * 10000000);
            // In countdown mode each record carries its own target, so no single target line is
            // printed.
            if (CVM.Options.Countdown == false)
            {
                strRetData.Append(Options.Caption_Stats_Target + TargetTimeStr.ToString("mm:ss") + "\r\n");
            }
            // Despite its name, this stays true until the first row is printed. If it is still
            // true at the end, the no-data line is added.
            bool DataExists = true;

            // This is the header clock for each day part. It advances by one part per pass whether
            // or not anything was printed.
            DateTime zz = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

            for (int i = 0; i < iDayPartIntervals; i++)
            {
                for (int k = 0; k < iXSlots; k++)
                {
                    bool PrintedHeader = false;
                    for (int j = 0; j < ByType.Count; j++)
                    {
                        if (ByTypeArray[i, k, j].Count > 0) //check for any data, if there is no data skip this set of reports
                        {
                            if (PrintedHeader == false) //print a header for this hour
                            {
                                strRetData.Append("\r\n");
                                strRetData.Append(zz.ToString("hh:mm-")); //initial hour
                                strRetData.Append(zz.AddHours(iDayPart).ToString("hh:mmt")); //second hour
                                strRetData.Append("   Qty     Avg Time\r\n"); //end line of hour header
                                PrintedHeader = true;
                                DataExists = false;
                            }

                            long BumpTime = 0;                 
                            if (ByTypeArray[i, k, j].Elapsed > 0)
                            {
                                // The average is an integer division of ticks, so the result is
                                // truncated. For example, 3 orders totalling 5,400,000,000 ticks
                                // give 1,800,000,000 ticks, which prints as 3:00.
                                BumpTime = ByTypeArray[i, k, j].Elapsed / ByTypeArray[i, k, j].Count;  //calculates average time per order                                
                            }
                          
                            strRetData.Append(string.Format(" {0,-12}", ByType[j]));
                            strRetData.Append(string.Format("  {0,2}     {1,4:0}:{2:00}", ByTypeArray[i, k, j].Count, (int)new TimeSpan(BumpTime).TotalMinutes, new TimeSpan(BumpTime).Seconds));
                            strRetData.Append("\r\n");
                            
                        }
                    }
                    zz = zz.AddHours(iDayPart);
                }
            }
            if (DataExists == true)
            {
                strRetData.Append("\r\n" + Options.Caption_Stats_NoData + "\r\n");
            }


            return strRetData.ToString();           
        }

        /// <summary>
        /// Generates statistic reported by the revenue or mode
        /// </summary>
        /// <param name="report">Reported Requested</param>
        /// <returns>Stastics Report</returns>
        private string GenerateReportBy(ReportType report)
        {
            List<string> ByType = new List<string>(); //generic array to store data types
            string szRetype;

            for (int i = 0; i < m_BumpData.Count; i++) //loop thru each item in the list and put them into a reference array for later data processing
            {
                szRetype = m_BumpData[i].Revenue;
                if (report == ReportType.Mode) szRetype = m_BumpData[i].Mode;
                if (!ByType.Contains(szRetype))
                {
                    ByType.Add(szRetype);
                }
            }
            // The types come from all records, so some types may have no rows in the window. Those
            // are never printed.
            ByType.Sort(); //sort alphabetically

            int iReportInterval = Convert.ToInt32(Options.ReportInterval);//cast reporting interval as integer

            // An interval of 15 gives 4 slots per hour, and a bump at minute 40 falls in slot 40 /
            // 15 = 2.
            int iXSlot = 60 / iReportInterval; //each hour is split by the reporting interval ie 15 minutes

            //local 3D array to store data
            ByTypeData[,,] ByTypeArray = new ByTypeData[24, iXSlot, ByType.Count];

            //find the oldest day that we can record into
            DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Options.ResetTime.Hour, Options.ResetTime.Minute, Options.ResetTime.Second);
            DateTime EarliestReportableDate;
            // The window ends at the next reset time. With a reset of 04:00, at 10:00 the window
            // is today 04:00 to tomorrow 04:00. At 03:00 it is yesterday 04:00 to today 04:00.
            // Within the first minute after the reset, the old window is still reported.
            if (DateTime.Now.AddMinutes(-1) > Now) EarliestReportableDate = Now.AddDays(1); else EarliestReportableDate = Now;

            DateTime Yesterday = EarliestReportableDate.AddDays(-1);
            DateTime Today = EarliestReportableDate;

            //loop through entire statistics list, the goal is to add up each statistic by Y axis
            for (int i = 0; i < m_BumpData.Count; i++)
            {
                if (m_BumpData[i].BumpTime >= Yesterday && m_BumpData[i].BumpTime < Today)
                {
                    // The window can span two calendar days, but only the hour of day is used for
                    // grouping. Bumps from both days at the same clock time fall into the same
                    // row.
                    int i1 = m_BumpData[i].BumpTime.Hour;
                    int k1 = m_BumpData[i].BumpTime.Minute / iReportInterval;
                    //find the type array location
                    int kDataIndex = 0;
                    for (int j = 0; j < ByType.Count; j++)
                    {
                        szRetype = m_BumpData[i].Revenue;
                        if (report == ReportType.Mode) szRetype = m_BumpData[i].Mode;
                        if (szRetype == ByType[j])
                        {
                            kDataIndex = j;
                            break;
                        }
                    }

                    ByTypeArray[i1, k1, kDataIndex].Count++; //increase member variable counter
                    ByTypeArray[i1, k1, kDataIndex].Sales += Convert.ToDecimal(m_BumpData[i].Amount) / 100; //add order amount sales, convert from cents to normal
                    ByTypeArray[i1, k1, kDataIndex].Elapsed += m_BumpData[i].Elapsed; //add elapsed time
                }
            }

            //string report Name
            string szReportName = " ";
            switch (report)
            {
                case ReportType.OverUnder:
                    szReportName = Options.Caption_Stats_OverUnder;
                    break;
                case ReportType.Revenue:
                    szReportName = Options.Caption_Stats_Revenue;
                    break;
                case ReportType.Mode:
                    szReportName = Options.Caption_Stats_Mode;
                    break;
                case ReportType.Transaction:
                    szReportName = Options.Caption_Stats_Transaction;
                    break;
            }

            //now generate report string
            StringBuilder strRetData = new StringBuilder();

            strRetData.Append(Options.Caption_Stats_SOSBy + szReportName + "\r\n");
            strRetData.Append(DateTime.Now.ToString() + "\r\n\r\n");
            strRetData.Append(Options.MonitorName + "\r\n");
            DateTime TargetTimeStr = new DateTime((long)Options.TargetTime * 10000000);
            if (CVM.Options.Countdown == false)
            {
                strRetData.Append(Options.Caption_Stats_Target + TargetTimeStr.ToString("mm:ss") + "\r\n");
            }
            strRetData.Append(Options.ReportInterval + Options.Caption_Stats_MinuteInc + "\r\n");
            bool DataExists = true;

            // The printed times start at midnight, following the array's hour-of-day order rather
            // than the reset time.
            DateTime zz = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

            for (int i = 0; i < 24; i++)
            {
                for (int k = 0; k < iXSlot; k++)
                {
                    bool PrintedHeader = false;
                    for (int j = 0; j < ByType.Count; j++)
                    {
                        
                        if (ByTypeArray[i,k,j].Count > 0) //check for any data, if there is no data skip this set of reports
                        {
                            if (PrintedHeader == false) //print a header for this hour
                            {
                                strRetData.Append("\r\n");
                                strRetData.Append(zz.ToString("hh:mm-")); //initial hour
                                strRetData.Append(zz.AddMinutes(iReportInterval).ToString("hh:mmt")); //second hour
                                strRetData.Append(Options.Caption_Stats_Header_By + "\r\n"); //end line of hour header
                                PrintedHeader = true;
                                DataExists = false;
                            }

                            long BumpTime = 0;
                            if ((ByTypeArray[i,k,j].Elapsed>0)) 
                            {
                                BumpTime = ByTypeArray[i,k,j].Elapsed / ByTypeArray[i,k,j].Count; //calculates average time per order
                            }



                            strRetData.Append(string.Format(" {0,-12}",ByType[j]));
                            // The columns are count, total sales, average sale and average time.
                            // Dividing by Count is safe because only cells with Count > 0 reach
                            // this line.
                            strRetData.Append(string.Format("{0,2}{1,7:##0.00}{2,6:##0.00}{3,4:0}:{4:00}", ByTypeArray[i,k,j].Count, ByTypeArray[i,k,j].Sales, ByTypeArray[i,k,j].Sales/ByTypeArray[i,k,j].Count, (int)new TimeSpan(BumpTime).TotalMinutes, new TimeSpan(BumpTime).Seconds));
                            strRetData.Append("\r\n");
                        }
                    }
                    zz = zz.AddMinutes(iReportInterval);
                }
            }
            if (DataExists == true)
            {
                strRetData.Append("\r\n" + Options.Caption_Stats_NoData + "\r\n");
            }

           return strRetData.ToString();
        }

        /// <summary>
        /// Generates a report on statistics by transaction
        /// </summary>
        /// <param name="report">Transaction Type</param>
        /// <returns>Statics Report</returns>
        private string GenerateByTransaction(ReportType report)
        {
            string szReportName = " ";
            switch (report)
            {
                case ReportType.OverUnder:
                    szReportName = Options.Caption_Stats_OverUnder;
                    break;
                case ReportType.Revenue:
                    szReportName = Options.Caption_Stats_Revenue;
                    break;
                case ReportType.Mode:
                    szReportName = Options.Caption_Stats_Mode;
                    break;
                case ReportType.Transaction:
                    szReportName = Options.Caption_Stats_Transaction;
                    break;
            }
            StringBuilder strRetData = new StringBuilder();
            strRetData.Append(Options.Caption_Stats_SOSBy + szReportName + "\r\n");
            strRetData.Append(DateTime.Now.ToString() + "\r\n\r\n");
            strRetData.Append(Options.MonitorName + "\r\n");
            DateTime TargetTimeStr = new DateTime((long)Options.TargetTime * 10000000);

            if (CVM.Options.Countdown == false)
            {
                strRetData.Append(Options.Caption_Stats_Target + TargetTimeStr.ToString("mm:ss") + "\r\n\r\n");
            }

            int iReportInterval = Convert.ToInt32(Options.ReportInterval);//cast reporting interval as integer

            // This is the number of intervals across one full day. An interval of 15 gives 1440 /
            // 15 = 96 passes.
            int iXSlot = (1440 / iReportInterval); //24 hours * 60 minutes per hour / reporting interval (ie 15 minutes = 96 reporting intervals)

            //find the oldest day that we can record into
            DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Options.ResetTime.Hour, Options.ResetTime.Minute, Options.ResetTime.Second);
            DateTime EarliestReportableDate;
            if (DateTime.Now.AddMinutes(-1) > Now) EarliestReportableDate = Now.AddDays(1); else EarliestReportableDate = Now;

            DateTime Yesterday = EarliestReportableDate.AddDays(-1);
            // Yesterday and Today are reused here as the start and end of the current interval,
            // not whole days. Both move forward together at the bottom of the loop.
            DateTime Today = Yesterday.AddMinutes(iReportInterval);

            //loop thru number of report times
            int iReportCount = 0;//count of number of items in a given report time
            decimal dTotalSales = 0;//total amount sold for this interval
            long lElapsedTime = 0;//total elapsed time of each order for this interval
            bool NoDataFound = true;

            for (int i = 0; i < iXSlot; i++)
            {
                iReportCount = 0;
                dTotalSales = 0;
                lElapsedTime = 0;

                //scan statistics list and find orders that within report time
                for (int k = 0; k < m_BumpData.Count; k++)
                {

                    // Each pass rescans the whole list, so records come out in list order within
                    // an interval, not sorted by time.
                    if (m_BumpData[k].BumpTime >= Yesterday && m_BumpData[k].BumpTime < Today)
                    {
                        // The interval header is printed only before its first record, so empty
                        // intervals print nothing.
                        if (iReportCount == 0)
                        {
                            strRetData.Append(Yesterday.ToString("hh:mmt") + " - " + Today.ToString("hh:mmt") + "\r\n"); //initial hour
                            strRetData.Append(Options.Caption_Stats_Header_Transaction + "\r\n"); //header
                        }

                        strRetData.Append(m_BumpData[k].BumpTime.ToString("hh:mmt  "));

                        strRetData.Append(m_BumpData[k].OrderNumber);
                        strRetData.Append("  " + Options.Caption_DollarSymbol);
                        // Amount is stored in cents and is divided by 100 for display.
                        decimal BumpValue = Convert.ToDecimal(m_BumpData[k].Amount) / 100;
                        strRetData.Append(string.Format("{0,6:##0.00}", BumpValue)); //cast into money value

                        strRetData.Append(string.Format("{0,4:0}:{1:00}", (int)new TimeSpan(m_BumpData[k].Elapsed).TotalMinutes, new TimeSpan(m_BumpData[k].Elapsed).Seconds));
                        strRetData.Append("\r\n");
                        iReportCount++; //increase order counter
                        dTotalSales = dTotalSales + BumpValue; //add up sales
                        lElapsedTime = lElapsedTime + m_BumpData[k].Elapsed; //add up elapsed time
                    }
                }

                if (iReportCount > 0)
                {
                    strRetData.Append(Options.Caption_Stats_Avg);
                    // The average again uses integer division of ticks, so the result is
                    // truncated.
                    lElapsedTime = lElapsedTime / iReportCount;
                    strRetData.Append(string.Format("{0,5:####0}  ${1,6:##0.00}{2,4:0}:{3:00}", iReportCount, dTotalSales / iReportCount, (int)new TimeSpan(lElapsedTime).TotalMinutes, new TimeSpan(lElapsedTime).Seconds));
                    strRetData.Append("\r\n\r\n");
                    NoDataFound = false;
                }

                Yesterday = Yesterday.AddMinutes(iReportInterval);
                Today = Today.AddMinutes(iReportInterval);               
            }

            if (NoDataFound == true) strRetData.Append(Options.Caption_Stats_NoData + "\r\n");

            return strRetData.ToString();
        }

        /// <summary>
        /// Generates Over/Under statistics report
        /// </summary>
        /// <param name="report">Type of Report Requested</param>
        /// <returns>Statistics Report</returns>
        private string GenerateOverUnderReport(ReportType report)
        {
            int iReportInterval = Convert.ToInt32(Options.ReportInterval);//cast reporting interval as integer

            // The 2D array is sized to match: with an interval of 20 there are 3 slots per hour.
            int iXSlot = 60 / iReportInterval; //each hour is split by the reporting interval ie 15 minutes

            OverUnderData HourlyData = new OverUnderData();

            OverUnderData[] StringHourlyData = new OverUnderData[24];
            OverUnderData[,] StringHourlyIntervalData = new OverUnderData[24, iXSlot];

            //find the oldest day that we can record into
            DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Options.ResetTime.Hour, Options.ResetTime.Minute, Options.ResetTime.Second);
            DateTime EarliestReportableDate;
            if (DateTime.Now.AddMinutes(-1) > Now) EarliestReportableDate = Now.AddDays(1); else EarliestReportableDate = Now;

            //generate an array of 24 hours- 
            DateTime Yesterday = EarliestReportableDate.AddDays(-1);
            DateTime Today = EarliestReportableDate;
            DateTime H;

            for (int i = 0; i < m_BumpData.Count; i++)
            {
                if (m_BumpData[i].BumpTime >= Yesterday && m_BumpData[i].BumpTime < Today)
                {
                    int i1 = m_BumpData[i].BumpTime.Hour;
                    int k1 = m_BumpData[i].BumpTime.Minute / iReportInterval;
                    //check to see if this item is over/under

                    int TargetTime = 0;
                    // Without countdown, one TargetTime in seconds applies to every record. With
                    // countdown, each record's own target from when it was bumped is used.
                    if (CVM.Options.Countdown == false)
                    {
                        TargetTime = Options.TargetTime;
                    }
                    else
                    {
                        TargetTime = m_BumpData[i].CountdownTargetTime;
                    }

                    // Both values are in seconds here, so they are scaled by 10,000,000 to compare
                    // against ticks. Elapsed exactly equal to the target counts as under.
                    if (m_BumpData[i].Elapsed > TargetTime * 10000000L)
                    {
                        HourlyData.Over++;


                       StringHourlyData[i1].Over++;
                       StringHourlyIntervalData[i1, k1].Over++;
                    }
                    else
                    {
                        HourlyData.Under++;
                      
                       StringHourlyData[i1].Under++;
                       StringHourlyIntervalData[i1, k1].Under++;
                    }

                    HourlyData.Total++;
                   
                     StringHourlyData[i1].Total++;
                     StringHourlyIntervalData[i1, k1].Total++;

                    HourlyData.Elapsed += m_BumpData[i].Elapsed;
                   
                     StringHourlyData[i1].Elapsed += m_BumpData[i].Elapsed;
                     StringHourlyIntervalData[i1, k1].Elapsed += m_BumpData[i].Elapsed;
                }
            }

            //string report Name
            string szReportName = " ";
            switch (report)
            {
                case ReportType.OverUnder:
                    szReportName = Options.Caption_Stats_OverUnder;
                    break;
                case ReportType.Revenue:
                    szReportName = Options.Caption_Stats_Revenue;
                    break;
                case ReportType.Mode:
                    szReportName = Options.Caption_Stats_Mode;
                    break;
                case ReportType.Transaction:
                    szReportName = Options.Caption_Stats_Transaction;
                    break;
            }

            //generate report string
            StringBuilder strRetData = new StringBuilder();
            strRetData.Append(Options.Caption_Stats_SOS + szReportName + "\r\n");
            strRetData.Append(DateTime.Now.ToString() + "\r\n\r\n");
            strRetData.Append(Options.MonitorName + "\r\n");
            DateTime TargetTimeStr = new DateTime((long)Options.TargetTime * 10000000);

            if (CVM.Options.Countdown == false)
            {
                strRetData.Append(Options.Caption_Stats_Target + TargetTimeStr.ToString("mm:ss") + "\r\n");
            }
            strRetData.Append(Options.ReportInterval + Options.Caption_Stats_MinuteInc + "\r\n\r\n");
            strRetData.Append(Options.Caption_Stats_Header1_SOS + "\r\n");
            //by hour

            //break points
            //60/15 = 4 4 * 15, 60
            //60/20 = 3 3 * 20, 60
            //60/30 = 2 2 * 30, 60
            H = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

            for (int i = 0; i < 24; i++)
            {
                for (int j = 0; j < iXSlot; j++)
                {
                    // Once an hour has any data, every interval row of that hour is printed,
                    // including intervals with zeros. Hours with no data print nothing.
                    if (StringHourlyData[i].Total > 0)
                    {
                        strRetData.Append(H.ToString("hh:mmt - "));
                        long BumpTime = 0;
                        // Checking Total as well avoids dividing by zero for empty intervals in an
                        // hour that has data.
                        if (StringHourlyIntervalData[i, j].Elapsed > 0 && StringHourlyIntervalData[i, j].Total > 0)
                        {
                            BumpTime = StringHourlyIntervalData[i, j].Elapsed / StringHourlyIntervalData[i, j].Total;
                        }
                        strRetData.Append(string.Format("{0,-3}   {1,-3}   {2,-3} {3,4:0}:{4:00}", StringHourlyIntervalData[i, j].Over, StringHourlyIntervalData[i, j].Under, StringHourlyIntervalData[i, j].Total, (int)new TimeSpan(BumpTime).TotalMinutes, new TimeSpan(BumpTime).Seconds));
                        strRetData.Append("\r\n");
                    }
                    // The clock advances for every slot, printed or not, so the row labels stay
                    // aligned with their slots.
                    H = H.AddMinutes(iReportInterval);
                    
                }
                // With a 60-minute interval the single interval row already is the hour total, so
                // no extra total line is printed.
                if ((iReportInterval != 60) & (StringHourlyData[i].Total > 0)) //if total is greater than 0 and the interval is less than 1 hour append the total
                {
                    strRetData.Append(Options.Caption_Stats_Total);
                    long BumpTime = 0;
                    if (StringHourlyData[i].Elapsed > 0)
                    {
                        BumpTime = StringHourlyData[i].Elapsed / StringHourlyData[i].Total;
                    }

                    strRetData.Append(string.Format("{0,-3}   {1,-3}   {2,-3} {3,4:0}:{4:00}", StringHourlyData[i].Over, StringHourlyData[i].Under, StringHourlyData[i].Total, (int)new TimeSpan(BumpTime).TotalMinutes, new TimeSpan(BumpTime).Seconds));
                    strRetData.Append("\r\n\r\n");
                }
            }

            if (HourlyData.Total > 0)
            {
                // When there are no hourly total lines, this adds the blank line that those lines
                // would otherwise end with.
                if (iReportInterval == 60) strRetData.Append("\r\n");
                //totals
                strRetData.Append(Options.Caption_Stats_Header2_SOS + "\r\n");
                strRetData.Append(Options.Caption_Stats_Total);
                long TotalBumpTime = 0;
                if (HourlyData.Elapsed > 0)
                {
                    TotalBumpTime = HourlyData.Elapsed / HourlyData.Total;
                }
                strRetData.Append(string.Format("{0,-3}   {1,-3}   {2,-3} {3,4:0}:{4:00}", HourlyData.Over, HourlyData.Under, HourlyData.Total, (int)new TimeSpan(TotalBumpTime).TotalMinutes, new TimeSpan(TotalBumpTime).Seconds));
                strRetData.Append("\r\n\r\n");
            }
            else
            {
                strRetData.Append("\r\n" + Options.Caption_Stats_NoData + "\r\n");
            }

            return strRetData.ToString();
           
        }

        /// <summary>
        /// Each field is written as a tag string followed by a value string, using BinaryWriter's
        /// length-prefixed strings. FromBytes and ReadFromDisk read it back in pairs.
        /// </summary>
        public byte[] ToBytes()
        {
            //serializes statistics items and outputs it into a byte array
            MemoryStream ms = new MemoryStream();
            BinaryWriter br = new BinaryWriter(ms, System.Text.Encoding.UTF8);
            // The header matches the one at the start of the file written by SaveToDisk, so both
            // feeds can be read the same way.
            ms.Position = 0;

            br.Write("Version");
            br.Write(Options.Version);
            br.Write("Group");
            br.Write(Options.NetworkGroupID);
            br.Write("DeviceID");
            br.Write(Options.DeviceID);
            br.Write("FuncAs");
            br.Write(Options.FunctionsAs);
            br.Write("SpanLetter");
            br.Write(Options.SpanLetter.ToString());
            br.Write("MonitorName");
            br.Write(Options.MonitorName);
            br.Write("Date");
            br.Write(CVM.ConvertDateToString(DateTime.Now));
            br.Write("TargetTime");
            br.Write(Options.TargetTime.ToString());
            br.Write("EndHeader");
            // Marker tags are written twice so that every tag still has one value after it. The
            // reader then consumes the second copy as that value and stays in step.
            br.Write("EndHeader");

            for (int i = 0; i < m_BumpData.Count; i++)
            {
                //begin a new bump
                br.Write("OrderNumber");
                br.Write(m_BumpData[i].OrderNumber);
                br.Write("BumpType");
                br.Write(m_BumpData[i].BumpType);
                br.Write("WSNumber");
                br.Write(m_BumpData[i].WSNumber);
                br.Write("Server");
                br.Write(m_BumpData[i].Server);
                br.Write("Revenue");
                br.Write(m_BumpData[i].Revenue);
                br.Write("Mode");
                br.Write(m_BumpData[i].Mode);
                br.Write("Amount");
                br.Write(m_BumpData[i].Amount);
                br.Write("BumpTime");
                br.Write(CVM.ConvertDateToString(m_BumpData[i].BumpTime));
                br.Write("Elapsed");
                br.Write(m_BumpData[i].Elapsed.ToString());
                br.Write("ItemCount");
                br.Write(m_BumpData[i].ItemCount.ToString());
                br.Write("CountdownTargetTime");
                br.Write(m_BumpData[i].CountdownTargetTime.ToString());
                // The reader adds the record to the list only on EndBump, so fields written after
                // it would be lost.
                br.Write("EndBump");
                br.Write("EndBump");
            }
            br.Write("EndOfData");
            br.Write("EndOfData");
            br.Close();
            ms.Close();
            // MemoryStream.ToArray still returns the contents after the stream is closed.
            return ms.ToArray(); //output the memory stream as an array of bytes
        }

        /// <summary>
        /// Deserializes a byte array and updates the statistics list
        /// </summary>
        /// <param name="bytesToDeserialize"></param>
        /// <returns></returns>
        public Boolean FromBytes(byte[] bytesToDeserialize) //imports a byte array from a client 
        {
            //return false if no bytes were read, true if bytes were read
            int c = 0;

            // The list is cleared before parsing, so on a read error it keeps only the bumps
            // parsed before the failure.
            m_BumpData.Clear();//clear the list so we can reimport from clients

            try
            {
                MemoryStream ms = new MemoryStream(bytesToDeserialize);
                BinaryReader br = new BinaryReader(ms, System.Text.Encoding.UTF8);
                ms.Position = 0;
                StatStruct NewBump = new StatStruct();
 
                while (ms.Position < ms.Length)
                {
                    string strData = br.ReadString();
                    // Reading stops at the end marker even if more bytes follow.
                    if (strData == "EndOfData") break; //break if data is end of data

                    switch (strData)
                    {
                        case "Version":
                        case "Group":
                        case "DeviceID":
                        case "FuncAs":
                        case "SpanLetter":
                        case "MonitorName":
                        case "Date":
                        case "TargetTime":
                        case "EndHeader":
                            string junk;
                            // Header values are read and discarded to keep the tag/value pairing
                            // aligned.
                            junk = br.ReadString(); //just read the junk data
                            break;
                        case "OrderNumber": 
                            // Starting a fresh struct here keeps fields from the previous record
                            // out of this one.
                            NewBump = new StatStruct();
                            NewBump.OrderNumber = br.ReadString();
                            break;
                        case "BumpType":
                            NewBump.BumpType = br.ReadString();
                            break;
                        case "WSNumber":
                            NewBump.WSNumber = br.ReadString();
                            break;
                        case "Server":
                            NewBump.Server = br.ReadString();
                            break;
                        case "Revenue":
                            NewBump.Revenue = br.ReadString();
                            break;
                        case "Mode":
                            NewBump.Mode = br.ReadString();
                            break;
                        case "Amount":
                            NewBump.Amount = br.ReadString();
                            break;
                        case "BumpTime":
                            NewBump.BumpTime = CVM.ConvertStringToDate(br.ReadString());
                            break;
                        case "Elapsed":
                            NewBump.Elapsed = Convert.ToInt64(br.ReadString());
                            break;
                        case "ItemCount":
                            NewBump.ItemCount = Convert.ToInt32(br.ReadString());
                            break;
                        case "CountdownTargetTime":
                            NewBump.CountdownTargetTime = Convert.ToInt32(br.ReadString());
                            break;
                        case "EndBump":
                            string junk2;
                            junk2 = br.ReadString(); //just read the junk data
                            // A value type is added, so later changes to NewBump do not alter the
                            // stored entry.
                            m_BumpData.Add(NewBump); //now add the new bump into the list
                            c++; //we have a bump completed, increment the counter
                            break;
                        // Unknown tags still consume one value, so new fields from other stations
                        // are skipped without losing step.
                        default:
                            string junk3;
                            junk3 = br.ReadString();
                            break;
                    }
                }
                br.Close();
                ms.Close();

                //if c is greater than 0 then we have successfully read data otherwise return false
                if (c > 0) return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a truncated stream or bad numbers, is logged and reported
                // as false.
                SharedSubs.LogError("Stats.FromBytes - Error Reading BumpData From Memory Stream - " + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// This method saves statistics to the disk
        /// </summary>
        /// <param name="Bump"></param>
        private void SaveToDisk(StatStruct Bump)
        {
            if (Options.RetainStats == true)
            {
                try
                {
                    // The header is written only when the file is created. Every later call
                    // appends just one record.
                    if (!File.Exists(Options.AppPath + "\\Stats.dat")) // if file doesn't exist create a new file otherwise append data
                    {
                        FileStream fs = new FileStream(Options.AppPath + "\\Stats.dat", FileMode.Create);
                        BinaryWriter br = new BinaryWriter(fs);
                        br.Write("Version"); //version
                        br.Write(Options.Version);
                        br.Write("Group"); //network group
                        br.Write(Options.NetworkGroupID);
                        br.Write("DeviceID"); //device id
                        br.Write(Options.DeviceID);
                        br.Write("FuncAs"); //func as
                        br.Write(Options.FunctionsAs);
                        br.Write("SpanLetter"); //span letter as char to string
                        br.Write(Options.SpanLetter.ToString());
                        br.Write("MonitorName"); //monitor name as string
                        br.Write(Options.MonitorName);
                        br.Write("Date"); //date as string
                        br.Write(CVM.ConvertDateToString(DateTime.Now));
                        br.Write("TargetTime");
                        br.Write(Options.TargetTime.ToString());
                        br.Write("EndHeader");
                        br.Write("EndHeader");
                        br.Flush();
                        br.Close();
                        fs.Close();
                    }

                    // The file is reopened in Append mode for each record, so records already
                    // written stay intact.
                    FileStream fs2 = new FileStream(Options.AppPath + "\\Stats.dat", FileMode.Append);
                    
                    BinaryWriter br2 = new BinaryWriter(fs2);
                    br2.Write("OrderNumber"); //Text string of the order number
                    br2.Write(Bump.OrderNumber);
                    br2.Write("BumpType");
                    br2.Write(Bump.BumpType);
                    br2.Write("WSNumber"); //Text string of the KDS that bumped the order
                    br2.Write(Bump.WSNumber);
                    br2.Write("Server"); //Text string of the order's server name
                    br2.Write(Bump.Server);
                    br2.Write("Revenue"); //Text string of the order's revenue
                    br2.Write(Bump.Revenue);
                    br2.Write("Mode"); //Text string of the order's mode
                    br2.Write(Bump.Mode);
                    br2.Write("Amount"); //order sales amount
                    br2.Write(Bump.Amount);
                    br2.Write("BumpTime"); //when the order was bumped according to local date and time 
                    br2.Write(CVM.ConvertDateToString(Bump.BumpTime));
                    br2.Write("Elapsed"); //cook time per order
                    br2.Write(Bump.Elapsed.ToString());
                    br2.Write("ItemCount"); //Order Item Count
                    br2.Write(Bump.ItemCount.ToString());
                    br2.Write("CountdownTargetTime");
                    br2.Write(Bump.CountdownTargetTime.ToString());
                    br2.Write("EndBump");
                    br2.Write("EndBump");
                    br2.Flush();
                    br2.Close();
                    fs2.Close();
                }
                catch (Exception ex)
                {
                    SharedSubs.LogError("Stats.ReadFromDisk - Error Saving Statistic Times - " + ex.ToString());
                }            
            }
        }

        /// <summary>
        /// This method is called to read statistics from disk and build a data list
        /// </summary>
        private void ReadFromDisk()
        {
             if (Options.RetainStats == true)
            {
                if (File.Exists(Options.AppPath + "\\Stats.dat")) //if the statistics file exists load it
                {
                    try
                    {
                        StatStruct NewBump = new StatStruct();
                        FileStream fs = new FileStream(Options.AppPath + "\\Stats.dat", FileMode.Open);
                        BinaryReader br = new BinaryReader(fs);
                        fs.Position = 0;
                        while (fs.Position < fs.Length)
                        {
                            string junk;
                            // This uses the same tag/value format as FromBytes. The first
                            // EndHeader's value is its second copy, so the loop stays aligned.
                            switch (br.ReadString()) 
                            {
                                case "Version":
                                case "Group":
                                case "DeviceID":
                                case "FuncAs":
                                case "SpanLetter":
                                case "MonitorName":
                                case "Date":
                                case "TargetTime":
                                case "EndHeader":
                                    junk = br.ReadString(); //just read the junk data
                                    break;
                                case "OrderNumber":
                                    NewBump = new StatStruct();
                                    NewBump.OrderNumber = br.ReadString();
                                    break;
                                case "BumpType":
                                    NewBump.BumpType = br.ReadString();
                                    break;
                                case "WSNumber":
                                    NewBump.WSNumber = br.ReadString();
                                    break;
                                case "Server":
                                    NewBump.Server = br.ReadString();
                                    break;
                                case "Revenue":
                                    NewBump.Revenue = br.ReadString();
                                    break;
                                case "Mode":
                                    NewBump.Mode = br.ReadString();
                                    break;
                                case "Amount":
                                    NewBump.Amount = br.ReadString();
                                    break;
                                case "BumpTime":
                                    NewBump.BumpTime = CVM.ConvertStringToDate(br.ReadString());
                                    break;
                                case "Elapsed":
                                    NewBump.Elapsed = Convert.ToInt64(br.ReadString());
                                    break;
                                case "ItemCount":
                                    NewBump.ItemCount = Convert.ToInt32(br.ReadString());
                                    break;
                                case "CountdownTargetTime":
                                    NewBump.CountdownTargetTime = Convert.ToInt32(br.ReadString());
                                    break;
                                case "EndBump":
                                    junk = br.ReadString(); //just read the junk data
                                    // Records are added only on EndBump, so a record cut off at
                                    // the end of the file is dropped.
                                    m_BumpData.Add(NewBump);
                                    break;
                                default:
                                    junk = br.ReadString();
                                    break;
                            }
                        }
                        br.Close();
                        fs.Close();
                    }
                    catch (Exception ex)
                    {
                        SharedSubs.LogError("Stats.ReadFromDisk - Error Reading Statistic Times - " + ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Method calculates statistics for graphing
        /// </summary>
        /// <param name="GraphDataFormat">Count, Transaction Average, Sales, or ServiceSpeed</param>
        /// <param name="DataFilter">No Filter, ByModes, or ByRevenues</param>
        /// <param name="ByType">Name of statistical data, either mode or revenue tyoe name. This is useful for data filtering - ie ByModes or ByRevenues</param>
        /// <returns></returns>
        public double[,] GenerateGraphData(graphDataFormat GraphDataFormat, graphDataFilter DataFilter, out List<String> ByType)
        {
            DateTime Now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Options.ResetTime.Hour, Options.ResetTime.Minute, Options.ResetTime.Second);
            DateTime EarliestReportableDate;
            if (DateTime.Now.AddMinutes(-1) > Now) EarliestReportableDate = Now.AddDays(1); else EarliestReportableDate = Now;

            //generate an array of 24 hours- 
            DateTime Yesterday = EarliestReportableDate.AddDays(-1);
            DateTime Today = EarliestReportableDate;

            ByType = new List<String>(); //generic array to store data types if being filtered, otherwise "*.*" is created as type

            string szRetype;//return type

            if (DataFilter != graphDataFilter.NoFilter)
            { //we are filtering the data, lets find all the types available for graphing
                for (int i = 0; i < m_BumpData.Count; i++) //loop thru each item in the list and put them into a reference array for later data processing
                {
                    // Only types seen inside the reset window become columns.
                    if (m_BumpData[i].BumpTime >= Yesterday && m_BumpData[i].BumpTime < Today) //only get types thru currently valid reporting period
                    {
                        if (DataFilter == graphDataFilter.ByRevenue)
                        {
                            szRetype = m_BumpData[i].Revenue;
                        }
                        else
                        {
                            szRetype = m_BumpData[i].Mode;
                        }

                        if (!ByType.Contains(szRetype))
                        {
                            ByType.Add(szRetype);
                        }
                    }
                }
                // When nothing falls in the window, a single placeholder column is kept so the
                // array always has at least one column.
                if (ByType.Count == 0) ByType.Add("*.*");
                ByType.Sort(); //sort alphabetically
            }
            else
            {
                ByType.Add("*.*");
            }

            //we need to determine how many units of time (ie 15 minute intervals) we have for the axis of the chart.  The axis is broken up into Hours and then the hour is broken up into intervals.

            //split chart into total of reporting interval for each hour
            //        15 minutes       (60/15) - 4x slots
            //        30 minutes       (60/30) - 2x slots
            //        20 minutes       (60/20) - 3x slots

            //itterate thru our statistical array and total each interval array

            int iReportInterval = Convert.ToInt32(Options.ReportInterval);//cast reporting interval as integer

            // For example, 15 gives 4 slots per hour and 96 graph rows in all.
            int iXSlots = 60 / iReportInterval; //each hour is split by the reporting interval ie 15 minutes


            var StatsByType = new ByTypeData[24, iXSlots, ByType.Count];


            for (int i = 0; i < m_BumpData.Count; i++)
            {
                if (m_BumpData[i].BumpTime >= Yesterday && m_BumpData[i].BumpTime < Today)
                {
                    int i1 = m_BumpData[i].BumpTime.Hour;
                    int k1 = m_BumpData[i].BumpTime.Minute / iReportInterval; //reporting interval is used to split hours, and then minute intervals

                    // Without a filter, everything goes to column 0, the single placeholder type.
                    int kDataIndex = 0; //default data index, repositions our data by index into its type

                    if (DataFilter != graphDataFilter.NoFilter)
                    {
                        //find the data index where this item belongs
                        for (int j = 0; j < ByType.Count; j++)
                        {
                            if (DataFilter == graphDataFilter.ByRevenue)
                            {
                                szRetype = m_BumpData[i].Revenue;
                            }
                            else
                            {
                                szRetype = m_BumpData[i].Mode;
                            }
                            if (szRetype == ByType[j])
                            {
                                kDataIndex = j;
                                break;
                            }
                        }
                    }


                    StatsByType[i1, k1, kDataIndex].Count++; //increase member variable counter
                    StatsByType[i1, k1, kDataIndex].Sales += Convert.ToDecimal(m_BumpData[i].Amount) / 100; //add order amount sales, convert from cents to normal
                    StatsByType[i1, k1, kDataIndex].Elapsed += m_BumpData[i].Elapsed; //add elapsed time

                }
            }

            //build array for graphing
            double[,] GraphData = new double[60 / iReportInterval * 24, ByType.Count]; //first parameter is time time to x axis, 2nd parameter is revenues or modes based on data filtering. If there is no filtering a single "*.*" type is used
            for (int i = 0; i < 24; i++)
            {
                for (int k = 0; k < iXSlots; k++)
                {
                    for (int d = 0; d < ByType.Count; d++)
                    {
                        if (StatsByType[i, k, d].Count > 0) //do we have any stats at this time?
                        {
                            
                            // The row is the hour times slots per hour, plus the slot. For
                            // example, 13:40 with 15-minute slots gives 13 * 4 + 2 = 54.
                            int on = i * iXSlots + k;
                            
                            double retValue = 0;
                            
                            switch (GraphDataFormat)
                            {
                                case graphDataFormat.ServiceSpeed:
                                    long elap1 = StatsByType[i, k, d].Elapsed;
                                    //elapsed is represented in ticks, we need it in minutes
                                    retValue = elap1 / 600000000d;
                                    GraphData[on, d] = (double)retValue  / StatsByType[i, k, d].Count;
                                    break;
                                case graphDataFormat.Count:
                                    GraphData[on, d] = StatsByType[i, k, d].Count;
                                    break;
                                case graphDataFormat.Sales:
                                    GraphData[on, d] = (double)StatsByType[i, k, d].Sales;
                                    break;
                                case graphDataFormat.TicketAverage:
                                    // Count is above 0 here, so the average sale never divides by
                                    // zero.
                                    GraphData[on, d] = (double)(StatsByType[i, k, d].Sales / StatsByType[i, k, d].Count);
                                    break;
                            }

                          

                        }
                    }
                }
            }
            return GraphData; //return array we built for the graph
        }

    }
}
