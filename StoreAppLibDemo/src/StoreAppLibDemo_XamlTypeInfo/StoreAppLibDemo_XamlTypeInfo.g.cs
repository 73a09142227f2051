#pragma warning disable 1591

namespace StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo
{
    using System;
    using System.Collections.Generic;

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]

    internal class XamlTypeInfoProvider
    {
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            string typeName;
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            if (_xamlTypeToStandardName.TryGetValue(type, out typeName))
            {
                xamlType = GetXamlTypeByName(typeName);
            }
            else
            {
                xamlType = GetXamlTypeByName(type.FullName);
            }
            if(xamlType==null)
            {
               xamlType = CheckOtherMetadataProvidersForType(type);
            }
            return xamlType;
        }
    
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;
    
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypes.TryGetValue(typeName, out xamlType))
                return xamlType;
    
            xamlType = CreateXamlType(typeName);
            if(xamlType==null)
            {
               xamlType = CheckOtherMetadataProvidersForName(typeName);
            }
            if(xamlType != null)
            {
                _xamlTypes.Add(typeName, xamlType);
            }
    
            return xamlType;
        }
    
    
        
        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
                return null;
    
            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
                return xamlMember;
    
            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
    
            return xamlMember;
        }
    
        
        private void AddToMapOfTypeToStandardName(System.Type t, string str)
        {
          if(!_xamlTypeToStandardName.ContainsKey(t))
          {
            _xamlTypeToStandardName.Add(t, str);
          }
        }
        
        private object Activate_0_DateTimeConverter() { return new global::StoreAppLib.Converters.DateTimeConverter(); }
        private object Activate_1_SolidColorBrushConverter() { return new global::StoreAppLib.Converters.SolidColorBrushConverter(); }
        private object Activate_2_ConcatenationConverter() { return new global::StoreAppLib.Converters.ConcatenationConverter(); }
        private object Activate_3_ConcatenationParameter() { return new global::StoreAppLib.Converters.ConcatenationParameter(); }
        private object Activate_4_CountConverter() { return new global::StoreAppLib.Converters.CountConverter(); }
        private object Activate_5_CountParameter() { return new global::StoreAppLib.Converters.CountParameter(); }
        private object Activate_6_LayoutAwarePage() { return new global::StoreAppLibDemo.Common.LayoutAwarePage(); }
        private object Activate_7_TapEffect() { return new global::StoreAppLib.Animations.TapEffect(); }
        private object Activate_8_TapEffectPage() { return new global::StoreAppLibDemo.Examples.Animations.TapEffectPage(); }
        private object Activate_9_AppBarButton() { return new global::StoreAppLib.Controls.AppBarButton(); }
        private object Activate_10_Menu() { return new global::StoreAppLib.Controls.Menu(); }
        private object Activate_12_List() { return new global::System.Collections.Generic.List<global::StoreAppLib.Controls.IMenuItem>(); }
        private void VectorAdd_12_List(object instance, object item)
        {
        global::System.Collections.Generic.ICollection<global::StoreAppLib.Controls.IMenuItem> collection = (global::System.Collections.Generic.ICollection<global::StoreAppLib.Controls.IMenuItem>)instance;
        global::StoreAppLib.Controls.IMenuItem arg = (global::StoreAppLib.Controls.IMenuItem)item;
        collection.Add(arg);
        }

        private object Activate_14_MenuItem() { return new global::StoreAppLib.Controls.MenuItem(); }
        private object Activate_15_MenuSeparator() { return new global::StoreAppLib.Controls.MenuSeparator(); }
        private object Activate_16_AppBarButtonPage() { return new global::StoreAppLibDemo.Examples.Controls.AppBarButtonPage(); }
        private object Activate_17_DatePicker() { return new global::StoreAppLib.Controls.DatePicker(); }
        private object Activate_20_DatePickerPage() { return new global::StoreAppLibDemo.Examples.Controls.DatePickerPage(); }
        private object Activate_21_PageHeaderTextBlock() { return new global::StoreAppLib.Controls.PageHeaderTextBlock(); }
        private object Activate_22_PageHeaderPage() { return new global::StoreAppLibDemo.Examples.Controls.PageHeaderPage(); }
        private object Activate_23_TimePicker() { return new global::StoreAppLib.Controls.TimePicker(); }
        private object Activate_24_TimePickerPage() { return new global::StoreAppLibDemo.Examples.Controls.TimePickerPage(); }
        private object Activate_25_ConcatenationConverterPageView() { return new global::StoreAppLibDemo.ViewModel.ConcatenationConverterPageView(); }
        private object Activate_27_Company() { return new global::StoreAppLibDemo.Model.Company(); }
        private object Activate_28_ConcatenationConverterPage() { return new global::StoreAppLibDemo.Examples.Converter.ConcatenationConverterPage(); }
        private object Activate_29_CountConverterPage() { return new global::StoreAppLibDemo.Examples.Converter.CountConverterPage(); }
        private object Activate_30_DateTimeConvertPage() { return new global::StoreAppLibDemo.Examples.Converter.DateTimeConvertPage(); }
        private object Activate_31_SolidColorBrushConverterPage() { return new global::StoreAppLibDemo.Examples.Converter.SolidColorBrushConverterPage(); }
        private object Activate_32_Arc() { return new global::StoreAppLib.Graph.Arc(); }
        private object Activate_33_ArcPage() { return new global::StoreAppLibDemo.Examples.Graph.ArcPage(); }
        private object Activate_34_PieChartPageView() { return new global::StoreAppLibDemo.ViewModel.PieChartPageView(); }
        private object Activate_35_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.MonthValue>(); }
        private void VectorAdd_35_ObservableCollection(object instance, object item)
        {
        global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.MonthValue> collection = (global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.MonthValue>)instance;
        global::StoreAppLibDemo.Model.MonthValue arg = (global::StoreAppLibDemo.Model.MonthValue)item;
        collection.Add(arg);
        }

        private object Activate_36_Collection() { return new global::System.Collections.ObjectModel.Collection<global::StoreAppLibDemo.Model.MonthValue>(); }
        private void VectorAdd_36_Collection(object instance, object item)
        {
        global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.MonthValue> collection = (global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.MonthValue>)instance;
        global::StoreAppLibDemo.Model.MonthValue arg = (global::StoreAppLibDemo.Model.MonthValue)item;
        collection.Add(arg);
        }

        private object Activate_37_MonthValue() { return new global::StoreAppLibDemo.Model.MonthValue(); }
        private object Activate_38_Pie() { return new global::StoreAppLib.Graph.Pie(); }
        private object Activate_39_PieChartPage() { return new global::StoreAppLibDemo.Examples.Graph.PieChartPage(); }
        private object Activate_40_AboutSettingControl() { return new global::StoreAppLibDemo.Examples.Settings.AboutSettingControl(); }
        private object Activate_41_CharmSettingsPage() { return new global::StoreAppLibDemo.Examples.Settings.CharmSettingsPage(); }
        private object Activate_42_MainPageView() { return new global::StoreAppLibDemo.ViewModel.MainPageView(); }
        private object Activate_43_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.Library>(); }
        private void VectorAdd_43_ObservableCollection(object instance, object item)
        {
        global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.Library> collection = (global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.Library>)instance;
        global::StoreAppLibDemo.Model.Library arg = (global::StoreAppLibDemo.Model.Library)item;
        collection.Add(arg);
        }

        private object Activate_44_Collection() { return new global::System.Collections.ObjectModel.Collection<global::StoreAppLibDemo.Model.Library>(); }
        private void VectorAdd_44_Collection(object instance, object item)
        {
        global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.Library> collection = (global::System.Collections.Generic.ICollection<global::StoreAppLibDemo.Model.Library>)instance;
        global::StoreAppLibDemo.Model.Library arg = (global::StoreAppLibDemo.Model.Library)item;
        collection.Add(arg);
        }

        private object Activate_45_Library() { return new global::StoreAppLibDemo.Model.Library(); }
        private object Activate_48_MainPage() { return new global::StoreAppLibDemo.MainPage(); }
        
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType userType;
            switch (typeName)
            {
            
                case "Object" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Object", typeof(global::System.Object));
                    break;
            
                case "Boolean" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Boolean", typeof(global::System.Boolean));
                    break;
            
                case "String" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("String", typeof(global::System.String));
                    break;
            
                case "Windows.UI.Xaml.Controls.Page" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Controls.Page", typeof(global::Windows.UI.Xaml.Controls.Page));
                    break;
            
                case "Windows.UI.Xaml.Controls.UserControl" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Controls.UserControl", typeof(global::Windows.UI.Xaml.Controls.UserControl));
                    break;
            
                case "Windows.UI.Xaml.DependencyObject" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.DependencyObject", typeof(global::Windows.UI.Xaml.DependencyObject));
                    break;
            
                case "Windows.UI.Xaml.Controls.Button" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Controls.Button", typeof(global::Windows.UI.Xaml.Controls.Button));
                    break;
            
                case "Windows.UI.Xaml.Controls.ContentControl" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Controls.ContentControl", typeof(global::Windows.UI.Xaml.Controls.ContentControl));
                    break;
            
                case "Windows.UI.Xaml.Controls.Control" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Controls.Control", typeof(global::Windows.UI.Xaml.Controls.Control));
                    break;
            
                case "Windows.UI.Xaml.Media.SolidColorBrush" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Media.SolidColorBrush", typeof(global::Windows.UI.Xaml.Media.SolidColorBrush));
                    break;
            
                case "Double" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Double", typeof(global::System.Double));
                    break;
            
                case "Windows.UI.Xaml.Controls.TextBox" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Controls.TextBox", typeof(global::Windows.UI.Xaml.Controls.TextBox));
                    break;
            
                case "Windows.UI.Xaml.Media.Transform" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Media.Transform", typeof(global::Windows.UI.Xaml.Media.Transform));
                    break;
            
                case "Windows.UI.Xaml.LineStackingStrategy" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.LineStackingStrategy", typeof(global::Windows.UI.Xaml.LineStackingStrategy));
                    break;
            
                case "Windows.UI.Xaml.Media.Brush" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Media.Brush", typeof(global::Windows.UI.Xaml.Media.Brush));
                    break;
            
                case "Windows.UI.Xaml.Shapes.Path" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Windows.UI.Xaml.Shapes.Path", typeof(global::Windows.UI.Xaml.Shapes.Path));
                    break;
            
                case "Int32" :
                    xamlType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlSystemBaseType("Int32", typeof(global::System.Int32));
                    break;
            
                case "StoreAppLib.Converters.DateTimeConverter" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Converters.DateTimeConverter", typeof(global::StoreAppLib.Converters.DateTimeConverter), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_0_DateTimeConverter;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Converters.SolidColorBrushConverter" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Converters.SolidColorBrushConverter", typeof(global::StoreAppLib.Converters.SolidColorBrushConverter), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_1_SolidColorBrushConverter;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Converters.ConcatenationConverter" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Converters.ConcatenationConverter", typeof(global::StoreAppLib.Converters.ConcatenationConverter), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_2_ConcatenationConverter;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Converters.ConcatenationParameter" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Converters.ConcatenationParameter", typeof(global::StoreAppLib.Converters.ConcatenationParameter), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_3_ConcatenationParameter;
                    userType.AddMemberName("Distinct");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    userType.AddMemberName("Separator");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Property");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Converters.CountConverter" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Converters.CountConverter", typeof(global::StoreAppLib.Converters.CountConverter), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_4_CountConverter;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Converters.CountParameter" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Converters.CountParameter", typeof(global::StoreAppLib.Converters.CountParameter), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_5_CountParameter;
                    userType.AddMemberName("Distinct");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    userType.AddMemberName("Property");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Common.LayoutAwarePage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Common.LayoutAwarePage", typeof(global::StoreAppLibDemo.Common.LayoutAwarePage), GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                    userType.Activator = Activate_6_LayoutAwarePage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Animations.TapEffect" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Animations.TapEffect", typeof(global::StoreAppLib.Animations.TapEffect), GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                    userType.Activator = Activate_7_TapEffect;
                    userType.AddMemberName("Enabled");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Animations.TapEffectPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Animations.TapEffectPage", typeof(global::StoreAppLibDemo.Examples.Animations.TapEffectPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_8_TapEffectPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.AppBarButton" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.AppBarButton", typeof(global::StoreAppLib.Controls.AppBarButton), GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                    userType.Activator = Activate_9_AppBarButton;
                    userType.AddMemberName("Caption");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Menu");
                    userType.AddMemberName("MenuCommand");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.Menu" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.Menu", typeof(global::StoreAppLib.Controls.Menu), GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_10_Menu;
                    userType.AddMemberName("Items");
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.Generic.List<global::StoreAppLib.Controls.IMenuItem>), "System.Collections.Generic.List<StoreAppLib.Controls.IMenuItem>");
                    userType.AddMemberName("PointerOverBackground");
                    userType.AddMemberName("PressedBackground");
                    userType.AddMemberName("SeparatorColor");
                    userType.AddMemberName("SeparatorThickness");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    
                    xamlType = userType;
                    break;
            
                case "System.Windows.Input.ICommand" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Windows.Input.ICommand", typeof(global::System.Windows.Input.ICommand), null);
                    
                    xamlType = userType;
                    break;
            
                case "System.Collections.Generic.List<StoreAppLib.Controls.IMenuItem>" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Collections.Generic.List<StoreAppLib.Controls.IMenuItem>", typeof(global::System.Collections.Generic.List<global::StoreAppLib.Controls.IMenuItem>), GetXamlTypeByName("Object"));
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.Generic.List<global::StoreAppLib.Controls.IMenuItem>), "System.Collections.Generic.List<StoreAppLib.Controls.IMenuItem>");
                    userType.Activator = Activate_12_List;
                    userType.CollectionAdd = VectorAdd_12_List;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.IMenuItem" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.IMenuItem", typeof(global::StoreAppLib.Controls.IMenuItem), null);
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.MenuItem" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.MenuItem", typeof(global::StoreAppLib.Controls.MenuItem), GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                    userType.Activator = Activate_14_MenuItem;
                    userType.AddMemberName("Label");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("XMALMenuItem");
                    userType.AddMemberName("Id");
                    AddToMapOfTypeToStandardName(typeof(global::System.Object), "Object");
                    userType.AddMemberName("SeparatorThickness");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("SeparatorColor");
                    userType.AddMemberName("PointerOverBackground");
                    userType.AddMemberName("PressedBackground");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.MenuSeparator" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.MenuSeparator", typeof(global::StoreAppLib.Controls.MenuSeparator), GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                    userType.Activator = Activate_15_MenuSeparator;
                    userType.AddMemberName("SeparatorThickness");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("SeparatorColor");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Controls.AppBarButtonPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Controls.AppBarButtonPage", typeof(global::StoreAppLibDemo.Examples.Controls.AppBarButtonPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_16_AppBarButtonPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.DatePicker" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.DatePicker", typeof(global::StoreAppLib.Controls.DatePicker), GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                    userType.Activator = Activate_17_DatePicker;
                    userType.AddMemberName("Date");
                    userType.AddMemberName("Format");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("DateForeground");
                    userType.AddMemberName("DateOtherMonthForeground");
                    userType.AddMemberName("DateTodayForeground");
                    userType.AddMemberName("DateBackground");
                    userType.AddMemberName("SelectedDateBackground");
                    userType.AddMemberName("HeaderForeground");
                    userType.AddMemberName("MonthHeaderForeground");
                    userType.AddMemberName("MonthHeaderBackground");
                    
                    xamlType = userType;
                    break;
            
                case "System.DateTime" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.DateTime", typeof(global::System.DateTime), GetXamlTypeByName("System.ValueType"));
                    
                    xamlType = userType;
                    break;
            
                case "System.ValueType" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.ValueType", typeof(global::System.ValueType), GetXamlTypeByName("Object"));
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Controls.DatePickerPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Controls.DatePickerPage", typeof(global::StoreAppLibDemo.Examples.Controls.DatePickerPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_20_DatePickerPage;
                    userType.AddMemberName("Today");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.PageHeaderTextBlock", typeof(global::StoreAppLib.Controls.PageHeaderTextBlock), GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                    userType.Activator = Activate_21_PageHeaderTextBlock;
                    userType.AddMemberName("Text");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Arrow");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("ArrowRenderTransform");
                    userType.AddMemberName("ArrowSize");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("LineHeight");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("Menu");
                    userType.AddMemberName("LineStackingStrategy");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Controls.PageHeaderPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Controls.PageHeaderPage", typeof(global::StoreAppLibDemo.Examples.Controls.PageHeaderPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_22_PageHeaderPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Controls.TimePicker" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Controls.TimePicker", typeof(global::StoreAppLib.Controls.TimePicker), GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                    userType.Activator = Activate_23_TimePicker;
                    userType.AddMemberName("AutoSelect");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    userType.AddMemberName("Format");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Time");
                    userType.AddMemberName("ButtonForeground");
                    userType.AddMemberName("HeaderForeground");
                    userType.AddMemberName("SurfaceBackground");
                    userType.AddMemberName("TimeForeground");
                    userType.AddMemberName("InnerBorderBrush");
                    userType.AddMemberName("InnerBackground");
                    userType.AddMemberName("OuterBackground");
                    userType.AddMemberName("OuterBorderBrush");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Controls.TimePickerPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Controls.TimePickerPage", typeof(global::StoreAppLibDemo.Examples.Controls.TimePickerPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_24_TimePickerPage;
                    userType.AddMemberName("CurrentTime");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.ViewModel.ConcatenationConverterPageView" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.ViewModel.ConcatenationConverterPageView", typeof(global::StoreAppLibDemo.ViewModel.ConcatenationConverterPageView), GetXamlTypeByName("StoreAppLib.BindableBase"));
                    userType.Activator = Activate_25_ConcatenationConverterPageView;
                    userType.AddMemberName("Company");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.BindableBase" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.BindableBase", typeof(global::StoreAppLib.BindableBase), GetXamlTypeByName("Object"));
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Model.Company" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Model.Company", typeof(global::StoreAppLibDemo.Model.Company), GetXamlTypeByName("StoreAppLib.BindableBase"));
                    userType.Activator = Activate_27_Company;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Converter.ConcatenationConverterPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Converter.ConcatenationConverterPage", typeof(global::StoreAppLibDemo.Examples.Converter.ConcatenationConverterPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_28_ConcatenationConverterPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Converter.CountConverterPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Converter.CountConverterPage", typeof(global::StoreAppLibDemo.Examples.Converter.CountConverterPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_29_CountConverterPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Converter.DateTimeConvertPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Converter.DateTimeConvertPage", typeof(global::StoreAppLibDemo.Examples.Converter.DateTimeConvertPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_30_DateTimeConvertPage;
                    userType.AddMemberName("Today");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Converter.SolidColorBrushConverterPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Converter.SolidColorBrushConverterPage", typeof(global::StoreAppLibDemo.Examples.Converter.SolidColorBrushConverterPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_31_SolidColorBrushConverterPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Graph.Arc" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Graph.Arc", typeof(global::StoreAppLib.Graph.Arc), GetXamlTypeByName("Windows.UI.Xaml.Shapes.Path"));
                    userType.Activator = Activate_32_Arc;
                    userType.AddMemberName("EndAngle");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("StartAngle");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("TapCommand");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Graph.ArcPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Graph.ArcPage", typeof(global::StoreAppLibDemo.Examples.Graph.ArcPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_33_ArcPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.ViewModel.PieChartPageView" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.ViewModel.PieChartPageView", typeof(global::StoreAppLibDemo.ViewModel.PieChartPageView), GetXamlTypeByName("StoreAppLib.BindableBase"));
                    userType.Activator = Activate_34_PieChartPageView;
                    userType.AddMemberName("Data");
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.MonthValue>), "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.MonthValue>");
                    
                    xamlType = userType;
                    break;
            
                case "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.MonthValue>" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.MonthValue>", typeof(global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.MonthValue>), GetXamlTypeByName("System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.MonthValue>"));
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.MonthValue>), "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.MonthValue>");
                    userType.Activator = Activate_35_ObservableCollection;
                    userType.CollectionAdd = VectorAdd_35_ObservableCollection;
                    
                    xamlType = userType;
                    break;
            
                case "System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.MonthValue>" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.MonthValue>", typeof(global::System.Collections.ObjectModel.Collection<global::StoreAppLibDemo.Model.MonthValue>), GetXamlTypeByName("Object"));
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.ObjectModel.Collection<global::StoreAppLibDemo.Model.MonthValue>), "System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.MonthValue>");
                    userType.Activator = Activate_36_Collection;
                    userType.CollectionAdd = VectorAdd_36_Collection;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Model.MonthValue" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Model.MonthValue", typeof(global::StoreAppLibDemo.Model.MonthValue), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_37_MonthValue;
                    userType.AddMemberName("Month");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Value");
                    AddToMapOfTypeToStandardName(typeof(global::System.Int32), "Int32");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLib.Graph.Pie" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLib.Graph.Pie", typeof(global::StoreAppLib.Graph.Pie), GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_38_Pie;
                    userType.AddMemberName("ItemsSource");
                    AddToMapOfTypeToStandardName(typeof(global::System.Object), "Object");
                    userType.AddMemberName("SeriesColumnName");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("SeriesColorColumnName");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Stroke");
                    userType.AddMemberName("StrokeThickness");
                    AddToMapOfTypeToStandardName(typeof(global::System.Double), "Double");
                    userType.AddMemberName("EnableTapEffect");
                    AddToMapOfTypeToStandardName(typeof(global::System.Boolean), "Boolean");
                    userType.AddMemberName("ChartItemCommand");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Graph.PieChartPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Graph.PieChartPage", typeof(global::StoreAppLibDemo.Examples.Graph.PieChartPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_39_PieChartPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Settings.AboutSettingControl" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Settings.AboutSettingControl", typeof(global::StoreAppLibDemo.Examples.Settings.AboutSettingControl), GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                    userType.Activator = Activate_40_AboutSettingControl;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Examples.Settings.CharmSettingsPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Examples.Settings.CharmSettingsPage", typeof(global::StoreAppLibDemo.Examples.Settings.CharmSettingsPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_41_CharmSettingsPage;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.ViewModel.MainPageView" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.ViewModel.MainPageView", typeof(global::StoreAppLibDemo.ViewModel.MainPageView), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_42_MainPageView;
                    userType.AddMemberName("Libraries");
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.Library>), "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.Library>");
                    userType.AddMemberName("LibraryGroup");
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.String, global::StoreAppLibDemo.Model.Library>>), "System.Collections.Generic.IEnumerable<System.Linq.IGrouping<String, StoreAppLibDemo.Model.Library>>");
                    
                    xamlType = userType;
                    break;
            
                case "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.Library>" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.Library>", typeof(global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.Library>), GetXamlTypeByName("System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.Library>"));
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.Library>), "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.Library>");
                    userType.Activator = Activate_43_ObservableCollection;
                    userType.CollectionAdd = VectorAdd_43_ObservableCollection;
                    
                    xamlType = userType;
                    break;
            
                case "System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.Library>" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.Library>", typeof(global::System.Collections.ObjectModel.Collection<global::StoreAppLibDemo.Model.Library>), GetXamlTypeByName("Object"));
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.ObjectModel.Collection<global::StoreAppLibDemo.Model.Library>), "System.Collections.ObjectModel.Collection<StoreAppLibDemo.Model.Library>");
                    userType.Activator = Activate_44_Collection;
                    userType.CollectionAdd = VectorAdd_44_Collection;
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.Model.Library" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.Model.Library", typeof(global::StoreAppLibDemo.Model.Library), GetXamlTypeByName("Object"));
                    userType.Activator = Activate_45_Library;
                    userType.AddMemberName("Name");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Group");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("Image");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    userType.AddMemberName("View");
                    userType.AddMemberName("Description");
                    AddToMapOfTypeToStandardName(typeof(global::System.String), "String");
                    
                    xamlType = userType;
                    break;
            
                case "System.Type" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Type", typeof(global::System.Type), GetXamlTypeByName("Object"));
                    
                    xamlType = userType;
                    break;
            
                case "System.Collections.Generic.IEnumerable<System.Linq.IGrouping<String, StoreAppLibDemo.Model.Library>>" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "System.Collections.Generic.IEnumerable<System.Linq.IGrouping<String, StoreAppLibDemo.Model.Library>>", typeof(global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.String, global::StoreAppLibDemo.Model.Library>>), null);
                    AddToMapOfTypeToStandardName(typeof(global::System.Collections.Generic.IEnumerable<global::System.Linq.IGrouping<global::System.String, global::StoreAppLibDemo.Model.Library>>), "System.Collections.Generic.IEnumerable<System.Linq.IGrouping<String, StoreAppLibDemo.Model.Library>>");
                    
                    xamlType = userType;
                    break;
            
                case "StoreAppLibDemo.MainPage" :
                    userType = new global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType(this, "StoreAppLibDemo.MainPage", typeof(global::StoreAppLibDemo.MainPage), GetXamlTypeByName("StoreAppLibDemo.Common.LayoutAwarePage"));
                    userType.Activator = Activate_48_MainPage;
                    
                    xamlType = userType;
                    break;
            }
            return xamlType;
        }
        
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if( _otherProviders == null )
                {
                    _otherProviders = new List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Windows.UI.Xaml.Markup.IXamlMetadataProvider otherProvider;
                    otherProvider = new global::StoreAppLib.MetaData.XamlMetadataProvider();
                    _otherProviders.Add(otherProvider);
                    otherProvider = new global::StoreAppLib.StoreAppLib_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(otherProvider);
                }
                return _otherProviders;
            }
        }
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in OtherProviders )
            {
                xamlType = p.GetXamlType(typeName);
                if( xamlType != null )
                {
                    return xamlType;
                }
            }
            return null;
        }
        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p in OtherProviders )
            {
                xamlType = p.GetXamlType(type);
                if( xamlType != null )
                {
                    return xamlType;
                }
            }
            return null;
        }
        
        private object get_0_ConcatenationParameter_Distinct(object instance)
        {
            global::StoreAppLib.Converters.ConcatenationParameter that = (global::StoreAppLib.Converters.ConcatenationParameter)instance;
            return that.Distinct;
        }
        private void set_0_ConcatenationParameter_Distinct(object instance, object Value)
        {
            global::StoreAppLib.Converters.ConcatenationParameter that = (global::StoreAppLib.Converters.ConcatenationParameter)instance;
            that.Distinct = (global::System.Boolean)Value;
        }
        private object get_1_ConcatenationParameter_Separator(object instance)
        {
            global::StoreAppLib.Converters.ConcatenationParameter that = (global::StoreAppLib.Converters.ConcatenationParameter)instance;
            return that.Separator;
        }
        private void set_1_ConcatenationParameter_Separator(object instance, object Value)
        {
            global::StoreAppLib.Converters.ConcatenationParameter that = (global::StoreAppLib.Converters.ConcatenationParameter)instance;
            that.Separator = (global::System.String)Value;
        }
        private object get_2_ConcatenationParameter_Property(object instance)
        {
            global::StoreAppLib.Converters.ConcatenationParameter that = (global::StoreAppLib.Converters.ConcatenationParameter)instance;
            return that.Property;
        }
        private void set_2_ConcatenationParameter_Property(object instance, object Value)
        {
            global::StoreAppLib.Converters.ConcatenationParameter that = (global::StoreAppLib.Converters.ConcatenationParameter)instance;
            that.Property = (global::System.String)Value;
        }
        private object get_3_CountParameter_Distinct(object instance)
        {
            global::StoreAppLib.Converters.CountParameter that = (global::StoreAppLib.Converters.CountParameter)instance;
            return that.Distinct;
        }
        private void set_3_CountParameter_Distinct(object instance, object Value)
        {
            global::StoreAppLib.Converters.CountParameter that = (global::StoreAppLib.Converters.CountParameter)instance;
            that.Distinct = (global::System.Boolean)Value;
        }
        private object get_4_CountParameter_Property(object instance)
        {
            global::StoreAppLib.Converters.CountParameter that = (global::StoreAppLib.Converters.CountParameter)instance;
            return that.Property;
        }
        private void set_4_CountParameter_Property(object instance, object Value)
        {
            global::StoreAppLib.Converters.CountParameter that = (global::StoreAppLib.Converters.CountParameter)instance;
            that.Property = (global::System.String)Value;
        }
        private object get_5_TapEffect_Enabled(object instance)
        {
            return global::StoreAppLib.Animations.TapEffect.GetEnabled((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_5_TapEffect_Enabled(object instance, object Value)
        {
            global::StoreAppLib.Animations.TapEffect.SetEnabled((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Boolean)Value);
        }
        private object get_6_AppBarButton_Caption(object instance)
        {
            global::StoreAppLib.Controls.AppBarButton that = (global::StoreAppLib.Controls.AppBarButton)instance;
            return that.Caption;
        }
        private void set_6_AppBarButton_Caption(object instance, object Value)
        {
            global::StoreAppLib.Controls.AppBarButton that = (global::StoreAppLib.Controls.AppBarButton)instance;
            that.Caption = (global::System.String)Value;
        }
        private object get_7_AppBarButton_Menu(object instance)
        {
            global::StoreAppLib.Controls.AppBarButton that = (global::StoreAppLib.Controls.AppBarButton)instance;
            return that.Menu;
        }
        private void set_7_AppBarButton_Menu(object instance, object Value)
        {
            global::StoreAppLib.Controls.AppBarButton that = (global::StoreAppLib.Controls.AppBarButton)instance;
            that.Menu = (global::StoreAppLib.Controls.Menu)Value;
        }
        private object get_8_AppBarButton_MenuCommand(object instance)
        {
            global::StoreAppLib.Controls.AppBarButton that = (global::StoreAppLib.Controls.AppBarButton)instance;
            return that.MenuCommand;
        }
        private void set_8_AppBarButton_MenuCommand(object instance, object Value)
        {
            global::StoreAppLib.Controls.AppBarButton that = (global::StoreAppLib.Controls.AppBarButton)instance;
            that.MenuCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_9_Menu_Items(object instance)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            return that.Items;
        }
        private void set_9_Menu_Items(object instance, object Value)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            that.Items = (global::System.Collections.Generic.List<global::StoreAppLib.Controls.IMenuItem>)Value;
        }
        private object get_10_Menu_PointerOverBackground(object instance)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            return that.PointerOverBackground;
        }
        private void set_10_Menu_PointerOverBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            that.PointerOverBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_11_Menu_PressedBackground(object instance)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            return that.PressedBackground;
        }
        private void set_11_Menu_PressedBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            that.PressedBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_12_Menu_SeparatorColor(object instance)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            return that.SeparatorColor;
        }
        private void set_12_Menu_SeparatorColor(object instance, object Value)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            that.SeparatorColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_13_Menu_SeparatorThickness(object instance)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            return that.SeparatorThickness;
        }
        private void set_13_Menu_SeparatorThickness(object instance, object Value)
        {
            global::StoreAppLib.Controls.Menu that = (global::StoreAppLib.Controls.Menu)instance;
            that.SeparatorThickness = (global::System.Double)Value;
        }
        private object get_14_MenuItem_Label(object instance)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            return that.Label;
        }
        private void set_14_MenuItem_Label(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            that.Label = (global::System.String)Value;
        }
        private object get_15_MenuItem_XMALMenuItem(object instance)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            return that.XMALMenuItem;
        }
        private void set_15_MenuItem_XMALMenuItem(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            that.XMALMenuItem = (global::StoreAppLib.Controls.IMenuItem)Value;
        }
        private object get_16_MenuItem_Id(object instance)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            return that.Id;
        }
        private void set_16_MenuItem_Id(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            that.Id = Value;
        }
        private object get_17_MenuItem_SeparatorThickness(object instance)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            return that.SeparatorThickness;
        }
        private void set_17_MenuItem_SeparatorThickness(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            that.SeparatorThickness = (global::System.Double)Value;
        }
        private object get_18_MenuItem_SeparatorColor(object instance)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            return that.SeparatorColor;
        }
        private void set_18_MenuItem_SeparatorColor(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            that.SeparatorColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_19_MenuItem_PointerOverBackground(object instance)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            return that.PointerOverBackground;
        }
        private void set_19_MenuItem_PointerOverBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            that.PointerOverBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_20_MenuItem_PressedBackground(object instance)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            return that.PressedBackground;
        }
        private void set_20_MenuItem_PressedBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuItem that = (global::StoreAppLib.Controls.MenuItem)instance;
            that.PressedBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_21_MenuSeparator_SeparatorThickness(object instance)
        {
            global::StoreAppLib.Controls.MenuSeparator that = (global::StoreAppLib.Controls.MenuSeparator)instance;
            return that.SeparatorThickness;
        }
        private void set_21_MenuSeparator_SeparatorThickness(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuSeparator that = (global::StoreAppLib.Controls.MenuSeparator)instance;
            that.SeparatorThickness = (global::System.Double)Value;
        }
        private object get_22_MenuSeparator_SeparatorColor(object instance)
        {
            global::StoreAppLib.Controls.MenuSeparator that = (global::StoreAppLib.Controls.MenuSeparator)instance;
            return that.SeparatorColor;
        }
        private void set_22_MenuSeparator_SeparatorColor(object instance, object Value)
        {
            global::StoreAppLib.Controls.MenuSeparator that = (global::StoreAppLib.Controls.MenuSeparator)instance;
            that.SeparatorColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_23_DatePicker_Date(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.Date;
        }
        private void set_23_DatePicker_Date(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.Date = (global::System.DateTime)Value;
        }
        private object get_24_DatePicker_Format(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.Format;
        }
        private void set_24_DatePicker_Format(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.Format = (global::System.String)Value;
        }
        private object get_25_DatePicker_DateForeground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.DateForeground;
        }
        private void set_25_DatePicker_DateForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.DateForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_26_DatePicker_DateOtherMonthForeground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.DateOtherMonthForeground;
        }
        private void set_26_DatePicker_DateOtherMonthForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.DateOtherMonthForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_27_DatePicker_DateTodayForeground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.DateTodayForeground;
        }
        private void set_27_DatePicker_DateTodayForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.DateTodayForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_28_DatePicker_DateBackground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.DateBackground;
        }
        private void set_28_DatePicker_DateBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.DateBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_29_DatePicker_SelectedDateBackground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.SelectedDateBackground;
        }
        private void set_29_DatePicker_SelectedDateBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.SelectedDateBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_30_DatePicker_HeaderForeground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.HeaderForeground;
        }
        private void set_30_DatePicker_HeaderForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.HeaderForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_31_DatePicker_MonthHeaderForeground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.MonthHeaderForeground;
        }
        private void set_31_DatePicker_MonthHeaderForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.MonthHeaderForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_32_DatePicker_MonthHeaderBackground(object instance)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            return that.MonthHeaderBackground;
        }
        private void set_32_DatePicker_MonthHeaderBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.DatePicker that = (global::StoreAppLib.Controls.DatePicker)instance;
            that.MonthHeaderBackground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_33_DatePickerPage_Today(object instance)
        {
            global::StoreAppLibDemo.Examples.Controls.DatePickerPage that = (global::StoreAppLibDemo.Examples.Controls.DatePickerPage)instance;
            return that.Today;
        }
        private void set_33_DatePickerPage_Today(object instance, object Value)
        {
            global::StoreAppLibDemo.Examples.Controls.DatePickerPage that = (global::StoreAppLibDemo.Examples.Controls.DatePickerPage)instance;
            that.Today = (global::System.DateTime)Value;
        }
        private object get_34_PageHeaderTextBlock_Text(object instance)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            return that.Text;
        }
        private void set_34_PageHeaderTextBlock_Text(object instance, object Value)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            that.Text = (global::System.String)Value;
        }
        private object get_35_PageHeaderTextBlock_Arrow(object instance)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            return that.Arrow;
        }
        private void set_35_PageHeaderTextBlock_Arrow(object instance, object Value)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            that.Arrow = (global::System.String)Value;
        }
        private object get_36_PageHeaderTextBlock_ArrowRenderTransform(object instance)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            return that.ArrowRenderTransform;
        }
        private void set_36_PageHeaderTextBlock_ArrowRenderTransform(object instance, object Value)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            that.ArrowRenderTransform = (global::Windows.UI.Xaml.Media.Transform)Value;
        }
        private object get_37_PageHeaderTextBlock_ArrowSize(object instance)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            return that.ArrowSize;
        }
        private void set_37_PageHeaderTextBlock_ArrowSize(object instance, object Value)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            that.ArrowSize = (global::System.Double)Value;
        }
        private object get_38_PageHeaderTextBlock_LineHeight(object instance)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            return that.LineHeight;
        }
        private void set_38_PageHeaderTextBlock_LineHeight(object instance, object Value)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            that.LineHeight = (global::System.Double)Value;
        }
        private object get_39_PageHeaderTextBlock_Menu(object instance)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            return that.Menu;
        }
        private void set_39_PageHeaderTextBlock_Menu(object instance, object Value)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            that.Menu = (global::StoreAppLib.Controls.Menu)Value;
        }
        private object get_40_PageHeaderTextBlock_LineStackingStrategy(object instance)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            return that.LineStackingStrategy;
        }
        private void set_40_PageHeaderTextBlock_LineStackingStrategy(object instance, object Value)
        {
            global::StoreAppLib.Controls.PageHeaderTextBlock that = (global::StoreAppLib.Controls.PageHeaderTextBlock)instance;
            that.LineStackingStrategy = (global::Windows.UI.Xaml.LineStackingStrategy)Value;
        }
        private object get_41_TimePicker_AutoSelect(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.AutoSelect;
        }
        private void set_41_TimePicker_AutoSelect(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.AutoSelect = (global::System.Boolean)Value;
        }
        private object get_42_TimePicker_Format(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.Format;
        }
        private void set_42_TimePicker_Format(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.Format = (global::System.String)Value;
        }
        private object get_43_TimePicker_Time(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.Time;
        }
        private void set_43_TimePicker_Time(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.Time = (global::System.DateTime)Value;
        }
        private object get_44_TimePicker_ButtonForeground(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.ButtonForeground;
        }
        private void set_44_TimePicker_ButtonForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.ButtonForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_45_TimePicker_HeaderForeground(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.HeaderForeground;
        }
        private void set_45_TimePicker_HeaderForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.HeaderForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_46_TimePicker_SurfaceBackground(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.SurfaceBackground;
        }
        private void set_46_TimePicker_SurfaceBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.SurfaceBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_47_TimePicker_TimeForeground(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.TimeForeground;
        }
        private void set_47_TimePicker_TimeForeground(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.TimeForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_48_TimePicker_InnerBorderBrush(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.InnerBorderBrush;
        }
        private void set_48_TimePicker_InnerBorderBrush(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.InnerBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_49_TimePicker_InnerBackground(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.InnerBackground;
        }
        private void set_49_TimePicker_InnerBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.InnerBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_50_TimePicker_OuterBackground(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.OuterBackground;
        }
        private void set_50_TimePicker_OuterBackground(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.OuterBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_51_TimePicker_OuterBorderBrush(object instance)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            return that.OuterBorderBrush;
        }
        private void set_51_TimePicker_OuterBorderBrush(object instance, object Value)
        {
            global::StoreAppLib.Controls.TimePicker that = (global::StoreAppLib.Controls.TimePicker)instance;
            that.OuterBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_52_TimePickerPage_CurrentTime(object instance)
        {
            global::StoreAppLibDemo.Examples.Controls.TimePickerPage that = (global::StoreAppLibDemo.Examples.Controls.TimePickerPage)instance;
            return that.CurrentTime;
        }
        private void set_52_TimePickerPage_CurrentTime(object instance, object Value)
        {
            global::StoreAppLibDemo.Examples.Controls.TimePickerPage that = (global::StoreAppLibDemo.Examples.Controls.TimePickerPage)instance;
            that.CurrentTime = (global::System.DateTime)Value;
        }
        private object get_53_ConcatenationConverterPageView_Company(object instance)
        {
            global::StoreAppLibDemo.ViewModel.ConcatenationConverterPageView that = (global::StoreAppLibDemo.ViewModel.ConcatenationConverterPageView)instance;
            return that.Company;
        }
        private void set_53_ConcatenationConverterPageView_Company(object instance, object Value)
        {
            global::StoreAppLibDemo.ViewModel.ConcatenationConverterPageView that = (global::StoreAppLibDemo.ViewModel.ConcatenationConverterPageView)instance;
            that.Company = (global::StoreAppLibDemo.Model.Company)Value;
        }
        private object get_54_DateTimeConvertPage_Today(object instance)
        {
            global::StoreAppLibDemo.Examples.Converter.DateTimeConvertPage that = (global::StoreAppLibDemo.Examples.Converter.DateTimeConvertPage)instance;
            return that.Today;
        }
        private void set_54_DateTimeConvertPage_Today(object instance, object Value)
        {
            global::StoreAppLibDemo.Examples.Converter.DateTimeConvertPage that = (global::StoreAppLibDemo.Examples.Converter.DateTimeConvertPage)instance;
            that.Today = (global::System.DateTime)Value;
        }
        private object get_55_Arc_EndAngle(object instance)
        {
            global::StoreAppLib.Graph.Arc that = (global::StoreAppLib.Graph.Arc)instance;
            return that.EndAngle;
        }
        private void set_55_Arc_EndAngle(object instance, object Value)
        {
            global::StoreAppLib.Graph.Arc that = (global::StoreAppLib.Graph.Arc)instance;
            that.EndAngle = (global::System.Double)Value;
        }
        private object get_56_Arc_StartAngle(object instance)
        {
            global::StoreAppLib.Graph.Arc that = (global::StoreAppLib.Graph.Arc)instance;
            return that.StartAngle;
        }
        private void set_56_Arc_StartAngle(object instance, object Value)
        {
            global::StoreAppLib.Graph.Arc that = (global::StoreAppLib.Graph.Arc)instance;
            that.StartAngle = (global::System.Double)Value;
        }
        private object get_57_Arc_TapCommand(object instance)
        {
            global::StoreAppLib.Graph.Arc that = (global::StoreAppLib.Graph.Arc)instance;
            return that.TapCommand;
        }
        private void set_57_Arc_TapCommand(object instance, object Value)
        {
            global::StoreAppLib.Graph.Arc that = (global::StoreAppLib.Graph.Arc)instance;
            that.TapCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_58_PieChartPageView_Data(object instance)
        {
            global::StoreAppLibDemo.ViewModel.PieChartPageView that = (global::StoreAppLibDemo.ViewModel.PieChartPageView)instance;
            return that.Data;
        }
        private void set_58_PieChartPageView_Data(object instance, object Value)
        {
            global::StoreAppLibDemo.ViewModel.PieChartPageView that = (global::StoreAppLibDemo.ViewModel.PieChartPageView)instance;
            that.Data = (global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.MonthValue>)Value;
        }
        private object get_59_MonthValue_Month(object instance)
        {
            global::StoreAppLibDemo.Model.MonthValue that = (global::StoreAppLibDemo.Model.MonthValue)instance;
            return that.Month;
        }
        private void set_59_MonthValue_Month(object instance, object Value)
        {
            global::StoreAppLibDemo.Model.MonthValue that = (global::StoreAppLibDemo.Model.MonthValue)instance;
            that.Month = (global::System.String)Value;
        }
        private object get_60_MonthValue_Value(object instance)
        {
            global::StoreAppLibDemo.Model.MonthValue that = (global::StoreAppLibDemo.Model.MonthValue)instance;
            return that.Value;
        }
        private void set_60_MonthValue_Value(object instance, object Value)
        {
            global::StoreAppLibDemo.Model.MonthValue that = (global::StoreAppLibDemo.Model.MonthValue)instance;
            that.Value = (global::System.Int32)Value;
        }
        private object get_61_Pie_ItemsSource(object instance)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            return that.ItemsSource;
        }
        private void set_61_Pie_ItemsSource(object instance, object Value)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            that.ItemsSource = Value;
        }
        private object get_62_Pie_SeriesColumnName(object instance)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            return that.SeriesColumnName;
        }
        private void set_62_Pie_SeriesColumnName(object instance, object Value)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            that.SeriesColumnName = (global::System.String)Value;
        }
        private object get_63_Pie_SeriesColorColumnName(object instance)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            return that.SeriesColorColumnName;
        }
        private void set_63_Pie_SeriesColorColumnName(object instance, object Value)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            that.SeriesColorColumnName = (global::System.String)Value;
        }
        private object get_64_Pie_Stroke(object instance)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            return that.Stroke;
        }
        private void set_64_Pie_Stroke(object instance, object Value)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            that.Stroke = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_65_Pie_StrokeThickness(object instance)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            return that.StrokeThickness;
        }
        private void set_65_Pie_StrokeThickness(object instance, object Value)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            that.StrokeThickness = (global::System.Double)Value;
        }
        private object get_66_Pie_EnableTapEffect(object instance)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            return that.EnableTapEffect;
        }
        private void set_66_Pie_EnableTapEffect(object instance, object Value)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            that.EnableTapEffect = (global::System.Boolean)Value;
        }
        private object get_67_Pie_ChartItemCommand(object instance)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            return that.ChartItemCommand;
        }
        private void set_67_Pie_ChartItemCommand(object instance, object Value)
        {
            global::StoreAppLib.Graph.Pie that = (global::StoreAppLib.Graph.Pie)instance;
            that.ChartItemCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_68_MainPageView_Libraries(object instance)
        {
            global::StoreAppLibDemo.ViewModel.MainPageView that = (global::StoreAppLibDemo.ViewModel.MainPageView)instance;
            return that.Libraries;
        }
        private void set_68_MainPageView_Libraries(object instance, object Value)
        {
            global::StoreAppLibDemo.ViewModel.MainPageView that = (global::StoreAppLibDemo.ViewModel.MainPageView)instance;
            that.Libraries = (global::System.Collections.ObjectModel.ObservableCollection<global::StoreAppLibDemo.Model.Library>)Value;
        }
        private object get_69_Library_Name(object instance)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            return that.Name;
        }
        private void set_69_Library_Name(object instance, object Value)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            that.Name = (global::System.String)Value;
        }
        private object get_70_Library_Group(object instance)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            return that.Group;
        }
        private void set_70_Library_Group(object instance, object Value)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            that.Group = (global::System.String)Value;
        }
        private object get_71_Library_Image(object instance)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            return that.Image;
        }
        private void set_71_Library_Image(object instance, object Value)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            that.Image = (global::System.String)Value;
        }
        private object get_72_Library_View(object instance)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            return that.View;
        }
        private void set_72_Library_View(object instance, object Value)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            that.View = (global::System.Type)Value;
        }
        private object get_73_Library_Description(object instance)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            return that.Description;
        }
        private void set_73_Library_Description(object instance, object Value)
        {
            global::StoreAppLibDemo.Model.Library that = (global::StoreAppLibDemo.Model.Library)instance;
            that.Description = (global::System.String)Value;
        }
        private object get_74_MainPageView_LibraryGroup(object instance)
        {
            global::StoreAppLibDemo.ViewModel.MainPageView that = (global::StoreAppLibDemo.ViewModel.MainPageView)instance;
            return that.LibraryGroup;
        }

        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlMember xamlMember = null;
            global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType userType;
            
            switch (longMemberName)
            {
            
                case "StoreAppLib.Converters.ConcatenationParameter.Distinct" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Converters.ConcatenationParameter");
                    xamlMember = new XamlMember(this, "Distinct", "Boolean");
                    
                    xamlMember.Getter = get_0_ConcatenationParameter_Distinct;
                    xamlMember.Setter = set_0_ConcatenationParameter_Distinct;
                    break;
            
                case "StoreAppLib.Converters.ConcatenationParameter.Separator" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Converters.ConcatenationParameter");
                    xamlMember = new XamlMember(this, "Separator", "String");
                    
                    xamlMember.Getter = get_1_ConcatenationParameter_Separator;
                    xamlMember.Setter = set_1_ConcatenationParameter_Separator;
                    break;
            
                case "StoreAppLib.Converters.ConcatenationParameter.Property" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Converters.ConcatenationParameter");
                    xamlMember = new XamlMember(this, "Property", "String");
                    
                    xamlMember.Getter = get_2_ConcatenationParameter_Property;
                    xamlMember.Setter = set_2_ConcatenationParameter_Property;
                    break;
            
                case "StoreAppLib.Converters.CountParameter.Distinct" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Converters.CountParameter");
                    xamlMember = new XamlMember(this, "Distinct", "Boolean");
                    
                    xamlMember.Getter = get_3_CountParameter_Distinct;
                    xamlMember.Setter = set_3_CountParameter_Distinct;
                    break;
            
                case "StoreAppLib.Converters.CountParameter.Property" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Converters.CountParameter");
                    xamlMember = new XamlMember(this, "Property", "String");
                    
                    xamlMember.Getter = get_4_CountParameter_Property;
                    xamlMember.Setter = set_4_CountParameter_Property;
                    break;
            
                case "StoreAppLib.Animations.TapEffect.Enabled" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Animations.TapEffect");
                    xamlMember = new XamlMember(this, "Enabled", "Boolean");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();

                    xamlMember.Getter = get_5_TapEffect_Enabled;
                    xamlMember.Setter = set_5_TapEffect_Enabled;
                    break;
            
                case "StoreAppLib.Controls.AppBarButton.Caption" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.AppBarButton");
                    xamlMember = new XamlMember(this, "Caption", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_6_AppBarButton_Caption;
                    xamlMember.Setter = set_6_AppBarButton_Caption;
                    break;
            
                case "StoreAppLib.Controls.AppBarButton.Menu" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.AppBarButton");
                    xamlMember = new XamlMember(this, "Menu", "StoreAppLib.Controls.Menu");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_7_AppBarButton_Menu;
                    xamlMember.Setter = set_7_AppBarButton_Menu;
                    break;
            
                case "StoreAppLib.Controls.AppBarButton.MenuCommand" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.AppBarButton");
                    xamlMember = new XamlMember(this, "MenuCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_8_AppBarButton_MenuCommand;
                    xamlMember.Setter = set_8_AppBarButton_MenuCommand;
                    break;
            
                case "StoreAppLib.Controls.Menu.Items" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.Menu");
                    xamlMember = new XamlMember(this, "Items", "System.Collections.Generic.List<StoreAppLib.Controls.IMenuItem>");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_9_Menu_Items;
                    xamlMember.Setter = set_9_Menu_Items;
                    break;
            
                case "StoreAppLib.Controls.Menu.PointerOverBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.Menu");
                    xamlMember = new XamlMember(this, "PointerOverBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_10_Menu_PointerOverBackground;
                    xamlMember.Setter = set_10_Menu_PointerOverBackground;
                    break;
            
                case "StoreAppLib.Controls.Menu.PressedBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.Menu");
                    xamlMember = new XamlMember(this, "PressedBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_11_Menu_PressedBackground;
                    xamlMember.Setter = set_11_Menu_PressedBackground;
                    break;
            
                case "StoreAppLib.Controls.Menu.SeparatorColor" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.Menu");
                    xamlMember = new XamlMember(this, "SeparatorColor", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_12_Menu_SeparatorColor;
                    xamlMember.Setter = set_12_Menu_SeparatorColor;
                    break;
            
                case "StoreAppLib.Controls.Menu.SeparatorThickness" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.Menu");
                    xamlMember = new XamlMember(this, "SeparatorThickness", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_13_Menu_SeparatorThickness;
                    xamlMember.Setter = set_13_Menu_SeparatorThickness;
                    break;
            
                case "StoreAppLib.Controls.MenuItem.Label" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuItem");
                    xamlMember = new XamlMember(this, "Label", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_14_MenuItem_Label;
                    xamlMember.Setter = set_14_MenuItem_Label;
                    break;
            
                case "StoreAppLib.Controls.MenuItem.XMALMenuItem" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuItem");
                    xamlMember = new XamlMember(this, "XMALMenuItem", "StoreAppLib.Controls.IMenuItem");

                    xamlMember.Getter = get_15_MenuItem_XMALMenuItem;
                    xamlMember.Setter = set_15_MenuItem_XMALMenuItem;
                    break;
            
                case "StoreAppLib.Controls.MenuItem.Id" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuItem");
                    xamlMember = new XamlMember(this, "Id", "Object");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_16_MenuItem_Id;
                    xamlMember.Setter = set_16_MenuItem_Id;
                    break;
            
                case "StoreAppLib.Controls.MenuItem.SeparatorThickness" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuItem");
                    xamlMember = new XamlMember(this, "SeparatorThickness", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_17_MenuItem_SeparatorThickness;
                    xamlMember.Setter = set_17_MenuItem_SeparatorThickness;
                    break;
            
                case "StoreAppLib.Controls.MenuItem.SeparatorColor" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuItem");
                    xamlMember = new XamlMember(this, "SeparatorColor", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_18_MenuItem_SeparatorColor;
                    xamlMember.Setter = set_18_MenuItem_SeparatorColor;
                    break;
            
                case "StoreAppLib.Controls.MenuItem.PointerOverBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuItem");
                    xamlMember = new XamlMember(this, "PointerOverBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_19_MenuItem_PointerOverBackground;
                    xamlMember.Setter = set_19_MenuItem_PointerOverBackground;
                    break;
            
                case "StoreAppLib.Controls.MenuItem.PressedBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuItem");
                    xamlMember = new XamlMember(this, "PressedBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_20_MenuItem_PressedBackground;
                    xamlMember.Setter = set_20_MenuItem_PressedBackground;
                    break;
            
                case "StoreAppLib.Controls.MenuSeparator.SeparatorThickness" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuSeparator");
                    xamlMember = new XamlMember(this, "SeparatorThickness", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_21_MenuSeparator_SeparatorThickness;
                    xamlMember.Setter = set_21_MenuSeparator_SeparatorThickness;
                    break;
            
                case "StoreAppLib.Controls.MenuSeparator.SeparatorColor" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.MenuSeparator");
                    xamlMember = new XamlMember(this, "SeparatorColor", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_22_MenuSeparator_SeparatorColor;
                    xamlMember.Setter = set_22_MenuSeparator_SeparatorColor;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.Date" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "Date", "System.DateTime");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_23_DatePicker_Date;
                    xamlMember.Setter = set_23_DatePicker_Date;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.Format" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "Format", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_24_DatePicker_Format;
                    xamlMember.Setter = set_24_DatePicker_Format;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.DateForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "DateForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_25_DatePicker_DateForeground;
                    xamlMember.Setter = set_25_DatePicker_DateForeground;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.DateOtherMonthForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "DateOtherMonthForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_26_DatePicker_DateOtherMonthForeground;
                    xamlMember.Setter = set_26_DatePicker_DateOtherMonthForeground;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.DateTodayForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "DateTodayForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_27_DatePicker_DateTodayForeground;
                    xamlMember.Setter = set_27_DatePicker_DateTodayForeground;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.DateBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "DateBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_28_DatePicker_DateBackground;
                    xamlMember.Setter = set_28_DatePicker_DateBackground;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.SelectedDateBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "SelectedDateBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_29_DatePicker_SelectedDateBackground;
                    xamlMember.Setter = set_29_DatePicker_SelectedDateBackground;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.HeaderForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "HeaderForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_30_DatePicker_HeaderForeground;
                    xamlMember.Setter = set_30_DatePicker_HeaderForeground;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.MonthHeaderForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "MonthHeaderForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_31_DatePicker_MonthHeaderForeground;
                    xamlMember.Setter = set_31_DatePicker_MonthHeaderForeground;
                    break;
            
                case "StoreAppLib.Controls.DatePicker.MonthHeaderBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.DatePicker");
                    xamlMember = new XamlMember(this, "MonthHeaderBackground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_32_DatePicker_MonthHeaderBackground;
                    xamlMember.Setter = set_32_DatePicker_MonthHeaderBackground;
                    break;
            
                case "StoreAppLibDemo.Examples.Controls.DatePickerPage.Today" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Examples.Controls.DatePickerPage");
                    xamlMember = new XamlMember(this, "Today", "System.DateTime");

                    xamlMember.Getter = get_33_DatePickerPage_Today;
                    xamlMember.Setter = set_33_DatePickerPage_Today;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock.Text" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.PageHeaderTextBlock");
                    xamlMember = new XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_34_PageHeaderTextBlock_Text;
                    xamlMember.Setter = set_34_PageHeaderTextBlock_Text;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock.Arrow" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.PageHeaderTextBlock");
                    xamlMember = new XamlMember(this, "Arrow", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_35_PageHeaderTextBlock_Arrow;
                    xamlMember.Setter = set_35_PageHeaderTextBlock_Arrow;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock.ArrowRenderTransform" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.PageHeaderTextBlock");
                    xamlMember = new XamlMember(this, "ArrowRenderTransform", "Windows.UI.Xaml.Media.Transform");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_36_PageHeaderTextBlock_ArrowRenderTransform;
                    xamlMember.Setter = set_36_PageHeaderTextBlock_ArrowRenderTransform;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock.ArrowSize" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.PageHeaderTextBlock");
                    xamlMember = new XamlMember(this, "ArrowSize", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_37_PageHeaderTextBlock_ArrowSize;
                    xamlMember.Setter = set_37_PageHeaderTextBlock_ArrowSize;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock.LineHeight" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.PageHeaderTextBlock");
                    xamlMember = new XamlMember(this, "LineHeight", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_38_PageHeaderTextBlock_LineHeight;
                    xamlMember.Setter = set_38_PageHeaderTextBlock_LineHeight;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock.Menu" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.PageHeaderTextBlock");
                    xamlMember = new XamlMember(this, "Menu", "StoreAppLib.Controls.Menu");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_39_PageHeaderTextBlock_Menu;
                    xamlMember.Setter = set_39_PageHeaderTextBlock_Menu;
                    break;
            
                case "StoreAppLib.Controls.PageHeaderTextBlock.LineStackingStrategy" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.PageHeaderTextBlock");
                    xamlMember = new XamlMember(this, "LineStackingStrategy", "Windows.UI.Xaml.LineStackingStrategy");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_40_PageHeaderTextBlock_LineStackingStrategy;
                    xamlMember.Setter = set_40_PageHeaderTextBlock_LineStackingStrategy;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.AutoSelect" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "AutoSelect", "Boolean");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_41_TimePicker_AutoSelect;
                    xamlMember.Setter = set_41_TimePicker_AutoSelect;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.Format" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "Format", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_42_TimePicker_Format;
                    xamlMember.Setter = set_42_TimePicker_Format;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.Time" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "Time", "System.DateTime");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_43_TimePicker_Time;
                    xamlMember.Setter = set_43_TimePicker_Time;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.ButtonForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "ButtonForeground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_44_TimePicker_ButtonForeground;
                    xamlMember.Setter = set_44_TimePicker_ButtonForeground;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.HeaderForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "HeaderForeground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_45_TimePicker_HeaderForeground;
                    xamlMember.Setter = set_45_TimePicker_HeaderForeground;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.SurfaceBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "SurfaceBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_46_TimePicker_SurfaceBackground;
                    xamlMember.Setter = set_46_TimePicker_SurfaceBackground;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.TimeForeground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "TimeForeground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_47_TimePicker_TimeForeground;
                    xamlMember.Setter = set_47_TimePicker_TimeForeground;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.InnerBorderBrush" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "InnerBorderBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_48_TimePicker_InnerBorderBrush;
                    xamlMember.Setter = set_48_TimePicker_InnerBorderBrush;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.InnerBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "InnerBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_49_TimePicker_InnerBackground;
                    xamlMember.Setter = set_49_TimePicker_InnerBackground;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.OuterBackground" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "OuterBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_50_TimePicker_OuterBackground;
                    xamlMember.Setter = set_50_TimePicker_OuterBackground;
                    break;
            
                case "StoreAppLib.Controls.TimePicker.OuterBorderBrush" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Controls.TimePicker");
                    xamlMember = new XamlMember(this, "OuterBorderBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_51_TimePicker_OuterBorderBrush;
                    xamlMember.Setter = set_51_TimePicker_OuterBorderBrush;
                    break;
            
                case "StoreAppLibDemo.Examples.Controls.TimePickerPage.CurrentTime" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Examples.Controls.TimePickerPage");
                    xamlMember = new XamlMember(this, "CurrentTime", "System.DateTime");

                    xamlMember.Getter = get_52_TimePickerPage_CurrentTime;
                    xamlMember.Setter = set_52_TimePickerPage_CurrentTime;
                    break;
            
                case "StoreAppLibDemo.ViewModel.ConcatenationConverterPageView.Company" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.ViewModel.ConcatenationConverterPageView");
                    xamlMember = new XamlMember(this, "Company", "StoreAppLibDemo.Model.Company");

                    xamlMember.Getter = get_53_ConcatenationConverterPageView_Company;
                    xamlMember.Setter = set_53_ConcatenationConverterPageView_Company;
                    break;
            
                case "StoreAppLibDemo.Examples.Converter.DateTimeConvertPage.Today" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Examples.Converter.DateTimeConvertPage");
                    xamlMember = new XamlMember(this, "Today", "System.DateTime");

                    xamlMember.Getter = get_54_DateTimeConvertPage_Today;
                    xamlMember.Setter = set_54_DateTimeConvertPage_Today;
                    break;
            
                case "StoreAppLib.Graph.Arc.EndAngle" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Arc");
                    xamlMember = new XamlMember(this, "EndAngle", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_55_Arc_EndAngle;
                    xamlMember.Setter = set_55_Arc_EndAngle;
                    break;
            
                case "StoreAppLib.Graph.Arc.StartAngle" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Arc");
                    xamlMember = new XamlMember(this, "StartAngle", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_56_Arc_StartAngle;
                    xamlMember.Setter = set_56_Arc_StartAngle;
                    break;
            
                case "StoreAppLib.Graph.Arc.TapCommand" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Arc");
                    xamlMember = new XamlMember(this, "TapCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_57_Arc_TapCommand;
                    xamlMember.Setter = set_57_Arc_TapCommand;
                    break;
            
                case "StoreAppLibDemo.ViewModel.PieChartPageView.Data" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.ViewModel.PieChartPageView");
                    xamlMember = new XamlMember(this, "Data", "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.MonthValue>");

                    xamlMember.Getter = get_58_PieChartPageView_Data;
                    xamlMember.Setter = set_58_PieChartPageView_Data;
                    break;
            
                case "StoreAppLibDemo.Model.MonthValue.Month" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Model.MonthValue");
                    xamlMember = new XamlMember(this, "Month", "String");

                    xamlMember.Getter = get_59_MonthValue_Month;
                    xamlMember.Setter = set_59_MonthValue_Month;
                    break;
            
                case "StoreAppLibDemo.Model.MonthValue.Value" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Model.MonthValue");
                    xamlMember = new XamlMember(this, "Value", "Int32");

                    xamlMember.Getter = get_60_MonthValue_Value;
                    xamlMember.Setter = set_60_MonthValue_Value;
                    break;
            
                case "StoreAppLib.Graph.Pie.ItemsSource" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_61_Pie_ItemsSource;
                    xamlMember.Setter = set_61_Pie_ItemsSource;
                    break;
            
                case "StoreAppLib.Graph.Pie.SeriesColumnName" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "SeriesColumnName", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_62_Pie_SeriesColumnName;
                    xamlMember.Setter = set_62_Pie_SeriesColumnName;
                    break;
            
                case "StoreAppLib.Graph.Pie.SeriesColorColumnName" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "SeriesColorColumnName", "String");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_63_Pie_SeriesColorColumnName;
                    xamlMember.Setter = set_63_Pie_SeriesColorColumnName;
                    break;
            
                case "StoreAppLib.Graph.Pie.Stroke" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "Stroke", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_64_Pie_Stroke;
                    xamlMember.Setter = set_64_Pie_Stroke;
                    break;
            
                case "StoreAppLib.Graph.Pie.StrokeThickness" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "StrokeThickness", "Double");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_65_Pie_StrokeThickness;
                    xamlMember.Setter = set_65_Pie_StrokeThickness;
                    break;
            
                case "StoreAppLib.Graph.Pie.EnableTapEffect" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "EnableTapEffect", "Boolean");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_66_Pie_EnableTapEffect;
                    xamlMember.Setter = set_66_Pie_EnableTapEffect;
                    break;
            
                case "StoreAppLib.Graph.Pie.ChartItemCommand" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLib.Graph.Pie");
                    xamlMember = new XamlMember(this, "ChartItemCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();

                    xamlMember.Getter = get_67_Pie_ChartItemCommand;
                    xamlMember.Setter = set_67_Pie_ChartItemCommand;
                    break;
            
                case "StoreAppLibDemo.ViewModel.MainPageView.Libraries" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.ViewModel.MainPageView");
                    xamlMember = new XamlMember(this, "Libraries", "System.Collections.ObjectModel.ObservableCollection<StoreAppLibDemo.Model.Library>");

                    xamlMember.Getter = get_68_MainPageView_Libraries;
                    xamlMember.Setter = set_68_MainPageView_Libraries;
                    break;
            
                case "StoreAppLibDemo.Model.Library.Name" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Model.Library");
                    xamlMember = new XamlMember(this, "Name", "String");

                    xamlMember.Getter = get_69_Library_Name;
                    xamlMember.Setter = set_69_Library_Name;
                    break;
            
                case "StoreAppLibDemo.Model.Library.Group" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Model.Library");
                    xamlMember = new XamlMember(this, "Group", "String");

                    xamlMember.Getter = get_70_Library_Group;
                    xamlMember.Setter = set_70_Library_Group;
                    break;
            
                case "StoreAppLibDemo.Model.Library.Image" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Model.Library");
                    xamlMember = new XamlMember(this, "Image", "String");

                    xamlMember.Getter = get_71_Library_Image;
                    xamlMember.Setter = set_71_Library_Image;
                    break;
            
                case "StoreAppLibDemo.Model.Library.View" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Model.Library");
                    xamlMember = new XamlMember(this, "View", "System.Type");

                    xamlMember.Getter = get_72_Library_View;
                    xamlMember.Setter = set_72_Library_View;
                    break;
            
                case "StoreAppLibDemo.Model.Library.Description" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.Model.Library");
                    xamlMember = new XamlMember(this, "Description", "String");

                    xamlMember.Getter = get_73_Library_Description;
                    xamlMember.Setter = set_73_Library_Description;
                    break;
            
                case "StoreAppLibDemo.ViewModel.MainPageView.LibraryGroup" :
                    userType = (global::StoreAppLibDemo.StoreAppLibDemo_XamlTypeInfo.XamlUserType)GetXamlTypeByName("StoreAppLibDemo.ViewModel.MainPageView");
                    xamlMember = new XamlMember(this, "LibraryGroup", "System.Collections.Generic.IEnumerable<System.Linq.IGrouping<String, StoreAppLibDemo.Model.Library>>");

                    xamlMember.Getter = get_74_MainPageView_LibraryGroup;
                    xamlMember.SetIsReadOnly();
                    break;
            }
            return xamlMember;
        }

        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType> _xamlTypes = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>();
        private global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember> _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>();
        private global::System.Collections.Generic.Dictionary<global::System.Type, string> _xamlTypeToStandardName = new global::System.Collections.Generic.Dictionary<global::System.Type, string>();
    }
}

#pragma warning restore 1591
