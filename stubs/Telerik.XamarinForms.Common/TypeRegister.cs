// Stand-in for Telerik.XamarinForms.Common: the registry of converters between .NET values and native ones.
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Telerik.XamarinForms.Common
{
    public interface ITypeConverter
    {
    }

    public interface ITypeConverter<T> : ITypeConverter
    {
        T Convert(object value);
        object ConvertBack(T value);
    }

    public interface IConvertibleObject<T>
    {
        T Instance { get; }
    }

    // Put on an assembly: values of Type travel as NativeType, through Converter or the platform's default one.
    public abstract class ExportTypeConverterBaseAttribute : Attribute
    {
        protected ExportTypeConverterBaseAttribute(Type type, Type nativeType)
        {
            Type = type;
            NativeType = nativeType;
        }

        public Type Type { get; }
        public Type NativeType { get; }
        public ITypeConverter Converter { get; protected set; }
    }

    public abstract class TypeRegister<T>
    {
        static readonly ConcurrentDictionary<Type, (ITypeConverter<T> Converter, Type NativeType)> byType = new();
        static readonly ConcurrentDictionary<Type, ITypeConverter<T>> byNativeType = new();

        public static TypeRegister<T> Instance { get; protected set; }

        // Registers each export of the loaded assemblies; a type already registered keeps its converter.
        public static void RegisterTypeConverters(Type attributeType)
        {
            var exports = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => a.GetCustomAttributes(attributeType, false)).Cast<ExportTypeConverterBaseAttribute>();
            foreach (var export in exports)
            {
                if (byType.ContainsKey(export.Type))
                    continue;
                var converter = export.Converter as ITypeConverter<T> ?? Instance.GetTypeConverter(export.Type, export.NativeType);
                if (byType.TryAdd(export.Type, (converter, export.NativeType)))
                    byNativeType[export.NativeType] = converter;
            }
        }

        public static object GetObject(T value)
        {
            return value != null && byNativeType.TryGetValue(value.GetType(), out var converter)
                ? converter.ConvertBack(value) : Instance.GetObjectCore(value);
        }

        public static T GetNativeObject(object value)
        {
            return value != null && byType.TryGetValue(value.GetType(), out var export)
                ? export.Converter.Convert(value) : Instance.GetNativeObjectCore(value);
        }

        public static Type GetNativeType(Type type)
        {
            return type != null && byType.TryGetValue(type, out var export)
                ? export.NativeType : Instance.GetNativeTypeCore(type);
        }

        protected abstract ITypeConverter<T> GetTypeConverter(Type type, Type nativeType);
        protected abstract object GetObjectCore(T value);
        protected abstract T GetNativeObjectCore(object value);
        protected abstract Type GetNativeTypeCore(Type type);
    }
}
