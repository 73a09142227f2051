using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace StoreAppLibDemo.Common
{
    /// <summary>
    /// The base of every page of the app: the back button of each page calls GoBack.
    /// </summary>
    public class LayoutAwarePage : Page
    {
        protected virtual void GoBack(object sender, RoutedEventArgs e)
        {
            if (this.Frame != null && this.Frame.CanGoBack)
            {
                this.Frame.GoBack();
            }
        }
    }
}
