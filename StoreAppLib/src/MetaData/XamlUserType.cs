using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml.Markup;

namespace StoreAppLib.MetaData
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    public sealed class XamlUserType : XamlSystemBaseType
    {
        XamlTypeInfoProvider provider;        
        IXamlType baseType;
        bool isArray;
        bool isMarkupExtension;
        bool isBindable;
        string contentPropertyName;
        string itemTypeName;
        string keyTypeName;
        Dictionary<string, string> memberNames;
        Dictionary<string, object> enumValues;

        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type fullType, IXamlType baseType) :
            base(fullName, fullType)
        {
            this.provider = provider;
            this.baseType = baseType;
        }

        public override IXamlType BaseType
        {
            get { return baseType; }
        }

        public override bool IsArray
        {
            get { return isArray; }
        }

        public override bool IsCollection
        {
            get { return CollectionAdd != null; }
        }

        public override bool IsConstructible
        {
            get { return Activator != null; }
        }

        public override bool IsDictionary
        {
            get { return DictionaryAdd != null; }
        }

        public override bool IsMarkupExtension
        {
            get { return isMarkupExtension; }
        }

        public override bool IsBindable
        {
            get { return isBindable; }
        }

        public override IXamlMember ContentProperty
        {
            get
            {
                return provider.GetMemberByLongName(contentPropertyName);
            }
        }

        public override IXamlType ItemType
        {
            get
            {
                return provider.GetXamlTypeByName(itemTypeName);
            }
        }

        public override IXamlType KeyType
        {
            get
            {
                return provider.GetXamlTypeByName(keyTypeName);
            }
        }

        public Activator Activator { get; set; }

        public AddToCollection CollectionAdd { get; set; }

        public AddToDictionary DictionaryAdd { get; set; }        

        public override IXamlMember GetMember(string name)
        {
            if (memberNames == null)
            {
                return null;
            }
            string longMemberName;
            if (memberNames.TryGetValue(name, out longMemberName))
            {
                return provider.GetMemberByLongName(longMemberName);
            }
            else
            {
                return null;
            }
        }

        public override object ActivateInstance()
        {
            return Activator();
        }

        public override void AddToMap(object instance, object key, object item)
        {

            DictionaryAdd(instance, key, item);
            return;
        }

        public override void AddToVector(object instance, object item)
        {
            CollectionAdd(instance, item);
            return;
        }

        public override void RunInitializer()
        {
            RuntimeHelpers.RunClassConstructor(UnderlyingType.TypeHandle);
        }

        public override object CreateFromString(string input)
        {
            if (enumValues != null)
            {
                int returnValue = 0;
                string[] valueParts = input.Split(',');                
                foreach (string valuePart in valueParts)
                {
                    int partValue = 0;
                    try
                    {
                        object enumFieldValue;
                        if (enumValues.TryGetValue(valuePart.Trim(), out enumFieldValue))
                        {
                            partValue = Convert.ToInt32(enumFieldValue);
                        }
                        else
                        {
                            try
                            {
                                partValue = Convert.ToInt32(valuePart.Trim());
                            }
                            catch (FormatException)
                            {
                                // search all the values, this time in a case insensitive way
                                foreach (string name in enumValues.Keys)
                                {
                                    if (string.Compare(valuePart.Trim(), name, StringComparison.OrdinalIgnoreCase) == 0 &&
                                        enumValues.TryGetValue(name.Trim(), out enumFieldValue))
                                    {
                                        partValue = Convert.ToInt32(enumFieldValue);
                                        break;
                                    }
                                }
                            }
                        }
                        returnValue |= partValue;
                    }
                    catch (FormatException)
                    {
                        throw new ArgumentException(input, FullName);
                    }
                }
                return returnValue;
            }
            throw new ArgumentException(input, FullName);
        }

        public void SetContentPropertyName(string contentPropertyName)
        {
            this.contentPropertyName = contentPropertyName;
        }

        public void SetIsArray()
        {
            isArray = true;
        }

        public void SetIsMarkupExtension()
        {
            isMarkupExtension = true;
        }

        public void SetIsBindable()
        {
            isBindable = true;
        }

        public void SetItemTypeName(string itemTypeName)
        {
            this.itemTypeName = itemTypeName;
        }

        public void SetKeyTypeName(string keyTypeName)
        {
            this.keyTypeName = keyTypeName;
        }

        public void AddMemberName(string shortName)
        {
            if (memberNames == null)
            {
                memberNames = new Dictionary<string,string>();
            }
            memberNames.Add(shortName, FullName + "." + shortName);
        }

        public void AddEnumValue(string name, object value)
        {
            if (enumValues == null)
            {
                enumValues = new Dictionary<string, object>();
            }
            enumValues.Add(name, value);
        }
    }
}
