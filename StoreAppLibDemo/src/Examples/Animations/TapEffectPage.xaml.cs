/*
 * A demo page that counts taps on a border and clicks on a button in one shared counter and shows
 * the total in tapCount.
 */
using StoreAppLibDemo.Common;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace StoreAppLibDemo.Examples.Animations
{
    public sealed partial class TapEffectPage : LayoutAwarePage
    {
        private int taps;

        public TapEffectPage()
        {
            this.InitializeComponent();
        }

        private void OnBorderTapped(object sender, TappedRoutedEventArgs e)
        {
            CountTap();
        }

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            CountTap();
        }

        private void CountTap()
        {
            // The count is kept only for this page instance.
            taps++;
            tapCount.Text = "Taps: " + taps;
        }
    }
}
