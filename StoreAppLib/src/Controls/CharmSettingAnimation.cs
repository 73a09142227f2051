/*
 * Names the animations a charm setting flyout can use; Flyout is the only one.
 */
namespace StoreAppLib.Controls
{
    public enum CharmSettingAnimation
    {
        Flyout
    }
}
