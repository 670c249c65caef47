/*
 * Keeps order timing statistics: a bounded list of recent elapsed times in ticks, newest first,
 * with a parallel list of target times. It also keeps hourly and daily sums, order counts and
 * over-target counts, plus a running item total. Durations are returned as DateTime values built
 * from tick counts, so 90 seconds reads as 00:01:30 on the first day of year 1. RecordElapsedTime
 * feeds the list and the sums and recomputes Average. ReSizeBuffer changes how many entries are
 * kept, and Clear resets everything, including the item totals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using TTLVProtocol;

namespace TORNEREL
{
    class ClassAverage
    {
        private List<long> m_List;
        private List<int> m_TargetTime;
        private DateTime m_Average = new DateTime(0L); 

        private long m_HourlyTicks = 0L;
        private int m_HourlyOrderCount;
        private int m_HourlyOverCount;

        private long m_DailyTicks = 0L;
        private int m_DailyOrderCount;
        private int m_DailyOverCount;
        private int m_CurrentHour = -1;

        private int m_temp_TotalItemCount = 0;
        private long m_temp_TotalOrderTime = 0L;

        public void RecordItemCountAndOrderTime(int nItemCount, long ticksOrderTime)
        {
            m_temp_TotalItemCount += nItemCount;
            m_temp_TotalOrderTime += ticksOrderTime;
        }

        /// <summary>
        /// Returns the running item total since the last clear, not a per-order value.
        /// </summary>
        public int AverageItemCount
        {
            get { return m_temp_TotalItemCount; }
        }

        public DateTime AverageItemTime
        {
            get
            {
                long ticks = 0L;
                if (m_temp_TotalOrderTime > 0L && m_temp_TotalItemCount > 0)
                {
                    // Gives the average time per item: 6,000,000,000 ticks (600 s) over 4 items
                    // gives 150 s. With zero items or zero time, the result is zero ticks rather
                    // than a division by zero.
                    ticks = m_temp_TotalOrderTime / m_temp_TotalItemCount;
                }
                return new DateTime(ticks);
            }
        }

        public void ClearAverageItemInfo()
        {
            m_temp_TotalOrderTime = 0L;
            m_temp_TotalItemCount = 0;
        }

        /// <summary>
        /// Size becomes the exact capacity of both lists, and RecordElapsedTime uses that capacity
        /// as the buffer limit.
        /// </summary>
        public ClassAverage(int Size)
        {
            m_List = new List<long>(Size);
            m_TargetTime = new List<int>(Size);
            m_Average = new DateTime(0L);

            m_HourlyTicks = 0L;
            m_HourlyOrderCount = 0;
            m_HourlyOverCount = 0;

            m_DailyTicks = 0L;
            m_DailyOrderCount = 0;
            m_DailyOverCount = 0;

            m_CurrentHour = -1;

            ReadFromDisk();
            CalculateAverage();
        }

        public void RecordElapsedTime(TimeSpan elapsedTime, int nTargetTimeInSeconds)
        {
            long seconds = (long)elapsedTime.TotalSeconds;
            // Elapsed time is cut to whole seconds first, so 90.7 s is stored as 900,000,000
            // ticks.
            long ticks = seconds * 10000000;

            // When the buffer is full, the oldest entry at the end of both lists is dropped, so
            // the insert at index 0 never grows the capacity. Both lists must shift together to
            // stay aligned by index.
            if (m_List.Count == m_List.Capacity)
            {
                m_List.RemoveAt(m_List.Capacity - 1);
                m_TargetTime.RemoveAt(m_List.Capacity - 1);
            }

            m_List.Insert(0, ticks);
            m_TargetTime.Insert(0, nTargetTimeInSeconds);
            
            CalculateAverage();

            // hourly and daily sums are cumulitive after last clear.
            if (m_CurrentHour != DateTime.Now.Hour)
            {
                // Only the hour of day is compared, so the hourly figures reset whenever it
                // differs from the hour of the previous record. The daily figures are reset only
                // by Clear.
                m_CurrentHour = DateTime.Now.Hour;

                m_HourlyTicks = 0L;
                m_HourlyOrderCount = 0;
                m_HourlyOverCount = 0;
            }
            
            m_HourlyTicks += ticks;
            m_DailyTicks += ticks;

            m_HourlyOrderCount++;
            m_DailyOrderCount++;

            // The test is strictly greater, so 90 s against a 90 s target is not counted as over.
            if (seconds > nTargetTimeInSeconds)
            {
                m_HourlyOverCount++;
                m_DailyOverCount++;
            }
            
            SaveToDisk();
        }

        public void Clear()
        {
            m_List.Clear();
            m_TargetTime.Clear();
            m_Average = new DateTime(0L);

            m_HourlyTicks = 0L;
            m_HourlyOrderCount = 0;
            m_HourlyOverCount = 0;

            m_DailyTicks = 0L;
            m_DailyOrderCount = 0;
            m_DailyOverCount = 0;

            ClearAverageItemInfo();

            SaveToDisk();
        }

        public DateTime HourlyAverage
        {
            get
            {
                long ticks = 0L;
                if (m_HourlyOrderCount > 0 && m_HourlyTicks > 0L)
                {
                    // Two orders of 60 s and 120 s in the current hour give 90 s.
                    ticks = m_HourlyTicks / m_HourlyOrderCount;
                }
                return new DateTime(ticks);
            }
        }

        public int HourlyOrderCount
        {
            get { return m_HourlyOrderCount; }
        }

        public int HourlyOverCount
        {
            get { return m_HourlyOverCount; }
        }

        public DateTime DailyAverage
        {
            get 
            {
                long ticks = 0L;
                if (m_DailyOrderCount > 0 && m_DailyTicks > 0L)
                {
                    ticks = m_DailyTicks / m_DailyOrderCount;
                }

                return new DateTime(ticks); 
            }
        }

        public int DailyOrderCount
        {
            get { return m_DailyOrderCount; }
        }

        public int DailyOverCount
        {
            get { return m_DailyOverCount; }
        }

        /// <summary>
        /// This is the list's capacity, which stays equal to the size given to the constructor or
        /// to ReSizeBuffer.
        /// </summary>
        public int Capacity
        {
            get { return m_List.Capacity; }
        }

        public DateTime Average
        {
            get { return m_Average; }
        }

        public List<long> AvgList
        {
            // Returns the live list, so changes made through it alter the buffer without
            // recomputing Average.
            get { return m_List; }
        }

        public List<int> TargetTimeList
        {
            get { return m_TargetTime; }
        }

        public DateTime CalculateSplitScreenAverage(int[] orderList)
        {
            int ordersProcessed = 0;
            long totalTime = 0L;
            long averageTime = 0L;
            TimeSpan time = new TimeSpan(0L);

            // Only the first CVM.Options.AverageOrderCapacity entries of orderList are used, and
            // each entry is an index into CVM.Orders.
            for (int i = 0; i < orderList.Length; i++)
            {
                if (i >= CVM.Options.AverageOrderCapacity)
                {
                    break;
                }
                ordersProcessed++;

                // Depending on StartTimeAtFirstItem, time is measured up to the bump from either
                // the order's start or its completion.
                if (CVM.Options.StartTimeAtFirstItem)
                {
                    time = CVM.Orders[orderList[i]].LocalTimeBumped.Subtract(CVM.Orders[orderList[i]].LocalTimeStarted);
                }
                else
                {
                    time = CVM.Orders[orderList[i]].LocalTimeBumped.Subtract(CVM.Orders[orderList[i]].LocalTimeCompleted);
                }

                totalTime += time.Ticks;
            }

            // A total of zero or less yields zero ticks. Two orders of 60 s and 120 s give 90 s.
            if (ordersProcessed > 0 && totalTime > 0L)
            {
                averageTime = totalTime / ordersProcessed;
            }

            return new DateTime(averageTime);
        }

        private void CalculateAverage()
        {
            int totalOrders = 0;
            long totalTime = 0L;
            long averageTime = 0L;

            foreach (long ticks in m_List)
            {
                // Entries of 6000 seconds or more are left out of the average. With 60 s, 120 s
                // and 7000 s, the result is 90 s.
                if (ticks < 60000000000L)
                {
                    totalTime += ticks;
                    totalOrders++;
                }
            }

            if (totalOrders > 0 && totalTime > 0L)
            {
                averageTime = totalTime / totalOrders;
            }

            m_Average = new DateTime(averageTime);
        }

        public void ReSizeBuffer(int newSize)
        {
            long[] tempArray = new long[m_List.Count];
            m_List.CopyTo(tempArray);

            m_List = new List<long>(newSize);
            // Keeps at most the first newSize entries, which are the newest, so shrinking 5
            // entries to 3 drops the two oldest. Target times are trimmed the same way so that
            // both lists stay aligned.
            for (Int32 i = 0; i < newSize; i++)
            {
                if (i < tempArray.Length)
                {
                    m_List.Insert(i, tempArray[i]);
                }
            }

            Int32[] targetArray = new int[m_TargetTime.Count];
            m_TargetTime.CopyTo(targetArray);

            m_TargetTime = new List<int>(newSize);
            for (Int32 i = 0; i < newSize; i++)
            {
                if (i < targetArray.Length)
                {
                    m_TargetTime.Insert(i, targetArray[i]);
                }
            }

            CalculateAverage();
            SaveToDisk();
        }

        private void SaveToDisk()
        {
        }

        private void ReadFromDisk()
        {
        }
    }
}
