using System;
using System.Globalization;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace StoreAppLib.Converters
{
    // A DateTime as text in the ConverterParameter's format, and back.
    public sealed class DateTimeConverter : IValueConverter
    {
        /// <summary>
        /// Formats a DateTime with the format string given as parameter. ConvertBack parses text
        /// with that exact format in the current culture, or with general parsing when there is no
        /// parameter.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (!(value is DateTime))
            {
                return value;
            }

            // A null parameter gives the default general format.
            return ((DateTime)value).ToString((string)parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Text that does not parse leaves the binding source unchanged.
            DateTime date;
            var text = value as string;
            var parsed = parameter == null
                ? DateTime.TryParse(text, out date)
                : DateTime.TryParseExact(text, parameter.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
            // UnsetValue tells the binding engine to leave the source untouched.
            return parsed ? (object)date : DependencyProperty.UnsetValue;
        }
    }
}
