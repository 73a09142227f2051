/*
 * A demo page that shows the border's background as #AARRGGBB text and as R,G,B text. It calls the
 * converter resource's ConvertBack directly, after loading and again on each colour button click.
 */
using StoreAppLibDemo.Common;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace StoreAppLibDemo.Examples.Converter
{
    public sealed partial class SolidColorBrushConverterPage : LayoutAwarePage
    {
        public SolidColorBrushConverterPage()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent because the resource and the named elements
            // exist only from then on.
            ShowBrush();
        }

        private void OnColorClick(object sender, RoutedEventArgs e)
        {
            colorText.Text = (string)(sender as Button).Content;
            ShowBrush();
        }

        private void ShowBrush()
        {
            var converter = (IValueConverter)Resources["solidColorBrushConverter"];
            argbText.Text = "#AARRGGBB: " + converter.ConvertBack(colorBorder.Background, typeof(string), null, null);
            // The "R,G,B" parameter asks for the second text form; a null parameter gives the
            // #AARRGGBB form.
            rgbText.Text = "R,G,B: " + converter.ConvertBack(colorBorder.Background, typeof(string), "R,G,B", null);
        }
    }
}
