// Stand-in for the Windows Runtime's XAML loader: builds objects from XAML (XamlReader.Load, Application.LoadComponent, templates).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;

namespace Windows.UI.Xaml
{
    public partial class Application
    {
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string name = resourceLocator.OriginalString.Substring("ms-appx:///".Length);
            using (Stream stream = component.GetType().Assembly.GetManifestResourceStream(name)) XamlLoader.LoadStream(stream, component);
        }
    }

    internal sealed class XamlLoader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Content properties of the stand-in's types.
        private static readonly Dictionary<Type, string> DefaultContent = new Dictionary<Type, string>
        {
            { typeof(Controls.Panel), "Children" }, { typeof(Controls.ItemsControl), "Items" }, { typeof(Controls.ContentControl), "Content" },
            { typeof(Controls.UserControl), "Content" }, { typeof(Controls.Border), "Child" }, { typeof(Style), "Setters" }
        };

        private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

        // What a template remembers of the file it was read from.
        internal sealed class Context
        {
            internal object Root;
            internal List<object> Scope;
        }

        private Context context;
        private object root;
        private DependencyObject templatedParent;
        private readonly Dictionary<string, object> names = new Dictionary<string, object>();
        private readonly List<object> parents = new List<object>();
        private readonly List<BindingExpression> bindings = new List<BindingExpression>();

        private object FileRoot
        {
            get { return context != null ? context.Root : root; }
        }

        internal static object LoadString(string xaml)
        {
            return new XamlLoader().Build(XDocument.Parse(xaml).Root, null);
        }

        internal static object LoadStream(Stream stream, object component)
        {
            return new XamlLoader().Build(XDocument.Load(stream).Root, component);
        }

        internal static object LoadTemplate(FrameworkTemplate template, DependencyObject templatedParent)
        {
            return new XamlLoader { context = template.Context, templatedParent = templatedParent }.Build(template.Content, null);
        }

        private object Build(XElement element, object existing)
        {
            object result = Create(element, existing);
            foreach (var binding in bindings) binding.Refresh();
            return result;
        }

        private object Create(XElement element, object existing)
        {
            object o = existing ?? Activate(element.Name);
            if (root == null) root = o;
            var fe = o as FrameworkElement;
            if (fe != null)
            {
                if (parents.Count == 0) fe.NameScope = names;
                if (templatedParent != null) fe.TemplatedParent = templatedParent;
            }
            parents.Add(o);
            foreach (var attribute in element.Attributes()) SetAttribute(o, attribute, element);
            var template = o as FrameworkTemplate;
            if (template != null)
            {
                template.Content = element.Elements().FirstOrDefault();
                template.Context = new Context { Root = FileRoot, Scope = (context != null ? context.Scope : new List<object>()).Concat(parents).ToList() };
            }
            else
            {
                foreach (XElement child in element.Elements())
                {
                    if (child.Name.LocalName.Contains('.')) SetPropertyElement(o, child);
                    else AddContent(o, Create(child, null), child);
                }
            }
            parents.RemoveAt(parents.Count - 1);
            return o;
        }

        private static object Activate(XName name)
        {
            Type type = ResolveType(name.NamespaceName, name.LocalName);
            IXamlType xamlType = name.NamespaceName.StartsWith("using:") ? ProviderType(type.FullName) : null;
            return xamlType != null && xamlType.IsConstructible ? xamlType.ActivateInstance() : Activator.CreateInstance(type);
        }

        private void SetAttribute(object o, XAttribute attribute, XElement element)
        {
            if (attribute.IsNamespaceDeclaration) return;
            string ns = attribute.Name.NamespaceName;
            string local = attribute.Name.LocalName;
            if (ns == X)
            {
                // Of the x: attributes only x:Name acts here; x:Key is read later when the item is
                // added to a ResourceDictionary, and others such as x:Uid or x:Class are skipped,
                // where the Windows Runtime honours them.
                if (local == "Name") Register(o, attribute.Value);
                return;
            }
            if (o is Setter)
            {
                ((Setter)o).Property = DependencyProperty.Find(((Style)parents[parents.Count - 2]).TargetType, attribute.Value);
                return;
            }
            int dot = local.IndexOf('.');
            if (dot > 0)
            {
                SetAttached(o, ResolveType(ns == "" ? element.GetDefaultNamespace().NamespaceName : ns, local.Substring(0, dot)), local.Substring(dot + 1), attribute.Value, element);
                return;
            }
            PropertyInfo pi = FindProperty(o.GetType(), local);
            EventInfo ev = pi == null ? o.GetType().GetEvent(local) : null;
            if (ev != null)
            {
                WireEvent(o, ev, attribute.Value);
                return;
            }
            if (!attribute.Value.StartsWith("{"))
            {
                Assign(o, local, pi, attribute.Value, true, element);
                return;
            }
            object value = Markup(attribute.Value);
            if (value is Binding)
            {
                FrameworkElement holder = o as FrameworkElement;
                for (int i = parents.Count - 1; holder == null && i >= 0; i--) holder = parents[i] as FrameworkElement;
                bindings.Add(BindingExpression.Attach((DependencyObject)o, DependencyProperty.Find(o.GetType(), local), (Binding)value, holder, templatedParent));
                return;
            }
            Assign(o, local, pi, value, false, element);
        }

        private void Register(object o, string name)
        {
            names[name] = o;
            var fe = o as FrameworkElement;
            if (fe != null) fe.Name = name;
        }

        private void Assign(object o, string name, PropertyInfo pi, object value, bool literal, XElement element)
        {
            object converted = literal ? XamlConvert.FromString((string)value, pi.PropertyType, element) : BindingExpression.Coerce(value, pi.PropertyType);
            IXamlMember member = Member(o.GetType(), name);
            if (member != null && !member.IsReadOnly) member.SetValue(o, converted);
            else pi.SetValue(o, converted);
        }

        private static void SetAttached(object o, Type owner, string name, string text, XElement element)
        {
            IXamlMember member = Member(owner, name);
            if (member != null)
            {
                member.SetValue(o, XamlConvert.FromString(text, member.Type.UnderlyingType, element));
                return;
            }
            var dp = DependencyProperty.Find(owner, name);
            ((DependencyObject)o).SetValue(dp, XamlConvert.FromString(text, dp.PropertyType, element));
        }

        private void WireEvent(object o, EventInfo ev, string methodName)
        {
            object target = FileRoot;
            MethodInfo method = null;
            for (Type t = target.GetType(); method == null; t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == 2);
            }
            ev.AddEventHandler(o, Delegate.CreateDelegate(ev.EventHandlerType, target, method));
        }

        // <Owner.Property>: one child that fits is the value, else the children are added to the property's collection.
        private void SetPropertyElement(object o, XElement element)
        {
            string name = element.Name.LocalName.Substring(element.Name.LocalName.IndexOf('.') + 1);
            PropertyInfo pi = FindProperty(o.GetType(), name);
            var children = element.Elements().ToList();
            Type firstType = ResolveType(children[0].Name.NamespaceName, children[0].Name.LocalName);
            if (children.Count == 1 && pi.PropertyType.IsAssignableFrom(firstType))
            {
                Assign(o, name, pi, Create(children[0], null), false, element);
                return;
            }
            object current = pi.GetValue(o);
            foreach (var child in children) AddItem(current, Create(child, null), child);
        }

        private void AddContent(object o, object value, XElement element)
        {
            if (o is ResourceDictionary)
            {
                AddResource((ResourceDictionary)o, value, element);
                return;
            }
            string name = null;
            // The content property comes only from the fixed DefaultContent table, found by
            // walking base types; this stub ignores the ContentProperty attribute that the Windows
            // Runtime reads, so an app type gets the content property of its nearest listed base.
            for (Type t = o.GetType(); name == null; t = t.BaseType) DefaultContent.TryGetValue(t, out name);
            PropertyInfo pi = FindProperty(o.GetType(), name);
            if (pi.GetSetMethod() != null && pi.PropertyType.IsInstanceOfType(value)) Assign(o, name, pi, value, false, element);
            else AddItem(pi.GetValue(o), value, element);
        }

        private static void AddItem(object collection, object item, XElement element)
        {
            if (collection is ResourceDictionary) AddResource((ResourceDictionary)collection, item, element);
            else ((IList)collection).Add(item);
        }

        private static void AddResource(ResourceDictionary resources, object item, XElement element)
        {
            XAttribute key = element.Attribute(XName.Get("Key", X)) ?? element.Attribute(XName.Get("Name", X));
            if (key != null) resources[key.Value] = item;
            else resources[((Style)item).TargetType] = item;
        }

        // A markup extension's result: {Binding}, {TemplateBinding}, {StaticResource} or {RelativeSource}.
        private object Markup(string text)
        {
            string inner = text.Trim();
            inner = inner.Substring(1, inner.Length - 2).Trim();
            int space = inner.IndexOf(' ');
            string name = space < 0 ? inner : inner.Substring(0, space);
            List<string> parts = Split(space < 0 ? "" : inner.Substring(space + 1));
            // Any extension name other than these three, including {ThemeResource} and {x:Null},
            // which the Windows Runtime supports, falls through and is read as a {Binding}.
            switch (name)
            {
                case "StaticResource":
                    return FindResource(parts[0]);
                case "TemplateBinding":
                    return new Binding { Path = new PropertyPath(parts[0]), RelativeSource = new RelativeSource { Mode = RelativeSourceMode.TemplatedParent } };
                case "RelativeSource":
                    return new RelativeSource { Mode = (RelativeSourceMode)Enum.Parse(typeof(RelativeSourceMode), parts[0]) };
            }
            var binding = new Binding();
            foreach (string part in parts)
            {
                int eq = IndexOutside(part, '=');
                if (eq < 0)
                {
                    binding.Path = new PropertyPath(part);
                    continue;
                }
                string key = part.Substring(0, eq).Trim();
                string raw = Unquote(part.Substring(eq + 1).Trim());
                object value = raw.StartsWith("{") ? Markup(raw) : raw;
                // Keys outside these six, such as Source, FallbackValue, TargetNullValue or
                // UpdateSourceTrigger, are silently dropped here; the Windows Runtime applies
                // them.
                switch (key)
                {
                    case "Path": binding.Path = new PropertyPath(raw); break;
                    case "Mode": binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), raw); break;
                    case "Converter": binding.Converter = (IValueConverter)value; break;
                    case "ConverterParameter": binding.ConverterParameter = value; break;
                    case "ElementName": binding.ElementName = raw; break;
                    case "RelativeSource": binding.RelativeSource = (RelativeSource)value; break;
                }
            }
            return binding;
        }

        // Splits at commas outside braces and single quotes.
        private static List<string> Split(string text)
        {
            var parts = new List<string>();
            for (int start = 0; start <= text.Length;)
            {
                int end = IndexOutside(text, ',', start);
                if (end < 0) end = text.Length;
                string part = text.Substring(start, end - start).Trim();
                if (part.Length > 0) parts.Add(part);
                start = end + 1;
            }
            return parts;
        }

        private static int IndexOutside(string text, char separator, int start = 0)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '{') depth++;
                else if (c == '}') depth--;
                else if (depth == 0 && c == separator) return i;
            }
            return -1;
        }

        private static string Unquote(string text)
        {
            return text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'' ? text.Substring(1, text.Length - 2) : text;
        }

        private object FindResource(string key)
        {
            object value;
            for (int i = parents.Count - 1; i >= 0; i--)
                if (TryResource(parents[i], key, out value)) return value;
            if (context != null)
                for (int i = context.Scope.Count - 1; i >= 0; i--)
                    if (TryResource(context.Scope[i], key, out value)) return value;
            // A key found nowhere leaves value null, so the property is set to null; the Windows
            // Runtime instead fails the load with a parse error.
            TryResource(Application.Current, key, out value);
            return value;
        }

        private static bool TryResource(object holder, string key, out object value)
        {
            ResourceDictionary resources = holder as ResourceDictionary;
            if (holder is FrameworkElement) resources = ((FrameworkElement)holder).Resources;
            if (holder is Application) resources = ((Application)holder).Resources;
            value = null;
            return resources != null && resources.TryGetValue(key, out value);
        }

        internal static Type ResolveTypeName(string name, XElement element)
        {
            int colon = name.IndexOf(':');
            string ns = colon < 0 ? element.GetDefaultNamespace().NamespaceName : element.GetNamespaceOfPrefix(name.Substring(0, colon)).NamespaceName;
            return ResolveType(ns, name.Substring(colon + 1));
        }

        private static Type ResolveType(string ns, string name)
        {
            string key = ns + "|" + name;
            Type type;
            lock (typeCache)
            {
                if (typeCache.TryGetValue(key, out type)) return type;
            }
            if (ns == Presentation)
            {
                type = typeof(DependencyObject).Assembly.GetExportedTypes().First(t => t.Name == name && t.Namespace.StartsWith("Windows.UI.Xaml"));
            }
            else
            {
                string fullName = ns.Substring("using:".Length) + "." + name;
                IXamlType xamlType = ProviderType(fullName);
                type = xamlType != null ? xamlType.UnderlyingType : FindType(fullName);
            }
            lock (typeCache) typeCache[key] = type;
            return type;
        }

        private static Type FindType(string fullName)
        {
            var entry = Assembly.GetEntryAssembly();
            if (entry != null)
            {
                foreach (var reference in entry.GetReferencedAssemblies())
                {
                    try { Assembly.Load(reference); } catch (IOException) { }
                }
            }
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
        }

        private static IXamlType ProviderType(string fullName)
        {
            var provider = Application.Current as IXamlMetadataProvider;
            return provider != null ? provider.GetXamlType(fullName) : null;
        }

        // A member described by the app's XAML metadata (types outside the stand-in only).
        private static IXamlMember Member(Type type, string name)
        {
            var provider = Application.Current as IXamlMetadataProvider;
            if (provider == null || type.Namespace.StartsWith("Windows.")) return null;
            IXamlType xamlType = provider.GetXamlType(type);
            return xamlType != null ? xamlType.GetMember(name) : null;
        }

        internal static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo pi = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (pi != null && pi.GetIndexParameters().Length == 0) return pi;
            }
            return type.GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p != null);
        }
    }
}
