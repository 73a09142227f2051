/*
 * A demo page that writes the Label of each invoked menu item into chosenText.
 */
using StoreAppLib.Controls;
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Controls
{
    public sealed partial class PageHeaderPage : LayoutAwarePage
    {
        public PageHeaderPage()
        {
            this.InitializeComponent();
        }

        private void OnMenuItemInvoked(object sender, MenuItem item)
        {
            // A null Label leaves just "Chosen: ".
            chosenText.Text = "Chosen: " + item.Label;
        }
    }
}
