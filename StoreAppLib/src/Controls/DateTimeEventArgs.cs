using System;

namespace StoreAppLib.Controls
{
    public delegate void DateTimeChangedEventHandler(object sender, DateTimeEventArgs args);

    public sealed class DateTimeEventArgs : EventArgs
    {
        public DateTimeEventArgs(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime { get; private set; }

        // Set to true by a handler to reject the date.
        public bool Cancel { get; set; }
    }
}
