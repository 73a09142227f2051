using System;

namespace StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo
{
    // A system type the XAML loader knows by itself: the library's, under the name the generated provider uses.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class XamlSystemBaseType : StoreAppLib.MetaData.XamlSystemBaseType
    {
        public XamlSystemBaseType(string fullName, Type underlyingType)
            : base(fullName, underlyingType)
        {
        }
    }
}
