/*
 * Extension methods that send value and type conversion through the static members of
 * TypeRegister<Java.Lang.Object>, whose shared instance AndroidTypeRegister sets in its static
 * constructor. The remaining methods turn Xamarin.Forms colors, sizes, points and dash arrays into
 * Android and RadSize/RadPoint types.
 */
using System;

using Android.Runtime;

using Com.Telerik.Android.Common;
using Com.Telerik.Android.Common.Math;

using Java.Lang;
using Java.Math;
using Java.Util;

using Telerik.XamarinForms.Common;

using Xamarin.Forms;

namespace Telerik.XamarinForms.Common.Android
{
	public static class AndroidTypeConversionExtensions
	{
		/// <summary>
		/// A cached delegate that narrows each double to float, used by ToFloatArray.
		/// </summary>
		static Converter<double, Single> double2float = s=>(float)s;

		public static object ToObject(this Java.Lang.Object javaObj)
		{
			return TypeRegister<Java.Lang.Object>.GetObject (javaObj);
		}

		public static Java.Lang.Object ToJavaObject(this object obj)
		{
			return TypeRegister<Java.Lang.Object>.GetNativeObject(obj);
		}

		public static Type ToNativeType(this Type type)
		{
			return TypeRegister<Java.Lang.Object>.GetNativeType (type);
		}

		/// <summary>
		/// Forms color channels are doubles from 0 to 1. Each is scaled by 255 and truncated, so
		/// 0.5 becomes 127, not 128.
		/// </summary>
		public static global::Android.Graphics.Color ToAndroidColor(this Xamarin.Forms.Color color)
		{
			return new global::Android.Graphics.Color((int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255), (int)(color.A * 255));
		}

		public static global::Android.Graphics.Paint ToAndroidPaint(this Xamarin.Forms.Color color)
		{
			var paint = new global::Android.Graphics.Paint();
			// SetARGB takes alpha first, unlike the Color constructor above, which takes it last.
			paint.SetARGB( (int) (color.A * 255), (int) (color.R * 255), (int)(color.G * 255), (int) (color.B * 255));
			return paint;
		}

		public static RadSize ToAndroidRadSize(this Size size)
		{
			return new RadSize(size.Width, size.Height);
		}

		public static RadPoint ToAndroidRadPoint(this Point point)
		{
			return new RadPoint(point.X, point.Y);
		}

		/// <summary>
		/// A null array gives a null effect. The intervals alternate on and off lengths and start
		/// at phase zero.
		/// </summary>
		public static global::Android.Graphics.DashPathEffect ToDashPathEffect(this double[] array)
		{
			var intervals = array.ToFloatArray();
			if (intervals == null)
				return null;
			return new global::Android.Graphics.DashPathEffect(intervals, 0.0f);
		}

		public static Single[] ToFloatArray(this double[] array)
		{
			if (array == null)
				return null;
			return Array.ConvertAll(array, double2float);
		}

		/// <summary>
		/// Maps the managed type to its native type, then asks the binding for the matching Java
		/// class.
		/// </summary>
		internal static Java.Lang.Class ToJavaClass(this Type type)
		{
			return Java.Lang.Class.FromType(TypeRegister<Java.Lang.Object>.GetNativeType(type));
		}

	}
}
