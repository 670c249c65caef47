/*
 * Sets and reads the local clock through SetLocalTime and GetLocalTime, using coredll.dll on
 * Windows CE and kernel32.dll elsewhere. Values travel as a SYSTEMTIME struct, which SetDateTime
 * fills from a DateTime and GetDateTime turns back into one.
 */
using System;
using System.Runtime.InteropServices;

namespace TORNEREL
{
    public class API_SystemTime
    {
        [DllImport("coredll.dll", EntryPoint = "SetLocalTime", CharSet = CharSet.Auto)]
        public static extern Boolean SetLocalTime_CE(ref SYSTEMTIME lpSystemTime);
        [DllImport("kernel32.dll", EntryPoint = "SetLocalTime", CharSet = CharSet.Auto)]
        public static extern Boolean SetLocalTime_XP(ref SYSTEMTIME lpSystemTime);

        /// <summary>
        /// Eight 16-bit fields in this exact order to match the native SYSTEMTIME layout.
        /// Reordering them would shift every value passed to or from the clock.
        /// </summary>
        public struct SYSTEMTIME
        {
            public Int16 wYear;
            public Int16 wMonth;
            public Int16 wDayOfWeek;
            public Int16 wDay;
            public Int16 wHour;
            public Int16 wMinute;
            public Int16 wSecond;
            public Int16 wMilliseconds;
        }

        [DllImport("coredll.dll", EntryPoint = "GetLocalTime", CharSet = CharSet.Auto)]
        public static extern void GetLocalTime_CE(out SYSTEMTIME lpSystemTime);
        [DllImport("kernel32.dll", EntryPoint = "GetLocalTime", CharSet = CharSet.Auto)]
        public static extern void GetLocalTime_XP(out SYSTEMTIME lpSystemTime);

        public static Boolean SetDateTime(DateTime desiredDateTime)
        {
            SYSTEMTIME currentTime;
            currentTime = new SYSTEMTIME();

            // Each part fits in Int16, since DateTime years stop at 9999. wDayOfWeek stays 0
            // because SetLocalTime ignores it.
            currentTime.wYear = (Int16)desiredDateTime.Year;
            currentTime.wMonth = (Int16)desiredDateTime.Month;
            currentTime.wDay = (Int16)desiredDateTime.Day;
            currentTime.wHour = (Int16)desiredDateTime.Hour;
            currentTime.wMinute = (Int16)desiredDateTime.Minute;
            currentTime.wSecond = (Int16)desiredDateTime.Second;
            currentTime.wMilliseconds = (Int16)desiredDateTime.Millisecond;

            Boolean ret = false;
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                ret = SetLocalTime_CE(ref currentTime);
            } else {
                ret = SetLocalTime_XP(ref currentTime);
            }

            // True when the native call accepted the time; the result is passed on unchanged.
            return ret;
        }

        public static DateTime GetDateTime()
        {
            SYSTEMTIME currentTime;
            currentTime = new SYSTEMTIME();
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                GetLocalTime_CE(out currentTime);
            } else {
                GetLocalTime_XP(out currentTime);
            }

            // wDayOfWeek is not needed here, because the DateTime constructor derives the weekday
            // from the date.
            return new DateTime(currentTime.wYear, currentTime.wMonth,
                currentTime.wDay, currentTime.wHour, currentTime.wMinute,
                currentTime.wSecond, currentTime.wMilliseconds);
        }
    }
}
