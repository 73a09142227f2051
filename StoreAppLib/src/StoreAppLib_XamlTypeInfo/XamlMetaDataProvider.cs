using System;
using Windows.UI.Xaml.Markup;
using StoreAppLib.MetaData;

namespace StoreAppLib.StoreAppLib_XamlTypeInfo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    public sealed class XamlMetaDataProvider : IXamlMetadataProvider
    {
        XamlTypeInfoProvider _provider;

        /// <summary>
        /// Returns metadata about a type, by accepting a System.Type as a parameter.
        /// </summary>
        /// <param name="type">A System.Type instance that describes the type.</param>
        /// <returns>Returns an instance of IXamlType that describes the authored type.</returns>
        public IXamlType GetXamlType(Type type)
        {
            if (_provider == null)
            {
                _provider = XamlTypeInfoProvider.Instance;
            }
            return _provider.GetXamlTypeByType(type);
        }

        /// <summary>
        /// Returns metadata about a type, by accepting a string as a parameter.
        /// </summary>
        /// <param name="fullName">A string describing the type.</param>
        /// <returns>Returns an instance of IXamlType that describes the authored type.</returns>
        public IXamlType GetXamlType(string fullName)
        {
            if (_provider == null)
            {
                _provider = XamlTypeInfoProvider.Instance;
            }
            return _provider.GetXamlTypeByName(fullName);
        }

        /// <summary>
        /// Gets an array of xmlns definitions.
        /// </summary>
        /// <returns>Returns an array of xmlns definitions.</returns>
        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new XmlnsDefinition[0];
        }
    }
}
