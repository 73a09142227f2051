namespace StoreAppLib.Controls
{
    // An entry of a Menu: a MenuItem or a MenuSeparator.
    public interface IMenuItem
    {
    }
}
