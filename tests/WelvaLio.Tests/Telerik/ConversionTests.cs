/*
 * Tests check how .NET values cross into Java objects and back through ToJavaObject, ToObject,
 * ToNativeType and ToJavaClass. The two assembly attributes register the test's own types. Station
 * uses ConvertibleObject<Station> as its Java form. Reading becomes ReadingJava through
 * ReadingConverter. Each test instance calls TelerikForms.Init in its constructor before any
 * conversion runs.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Common.Android;
using Xunit;

[assembly: ExportTypeConverter(typeof(WelvaLio.Tests.Telerik.Station), typeof(ConvertibleObject<WelvaLio.Tests.Telerik.Station>))]
[assembly: ExportTypeConverter(typeof(WelvaLio.Tests.Telerik.Reading), typeof(WelvaLio.Tests.Telerik.ReadingJava), typeof(WelvaLio.Tests.Telerik.ReadingConverter))]

namespace WelvaLio.Tests.Telerik
{
    public class Station
    {
    }

    public class Reading
    {
        public Reading(double celsius) { Celsius = celsius; }
        public double Celsius { get; }
    }

    public class ReadingJava : Java.Lang.Object
    {
        public ReadingJava(double celsius) { Celsius = celsius; }
        public double Celsius { get; }
    }

    /// <summary>
    /// Both directions cast without checks, so Convert takes only a Reading and ConvertBack only a
    /// ReadingJava. Celsius is copied unchanged.
    /// </summary>
    public class ReadingConverter : ITypeConverter<Java.Lang.Object>
    {
        public Java.Lang.Object Convert(object value) => new ReadingJava(((Reading)value).Celsius);
        public object ConvertBack(Java.Lang.Object value) => new Reading(((ReadingJava)value).Celsius);
    }

    public class ConversionTests
    {
        public ConversionTests()
        {
            TelerikForms.Init();
        }

        /// <summary>
        /// Each row gives the value, the Java type it must become and what ToObject must return.
        /// Unsigned values widen to a Java type that holds their range: byte 200 becomes Integer
        /// and comes back as int 200, and uint 4000000000 becomes Long and comes back as long.
        /// sbyte keeps Java Byte.
        /// </summary>
        public static TheoryData<object, Type, object> RoundTrips => new()
        {
            { "Lecce", typeof(Java.Lang.String), "Lecce" },
            { true, typeof(Java.Lang.Boolean), true },
            { (sbyte)-3, typeof(Java.Lang.Byte), (sbyte)-3 },
            { (byte)200, typeof(Java.Lang.Integer), 200 },
            { (short)-7, typeof(Java.Lang.Short), (short)-7 },
            { (ushort)65000, typeof(Java.Lang.Integer), 65000 },
            { 42, typeof(Java.Lang.Integer), 42 },
            { 4000000000u, typeof(Java.Lang.Long), 4000000000L },
            { 123456789012L, typeof(Java.Lang.Long), 123456789012L },
            { 21.5, typeof(Java.Lang.Double), 21.5 },
            { 3.25f, typeof(Java.Lang.Float), 3.25f },
            { 'L', typeof(Java.Lang.Character), 'L' },
            { 12.75m, typeof(Java.Math.BigDecimal), 12.75m },
            { DayOfWeek.Friday, typeof(AndroidEnum), DayOfWeek.Friday },
            { null, null, null },
        };

        [Theory, MemberData(nameof(RoundTrips))]
        public void ValuesGoToJavaAndBack(object value, Type javaType, object back)
        {
            // For the null row, java?.GetType() compares null with null, and ToObject is an
            // extension call, so it also runs on a null receiver.
            var java = value.ToJavaObject();
            Assert.Equal(javaType, java?.GetType());
            Assert.Equal(back, java.ToObject());
        }

        /// <summary>
        /// Types follow the same widening as values. DateTime maps to Calendar, a registered class
        /// to its wrapper type, and a type with no mapping, such as object, to null.
        /// </summary>
        [Theory]
        [InlineData(typeof(string), typeof(Java.Lang.String))]
        [InlineData(typeof(bool), typeof(Java.Lang.Boolean))]
        [InlineData(typeof(byte), typeof(Java.Lang.Integer))]
        [InlineData(typeof(int), typeof(Java.Lang.Integer))]
        [InlineData(typeof(short), typeof(Java.Lang.Short))]
        [InlineData(typeof(ushort), typeof(Java.Lang.Integer))]
        [InlineData(typeof(uint), typeof(Java.Lang.Long))]
        [InlineData(typeof(long), typeof(Java.Lang.Long))]
        [InlineData(typeof(double), typeof(Java.Lang.Double))]
        [InlineData(typeof(float), typeof(Java.Lang.Float))]
        [InlineData(typeof(char), typeof(Java.Lang.Character))]
        [InlineData(typeof(DateTime), typeof(Java.Util.Calendar))]
        [InlineData(typeof(decimal), typeof(Java.Math.BigDecimal))]
        [InlineData(typeof(DayOfWeek), typeof(AndroidEnum))]
        [InlineData(typeof(Station), typeof(ConvertibleObject<Station>))]
        [InlineData(typeof(object), null)]
        public void TypesMapToJavaTypes(Type type, Type javaType)
        {
            Assert.Equal(javaType, type.ToNativeType());
        }

        [Fact]
        public void DecimalsTravelWhateverTheCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // it-IT writes a comma as the decimal separator, so passing here shows decimals
            // survive conversion whatever the current culture. The exponent form "1.2E+3" must
            // also come back as 1200.
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");
            try
            {
                Assert.Equal(12.75m, 12.75m.ToJavaObject().ToObject());
                Assert.Equal(1200m, new Java.Math.BigDecimal("1.2E+3").ToObject());
            }
            finally
            {
                // Restored in finally, so later tests run under the original culture even if an
                // assertion fails.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void JavaClassIsTheNativeTypesClass()
        {
            Assert.Equal(Java.Lang.Class.FromType(typeof(Java.Lang.Integer)), typeof(int).ToJavaClass());
        }

        [Fact]
        public void UnknownValuesFallBack()
        {
            // A .NET type with no Java form, such as Uri, converts to null.
            Assert.Null(new Uri("http://localhost/").ToJavaObject());
            var point = new Com.Telerik.Android.Common.Math.RadPoint(1, 2);
            // A Java object with no .NET mapping comes back wrapped in ConvertibleObject<object>,
            // whose Instance is that same object.
            Assert.Same(point, Assert.IsType<ConvertibleObject<object>>(point.ToObject()).Instance);
        }

        [Theory]
        [InlineData(typeof(DayOfWeek), "Friday", true)]
        [InlineData(typeof(DayOfWeek), "Monday", false)]
        [InlineData(typeof(DateTimeKind), "Friday", false)]
        public void EnumsEqualByTypeAndMember(Type type, string member, bool equal)
        {
            // A converted enum equals an AndroidEnum only when both the enum type and the member
            // name match, so "Friday" of DateTimeKind is unequal.
            Assert.Equal(equal, DayOfWeek.Friday.ToJavaObject().Equals(new AndroidEnum(type, member)));
        }

        [Fact]
        public void EnumDoesNotEqualOtherJavaObjects()
        {
            Assert.False(DayOfWeek.Friday.ToJavaObject().Equals(new Java.Lang.String("Friday")));
        }

        [Fact]
        public void RegisteredClassIsWrappedOnceAndComesBack()
        {
            var station = new Station();
            var java = station.ToJavaObject();
            Assert.IsType<ConvertibleObject<Station>>(java);
            // Converting the same Station again gives the same wrapper, and the wrapper leads back
            // to the very same instance.
            Assert.Same(java, station.ToJavaObject());
            Assert.Same(station, java.ToObject());
        }

        [Fact]
        public void CollectedWrapperIsMadeAgain()
        {
            var station = new Station();
            // The only strong reference to the first wrapper lives in WrapWeakly's frame. Once
            // collected, the wrapper is gone while station is still alive, and converting again
            // must build a new wrapper that still leads to station.
            var first = WrapWeakly(station);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(first.IsAlive);
            Assert.Same(station, station.ToJavaObject().ToObject());
        }

        /// <summary>
        /// NoInlining keeps the wrapper reference out of the test's own frame, where a local could
        /// keep it alive through the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static WeakReference WrapWeakly(Station station) => new WeakReference(station.ToJavaObject());

        [Fact]
        public void ExportedConverterTypeDoesTheConversion()
        {
            // The exported converter is used in both directions instead of the generic wrapper.
            var java = new Reading(21.5).ToJavaObject();
            Assert.Equal(21.5, Assert.IsType<ReadingJava>(java).Celsius);
            Assert.Equal(21.5, Assert.IsType<Reading>(java.ToObject()).Celsius);
        }
    }
}
