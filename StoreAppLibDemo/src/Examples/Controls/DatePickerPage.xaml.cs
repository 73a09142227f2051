/*
 * A demo page for date pickers; one of them accepts only dates within a week either side of today
 * and shows validation messages.
 */
using System;
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Controls
{
    public sealed partial class DatePickerPage : LayoutAwarePage
    {
        public DatePickerPage()
        {
            // Today is set before InitializeComponent so that bindings read it.
            Today = DateTime.Today;
            this.InitializeComponent();

            rangeDatePicker.MinimumDate = Today.AddDays(-7);
            rangeDatePicker.MaximumDate = Today.AddDays(7);
            rangeDatePicker.ShowValidationMessage = true;
        }

        public DateTime Today { get; set; }
    }
}
