// Stand-in for the Windows Runtime's XAML data binding (Windows.UI.Xaml.Data): Binding, converters and the engine that keeps targets up to date.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml.Data;

namespace Windows.UI.Xaml.Data
{
    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }

    public enum RelativeSourceMode { None = 0, TemplatedParent = 1, Self = 2 }

    public partial class BindingBase : DependencyObject
    {
    }

    public partial class Binding : BindingBase
    {
        public Binding()
        {
            Mode = BindingMode.OneWay;
        }

        public PropertyPath Path { get; set; }
        public BindingMode Mode { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string ConverterLanguage { get; set; }
        public string ElementName { get; set; }
        public RelativeSource RelativeSource { get; set; }
        public object Source { get; set; }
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
        private static readonly ConditionalWeakTable<DependencyObject, Dictionary<DependencyProperty, BindingExpression>> active =
            new ConditionalWeakTable<DependencyObject, Dictionary<DependencyProperty, BindingExpression>>();

        private object target;
        private DependencyProperty dp;
        private PropertyInfo clrProperty;
        private Binding binding;
        private FrameworkElement holder;
        private DependencyObject templatedParent;
        private readonly List<Action> unsubscribe = new List<Action>();
        private object leafObject;
        private string leafName;
        private bool updatingTarget;
        private bool detached;

        internal static BindingExpression Attach(object target, DependencyProperty dp, PropertyInfo clrProperty, Binding binding,
            FrameworkElement holder, DependencyObject templatedParent, bool refreshNow)
        {
            var e = new BindingExpression
            {
                target = target, dp = dp, clrProperty = clrProperty, binding = binding,
                holder = holder ?? target as FrameworkElement, templatedParent = templatedParent
            };
            var targetObject = target as DependencyObject;
            if (dp != null && targetObject != null)
            {
                var map = active.GetOrCreateValue(targetObject);
                BindingExpression old;
                if (map.TryGetValue(dp, out old)) old.Detach();
                map[dp] = e;
                if (binding.Mode == BindingMode.TwoWay) targetObject.PropertyValueChanged += e.OnTargetChanged;
            }
            if (e.holder != null)
            {
                if (e.UsesDataContext) e.holder.PropertyValueChanged += e.OnHolderChanged;
                e.holder.Loaded += e.OnHolderLoaded;
            }
            if (refreshNow) e.Refresh();
            return e;
        }

        private bool UsesDataContext
        {
            get { return binding.Source == null && binding.RelativeSource == null && binding.ElementName == null; }
        }

        private Type TargetType
        {
            get { return dp != null ? dp.PropertyType : clrProperty.PropertyType; }
        }

        private void Detach()
        {
            detached = true;
            Unsubscribe();
            if (holder != null)
            {
                holder.PropertyValueChanged -= OnHolderChanged;
                holder.Loaded -= OnHolderLoaded;
            }
            if (target is DependencyObject) ((DependencyObject)target).PropertyValueChanged -= OnTargetChanged;
        }

        private void OnHolderChanged(DependencyObject sender, DependencyProperty property)
        {
            if (property == FrameworkElement.DataContextProperty && !(dp == property && target == holder)) Refresh();
        }

        private void OnHolderLoaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void Unsubscribe()
        {
            foreach (var action in unsubscribe) action();
            unsubscribe.Clear();
        }

        private object Source()
        {
            if (binding.Source != null) return binding.Source;
            if (binding.RelativeSource != null)
            {
                if (binding.RelativeSource.Mode == RelativeSourceMode.Self) return target;
                var fe = target as FrameworkElement;
                return (fe != null ? fe.TemplatedParent : null) ?? templatedParent;
            }
            if (binding.ElementName != null) return holder != null ? holder.FindName(binding.ElementName) : null;
            if (dp == FrameworkElement.DataContextProperty && target == holder)
            {
                var parent = holder.Parent as FrameworkElement;
                return parent != null ? parent.DataContext : null;
            }
            return holder != null ? holder.DataContext : null;
        }

        internal void Refresh()
        {
            if (detached) return;
            Unsubscribe();
            leafObject = null;
            object value = Source();
            if (value == null) return;
            string path = binding.Path != null ? binding.Path.Path : null;
            if (!string.IsNullOrEmpty(path) && path != ".")
            {
                string[] steps = path.Split('.');
                for (int i = 0; i < steps.Length; i++)
                {
                    if (value == null) return;
                    if (binding.Mode != BindingMode.OneTime) Watch(value, steps[i]);
                    leafObject = value;
                    leafName = steps[i];
                    try
                    {
                        value = GetStep(value, steps[i]);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
            if (binding.Converter != null) value = binding.Converter.Convert(value, TargetType, binding.ConverterParameter, binding.ConverterLanguage ?? "");
            value = Coerce(value, TargetType);
            if (value == null && TargetType.IsValueType) return;
            updatingTarget = true;
            try
            {
                if (dp != null) ((DependencyObject)target).SetValue(dp, value);
                else clrProperty.SetValue(target, value);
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

        private void OnTargetChanged(DependencyObject sender, DependencyProperty property)
        {
            if (updatingTarget || property != dp || leafObject == null) return;
            object value = sender.GetValue(dp);
            PropertyInfo pi = XamlLoader.FindProperty(leafObject.GetType(), leafName);
            DependencyProperty sourceDp = pi == null ? DependencyProperty.Find(leafObject.GetType(), leafName) : null;
            Type sourceType = pi != null ? pi.PropertyType : sourceDp.PropertyType;
            if (binding.Converter != null) value = binding.Converter.ConvertBack(value, sourceType, binding.ConverterParameter, binding.ConverterLanguage ?? "");
            value = Coerce(value, sourceType);
            if (pi != null) pi.SetValue(leafObject, value);
            else ((DependencyObject)leafObject).SetValue(sourceDp, value);
        }

        internal static object GetStep(object source, string name)
        {
            PropertyInfo pi = XamlLoader.FindProperty(source.GetType(), name);
            if (pi != null) return pi.GetValue(source);
            var dp = source is DependencyObject ? DependencyProperty.Find(source.GetType(), name) : null;
            if (dp != null) return ((DependencyObject)source).GetValue(dp);
            throw new InvalidOperationException("No property '" + name + "' on " + source.GetType());
        }

        internal static object Coerce(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value) || value == DependencyProperty.UnsetValue) return value;
            if (type == typeof(string)) return value.ToString();
            if (value is string) return XamlConvert.FromString((string)value, type, null);
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (value is IConvertible && (plain.IsPrimitive || plain == typeof(decimal))) return System.Convert.ChangeType(value, plain, System.Globalization.CultureInfo.InvariantCulture);
            if (plain.IsEnum && value is IConvertible) return Enum.ToObject(plain, value);
            return value;
        }
    }
}

namespace Windows.UI.Xaml
{
    public partial class FrameworkElement
    {
        public void SetBinding(DependencyProperty dp, BindingBase binding)
        {
            BindingExpression.Attach(this, dp, null, (Binding)binding, this, TemplatedParent, true);
        }
    }
}
