// Stand-in for the Windows Runtime's XAML styles, resources and templates (Style, Setter, ResourceDictionary, DataTemplate, ControlTemplate...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Xml.Linq;
using Windows.UI.Xaml.Data;

namespace Windows.UI.Xaml
{
    public partial class SetterBase : DependencyObject
    {
    }

    public sealed partial class Setter : SetterBase
    {
        public Setter()
        {
        }

        public Setter(DependencyProperty property, object value)
        {
            Property = property;
            Value = value;
        }

        public DependencyProperty Property { get; set; }
        public object Value { get; set; }
    }

    public sealed partial class SetterBaseCollection : Collection<SetterBase>
    {
    }

    public sealed partial class Style : DependencyObject
    {
        private static readonly Dictionary<Assembly, ResourceDictionary> generic = new Dictionary<Assembly, ResourceDictionary>();

        public Style()
        {
            Setters = new SetterBaseCollection();
        }

        public Style(Type targetType) : this()
        {
            TargetType = targetType;
        }

        public Type TargetType { get; set; }
        public Style BasedOn { get; set; }
        public SetterBaseCollection Setters { get; private set; }

        // Themes/Generic.xaml of the assembly, loaded once; null while it is being loaded or when there is none.
        internal static ResourceDictionary GenericResources(Assembly assembly)
        {
            ResourceDictionary resources;
            if (generic.TryGetValue(assembly, out resources)) return resources;
            generic[assembly] = null;
            using (var stream = assembly.GetManifestResourceStream("Themes/Generic.xaml"))
            {
                if (stream != null) resources = (ResourceDictionary)XamlLoader.LoadStream(stream, null, assembly);
            }
            generic[assembly] = resources;
            return resources;
        }

        internal static Style GetDefaultStyle(Type key)
        {
            var resources = GenericResources(key.Assembly);
            object style;
            if (resources != null && resources.TryGetValue(key, out style)) return style as Style;
            return null;
        }

        internal void Apply(FrameworkElement target)
        {
            var done = new HashSet<DependencyProperty>();
            for (var style = this; style != null; style = style.BasedOn)
            {
                foreach (var setterBase in style.Setters)
                {
                    var setter = setterBase as Setter;
                    if (setter == null || !done.Add(setter.Property)) continue;
                    if (target.ReadLocalValue(setter.Property) != DependencyProperty.UnsetValue) continue;
                    if (setter.Value is BindingBase) target.SetBinding(setter.Property, (BindingBase)setter.Value);
                    else target.SetValue(setter.Property, setter.Value);
                }
            }
        }
    }

    public partial class ResourceDictionary : DependencyObject, IDictionary<object, object>
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();

        public object this[object key]
        {
            get { return items[key]; }
            set { items[key] = value; }
        }

        public ICollection<object> Keys { get { return items.Keys; } }
        public ICollection<object> Values { get { return items.Values; } }
        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(object key, object value) { items.Add(key, value); }
        public void Add(KeyValuePair<object, object> item) { items.Add(item.Key, item.Value); }
        public bool ContainsKey(object key) { return items.ContainsKey(key); }
        public bool Contains(KeyValuePair<object, object> item) { return ((ICollection<KeyValuePair<object, object>>)items).Contains(item); }
        public bool Remove(object key) { return items.Remove(key); }
        public bool Remove(KeyValuePair<object, object> item) { return ((ICollection<KeyValuePair<object, object>>)items).Remove(item); }
        public bool TryGetValue(object key, out object value) { return items.TryGetValue(key, out value); }
        public void Clear() { items.Clear(); }
        public void CopyTo(KeyValuePair<object, object>[] array, int index) { ((ICollection<KeyValuePair<object, object>>)items).CopyTo(array, index); }
        public IEnumerator<KeyValuePair<object, object>> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    // A template keeps its XAML and the context it was read in, and builds a new tree on each LoadContent.
    public partial class FrameworkTemplate : DependencyObject
    {
        internal XElement Content;
        internal XamlLoader.Context Context;

        public DependencyObject LoadContent()
        {
            return LoadContent(null);
        }

        internal DependencyObject LoadContent(DependencyObject templatedParent)
        {
            if (Content == null) return null;
            return (DependencyObject)XamlLoader.LoadTemplate(this, templatedParent);
        }
    }

    public partial class DataTemplate : FrameworkTemplate
    {
    }

    public partial class ControlTemplate : FrameworkTemplate
    {
        public Type TargetType { get; set; }
    }
}

namespace Windows.UI.Xaml.Controls
{
    public sealed partial class ItemsPanelTemplate : FrameworkTemplate
    {
    }
}
