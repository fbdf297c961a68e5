// Stand-in for Mono.Android: Java.Util dates and calendars, Java.Math big decimals.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date(long time) { Time = time; }

        // Milliseconds since 1970-01-01 UTC.
        public long Time { get; set; }
    }

    // A Gregorian calendar in the local time zone; months count 0-11.
    public class Calendar : Java.Lang.Object
    {
        public const int Year = 1, Month = 2, DayOfMonth = 5, HourOfDay = 11, Minute = 12, Second = 13, Millisecond = 14;

        public static Calendar Instance => new Calendar { TimeInMillis = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };

        public long TimeInMillis { get; set; }

        public Date Time
        {
            get => new Date(TimeInMillis);
            set => TimeInMillis = value.Time;
        }

        DateTime Local => TimeZoneInfo.ConvertTimeFromUtc(DateTime.UnixEpoch.AddTicks(TimeInMillis * TimeSpan.TicksPerMillisecond), TimeZoneInfo.Local);

        /// <summary>
        /// Only these seven fields are answered. Java's Calendar has more, such as DAY_OF_WEEK,
        /// which this stub rejects.
        /// </summary>
        public int Get(int field) => field switch
        {
            Year => Local.Year,
            Month => Local.Month - 1,
            DayOfMonth => Local.Day,
            HourOfDay => Local.Hour,
            Minute => Local.Minute,
            Second => Local.Second,
            Millisecond => Local.Millisecond,
            _ => throw new ArgumentOutOfRangeException(nameof(field))
        };

        // Lenient like Java's: out-of-range fields roll over; the millisecond is kept.
        public void Set(int year, int month, int date, int hourOfDay, int minute, int second)
        {
            var local = new DateTime(year, 1, 1).AddMonths(month).AddDays(date - 1).AddHours(hourOfDay)
                .AddMinutes(minute).AddSeconds(second).AddMilliseconds(Get(Millisecond));
            TimeInMillis = (local.Ticks - TimeZoneInfo.Local.GetUtcOffset(local).Ticks - DateTime.UnixEpoch.Ticks) / TimeSpan.TicksPerMillisecond;
        }
    }
}

namespace Java.Math
{
    public class BigDecimal : Java.Lang.Number
    {
        readonly string text;

        public BigDecimal(string value)
        {
            if (value == null || !Regex.IsMatch(value, "^[+-]?([0-9]+\\.?[0-9]*|\\.[0-9]+)([eE][+-]?[0-9]+)?$"))
                throw new Java.Lang.NumberFormatException("Not a decimal number: " + value);
            text = value;
        }

        /// <summary>
        /// Goes through a double, so large values lose digits, unlike Java's exact longValue.
        /// </summary>
        public override long LongValue() => (long)DoubleValue();
        public override double DoubleValue() => double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        public override string ToString() => text;
    }
}
