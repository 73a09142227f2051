// Stand-in for the Windows Runtime's XAML markup API (Windows.UI.Xaml.Markup): XamlReader and the XAML type-metadata interfaces.
using System;

namespace Windows.UI.Xaml.Markup
{
    public static partial class XamlReader
    {
        public static object Load(string xaml)
        {
            return XamlLoader.LoadString(xaml);
        }
    }

    public partial interface IXamlMetadataProvider
    {
        IXamlType GetXamlType(Type type);
        IXamlType GetXamlType(string fullName);
        XmlnsDefinition[] GetXmlnsDefinitions();
    }

    public partial interface IXamlType
    {
        string FullName { get; }
        Type UnderlyingType { get; }
        IXamlType BaseType { get; }
        IXamlMember ContentProperty { get; }
        bool IsArray { get; }
        bool IsCollection { get; }
        bool IsConstructible { get; }
        bool IsDictionary { get; }
        bool IsMarkupExtension { get; }
        bool IsBindable { get; }
        IXamlType ItemType { get; }
        IXamlType KeyType { get; }
        IXamlMember GetMember(string name);
        object ActivateInstance();
        void AddToMap(object instance, object key, object item);
        void AddToVector(object instance, object item);
        void RunInitializer();
        object CreateFromString(string input);
    }

    public partial interface IXamlMember
    {
        string Name { get; }
        IXamlType Type { get; }
        bool IsAttachable { get; }
        bool IsDependencyProperty { get; }
        bool IsReadOnly { get; }
        IXamlType TargetType { get; }
        object GetValue(object instance);
        void SetValue(object instance, object value);
    }

    public partial struct XmlnsDefinition
    {
        public string XmlNamespace;
        public string Namespace;
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed partial class ContentPropertyAttribute : Attribute
    {
        public string Name;
    }
}
