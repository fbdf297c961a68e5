/*
 * Supplies the Android half of the type register: mapping managed types to Java boxed types and
 * converting values both ways. GetNativeTypeCore and GetNativeObjectCore stay in step, and
 * GetObjectCore reads the results back. Unsigned and byte values widen into a larger signed Java
 * type, so a byte 200 goes out as Integer 200 and comes back as an int.
 */
using System;
using System.Globalization;

using Com.Telerik.Android.Common;
using Java.Util;
using Java.Lang;
using Java.Math;
using Android.Runtime;

namespace Telerik.XamarinForms.Common.Android
{
	public class AndroidTypeRegister : TypeRegister<Java.Lang.Object>
	{
		private static readonly AndroidTypeRegister instance;
		/// <summary>
		/// Runs once before any static member is used, creating the only instance and installing it
		/// as the register's shared instance.
		/// </summary>
		static AndroidTypeRegister()
		{
			instance = new AndroidTypeRegister();
			TypeRegister<Java.Lang.Object>.Instance = instance;
		}

		private AndroidTypeRegister ()
		{

		}

		/// <summary>
		/// Passes the attribute type to the base registration. Calling this static method first
		/// runs the static constructor, so the shared instance already exists.
		/// </summary>
		public static void Init()
		{
			TypeRegister<Java.Lang.Object>.RegisterTypeConverters(typeof(ExportTypeConverterAttribute));
		}

		/// <summary>
		/// Builds TypeConverterBase&lt;type, nativeType&gt; by reflection. MakeGenericType throws
		/// if nativeType does not derive from ConvertibleObject&lt;type&gt;.
		/// </summary>
		protected override ITypeConverter<Java.Lang.Object> GetTypeConverter(Type type, Type nativeType)
		{
			var converterType = typeof(TypeConverterBase<, >).MakeGenericType(type, nativeType);
			return Activator.CreateInstance(converterType) as ITypeConverter<Java.Lang.Object>;
		}

		protected override object GetObjectCore(Java.Lang.Object value)
		{
			if (value == null)
				return null;

			if (value is AndroidEnum)
			{
				var enumValue = value as AndroidEnum;
				// Enum.Parse throws if the member name is not defined on the enum type.
				return System.Enum.Parse(enumValue.EnumType, enumValue.MemberName);
			}

			// Any Java char sequence, not only a Java string, becomes a managed string through the
			// binding's explicit conversion.
			if (value is Java.Lang.ICharSequence)
				return (string)value;

			// Parses BigDecimal's text with the invariant culture and the Float style, so exponent
			// forms such as 1E+3 parse. Values beyond decimal's range throw OverflowException.
			if (value is Java.Math.BigDecimal)
				return Decimal.Parse(((Java.Math.BigDecimal)value).ToString(), NumberStyles.Float, CultureInfo.InvariantCulture);

			if (value is Java.Lang.Boolean)
				return ((Java.Lang.Boolean)value).BooleanValue();

			// Java bytes are signed, so the value returns as an sbyte from -128 to 127.
			if (value is Java.Lang.Byte)
				return (sbyte)((Java.Lang.Byte)value).IntValue();

			if (value is Java.Lang.Integer)
				return ((Java.Lang.Integer)value).IntValue();

			if (value is Java.Lang.Short)
				return (short)value;

			if (value is Java.Lang.Long)
				return ((Java.Lang.Long)value).LongValue();

			if (value is Java.Lang.Double)
				return ((Java.Lang.Double)value).DoubleValue();

			if (value is Java.Lang.Float)
				return ((Java.Lang.Float)value).FloatValue();

			if (value is Java.Lang.Character)
				return ((Java.Lang.Character)value).CharValue();

			// A Java object that matches none of the checks above is wrapped, not unwrapped.
			return new ConvertibleObject<object>(value);
		}

		/// <summary>
		/// Types with no mapping give null instead of throwing.
		/// </summary>
		protected override Java.Lang.Object GetNativeObjectCore(object value)
		{
			if (value == null)
				return null;

			if (value is string)
				return (string)value;

			if (value is System.Enum)
				return new AndroidEnum(value.GetType(), value.ToString());

			if (value is bool)
				return (bool)value;

			if (value is sbyte)
				return (sbyte)value;

			// A byte from 0 to 255 cannot fit Java's signed byte, so it widens to Integer. ushort
			// and uint widen the same way, so uint 4000000000 goes out as a Long.
			if (value is byte)
				return (int)(byte)value;

			if (value is int)
				return (int)value;

			if (value is short)
				return (short)value;

			if (value is ushort)
				return (int)(ushort)value;

			if (value is uint)
				return (long)(uint)value;

			if (value is long)
				return (long)value;

			if (value is double)
				return (double)value;

			if (value is float)
				return (float)value;

			if (value is char)
				return (char)value;

			// ToJavaCalendar copies the date fields into a Calendar in the device's default zone.
			// DateTime.Kind is not consulted.
			if (value is DateTime)
				return ((DateTime)value).ToJavaCalendar();

			// Invariant text keeps a period as the decimal point in every culture, so 1.5 never
			// becomes 1,5.
			if (value is decimal)
				return new BigDecimal(((decimal)value).ToString(CultureInfo.InvariantCulture));

			return null;
		}

		/// <summary>
		/// The type-level mirror of the value mapping. Every enum type maps to AndroidEnum, and
		/// null means no mapping.
		/// </summary>
		protected override Type GetNativeTypeCore(Type type)
		{
			if (type.IsEnum)
				return typeof(AndroidEnum);

			if (type == typeof(string))
				return typeof(Java.Lang.String);

			if (type == typeof(bool))
				return typeof(Java.Lang.Boolean);

			if (type == typeof(sbyte))
				return typeof(Java.Lang.Byte);

			if (type == typeof(int) || type == typeof(byte))
				return typeof(Java.Lang.Integer);

			if (type == typeof(short))
				return typeof(Java.Lang.Short);

			if (type == typeof(ushort))
				return typeof(Java.Lang.Integer);

			if (type == typeof(uint))
				return typeof(Java.Lang.Long);

			if (type == typeof(long))
				return typeof(Java.Lang.Long);

			if (type == typeof(double))
				return typeof(Java.Lang.Double);

			if (type == typeof(float))
				return typeof(Java.Lang.Float);

			if (type == typeof(char))
				return typeof(Java.Lang.Character);

			if (type == typeof(DateTime))
				return typeof(Java.Util.Calendar);

			if (type == typeof(decimal))
				return typeof(Java.Math.BigDecimal);

			return null;
		}
	}
}
