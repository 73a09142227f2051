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
        internal DependencyPropertyChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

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

        public static object UnsetValue { get; } = new object();

        internal string Name { get; private set; }
        internal Type PropertyType { get; private set; }
        internal PropertyMetadata Metadata { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            var dp = new DependencyProperty { Name = name, PropertyType = propertyType, Metadata = typeMetadata };
            lock (registry)
            {
                Dictionary<string, DependencyProperty> byName;
                if (!registry.TryGetValue(ownerType, out byName)) registry[ownerType] = byName = new Dictionary<string, DependencyProperty>();
                if (!byName.ContainsKey(name)) byName[name] = dp;
            }
            return dp;
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Register(name, propertyType, ownerType, defaultMetadata);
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
    }

    public partial class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        // Raised after every change of an effective value (used by the binding engine).
        internal event Action<DependencyObject, DependencyProperty> PropertyValueChanged;

        /// <summary>
        /// This stub always gives the one shared dispatcher, whereas in the Windows Runtime it is
        /// the dispatcher of the thread that created the object.
        /// </summary>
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
            return dp.Metadata.DefaultValue;
        }

        internal bool HasLocalValue(DependencyProperty dp)
        {
            return values.ContainsKey(dp);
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
            var callback = dp.Metadata.Callback;
            if (callback != null) callback(this, new DependencyPropertyChangedEventArgs(oldValue, newValue));
            RaiseValueChanged(dp);
        }

        internal void RaiseValueChanged(DependencyProperty dp)
        {
            LayoutManager.Invalidate();
            var handler = PropertyValueChanged;
            if (handler != null) handler(this, dp);
        }

        // Numbers given for another numeric type (SetValue(Canvas.LeftProperty, 0)) are converted.
        private static object Coerce(DependencyProperty dp, object value)
        {
            Type type = Nullable.GetUnderlyingType(dp.PropertyType) ?? dp.PropertyType;
            if (value == null || type.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
