using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Windows.UI.Xaml.Markup;
using StoreAppLib.MetaData;

namespace StoreAppLib.MetaData
{
	[GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [DebuggerNonUserCode]
	public class XamlSystemBaseType : IXamlType
	{
		private string fullName;
		private Type underlyingType;
 
		public XamlSystemBaseType(string fullName, Type underlyingType)
		{
			this.fullName = fullName;
			this.underlyingType = underlyingType;
		}

		public string FullName { get { return fullName; } }

		public Type UnderlyingType { get { return underlyingType; } }

		public virtual IXamlType BaseType { get { throw new NotImplementedException(); } }

		public virtual IXamlMember ContentProperty { get { throw new NotImplementedException(); } }

		public virtual bool IsArray { get { throw new NotImplementedException(); } }

		public virtual bool IsCollection { get { throw new NotImplementedException(); } }

		public virtual bool IsConstructible { get { throw new NotImplementedException(); } }

		public virtual bool IsDictionary { get { throw new NotImplementedException(); } }

		public virtual bool IsMarkupExtension { get { throw new NotImplementedException(); } }

		public virtual bool IsBindable { get { throw new NotImplementedException(); } }

		public virtual IXamlType ItemType { get { throw new NotImplementedException(); } }

		public virtual IXamlType KeyType { get { throw new NotImplementedException(); } }

		public virtual IXamlMember GetMember(string name)
		{
			throw new NotImplementedException();
		}

		public virtual object ActivateInstance()
		{
			throw new NotImplementedException();
		}

		public virtual void AddToMap(object instance, object key, object item)
		{
			throw new NotImplementedException();
		}

		public virtual void AddToVector(object instance, object item)
		{
			throw new NotImplementedException();
		}

		public virtual void RunInitializer()
		{
			throw new NotImplementedException();
		}

		public virtual object CreateFromString(string input)
		{
			throw new NotImplementedException();
		}
	}
}
