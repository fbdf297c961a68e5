/*
 * Converts a managed T to its Java wrapper S and back. A ConditionalWeakTable caches wrappers per
 * instance, so the same object yields the same wrapper while that wrapper is still alive.
 */
using System;
using System.Runtime.CompilerServices;
using Com.Telerik.Android.Common;
namespace Telerik.XamarinForms.Common.Android
{
	public class TypeConverterBase<T, S> : ITypeConverter, Telerik.XamarinForms.Common.ITypeConverter<Java.Lang.Object> where S:ConvertibleObject<T>
	{
		readonly ConditionalWeakTable<object, WeakReference> registered = new ConditionalWeakTable<object, WeakReference>();

		public Java.Lang.Object Convert (object obj)
		{
			T nativeObject = (T)obj;

			// The table stores only weak references, so a collected wrapper is replaced by a new
			// one through AddOrUpdate.
			if (registered.TryGetValue(nativeObject, out WeakReference reference))
			{ 
				var existing = (S)reference.Target;
				if (existing != null)
					return existing;
			}

			var converted = (S)Activator.CreateInstance (typeof(S), nativeObject);
			registered.AddOrUpdate(nativeObject, new WeakReference(converted));

			return converted;
		}

		public object ConvertBack (Java.Lang.Object obj)
		{ 
			// The direct cast throws for an object that is not an S, and null input returns null.
			S convertible = (S)obj;
			if (convertible != null)
			{
				return convertible.Instance;
			}

			return null;
		}
	}
}
