namespace StoreAppLib.Converters
{
    public sealed class CountParameter
    {
        // The item property whose values are counted; when empty the items themselves are counted.
        public string Property { get; set; }

        // Counts each value once.
        public bool Distinct { get; set; }
    }
}
