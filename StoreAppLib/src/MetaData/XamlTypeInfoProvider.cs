using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Windows.UI.Xaml.Markup;
using StoreAppLib.MetaData;
using StoreAppLib.Graph;
using StoreAppLib.Animations;

namespace StoreAppLib.MetaData
{
    [GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", "4.0.0.0")]
    [DebuggerNonUserCode]
    public sealed class XamlTypeInfoProvider
    {
        private static readonly XamlTypeInfoProvider SingletonInstance = new XamlTypeInfoProvider();

        private Dictionary<string, IXamlType> xamlTypes;
        private Dictionary<string, IXamlMember> xamlMembers;
        private Dictionary<Type, string> xamlTypeToStandardName;

        private XamlTypeInfoProvider()
        {
            xamlTypes = new Dictionary<string, IXamlType>();
            xamlMembers = new Dictionary<string, IXamlMember>();
            xamlTypeToStandardName = new Dictionary<Type, string>();
        }

        public static XamlTypeInfoProvider Instance { get { return SingletonInstance; } }

        public IXamlType GetXamlTypeByName(string fullName)
        {
            if (string.IsNullOrWhiteSpace(fullName))
                return null;

            IXamlType result;
            if (xamlTypes.TryGetValue(fullName, out result))
                return result;

            result = CreateXamlType(fullName);
            if (result != null)
                xamlTypes.Add(fullName, result);

            return result;
        }

        public IXamlType GetXamlTypeByType(Type type)
        {
            string standardName;
            IXamlType result = null;

            if (xamlTypeToStandardName.TryGetValue(type, out standardName))
            {
                result = GetXamlTypeByName(standardName);
            }
            else
            {
                result = GetXamlTypeByName(type.FullName);
            }
            return result;
        }

        public IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
                return null;

            IXamlMember result;
            if (xamlMembers.TryGetValue(longMemberName, out result))
                return result;

            result = CreateXamlMember(longMemberName);
            if (result != null)
                xamlMembers.Add(longMemberName, result);

            return result;
        }

        private void AddToMapOfTypeToStandardName(Type type, string standardName)
        {
            if (!xamlTypeToStandardName.ContainsKey(type))
                xamlTypeToStandardName.Add(type, standardName);
        }

        private IXamlType CreateXamlType(string typeName)
        {
            XamlSystemBaseType baseType = null;
            XamlUserType userType = null;

            switch (typeName)
            {
                case "Windows.UI.Xaml.Controls.ItemsControl":
                    baseType = new XamlSystemBaseType("Windows.UI.Xaml.Controls.ItemsControl", typeof(global::Windows.UI.Xaml.Controls.ItemsControl));
                    return baseType;
                case "Boolean":
                    baseType = new XamlSystemBaseType("Boolean", typeof(global::System.Boolean));
                    return baseType;
                case "Windows.UI.Xaml.Controls.UserControl":
                    baseType = new XamlSystemBaseType("Windows.UI.Xaml.Controls.UserControl", typeof(global::Windows.UI.Xaml.Controls.UserControl));
                    return baseType;
                case "Object":
                    baseType = new XamlSystemBaseType("Object", typeof(global::System.Object));
                    return baseType;
                case "String":
                    baseType = new XamlSystemBaseType("String", typeof(global::System.String));
                    return baseType;
                case "Windows.UI.Xaml.Media.Brush":
                    baseType = new XamlSystemBaseType("Windows.UI.Xaml.Media.Brush", typeof(global::Windows.UI.Xaml.Media.Brush));
                    return baseType;
                case "Double":
                    baseType = new XamlSystemBaseType("Double", typeof(global::System.Double));
                    return baseType;
                case "Windows.UI.Xaml.Shapes.Path":
                    baseType = new XamlSystemBaseType("Windows.UI.Xaml.Shapes.Path", typeof(global::Windows.UI.Xaml.Shapes.Path));
                    return baseType;
                case "Windows.UI.Xaml.DependencyObject":
                    baseType = new XamlSystemBaseType("Windows.UI.Xaml.DependencyObject", typeof(global::Windows.UI.Xaml.DependencyObject));
                    return baseType;
                case "StoreAppLib.Graph.PieItemsControl":
                    userType = new XamlUserType(this, "StoreAppLib.Graph.PieItemsControl", typeof(global::StoreAppLib.Graph.PieItemsControl), GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                    userType.Activator = Activate_0_PieItemsControl;
                    userType.AddMemberName("EnableTapEffect");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    return userType;
                case "StoreAppLib.Graph.Pie":
                    userType = new XamlUserType(this, "StoreAppLib.Graph.Pie", typeof(global::StoreAppLib.Graph.Pie), GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_1_Pie;
                    userType.AddMemberName("EnableTapEffect");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    userType.AddMemberName("ItemsSource");
                    AddToMapOfTypeToStandardName(typeof(global::System.Object), "Object");
                    userType.AddMemberName("SeriesColumnName");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("SeriesColorColumnName");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Stroke");
                    userType.AddMemberName("StrokeThickness");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("ChartItemCommand");
                    return userType;
                case "System.Windows.Input.ICommand":
                    userType = new XamlUserType(this, "System.Windows.Input.ICommand", typeof(global::System.Windows.Input.ICommand), null);
                    return userType;
                case "StoreAppLib.Graph.Arc":
                    userType = new XamlUserType(this, "StoreAppLib.Graph.Arc", typeof(global::StoreAppLib.Graph.Arc), GetXamlTypeByName("Windows.UI.Xaml.Shapes.Path"));
                    userType.Activator = Activate_3_Arc;
                    userType.AddMemberName("TapCommand");
                    userType.AddMemberName("StartAngle");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("EndAngle");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    return userType;
                case "StoreAppLib.Animations.TapEffect":
                    userType = new XamlUserType(this, "StoreAppLib.Animations.TapEffect", typeof(global::StoreAppLib.Animations.TapEffect), GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_4_TapEffect;
                    userType.AddMemberName("Enabled");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    return userType;
            }
            return null;
        }

        private IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlUserType userType;
            XamlMember xamlMember;

            switch (longMemberName)
            {
                case "StoreAppLib.Graph.PieItemsControl.EnableTapEffect":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.PieItemsControl");
                    xamlMember = new XamlMember(this, "EnableTapEffect", "Boolean");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_0_PieItemsControl_EnableTapEffect;
                    xamlMember.Setter = set_0_PieItemsControl_EnableTapEffect;
                    return xamlMember;
                case "StoreAppLib.Graph.Pie.EnableTapEffect":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "EnableTapEffect", "Boolean");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_1_Pie_EnableTapEffect;
                    xamlMember.Setter = set_1_Pie_EnableTapEffect;
                    return xamlMember;
                case "StoreAppLib.Graph.Pie.ItemsSource":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_2_Pie_ItemsSource;
                    xamlMember.Setter = set_2_Pie_ItemsSource;
                    return xamlMember;
                case "StoreAppLib.Graph.Pie.SeriesColumnName":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "SeriesColumnName", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_3_Pie_SeriesColumnName;
                    xamlMember.Setter = set_3_Pie_SeriesColumnName;
                    return xamlMember;
                case "StoreAppLib.Graph.Pie.SeriesColorColumnName":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "SeriesColorColumnName", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_4_Pie_SeriesColorColumnName;
                    xamlMember.Setter = set_4_Pie_SeriesColorColumnName;
                    return xamlMember;
                case "StoreAppLib.Graph.Pie.Stroke":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "Stroke", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_5_Pie_Stroke;
                    xamlMember.Setter = set_5_Pie_Stroke;
                    return xamlMember;
                case "StoreAppLib.Graph.Pie.StrokeThickness":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "StrokeThickness", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_6_Pie_StrokeThickness;
                    xamlMember.Setter = set_6_Pie_StrokeThickness;
                    return xamlMember;
                case "StoreAppLib.Graph.Pie.ChartItemCommand":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "ChartItemCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_7_Pie_ChartItemCommand;
                    xamlMember.Setter = set_7_Pie_ChartItemCommand;
                    return xamlMember;
                case "StoreAppLib.Graph.Arc.TapCommand":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Arc");
                    xamlMember = new XamlMember(this, "TapCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_8_Arc_TapCommand;
                    xamlMember.Setter = set_8_Arc_TapCommand;
                    return xamlMember;
                case "StoreAppLib.Graph.Arc.StartAngle":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Arc");
                    xamlMember = new XamlMember(this, "StartAngle", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_9_Arc_StartAngle;
                    xamlMember.Setter = set_9_Arc_StartAngle;
                    return xamlMember;
                case "StoreAppLib.Graph.Arc.EndAngle":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Arc");
                    xamlMember = new XamlMember(this, "EndAngle", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_10_Arc_EndAngle;
                    xamlMember.Setter = set_10_Arc_EndAngle;
                    return xamlMember;
                case "StoreAppLib.Animations.TapEffect.Enabled":
                    userType = (XamlUserType)GetXamlTypeByName("StoreAppLib.Animations.TapEffect");
                    xamlMember = new XamlMember(this, "Enabled", "Boolean");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();

                    xamlMember.Getter = get_11_TapEffect_Enabled;
                    xamlMember.Setter = set_11_TapEffect_Enabled;
                    return xamlMember;
            }
            return null;
        }

        private object Activate_0_PieItemsControl() { return new global::StoreAppLib.Graph.PieItemsControl(); }
        private object Activate_1_Pie() { return new global::StoreAppLib.Graph.Pie(); }
        private object Activate_3_Arc() { return new global::StoreAppLib.Graph.Arc(); }
        private object Activate_4_TapEffect() { return new global::StoreAppLib.Animations.TapEffect(); }
        private object get_0_PieItemsControl_EnableTapEffect(object instance)
        {
            var that = (global::StoreAppLib.Graph.PieItemsControl)instance;
            return that.EnableTapEffect;
        }
        private void set_0_PieItemsControl_EnableTapEffect(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.PieItemsControl)instance;
            that.EnableTapEffect = (global::System.Boolean)Value;
        }
        private object get_1_Pie_EnableTapEffect(object instance)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            return that.EnableTapEffect;
        }
        private void set_1_Pie_EnableTapEffect(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            that.EnableTapEffect = (global::System.Boolean)Value;
        }
        private object get_2_Pie_ItemsSource(object instance)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            return that.ItemsSource;
        }
        private void set_2_Pie_ItemsSource(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            that.ItemsSource = Value;
        }
        private object get_3_Pie_SeriesColumnName(object instance)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            return that.SeriesColumnName;
        }
        private void set_3_Pie_SeriesColumnName(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            that.SeriesColumnName = (global::System.String)Value;
        }
        private object get_4_Pie_SeriesColorColumnName(object instance)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            return that.SeriesColorColumnName;
        }
        private void set_4_Pie_SeriesColorColumnName(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            that.SeriesColorColumnName = (global::System.String)Value;
        }
        private object get_5_Pie_Stroke(object instance)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            return that.Stroke;
        }
        private void set_5_Pie_Stroke(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            that.Stroke = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_6_Pie_StrokeThickness(object instance)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            return that.StrokeThickness;
        }
        private void set_6_Pie_StrokeThickness(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            that.StrokeThickness = (global::System.Double)Value;
        }
        private object get_7_Pie_ChartItemCommand(object instance)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            return that.ChartItemCommand;
        }
        private void set_7_Pie_ChartItemCommand(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Pie)instance;
            that.ChartItemCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_8_Arc_TapCommand(object instance)
        {
            var that = (global::StoreAppLib.Graph.Arc)instance;
            return that.TapCommand;
        }
        private void set_8_Arc_TapCommand(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Arc)instance;
            that.TapCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_9_Arc_StartAngle(object instance)
        {
            var that = (global::StoreAppLib.Graph.Arc)instance;
            return that.StartAngle;
        }
        private void set_9_Arc_StartAngle(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Arc)instance;
            that.StartAngle = (global::System.Double)Value;
        }
        private object get_10_Arc_EndAngle(object instance)
        {
            var that = (global::StoreAppLib.Graph.Arc)instance;
            return that.EndAngle;
        }
        private void set_10_Arc_EndAngle(object instance, object Value)
        {
            var that = (global::StoreAppLib.Graph.Arc)instance;
            that.EndAngle = (global::System.Double)Value;
        }
        private object get_11_TapEffect_Enabled(object instance)
        {
            return global::StoreAppLib.Animations.TapEffect.GetEnabled((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_11_TapEffect_Enabled(object instance, object Value)
        {
            global::StoreAppLib.Animations.TapEffect.SetEnabled((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Boolean)Value);
        }
    }
}
