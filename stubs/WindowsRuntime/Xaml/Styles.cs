// Stand-in for the Windows Runtime's XAML styles, resources and templates (Style, Setter, ResourceDictionary, DataTemplate, ControlTemplate...).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;

namespace Windows.UI.Xaml
{
    public sealed partial class Setter : DependencyObject
    {
        public DependencyProperty Property { get; set; }
        public object Value { get; set; }
    }

    public sealed partial class Style : DependencyObject
    {
        private static readonly Dictionary<Assembly, ResourceDictionary> generic = new Dictionary<Assembly, ResourceDictionary>();

        public Style()
        {
            Setters = new List<Setter>();
        }

        /// <summary>
        /// This Style has no BasedOn property, so one style cannot extend another, unlike the
        /// Windows Runtime Style.
        /// </summary>
        public Type TargetType { get; set; }
        public IList<Setter> Setters { get; private set; }

        // The style for the type from Themes/Generic.xaml of its assembly (loaded once).
        internal static Style GetDefaultStyle(Type key)
        {
            ResourceDictionary resources;
            if (!generic.TryGetValue(key.Assembly, out resources))
            {
                using (var stream = key.Assembly.GetManifestResourceStream("Themes/Generic.xaml"))
                    generic[key.Assembly] = resources = (ResourceDictionary)XamlLoader.LoadStream(stream, null);
            }
            return (Style)resources[key];
        }

        internal void Apply(FrameworkElement target)
        {
            foreach (var setter in Setters)
                if (!target.HasLocalValue(setter.Property)) target.SetValue(setter.Property, setter.Value);
        }
    }

    public partial class ResourceDictionary : DependencyObject
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();

        public object this[object key]
        {
            get { return items[key]; }
            set { items[key] = value; }
        }

        internal bool TryGetValue(object key, out object value) { return items.TryGetValue(key, out value); }
    }

    // A template keeps its XAML and the context it was read in, and builds a new tree on each LoadContent.
    public partial class FrameworkTemplate : DependencyObject
    {
        internal XElement Content;
        internal XamlLoader.Context Context;

        /// <summary>
        /// Internal here and takes a templated parent; in the Windows Runtime,
        /// DataTemplate.LoadContent is public and takes no argument.
        /// </summary>
        internal DependencyObject LoadContent(DependencyObject templatedParent = null)
        {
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
