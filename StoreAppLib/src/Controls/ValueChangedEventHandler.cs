/*
 * The signature of handlers told of a new integer value.
 */
namespace StoreAppLib.Controls
{
    public delegate void ValueChangedEventHandler(object sender, int value);
}
