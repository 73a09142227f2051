/*
 * Converts between colour values and SolidColorBrush for XAML bindings. Convert accepts a Color,
 * or a string in hex form (RRGGBB or AARRGGBB, with or without #) or in decimal form (R,G,B or
 * A,R,G,B), and falls back to a transparent brush for anything else. ConvertBack turns a
 * SolidColorBrush into a string whose layout is chosen by the converter parameter.
 */
using System;
using System.Text.RegularExpressions;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Converters
{
    /// <summary>
    /// SolidColorBrushと文字列を相互変換するコンバータ
    /// </summary>
    public sealed class SolidColorBrushConverter : IValueConverter
    {
        /// <summary>
        /// 文字列またはColorをSolidColorBrushに変換する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Returned for null, unrecognised types and strings that match no pattern.
            var color = Colors.Transparent;

            if (value != null)
            {
                if (value is string)
                {
                    var colorValue = (string)value;

                    // The leading # is optional; every later check sees the bare digits.
                    if (colorValue.StartsWith("#"))
                    {
                        colorValue = colorValue.Substring(1);
                    }

                    if (Regex.IsMatch(colorValue, @"^[A-Fa-f0-9]{6}$"))
                    {
                        // Six hex digits get opaque alpha prepended: "#FF0000" becomes "FFFF0000",
                        // read as A 255, R 255, G 0, B 0.
                        colorValue = "FF" + colorValue;
                    }

                    // Reached by both six- and eight-digit input; pairs are read in the order AA,
                    // RR, GG, BB.
                    if (Regex.IsMatch(colorValue, @"^[A-Fa-f0-9]{8}$"))
                    {
                        var a = (byte)int.Parse(colorValue.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        var r = (byte)int.Parse(colorValue.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                        var g = (byte)int.Parse(colorValue.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                        var b = (byte)int.Parse(colorValue.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                        color = ColorHelper.FromArgb(a, r, g, b);
                    }

                    // Hex and decimal forms cannot both match, since the decimal patterns need
                    // commas; an all-digit six-character string such as "123456" is read as hex.
                    if (Regex.IsMatch(colorValue, @"^(\d+),\s*(\d+),\s*(\d+)$"))
                    {
                        // Three decimal components get alpha 255 so the four-part branch below
                        // handles them.
                        colorValue = "255," + colorValue;
                    }

                    if (Regex.IsMatch(colorValue, @"^(\d+),\s*(\d+),\s*(\d+),\s*(\d+)$"))
                    {
                        byte colorByteValue;
                        // Split keeps the optional spaces after commas, which byte.TryParse
                        // accepts. A component above 255 fails TryParse and becomes 0, so
                        // "300,0,0" gives opaque black.
                        var colors = colorValue.Split(',');
                        byte.TryParse(colors[0], out colorByteValue);
                        var a = colorByteValue;
                        byte.TryParse(colors[1], out colorByteValue);
                        var r = colorByteValue;
                        byte.TryParse(colors[2], out colorByteValue);
                        var g = colorByteValue;
                        byte.TryParse(colors[3], out colorByteValue);
                        var b = colorByteValue;
                        color = ColorHelper.FromArgb(a, r, g, b);
                    }
                }
                else if (value is Color)
                {
                    // A Color is used as is.
                    color = (Color)value;
                }
            }

            var solidColorBrush = new SolidColorBrush(color);

            return solidColorBrush;
        }

        /// <summary>
        /// SolidColorBrushを文字列に変換する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter">null : #AARRGGBBを返す, "R,G,B" : R,G,Bを返す, "A,R,G,B" : A,R,G,Bを返す, "X2X2X2" : RRGGBBを返す, "#X2X2X2" : #RRGGBBを返す, "X2X2X2X2" : AARRGGBBを返す, other : #AARRGGBBを返す。</param>
        /// <param name="language"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                // Tells the binding there is no value to write back.
                return DependencyProperty.UnsetValue;
            }

            // Any value that is not a SolidColorBrush is formatted from this default-constructed
            // Color.
            var color = new Color();

            if (value is SolidColorBrush)
            {
                color = (value as SolidColorBrush).Color;
            }

            if (parameter == null)
            {
                // Without a parameter the result is #AARRGGBB in upper-case hex.
                return "#" + color.A.ToString("X2") + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
            }

            // Upper-casing makes the parameter match case-insensitively, so "r,g,b" selects the
            // decimal form.
            var format = parameter.ToString().ToUpper();

            if (format == "R,G,B")
            {
                return string.Format("{0},{1},{2}", color.R, color.G, color.B);
            }
            else if (format == "A,R,G,B")
            {
                return string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
            }
            else if (format == "X2X2X2")
            {
                return color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
            }
            else if (format == "#X2X2X2")
            {
                // Alpha is dropped: opaque red gives "#FF0000".
                return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
            }
            else if (format == "X2X2X2X2")
            {
                return color.A.ToString("X2") + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
            }
            else
            {
                // Unrecognised parameters fall back to the same #AARRGGBB form as a null one.
                return "#" + color.A.ToString("X2") + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
            }
        }
    }
}
