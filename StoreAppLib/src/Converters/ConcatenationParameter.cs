namespace StoreAppLib.Converters
{
    public sealed class ConcatenationParameter
    {
        // The item property to join; when empty the items themselves are joined.
        public string Property { get; set; }

        public string Separator { get; set; }

        // Each value appears once.
        public bool Distinct { get; set; }
    }
}
