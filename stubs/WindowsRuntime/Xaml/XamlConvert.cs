// Stand-in for the Windows Runtime's XAML loader: conversion of attribute text to property values.
using System;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using Windows.Foundation;
using Windows.UI;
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
            if (type == typeof(double))
            {
                if (s == "Auto" || s == "NaN") return double.NaN;
                if (s == "Infinity") return double.PositiveInfinity;
                return double.Parse(s, Invariant);
            }
            if (type.IsEnum) return Enum.Parse(type, s, true);
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(s, type, Invariant);
            if (type == typeof(Type)) return XamlLoader.ResolveTypeName(s, context);
            if (type == typeof(Uri)) return ToUri(s);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(s, Invariant);
            if (type == typeof(Thickness))
            {
                double[] v = Numbers(s);
                if (v.Length == 1) return new Thickness(v[0]);
                if (v.Length == 2) return new Thickness(v[0], v[1], v[0], v[1]);
                return new Thickness(v[0], v[1], v[2], v[3]);
            }
            if (type == typeof(CornerRadius))
            {
                double[] v = Numbers(s);
                return v.Length == 1 ? new CornerRadius(v[0]) : new CornerRadius(v[0], v[1], v[2], v[3]);
            }
            if (type == typeof(Point))
            {
                double[] v = Numbers(s);
                return new Point(v[0], v[1]);
            }
            if (type == typeof(GridLength))
            {
                if (s == "Auto") return GridLength.Auto;
                if (s.EndsWith("*")) return new GridLength(s == "*" ? 1 : double.Parse(s.TrimEnd('*'), Invariant), GridUnitType.Star);
                return new GridLength(double.Parse(s, Invariant));
            }
            if (type == typeof(Color)) return ToColor(s);
            if (type.IsAssignableFrom(typeof(SolidColorBrush))) return new SolidColorBrush(ToColor(s));
            if (type == typeof(FontFamily)) return new FontFamily(s);
            if (type.IsAssignableFrom(typeof(BitmapImage))) return new BitmapImage(ToUri(s));
            return ByConvention(s, type);
        }

        // Named values such as FontWeights.Bold (a static property of <Type>s or of the type itself), else a constructor.
        private static object ByConvention(string s, Type type)
        {
            foreach (var owner in new[] { type.Assembly.GetType(type.Namespace + "." + type.Name + "s"), type })
            {
                PropertyInfo named = owner == null ? null : owner.GetProperty(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                if (named != null && type.IsAssignableFrom(named.PropertyType)) return named.GetValue(null);
            }
            if (type.GetConstructor(new[] { typeof(string) }) != null) return Activator.CreateInstance(type, s);
            if (type.GetConstructor(new[] { typeof(TimeSpan) }) != null) return Activator.CreateInstance(type, TimeSpan.Parse(s, Invariant));
            throw new FormatException("Cannot convert '" + s + "' to " + type.FullName);
        }

        private static double[] Numbers(string s)
        {
            string[] parts = s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var values = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++) values[i] = double.Parse(parts[i], Invariant);
            return values;
        }

        private static Uri ToUri(string s)
        {
            Uri uri;
            if (Uri.TryCreate(s, UriKind.Absolute, out uri) && !uri.IsFile) return uri;
            return new Uri("ms-appx:///" + s.TrimStart('/'));
        }

        internal static Color ToColor(string s)
        {
            if (s.StartsWith("#"))
            {
                string hex = s.Substring(1);
                if (hex.Length == 6) hex = "FF" + hex;
                uint v = uint.Parse(hex, NumberStyles.HexNumber, Invariant);
                return ColorHelper.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            PropertyInfo named = typeof(Colors).GetProperty(s, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            if (named == null) throw new FormatException("Unknown colour '" + s + "'");
            return (Color)named.GetValue(null);
        }
    }
}
