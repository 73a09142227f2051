/*
 * A templated line between menu items whose thickness and colour Menu.FillItems fills from the
 * menu while they are unset.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Controls
{
    // A line between menu items; without its own colour or thickness it takes the menu's.
    public class MenuSeparator : Control, IMenuItem
    {
        /// <summary>
        /// A value of 0 means unset: Menu then copies its own thickness, 1 by default, so an
        /// explicit 0 is also replaced.
        /// </summary>
        public static readonly DependencyProperty SeparatorThicknessProperty = DependencyProperty.Register("SeparatorThickness", typeof(double), typeof(MenuSeparator), new PropertyMetadata(0d));
        public static readonly DependencyProperty SeparatorColorProperty = DependencyProperty.Register("SeparatorColor", typeof(SolidColorBrush), typeof(MenuSeparator), new PropertyMetadata(null));

        public MenuSeparator()
        {
            DefaultStyleKey = typeof(MenuSeparator);
        }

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
    }
}
