/*
 * A read-only TextBox that holds a DateTime in the Date dependency property and shows it as text
 * in the Format pattern. Tapping the box builds a DateControl around this picker and opens it.
 * When that control reports a new date, DateChanged is raised first, and the date is stored only
 * if no handler set Cancel. Changes to Date or Format run through the property-changed callbacks
 * to UpdateText, which rewrites the inherited Text. DateTime.MinValue serves as the empty value:
 * Clear and ClearCommand set it, and the box then shows nothing.
 */
using System;
using System.Windows.Input;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Controls
{
	public sealed class DatePicker : TextBox
	{
		#region Fields

		/// <summary>
		/// The default of DateTime.MinValue means no date is selected, so UpdateText shows empty
		/// text until a real date is set.
		/// </summary>
		public static readonly DependencyProperty DateProperty = DependencyProperty.Register("Date", typeof(DateTime), typeof(DatePicker), new PropertyMetadata(DateTime.MinValue, OnDatePropertyChanged));

		/// <summary>
		/// The range, brush and message properties below are not read within this class.
		/// DateControl receives the whole picker in its constructor.
		/// </summary>
		public static readonly DependencyProperty MaximumDateProperty = DependencyProperty.Register("MaximumDate", typeof(DateTime), typeof(DatePicker), new PropertyMetadata(DateTime.MaxValue));

		public static readonly DependencyProperty MinimumDateProperty = DependencyProperty.Register("MinimumDate", typeof(DateTime), typeof(DatePicker), new PropertyMetadata(DateTime.MinValue));

		/// <summary>
		/// The default pattern gives a two-digit day, an abbreviated month name and a four-digit
		/// year, joined by hyphens. Month names follow the current culture.
		/// </summary>
		public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(String), typeof(DatePicker), new PropertyMetadata("dd-MMM-yyyy", OnFormatPropertyChanged));

		public static readonly DependencyProperty DateForegroundProperty = DependencyProperty.Register("DateForeground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Colors.White)));

		public static readonly DependencyProperty DateDisabledForegroundProperty = DependencyProperty.Register("DateDisabledForeground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0x64, 0x55, 0x55, 0x55))));

		public static readonly DependencyProperty DateOtherMonthForegroundProperty = DependencyProperty.Register("DateOtherMonthForeground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Colors.Gray)));

		public static readonly DependencyProperty DateTodayForegroundProperty = DependencyProperty.Register("DateTodayForeground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Colors.RoyalBlue)));

		public static readonly DependencyProperty DateBackgroundProperty = DependencyProperty.Register("DateBackground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0x64, 0x30, 0x2F, 0x37))));

		public static readonly DependencyProperty DateDisabledBackgroundProperty = DependencyProperty.Register("DateDisabledBackground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0x64, 0x1C, 0x1D, 0x21))));

		public static readonly DependencyProperty SelectedDateBackgroundProperty = DependencyProperty.Register("SelectedDateBackground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0x64, 0x00, 0x81, 0x86))));

		public static readonly DependencyProperty HeaderForegroundProperty = DependencyProperty.Register("HeaderForeground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Colors.White)));

		public static readonly DependencyProperty MonthHeaderForegroundProperty = DependencyProperty.Register("MonthHeaderForeground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Colors.White)));

		public static readonly DependencyProperty MonthHeaderBackgroundProperty = DependencyProperty.Register("MonthHeaderBackground", typeof(SolidColorBrush), typeof(DatePicker), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0x64, 0x00, 0x81, 0x86))));

		public static readonly DependencyProperty ShowValidationMessageProperty = DependencyProperty.Register("ShowValidationMessage", typeof(bool), typeof(DatePicker), new PropertyMetadata(false));

		/// <summary>
		/// This is a composite format string. Placeholder {0} takes the chosen date, and {1} and
		/// {2} take the ends of the range, each formatted as day, full month name and year.
		/// </summary>
		public static readonly DependencyProperty MinDateValidationMessageProperty = DependencyProperty.Register("MinDateValidationMessage", typeof(string), typeof(DatePicker), new PropertyMetadata("Selected date {0:dd MMMM yyyy} is invalid.\nPlease select a date between {1:dd MMMM yyyy} and {2:dd MMMM yyyy}."));

		public static readonly DependencyProperty MaxDateValidationMessageProperty = DependencyProperty.Register("MaxDateValidationMessage", typeof(string), typeof(DatePicker), new PropertyMetadata("Selected date {0:dd MMMM yyyy} is invalid.\nPlease select a date between {1:dd MMMM yyyy} and {2:dd MMMM yyyy}."));

		/// <summary>
		/// The command is created once in the constructor, so every read of ClearCommand returns
		/// the same instance.
		/// </summary>
		private ICommand clearCommand;

		#endregion Fields

		#region Events

		/// <summary>
		/// It is raised before the new date is stored, so a handler can set Cancel on the args to
		/// reject the change.
		/// </summary>
		public event DateTimeChangedEventHandler DateChanged;

		#endregion Events

		#region Constructors

		public DatePicker()
			: base()
		{
			// This goes through base because the class hides IsReadOnly. Typing is blocked, so the
			// date changes only through the popup, the Date property or Clear.
			base.IsReadOnly = true;
			// The command runs the private Clear(object) overload, which ignores its parameter.
			clearCommand = new RelayCommand(Clear);
		}

		#endregion Constructors

		#region Properties

		public DateTime Date
		{
			get { return (DateTime)GetValue(DateProperty); }
			set { SetValue(DateProperty, value); }
		}

		public DateTime MinimumDate
		{
			get { return (DateTime)GetValue(MinimumDateProperty); }
			set { SetValue(MinimumDateProperty, value); }
		}

		public DateTime MaximumDate
		{
			get { return (DateTime)GetValue(MaximumDateProperty); }
			set { SetValue(MaximumDateProperty, value); }
		}

		public string Format
		{
			get { return (string)GetValue(FormatProperty); }
			set { SetValue(FormatProperty, value); }
		}

		public SolidColorBrush DateForeground
		{
			get { return (SolidColorBrush)GetValue(DateForegroundProperty); }
			set { SetValue(DateForegroundProperty, value); }
		}

		public SolidColorBrush DateDisabledForeground
		{
			get { return (SolidColorBrush)GetValue(DateDisabledForegroundProperty); }
			set { SetValue(DateDisabledForegroundProperty, value); }
		}

		public SolidColorBrush DateOtherMonthForeground
		{
			get { return (SolidColorBrush)GetValue(DateOtherMonthForegroundProperty); }
			set { SetValue(DateOtherMonthForegroundProperty, value); }
		}

		public SolidColorBrush DateTodayForeground
		{
			get { return (SolidColorBrush)GetValue(DateTodayForegroundProperty); }
			set { SetValue(DateTodayForegroundProperty, value); }
		}

		public SolidColorBrush DateBackground
		{
			get { return (SolidColorBrush)GetValue(DateBackgroundProperty); }
			set { SetValue(DateBackgroundProperty, value); }
		}

		public SolidColorBrush DateDisabledBackground
		{
			get { return (SolidColorBrush)GetValue(DateDisabledBackgroundProperty); }
			set { SetValue(DateDisabledBackgroundProperty, value); }
		}

		public SolidColorBrush SelectedDateBackground
		{
			get { return (SolidColorBrush)GetValue(SelectedDateBackgroundProperty); }
			set { SetValue(SelectedDateBackgroundProperty, value); }
		}

		public SolidColorBrush HeaderForeground
		{
			get { return (SolidColorBrush)GetValue(HeaderForegroundProperty); }
			set { SetValue(HeaderForegroundProperty, value); }
		}

		public SolidColorBrush MonthHeaderForeground
		{
			get { return (SolidColorBrush)GetValue(MonthHeaderForegroundProperty); }
			set { SetValue(MonthHeaderForegroundProperty, value); }
		}

		public SolidColorBrush MonthHeaderBackground
		{
			get { return (SolidColorBrush)GetValue(MonthHeaderBackgroundProperty); }
			set { SetValue(MonthHeaderBackgroundProperty, value); }
		}

		public bool ShowValidationMessage
		{
			get { return (bool)GetValue(ShowValidationMessageProperty); }
			set { SetValue(ShowValidationMessageProperty, value); }
		}

		public string MinDateValidationMessage
		{
			get { return (string)GetValue(MinDateValidationMessageProperty); }
			set { SetValue(MinDateValidationMessageProperty, value); }
		}

		public string MaxDateValidationMessage
		{
			get { return (string)GetValue(MaxDateValidationMessageProperty); }
			set { SetValue(MaxDateValidationMessageProperty, value); }
		}

		public ICommand ClearCommand
		{
			get { return this.clearCommand; }
		}

		//Hide Text and ReadOnly properties
		private new string Text
		{
			// Inside this class, Text resolves to this private getter, which always returns empty.
			// UpdateText therefore writes through base.Text, and code holding a TextBox reference
			// still sees the real text.
			get { return String.Empty; }
		}

		private new bool IsReadOnly
		{
			get { return true; }
		}

		#endregion Properties

		#region Methods

		public void Clear()
		{
			// This uses the same overload that ClearCommand runs, so both paths reset Date the
			// same way.
			Clear(this);
		}

		/// <summary>
		/// Only an ArgumentException is caught here. Any other exception from building or opening
		/// the control leaves this async void method.
		/// </summary>
		protected async override void OnTapped(TappedRoutedEventArgs e)
		{
			base.OnTapped(e);

			MessageDialog messageDialog = null;
			DateControl dateControl;

			try
			{
				// If the constructor or Open throws an ArgumentException, no handler is attached
				// and its message is shown in a dialog instead.
				dateControl = new DateControl(this);
				dateControl.Open();
				dateControl.DateTimeChanged += OnDateTimeChanged;
			}
			catch (ArgumentException ex)
			{
				messageDialog = new MessageDialog(ex.Message);
				messageDialog.DefaultCommandIndex = 1;
			}

			// The dialog is awaited only after the try/catch has finished.
			if (messageDialog != null)
			{
				await messageDialog.ShowAsync();
			}
		}

		private static void OnDatePropertyChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
		{
			DatePicker datePicker = target as DatePicker;
			// The != operator compares the boxed old and new values as object references, not as
			// DateTime values.
			if (datePicker != null && args.NewValue != args.OldValue)
			{
				datePicker.UpdateText();
			}
		}

		private static void OnFormatPropertyChanged(DependencyObject target, DependencyPropertyChangedEventArgs args)
		{
			DatePicker datePicker = target as DatePicker;
			// Both values are typed as object here, so the strings are compared by reference, not
			// by content.
			if (datePicker != null && args.NewValue != args.OldValue)
			{
				datePicker.UpdateText();
			}
		}

		private void OnDateTimeChanged(object sender, DateTimeEventArgs args)
		{
			if (DateChanged != null)
			{
				DateChanged(this, args);
			}

			// The check compares against Date.Date, the stored date with its time removed. For
			// example, if Date holds a day at 10:00 and the control reports that same day at
			// midnight, they are equal and nothing is stored.
			if (!args.Cancel && !args.DateTime.Equals(this.Date.Date))
			{
				this.Date = args.DateTime;
			}
		}

		private void UpdateText()
		{
			// MinValue is the cleared state, so it empties the box and skips formatting.
			if (Date == DateTime.MinValue)
			{
				base.Text = String.Empty;
				return;
			}
			// A null or whitespace Format leaves the previous text in place instead of clearing
			// it.
			if (!String.IsNullOrWhiteSpace(Format))
			{
				// This uses the current culture. A custom pattern that DateTime cannot parse can
				// throw a FormatException.
				base.Text = Date.ToString(Format);
			}
		}

		private void Clear(object obj)
		{
			// Setting Date triggers OnDatePropertyChanged and then UpdateText, which empties the
			// box. DateChanged is not raised on this path.
			this.Date = DateTime.MinValue;
		}

		#endregion Methods
	}
}
