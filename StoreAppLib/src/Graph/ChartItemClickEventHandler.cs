/*
 * The signature of handlers for chart item clicks, which carry ChartItemClickEventArgs.
 */
namespace StoreAppLib.Graph
{
    public delegate void ChartItemClickEventHandler(object sender, ChartItemClickEventArgs e);
}
