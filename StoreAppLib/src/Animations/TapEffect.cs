/*
 * An attached boolean property that, when true on a UIElement, scales the element to 95% while the
 * pointer is pressed and back to full size on release or when the pointer leaves. The change
 * callback wires three pointer events, and release and exit share one handler. The scale is set at
 * once, not animated, on a CompositeTransform that is created when missing.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Animations
{
    // Attached Enabled: the element shrinks a little while pressed and springs back on release.
    public class TapEffect : DependencyObject
    {
        public static readonly DependencyProperty EnabledProperty =
            DependencyProperty.RegisterAttached("Enabled", typeof(bool), typeof(TapEffect), new PropertyMetadata(false, OnEnabledChanged));

        public static bool GetEnabled(DependencyObject element)
        {
            return (bool)element.GetValue(EnabledProperty);
        }

        public static void SetEnabled(DependencyObject element, bool value)
        {
            element.SetValue(EnabledProperty, value);
        }

        private static void OnEnabledChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            // Targets that are not UIElements are ignored without error.
            var element = source as UIElement;
            if (element == null)
            {
                return;
            }
            // Detaching first means that setting true again adds no second copy of the handlers,
            // and that false leaves the element with none.
            element.PointerPressed -= OnPointerPressed;
            element.PointerReleased -= OnPointerReleased;
            element.PointerExited -= OnPointerReleased;
            if ((bool)args.NewValue)
            {
                element.PointerPressed += OnPointerPressed;
                element.PointerReleased += OnPointerReleased;
                element.PointerExited += OnPointerReleased;
            }
        }

        private static void OnPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            Scale((UIElement)sender, 0.95);
        }

        private static void OnPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            Scale((UIElement)sender, 1);
        }

        private static void Scale(UIElement element, double scale)
        {
            var transform = element.RenderTransform as CompositeTransform;
            if (transform == null)
            {
                // A new transform is centred so the element shrinks about its middle; an existing
                // CompositeTransform keeps its own origin, translation and rotation.
                element.RenderTransform = transform = new CompositeTransform();
                element.RenderTransformOrigin = new Point(0.5, 0.5);
            }
            transform.ScaleX = scale;
            transform.ScaleY = scale;
        }
    }
}
