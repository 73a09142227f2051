/*
 * A popup menu control. Show fills the template's ItemsHost panel with Items and opens the menu in
 * a PopupManager anchored to an element. Tapping a MenuItem calls Invoke, which closes the popup
 * and raises MenuItemInvoked. FillItems runs from both Show and OnApplyTemplate because the panel
 * exists only after the template is applied. The instance SeparatorColor and SeparatorThickness
 * are handed to separators that have none of their own.
 */
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Controls
{
    public delegate void MenuItemInvokedEventHandler(object sender, MenuItem item);

    // Shown in a PopupManager; its template's ItemsHost panel lists the items. Items may be
    // shared by several menus, so each Show moves them into this menu's panel.
    public class Menu : Control
    {
        /// <summary>
        /// Items is a plain List, so items added later reach the panel only on the next Show or
        /// template application.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(List<IMenuItem>), typeof(Menu), new PropertyMetadata(null));
        public static readonly DependencyProperty PointerOverBackgroundProperty = DependencyProperty.Register("PointerOverBackground", typeof(SolidColorBrush), typeof(Menu), new PropertyMetadata(null));
        public static readonly DependencyProperty PressedBackgroundProperty = DependencyProperty.Register("PressedBackground", typeof(SolidColorBrush), typeof(Menu), new PropertyMetadata(null));
        public static readonly DependencyProperty SeparatorColorProperty = DependencyProperty.Register("SeparatorColor", typeof(SolidColorBrush), typeof(Menu), new PropertyMetadata(null));
        /// <summary>
        /// This default of 1 is copied to separators whose own thickness is still 0.
        /// </summary>
        public static readonly DependencyProperty SeparatorThicknessProperty = DependencyProperty.Register("SeparatorThickness", typeof(double), typeof(Menu), new PropertyMetadata(1d));

        /// <summary>
        /// These are app-wide values shared by all menus, with starting values set in the static
        /// constructor.
        /// </summary>
        public static SolidColorBrush MenuPointerOverBackground { get; set; }
        public static SolidColorBrush MenuPressedBackground { get; set; }
        public static SolidColorBrush MenuSeparatorColor { get; set; }
        public static double MenuSeparatorThickness { get; set; }
        public static SolidColorBrush MenuBackground { get; set; }
        public static SolidColorBrush MenuForeground { get; set; }
        public static SolidColorBrush MenuBorderColor { get; set; }
        public static double MenuBorderThickness { get; set; }

        /// <summary>
        /// This stays null until OnApplyTemplate finds the ItemsHost part, and FillItems does
        /// nothing while it is null.
        /// </summary>
        private Panel itemsHost;
        /// <summary>
        /// This is the popup from the latest Show, and Invoke closes it.
        /// </summary>
        private PopupManager popupManager;

        public event MenuItemInvokedEventHandler MenuItemInvoked;

        static Menu()
        {
            MenuPointerOverBackground = new SolidColorBrush(Colors.LightGray);
            MenuPressedBackground = new SolidColorBrush(Colors.Gray);
            MenuSeparatorColor = new SolidColorBrush(Colors.Gray);
            MenuSeparatorThickness = 1;
            MenuBackground = new SolidColorBrush(Colors.White);
            MenuForeground = new SolidColorBrush(Colors.Black);
            MenuBorderColor = new SolidColorBrush(Colors.Gray);
            MenuBorderThickness = 1;
        }

        public Menu()
        {
            DefaultStyleKey = typeof(Menu);
            // Starting with an empty list lets FillItems enumerate before anything is added.
            Items = new List<IMenuItem>();
        }

        public List<IMenuItem> Items
        {
            get { return (List<IMenuItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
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

        public SolidColorBrush SeparatorColor
        {
            get { return (SolidColorBrush)GetValue(SeparatorColorProperty); }
            set { SetValue(SeparatorColorProperty, value); }
        }

        public double SeparatorThickness
        {
            get { return (double)GetValue(SeparatorThicknessProperty); }
            set { SetValue(SeparatorThicknessProperty, value); }
        }

        public void Show(FrameworkElement relativeSource, PopupAlignment alignment)
        {
            // A menu shown before still sits in its earlier PopupManager.
            if (popupManager != null)
            {
                // Clearing Content detaches this menu from the old popup so it can become the
                // content of the new one, since an element can have only one parent.
                popupManager.Close();
                popupManager.Content = null;
            }
            // On the first Show the template may not be applied yet, so this does nothing and
            // OnApplyTemplate fills the panel later.
            FillItems();
            popupManager = PopupManager.Open(relativeSource, this, alignment);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            itemsHost = GetTemplateChild("ItemsHost") as Panel;
            FillItems();
        }

        internal void Invoke(MenuItem item)
        {
            // Show must have run first, because only Show sets popupManager.
            popupManager.Close();
            if (MenuItemInvoked != null)
            {
                MenuItemInvoked(this, item);
            }
        }

        private void FillItems()
        {
            if (itemsHost == null)
            {
                return;
            }
            // The panel is cleared first so that filling it again does not duplicate items.
            itemsHost.Children.Clear();
            foreach (var item in Items)
            {
                // Every IMenuItem must be a FrameworkElement for this cast; MenuItem and
                // MenuSeparator both are.
                var element = (FrameworkElement)item;
                // An item already in another menu's panel is taken out of it first, so that menu
                // lacks the item until it is filled again.
                var panel = element.Parent as Panel;
                if (panel != null)
                {
                    panel.Children.Remove(element);
                }
                var menuItem = item as MenuItem;
                if (menuItem != null)
                {
                    // Owner follows the menu that filled the item most recently, so a tap goes to
                    // the menu now showing it.
                    menuItem.Owner = this;
                }
                var separator = item as MenuSeparator;
                // Only a null colour and a zero thickness count as unset. A copied value stays on
                // the separator, so a later menu with different settings does not replace it.
                if (separator != null && separator.SeparatorColor == null)
                {
                    separator.SeparatorColor = SeparatorColor;
                }
                if (separator != null && separator.SeparatorThickness == 0)
                {
                    separator.SeparatorThickness = SeparatorThickness;
                }
                itemsHost.Children.Add(element);
            }
        }
    }
}
