/*
 * A binding converter that counts a list's items, or the values of a named property read by
 * reflection from each item. Equal values can be counted once. Input that is not enumerable counts
 * as 0.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Windows.UI.Xaml.Data;

namespace StoreAppLib.Converters
{
    // Counts the items of a list, or the distinct values of their Property.
    public sealed class CountConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var items = value as IEnumerable;
            if (items == null)
            {
                return 0;
            }

            var count = (CountParameter)parameter;
            var values = items.Cast<object>()
                .Select(item => string.IsNullOrEmpty(count.Property) ? item : item.GetType().GetRuntimeProperty(count.Property).GetValue(item));

            // Values are compared as objects, not as text, so all nulls count as one value, and 1
            // and "1" count as two.
            if (count.Distinct)
            {
                values = values.Distinct();
            }

            return values.Count();
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
