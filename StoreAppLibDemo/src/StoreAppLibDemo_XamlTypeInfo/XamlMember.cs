using System;
using Windows.UI.Xaml.Markup;

namespace StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo
{
    // A member that the app's XAML sets, read and written through the provider's getter and setter.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal sealed class XamlMember : IXamlMember
    {
        private XamlTypeInfoProvider provider;
        private string name;
        private string typeName;
        private string targetTypeName;
        private bool isAttachable;
        private bool isDependencyProperty;
        private bool isReadOnly;

        public XamlMember(XamlTypeInfoProvider provider, string name, string typeName)
        {
            this.provider = provider;
            this.name = name;
            this.typeName = typeName;
        }

        public string Name { get { return name; } }

        public IXamlType Type { get { return provider.GetXamlTypeByName(typeName); } }

        public IXamlType TargetType { get { return provider.GetXamlTypeByName(targetTypeName); } }

        public bool IsAttachable { get { return isAttachable; } }

        public bool IsDependencyProperty { get { return isDependencyProperty; } }

        public bool IsReadOnly { get { return isReadOnly; } }

        public StoreAppLib.MetaData.Getter Getter { get; set; }

        public StoreAppLib.MetaData.Setter Setter { get; set; }

        public void SetTargetTypeName(string targetTypeName) { this.targetTypeName = targetTypeName; }

        public void SetIsAttachable() { isAttachable = true; }

        public void SetIsDependencyProperty() { isDependencyProperty = true; }

        public void SetIsReadOnly() { isReadOnly = true; }

        public object GetValue(object instance)
        {
            if (Getter != null)
                return Getter(instance);
            throw new InvalidOperationException("GetValue");
        }

        public void SetValue(object instance, object value)
        {
            if (Setter != null)
                Setter(instance, value);
            else
                throw new InvalidOperationException("SetValue");
        }
    }
}
