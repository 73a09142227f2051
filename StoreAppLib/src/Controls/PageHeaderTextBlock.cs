/*
 * A page-header control that shows a "Segoe UI Symbol" arrow as its content and, when tapped,
 * opens a popup menu built from items registered for the whole app. The static constructor copies
 * Menu's static style values into this class's static properties. Each instance's constructor then
 * builds its own Menu from those values and from globalMenu, so styles and items must be set
 * before a header is created. Choosing a global navigation item walks up the Parent chain to a
 * Frame, raises GlobalNavigationInvoked so handlers can cancel it or supply a parameter, and then
 * navigates on the dispatcher.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace StoreAppLib.Controls
{
    [TemplatePart(Name = "Presenter")]
    public class PageHeaderTextBlock : ContentControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(PageHeaderTextBlock), new PropertyMetadata(null));
        public static readonly DependencyProperty ArrowProperty = DependencyProperty.Register("Arrow", typeof(string), typeof(PageHeaderTextBlock), new PropertyMetadata(null));
        public static readonly DependencyProperty LineStackingStrategyProperty = DependencyProperty.Register("LineStackingStrategy", typeof(LineStackingStrategy), typeof(PageHeaderTextBlock), new PropertyMetadata(LineStackingStrategy.BlockLineHeight));
        public static readonly DependencyProperty LineHeightProperty = DependencyProperty.Register("LineHeight", typeof(double), typeof(PageHeaderTextBlock), new PropertyMetadata(0d));
        public static readonly DependencyProperty ArrowSizeProperty = DependencyProperty.Register("ArrowSize", typeof(double), typeof(PageHeaderTextBlock), new PropertyMetadata(0d));
        public static readonly DependencyProperty ArrowRenderTransformProperty = DependencyProperty.Register("ArrowRenderTransform", typeof(Transform), typeof(PageHeaderTextBlock), new PropertyMetadata(null));
        public static readonly DependencyProperty MenuProperty = DependencyProperty.Register("Menu", typeof(Menu), typeof(PageHeaderTextBlock), new PropertyMetadata(null));


        /// <summary>
        /// Shared styling for every header's menu. These are read only in the instance constructor,
        /// so a change affects headers created afterwards, not menus that already exist.
        /// </summary>
        public static SolidColorBrush MenuPointerOverBackground { get; set; }
        public static SolidColorBrush MenuPressedBackground { get; set; }
        public static SolidColorBrush MenuSeparatorColor { get; set; }
        public static double MenuSeparatorThickness { get; set; }
        public static SolidColorBrush MenuBackground { get; set; }
        public static SolidColorBrush MenuForeground { get; set; }
        public static SolidColorBrush MenuBorderColor { get; set; }
        public static double MenuBorderThickness { get; set; }
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public string Arrow
        {
            get { return (string)GetValue(ArrowProperty); }
            set { SetValue(ArrowProperty, value); }
        }
        public Transform ArrowRenderTransform
        {
            get { return (Transform)GetValue(ArrowRenderTransformProperty); }
            set { SetValue(ArrowRenderTransformProperty, value); }
        }
        public double ArrowSize
        {
            get { return (double)GetValue(ArrowSizeProperty); }
            set { SetValue(ArrowSizeProperty, value); }
        }
        public double LineHeight
        {
            get { return (double)GetValue(LineHeightProperty); }
            set { SetValue(LineHeightProperty, value); }
        }
        public Menu Menu
        {
            get { return (Menu)GetValue(MenuProperty); }
            set { SetValue(MenuProperty, value); }
        }
        public LineStackingStrategy LineStackingStrategy
        {
            get { return (LineStackingStrategy)GetValue(LineStackingStrategyProperty); }
            set { SetValue(LineStackingStrategyProperty, value); }
        }

        /// <summary>
        /// App-wide menu items shared by all instances. AddMenu appends to this list, but each
        /// header copies the items once when it is constructed, so items added later are missing
        /// from existing headers.
        /// </summary>
        private static IList<IMenuItem> globalMenu = new List<IMenuItem>();
        private TextBlock arrow;
        private GlobalNavigationInvokedEventHandler globalNavigationInvoked;
        public event GlobalNavigationInvokedEventHandler GlobalNavigationInvoked
        {
            add { globalNavigationInvoked += value; }
            remove { globalNavigationInvoked -= value; }
        }

        static PageHeaderTextBlock()
        {
            MenuPointerOverBackground = Controls.Menu.MenuPointerOverBackground;
            MenuPressedBackground = Controls.Menu.MenuPressedBackground;
            MenuSeparatorColor = Controls.Menu.MenuSeparatorColor;
            MenuSeparatorThickness = Controls.Menu.MenuSeparatorThickness;
            MenuBackground = Controls.Menu.MenuBackground;
            MenuForeground = Controls.Menu.MenuForeground;
            MenuBorderColor = Controls.Menu.MenuBorderColor;
            MenuBorderThickness = Controls.Menu.MenuBorderThickness;
        }

        public PageHeaderTextBlock()
        {
            DefaultStyleKey = typeof(PageHeaderTextBlock);


            // Inside the constructor Menu still holds its registered default of null, so each new
            // header gets its own Menu filled with a snapshot of globalMenu.
            if (Menu == null && globalMenu != null)
            {
                Menu = new Menu();
                Menu.PointerOverBackground = MenuPointerOverBackground;
                Menu.PressedBackground = MenuPressedBackground;
                Menu.SeparatorColor = MenuSeparatorColor;
                Menu.SeparatorThickness = MenuSeparatorThickness;
                Menu.Background = MenuBackground;
                Menu.Foreground = MenuForeground;
                Menu.BorderBrush = MenuBorderColor;
                Menu.BorderThickness = new Thickness(MenuBorderThickness);
                foreach(var item in globalMenu)
                {
                    Menu.Items.Add(item);
                }
                Menu.MenuItemInvoked += OnMenuItemInvoked;
            }

            arrow = new TextBlock();
            // At construction this reads the registered default, BlockLineHeight. A value set
            // later on the header is not pushed to the arrow.
            arrow.LineStackingStrategy = LineStackingStrategy;
            arrow.FontFamily = new FontFamily("Segoe UI Symbol");
            arrow.TextTrimming = TextTrimming.None;
            arrow.TextWrapping = TextWrapping.NoWrap;
            // Assigning Content here also runs OnContentChanged with a non-null value, which goes
            // straight to the base handler.
            Content = arrow;
        }

        public static void AddMenu(IMenuItem menuItem)
        {
            globalMenu.Add(menuItem);
        }

        /// <summary>
        /// Arrow, ArrowSize and LineHeight have no change callbacks. They reach the TextBlock only
        /// here and when Content is cleared, so changes made after the template is applied do not
        /// show until one of those happens again.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            arrow.Text = Arrow;
            arrow.FontSize = ArrowSize;
            arrow.LineHeight = LineHeight;
        }

        protected override void OnTapped(TappedRoutedEventArgs e)
        {
            base.OnTapped(e);
                        
            // An empty menu, for example when nothing was registered through AddMenu, is not
            // shown. The tap then does nothing beyond the base handling.
            if (Menu.Items.Count > 0)
            {
                Menu.Show(this, PopupAlignment.BottomRight);
            }
        }

        /// <summary>
        /// Clearing Content puts the arrow back instead of leaving the header empty. The
        /// reassignment re-enters this method with the arrow as newContent, which reaches the base
        /// handler.
        /// </summary>
        protected override void OnContentChanged(object oldContent, object newContent)
        {

            if (newContent == null)
            {
                arrow.Text = Arrow;
                arrow.FontSize = ArrowSize;
                arrow.LineHeight = LineHeight;
                Content = arrow;
            }
            else
            {
                base.OnContentChanged(oldContent, newContent);
            }
        }

        /// <summary>
        /// This is async void because it is an event handler. Items of any type other than
        /// GlobalNavigationMenuItem are ignored.
        /// </summary>
        private async void OnMenuItemInvoked(object sender, MenuItem menuItem)
        {
            if (menuItem is GlobalNavigationMenuItem)
            {
                var item = menuItem as GlobalNavigationMenuItem;
                FrameworkElement parent = this;
                var cancel = false;
                // The loop climbs until it reaches a Frame or an element with no Parent. It also
                // marks the navigation as cancelled if any Page on the way has exactly the item's
                // target type. For example, a header inside MainPage inside a Frame, with
                // item.Page set to typeof(MainPage), ends with parent set to the Frame and cancel
                // set to true, so the current page is not loaded again.
                while (parent.Parent != null && !(parent is Frame))
                {
                    parent = parent.Parent as FrameworkElement;
                    if (parent is Page && parent.GetType() == item.Page)
                    {
                        cancel = true;
                    }
                }
                // If the loop stops without finding a Frame, Frame is null and the check below
                // skips navigation.
                var arguments = new GlobalNavigationEventArgs(parent as Frame);
                arguments.Cancel = cancel;
                // Handlers see the computed Cancel flag and may change it. The navigation
                // parameter is read from the arguments only after the handlers have run.
                if (globalNavigationInvoked != null)
                {
                    globalNavigationInvoked(item, arguments);
                }
                if (!arguments.Cancel && arguments.Frame != null)
                {
                    // Navigate is queued on the control's dispatcher at Normal priority, and the
                    // handler awaits that queued call.
                    await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        arguments.Frame.Navigate(item.Page, arguments.NavigationParamenter);
                    });
                }
            }
        }
    }
}
