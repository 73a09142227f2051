/*
 * Tests the endless TimeScroller wheel and the TextBox-based TimePicker, which opens a TimeControl
 * inside a PopupManager. Scroll and tap commands drive them. The tests then read back
 * ValueChanged, Value, Time and the popup's visible texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using StoreAppLib.Controls;
using WindowsRuntimeHost;
using Xunit;
using TimePicker = StoreAppLib.Controls.TimePicker;

namespace StoreAppLib.Tests
{
    public class TimeScrollerTests
    {
        /// <summary>
        /// Subscribes after creation, so the list only holds values raised by later scrolling.
        /// </summary>
        private static List<int> ShowScroller(int value, out TimeScroller scroller)
        {
            scroller = Host.Show(new TimeScroller { MaxValue = 59, Value = value });
            var values = new List<int>();
            scroller.ValueChanged += (s, v) => values.Add(v);
            return values;
        }

        [Fact]
        public void DraggedARow_RaisesValueChangedWithTheNextValue_AndStaysEndless()
        {
            TimeScroller scroller;
            var values = ShowScroller(59, out scroller);
            Assert.Equal(new[] { "58", "59", "00" }, Host.PopupTexts());

            Shell.Execute("scroll scroller 50");
            Shell.Execute("scroll scroller 50");
            Shell.Execute("scroll scroller -100");

            // Each 50 scroll moves one row, from 59 to 0 to 1. The -100 goes back two rows to 59
            // but raises ValueChanged only once.
            Assert.Equal(new[] { 0, 1, 59 }, values);
            Assert.Equal(59, scroller.Value);
            Assert.Equal(60, scroller.Times.Count);
            // All 60 values stay in the list, and the current value is rotated to the middle
            // index, 30.
            Assert.Equal("59", scroller.Times[30]);
            Assert.Equal(new[] { "58", "59", "00" }, Host.PopupTexts());
        }

        [Fact]
        public void DraggedPartOfARow_SnapsToTheNearerRow()
        {
            TimeScroller scroller;
            var values = ShowScroller(10, out scroller);

            Shell.Execute("scroll scroller 30");
            // A scroll of 30 snaps on to 11, the nearer row. The following 20 snaps back, so
            // nothing is raised.
            Assert.Equal(new[] { 11 }, values);
            Shell.Execute("scroll scroller 20");
            Assert.Equal(new[] { 11 }, values);
            Assert.Equal(new[] { "10", "11", "12" }, Host.PopupTexts());
        }

        [Fact]
        public void OddRange_CentresTheValue_AndScrollsToTheNextOne()
        {
            var scroller = Host.Show(new TimeScroller { MaxValue = 4 });
            // MaxValue 4 gives five values with the default 0 centred, so 04 wraps in above it.
            Assert.Equal(new[] { "04", "00", "01" }, Host.PopupTexts());

            Shell.Execute("scroll scroller 50");
            Assert.Equal(1, scroller.Value);
            Assert.Equal(new[] { "00", "01", "02" }, Host.PopupTexts());
        }
    }

    public class TimePickerTests
    {
        private static string Text(TimePicker picker)
        {
            return ((TextBox)picker).Text;
        }

        [Fact]
        public void Tap_OpensTimeControlInPopupManager_OkSetsTimeAndText()
        {
            var picker = new TimePicker { Time = new DateTime(2013, 5, 10, 14, 35, 20) };
            var panel = new StackPanel { Margin = new Thickness(400, 300, 0, 0) };
            panel.Children.Add(picker);
            Host.Show(panel);
            Assert.Equal(picker.Time.ToString("hh:mm:ss tt"), Text(picker));

            Shell.Tap(picker);
            var control = (TimeControl)Shell.Find("TimeControl");
            var manager = (PopupManager)control.Parent;
            var popup = (Popup)manager.Parent;
            // The popup is centred on the picker: its offset is the picker's corner plus half the
            // size difference.
            Assert.Equal(400 + (picker.ActualWidth - manager.ActualWidth) / 2, popup.HorizontalOffset);
            Assert.Equal(300 + (picker.ActualHeight - manager.ActualHeight) / 2, popup.VerticalOffset);
            // Hour 14 shows as 02 on the twelve-hour wheel, with PM.
            Assert.Equal(new[] { "Hour", "01", "02", "03", "Minute", "34", "35", "36", "Second", "19", "20", "21", "PM", "OK" }, Host.PopupTexts());

            Shell.Execute("scroll HourScroller 50");
            Shell.Execute("tap AmPmButton");
            Shell.Execute("tap OkButton");
            // Scrolling the hour to 03 and switching PM to AM gives 03:35:20 on the same date.
            Assert.Equal(new DateTime(2013, 5, 10, 3, 35, 20), picker.Time);
            Assert.Equal(picker.Time.ToString("hh:mm:ss tt"), Text(picker));
            Assert.Null(Shell.Find("TimeControl"));
        }

        [Fact]
        public void Ok_FillsAnEmptyText_EvenWhenTheTimeIsUnchanged()
        {
            var picker = Host.Show(new TimePicker());
            Assert.Equal("", Text(picker));

            Shell.Tap(picker);
            Shell.Execute("tap OkButton");
            // OK writes the text even though the Time stays unchanged.
            Assert.Equal(DateTime.MinValue.ToString("hh:mm:ss tt"), Text(picker));
        }

        [Fact]
        public void TwentyFourHourFormat_GivesAnHourWheelFrom0To23()
        {
            var picker = Host.Show(new TimePicker { Format = "HH:mm", Time = new DateTime(2013, 5, 10, 23, 35, 0) });
            Assert.Equal("23:35", Text(picker));

            Shell.Tap(picker);
            Assert.Null(Shell.Find("AmPmButton"));
            Shell.Execute("scroll HourScroller 50");
            Shell.Execute("tap OkButton");
            // In the HH format there is no AM/PM switch, and the wheel wraps 23 to 0 without
            // changing the date.
            Assert.Equal(new DateTime(2013, 5, 10, 0, 35, 0), picker.Time);
            Assert.Equal("00:35", Text(picker));
        }
    }
}
