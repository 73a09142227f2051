/*
 * A one-way binding converter that turns the bound list's items, or a named property of each item
 * read by reflection, into strings with null as empty, and joins them with the separator.
 * Duplicates can be removed first. Input that is not enumerable gives an empty string.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Windows.UI.Xaml.Data;

namespace StoreAppLib.Converters
{
    // Joins the items of a list, or each item's Property value, with the Separator.
    public sealed class ConcatenationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var items = value as IEnumerable;
            if (items == null)
            {
                return string.Empty;
            }

            // The parameter must be a ConcatenationParameter.
            var concatenation = (ConcatenationParameter)parameter;
            var values = items.Cast<object>()
                .Select(item => string.IsNullOrEmpty(concatenation.Property) ? item : item.GetType().GetRuntimeProperty(concatenation.Property).GetValue(item))
                .Select(item => item == null ? string.Empty : item.ToString());

            // Duplicates are compared as text, so items A, B, A joined with ", " give "A, B".
            if (concatenation.Distinct)
            {
                values = values.Distinct();
            }

            return string.Join(concatenation.Separator, values);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
