/*
 * Shows a DateTime as formatted text in a read-only TextBox and, on tap, opens a TimeControl popup
 * for picking a new time. Changes to Time or Format go through one property-changed callback that
 * rewrites the box text with Time.ToString(Format). The tap handler copies the colour and
 * selection settings into a fresh TimeControl, subscribes to its TimeChanged event and hands it to
 * PopupManager. The chosen time comes back through that event, is run on the control's dispatcher
 * and stored in Time, which refreshes the text.
 */
using System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Controls
{
    /// <summary>
    /// カスタムのTimePickerショートカットプロパティを持つTextBoxのサブクラス
    /// </summary>
    public sealed class TimePicker : TextBox
    {
        /// <summary>
        /// Time依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty TimeProperty =
            DependencyProperty.Register("Time",
                                        typeof(DateTime),
                                        typeof(TimePicker),
                                        new PropertyMetadata(DateTime.MinValue, OnChangeTimeProperty));

        /// <summary>
        /// Format依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty FormatProperty =
            DependencyProperty.Register("Format",
                                        typeof(string),
                                        typeof(TimePicker),
                                        new PropertyMetadata("hh:mm:ss tt", OnChangeTimeProperty));

        /// <summary>
        /// AutoSelect依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty AutoSelectProperty =
            DependencyProperty.Register("AutoSelect",
                                        typeof(bool),
                                        typeof(TimePicker),
                                        new PropertyMetadata(false));

        /// <summary>
        /// InnerBackground依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty InnerBackgroundProperty =
            DependencyProperty.Register("InnerBackground",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.Transparent)));

        /// <summary>
        /// InnerBorderBrush依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty InnerBorderBrushProperty =
            DependencyProperty.Register("InnerBorderBrush",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.Black)));

        /// <summary>
        /// OuterBorderBrush依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty OuterBorderBrushProperty =
            DependencyProperty.Register("OuterBorderBrush",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.Black)));

        /// <summary>
        /// OuterBackground依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty OuterBackgroundProperty =
            DependencyProperty.Register("OuterBackground",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.White)));

        /// <summary>
        /// ButtonForeground依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty ButtonForegroundProperty =
            DependencyProperty.Register("ButtonForeground",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.Black)));

        /// <summary>
        /// HeaderForeground依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty HeaderForegroundProperty =
            DependencyProperty.Register("HeaderForeground",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.Gray)));

        /// <summary>
        /// TimeForeground依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty TimeForegroundProperty =
            DependencyProperty.Register("TimeForeground",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.Black)));

        /// <summary>
        /// SurfaceBackground依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty SurfaceBackgroundProperty =
            DependencyProperty.Register("SurfaceBackground",
                                        typeof(Brush),
                                        typeof(TimePicker),
                                        new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.White)));

        /// <summary>
        /// 新しいTimePickerの初期化
        /// </summary>
        public TimePicker()
        {
            // Typing is blocked because input goes through the popup; the text is written only by
            // UpdateText through base.Text.
            base.IsReadOnly = true;
        }

        /// <summary>
        /// 時間
        /// </summary>
        public DateTime Time
        {
            get
            {
                // Defaults to DateTime.MinValue, and a default value raises no change callback, so
                // the box stays empty until Time or Format is first assigned.
                return (DateTime)GetValue(TimeProperty);
            }
            set
            {
                // SetValue with an equal value raises no callback, so reassigning the current time
                // does not refresh the text; OnTimeChanged calls UpdateText itself for that case.
                SetValue(TimeProperty, value);
            }
        }

        /// <summary>
        /// フォーマット
        /// </summary>
        public string Format
        {
            get
            {
                // The default pattern is a 12-hour clock with seconds and an AM/PM designator.
                return (string)GetValue(FormatProperty);
            }
            set
            {
                // Each assignment re-renders the current time through the shared callback; null or
                // whitespace clears the box.
                SetValue(FormatProperty, value);
            }
        }

        /// <summary>
        /// 最初にタップしたときに全て選択されるかどうか
        /// </summary>
        public bool AutoSelect
        {
            get
            {
                return (bool)GetValue(AutoSelectProperty);
            }
            set
            {
                // Has no change callback and is only read in OnTapped, so a change reaches the
                // next popup, not one already open.
                SetValue(AutoSelectProperty, value);
            }
        }

        /// <summary>
        /// 内側の背景
        /// </summary>
        public Brush InnerBackground
        {
            // The default brushes are single instances held in the property metadata, so every
            // TimePicker that leaves a brush unset shares the same default object.
            get
            {
                return (Brush)GetValue(InnerBackgroundProperty);
            }
            // None of the brush properties has a change callback; they are copied into the popup
            // on each tap, so a change shows on the next popup.
            set
            {
                SetValue(InnerBackgroundProperty, value);
            }
        }

        /// <summary>
        /// 内側の枠線
        /// </summary>
        public Brush InnerBorderBrush
        {
            get
            {
                return (Brush)GetValue(InnerBorderBrushProperty);
            }
            set
            {
                SetValue(InnerBorderBrushProperty, value);
            }
        }

        /// <summary>
        /// 外側の枠線
        /// </summary>
        public Brush OuterBorderBrush
        {
            get
            {
                return (Brush)GetValue(OuterBorderBrushProperty);
            }
            set
            {
                SetValue(OuterBorderBrushProperty, value);
            }
        }

        /// <summary>
        /// 外側の背景
        /// </summary>
        public Brush OuterBackground
        {
            get
            {
                return (Brush)GetValue(OuterBackgroundProperty);
            }
            set
            {
                SetValue(OuterBackgroundProperty, value);
            }
        }

        /// <summary>
        /// ボタンの前景
        /// </summary>
        public Brush ButtonForeground
        {
            get
            {
                return (Brush)GetValue(ButtonForegroundProperty);
            }
            set
            {
                SetValue(ButtonForegroundProperty, value);
            }
        }

        /// <summary>
        /// ヘッダの前景
        /// </summary>
        public Brush HeaderForeground
        {
            get
            {
                return (Brush)GetValue(HeaderForegroundProperty);
            }
            set
            {
                SetValue(HeaderForegroundProperty, value);
            }
        }

        /// <summary>
        /// 時刻の前景
        /// </summary>
        public Brush TimeForeground
        {
            get
            {
                return (Brush)GetValue(TimeForegroundProperty);
            }
            set
            {
                SetValue(TimeForegroundProperty, value);
            }
        }

        /// <summary>
        /// 面の背景
        /// </summary>
        public Brush SurfaceBackground
        {
            get
            {
                return (Brush)GetValue(SurfaceBackgroundProperty);
            }
            set
            {
                SetValue(SurfaceBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the text box is read-only.
        /// </summary>
        private new bool IsReadOnly
        {
            get
            {
                // Inside this class an unqualified IsReadOnly resolves to this private member,
                // which always reports true; the constructor sets the real TextBox flag through
                // base.
                return true;
            }
        }

        /// <summary>
        /// Gets the text box's text.
        /// </summary>
        private new string Text
        {
            get
            {
                // Inside this class an unqualified Text resolves to this member and yields an
                // empty string, which is why UpdateText and OnTimeChanged read and write base.Text
                // instead.
                return string.Empty;
            }
        }

        /// <summary>
        /// 依存プロパティのプロパティ値が変更されたときに発生する
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private static void OnChangeTimeProperty(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            // Registered for both Time and Format, so source is the TimePicker whose property
            // changed.
            var timePicker = source as TimePicker;
            timePicker.UpdateText();
        }

        /// <summary>
        /// このコントロールがタップされたときに発生する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTapped(TappedRoutedEventArgs e)
        {
            // Marked handled before the base call so the tap stops routing to ancestor handlers
            // once it opens the popup.
            e.Handled = true;

            base.OnTapped(e);

            // A new TimeControl is built on every tap and seeded with the current Time.
            var timeControl = new TimeControl(Time);
            timeControl.AutoSelect = AutoSelect;
            timeControl.InnerBackground = InnerBackground;
            timeControl.InnerBorderBrush = InnerBorderBrush;
            timeControl.HeaderForeground = HeaderForeground;
            // The outer brushes and TimeForeground map onto the popup's inherited Control
            // properties Background, BorderBrush and Foreground rather than dedicated ones.
            timeControl.Background = OuterBackground;
            timeControl.BorderBrush = OuterBorderBrush;
            timeControl.Foreground = TimeForeground;
            timeControl.ButtonForeground = ButtonForeground;
            timeControl.SurfaceBackground = SurfaceBackground;
            // Capital H is the 24-hour hour specifier in .NET date formats, so "HH:mm" gives true
            // and the default "hh:mm:ss tt" gives false; the check is case-sensitive.
            timeControl.TwentyFourHour = Format.Contains("H");
            timeControl.TimeChanged += OnTimeChanged;

            // Opening is left to PopupManager with centre alignment; the picked time returns only
            // through the TimeChanged subscription above.
            PopupManager.Open(this, timeControl, PopupAlignment.Center);
        }

        /// <summary>
        /// 時刻が変更されたときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private async void OnTimeChanged(object sender, DateTimeEventArgs args)
        {
            // async void because it is an event handler, so the TimeControl does not wait for the
            // update to finish.
            DispatchedHandler handler = null;

            // Skips the update when the picked time equals the current one, unless the box is
            // still empty, as it is before Time or Format is first set, so confirming an unchanged
            // time still fills in the text.
            if (Time != args.DateTime || string.IsNullOrEmpty(base.Text))
            {
                // Setting Time refreshes the text only when the value differs; the explicit
                // UpdateText covers the empty-text case where Time is unchanged and no callback
                // fires.
                handler = () => { Time = args.DateTime; UpdateText(); };
                // Runs on the control's dispatcher so the dependency property and text change on
                // the UI thread, whatever thread raised TimeChanged.
                await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, handler);
            }
        }

        /// <summary>
        /// Timeプロパティで指定した時刻を文字列に変換してコントロールに表示する
        /// </summary>
        private void UpdateText()
        {
            // A null, empty or whitespace Format clears the box instead of formatting.
            if (!string.IsNullOrWhiteSpace(Format))
            {
                // DateTime.ToString(string) uses the current culture, so the AM/PM designator and
                // separators follow the user's locale.
                base.Text = Time.ToString(Format);
            }
            else
            {
                base.Text = string.Empty;
            }
        }
    }
}
