using System;

namespace StoreAppLibDemo.Model
{
    /// <summary>
    /// One example of the main page: View is the page that shows it.
    /// </summary>
    public class Library
    {
        public string Name { get; set; }
        public string Group { get; set; }
        public string Image { get; set; }
        public Type View { get; set; }
        public string Description { get; set; }
    }
}
