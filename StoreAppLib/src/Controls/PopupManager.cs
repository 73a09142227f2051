/*
 * Shows a content element in a Popup, placed next to another element in the window, with a fade in
 * and a fade out. The static Open builds a manager that is both the popup's child and the
 * content's host, then opens the popup at zero opacity. The first SizeChanged event with a
 * non-zero size sets the popup's offsets and starts the fade-in. Loaded starts listening for
 * window activation, and window deactivation closes the popup. The popup's Closed event fades the
 * manager out, detaches it and stops that listening.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Core;

namespace StoreAppLib.Controls
{
    public sealed partial class PopupManager : ContentControl, IDisposable
    {
        private Popup popup;

        private FrameworkElement content;

        private FrameworkElement relativeSource;

        private Thickness relativeMargin;

        private PopupAlignment popupAlignment;

        private PopupManager(FrameworkElement relativeSource, FrameworkElement content, PopupAlignment alignment)
            : this(relativeSource, content, alignment, new Thickness(0))
        {
        }

        private PopupManager(FrameworkElement relativeSource, FrameworkElement content, PopupAlignment alignment, Thickness relativeMargin)
        {
            this.relativeSource = relativeSource;
            this.content = content;
            this.popupAlignment = alignment;
            this.relativeMargin = relativeMargin;
            Content = content;
            // The manager itself is the popup child, so its own Loaded and SizeChanged events
            // drive placement.
            this.popup = new Popup { Child = this };
            this.popup.Closed += OnPopupClosed;
            Loaded += OnLoaded;
            SizeChanged += OnSizeChanged;
        }

        public static PopupManager Open(FrameworkElement relativeSource, FrameworkElement content, PopupAlignment alignment)
        {
            return Open(relativeSource, content, alignment, new Thickness(0));
        }

        public static PopupManager Open(FrameworkElement relativeSource, FrameworkElement content, PopupAlignment alignment, Thickness relativeMargin)
        {
            PopupManager popupManager = new PopupManager(relativeSource, content, alignment, relativeMargin);

            popupManager.Open();

            return popupManager;
        }

        public void Close()
        {
            // Setting IsOpen to false raises the popup's Closed event, which runs OnPopupClosed.
            this.popup.IsOpen = false;
        }

        public void Dispose()
        {
            // A second Dispose finds popup null and does nothing; after Dispose, Close throws
            // because popup is null, and window activation no longer reaches this manager.
            if (this.popup != null)
            {
                Window.Current.Activated -= OnCurrentWindowActivated;
                this.relativeSource = null;
                this.content = null;
                this.popup = null;
                GC.SuppressFinalize(this);
            }
        }

        private void Open()
        {
            this.popup.IsOpen = false;
            // Opacity 0 hides the content until OnPopupOpened has placed it and faded it from 0 to
            // 1.
            Opacity = 0;
            this.popup.IsOpen = true;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A zero width or height means the content has not been measured yet, and placement
            // needs ActualWidth and ActualHeight. After the first real size the handler unhooks
            // itself, so later resizes neither move nor fade the popup again.
            if (e.NewSize.Width != 0 && e.NewSize.Height != 0)
            {
                this.OnPopupOpened(sender, e);
                SizeChanged -= OnSizeChanged;
            }
        }

        private void OnPopupOpened(object sender, object e)
        {
            // Places the popup against the relative source's position in the window, moved by
            // the margin and kept inside the window, then fades it in.
            var bounds = Window.Current.Bounds;
            var point = this.relativeSource.TransformToVisual(Window.Current.Content).TransformPoint(new Point(0, 0));
            // By default the popup is centred on the source. For example, a source at (100,50)
            // sized 200x40 and a popup sized 100x20 give left 100+(200-100)/2=150 and top
            // 50+(40-20)/2=60.
            double left = point.X + (this.relativeSource.ActualWidth - ActualWidth) / 2;
            double top = point.Y + (this.relativeSource.ActualHeight - ActualHeight) / 2;
            if (this.popupAlignment == PopupAlignment.BottomRight)
            {
                // BottomRight lines up the left edges and puts the popup just under the source.
                // Top keeps the centred left and puts the popup's bottom edge against the source's
                // top.
                left = point.X;
                top = point.Y + this.relativeSource.ActualHeight;
            }
            else if (this.popupAlignment == PopupAlignment.Top)
            {
                top = point.Y - ActualHeight;
            }
            // Left and Top push right and down, while Right and Bottom push back. For example, a
            // margin Left 10 and Right 4 moves the popup 6 to the right.
            left += this.relativeMargin.Left - this.relativeMargin.Right;
            top += this.relativeMargin.Top - this.relativeMargin.Bottom;
            // With a window 800 wide and a popup 100 wide, a left of 760 becomes 700 and a
            // negative left becomes 0. A popup wider than the window ends up at 0.
            this.popup.HorizontalOffset = Math.Max(0, Math.Min(left, bounds.Width - ActualWidth));
            this.popup.VerticalOffset = Math.Max(0, Math.Min(top, bounds.Height - ActualHeight));

            DoubleAnimation opacityAnimation = new DoubleAnimation();
            opacityAnimation.From = 0;
            opacityAnimation.To = 1;
            opacityAnimation.Duration = TimeSpan.FromSeconds(0.35);
            Storyboard.SetTarget(opacityAnimation, this);
            Storyboard.SetTargetProperty(opacityAnimation, "Opacity");
            Storyboard storyBoard = new Storyboard();
            storyBoard.Children.Add(opacityAnimation);
            storyBoard.Begin();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The activation hook is added only once the control is loaded, and OnPopupClosed and
            // Dispose remove it.
            Window.Current.Activated += OnCurrentWindowActivated;
        }

        private void OnPopupClosed(object sender, object e)
        {
            Transitions = new TransitionCollection();
            DoubleAnimation opacityAnimation = new DoubleAnimation();
            opacityAnimation.From = 1;
            opacityAnimation.To = 0;
            opacityAnimation.Duration = TimeSpan.FromSeconds(0.35);
            Storyboard.SetTarget(opacityAnimation, this);
            Storyboard.SetTargetProperty(opacityAnimation, "Opacity");
            Storyboard storyBoard = new Storyboard();
            storyBoard.Children.Add(opacityAnimation);
            storyBoard.Begin();
            // Each static Open builds a new manager, so a closed one is not reopened.
            this.popup.Child = null;
            Window.Current.Activated -= OnCurrentWindowActivated;
        }

        private void OnCurrentWindowActivated(object sender, WindowActivatedEventArgs e)
        {
            // Only Deactivated closes the popup; the other activation states leave it open.
            if (e.WindowActivationState == CoreWindowActivationState.Deactivated)
            {
                this.popup.IsOpen = false;
            }
        }
    }
}
