/*
 * A demo page for the concatenation converter; the code only loads its markup.
 */
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Converter
{
    public sealed partial class ConcatenationConverterPage : LayoutAwarePage
    {
        public ConcatenationConverterPage()
        {
            this.InitializeComponent();
        }
    }
}
