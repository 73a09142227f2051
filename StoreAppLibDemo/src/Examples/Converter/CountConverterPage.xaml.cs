/*
 * A demo page for the count converter; the code only loads its markup.
 */
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Converter
{
    public sealed partial class CountConverterPage : LayoutAwarePage
    {
        public CountConverterPage()
        {
            this.InitializeComponent();
        }
    }
}
