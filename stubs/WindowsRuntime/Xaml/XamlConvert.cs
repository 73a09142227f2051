// Stand-in for the Windows Runtime's XAML loader: conversion of attribute text to property values.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Windows.UI.Xaml
{
    internal static class XamlConvert
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        internal static object FromString(string text, Type type, XElement context)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            string s = text.Trim();
            if (type == typeof(string) || type == typeof(object)) return text;
            if (type == typeof(bool)) return bool.Parse(s);
            if (type == typeof(double)) return double.Parse(s, Invariant);
            if (type.IsEnum) return Enum.Parse(type, s, true);
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(s, type, Invariant);
            if (type == typeof(Type)) return XamlLoader.ResolveTypeName(s, context);
            if (type == typeof(Uri)) return ToUri(s);
            if (type == typeof(Thickness))
            {
                double[] v = s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(n => double.Parse(n, Invariant)).ToArray();
                if (v.Length == 1) return new Thickness(v[0]);
                if (v.Length == 2) return new Thickness(v[0], v[1], v[0], v[1]);
                return new Thickness(v[0], v[1], v[2], v[3]);
            }
            if (type == typeof(GridLength))
            {
                if (s == "Auto") return GridLength.Auto;
                // Only a bare * is read as a star size; a weighted form such as 2*, which the
                // Windows Runtime accepts, reaches double.Parse below and throws.
                if (s == "*") return new GridLength(1, GridUnitType.Star);
                return new GridLength(double.Parse(s, Invariant));
            }
            if (type == typeof(Color)) return ToColor(s);
            if (type.IsAssignableFrom(typeof(SolidColorBrush))) return new SolidColorBrush(ToColor(s));
            if (type == typeof(FontFamily)) return new FontFamily(s);
            return new BitmapImage(ToUri(s));
        }

        private static Uri ToUri(string s)
        {
            Uri uri;
            if (Uri.TryCreate(s, UriKind.Absolute, out uri) && !uri.IsFile) return uri;
            return new Uri("ms-appx:///" + s.TrimStart('/'));
        }

        // A colour by name (Colors) or as #AARRGGBB / #RRGGBB.
        private static Color ToColor(string s)
        {
            if (s.StartsWith("#"))
            {
                string hex = s.Substring(1);
                if (hex.Length == 6) hex = "FF" + hex;
                uint v = uint.Parse(hex, NumberStyles.HexNumber, Invariant);
                return ColorHelper.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            return (Color)typeof(Colors).GetProperty(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase).GetValue(null);
        }
    }
}
