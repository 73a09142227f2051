/*
 * Bindable holder of the pie chart's values. Data starts as an empty ObservableCollection, so
 * added items report changes, while replacing the whole collection goes through SetProperty.
 */
using System.Collections.ObjectModel;
using StoreAppLib;
using StoreAppLibDemo.Model;

namespace StoreAppLibDemo.ViewModel
{
    /// <summary>
    /// The chart's data; PieChartPage.xaml fills Data.
    /// </summary>
    public class PieChartPageView : BindableBase
    {
        private ObservableCollection<MonthValue> data = new ObservableCollection<MonthValue>();

        public ObservableCollection<MonthValue> Data
        {
            get { return data; }
            set { SetProperty(ref data, value); }
        }
    }
}
