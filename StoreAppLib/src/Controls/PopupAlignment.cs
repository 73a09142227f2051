namespace StoreAppLib.Controls
{
    // Where PopupManager places the popup against its relative source: below it from its left
    // edge, centred over it, or centred above it.
    public enum PopupAlignment
    {
        BottomRight,
        Center,
        Top
    }
}
