// Stand-in for the Windows Runtime: small Windows.UI.Xaml and Windows.UI.Xaml.Input types (structs, enums, delegates, event arguments).
using System;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.UI.Core;

namespace Windows.UI.Xaml
{
    public enum Visibility { Visible = 0, Collapsed = 1 }
    public enum HorizontalAlignment { Left = 0, Center = 1, Right = 2, Stretch = 3 }
    /// <summary>
    /// Bottom (2) is not defined in this stub, unlike the Windows Runtime enum, so no element here
    /// can be aligned to the bottom edge.
    /// </summary>
    public enum VerticalAlignment { Top = 0, Center = 1, Stretch = 3 }
    public enum TextWrapping { NoWrap = 1, Wrap = 2 }
    public enum TextTrimming { None = 0 }
    public enum LineStackingStrategy { MaxHeight = 0, BlockLineHeight = 1 }
    public enum GridUnitType { Auto = 0, Pixel = 1, Star = 2 }

    public partial struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public partial struct GridLength
    {
        public GridLength(double pixels) : this(pixels, GridUnitType.Pixel) { }
        public GridLength(double value, GridUnitType type) { Value = value; GridUnitType = type; }
        public double Value { get; private set; }
        public GridUnitType GridUnitType { get; private set; }
        public bool IsAuto { get { return GridUnitType == GridUnitType.Auto; } }
        public bool IsStar { get { return GridUnitType == GridUnitType.Star; } }
        public bool IsAbsolute { get { return GridUnitType == GridUnitType.Pixel; } }
        public static GridLength Auto { get { return new GridLength(1, GridUnitType.Auto); } }
    }

    public partial struct Duration
    {
        public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; }
        public TimeSpan TimeSpan { get; private set; }
        public static implicit operator Duration(TimeSpan timeSpan) { return new Duration(timeSpan); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class TemplatePartAttribute : Attribute
    {
        public string Name;
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);
    public delegate void WindowActivatedEventHandler(object sender, WindowActivatedEventArgs e);
    public delegate void SuspendingEventHandler(object sender, SuspendingEventArgs e);
    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public sealed partial class ApplicationInitializationCallbackParams
    {
    }

    public partial class RoutedEventArgs
    {
    }

    public sealed partial class SizeChangedEventArgs : RoutedEventArgs
    {
        internal SizeChangedEventArgs(Size newSize) { NewSize = newSize; }
        /// <summary>
        /// Only NewSize is kept here, while the Windows Runtime event arguments also carry
        /// PreviousSize.
        /// </summary>
        public Size NewSize { get; private set; }
    }
}

namespace Windows.UI.Xaml.Input
{
    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);
    public delegate void PointerEventHandler(object sender, PointerRoutedEventArgs e);

    public sealed partial class TappedRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// These arguments carry only Handled here. The Windows Runtime class also gives the tap
        /// position through GetPosition, and the device through PointerDeviceType.
        /// </summary>
        public bool Handled { get; set; }
    }

    public sealed partial class PointerRoutedEventArgs : RoutedEventArgs
    {
    }
}
