/*
 * Carries the data element behind a tapped chart slice; a handler that sets Handled stops the
 * chart's item command from running.
 */
namespace StoreAppLib.Graph
{
    public class ChartItemClickEventArgs
    {
        #region Constructor
        public ChartItemClickEventArgs(object item)
        {
            this.Item = item;
            this.Handled = false;
        }

        private ChartItemClickEventArgs()
        {
        }
        #endregion

        #region Properties
        public object Item { get; private set; }

        public bool Handled { get; set; }
        #endregion
    }
}
