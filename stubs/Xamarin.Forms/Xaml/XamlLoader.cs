// Stand-in for Xamarin.Forms (Xamarin.Forms.Xaml): loads a page's XAML at run time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message, IXmlLineInfo lineInfo = null)
            : base(lineInfo != null && lineInfo.HasLineInfo() ? string.Format("Position {0}:{1}: {2}", lineInfo.LineNumber, lineInfo.LinePosition, message) : message)
        {
        }
    }

    public static class Extensions
    {
        private static readonly Dictionary<Type, XElement> xamls = new Dictionary<Type, XElement>();

        // Builds the view from the XAML embedded in callingType's assembly whose x:Class is callingType.
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            var element = view as Element;
            if (element != null)
                element.NameScope = new Dictionary<string, object>();
            new XamlLoader(view, callingType.Assembly).Fill(view, FindXaml(callingType), false);
            return view;
        }

        private static XElement FindXaml(Type type)
        {
            lock (xamls)
            {
                XElement xaml;
                if (xamls.TryGetValue(type, out xaml))
                    return xaml;
                foreach (var name in type.Assembly.GetManifestResourceNames().Where(n => n.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)))
                {
                    using (var stream = type.Assembly.GetManifestResourceStream(name))
                        xaml = XDocument.Load(stream, LoadOptions.SetLineInfo).Root;
                    if ((string)xaml.Attribute(XName.Get("Class", XamlLoader.X)) == type.FullName)
                        return xamls[type] = xaml;
                }
                throw new XamlParseException("No embedded XAML has x:Class=\"" + type.FullName + "\".");
            }
        }
    }

    internal sealed class XamlLoader
    {
        public const string Forms = "http://xamarin.com/schemas/2014/forms";
        public const string X = "http://schemas.microsoft.com/winfx/2009/xaml";

        private readonly object root;
        private readonly Assembly local;

        public XamlLoader(object root, Assembly local)
        {
            this.root = root;
            this.local = local;
        }

        // Attributes, then property elements and content. Names inside a template are not in the page's scope.
        public void Fill(object target, XElement element, bool inTemplate)
        {
            foreach (var attribute in element.Attributes())
            {
                if (attribute.IsNamespaceDeclaration)
                    continue;
                var name = attribute.Name.LocalName;
                // Of the x: attributes, only x:Name has an effect here; x:Key, x:TypeArguments,
                // x:Arguments and the rest are skipped without an error, while Xamarin.Forms acts
                // on them.
                if (attribute.Name.NamespaceName == X)
                {
                    if (name == "Name")
                        SetName(target, attribute.Value, inTemplate);
                    continue;
                }
                int dot = name.IndexOf('.');
                if (dot > 0)
                    SetAttached(target, element, name.Substring(0, dot), name.Substring(dot + 1), attribute.Value);
                else
                    SetMember(target, element, name, attribute.Value);
            }
            var content = new List<object>();
            foreach (var child in element.Elements())
            {
                var name = child.Name.LocalName;
                int dot = name.IndexOf('.');
                if (dot > 0)
                    Assign(target, name.Substring(dot + 1), child.Elements().Select(c => Create(c, inTemplate)).ToList(), child);
                else
                    content.Add(Create(child, inTemplate));
            }
            if (content.Count > 0)
            {
                var contentProperty = target.GetType().GetCustomAttribute<ContentPropertyAttribute>(true);
                if (contentProperty == null)
                    throw new XamlParseException(target.GetType().Name + " takes no content.", element);
                Assign(target, contentProperty.Name, content, element);
            }
        }

        private object Create(XElement element, bool inTemplate)
        {
            var type = ResolveType(element, element.Name.NamespaceName, element.Name.LocalName);
            if (type == typeof(DataTemplate))
            {
                var content = element.Elements().FirstOrDefault();
                if (content == null)
                    throw new XamlParseException("An empty DataTemplate.", element);
                return new DataTemplate(() => Create(content, true));
            }
            var value = Activator.CreateInstance(type);
            Fill(value, element, inTemplate);
            return value;
        }

        private void SetName(object target, string name, bool inTemplate)
        {
            var element = target as Element;
            if (element != null)
                element.StyleId = name;
            var scope = root as Element;
            if (!inTemplate && scope != null)
                scope.NameScope[name] = target;
        }

        private Type ResolveType(XElement context, string ns, string name)
        {
            Type type = null;
            if (ns == Forms)
                type = typeof(Element).Assembly.GetType("Xamarin.Forms." + name);
            else if (ns.StartsWith("clr-namespace:", StringComparison.Ordinal))
            {
                var parts = ns.Substring("clr-namespace:".Length).Split(';');
                var assembly = local;
                foreach (var part in parts.Skip(1))
                    if (part.StartsWith("assembly=", StringComparison.Ordinal))
                        assembly = Assembly.Load(new AssemblyName(part.Substring("assembly=".Length)));
                type = assembly.GetType(parts[0] + "." + name);
            }
            if (type == null)
                throw new XamlParseException("Unknown type " + name + " in " + ns + ".", context);
            return type;
        }

        private void SetMember(object target, XElement element, string name, string text)
        {
            var type = target.GetType();
            var evt = type.GetEvent(name);
            if (evt != null)
            {
                evt.AddEventHandler(target, Handler(evt.EventHandlerType, text, element));
                return;
            }
            var property = ValueConverter.Property(type, name);
            if (property == null)
                throw new XamlParseException(type.Name + " has no property or event " + name + ".", element);
            object value = text;
            if (text.StartsWith("{", StringComparison.Ordinal))
            {
                value = Provide(text, element);
                var binding = value as Binding;
                if (binding != null)
                {
                    var bindable = target as BindableObject;
                    if (bindable == null)
                        throw new XamlParseException(type.Name + " can't take a binding.", element);
                    bindable.SetBinding(property.Name, binding);
                    return;
                }
            }
            try
            {
                property.SetValue(target, ValueConverter.To(value, property.PropertyType));
            }
            catch (Exception e) when (!(e is XamlParseException))
            {
                throw new XamlParseException("Can't set " + type.Name + "." + name + " to \"" + text + "\": " + e.Message, element);
            }
        }

        // A method of the root object (private ones too) whose parameters accept the event's arguments.
        private Delegate Handler(Type handlerType, string methodName, XElement element)
        {
            for (var type = root.GetType(); type != null; type = type.BaseType)
            {
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != methodName)
                        continue;
                    var handler = Delegate.CreateDelegate(handlerType, root, method, false);
                    if (handler != null)
                        return handler;
                }
            }
            throw new XamlParseException(root.GetType().Name + " has no method " + methodName + " for " + handlerType.Name + ".", element);
        }

        private void SetAttached(object target, XElement element, string typeName, string name, string text)
        {
            var type = ResolveType(element, element.GetDefaultNamespace().NamespaceName, typeName);
            var setter = type.GetMethod("Set" + name, BindingFlags.Public | BindingFlags.Static);
            if (setter == null)
                throw new XamlParseException(typeName + " has no attached property " + name + ".", element);
            setter.Invoke(null, new[] { target, ValueConverter.To(text, setter.GetParameters()[1].ParameterType) });
        }

        // One value is set to the property; otherwise (or when it doesn't fit) the values go into the collection it holds.
        private static void Assign(object target, string name, List<object> values, XElement element)
        {
            var property = ValueConverter.Property(target.GetType(), name);
            if (property == null)
                throw new XamlParseException(target.GetType().Name + " has no property " + name + ".", element);
            if (values.Count == 1 && property.SetMethod != null && property.SetMethod.IsPublic
                && (values[0] == null || property.PropertyType.IsInstanceOfType(values[0])))
            {
                property.SetValue(target, values[0]);
                return;
            }
            var list = property.GetValue(target) as IList;
            if (list == null)
                throw new XamlParseException(target.GetType().Name + "." + name + " takes one value.", element);
            foreach (var value in values)
                list.Add(value);
        }

        // {Binding path, Path=, Source=, StringFormat=} and {x:Static prefix:Type.Member}.
        private object Provide(string text, XElement element)
        {
            var body = text.Substring(1, text.Length - 2).Trim();
            int space = body.IndexOf(' ');
            var extension = space < 0 ? body : body.Substring(0, space);
            var arguments = Split(space < 0 ? "" : body.Substring(space + 1));
            if (extension == "Binding")
            {
                var binding = new Binding();
                foreach (var argument in arguments)
                {
                    int equals = KeyEnd(argument);
                    if (equals < 0)
                    {
                        binding.Path = Unquote(argument);
                        continue;
                    }
                    var value = argument.Substring(equals + 1).Trim();
                    switch (argument.Substring(0, equals).Trim())
                    {
                        case "Path":
                            binding.Path = Unquote(value);
                            break;
                        case "Source":
                            binding.Source = value.StartsWith("{", StringComparison.Ordinal) ? Provide(value, element) : Unquote(value);
                            break;
                        case "StringFormat":
                            binding.StringFormat = Unquote(value);
                            break;
                        // Mode is accepted and dropped, so every binding keeps its default mode;
                        // Xamarin.Forms sets the binding's mode from it.
                        case "Mode":
                            break;
                        // Converter, ConverterParameter, FallbackValue and TargetNullValue throw
                        // here, though Xamarin.Forms bindings accept them.
                        default:
                            throw new XamlParseException("Binding." + argument.Substring(0, equals).Trim() + " is not supported.", element);
                    }
                }
                return binding;
            }
            int colon = extension.IndexOf(':');
            if (colon > 0 && element.GetNamespaceOfPrefix(extension.Substring(0, colon))?.NamespaceName == X && extension.Substring(colon + 1) == "Static")
                return Static(arguments.Single(), element);
            // Only Binding and x:Static are known here, so StaticResource, DynamicResource,
            // x:Reference and other extensions that Xamarin.Forms handles end up here and throw.
            throw new XamlParseException("Unknown markup extension " + text + ".", element);
        }

        private object Static(string member, XElement element)
        {
            int colon = member.IndexOf(':');
            var ns = colon < 0 ? element.GetDefaultNamespace() : element.GetNamespaceOfPrefix(member.Substring(0, colon));
            var path = member.Substring(colon + 1);
            int dot = path.LastIndexOf('.');
            var type = ResolveType(element, ns?.NamespaceName ?? "", path.Substring(0, dot));
            var name = path.Substring(dot + 1);
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Static);
            if (property != null)
                return property.GetValue(null);
            var field = type.GetField(name, BindingFlags.Public | BindingFlags.Static);
            if (field != null)
                return field.GetValue(null);
            throw new XamlParseException(type.Name + " has no static member " + name + ".", element);
        }

        // Splits on the commas outside braces and quotes.
        private static List<string> Split(string text)
        {
            var parts = new List<string>();
            var current = new StringBuilder();
            int depth = 0;
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && c == '{')
                    depth++;
                else if (!quoted && c == '}')
                    depth--;
                if (c == ',' && depth == 0 && !quoted)
                {
                    parts.Add(current.ToString().Trim());
                    current.Clear();
                }
                else
                    current.Append(c);
            }
            if (current.ToString().Trim().Length > 0)
                parts.Add(current.ToString().Trim());
            return parts;
        }

        // The position of the '=' of "Key=value", or -1 for a positional argument.
        private static int KeyEnd(string argument)
        {
            int equals = argument.IndexOf('=');
            int special = argument.IndexOfAny(new[] { '{', '\'' });
            return equals > 0 && (special < 0 || equals < special) ? equals : -1;
        }

        private static string Unquote(string text)
        {
            return text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'' ? text.Substring(1, text.Length - 2) : text;
        }
    }
}
