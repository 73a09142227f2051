using StoreAppLibDemo.Common;
using StoreAppLibDemo.Model;
using Windows.UI.Xaml.Controls;

namespace StoreAppLibDemo
{
    /// <summary>
    /// Lists the examples by group; a click opens the example's page.
    /// </summary>
    public sealed partial class MainPage : LayoutAwarePage
    {
        public MainPage()
        {
            this.InitializeComponent();
        }

        private void OnLibraryClick(object sender, ItemClickEventArgs e)
        {
            var library = e.ClickedItem as Library;
            this.Frame.Navigate(library.View);
        }
    }
}
