/*
 * A demo page whose CurrentTime is set before InitializeComponent so that bindings start from the
 * present time.
 */
using System;
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Controls
{
    public sealed partial class TimePickerPage : LayoutAwarePage
    {
        public TimePickerPage()
        {
            CurrentTime = DateTime.Now;
            this.InitializeComponent();
        }

        public DateTime CurrentTime { get; set; }
    }
}
