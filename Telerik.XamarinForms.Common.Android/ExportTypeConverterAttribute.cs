/*
 * An assembly-level attribute, usable many times, that pairs a managed type with its native type.
 * It can also name a converter type, created through its parameterless constructor.
 */
using System;

namespace Telerik.XamarinForms.Common.Android
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public class ExportTypeConverterAttribute : ExportTypeConverterBaseAttribute
	{
		public ExportTypeConverterAttribute (Type type, Type nativeType) : base(type, nativeType)
		{
		}

		public ExportTypeConverterAttribute (Type type, Type nativeType, Type converter) : this(type, nativeType)
		{
			// The as-cast leaves Converter null if the type does not implement ITypeConverter.
			this.Converter = Activator.CreateInstance (converter) as ITypeConverter;
		}
	}
}
