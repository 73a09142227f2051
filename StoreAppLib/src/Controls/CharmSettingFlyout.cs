/*
 * Implements a settings flyout control hosted in its own Popup, sized to the window height and
 * placed against whichever screen edge the settings pane uses. The content constructor wraps the
 * control in the popup, sets its size and can add an entrance slide. Open then shows it, and
 * OnLoaded positions it, wires the template's back button and starts watching window activation.
 * The popup closes when the window is deactivated or the back button is tapped. On close, the
 * control is detached from the popup and stops listening for activation. The dependency properties
 * carry the header and colour styling the control template binds to.
 */
using System;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.ApplicationSettings;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Thickness = Windows.UI.Xaml.Thickness;

namespace StoreAppLib.Controls
{
	public partial class CharmSettingFlyout : ContentControl, IDisposable
	{
		/// <summary>
		/// Set only by the constructor that takes content; Open, Close and the event handlers all
		/// go through it.
		/// </summary>
		private Popup popup;
		/// <summary>
		/// A change to FlyoutWidth requests a new measure pass through OnSettingFlyoutWidth.
		/// </summary>
		public static readonly DependencyProperty FlyoutWidthProperty = DependencyProperty.Register("FlyoutWidth", typeof(CharmSettingFlyoutWidth), typeof(CharmSettingFlyout), new PropertyMetadata(CharmSettingFlyoutWidth.Narrow, OnSettingFlyoutWidth));

		public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(CharmSettingFlyout),
			new PropertyMetadata(null));


		public static readonly DependencyProperty HeaderTextProperty =
			DependencyProperty.Register("HeaderText", typeof(string), typeof(CharmSettingFlyout),
				new PropertyMetadata("Heading"));


		/// <summary>
		/// Horizontal distance the entrance transition starts from. The constructor reads it while
		/// building the transition, so with the default the content slides in from 100 pixels away.
		/// </summary>
		public static readonly DependencyProperty TransitionOffsetProperty =
			DependencyProperty.Register("TransitionOffset", typeof(double), typeof(CharmSettingFlyout),
				new PropertyMetadata(100d));

		public static readonly DependencyProperty HeaderBackgroundProperty = DependencyProperty.Register("HeaderBackground", typeof(Brush), typeof(CharmSettingFlyout),
			new PropertyMetadata(null));

		public static readonly DependencyProperty HeaderForegroundProperty = DependencyProperty.Register("HeaderForeground", typeof(Brush), typeof(CharmSettingFlyout),
			new PropertyMetadata(null));

		public static readonly DependencyProperty BackButtonForegroundProperty = DependencyProperty.Register("BackButtonForeground", typeof(Brush), typeof(CharmSettingFlyout),
			new PropertyMetadata(null));

		public static readonly DependencyProperty HeaderFontFamilyProperty =
			DependencyProperty.Register("HeaderFontFamily", typeof(FontFamily), typeof(CharmSettingFlyout),
				new PropertyMetadata(null));

		public static readonly DependencyProperty HeaderFontSizeProperty =
			DependencyProperty.Register("HeaderFontSize", typeof(double), typeof(CharmSettingFlyout),
				new PropertyMetadata(null));

		public static readonly DependencyProperty HeaderFontStyleProperty =
			DependencyProperty.Register("HeaderFontStyle", typeof(FontStyle), typeof(CharmSettingFlyout),
				new PropertyMetadata(null));

		public static readonly DependencyProperty HeaderRenderTransformProperty =
			DependencyProperty.Register("HeaderRenderTransform", typeof(Transform), typeof(CharmSettingFlyout),
				new PropertyMetadata(null));

		public CharmSettingFlyout()
		{
			// Points the control at its default template, which is expected to supply the
			// BackButton part looked up in OnLoaded.
			this.DefaultStyleKey = typeof(CharmSettingFlyout);
		}

		/// <summary>
		/// Takes whatever animation CharmSetting.Animation holds at the moment of the call.
		/// </summary>
		public CharmSettingFlyout(UserControl content) : this(content, CharmSetting.Animation)
		{
		}

		public CharmSettingFlyout(UserControl content, CharmSettingAnimation animation) : this()
		{
			popup = new Popup { Child = this };
			popup.Opened += OnPopupOpened;
			popup.Closed += OnPopupClosed;
			Loaded += OnLoaded;
			Content = content;
			// Height fills the window as it is at construction time. Width uses the FlyoutWidth
			// enum value cast to int as a pixel count.
			Height = Window.Current.Bounds.Height;
			Width = (int)FlyoutWidth;
			// A positive offset when the pane is on the right makes the content slide in from the
			// right; a negative one makes it slide in from the left.
			if (animation == CharmSettingAnimation.Flyout)
				Transitions = new TransitionCollection { new EntranceThemeTransition { FromHorizontalOffset = SettingsPane.Edge == SettingsEdgeLocation.Right ? TransitionOffset : -TransitionOffset } };
		}

