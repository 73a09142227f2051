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
    }

    public partial interface IXamlType
    {
        /// <summary>
        /// The Windows Runtime IXamlType also declares FullName, BaseType and more, which this stub
        /// omits.
        /// </summary>
        Type UnderlyingType { get; }
        bool IsConstructible { get; }
        IXamlMember GetMember(string name);
        object ActivateInstance();
    }

    public partial interface IXamlMember
    {
        IXamlType Type { get; }
        bool IsReadOnly { get; }
        object GetValue(object instance);
        void SetValue(object instance, object value);
    }

    public partial struct XmlnsDefinition
    {
    }
}
