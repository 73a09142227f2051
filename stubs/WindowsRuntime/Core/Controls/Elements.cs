// Stand-in for the Windows Runtime: Border, TextBlock, TextBox, Button, Image, ScrollViewer and Popup (Windows.UI.Xaml.Controls[.Primitives]).
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Windows.Foundation;
using Windows.UI.Text;
using Windows.UI.Xaml.Media;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml.Controls
{
    public sealed partial class Border : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Border), new PropertyMetadata(null, OnChildChanged));
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Border), new PropertyMetadata(null));
        public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(Border), new PropertyMetadata(null));
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(Border), new PropertyMetadata(new Thickness(0)));
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(Border), new PropertyMetadata(new Thickness(0)));

        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }
        public Brush BorderBrush { get { return (Brush)GetValue(BorderBrushProperty); } set { SetValue(BorderBrushProperty, value); } }
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }

        private Thickness Chrome
        {
            get
            {
                Thickness p = Padding, b = BorderThickness;
                return new Thickness(p.Left + b.Left, p.Top + b.Top, p.Right + b.Right, p.Bottom + b.Bottom);
            }
        }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            return Child != null ? new[] { Child } : NoChildren;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            return MeasureChild(Child, availableSize, Chrome);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            ArrangeChild(Child, finalSize, Chrome);
            return finalSize;
        }
    }

    public sealed partial class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(""));
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register("FontSize", typeof(double), typeof(TextBlock), new PropertyMetadata(15.0));
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register("FontFamily", typeof(FontFamily), typeof(TextBlock), new PropertyMetadata(null));
        public static readonly DependencyProperty FontStyleProperty = DependencyProperty.Register("FontStyle", typeof(FontStyle), typeof(TextBlock), new PropertyMetadata(FontStyle.Normal));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(TextBlock), new PropertyMetadata(null));
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextBlock), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextTrimmingProperty = DependencyProperty.Register("TextTrimming", typeof(TextTrimming), typeof(TextBlock), new PropertyMetadata(TextTrimming.None));
        public static readonly DependencyProperty LineHeightProperty = DependencyProperty.Register("LineHeight", typeof(double), typeof(TextBlock), new PropertyMetadata(0.0));
        public static readonly DependencyProperty LineStackingStrategyProperty = DependencyProperty.Register("LineStackingStrategy", typeof(LineStackingStrategy), typeof(TextBlock), new PropertyMetadata(LineStackingStrategy.MaxHeight));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public double FontSize { get { return (double)GetValue(FontSizeProperty); } set { SetValue(FontSizeProperty, value); } }
        public FontFamily FontFamily { get { return (FontFamily)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }
        public FontStyle FontStyle { get { return (FontStyle)GetValue(FontStyleProperty); } set { SetValue(FontStyleProperty, value); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public TextTrimming TextTrimming { get { return (TextTrimming)GetValue(TextTrimmingProperty); } set { SetValue(TextTrimmingProperty, value); } }
        public double LineHeight { get { return (double)GetValue(LineHeightProperty); } set { SetValue(LineHeightProperty, value); } }
        public LineStackingStrategy LineStackingStrategy { get { return (LineStackingStrategy)GetValue(LineStackingStrategyProperty); } set { SetValue(LineStackingStrategyProperty, value); } }

        protected override Size MeasureOverride(Size availableSize)
        {
            return MeasureText(Text, FontSize, LineHeight, TextWrapping == TextWrapping.Wrap, availableSize.Width);
        }

        // Text is measured by its length: at font size 15 a character is 8 pixels wide and a line 20 pixels high.
        internal static Size MeasureText(string text, double fontSize, double lineHeight, bool wrap, double maxWidth)
        {
            // Unlike the platform, no font metrics are read: FontFamily, FontStyle and
            // TextTrimming have no effect, and wrapping splits by width alone rather than at word
            // breaks. Example: "Development" at size 15 measures 11 × 8 = 88 wide by 20 high; with
            // wrap on and maxWidth 50 it counts ceil(88 / 50) = 2 lines, giving width 50 and
            // height 40.
            double charWidth = fontSize * 8 / 15, line = lineHeight > 0 ? lineHeight : fontSize * 20 / 15;
            double width = 0;
            int lines = 0;
            foreach (string part in (text ?? "").Split('\n'))
            {
                double w = part.Length * charWidth;
                int n = 1;
                if (wrap && w > maxWidth && maxWidth > 0)
                {
                    n = (int)Math.Ceiling(w / maxWidth);
                    w = maxWidth;
                }
                width = Math.Max(width, w);
                lines += n;
            }
            return new Size(width, lines * line);
        }
    }

    public partial class TextBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata(""));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TextBox), new PropertyMetadata(false));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }

        protected override Size MeasureOverride(Size availableSize)
        {
            // The text box is sized from its text alone, not from a control template as on the
            // platform. For example, "Anna" gives 4 × 8 + 16 = 48, raised to the 64 minimum, and
            // 20 + 12 = 32 high.
            Size text = TextBlock.MeasureText(Text, 15, 0, false, 0);
            return new Size(Math.Max(64, text.Width + 16), Math.Max(32, text.Height + 12));
        }
    }

    public partial class Button : Primitives.ButtonBase
    {
    }

    public sealed partial class Image : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(Image), new PropertyMetadata(null));

        public ImageSource Source { get { return (ImageSource)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
    }

    public sealed partial class ScrollViewerViewChangedEventArgs
    {
        public bool IsIntermediate { get; internal set; }
    }

    // Scrolls its content vertically; the offset changes at once and ViewChanged follows from the dispatcher.
    public sealed partial class ScrollViewer : ContentControl
    {
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(ScrollViewer), new PropertyMetadata(0.0));

        private double extentHeight;

        public double VerticalOffset { get { return (double)GetValue(VerticalOffsetProperty); } }

        public event EventHandler<ScrollViewerViewChangedEventArgs> ViewChanged;

        public void ScrollToVerticalOffset(double offset)
        {
            // Only the lower bound is enforced here; the platform also clamps the offset to the
            // scrollable height, while in this stub it can run past the end of the content.
            SetValue(VerticalOffsetProperty, Math.Max(0, offset));
            Shell.Enqueue(() => RaiseViewChanged(false));
        }

        // A drag by the user (the host's scroll command): the view moves, an intermediate ViewChanged, then the final one.
        internal void Drag(double dy)
        {
            SetValue(VerticalOffsetProperty, Math.Max(0, VerticalOffset + dy));
            RaiseViewChanged(true);
            RaiseViewChanged(false);
        }

        private void RaiseViewChanged(bool intermediate)
        {
            if (ViewChanged != null) ViewChanged(this, new ScrollViewerViewChangedEventArgs { IsIntermediate = intermediate });
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            Size content = Slot.Measure(new Size(availableSize.Width, double.PositiveInfinity), BorderThickness);
            extentHeight = content.Height;
            return new Size(Math.Min(content.Width, availableSize.Width), Math.Min(content.Height, availableSize.Height));
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var child = Slot.Child;
            if (child != null) child.Arrange(new Rect(0, -VerticalOffset, finalSize.Width, Math.Max(extentHeight, finalSize.Height)));
            return finalSize;
        }
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public partial class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), new PropertyMetadata(null));

        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }

        public event RoutedEventHandler Click;

        // A tap on the button: Click, then the command.
        internal void PerformClick()
        {
            if (Click != null) Click(this, new RoutedEventArgs());
            // The command always receives null, where the platform's button passes
            // CommandParameter. CanExecute is checked only at tap time, instead of the button
            // being disabled through CanExecuteChanged.
            ICommand command = Command;
            if (command != null && command.CanExecute(null)) command.Execute(null);
        }
    }

    // Shows its child above the window while open, at Canvas.Left/Top plus HorizontalOffset/VerticalOffset.
    public sealed partial class Popup : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register("Child", typeof(UIElement), typeof(Popup), new PropertyMetadata(null, OnChildChanged));
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(Popup), new PropertyMetadata(false, OnIsOpenChanged));
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(Popup), new PropertyMetadata(0.0));
        public static readonly DependencyProperty VerticalOffsetProperty = DependencyProperty.Register("VerticalOffset", typeof(double), typeof(Popup), new PropertyMetadata(0.0));

        public UIElement Child { get { return (UIElement)GetValue(ChildProperty); } set { SetValue(ChildProperty, value); } }
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public double HorizontalOffset { get { return (double)GetValue(HorizontalOffsetProperty); } set { SetValue(HorizontalOffsetProperty, value); } }
        public double VerticalOffset { get { return (double)GetValue(VerticalOffsetProperty); } set { SetValue(VerticalOffsetProperty, value); } }

        public event EventHandler<object> Opened;
        public event EventHandler<object> Closed;

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var popup = (Popup)d;
            Shell.OpenPopups.Remove(popup);
            if ((bool)e.NewValue)
            {
                Shell.OpenPopups.Add(popup);
                if (popup.Opened != null) popup.Opened(popup, null);
            }
            else if (popup.Closed != null) popup.Closed(popup, null);
        }
    }
}