		public Brush HeaderForeground
		{
			get { return (Brush)GetValue(HeaderForegroundProperty); }
			set { SetValue(HeaderForegroundProperty, value); }
		}

		public ImageSource Icon
		{
			get { return (ImageSource)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		public string HeaderText
		{
			get { return (string)GetValue(HeaderTextProperty); }
			set { SetValue(HeaderTextProperty, value); }
		}

		public double TransitionOffset
		{
			get { return (double)GetValue(TransitionOffsetProperty); }
			set { SetValue(TransitionOffsetProperty, value); }
		}

		public Brush HeaderBackground
		{
			get { return (Brush)GetValue(HeaderBackgroundProperty); }
			set { SetValue(HeaderBackgroundProperty, value); }
		}

		public CharmSettingFlyoutWidth FlyoutWidth
		{
			get { return (CharmSettingFlyoutWidth)GetValue(FlyoutWidthProperty); }
			set { SetValue(FlyoutWidthProperty, value); }
		}

		public Brush BackButtonForeground
		{
			get { return (Brush)GetValue(BackButtonForegroundProperty); }
			set { SetValue(BackButtonForegroundProperty, value); }
		}

		public FontFamily HeaderFontFamily
		{
			get { return (FontFamily)GetValue(HeaderFontFamilyProperty); }
			set { SetValue(HeaderFontFamilyProperty, value); }
		}

		public double HeaderFontSize
		{
			get { return (double)GetValue(HeaderFontSizeProperty); }
			set { SetValue(HeaderFontSizeProperty, value); }
		}

		public FontStyle HeaderFontStyle
		{
			get { return (FontStyle)GetValue(HeaderFontStyleProperty); }
			set { SetValue(HeaderFontStyleProperty, value); }
		}

		public Transform HeaderRenderTransform
		{
			get { return (Transform)GetValue(HeaderRenderTransformProperty); }
			set { SetValue(HeaderRenderTransformProperty, value); }
		}

		public void Open()
		{
			// Setting IsOpen to false first means that calling Open on a flyout that is already
			// open closes it and opens it again.
			popup.IsOpen = false;
			popup.IsOpen = true;
		}

		public void Close()
		{
			popup.IsOpen = false;
		}

		/// <summary>
		/// Releases the reference to the popup and suppresses finalization; no event handlers are
		/// detached here.
		/// </summary>
		public void Dispose()
		{
			if (popup != null)
			{
				popup = null;
				GC.SuppressFinalize(this);
			}
		}

		private static void OnSettingFlyoutWidth(DependencyObject source, DependencyPropertyChangedEventArgs e)
		{
			(source as CharmSettingFlyout).InvalidateMeasure();
		}

		private void OnPopupOpened(object sender, object e)
		{
		}

		private void OnPopupClosed(object sender, object e)
		{
			// Detaching the child frees this control from the popup. Removing the handler stops a
			// closed flyout from reacting to later activation changes.
			popup.Child = null;
			Window.Current.Activated -= OnCurrentWindowActivated;
		}

		private void OnCurrentWindowActivated(object sender, WindowActivatedEventArgs e)
		{
			// Switching away from the app dismisses the flyout, which in turn runs OnPopupClosed.
			if (e.WindowActivationState == CoreWindowActivationState.Deactivated)
				popup.IsOpen = false;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			Window.Current.Activated += OnCurrentWindowActivated;
			// On the right edge the popup is placed flush with the window's right side. For
			// example, a 1366-wide window and a width value of 346 give left = 1020; on the left
			// edge, left is 0.
			double left = SettingsPane.Edge == SettingsEdgeLocation.Right ? Window.Current.Bounds.Width - (int)FlyoutWidth : 0;
			popup.SetValue(Canvas.LeftProperty, left);
			// Looks up the template's Button named BackButton so that tapping it goes back to the
			// pane.
			var backButton = GetTemplateChild("BackButton") as Button;
			backButton.Tapped += OnBackButtonTapped;
		}

		private void OnBackButtonTapped(object sender, TappedRoutedEventArgs e)
		{
			// Closes this flyout and reopens the settings pane, returning the user to the list of
			// settings commands.
			this.Close();
			SettingsPane.Show();
		}
	}
}
