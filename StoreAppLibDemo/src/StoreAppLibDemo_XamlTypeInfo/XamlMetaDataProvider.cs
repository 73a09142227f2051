using System;
using Windows.UI.Xaml.Markup;

namespace StoreAppLibDemo
{
    // The App half that the XAML compiler writes beside StoreAppLibDemo_XamlTypeInfo.g.cs: the app
    // answers type lookups of the XAML loader through the generated provider.
    public sealed partial class App : IXamlMetadataProvider
    {
        private StoreAppLibDemo_XamlTypeInfo.XamlTypeInfoProvider _provider;

        public IXamlType GetXamlType(Type type)
        {
            if (_provider == null)
            {
                _provider = new StoreAppLibDemo_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }

        public IXamlType GetXamlType(string fullName)
        {
            if (_provider == null)
            {
                _provider = new StoreAppLibDemo_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }
    }
}
