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
            string name = resourceLocator.OriginalString;
            if (name.StartsWith("ms-appx:///")) name = name.Substring("ms-appx:///".Length);
            Assembly assembly = component.GetType().Assembly;
            Stream stream = assembly.GetManifestResourceStream(name);
            foreach (var other in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (stream != null) break;
                if (other.IsDynamic) continue;
                stream = other.GetManifestResourceStream(name);
                assembly = other;
            }
            if (stream == null) throw new ArgumentException("No XAML resource '" + name + "'", "resourceLocator");
            using (stream) XamlLoader.LoadStream(stream, component, assembly);
        }
    }

    internal sealed class XamlLoader
    {
        internal const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        internal const string X = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PresentationNamespaces =
        {
            "Windows.UI.Xaml", "Windows.UI.Xaml.Controls", "Windows.UI.Xaml.Controls.Primitives", "Windows.UI.Xaml.Media",
            "Windows.UI.Xaml.Media.Animation", "Windows.UI.Xaml.Media.Imaging", "Windows.UI.Xaml.Shapes", "Windows.UI.Xaml.Documents",
            "Windows.UI.Xaml.Data"
        };

        private static readonly Dictionary<string, Type> XTypes = new Dictionary<string, Type>
        {
            { "String", typeof(string) }, { "Double", typeof(double) }, { "Int32", typeof(int) }, { "Boolean", typeof(bool) }, { "Object", typeof(object) }
        };

        // Content properties of stand-in types that carry no [ContentProperty].
        private static readonly Dictionary<string, string> DefaultContent = new Dictionary<string, string>
        {
            { "Panel", "Children" }, { "ItemsControl", "Items" }, { "ContentControl", "Content" }, { "UserControl", "Content" },
            { "Border", "Child" }, { "Popup", "Child" }, { "Style", "Setters" }, { "Storyboard", "Children" }, { "TextBlock", "Text" },
            { "ContentPresenter", "Content" }, { "PathGeometry", "Figures" }, { "PathFigure", "Segments" }, { "TransformGroup", "Children" }
        };

        private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

        // What a template remembers of the file it was read from.
        internal sealed class Context
        {
            internal object Root;
            internal List<object> Scope;
            internal Assembly Assembly;
        }

        private Context context;
        private object root;
        private Assembly assembly;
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

        internal static object LoadStream(Stream stream, object component, Assembly assembly)
        {
            return new XamlLoader { assembly = assembly }.Build(XDocument.Load(stream).Root, component);
        }

        internal static object LoadTemplate(FrameworkTemplate template, DependencyObject templatedParent)
        {
            var loader = new XamlLoader { context = template.Context, assembly = template.Context.Assembly, templatedParent = templatedParent };
            return loader.Build(template.Content, null);
        }

        private object Build(XElement element, object existing)
        {
            object result = Create(element, existing);
            foreach (var binding in bindings) binding.Refresh();
            return result;
        }

        private object Create(XElement element, object existing)
        {
            if (element.Name.NamespaceName == X) return XamlConvert.FromString(element.Value, ResolveType(X, element.Name.LocalName), element);
            object o = existing ?? Activate(element.Name);
            if (root == null) root = o;
            var fe = o as FrameworkElement;
            if (fe != null)
            {
                if (parents.Count == 0) fe.NameScope = names;
                if (templatedParent != null) fe.TemplatedParent = templatedParent;
            }
            parents.Add(o);
            IEnumerable<XAttribute> attributes = element.Attributes();
            if (o is Setter) attributes = attributes.OrderBy(a => a.Name.LocalName == "Property" ? 0 : 1);
            foreach (var attribute in attributes) SetAttribute(o, attribute, element);
            var template = o as FrameworkTemplate;
            if (template != null)
            {
                template.Content = element.Elements().FirstOrDefault();
                template.Context = new Context
                {
                    Root = FileRoot, Assembly = assembly,
                    Scope = (context != null ? context.Scope : new List<object>()).Concat(parents).ToList()
                };
            }
            else
            {
                foreach (XNode node in element.Nodes())
                {
                    var child = node as XElement;
                    if (child == null)
                    {
                        var text = node as XText;
                        if (text != null && !string.IsNullOrWhiteSpace(text.Value)) AddContent(o, text.Value.Trim(), null, true);
                    }
                    else if (child.Name.LocalName.Contains('.')) SetPropertyElement(o, child);
                    else AddContent(o, Create(child, null), child, false);
                }
            }
            parents.RemoveAt(parents.Count - 1);
            return o;
        }

        private static object Activate(XName name)
        {
            Type type = ResolveType(name.NamespaceName, name.LocalName);
            if (name.NamespaceName.StartsWith("using:"))
            {
                IXamlType xamlType = ProviderType(type.FullName);
                try
                {
                    if (xamlType != null && xamlType.IsConstructible) return xamlType.ActivateInstance();
                }
                catch (NotImplementedException)
                {
                }
            }
            return Activator.CreateInstance(type);
        }

        private void SetAttribute(object o, XAttribute attribute, XElement element)
        {
            if (attribute.IsNamespaceDeclaration) return;
            string ns = attribute.Name.NamespaceName;
            string local = attribute.Name.LocalName;
            if (ns == X)
            {
                if (local == "Name") Register(o, attribute.Value);
                return;
            }
            if (ns != "" && ns != Presentation && !ns.StartsWith("using:")) return; // designer-only namespaces
            if (o is Setter)
            {
                SetSetter((Setter)o, local, attribute.Value, element);
                return;
            }
            int dot = local.IndexOf('.');
            if (dot > 0)
            {
                Type owner = ResolveType(ns == "" ? element.GetDefaultNamespace().NamespaceName : ns, local.Substring(0, dot));
                local = local.Substring(dot + 1);
                if (!owner.IsInstanceOfType(o))
                {
                    SetAttached(o, owner, local, attribute.Value, element);
                    return;
                }
            }
            PropertyInfo pi = FindProperty(o.GetType(), local);
            EventInfo ev = pi == null ? o.GetType().GetEvent(local) : null;
            if (ev != null)
            {
                WireEvent(o, ev, attribute.Value);
                return;
            }
            bool literal;
            object value = Value(attribute.Value, element, out literal);
            if (value is Binding)
            {
                var dp = o is DependencyObject ? DependencyProperty.Find(o.GetType(), local) : null;
                if (dp == null && pi == null) throw new InvalidOperationException("No property '" + local + "' on " + o.GetType());
                AddBinding(o, dp, dp == null ? pi : null, (Binding)value);
                return;
            }
            Assign(o, local, pi, value, literal, element);
        }

        private void Register(object o, string name)
        {
            names[name] = o;
            var fe = o as FrameworkElement;
            if (fe != null) fe.Name = name;
        }

        private void AddBinding(object o, DependencyProperty dp, PropertyInfo pi, Binding binding)
        {
            FrameworkElement holder = o as FrameworkElement;
            for (int i = parents.Count - 1; holder == null && i >= 0; i--) holder = parents[i] as FrameworkElement;
            bindings.Add(BindingExpression.Attach(o, dp, pi, binding, holder, templatedParent, false));
        }

        private void Assign(object o, string name, PropertyInfo pi, object value, bool literal, XElement element)
        {
            IXamlMember member = Member(o.GetType(), name);
            if (member != null && !member.IsReadOnly)
            {
                Type type = pi != null ? pi.PropertyType : member.Type.UnderlyingType;
                member.SetValue(o, literal ? XamlConvert.FromString((string)value, type, element) : BindingExpression.Coerce(value, type));
                return;
            }
            if (pi != null && pi.GetSetMethod() != null)
            {
                pi.SetValue(o, literal ? XamlConvert.FromString((string)value, pi.PropertyType, element) : BindingExpression.Coerce(value, pi.PropertyType));
                return;
            }
            var dp = o is DependencyObject ? DependencyProperty.Find(o.GetType(), name) : null;
            if (dp == null) throw new InvalidOperationException("Cannot set '" + name + "' on " + o.GetType());
            ((DependencyObject)o).SetValue(dp, literal ? XamlConvert.FromString((string)value, dp.PropertyType, element) : BindingExpression.Coerce(value, dp.PropertyType));
        }

        private void SetAttached(object o, Type owner, string name, string text, XElement element)
        {
            bool literal;
            object value = Value(text, element, out literal);
            IXamlMember member = value is Binding ? null : Member(owner, name);
            if (member != null)
            {
                member.SetValue(o, literal ? XamlConvert.FromString(text, member.Type.UnderlyingType, element) : value);
                return;
            }
            var dp = DependencyProperty.Find(owner, name);
            if (dp != null)
            {
                if (value is Binding) AddBinding(o, dp, null, (Binding)value);
                else ((DependencyObject)o).SetValue(dp, literal ? XamlConvert.FromString(text, dp.PropertyType, element) : value);
                return;
            }
            MethodInfo setter = owner.GetMethod("Set" + name, BindingFlags.Public | BindingFlags.Static);
            if (setter == null) throw new InvalidOperationException("No attached property " + owner.Name + "." + name);
            setter.Invoke(null, new[] { o, literal ? XamlConvert.FromString(text, setter.GetParameters()[1].ParameterType, element) : value });
        }

        private void SetSetter(Setter setter, string name, string text, XElement element)
        {
            if (name == "Property")
            {
                Type owner = null;
                for (int i = parents.Count - 1; owner == null && i >= 0; i--) owner = parents[i] is Style ? ((Style)parents[i]).TargetType : null;
                int dot = text.IndexOf('.');
                if (dot > 0)
                {
                    owner = ResolveTypeName(text.Substring(0, dot), element);
                    text = text.Substring(dot + 1);
                }
                setter.Property = DependencyProperty.Find(owner, text);
                if (setter.Property == null) throw new InvalidOperationException("No property '" + text + "' on " + owner);
            }
            else if (name == "Value")
            {
                bool literal;
                object value = Value(text, element, out literal);
                setter.Value = literal ? XamlConvert.FromString(text, setter.Property.PropertyType, element) : value;
            }
            else throw new InvalidOperationException("Unknown Setter member " + name);
        }

        private void WireEvent(object o, EventInfo ev, string methodName)
        {
            object target = FileRoot;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == 2);
                if (method != null)
                {
                    ev.AddEventHandler(o, Delegate.CreateDelegate(ev.EventHandlerType, target, method));
                    return;
                }
            }
            throw new InvalidOperationException("No method '" + methodName + "' on " + target.GetType() + " for event " + ev.Name);
        }

        private void SetPropertyElement(object o, XElement element)
        {
            string local = element.Name.LocalName;
            int dot = local.IndexOf('.');
            Type owner = ResolveType(element.Name.NamespaceName, local.Substring(0, dot));
            string name = local.Substring(dot + 1);
            if (!owner.IsInstanceOfType(o)) throw new InvalidOperationException("Attached property elements are not supported: " + local);
            PropertyInfo pi = FindProperty(o.GetType(), name);
            var dp = pi == null && o is DependencyObject ? DependencyProperty.Find(o.GetType(), name) : null;
            var children = element.Elements().ToList();
            if (children.Count == 0)
            {
                Assign(o, name, pi, element.Value, true, element);
                return;
            }
            Type propertyType = pi != null ? pi.PropertyType : dp.PropertyType;
            object current = pi != null ? pi.GetValue(o) : ((DependencyObject)o).GetValue(dp);
            XName first = children[0].Name;
            Type firstType = ResolveType(first.NamespaceName, first.LocalName);
            if (children.Count == 1 && propertyType.IsAssignableFrom(firstType) && !(current is ResourceDictionary && firstType != typeof(ResourceDictionary)))
            {
                Assign(o, name, pi, Create(children[0], null), false, element);
                return;
            }
            if (current == null)
            {
                current = Activator.CreateInstance(propertyType);
                Assign(o, name, pi, current, false, element);
            }
            foreach (var child in children) AddItem(current, Create(child, null), child);
        }

        private void AddContent(object o, object value, XElement element, bool literal)
        {
            if (o is ResourceDictionary)
            {
                AddResource((ResourceDictionary)o, value, element);
                return;
            }
            string name = ContentPropertyName(o.GetType());
            if (name == null)
            {
                AddItem(o, value, element);
                return;
            }
            PropertyInfo pi = FindProperty(o.GetType(), name);
            if (literal || (pi.GetSetMethod() != null && pi.PropertyType.IsInstanceOfType(value))) Assign(o, name, pi, value, literal, element);
            else AddItem(pi.GetValue(o), value, element);
        }

        private static void AddItem(object collection, object item, XElement element)
        {
            if (collection is ResourceDictionary)
            {
                AddResource((ResourceDictionary)collection, item, element);
                return;
            }
            if (collection is IList)
            {
                ((IList)collection).Add(item);
                return;
            }
            MethodInfo add = collection.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == "Add" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(item));
            if (add != null)
            {
                add.Invoke(collection, new[] { item });
                return;
            }
            var provider = Application.Current as IXamlMetadataProvider;
            IXamlType xamlType = provider != null ? provider.GetXamlType(collection.GetType()) : null;
            if (xamlType == null) throw new InvalidOperationException("Cannot add " + item + " to " + collection.GetType());
            xamlType.AddToVector(collection, item);
        }

        private static void AddResource(ResourceDictionary resources, object item, XElement element)
        {
            XAttribute key = element == null ? null : element.Attribute(XName.Get("Key", X)) ?? element.Attribute(XName.Get("Name", X));
            if (key != null) resources[key.Value] = item;
            else if (item is Style) resources[((Style)item).TargetType] = item;
            else throw new InvalidOperationException("Resource without x:Key: " + item);
        }

        private static string ContentPropertyName(Type type)
        {
            var attribute = type.GetCustomAttribute<ContentPropertyAttribute>(true);
            if (attribute != null) return attribute.Name;
            for (Type t = type; t != null; t = t.BaseType)
            {
                string name;
                if (t.Namespace != null && t.Namespace.StartsWith("Windows.UI.Xaml") && DefaultContent.TryGetValue(t.Name, out name)) return name;
            }
            return null;
        }

        // Attribute text: a literal (to be converted to the member's type) or a markup extension's result.
        private object Value(string text, XElement element, out bool literal)
        {
            literal = !text.StartsWith("{") || text.StartsWith("{}");
            if (literal) return text.StartsWith("{}") ? text.Substring(2) : text;
            return Markup(text, element);
        }

        private object Markup(string text, XElement element)
        {
            string inner = text.Trim();
            inner = inner.Substring(1, inner.Length - 2).Trim();
            int space = inner.IndexOfAny(new[] { ' ', '\t', '\r', '\n' });
            string name = space < 0 ? inner : inner.Substring(0, space);
            List<string> parts = Split(space < 0 ? "" : inner.Substring(space + 1));
            switch (name.Substring(name.IndexOf(':') + 1))
            {
                case "Null":
                    return null;
                case "StaticResource":
                    return FindResource(Unquote(parts[0]));
                case "TemplateBinding":
                    return new Binding { Path = new PropertyPath(parts[0]), RelativeSource = new RelativeSource { Mode = RelativeSourceMode.TemplatedParent } };
                case "RelativeSource":
                    return new RelativeSource { Mode = (RelativeSourceMode)Enum.Parse(typeof(RelativeSourceMode), parts[0]) };
                case "Binding":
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
                        object value = raw.StartsWith("{") ? Markup(raw, element) : raw;
                        switch (key)
                        {
                            case "Path": binding.Path = new PropertyPath(raw); break;
                            case "Mode": binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), raw); break;
                            case "Converter": binding.Converter = (IValueConverter)value; break;
                            case "ConverterParameter": binding.ConverterParameter = value; break;
                            case "ConverterLanguage": binding.ConverterLanguage = raw; break;
                            case "ElementName": binding.ElementName = raw; break;
                            case "RelativeSource": binding.RelativeSource = (RelativeSource)value; break;
                            case "Source": binding.Source = value; break;
                            default: throw new InvalidOperationException("Unsupported Binding member " + key);
                        }
                    }
                    return binding;
            }
            throw new InvalidOperationException("Unsupported markup extension " + text);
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
            if (Application.Current != null && TryResource(Application.Current, key, out value)) return value;
            ResourceDictionary generic = assembly != null ? Style.GenericResources(assembly) : null;
            if (generic != null && generic.TryGetValue(key, out value)) return value;
            throw new InvalidOperationException("Cannot find resource '" + key + "'");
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
            string ns = element == null ? Presentation
                : colon < 0 ? element.GetDefaultNamespace().NamespaceName : element.GetNamespaceOfPrefix(name.Substring(0, colon)).NamespaceName;
            return ResolveType(ns, name.Substring(colon + 1));
        }

        internal static Type ResolveType(string ns, string name)
        {
            string key = ns + "|" + name;
            Type type;
            lock (typeCache)
            {
                if (typeCache.TryGetValue(key, out type)) return type;
            }
            if (ns == Presentation)
            {
                Assembly stub = typeof(DependencyObject).Assembly;
                type = PresentationNamespaces.Select(n => stub.GetType(n + "." + name)).FirstOrDefault(t => t != null);
            }
            else if (ns == X) XTypes.TryGetValue(name, out type);
            else if (ns.StartsWith("using:"))
            {
                string fullName = ns.Substring("using:".Length) + "." + name;
                IXamlType xamlType = ProviderType(fullName);
                type = xamlType != null ? xamlType.UnderlyingType : FindType(fullName);
            }
            if (type == null) throw new InvalidOperationException("Unknown XAML type " + name + " in " + ns);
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
            if (provider == null || type.Namespace == null || type.Namespace.StartsWith("Windows.")) return null;
            try
            {
                IXamlType xamlType = provider.GetXamlType(type);
                return xamlType != null ? xamlType.GetMember(name) : null;
            }
            catch (NotImplementedException)
            {
                return null;
            }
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
