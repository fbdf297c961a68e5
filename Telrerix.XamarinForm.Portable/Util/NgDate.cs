/*
 * Formats Unix timestamps, given as strings of seconds, for display as an Italian weekday name, a
 * day of the month or a 24-hour time. Every public method parses the string again through
 * ToDateTime, which converts it to the device's local time.
 */
using System;

namespace Ng.Util
{
    public static class NgDate
    {
        #region Properties
        /// <summary>
        /// Indexed by DayOfWeek, which runs from Sunday at 0 to Saturday at 6, so this array must
        /// start with Sunday.
        /// </summary>
        private static readonly string[] dayNames = { "domenica", "lunedì", "martedì", "mercoledì", "giovedì", "venerdì", "sabato" };
        #endregion

        #region Methods
        public static string TimeStampToDayNameNumber(string timeStamp)
        {
            return TimeStampToDayName(timeStamp) + " " + TimeStampToDayNumber(timeStamp);
        }

        public static string TimeStampToDayName(string timeStamp)
        {
            return dayNames[(int)ToDateTime(timeStamp).DayOfWeek];
        }

        public static string TimeStampToDayNumber(string timeStamp)
        {
            return ToDateTime(timeStamp).Day.ToString();
        }

        public static string TimeStampToHour(string timeStamp)
        {
            return ToDateTime(timeStamp).ToString("HH:mm");
        }

        private static DateTime ToDateTime(string timeStamp)
        {
            // long.Parse throws on null or non-numeric text, so every public method does too.
            return DateTimeOffset.FromUnixTimeSeconds(long.Parse(timeStamp)).LocalDateTime;
        }
        #endregion
    }
}
