/*
 * Handles a click on a chart item by treating the item as a MonthValue and writing its month and
 * value into tappedText, for example "March: 42".
 */
using StoreAppLib.Graph;
using StoreAppLibDemo.Common;
using StoreAppLibDemo.Model;

namespace StoreAppLibDemo.Examples.Graph
{
    public sealed partial class PieChartPage : LayoutAwarePage
    {
        public PieChartPage()
        {
            this.InitializeComponent();
        }

        private void OnChartItemClick(object sender, ChartItemClickEventArgs args)
        {
            var month = args.Item as MonthValue;
            tappedText.Text = string.Format("{0}: {1}", month.Month, month.Value);
        }
    }
}
