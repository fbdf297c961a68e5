using System;
using System.Collections.Generic;
using Com.Telerik.Android.Common;
namespace Telerik.XamarinForms.Common.Android
{
	public class TypeConverterBase<T, S> : ITypeConverter, Telerik.XamarinForms.Common.ITypeConverter<Java.Lang.Object> where S:ConvertibleObject<T>
	{
		readonly Dictionary<T, WeakReference> registered = new Dictionary<T, WeakReference>();

		public Java.Lang.Object Convert (object obj)
		{
			T nativeObject = (T)obj;

			if (registered.ContainsKey(nativeObject))
			{ 
				var existing = (S)registered[nativeObject].Target;
				if (existing != null)
					return existing;
			}

			var converted = (S)Activator.CreateInstance (typeof(S), nativeObject);
			registered[nativeObject] = new WeakReference(converted);

			return converted;
		}

		public object ConvertBack (Java.Lang.Object obj)
		{ 
			S convertible = (S)obj;
			if (convertible != null)
			{
				return convertible.Instance;
			}

			return null;
		}
	}
}
