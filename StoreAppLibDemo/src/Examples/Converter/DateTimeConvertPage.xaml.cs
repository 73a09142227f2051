/*
 * A demo page whose Today property is set to the current date before InitializeComponent, so that
 * bindings can use it.
 */
using System;
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Converter
{
    public sealed partial class DateTimeConvertPage : LayoutAwarePage
    {
        public DateTimeConvertPage()
        {
            Today = DateTime.Today;
            this.InitializeComponent();
        }

        public DateTime Today { get; set; }
    }
}
