using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace StoreAppLibDemo.Common
{
    /// <summary>
    /// The base of every page of the app: the back button of each page calls GoBack.
    /// </summary>
    public class LayoutAwarePage : Page
    {
        protected void GoBack(object sender, RoutedEventArgs e)
        {
            this.Frame.GoBack();
        }
    }
}
