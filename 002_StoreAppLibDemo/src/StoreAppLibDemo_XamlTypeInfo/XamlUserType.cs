using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml.Markup;

namespace StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo
{
    // A type of the app or of a library it names: its members by short name, how to create it and
    // how to add to it when it is a collection.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal sealed class XamlUserType : XamlSystemBaseType
    {
        private XamlTypeInfoProvider provider;
        private IXamlType baseType;
        private Dictionary<string, string> memberNames;

        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type fullType, IXamlType baseType)
            : base(fullName, fullType)
        {
            this.provider = provider;
            this.baseType = baseType;
        }

        public override IXamlType BaseType { get { return baseType; } }

        public override bool IsArray { get { return false; } }

        public override bool IsCollection { get { return CollectionAdd != null; } }

        public override bool IsConstructible { get { return Activator != null; } }

        public override bool IsDictionary { get { return false; } }

        public override bool IsMarkupExtension { get { return false; } }

        public override bool IsBindable { get { return false; } }

        public override IXamlMember ContentProperty { get { return null; } }

        public override IXamlType ItemType { get { return null; } }

        public override IXamlType KeyType { get { return null; } }

        public StoreAppLib.MetaData.Activator Activator { get; set; }

        public StoreAppLib.MetaData.AddToCollection CollectionAdd { get; set; }

        public override IXamlMember GetMember(string name)
        {
            string longMemberName;
            if (memberNames != null && memberNames.TryGetValue(name, out longMemberName))
            {
                return provider.GetMemberByLongName(longMemberName);
            }
            return null;
        }

        public override object ActivateInstance()
        {
            return Activator();
        }

        public override void AddToMap(object instance, object key, object item)
        {
            throw new InvalidOperationException(FullName + " is not a dictionary");
        }

        public override void AddToVector(object instance, object item)
        {
            CollectionAdd(instance, item);
        }

        public override void RunInitializer()
        {
            RuntimeHelpers.RunClassConstructor(UnderlyingType.TypeHandle);
        }

        public override object CreateFromString(string input)
        {
            throw new ArgumentException(input, FullName);
        }

        public void AddMemberName(string shortName)
        {
            if (memberNames == null)
            {
                memberNames = new Dictionary<string, string>();
            }
            memberNames.Add(shortName, FullName + "." + shortName);
        }
    }
}
