/*
 * Page whose OnShowSettings handler opens the Windows Settings pane through SettingsPane.Show, the
 * same pane the Settings charm opens.
 */
using StoreAppLibDemo.Common;
using Windows.UI.ApplicationSettings;
using Windows.UI.Xaml;

namespace StoreAppLibDemo.Examples.Settings
{
    public sealed partial class CharmSettingsPage : LayoutAwarePage
    {
        public CharmSettingsPage()
        {
            this.InitializeComponent();
        }

        private void OnShowSettings(object sender, RoutedEventArgs e)
        {
            SettingsPane.Show();
        }
    }
}
