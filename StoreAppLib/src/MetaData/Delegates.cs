/*
 * Signatures for getting and setting a value on an object, creating an instance, and adding items
 * or keyed items.
 */
namespace StoreAppLib.MetaData
{
    public delegate object Getter(object instance);

    public delegate void Setter(object instance, object value);

    public delegate object Activator();

    public delegate void AddToCollection(object instance, object item);

    public delegate void AddToDictionary(object instance, object key, object item);
}
