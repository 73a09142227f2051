/*
 * Builds a time from the template's three TimeScroller wheels and AM/PM button. OnApplyTemplate
 * loads the wheels from the starting DateTime, and OK turns the wheels back into a time on the
 * same date, raises TimeChanged and closes the hosting PopupManager. TwentyFourHour must be set
 * before the template applies, because the wheel ranges are set only then. Between clicks the
 * control keeps only pm; the wheels hold the hour, minute and second.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Controls
{
    // The time selector TimePicker shows in a PopupManager: wheels for hour (1-12 with an AM/PM
    // button, or 0-23), minute and second, and an OK button that reports the chosen time.
    public sealed class TimeControl : Control
    {
        public static readonly DependencyProperty InnerBackgroundProperty = DependencyProperty.Register("InnerBackground", typeof(Brush), typeof(TimeControl), new PropertyMetadata(null));
        public static readonly DependencyProperty InnerBorderBrushProperty = DependencyProperty.Register("InnerBorderBrush", typeof(Brush), typeof(TimeControl), new PropertyMetadata(null));
        public static readonly DependencyProperty HeaderForegroundProperty = DependencyProperty.Register("HeaderForeground", typeof(Brush), typeof(TimeControl), new PropertyMetadata(null));
        public static readonly DependencyProperty ButtonForegroundProperty = DependencyProperty.Register("ButtonForeground", typeof(Brush), typeof(TimeControl), new PropertyMetadata(null));
        public static readonly DependencyProperty SurfaceBackgroundProperty = DependencyProperty.Register("SurfaceBackground", typeof(Brush), typeof(TimeControl), new PropertyMetadata(null));

        /// <summary>
        /// Only the date of this value survives in the result, with the chosen hour, minute and
        /// second added to it.
        /// </summary>
        private DateTime time;
        /// <summary>
        /// True for starting hours 12 to 23; the AM/PM button toggles it, and it is read only in
        /// 12-hour mode.
        /// </summary>
        private bool pm;
        private TimeScroller hourScroller;
        private TimeScroller minuteScroller;
        private TimeScroller secondScroller;
        private Button amPmButton;

        public TimeControl(DateTime time)
        {
            DefaultStyleKey = typeof(TimeControl);
            this.time = time;
            pm = time.Hour >= 12;
        }

        public event DateTimeChangedEventHandler TimeChanged;

        public bool AutoSelect { get; set; }

        public bool TwentyFourHour { get; set; }

        public Brush InnerBackground
        {
            get { return (Brush)GetValue(InnerBackgroundProperty); }
            set { SetValue(InnerBackgroundProperty, value); }
        }

        public Brush InnerBorderBrush
        {
            get { return (Brush)GetValue(InnerBorderBrushProperty); }
            set { SetValue(InnerBorderBrushProperty, value); }
        }

        public Brush HeaderForeground
        {
            get { return (Brush)GetValue(HeaderForegroundProperty); }
            set { SetValue(HeaderForegroundProperty, value); }
        }

        public Brush ButtonForeground
        {
            get { return (Brush)GetValue(ButtonForegroundProperty); }
            set { SetValue(ButtonForegroundProperty, value); }
        }

        public Brush SurfaceBackground
        {
            get { return (Brush)GetValue(SurfaceBackgroundProperty); }
            set { SetValue(SurfaceBackgroundProperty, value); }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The casts throw if the template lacks a part, so these names must match the
            // template.
            hourScroller = (TimeScroller)GetTemplateChild("HourScroller");
            minuteScroller = (TimeScroller)GetTemplateChild("MinuteScroller");
            secondScroller = (TimeScroller)GetTemplateChild("SecondScroller");
            amPmButton = (Button)GetTemplateChild("AmPmButton");

            hourScroller.MaxValue = TwentyFourHour ? 23 : 12;
            hourScroller.MinValue = TwentyFourHour ? 0 : 1;
            // On the 12-hour wheel hour 0 shows as 12 and 13 as 1.
            hourScroller.Value = TwentyFourHour ? time.Hour : (time.Hour + 11) % 12 + 1;
            minuteScroller.MaxValue = 59;
            minuteScroller.Value = time.Minute;
            secondScroller.MaxValue = 59;
            secondScroller.Value = time.Second;

            // In 24-hour mode the button is hidden and pm is ignored.
            amPmButton.Visibility = TwentyFourHour ? Visibility.Collapsed : Visibility.Visible;
            amPmButton.Content = pm ? "PM" : "AM";
            amPmButton.Click += OnAmPmClick;
            ((Button)GetTemplateChild("OkButton")).Click += OnOkClick;
        }

        private void OnAmPmClick(object sender, RoutedEventArgs e)
        {
            pm = !pm;
            amPmButton.Content = pm ? "PM" : "AM";
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // In 12-hour mode, 12 AM gives 12 % 12 + 0 = 0, 12 PM gives 0 + 12 = 12, and 3 PM
            // gives 3 + 12 = 15.
            var hour = TwentyFourHour ? hourScroller.Value : hourScroller.Value % 12 + (pm ? 12 : 0);
            // Date drops the starting time of day, so a start of 23:30 with 01:00 chosen stays on
            // the same day rather than moving to the next.
            var chosen = time.Date.Add(new TimeSpan(hour, minuteScroller.Value, secondScroller.Value));
            // Handlers run before the popup closes.
            if (TimeChanged != null)
            {
                TimeChanged(this, new DateTimeEventArgs(chosen));
            }
            ((PopupManager)Parent).Close();
        }
    }
}
