/*
 * Shows a calendar for a DatePicker in a popup docked to the bottom of the window, taking its
 * colours, range and selected date from that picker. There are three zoom levels, each built off
 * the UI thread: a month of whole weeks, a year of twelve months and a twenty-year span. Flipping
 * at any level keeps two pages on either side of the selected one. Setting CurrentDate rebuilds
 * the month pages, and picking a month or year in a zoomed-out view rebuilds the level below and
 * zooms back in. Opening slides the page up so the picker stays visible above the popup; closing,
 * or the window losing activation, slides it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using StoreAppLib.Animations;
using System.Collections.ObjectModel;

namespace StoreAppLib.Controls
{
    internal sealed partial class DateControl : UserControl, INotifyPropertyChanged
    {
        #region Fields (8)

        /// <summary>
        /// Hosts this control as its child; it is created in the constructor and emptied of its
        /// child when it closes.
        /// </summary>
        private Popup popup;
        private DateTime currentDate;
        private DateTime defaultDate;
        private ObservableCollection<MonthItem> months;
        private ObservableCollection<YearItem> years;
        private ObservableCollection<DecadeItem> decades;
        private SolidColorBrush dateOtherMonthForeground;
        /// <summary>
        /// Supplies the range, the selected date and the brushes; Day items keep this reference and
        /// read from it each time a brush is requested.
        /// </summary>
        DatePicker datePicker;

        #endregion Fields


        #region Constructors (1)

        private DateControl()
        {
            this.InitializeComponent();
        }

        public DateControl(DatePicker datePicker)
            : this()
        {
            this.datePicker = datePicker;
            // The check runs before anything is built, so an inverted range fails at construction.
            if (datePicker.MinimumDate > datePicker.MaximumDate)
            {
                throw new ArgumentException("MinimumDate must not be later than MaximumDate.");
            }
            // DateTime.MinValue counts as no date set, so in that case the calendar opens on
            // today.
            this.defaultDate = datePicker.Date == DateTime.MinValue ? DateTime.Today : datePicker.Date;
            this.DateForeground = datePicker.DateForeground;
            this.Height = 300;
            this.popup = new Popup { Child = this };
            this.popup.Closed += this.OnPopupClosed;
            this.Loaded += this.OnLoaded;
            // This is set last because it builds the first month, whose Day items capture
            // datePicker, so that field must already be assigned.
            this.CurrentDate = this.defaultDate;
        }

        #endregion Constructors
        #region Events (2)

        public event DateTimeChangedEventHandler DateTimeChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Properties (9)

        /// <summary>
        /// Copied once at construction, unlike the brushes below, which read the picker on every
        /// get.
        /// </summary>
        public SolidColorBrush DateForeground { get; private set; }

        public SolidColorBrush DateBackground
        {
            get
            {
                return datePicker.DateBackground;
            }
        }

        public SolidColorBrush HeaderForeground
        {
            get
            {
                return datePicker.HeaderForeground;
            }
        }

        public SolidColorBrush MonthHeaderForeground
        {
            get
            {
                return datePicker.MonthHeaderForeground;
            }
        }

        public SolidColorBrush MonthHeaderBackground
        {
            get
            {
                return datePicker.MonthHeaderBackground;
            }
        }

        public DateTime CurrentDate
        {
            get
            {
                return currentDate;
            }
            // CreateMonth finishes asynchronously, so PropertyChanged for CurrentDate is raised
            // before Months has been replaced.
            private set
            {
                this.currentDate = value;
                this.CreateMonth();
                this.OnPropertyChanged();
            }
        }

        public ObservableCollection<MonthItem> Months
        {
            get
            {
                return this.months;
            }
            private set
            {
                this.months = value;
                this.OnPropertyChanged();
            }
        }

        public ObservableCollection<YearItem> Years
        {
            get
            {
                return this.years;
            }

            private set
            {
                this.years = value;
                this.OnPropertyChanged();
            }
        }

        public ObservableCollection<DecadeItem> Decades
        {
            get
            {
                return this.decades;
            }

            private set
            {
                this.decades = value;
                this.OnPropertyChanged();
            }
        }

        #endregion Properties

        #region Methods (23)

        public void Open()
        {
            this.popup.IsOpen = true;
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribed in OnPopupClosed; while the popup is open, a window deactivation closes
            // it.
            Window.Current.Activated += this.OnCurrentWindowActivated;
            this.popup.Width = Window.Current.Bounds.Width;
            this.Width = this.popup.Width;
            this.popup.SetValue(Canvas.LeftProperty, 0);
            // Docks the popup to the bottom edge: with the height of 300 set in the constructor,
            // its top is the window height minus 300.
            this.popup.SetValue(Canvas.TopProperty, Window.Current.Bounds.Height - this.Height);
            var rootElement = ((Frame)Window.Current.Content).Content as UIElement;
            var transform = this.datePicker.TransformToVisual(rootElement);
            var point = transform.TransformPoint(new Point(0, 0));

            // Gives the shift needed to keep the picker's bottom 20 above the popup. Example:
            // window 768, popup 300, picker top 600 and height 40 gives 600 + 40 - 768 + 300 + 20
            // = 192. The shift is capped at the popup height.
            var height = Math.Min(this.popup.ActualHeight, point.Y + this.datePicker.ActualHeight - Window.Current.Bounds.Height + this.popup.ActualHeight + 20);
            // A result of zero or less means the picker already clears the popup, so the page is
            // not moved.
            if (height > 0) AnimationHelper.CompositeTransformTranslateY(rootElement, -1 * height, 100);
        }

        private void OnPopupClosed(object sender, object e)
        {
            this.popup.Child = null;
            Window.Current.Activated -= this.OnCurrentWindowActivated;
            // Animates the page content back to an offset of 0, undoing the upward shift made in
            // OnLoaded.
            AnimationHelper.CompositeTransformTranslateY(((ContentControl)Window.Current.Content).Content as UIElement, 0, 100);
        }

        private void OnCurrentWindowActivated(object sender, WindowActivatedEventArgs e)
        {
            if (e.WindowActivationState == CoreWindowActivationState.Deactivated)
            {
                this.popup.IsOpen = false;
            }
        }

        /// <summary>
        /// Because this is async void, callers such as the CurrentDate setter continue before the
        /// month is built; Months is swapped for a one-page collection only afterwards.
        /// </summary>
        private async void CreateMonth()
        {
            var date = this.currentDate;
            var monthDate = new DateTime(date.Year, date.Month, 1);
            var months = new ObservableCollection<MonthItem>();
            months.Add(await this.CreateMonthAsync(monthDate));
            this.Months = months;
        }

        /// <summary>
        /// Builds whole weeks from Sunday to Saturday around the month. Example: June 2024 starts
        /// on a Saturday, so the grid runs from May 26 to July 6, 42 days in all. For a month that
        /// starts on a Sunday and is followed by one that also does, no padding is added.
        /// </summary>
        private Task<MonthItem> CreateMonthAsync(DateTime monthDate)
        {
            return Task.Run(() =>
            {
                var list = new List<Day>();
                var date = new DateTime(monthDate.Year, monthDate.Month, 1);
                var secondDate = date.AddMonths(1);

                // Steps back to the Sunday on or before the 1st, at most six days.
                while (date.DayOfWeek != DayOfWeek.Sunday)
                {
                    date = date.AddDays(-1);
                }

                while (date < secondDate)
                {
                    list.Add(new Day(date, monthDate, this.datePicker));
                    date = date.AddDays(1);
                }

                // Pads forward with the next month's days until the week ends on Saturday; if the
                // next month starts on a Sunday, nothing is added.
                while (date.DayOfWeek != DayOfWeek.Sunday)
                {
                    list.Add(new Day(date, monthDate, this.datePicker));
                    date = date.AddDays(1);
                }

                return new MonthItem(list.OrderBy(d => d.Date.Year).ThenBy(d => d.Date.Month).ThenBy(d => d.Date.Day));
            });
        }

        private Task<YearItem> CreateYearAsync(DateTime yearDate)
        {
            return Task.Run(() =>
            {
                var dates = new List<DateTime>();
                for (var i = 1; i <= 12; i++)
                {
                    // Day 15 exists in every month, and it is a valid input for CreateMonthAsync.
                    // Only the year of yearDate is used.
                    dates.Add(new DateTime(yearDate.Year, i, 15));
                }
                return new YearItem(dates);
            });
        }

        /// <summary>
        /// Rounds the year down to a multiple of ten, then lists the following twenty years on
        /// January 15. Example: 2024 gives a first year of 2020, so the page holds 2021 through
        /// 2040.
        /// </summary>
        private Task<DecadeItem> CreateDecadeAsync(DateTime decadeDate)
        {
            return Task.Run(() =>
            {
                int firstYear = decadeDate.Year;
                while (firstYear % 10 != 0)
                {
                    firstYear--;
                }

                var years = new List<DateTime>();
                for (var i = firstYear + 1; i <= firstYear + 20; i++)
                {
                    years.Add(new DateTime(i, 1, 15));
                }
                return new DecadeItem(years);
            });
        }

        /// <summary>
        /// Keeps two pages on either side of the selection, using a 1-based position. Example: a
        /// single page at index 0 gets two pages appended and two inserted in front, giving five
        /// pages. With five pages and index 3 selected, one page is appended and one is removed
        /// from the front.
        /// </summary>
        private async void OnMonthChanged(object sender, SelectionChangedEventArgs e)
        {
            var flipView = sender as FlipView;
            if (flipView.SelectedIndex > -1)
            {
                var selected = flipView.SelectedIndex + 1;
                var pageCount = this.Months.Count;
                // delete
                while (pageCount > selected + 2)
                {
                    this.Months.Remove(this.Months[this.Months.Count - 1]);
                    pageCount--;
                }
                // add
                while (pageCount < selected + 2)
                {
                    this.Months.Add(await this.CreateMonthAsync(this.Months[this.Months.Count - 1].Key.AddMonths(1)));
                    pageCount++;
                }
                // delete
                pageCount = 1;
                // Counting from 1 at the front, this removes pages until only two remain before
                // the selected one; for positions of 3 or less, nothing is removed.
                while (pageCount < selected - 2)
                {
                    this.Months.Remove(this.Months[0]);
                    pageCount++;
                }
                // add
                while (pageCount > selected - 2)
                {
                    this.Months.Insert(0, await this.CreateMonthAsync(this.Months[0].Key.AddMonths(-1)));
                    pageCount--;
                }
            }
        }

        private async void OnYearChanged(object sender, SelectionChangedEventArgs e)
        {
            var flipView = sender as FlipView;
            if (flipView.SelectedIndex > -1)
            {
                var selected = flipView.SelectedIndex + 1;
                var pageCount = this.Years.Count;
                // delete
                while (pageCount > selected + 2)
                {
                    this.Years.Remove(this.Years[this.Years.Count - 1]);
                    pageCount--;
                }
                // add
                while (pageCount < selected + 2)
                {
                    this.Years.Add(await this.CreateYearAsync(this.Years[this.Years.Count - 1].Key.AddYears(1)));
                    pageCount++;
                }
                // delete
                pageCount = 1;
                while (pageCount < selected - 2)
                {
                    this.Years.Remove(this.Years[0]);
                    pageCount++;
                }
                // add
                while (pageCount > selected - 2)
                {
                    this.Years.Insert(0, await this.CreateYearAsync(this.Years[0].Key.AddYears(-1)));
                    pageCount--;
                }
            }
        }

        private async void OnDecadeChanged(object sender, SelectionChangedEventArgs e)
        {
            var flipView = sender as FlipView;
            if (flipView.SelectedIndex > -1)
            {
                var selected = flipView.SelectedIndex + 1;
                var pageCount = this.Decades.Count;
                // delete
                while (pageCount > selected + 2)
                {
                    this.Decades.Remove(this.Decades[this.Decades.Count - 1]);
                    pageCount--;
                }
                // add
                while (pageCount < selected + 2)
                {
                    // The first entry of a page is the year after a multiple of ten, so adding 20
                    // lands in the next span. Example: 2021 becomes 2041, which rounds to 2040 and
                    // gives 2041 through 2060.
                    this.Decades.Add(await this.CreateDecadeAsync(this.Decades[this.Decades.Count - 1][0].AddYears(20)));
                    pageCount++;
                }
                // delete
                pageCount = 1;
                while (pageCount < selected - 2)
                {
                    this.Decades.Remove(this.Decades[0]);
                    pageCount++;
                }
                // add
                while (pageCount > selected - 2)
                {
                    // Example: 2021 minus 20 is 2001, which rounds to 2000 and gives 2001 through
                    // 2020, the span just before.
                    this.Decades.Insert(0, await this.CreateDecadeAsync(this.Decades[0][0].AddYears(-20)));
                    pageCount--;
                }
            }
        }

        private async void OnLevel1ZoomStarted(object sender, SemanticZoomViewChangedEventArgs e)
        {
            if (e.IsSourceZoomedInView)
            {
                // Add year
                var years = new ObservableCollection<YearItem>();
                // Only the year is used, taken from the key of the second month page.
                years.Add(await this.CreateYearAsync(this.Months[1].Key));
                this.Years = years;
            }
        }

        private async void OnLevel2ZoomStarted(object sender, SemanticZoomViewChangedEventArgs e)
        {
            if (e.IsSourceZoomedInView)
            {
                // Add decade
                var decades = new ObservableCollection<DecadeItem>();
                // Only the year is used, taken from the key of the second year page.
                decades.Add(await this.CreateDecadeAsync(this.Years[1].Key));
                this.Decades = decades;
            }
        }

        private async void OnDaySelected(object sender, ItemClickEventArgs e)
        {
            // Writes the field rather than CurrentDate, so the month pages are not rebuilt.
            this.currentDate = (e.ClickedItem as Day).Date;
            // The event is pre-cancelled when the day falls outside the picker's range. Handlers
            // receive the picker as sender and can change Cancel either way.
            var args = new DateTimeEventArgs(this.currentDate) { Cancel = this.currentDate.Date < this.datePicker.MinimumDate.Date || this.currentDate > this.datePicker.MaximumDate.Date };
            if (this.DateTimeChanged != null)
            {
                this.DateTimeChanged(this.datePicker, args);
            }

            if (args.Cancel)
            {
                if (this.datePicker.ShowValidationMessage)
                {
                    string message = string.Empty;

                    // Any cancel that is not below the minimum shows the maximum message,
                    // including one a handler set for an in-range day.
                    if (this.currentDate.Date < this.datePicker.MinimumDate.Date)
                    {
                        message = this.datePicker.MinDateValidationMessage;
                    }
                    else
                    {
                        message = this.datePicker.MaxDateValidationMessage;
                    }

                    // The format placeholders are {0} for the chosen day, {1} for the minimum and
                    // {2} for the maximum.
                    var dialog = new MessageDialog(string.Format(message, this.currentDate, this.datePicker.MinimumDate.Date, this.datePicker.MaximumDate.Date));
                    dialog.DefaultCommandIndex = 1;
                    await dialog.ShowAsync();
                }
            }
            else
            {
                // Only an accepted pick closes the popup; after a cancel it stays open for another
                // choice.
                this.popup.IsOpen = false;
            }
        }

        private async void OnMonthSelected(object sender, ItemClickEventArgs e)
        {
            // Items on a year page are DateTime values on the 15th of each month, so the grid is
            // built for the month that was clicked.
            var date = (DateTime)e.ClickedItem;
            var months = new ObservableCollection<MonthItem>();
            var month = await this.CreateMonthAsync(date);
            months.Add(month);
            this.Months = months;
            this.level1Zoom.ToggleActiveView();
        }

        private async void OnYearSelected(object sender, ItemClickEventArgs e)
        {
            // Items on a decade page are January 15 of each year, and CreateYearAsync uses only
            // the year.
            var date = (DateTime)e.ClickedItem;
            var years = new ObservableCollection<YearItem>();
            var year = await this.CreateYearAsync(date);
            years.Add(year);
            this.Years = years;
            this.level2Zoom.ToggleActiveView();
        }

        private void OnMonthHeadingTapped(object sender, TappedRoutedEventArgs e)
        {
            this.level1Zoom.ToggleActiveView();
        }

        private void OnYearHeadingTapped(object sender, TappedRoutedEventArgs e)
        {
            this.level2Zoom.ToggleActiveView();
        }

        private void OnCloseTapped(object sender, TappedRoutedEventArgs e)
        {
            this.popup.IsOpen = false;
        }

        #endregion Methods
        /// <summary>
        /// One cell of the month grid. Its brushes are computed on every get from the picker's
        /// current values.
        /// </summary>
        public class Day
        {
            #region Constructors (1)

            private DateTime currentMonth;
            private DatePicker datepicker;
            public Day(DateTime day, DateTime currentMonth, DatePicker datepicker)
                : base()
            {
                this.Date = day;
                this.currentMonth = currentMonth;
                this.datepicker = datepicker;
            }

            #endregion Constructors

            #region Properties (3)

            public DateTime Date { get; private set; }

            public Brush Background
            {
                get
                {
                    // The picker's selected date takes precedence over the disabled look, even
                    // when it lies outside the range.
                    if (this.Date.Date.Equals(this.datepicker.Date.Date))
                    {
                        return this.datepicker.SelectedDateBackground;
                    }
                    else if (this.Date.Date < this.datepicker.MinimumDate.Date || this.Date.Date > this.datepicker.MaximumDate.Date)
                    {
                        return this.datepicker.DateDisabledBackground;
                    }
                    else
                    {
                        return this.datepicker.DateBackground;
                    }
                }
            }

            public Brush Foreground
            {
                get
                {
                    // Precedence runs: today, then out of range, then the displayed month, then
                    // padding days. Only the month number is compared, and padding days always
                    // come from a neighbouring month.
                    if (this.Date.Date.Equals(DateTime.Now.Date))
                    {
                        return this.datepicker.DateTodayForeground;
                    }
                    else if (this.Date.Date < this.datepicker.MinimumDate.Date || this.Date.Date > this.datepicker.MaximumDate.Date)
                    {
                        return this.datepicker.DateDisabledForeground;
                    }
                    else if (this.Date.Month.Equals(this.currentMonth.Month))
                    {
                        return this.datepicker.DateForeground;
                    }
                    else
                    {
                        return this.datepicker.DateOtherMonthForeground;
                    }
                }
            }

            #endregion Properties
        }

        /// <summary>
        /// One page of the month view: the day cells of a whole-week grid.
        /// </summary>
        public class MonthItem : ObservableCollection<Day>, IGrouping<DateTime, Day>
        {

            #region Constructors (1)

            public MonthItem(IEnumerable<Day> dates)
                : base(dates)
            {

            }

            #endregion Constructors

            #region Properties (1)

            /// <summary>
            /// A grid has at most six padding days at each end, so its only 15th belongs to the
            /// displayed month. AddMonths on that date stays on the 15th when paging.
            /// </summary>
            public DateTime Key { get { return this.Where(d => d.Date.Day.Equals(15)).FirstOrDefault().Date; } }

            #endregion Properties
        }

        public class YearItem : ObservableCollection<DateTime>, IGrouping<DateTime, DateTime>
        {

            #region Constructors (1)

            public YearItem(IEnumerable<DateTime> years)
                : base(years)
            {

            }

            #endregion Constructors

            #region Properties (1)

            /// <summary>
            /// January 15 of the page's year, because CreateYearAsync adds the months in order.
            /// </summary>
            public DateTime Key { get { return this[0]; } }

            #endregion Properties
        }

        public class DecadeItem : ObservableCollection<DateTime>, IGrouping<string, DateTime>
        {

            #region Constructors (1)

            public DecadeItem(IEnumerable<DateTime> years)
                : base(years)
            {

            }

            #endregion Constructors

            #region Properties (1)

            /// <summary>
            /// For a page built from 2024, this reads "2021 - 2040".
            /// </summary>
            public string Key { get { return string.Format("{0:yyyy} - {1:yyyy}", this[0], this[this.Count - 1]); } }

            #endregion Properties
        }
    }
}
