// Stand-in for the Windows Runtime's XAML data binding (Windows.UI.Xaml.Data): Binding, converters and the engine that keeps targets up to date.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Windows.UI.Xaml.Data
{
    /// <summary>
    /// No OneTime (2) member here, unlike the Windows Runtime enum, so Mode=OneTime in markup makes
    /// Enum.Parse throw.
    /// </summary>
    public enum BindingMode { OneWay = 1, TwoWay = 3 }

    /// <summary>
    /// No None (0) member, which the Windows Runtime enum defines.
    /// </summary>
    public enum RelativeSourceMode { TemplatedParent = 1, Self = 2 }

    public partial class Binding : DependencyObject
    {
        /// <summary>
        /// This Binding has no Source, FallbackValue or TargetNullValue properties, which the
        /// Windows Runtime class has.
        /// </summary>
        public PropertyPath Path { get; set; }
        public BindingMode Mode { get; set; } = BindingMode.OneWay;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string ElementName { get; set; }
        public RelativeSource RelativeSource { get; set; }
    }

    public partial class RelativeSource : DependencyObject
    {
        public RelativeSourceMode Mode { get; set; }
    }

    public sealed partial class PropertyPath : DependencyObject
    {
        public PropertyPath(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    public partial interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, string language);
        object ConvertBack(object value, Type targetType, object parameter, string language);
    }

    // Keeps one binding's target in step with its source, following changes along the path.
    internal sealed class BindingExpression
    {
        private DependencyObject target;
        private DependencyProperty dp;
        private Binding binding;
        private FrameworkElement holder;
        private DependencyObject templatedParent;
        private readonly List<Action> unsubscribe = new List<Action>();
        private object leafObject;
        private string leafName;
        private bool updatingTarget;

        internal static BindingExpression Attach(DependencyObject target, DependencyProperty dp, Binding binding, FrameworkElement holder, DependencyObject templatedParent)
        {
            var e = new BindingExpression { target = target, dp = dp, binding = binding, holder = holder, templatedParent = templatedParent };
            if (binding.Mode == BindingMode.TwoWay) target.PropertyValueChanged += e.OnTargetChanged;
            if (binding.RelativeSource == null && binding.ElementName == null) holder.PropertyValueChanged += e.OnHolderChanged;
            holder.Loaded += e.OnHolderLoaded;
            return e;
        }

        private void OnHolderChanged(DependencyObject sender, DependencyProperty property)
        {
            if (property == FrameworkElement.DataContextProperty) Refresh();
        }

        private void OnHolderLoaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private object Source()
        {
            if (binding.RelativeSource != null) return binding.RelativeSource.Mode == RelativeSourceMode.Self ? target : templatedParent;
            if (binding.ElementName != null) return holder.FindName(binding.ElementName);
            return holder.DataContext;
        }

        internal void Refresh()
        {
            foreach (var action in unsubscribe) action();
            unsubscribe.Clear();
            leafObject = null;
            object value = Source();
            if (value == null) return;
            if (binding.Path != null)
            {
                foreach (string step in binding.Path.Path.Split('.'))
                {
                    if (value == null) return;
                    Watch(value, step);
                    leafObject = value;
                    leafName = step;
                    try
                    {
                        value = XamlLoader.FindProperty(value.GetType(), step).GetValue(value);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
            if (binding.Converter != null) value = binding.Converter.Convert(value, dp.PropertyType, binding.ConverterParameter, "");
            value = Coerce(value, dp.PropertyType);
            if (value == null && dp.PropertyType.IsValueType) return;
            updatingTarget = true;
            try
            {
                target.SetValue(dp, value);
            }
            finally
            {
                updatingTarget = false;
            }
        }

        private void Watch(object source, string name)
        {
            var inpc = source as INotifyPropertyChanged;
            if (inpc != null)
            {
                PropertyChangedEventHandler handler = (s, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) Refresh();
                };
                inpc.PropertyChanged += handler;
                unsubscribe.Add(() => inpc.PropertyChanged -= handler);
            }
            var d = source as DependencyObject;
            if (d != null)
            {
                Action<DependencyObject, DependencyProperty> handler = (o, p) =>
                {
                    if (p.Name == name) Refresh();
                };
                d.PropertyValueChanged += handler;
                unsubscribe.Add(() => d.PropertyValueChanged -= handler);
            }
        }

        // TwoWay: a change of the target goes back to the source property.
        private void OnTargetChanged(DependencyObject sender, DependencyProperty property)
        {
            if (updatingTarget || property != dp || leafObject == null) return;
            // Writes the target value straight back without calling the converter's ConvertBack,
            // unlike the Windows Runtime, which converts back first when a Converter is set.
            XamlLoader.FindProperty(leafObject.GetType(), leafName).SetValue(leafObject, sender.GetValue(dp));
        }

        internal static object Coerce(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value) || value == DependencyProperty.UnsetValue) return value;
            if (type == typeof(string)) return value.ToString();
            return XamlConvert.FromString((string)value, type, null);
        }
    }
}
