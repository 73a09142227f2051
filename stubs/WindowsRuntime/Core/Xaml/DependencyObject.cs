// Stand-in for the Windows Runtime: the Windows.UI.Xaml property system (DependencyObject, DependencyProperty, PropertyMetadata).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using Windows.UI.Core;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public sealed partial class DependencyPropertyChangedEventArgs
    {
        internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public DependencyProperty Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public partial class PropertyMetadata
    {
        internal readonly PropertyChangedCallback Callback;

        public PropertyMetadata(object defaultValue) : this(defaultValue, null) { }

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            DefaultValue = defaultValue;
            Callback = propertyChangedCallback;
        }

        public object DefaultValue { get; private set; }
    }

    public sealed partial class DependencyProperty
    {
        private static readonly Dictionary<Type, Dictionary<string, DependencyProperty>> registry = new Dictionary<Type, Dictionary<string, DependencyProperty>>();
        private PropertyMetadata metadata;

        private sealed class Unset
        {
            public override string ToString() { return "{DependencyProperty.UnsetValue}"; }
        }

        public static object UnsetValue { get; } = new Unset();

        internal string Name { get; private set; }
        internal Type PropertyType { get; private set; }
        internal Type OwnerType { get; private set; }
        internal bool IsAttached { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Add(name, propertyType, ownerType, typeMetadata, false);
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Add(name, propertyType, ownerType, defaultMetadata, true);
        }

        private static DependencyProperty Add(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool attached)
        {
            var dp = new DependencyProperty { Name = name, PropertyType = propertyType, OwnerType = ownerType, metadata = metadata, IsAttached = attached };
            lock (registry)
            {
                Dictionary<string, DependencyProperty> byName;
                if (!registry.TryGetValue(ownerType, out byName)) registry[ownerType] = byName = new Dictionary<string, DependencyProperty>();
                if (!byName.ContainsKey(name)) byName[name] = dp;
            }
            return dp;
        }

        public PropertyMetadata GetMetadata(Type forType)
        {
            return metadata;
        }

        internal object DefaultValue
        {
            get
            {
                if (metadata != null) return metadata.DefaultValue;
                return PropertyType.IsValueType ? Activator.CreateInstance(PropertyType) : null;
            }
        }

        internal PropertyChangedCallback Callback
        {
            get { return metadata != null ? metadata.Callback : null; }
        }

        // The property called name on type or a base type (attached properties of their owner included).
        internal static DependencyProperty Find(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                lock (registry)
                {
                    Dictionary<string, DependencyProperty> byName;
                    DependencyProperty dp;
                    if (registry.TryGetValue(t, out byName) && byName.TryGetValue(name, out dp)) return dp;
                }
            }
            return null;
        }

        // For property paths such as "(Canvas.Left)": the property registered by an owner type of that simple name.
        internal static DependencyProperty FindByOwnerName(string ownerName, string name)
        {
            lock (registry)
            {
                foreach (var entry in registry)
                {
                    DependencyProperty dp;
                    if (entry.Key.Name == ownerName && entry.Value.TryGetValue(name, out dp)) return dp;
                }
            }
            return null;
        }
    }

    public partial class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        // Raised after every change of an effective value (used by the binding engine).
        internal event Action<DependencyObject, DependencyProperty> PropertyValueChanged;

        public CoreDispatcher Dispatcher
        {
            get { return CoreDispatcher.Current; }
        }

        public object GetValue(DependencyProperty dp)
        {
            object value;
            if (values.TryGetValue(dp, out value)) return value;
            return GetNonLocalValue(dp);
        }

        internal virtual object GetNonLocalValue(DependencyProperty dp)
        {
            return dp.DefaultValue;
        }

        internal bool HasLocalValue(DependencyProperty dp)
        {
            return values.ContainsKey(dp);
        }

        public object ReadLocalValue(DependencyProperty dp)
        {
            object value;
            return values.TryGetValue(dp, out value) ? value : DependencyProperty.UnsetValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            if (value == DependencyProperty.UnsetValue)
            {
                ClearValue(dp);
                return;
            }
            value = Coerce(dp, value);
            object old = GetValue(dp);
            values[dp] = value;
            Changed(dp, old, value);
        }

        public void ClearValue(DependencyProperty dp)
        {
            object old = GetValue(dp);
            if (!values.Remove(dp)) return;
            Changed(dp, old, GetValue(dp));
        }

        private void Changed(DependencyProperty dp, object oldValue, object newValue)
        {
            if (Equals(oldValue, newValue)) return;
            var callback = dp.Callback;
            if (callback != null) callback(this, new DependencyPropertyChangedEventArgs(dp, oldValue, newValue));
            RaiseValueChanged(dp);
        }

        internal void RaiseValueChanged(DependencyProperty dp)
        {
            LayoutManager.Invalidate();
            var handler = PropertyValueChanged;
            if (handler != null) handler(this, dp);
        }

        // Numbers given for another numeric type (SetValue(Canvas.LeftProperty, 0)) and values for text properties are converted.
        private static object Coerce(DependencyProperty dp, object value)
        {
            if (value == null) return null;
            Type type = Nullable.GetUnderlyingType(dp.PropertyType) ?? dp.PropertyType;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (value is IConvertible && !(value is string))
            {
                if (type.IsEnum) return Enum.ToObject(type, value);
                if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            return value;
        }
    }
}
