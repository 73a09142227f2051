/*
 * Exercises StoreAppLib's DatePicker on a fresh window from Host.Show, reading its text through
 * TextBox and its calendar through the shell's screen text and Host.PopupTexts. A tap opens the
 * calendar. Tapping a day raises DateChanged, which may cancel; otherwise it sets Date and the
 * text and closes the popup. MinimumDate and MaximumDate bound the days that can be chosen, and
 * the calendar's FlipView keeps a window of five months around the shown one.
 */
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using StoreAppLib.Controls;
using WindowsRuntimeHost;
using Xunit;
using DatePicker = StoreAppLib.Controls.DatePicker;

namespace StoreAppLib.Tests
{
    public class DatePickerTests
    {
        private static readonly DateTime May10 = new DateTime(2013, 5, 10);

        private static string Text(DatePicker picker)
        {
            // The picker is used as a TextBox, whose Text holds the formatted date.
            return ((TextBox)picker).Text;
        }

        [Fact]
        public void ShowsDateInFormat_ClearEmptiesIt()
        {
            var picker = Host.Show(new DatePicker { Date = May10 });
            // Without a Format, the date shows as dd-MMM-yyyy.
            Assert.Contains("DatePicker \"" + May10.ToString("dd-MMM-yyyy") + "\"", Shell.Screen());

            picker.Format = "yyyy-MM-dd";
            Assert.Equal("2013-05-10", Text(picker));
            // A blank Format is ignored, so the text keeps the last format.
            picker.Format = " ";
            Assert.Equal("2013-05-10", Text(picker));

            picker.Clear();
            // Clear resets Date to DateTime.MinValue and empties the text.
            Assert.Equal(DateTime.MinValue, picker.Date);
            Assert.Equal("", Text(picker));
        }

        [Fact]
        public void Tap_OpensCalendarOnDatesMonth_InWholeWeeks()
        {
            Shell.Tap(Host.Show(new DatePicker { Date = new DateTime(2013, 3, 20) }));

            // March 2013 runs Friday to Sunday: five days of February before it, six of April after it.
            var days = Enumerable.Range(24, 5).Concat(Enumerable.Range(1, 31)).Concat(Enumerable.Range(1, 6)).Select(d => d.ToString());
            // Skip(1) drops the popup's first quoted text. Then come month 3, year 2013 and 42
            // days, which make six full weeks.
            Assert.Equal(new[] { "3", "2013" }.Concat(days), Host.PopupTexts().Skip(1));
            // The month is the third of five FlipView items, matching the five-month window
            // checked in the flip test.
            Assert.Contains("FlipView [3/5]", Shell.Screen());
        }

        [Fact]
        public void TappingDay_SetsDateAndText_UnlessDateChangedCancels()
        {
            // Low in the window, so the page moves up to keep the picker 20 above the calendar: 600 + 40 - 768 + 300 + 20.
            var picker = Host.Show(new DatePicker { Date = May10, Height = 40, Margin = new Thickness(0, 600, 0, 0), VerticalAlignment = VerticalAlignment.Top });
            var page = (UIElement)Host.Frame.Content;
            DateTime? offered = null;
            // The handler records the offered date and cancels, so the date must stay unchanged
            // and the calendar must stay open.
            DateTimeChangedEventHandler veto = (s, e) => { offered = e.DateTime; e.Cancel = true; };
            picker.DateChanged += veto;
            Shell.Tap(picker);

            Shell.Execute("tap 20");
            // The lift set on opening stays while the calendar is open and is undone when it
            // closes.
            Assert.Equal(-192, ((CompositeTransform)page.RenderTransform).TranslateY);
            Assert.Equal(new DateTime(2013, 5, 20), offered);
            Assert.Equal(May10, picker.Date);
            Assert.NotNull(Shell.Find("level1Zoom"));

            picker.DateChanged -= veto;
            // With no handler cancelling, the same tap commits the date, rewrites the text in the
            // default format and closes the calendar.
            Shell.Execute("tap 20");
            Assert.Equal(new DateTime(2013, 5, 20), picker.Date);
            Assert.Equal(picker.Date.ToString("dd-MMM-yyyy"), Text(picker));
            Assert.Null(Shell.Find("level1Zoom"));
            Assert.Equal(0, ((CompositeTransform)page.RenderTransform).TranslateY);
        }

        [Fact]
        public void DayOutsideRange_IsRefusedWithItsValidationMessage()
        {
            // In the validation messages, {0} is the tapped day, {1} the minimum and {2} the
            // maximum.
            var picker = Host.Show(new DatePicker
            {
                Date = May10,
                MinimumDate = new DateTime(2013, 5, 5),
                MaximumDate = new DateTime(2013, 5, 25),
                ShowValidationMessage = true,
                MinDateValidationMessage = "{0:dd.MM} is before {1:dd.MM}",
                MaxDateValidationMessage = "{0:dd.MM} is after {2:dd.MM}"
            });
            Shell.Tap(picker);

            // Days 3 and 27 lie outside 5 to 25 May, so each shows its own message, which is
            // dismissed with Close.
            Assert.Contains("\"03.05 is before 05.05\"", Shell.Execute("tap 3"));
            Shell.Execute("tap Close");
            Assert.Contains("\"27.05 is after 25.05\"", Shell.Execute("tap 27"));
            Shell.Execute("tap Close");

            // The refused days leave Date unchanged, and the calendar stays open until the window
            // is deactivated.
            Assert.Equal(May10, picker.Date);
            Assert.NotNull(Shell.Find("level1Zoom"));
            Shell.Execute("deactivate");
            Assert.Null(Shell.Find("level1Zoom"));
        }

        [Fact]
        public void MinimumAfterMaximum_ShowsTheArgumentMessageInsteadOfCalendar()
        {
            var picker = Host.Show(new DatePicker { MinimumDate = new DateTime(2013, 6, 1), MaximumDate = new DateTime(2013, 5, 1) });

            // A minimum later than the maximum is reported as a message when the picker is tapped,
            // and no calendar opens.
            Assert.Contains("\"MinimumDate must not be later than MaximumDate.\"", Shell.Execute("tap DatePicker"));
            Assert.Null(Shell.Find("level1Zoom"));
        }

        [Fact]
        public void FlippingMonths_KeepsTwoMonthsEitherSideOfTheShownOne()
        {
            Shell.Tap(Host.Show(new DatePicker { Date = May10 }));
            var flipView = (FlipView)Shell.Find("FlipView");
            // Reads the month numbers of the FlipView's grouped items, each keyed by a date in its
            // month.
            Func<int[]> months = () => flipView.Items.Cast<IGrouping<DateTime, object>>().Select(m => m.Key.Month).ToArray();
            Assert.Equal(new[] { 3, 4, 5, 6, 7 }, months());

            // Flipping to the fourth item, July, rebuilds the window around it as May to September
            // and reselects the middle item, index 2. The header then reads 7 2013.
            Shell.Execute("flip FlipView 4");
            Assert.Equal(new[] { 5, 6, 7, 8, 9 }, months());
            Assert.Equal(2, flipView.SelectedIndex);
            Assert.Equal(new[] { "7", "2013" }, Host.PopupTexts().Skip(1).Take(2));

            // Flipping to the first item, May, recentres on it in the same way.
            Shell.Execute("flip FlipView 0");
            Assert.Equal(new[] { 3, 4, 5, 6, 7 }, months());
            Assert.Equal(2, flipView.SelectedIndex);
        }
    }
}
