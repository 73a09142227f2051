/*
 * The signature of handlers for global navigation events, which carry GlobalNavigationEventArgs.
 */
namespace StoreAppLib.Controls
{
    public delegate void GlobalNavigationInvokedEventHandler(object sender, GlobalNavigationEventArgs e);
}
