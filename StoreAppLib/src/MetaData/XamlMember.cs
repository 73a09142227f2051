using System;
using System.Diagnostics;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Controls;

using StoreAppLib.Graph;
using StoreAppLib.Animations;

namespace StoreAppLib.MetaData
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed class XamlMember : IXamlMember
    {
        private XamlTypeInfoProvider provider;
        private string name;
        private bool isAttachable;
        private bool isDependencyProperty;
        private bool isReadOnly;
        private string typeName;
        private string targetTypeName;

        public XamlMember(XamlTypeInfoProvider provider, string name, string typeName)
        {
            this.name = name;
            this.typeName = typeName;
            this.provider = provider;
        }

        public string Name { get { return name; } }

        public IXamlType Type { get { return provider.GetXamlTypeByName(typeName); } }

        public bool IsAttachable { get { return isAttachable; } }

        public bool IsDependencyProperty { get { return isDependencyProperty; } }


        public Getter Getter { get; set; }

        public Setter Setter { get; set; }


        public IXamlType TargetType
        {
            get { return provider.GetXamlTypeByName(targetTypeName); }
        }

        public bool IsReadOnly { get { return isReadOnly; } }

        public void SetIsReadOnly() { isReadOnly = true; }

        public void SetTargetTypeName(string targetTypeName) { this.targetTypeName = targetTypeName; }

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

        public void SetIsDependencyProperty() { isDependencyProperty = true; }
        public void SetIsAttachable() { isAttachable = true; }
    }
}
