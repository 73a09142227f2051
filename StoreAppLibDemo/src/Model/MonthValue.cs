/*
 * One chart data point: a month label and an integer value.
 */
namespace StoreAppLibDemo.Model
{
    public class MonthValue
    {
        public string Month { get; set; }
        public int Value { get; set; }
    }
}
