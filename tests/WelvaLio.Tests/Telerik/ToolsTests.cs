/*
 * Tests check the Android helpers. These cover dates to Calendar and millisecond timestamps, Forms
 * colours to Android colours and paints, double arrays to floats and dash effects, sizes and
 * points, and delegate wrappers for IFunction and IProcedure. They also check that resource id
 * constants keep fixed values. TelerikForms.Init runs in the constructor before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Telerik.Android.Common;
using Telerik.XamarinForms.Common.Android;
using Xunit;
using AndroidColor = Android.Graphics.Color;
using Calendar = Java.Util.Calendar;
using DroidResource = WelvaLio.Droid.Resource;
using FormsColor = Xamarin.Forms.Color;
using TelerikResource = Telerik.XamarinForms.Common.Android.Resource;

namespace WelvaLio.Tests.Telerik
{
    public class ToolsTests
    {
        public ToolsTests()
        {
            TelerikForms.Init();
        }

        [Fact]
        public void DateBecomesCalendarWithMonthsFromZero()
        {
            // Calendar months count from 0, so January reads as 0 while the other fields keep
            // their values.
            var calendar = Assert.IsType<Calendar>(new DateTime(2024, 1, 31, 22, 45, 10).ToJavaObject());
            var fields = new[] { Calendar.Year, Calendar.Month, Calendar.DayOfMonth, Calendar.HourOfDay, Calendar.Minute, Calendar.Second };
            Assert.Equal(new[] { 2024, 0, 31, 22, 45, 10 }, fields.Select(calendar.Get));
        }

        [Fact]
        public void UnixTimestampsCountMillisecondsOfWholeSeconds()
        {
            // A date of unspecified kind is taken as UTC. 2024-07-15 09:30:05 is 1721035805
            // seconds, times 1000. The extra 250 ms are dropped going out, and again coming back
            // through ToDateTime and ToLocalDateTime.
            var utc = new DateTime(2024, 7, 15, 9, 30, 5);
            Assert.Equal(1721035805000, utc.AddMilliseconds(250).ToJavaTimestamp());
            Assert.Equal(utc, 1721035805250L.ToDateTime());
            Assert.Equal(DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime(), new Java.Lang.Long(1721035805250).ToLocalDateTime());
            // A null Long gives null instead of a date.
            Assert.Null(((Java.Lang.Long)null).ToLocalDateTime());
        }

        /// <summary>
        /// The bounds map to their exact UTC milliseconds with no zone shift, while a local time
        /// converts through its UTC offset, as DateTimeOffset computes it.
        /// </summary>
        public static TheoryData<DateTime, long> GlobalTimestamps => new()
        {
            { DateTime.MinValue, -62135596800000 },
            { DateTime.MaxValue, 253402300799000 },
            { new DateTime(2024, 7, 15, 9, 30, 5, DateTimeKind.Local), new DateTimeOffset(new DateTime(2024, 7, 15, 9, 30, 5, DateTimeKind.Local)).ToUnixTimeMilliseconds() },
        };

        [Theory, MemberData(nameof(GlobalTimestamps))]
        public void GlobalTimestampsAreUtcExceptTheBounds(DateTime date, long timestamp)
        {
            Assert.Equal(timestamp, date.ToJavaGlobalTimestamp());
        }

        [Fact]
        public void CalendarBoundsHoldTheExtremeInstants()
        {
            // These are the ends of what TimeInMillis can hold.
            Assert.Equal(long.MinValue, DateTimeTools.CalendarMinValue().TimeInMillis);
            Assert.Equal(long.MaxValue, DateTimeTools.CalendarMaxValue().TimeInMillis);
        }

        [Fact]
        public void FormsColourBecomesAndroidColourAndPaint()
        {
            // #80FF4000 is ARGB: alpha 0x80 = 128, red 255, green 0x40 = 64, blue 0. Android's
            // Color constructor takes red, green, blue and then alpha, hence (255, 64, 0, 128).
            var colour = FormsColor.FromHex("#80FF4000");
            Assert.Equal(new AndroidColor(255, 64, 0, 128), colour.ToAndroidColor());
            Assert.Equal(new AndroidColor(255, 64, 0, 128), colour.ToAndroidPaint().Color);
        }

        [Fact]
        public void DoublesBecomeFloatsAndDashes()
        {
            Assert.Equal(new[] { 4f, 2.5f }, new[] { 4.0, 2.5 }.ToFloatArray());
            // The doubles become the dash intervals as floats, with a phase of 0.
            var dash = new[] { 4.0, 2.5 }.ToDashPathEffect();
            Assert.Equal(new[] { 4f, 2.5f }, dash.Intervals);
            Assert.Equal(0f, dash.Phase);
        }

        [Fact]
        public void NoArrayMakesNoFloatsAndNoDashes()
        {
            // A null array gives null rather than throwing.
            Assert.Null(((double[])null).ToFloatArray());
            Assert.Null(((double[])null).ToDashPathEffect());
        }

        [Fact]
        public void SizeAndPointKeepTheirCoordinates()
        {
            var size = new Xamarin.Forms.Size(320, 480).ToAndroidRadSize();
            var point = new Xamarin.Forms.Point(12, 34).ToAndroidRadPoint();
            Assert.Equal(new[] { 320.0, 480, 12, 34 }, new[] { size.Width, size.Height, point.X, point.Y });
        }

        [Fact]
        public void FunctionCallsItsDelegate()
        {
            // Apply receives 21 as a Java Integer, the delegate doubles it, and the Java result is
            // cast back to int.
            IFunction twice = new Function<Java.Lang.Integer, Java.Lang.Object>(n => n.IntValue() * 2);
            Assert.Equal(42, (int)twice.Apply(21));
        }

        [Fact]
        public void ProcedureCallsItsDelegate()
        {
            var seen = new List<string>();
            IProcedure record = new Procedure<Java.Lang.String>(s => seen.Add(s.ToString()));
            record.Apply("Lecce");
            Assert.Equal(new[] { "Lecce" }, seen);
        }

        [Fact]
        public void ResourceIdsKeepTheirValues()
        {
            // Each constant is compared with a fixed number, so any renumbering of the app's or
            // Telerik's resource ids fails this test.
            Assert.Equal(2130837742, DroidResource.Drawable.wind_wsw);
            Assert.Equal(2131099692, DroidResource.Id.Block);
            Assert.Equal(2130903040, DroidResource.Layout.abc_action_bar_title_item);
            Assert.Equal(2131165202, DroidResource.String.Hello);
            Assert.Equal(2130968577, TelerikResource.Color.black);
            Assert.Equal(2130837504, TelerikResource.Layout.trial_message);
            Assert.Equal(2130903043, TelerikResource.String.trial_message_caption);
        }
    }
}
