/*
 * Holds the main page's examples and exposes them grouped. LibraryGroup runs GroupBy again on
 * every read, so groups follow the order in which each Group value first occurs. The class raises
 * no change notification, so nothing signals when LibraryGroup's result changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using StoreAppLibDemo.Model;

namespace StoreAppLibDemo.ViewModel
{
    /// <summary>
    /// The examples of the main page; MainPage.xaml fills Libraries.
    /// </summary>
    public class MainPageView
    {
        public MainPageView()
        {
            Libraries = new ObservableCollection<Library>();
        }

        public ObservableCollection<Library> Libraries { get; set; }

        public IEnumerable<IGrouping<string, Library>> LibraryGroup
        {
            get { return Libraries.GroupBy(library => library.Group); }
        }
    }
}
