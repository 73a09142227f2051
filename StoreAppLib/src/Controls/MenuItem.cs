/*
 * A tappable menu entry with a Label, an Id for commands, and brushes its template can use. A tap
 * is marked handled and passed to the Menu that last filled the item, which closes the popup and
 * raises MenuItemInvoked. Owner is set only by Menu.FillItems, so a menu must have filled the item
 * before it is tapped.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Controls
{
    public class MenuItem : ContentControl, IMenuItem
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(MenuItem), new PropertyMetadata(null));
        /// <summary>
        /// Id is typed as object so any value can reach MenuCommand; AppBarButtonPage appends it to
        /// text.
        /// </summary>
        public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(object), typeof(MenuItem), new PropertyMetadata(null));
        /// <summary>
        /// Menu.FillItems fills separator values only on MenuSeparator instances, so these two stay
        /// as set here.
        /// </summary>
        public static readonly DependencyProperty SeparatorThicknessProperty = DependencyProperty.Register("SeparatorThickness", typeof(double), typeof(MenuItem), new PropertyMetadata(0d));
        public static readonly DependencyProperty SeparatorColorProperty = DependencyProperty.Register("SeparatorColor", typeof(SolidColorBrush), typeof(MenuItem), new PropertyMetadata(null));
        public static readonly DependencyProperty PointerOverBackgroundProperty = DependencyProperty.Register("PointerOverBackground", typeof(SolidColorBrush), typeof(MenuItem), new PropertyMetadata(null));
        public static readonly DependencyProperty PressedBackgroundProperty = DependencyProperty.Register("PressedBackground", typeof(SolidColorBrush), typeof(MenuItem), new PropertyMetadata(null));

        // The menu that shows this item last; a tap is reported to it.
        internal Menu Owner;

        public MenuItem()
        {
            DefaultStyleKey = typeof(MenuItem);
        }

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public object Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// This is a plain property, not a dependency property, so it cannot be bound or styled.
        /// </summary>
        public IMenuItem XMALMenuItem { get; set; }

        public double SeparatorThickness
        {
            get { return (double)GetValue(SeparatorThicknessProperty); }
            set { SetValue(SeparatorThicknessProperty, value); }
        }

        public SolidColorBrush SeparatorColor
        {
            get { return (SolidColorBrush)GetValue(SeparatorColorProperty); }
            set { SetValue(SeparatorColorProperty, value); }
        }

        public SolidColorBrush PointerOverBackground
        {
            get { return (SolidColorBrush)GetValue(PointerOverBackgroundProperty); }
            set { SetValue(PointerOverBackgroundProperty, value); }
        }

        public SolidColorBrush PressedBackground
        {
            get { return (SolidColorBrush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }

        protected override void OnTapped(TappedRoutedEventArgs e)
        {
            base.OnTapped(e);
            // Marking the tap handled stops it from routing on to the elements that contain the
            // popup.
            e.Handled = true;
            // Invoke closes the popup before it raises MenuItemInvoked.
            Owner.Invoke(this);
        }
    }
}
