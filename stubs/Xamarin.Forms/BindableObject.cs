// Stand-in for Xamarin.Forms (Xamarin.Forms.Core): bindable objects, elements and bindings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public sealed class BindableProperty
    {
        private BindableProperty(string key, Type returnType, object defaultValue)
        {
            Key = key;
            ReturnType = returnType;
            DefaultValue = defaultValue;
        }

        public Type ReturnType { get; }
        public object DefaultValue { get; }
        internal string Key { get; }

        /// <summary>
        /// declaringType is ignored and the value is keyed by propertyName alone, so it shares its
        /// slot with a same-named property read through Get and Set, whereas Xamarin.Forms keys
        /// values by the BindableProperty object itself.
        /// </summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null)
        {
            return new BindableProperty(propertyName, returnType, defaultValue);
        }

        // Stored under "Type.Name" on the object it is set on.
        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue = null)
        {
            return new BindableProperty(declaringType.Name + "." + propertyName, returnType, defaultValue);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class BindableObject : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private Dictionary<string, BindingExpression> bindings;
        private object bindingContext;
        private bool contextSet;
        private string applyingBinding;

        public event PropertyChangedEventHandler PropertyChanged;

        // Set here, or inherited from the parent element.
        public object BindingContext
        {
            get { return bindingContext; }
            set
            {
                contextSet = true;
                ApplyContext(value);
            }
        }

        internal void InheritContext(object context)
        {
            if (!contextSet)
                ApplyContext(context);
        }

        private void ApplyContext(object context)
        {
            if (ReferenceEquals(context, bindingContext))
                return;
            bindingContext = context;
            if (bindings != null)
                foreach (var binding in new List<BindingExpression>(bindings.Values))
                    if (binding.Binding.Source == null)
                        binding.Apply();
            OnBindingContextChanged();
            OnPropertyChanged(nameof(BindingContext));
        }

        protected virtual void OnBindingContextChanged()
        {
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected T Get<T>(T defaultValue = default(T), [CallerMemberName] string name = null)
        {
            object value;
            return values.TryGetValue(name, out value) ? (T)value : defaultValue;
        }

        // Stores a value (a value set from code replaces the property's binding); true when it changed.
        protected bool Set(object value, [CallerMemberName] string name = null)
        {
            if (applyingBinding != name)
                RemoveBinding(name);
            object old;
            if (values.TryGetValue(name, out old) && Equals(old, value))
                return false;
            values[name] = value;
            OnPropertyChanged(name);
            return true;
        }

        public void SetValue(BindableProperty property, object value)
        {
            Set(ValueConverter.To(value, property.ReturnType), property.Key);
        }

        public object GetValue(BindableProperty property)
        {
            object value;
            return values.TryGetValue(property.Key, out value) ? value : property.DefaultValue;
        }

        /// <summary>
        /// Takes a property name here, whereas Xamarin.Forms' ClearValue takes a BindableProperty
        /// or a BindablePropertyKey.
        /// </summary>
        public void ClearValue(string propertyName)
        {
            if (values.Remove(propertyName))
                OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Binds the public CLR property of that name, found by reflection, and only one way,
        /// whereas Xamarin.Forms' SetBinding takes a BindableProperty and a BindingBase and also
        /// supports two-way bindings.
        /// </summary>
        public void SetBinding(string propertyName, Binding binding)
        {
            var property = ValueConverter.Property(GetType(), propertyName);
            if (property == null)
                throw new ArgumentException(GetType().Name + " has no property " + propertyName);
            RemoveBinding(property.Name);
            if (bindings == null)
                bindings = new Dictionary<string, BindingExpression>();
            var expression = new BindingExpression(this, property, binding);
            bindings[property.Name] = expression;
            expression.Apply();
        }

        private void RemoveBinding(string propertyName)
        {
            BindingExpression expression;
            if (bindings != null && bindings.TryGetValue(propertyName, out expression))
            {
                expression.Detach();
                bindings.Remove(propertyName);
            }
        }

        internal void SetFromBinding(PropertyInfo property, bool resolved, object value)
        {
            if (value == null && property.PropertyType.IsValueType)
                resolved = false;
            if (resolved)
            {
                try
                {
                    value = ValueConverter.To(value, property.PropertyType);
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    resolved = false;
                }
            }
            applyingBinding = property.Name;
            try
            {
                if (resolved)
                    property.SetValue(this, value);
                else
                    ClearValue(property.Name);
            }
            finally
            {
                applyingBinding = null;
            }
        }
    }

    public class Element : BindableObject
    {
        private readonly List<Element> children = new List<Element>();
        internal Dictionary<string, object> NameScope;

        public Element Parent { get; set; }

        // The x:Name of the element.
        public string StyleId { get; set; }

        public IReadOnlyList<Element> LogicalChildren
        {
            get { return children; }
        }

        internal void AddChild(Element child, int index = -1)
        {
            if (child == null)
                return;
            if (index < 0)
                children.Add(child);
            else
                children.Insert(index, child);
            child.Parent = this;
            child.InheritContext(BindingContext);
        }

        internal void RemoveChild(Element child)
        {
            if (child != null && children.Remove(child) && child.Parent == this)
                child.Parent = null;
        }

        // For properties that hold a child element (Content, MainContent, ...).
        protected void SetChild(Element value, [CallerMemberName] string name = null)
        {
            var old = Get<Element>(null, name);
            if (!Set(value, name))
                return;
            int index = old == null ? -1 : children.IndexOf(old);
            RemoveChild(old);
            AddChild(value, index);
        }

        protected override void OnBindingContextChanged()
        {
            foreach (var child in children.ToArray())
                child.InheritContext(BindingContext);
        }

        // Looks the name up in the name scope of the XAML the element comes from.
        public T FindByName<T>(string name)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element.NameScope != null)
                {
                    object value;
                    return element.NameScope.TryGetValue(name, out value) ? (T)value : default(T);
                }
            }
            return default(T);
        }
    }

    // A collection of child elements: adding adopts the element, removing releases it.
    public class ElementCollection<T> : Collection<T> where T : Element
    {
        private readonly Element owner;

        public ElementCollection(Element owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner.AddChild(item);
        }

        protected override void RemoveItem(int index)
        {
            owner.RemoveChild(this[index]);
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            owner.RemoveChild(this[index]);
            base.SetItem(index, item);
            owner.AddChild(item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                owner.RemoveChild(item);
            base.ClearItems();
        }
    }

    /// <summary>
    /// Has no Mode, Converter, ConverterParameter, FallbackValue or TargetNullValue, unlike
    /// Xamarin.Forms' Binding, so every binding here runs one way and an unresolved path clears the
    /// target back to its default.
    /// </summary>
    public sealed class Binding
    {
        public Binding()
        {
        }

        public Binding(string path)
        {
            Path = path;
        }

        public string Path { get; set; }
        public object Source { get; set; }
        public string StringFormat { get; set; }
    }

    // A one-way binding at work: follows every object on its path (property and collection changes), weakly.
    internal sealed class BindingExpression
    {
        private readonly BindableObject target;
        private readonly PropertyInfo property;
        private readonly List<Observer> observers = new List<Observer>();
        private readonly List<KeyValuePair<string, string>> parts = new List<KeyValuePair<string, string>>();

        public BindingExpression(BindableObject target, PropertyInfo property, Binding binding)
        {
            this.target = target;
            this.property = property;
            Binding = binding;
            foreach (var part in (binding.Path ?? "").Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int open = part.IndexOf('[');
                if (open < 0)
                    parts.Add(new KeyValuePair<string, string>(part.Trim(), null));
                else
                    parts.Add(new KeyValuePair<string, string>(part.Substring(0, open).Trim(), part.Substring(open + 1).TrimEnd(']').Trim()));
            }
        }

        public Binding Binding { get; }

        public void Detach()
        {
            foreach (var observer in observers)
                observer.Detach();
            observers.Clear();
        }

        public void Apply()
        {
            Detach();
            object value = Binding.Source ?? target.BindingContext;
            bool resolved = value != null;
            for (int i = 0; i < parts.Count && resolved; i++)
            {
                if (value == null)
                {
                    resolved = false;
                    break;
                }
                var part = parts[i];
                if (part.Key.Length > 0)
                {
                    Watch(value, part.Key);
                    var member = ValueConverter.Property(value.GetType(), part.Key);
                    value = member == null ? null : member.GetValue(value);
                    resolved = member != null;
                }
                if (resolved && part.Value != null)
                {
                    resolved = value != null;
                    if (resolved)
                    {
                        Watch(value, null);
                        value = Index(value, part.Value, ref resolved);
                    }
                }
            }
            if (resolved && Binding.StringFormat != null)
                value = string.Format(Binding.StringFormat, value);
            target.SetFromBinding(property, resolved, value);
        }

        private static object Index(object value, string index, ref bool resolved)
        {
            int i;
            var list = value as IList;
            if (list != null && int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            {
                resolved = i >= 0 && i < list.Count;
                return resolved ? list[i] : null;
            }
            var dictionary = value as IDictionary;
            resolved = dictionary != null && dictionary.Contains(index);
            return resolved ? dictionary[index] : null;
        }

        private void Watch(object source, string name)
        {
            if ((name != null && source is INotifyPropertyChanged) || (name == null && source is INotifyCollectionChanged))
                observers.Add(new Observer(this, source, name));
        }

        private sealed class Observer
        {
            private readonly WeakReference<BindingExpression> owner;
            private readonly object source;
            private readonly string name;

            public Observer(BindingExpression owner, object source, string name)
            {
                this.owner = new WeakReference<BindingExpression>(owner);
                this.source = source;
                this.name = name;
                if (name != null)
                    ((INotifyPropertyChanged)source).PropertyChanged += OnPropertyChanged;
                else
                    ((INotifyCollectionChanged)source).CollectionChanged += OnCollectionChanged;
            }

            public void Detach()
            {
                if (name != null)
                    ((INotifyPropertyChanged)source).PropertyChanged -= OnPropertyChanged;
                else
                    ((INotifyCollectionChanged)source).CollectionChanged -= OnCollectionChanged;
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name)
                    Changed();
            }

            private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                Changed();
            }

            private void Changed()
            {
                BindingExpression expression;
                if (owner.TryGetTarget(out expression))
                    expression.Apply();
                else
                    Detach();
            }
        }
    }

    // Values from XAML text and bindings, converted to the property's type.
    internal static class ValueConverter
    {
        public static object To(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            type = Nullable.GetUnderlyingType(type) ?? type;
            var text = value as string ?? Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(string))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            if (type == typeof(Color))
            {
                var field = typeof(Color).GetField(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                return field != null ? field.GetValue(null) : Color.FromHex(text);
            }
            // Every non-empty text becomes a file source here, whereas Xamarin.Forms'
            // ImageSourceConverter turns an absolute URI with a scheme other than file into a URI
            // image source.
            if (typeof(ImageSource).IsAssignableFrom(type))
                return text.Length == 0 ? null : ImageSource.FromFile(text);
            return Convert.ChangeType(value is IConvertible && !(value is string) ? value : text, type, CultureInfo.InvariantCulture);
        }

        // The most derived public instance property of that name.
        public static PropertyInfo Property(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property;
            }
            return null;
        }
    }
}
