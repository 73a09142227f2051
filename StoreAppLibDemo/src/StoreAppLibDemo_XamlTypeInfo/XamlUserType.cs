using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Markup;

namespace StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo
{
    // A type of the app or of a library it names: its members by short name and how to create it.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal sealed class XamlUserType : XamlSystemBaseType
    {
        private XamlTypeInfoProvider provider;
        private Dictionary<string, string> memberNames = new Dictionary<string, string>();

        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type fullType, IXamlType baseType)
            : base(fullName, fullType)
        {
            this.provider = provider;
        }

        public override bool IsConstructible { get { return Activator != null; } }

        public StoreAppLib.MetaData.Activator Activator { get; set; }

        public StoreAppLib.MetaData.AddToCollection CollectionAdd { get; set; }

        public override IXamlMember GetMember(string name)
        {
            string longMemberName;
            if (memberNames.TryGetValue(name, out longMemberName))
            {
                return provider.GetMemberByLongName(longMemberName);
            }
            return null;
        }

        public override object ActivateInstance()
        {
            return Activator();
        }

        public void AddMemberName(string shortName)
        {
            memberNames.Add(shortName, FullName + "." + shortName);
        }
    }
}
