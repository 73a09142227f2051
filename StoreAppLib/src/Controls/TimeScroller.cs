/*
 * Presents the integers from MinValue to MaxValue as a wrap-around list of formatted strings
 * inside a templated ScrollViewer whose rows are treated as 50 units tall. InitializeTimes
 * rebuilds and rotates the list so Value sits at its centre index, shown as the second visible
 * row. When a scroll ends on a row boundary, OnTimeScrolled stores that row in Value, raises
 * ValueChanged and rotates the list back to centre it, giving endless scrolling both ways. When a
 * scroll ends between rows, a storyboard animates TimeVerticalOffSet, whose callback moves the
 * ScrollViewer, to snap to the nearest row.
 */
using System;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace StoreAppLib.Controls
{
    /// <summary>
    /// テンプレートにScollViewerを定義して、任意の値を上下にスクロールできるカスタムコントロール
    /// </summary>
    public sealed class TimeScroller : Control
    {
        /// <summary>
        /// MaxValue依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty MaxValueSetProperty =
            DependencyProperty.Register("MaxValue",
                                        typeof(int),
                                        typeof(TimeScroller),
                                        new PropertyMetadata(0, OnTimesPropertyChanged));

        /// <summary>
        /// MinValue依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty MinValueSetProperty =
            DependencyProperty.Register("MinValue",
                                        typeof(int),
                                        typeof(TimeScroller),
                                        new PropertyMetadata(0, OnTimesPropertyChanged));

        /// <summary>
        /// 選択値セット依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty ValueSetProperty =
            DependencyProperty.Register("Value",
                                        typeof(int),
                                        typeof(TimeScroller),
                                        new PropertyMetadata(0, OnTimesPropertyChanged));

        /// <summary>
        /// 表示形式依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty FormatProperty =
            DependencyProperty.Register("Format",
                                        typeof(string),
                                        typeof(TimeScroller),
                                        new PropertyMetadata("00", OnTimesPropertyChanged));

        /// <summary>
        /// CornerRadius依存関係プロパティのインスタンスを表す
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius",
                                        typeof(double),
                                        typeof(TimeScroller),
                                        new PropertyMetadata(0.0));

        /// <summary>
        /// TimeVerticalOffSet依存関係プロパティのインスタンスを表す
        /// </summary>
        internal static readonly DependencyProperty TimeVerticalOffSetProperty =
            DependencyProperty.Register("TimeVerticalOffSet",
                                        typeof(double),
                                        typeof(TimeScroller),
                                        new PropertyMetadata(0.0, OnTimeVerticalOffSetPropertyChanged));

        /// <summary>
        /// ValueChanged変更イベント
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Times exists before any property callback can rebuild it; if none of MinValue, MaxValue,
        /// Value or Format is ever set, it stays empty, since default values raise no callback.
        /// </summary>
        public TimeScroller()
        {
            // Makes the control pick up the default style keyed on TimeScroller, whose template
            // must contain a ScrollViewer named scroller.
            DefaultStyleKey = typeof(TimeScroller);
            Times = new ObservableCollection<string>();
            // The starting scroll position is set on Loaded; ScrollToVerticalOffset drops the
            // request if the scroller has not been found yet.
            Loaded += OnTimeScrollerLoaded;
        }

        /// <summary>
        /// 表示する時間のコレクション
        /// </summary>
        public ObservableCollection<string> Times
        {
            // Rows are strings that OnTimeScrolled parses back with int.Parse, so Format must
            // yield text that reads back as the same integer; the default "00" turns 5 into "05".
            get;
            private set;
        }

        /// <summary>
        /// 角の丸み
        /// </summary>
        public double CornerRadius
        {
            get
            {
                // Has no callback and is not read by this class; any effect comes from the
                // template.
                return (double)GetValue(CornerRadiusProperty);
            }
            set
            {
                SetValue(CornerRadiusProperty, value);
            }
        }

        /// <summary>
        /// 文字列形式
        /// </summary>
        public string Format
        {
            get
            {
                return (string)GetValue(FormatProperty);
            }
            set
            {
                // Changing the pattern rebuilds the whole list.
                SetValue(FormatProperty, value);
            }
        }

        /// <summary>
        /// 選択値
        /// </summary>
        public int Value
        {
            get
            {
                return (int)GetValue(ValueSetProperty);
            }
            set
            {
                // An outside assignment rebuilds and re-centres the list; OnTimeScrolled sets it
                // with rebuilding suppressed because it rotates the list itself.
                SetValue(ValueSetProperty, value);
            }
        }

        /// <summary>
        /// 表示する最小時間
        /// </summary>
        public int MinValue
        {
            get
            {
                return (int)GetValue(MinValueSetProperty);
            }
            set
            {
                SetValue(MinValueSetProperty, value);
            }
        }

        /// <summary>
        /// 表示する最大時間
        /// </summary>
        public int MaxValue
        {
            get
            {
                return (int)GetValue(MaxValueSetProperty);
            }
            set
            {
                // MinValue and MaxValue are set one at a time, and each assignment triggers a full
                // rebuild with whatever the other bound holds at that moment.
                SetValue(MaxValueSetProperty, value);
            }
        }

        /// <summary>
        /// 時間をスクロールする縦の座標
        /// </summary>
        internal double TimeVerticalOffSet
        {
            get
            {
                return (double)GetValue(TimeVerticalOffSetProperty);
            }
            set
            {
                // ScrollViewer.VerticalOffset is read-only, so the snap animation targets this
                // property and its callback forwards each value to ScrollToVerticalOffset.
                SetValue(TimeVerticalOffSetProperty, value);
            }
        }

        /// <summary>
        /// テンプレート内のスクローラ
        /// </summary>
        private ScrollViewer scroller;

        /// <summary>
        /// 自動的にスクロール中かどうかを表す値
        /// </summary>
        private bool isScrolling;

        /// <summary>
        /// True only while OnTimeScrolled applies a settled selection; while set, InitializeTimes
        /// and OnTimeScrolled return at once, so assigning Value does not rebuild the list being
        /// rotated by hand.
        /// </summary>
        private bool isScrollCompleteProcessing;

        /// <summary>
        /// TimeVerticalOffSet依存関係プロパティが変更されたときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        internal static void OnTimeVerticalOffSetPropertyChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue != args.OldValue)
            {
                var timeScroller = sender as TimeScroller;
                // Each animated step of the snap storyboard lands here and moves the scroller to
                // that offset.
                timeScroller.ScrollToVerticalOffset((double)args.NewValue);
            }
        }

        /// <summary>
        /// Times依存関係プロパティが変更されたときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        internal static void OnTimesPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != args.NewValue)
            {
                var timeScroller = sender as TimeScroller;
                // A change to MinValue, MaxValue, Value or Format rebuilds the list.
                timeScroller.InitializeTimes();
            }
        }

        /// <summary>
        /// スクロールする
        /// </summary>
        /// <param name="scrollOffSet">スクロールする座標</param>
        internal void ScrollToVerticalOffset(double scrollOffSet)
        {
            // Until the template is applied there is no scroller and the offset is dropped.
            if (scroller != null)
            {
                scroller.ScrollToVerticalOffset(scrollOffSet);
            }
        }

        /// <summary>
        /// 下へスクロール
        /// </summary>
        /// <param name="down">下へスクロールする場合true</param>
        internal void Scroll(bool down)
        {
            // Serialises concurrent Scroll calls on this instance.
            lock (this)
            {
                // Moves exactly one 50-unit row; down increases the offset.
                ScrollToVerticalOffset(scroller.VerticalOffset + (down ? 50 : -50));
                // Calls the scroll handler directly so selection and recentring run for this step
                // without waiting for the ScrollViewer's own ViewChanged.
                OnTimeScrolled(scroller, new ScrollViewerViewChangedEventArgs());
            }
        }

        /// <summary>
        /// テンプレートを適用したときに発生する
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must name its ScrollViewer scroller; ViewChanged then feeds every
            // scroll movement, intermediate or final, into OnTimeScrolled.
            scroller = GetTemplateChild("scroller") as ScrollViewer;
            scroller.ViewChanged += OnTimeScrolled;
        }

        /// <summary>
        /// スクロールする時間の配列を初期化する
        /// </summary>
        private void InitializeTimes()
        {
            // Skipped while OnTimeScrolled is storing a selection, because that path rotates Times
            // itself and a rebuild here would reset the list under it.
            if (isScrollCompleteProcessing)
            {
                return;
            }

            // Rebuilt from scratch, so any rotation left by earlier scrolling is discarded.
            Times.Clear();

            // The list is rotated so that Value sits at the centre row, the index the scroll handler
            // reads. For example, with Min 0, Max 59 and Value 10: indent is Math.Round(60 / 2.0)
            // = 30, and times = 30 - 10 + 0 = 20. The last 20 entries are moved to the front, so
            // the list starts at 40 and index 30 holds 10.
            var indent = (int)Math.Round((MaxValue - MinValue + 1) / 2.0);
            // For odd counts the indent above comes from Math.Round, which rounds halves to even:
            // 5 rows give 2 and 7 rows give 4.
            var times = indent - Value + MinValue;

            for (var i = MinValue; i <= MaxValue; i++)
            {
                Times.Add(i.ToString(Format));
            }

            // A negative count rotates left, moving the first entry to the end each pass. With Min
            // 0, Max 23 and Value 20: indent 12, times -8, so eight entries move and index 12
            // holds 20.
            while (times < 0)
            {
                var time = Times[0];
                Times.RemoveAt(0);
                Times.Add(time);
                times += 1;
            }

            // A positive count rotates right, moving the last entry to the front, as in the 0 to
            // 59 example.
            while (times > 0)
            {
                var time = Times[Times.Count - 1];
                Times.RemoveAt(Times.Count - 1);
                Times.Insert(0, time);
                times -= 1;
            }
        }

        /// <summary>
        /// スクローラが表示されたときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimeScrollerLoaded(object sender, RoutedEventArgs e)
        {
            // Puts row indent - 1 at the top of the viewport, so the centred entry holding Value
            // is the second visible row; with 60 rows the offset is 30 * 50 - 50 = 1450. This
            // relies on Times being filled already.
            TimeVerticalOffSet = Math.Round(Times.Count / 2.0) * 50 - 50;
        }

        /// <summary>
        /// 時間がスクロールされたときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimeScrolled(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // Ignores events raised while a settled selection is being applied.
            if (isScrollCompleteProcessing)
            {
                return;
            }

            // Intermediate events come during a drag or inertia; only a final one picks a value or
            // starts a snap.
            if (!e.IsIntermediate)
            {
                var scrollViewer = sender as ScrollViewer;
                // mod is how far the offset lies past a row boundary; 0 means the scroll ended
                // exactly on a row.
                var mod = scrollViewer.VerticalOffset % 50;

                if (mod == 0)
                {
                    // The selected row is one below the top row: with 60 rows centred on 10,
                    // offset 1500 gives index 31.
                    var time = (int)Math.Round(scrollViewer.VerticalOffset / 50 + 1);
                    var indent = Math.Round(Times.Count / 2.0);

                    // Equal to the centre index means the selection did not move, so nothing is
                    // stored or rotated.
                    if (time != indent)
                    {
                        isScrollCompleteProcessing = true;
                        // In the example, Times[31] is "11", so Value becomes 11.
                        Value = int.Parse(Times[time]);

                        if (ValueChanged != null)
                        {
                            // Raised after Value is stored, while the flag still blocks rebuilds.
                            ValueChanged(this, Value);
                        }

                        // Each left rotation moves the new selection up one slot until it reaches
                        // the centre; the example needs one pass, after which index 30 holds 11.
                        while (indent < time)
                        {
                            var seconds = Times[0];
                            Times.RemoveAt(0);
                            Times.Add(seconds);
                            indent += 1;
                        }

                        // Mirror case for scrolling up: right rotations until the selection sits
                        // at the centre index.
                        while (indent > time)
                        {
                            var seconds = Times[Times.Count - 1];
                            Times.RemoveAt(Times.Count - 1);
                            Times.Insert(0, seconds);
                            indent -= 1;
                        }

                        // Jumps back to the centre position, so the list looks unchanged while
                        // rows always remain above and below.
                        scrollViewer.ScrollToVerticalOffset(Math.Round(Times.Count / 2.0) * 50 - 50);
                    }
                }

                // Cleared on every final event, whether or not a selection was applied.
                isScrollCompleteProcessing = false;

                // isScrolling allows one snap animation at a time; only the next intermediate
                // event clears it.
                if (mod != 0 && !isScrolling)
                {
                    isScrolling = true;

                    RenderTransform = new CompositeTransform();
                    var storyboard = new Storyboard();
                    var storyboardTranslation = new DoubleAnimation();
                    // Required because this animates a custom double property, which does not run
                    // as an independent animation.
                    storyboardTranslation.EnableDependentAnimation = true;
                    storyboardTranslation.Duration = TimeSpan.FromSeconds(0.25);
                    storyboardTranslation.From = scrollViewer.VerticalOffset;

                    // Snaps to the nearer boundary: offset 1480 (mod 30) animates to 1500, offset
                    // 1470 (mod 20) to 1450; an exact 25 goes down.
                    if (mod > 25)
                    {
                        storyboardTranslation.To = Math.Round(scrollViewer.VerticalOffset + 50 - mod, 0);
                    }
                    else
                    {
                        storyboardTranslation.To = Math.Round(scrollViewer.VerticalOffset - mod, 0);
                    }

                    storyboard.Children.Add(storyboardTranslation);
                    Storyboard.SetTarget(storyboardTranslation, this);
                    // The path names the internal property, so each animated value reaches
                    // OnTimeVerticalOffSetPropertyChanged.
                    Storyboard.SetTargetProperty(storyboardTranslation, "(TimeScroller.TimeVerticalOffSet)");
                    storyboard.Begin();
                }
            }
            else
            {
                // A new drag or inertia movement allows the next snap.
                isScrolling = false;
            }
        }
    }
}
