using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Windows.UI.Xaml.Markup;
using StoreAppLib.MetaData;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.MetaData
{
    [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    public sealed class XamlMetadataProvider : IXamlMetadataProvider
    {
        public IXamlType GetXamlType(string fullName)
        {
            return XamlTypeInfoProvider.Instance.GetXamlTypeByName(fullName);
        }

        public IXamlType GetXamlType(Type type)
        {
            return XamlTypeInfoProvider.Instance.GetXamlTypeByType(type);
        }

        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new XmlnsDefinition[0];
        }
    }
}
