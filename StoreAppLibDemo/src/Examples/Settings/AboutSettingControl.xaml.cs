/*
 * A user control whose whole content comes from its markup, loaded by InitializeComponent.
 */
using Windows.UI.Xaml.Controls;

namespace StoreAppLibDemo.Examples.Settings
{
    public sealed partial class AboutSettingControl : UserControl
    {
        public AboutSettingControl()
        {
            this.InitializeComponent();
        }
    }
}
