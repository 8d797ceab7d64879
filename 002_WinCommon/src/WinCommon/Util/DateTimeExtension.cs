/*
 * Formats DateTime values as fixed date and date-time strings.
 */
using System;

namespace WinCommon.Util
{
    public static class DateTimeExtension
    {
        /// <summary>"yyyy-MM-dd"</summary>
        public static string ToDateString(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd");
        }

        /// <summary>"yyyy-MM-dd HH:mm:ss"</summary>
        public static string ToDateTimeString(this DateTime time)
        {
            // HH is the 24-hour clock, so 3 PM gives "15".
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
