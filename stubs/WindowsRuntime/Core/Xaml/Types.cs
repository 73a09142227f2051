// Stand-in for the Windows Runtime: small Windows.UI.Xaml and Windows.UI.Xaml.Input types (structs, enums, delegates, event arguments).
using System;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Xaml.Input;

namespace Windows.UI.Xaml
{
    public enum Visibility { Visible = 0, Collapsed = 1 }
    public enum HorizontalAlignment { Left = 0, Center = 1, Right = 2, Stretch = 3 }
    public enum VerticalAlignment { Top = 0, Center = 1, Bottom = 2, Stretch = 3 }
    public enum TextWrapping { NoWrap = 1, Wrap = 2 }
    public enum TextTrimming { None = 0, WordEllipsis = 2 }
    public enum LineStackingStrategy { MaxHeight = 0, BlockLineHeight = 1, BaselineToBaseline = 2 }
    public enum GridUnitType { Auto = 0, Pixel = 1, Star = 2 }

    public partial struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public static bool operator ==(Thickness a, Thickness b) { return a.Left == b.Left && a.Top == b.Top && a.Right == b.Right && a.Bottom == b.Bottom; }
        public static bool operator !=(Thickness a, Thickness b) { return !(a == b); }
        public override bool Equals(object o) { return o is Thickness && (Thickness)o == this; }
        public override int GetHashCode() { return Left.GetHashCode() ^ Top.GetHashCode() ^ Right.GetHashCode() ^ Bottom.GetHashCode(); }
        public override string ToString() { return Left + "," + Top + "," + Right + "," + Bottom; }
    }

    public partial struct CornerRadius
    {
        public CornerRadius(double uniformRadius) : this(uniformRadius, uniformRadius, uniformRadius, uniformRadius) { }
        public CornerRadius(double topLeft, double topRight, double bottomRight, double bottomLeft) { TopLeft = topLeft; TopRight = topRight; BottomRight = bottomRight; BottomLeft = bottomLeft; }
        public double TopLeft { get; set; }
        public double TopRight { get; set; }
        public double BottomRight { get; set; }
        public double BottomLeft { get; set; }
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
        public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; HasTimeSpan = true; }
        public TimeSpan TimeSpan { get; private set; }
        public bool HasTimeSpan { get; private set; }
        public static Duration Automatic { get { return new Duration(); } }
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
        internal bool handled;
        public RoutedEventArgs() { }
        public object OriginalSource { get; internal set; }
    }

    public sealed partial class SizeChangedEventArgs : RoutedEventArgs
    {
        internal SizeChangedEventArgs(Size previousSize, Size newSize) { PreviousSize = previousSize; NewSize = newSize; }
        public Size PreviousSize { get; private set; }
        public Size NewSize { get; private set; }
    }
}

namespace Windows.UI.Xaml.Input
{
    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);
    public delegate void PointerEventHandler(object sender, PointerRoutedEventArgs e);

    public sealed partial class TappedRoutedEventArgs : RoutedEventArgs
    {
        public TappedRoutedEventArgs() { }
        public bool Handled { get { return handled; } set { handled = value; } }
    }

    public sealed partial class PointerRoutedEventArgs : RoutedEventArgs
    {
        internal Point Position;
        internal PointerRoutedEventArgs() { }
        public bool Handled { get { return handled; } set { handled = value; } }

        public PointerPoint GetCurrentPoint(UIElement relativeTo)
        {
            Point origin = relativeTo != null ? relativeTo.ToRoot(new Point(0, 0)) : new Point(0, 0);
            return new PointerPoint(new Point(Position.X - origin.X, Position.Y - origin.Y));
        }
    }
}
