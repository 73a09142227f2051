/*
 * A button that opens its Menu popup above itself when clicked; when an item of that menu is
 * tapped, the item's Id is passed to MenuCommand. The Menu property's change callback subscribes
 * the button to the new menu's MenuItemInvoked event, so Menu.Invoke reaches this button.
 */
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace StoreAppLib.Controls
{
    // Shows Caption under its content; a click opens Menu above the button and the chosen
    // item's Id goes to MenuCommand.
    public class AppBarButton : Button
    {
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(AppBarButton), new PropertyMetadata(null));
        public static readonly DependencyProperty MenuProperty = DependencyProperty.Register("Menu", typeof(Menu), typeof(AppBarButton), new PropertyMetadata(null, OnMenuChanged));
        public static readonly DependencyProperty MenuCommandProperty = DependencyProperty.Register("MenuCommand", typeof(ICommand), typeof(AppBarButton), new PropertyMetadata(null));

        public AppBarButton()
        {
            // This makes the control use its own default template instead of Button's.
            DefaultStyleKey = typeof(AppBarButton);
            Click += OnClick;
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public Menu Menu
        {
            get { return (Menu)GetValue(MenuProperty); }
            set { SetValue(MenuProperty, value); }
        }

        public ICommand MenuCommand
        {
            get { return (ICommand)GetValue(MenuCommandProperty); }
            set { SetValue(MenuCommandProperty, value); }
        }

        /// <summary>
        /// This links the menu's item taps to OnMenuItemInvoked and, through it, to MenuCommand.
        /// </summary>
        private static void OnMenuChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            ((Menu)args.NewValue).MenuItemInvoked += ((AppBarButton)source).OnMenuItemInvoked;
        }

        private void OnClick(object sender, RoutedEventArgs e)
        {
            if (Menu != null)
            {
                Menu.Show(this, PopupAlignment.Top);
            }
        }

        private void OnMenuItemInvoked(object sender, MenuItem item)
        {
            if (MenuCommand != null)
            {
                // The command receives only the item's Id, which may be null; the item and its
                // Label are not passed.
                MenuCommand.Execute(item.Id);
            }
        }
    }
}
