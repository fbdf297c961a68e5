/*
 * Converts between DateTime and Java millisecond timestamps or Calendars, measuring from the Unix
 * epoch held in Timestamp.
 */
using Java.Lang;
using Java.Util;

namespace Telerik.XamarinForms.Common.Android
{
	public static class DateTimeTools
	{
		public static System.DateTime? ToLocalDateTime(this Long timestamp)
		{
			if (timestamp != null)
			{
				return ToLocalDateTime(timestamp.LongValue());
			}

			return null;
		}

		public static System.DateTime ToDateTime(this long timestamp)
		{
			// Milliseconds are cut to whole seconds before scaling, so 1500 becomes one second
			// past the epoch. The result's Kind is Unspecified.
			return new System.DateTime(timestamp / 1000 * System.TimeSpan.TicksPerSecond + Timestamp);
		}

		/// <summary>
		/// ToLocalTime treats the Unspecified result as UTC, so the timestamp is read as UTC and
		/// shifted to the local zone.
		/// </summary>
		public static System.DateTime ToLocalDateTime(this long timestamp)
		{
			return ToDateTime(timestamp).ToLocalTime();
		}

		public static Calendar ToJavaCalendar(this System.DateTime date)
		{
			var calendar = Calendar.Instance;

			calendar.Set (date.Year, date.Month - 1, date.Day, date.Hour, date.Minute, date.Second); //In C# is 1-12, with natives is 0-11
			calendar.TimeInMillis += date.Millisecond - calendar.Get(Calendar.Millisecond); //the instance's own milliseconds give way to the date's

			return calendar;
		}

		public static long ToJavaGlobalTimestamp(this System.DateTime date)
		{
			// MinValue and MaxValue are kept as they are instead of being shifted by the local
			// offset. Every other date goes to UTC first.
			if (date == System.DateTime.MaxValue || date == System.DateTime.MinValue)
				return date.ToUnixTimestamp() * 1000;
			else
				return date.ToUniversalTime().ToUnixTimestamp() * 1000;
		}

		public static long ToJavaTimestamp(this System.DateTime date)
		{
			return date.ToUnixTimestamp() * 1000;
		}

		private static long ToUnixTimestamp(this System.DateTime date)
		{
			// Integer division drops sub-second ticks, and dates before 1970 give negative
			// seconds.
			return (date.Ticks - Timestamp) / System.TimeSpan.TicksPerSecond;
		}

		/// <summary>
		/// The Unix epoch in ticks, shared by every conversion here.
		/// </summary>
		public static long Timestamp = new System.DateTime (1970,1,1).Ticks;
		
		internal static Java.Util.Calendar CalendarMinValue()
		{
			var calendar = Java.Util.Calendar.Instance;
			// Date(long.MinValue) is the earliest millisecond instant a Java Date can hold, and
			// CalendarMaxValue uses long.MaxValue the same way.
			calendar.Time = new Java.Util.Date(long.MinValue);
			return calendar;
		}
		
		internal static Java.Util.Calendar CalendarMaxValue()
		{
			var calendar = Java.Util.Calendar.Instance;
			calendar.Time = new Java.Util.Date(long.MaxValue);
			return calendar;
		}
	}
}
