/*
 * Sample .NET values are converted with ToJavaObject, converted back with ToObject, and each step
 * is printed. Then a custom Town, a DateTime, a Forms colour, dash lengths and a size are shown on
 * the Android side. The culture is fixed first so that printed numbers do not depend on the
 * machine. Results are only written out, never checked.
 */
using System;
using System.Globalization;
using Telerik.XamarinForms.Common.Android;
using Calendar = Java.Util.Calendar;

[assembly: ExportTypeConverter(typeof(TelerikFormsExample.Town), typeof(ConvertibleObject<TelerikFormsExample.Town>))]

namespace TelerikFormsExample
{
    /// <summary>
    /// Town is paired with ConvertibleObject&lt;Town&gt; by the ExportTypeConverter attribute
    /// above.
    /// </summary>
    public class Town
    {
        public Town(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => "Town " + Name;
    }

    public enum Sky { Clear, Cloudy, Rain }

    public static class Program
    {
        public static void Main()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            TelerikForms.Init();

            // The casts make each element box as its own type, so sbyte, byte, short, int, long,
            // double, float, char, decimal and an enum each get one round trip.
            var values = new object[] { "Lecce", true, (sbyte)-3, (byte)200, (short)-7, 42, 123456789012L, 21.5, 3.25f, 'L', 12.75m, Sky.Rain };
            foreach (var value in values)
            {
                var java = value.ToJavaObject();
                var back = java.ToObject();
                Console.WriteLine($"{value.GetType().Name} {value} -> {java.GetType().FullName} {java} -> {back.GetType().Name} {back} (native type {value.GetType().ToNativeType().FullName})");
            }

            var lecce = new Town("Lecce");
            var wrapped = lecce.ToJavaObject();
            // Prints whether the same town converts to the same wrapper twice, and whether
            // converting back gives the original instance.
            Console.WriteLine($"{lecce} -> {wrapped.GetType().Name}, same wrapper again: {ReferenceEquals(wrapped, lecce.ToJavaObject())}, back same town: {ReferenceEquals(lecce, wrapped.ToObject())}");

            var date = new DateTime(2024, 7, 15, 9, 30, 0);
            var calendar = (Calendar)date.ToJavaObject();
            // Calendar months count from 0, so July 15 prints as month 6.
            Console.WriteLine($"{date:yyyy-MM-dd HH:mm} -> Calendar year {calendar.Get(Calendar.Year)} month {calendar.Get(Calendar.Month)} day {calendar.Get(Calendar.DayOfMonth)} {calendar.Get(Calendar.HourOfDay)}:{calendar.Get(Calendar.Minute)}");
            var timestamp = date.ToJavaTimestamp();
            Console.WriteLine($"{date:yyyy-MM-dd HH:mm} -> Java timestamp {timestamp} -> {timestamp.ToDateTime():yyyy-MM-dd HH:mm}");

            // The eight hex digits are alpha, red, green and blue, so this colour has alpha 0x80.
            var colour = Xamarin.Forms.Color.FromHex("#80FF8000");
            Console.WriteLine($"{colour} -> {colour.ToAndroidColor()}, paint {colour.ToAndroidPaint().Color}");
            var dash = new[] { 4.0, 2.0 }.ToDashPathEffect();
            Console.WriteLine($"dashes 4, 2 -> DashPathEffect [{string.Join(", ", dash.Intervals)}] phase {dash.Phase}");
            var size = new Xamarin.Forms.Size(320, 480).ToAndroidRadSize();
            Console.WriteLine($"Size 320x480 -> RadSize {size.Width}x{size.Height}");
        }
    }
}
