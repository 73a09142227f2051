namespace StoreAppLib.Controls
{
    // The value is the flyout width in pixels.
    public enum CharmSettingFlyoutWidth
    {
        Narrow = 346
    }
}
