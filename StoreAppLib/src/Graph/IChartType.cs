/*
 * An interface without members, used only as a type marker.
 */
namespace StoreAppLib.Graph
{
    public interface IChartType
    {
    }
}
