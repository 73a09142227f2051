/*
 * Registers entries for the system settings pane and, when the user picks one, either runs a
 * caller's handler or opens a styled flyout around a new instance of a registered UserControl
 * type. Each AddFlyout overload stores its entry in a shared label-keyed dictionary and hooks the
 * pane's CommandsRequested event once. Each time the pane asks for commands, every stored entry
 * becomes a SettingsCommand whose id is the stored value. The static appearance properties are
 * read only when a flyout is opened, so changes made after registration still apply to flyouts
 * opened later.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Math = System.Math;
using Type = System.Type;

namespace StoreAppLib.Controls
{
	public static class CharmSetting
	{
		private static bool initialized;
		/// <summary>
		/// Maps each label to either a Type (a flyout to build) or a boxed Setting (a handler to
		/// run). The value doubles as the SettingsCommand id, which is how OnSettingCommandInvoked
		/// tells the two kinds apart. Labels must be unique, since Dictionary.Add throws on a
		/// repeated key.
		/// </summary>
		private static readonly Dictionary<string, object> Flyouts = new Dictionary<string, object>();
		/// <summary>
		/// Pairs the caller's own command id with its handler, so the handler receives that id
		/// rather than the boxed struct the pane actually holds as the command id.
		/// </summary>
		private struct Setting
		{
			public object CommandId;
			public UICommandInvokedHandler Handler;
		}

		public static CharmSettingFlyoutWidth FlyoutWidth { get; set; }
		public static Thickness BorderThickness { get; set; }
		public static Color HeaderBackgroundColor { get; set; }
		public static FontFamily HeaderFontFamily { get; set; }
		public static double HeaderFontSize { get; set; }
		public static Color HeaderForegroundColor { get; set; }
		public static FontStyle HeaderFontStyle { get; set; }
		public static Transform HeaderRenderTransform { get; set; }
		public static Color BackButtonForegroundColor { get; set; }
		public static Color BackgroundColor { get; set; }
		public static ImageSource Icon { get; set; }
		public static CharmSettingAnimation Animation { get; set; }

		static CharmSetting()
		{
			FlyoutWidth = CharmSettingFlyoutWidth.Narrow;
			BorderThickness = new Thickness(1);
			HeaderBackgroundColor = Color.FromArgb(255, 0x00, 0x4d, 0x60);
			BackgroundColor = Colors.White;
			BackButtonForegroundColor = Colors.White;
			HeaderForegroundColor = Colors.White;
			HeaderFontSize = 26.667;
			HeaderFontStyle = FontStyle.Normal;
			HeaderFontFamily = new FontFamily("Segoe UI");
			HeaderRenderTransform = new TranslateTransform { X = -1, Y = 6 };
			Icon = new BitmapImage(new Uri("ms-appx:///Assets/SmallLogo.png"));
			Animation = CharmSettingAnimation.Flyout;
		}

		public static void AddFlyout(string label, Type charmFlyoutType)
		{
			// Only types assignable to UserControl are accepted, because invocation builds one
			// with Activator.CreateInstance and casts it to UserControl; the type also needs a
			// public parameterless constructor.
			Initialize();
			TypeInfo charmFlyoutTypeInfo = charmFlyoutType.GetTypeInfo();
			TypeInfo userControlType = typeof(UserControl).GetTypeInfo();
			if (userControlType.IsAssignableFrom(charmFlyoutTypeInfo))
				Flyouts.Add(label, charmFlyoutType);
			else
				throw new InvalidCastException(
					String.Format("Cannot create charm flyout from type {0}.\ncharmFlyoutType argument must be a UserControl derived class type", charmFlyoutType.FullName));
		}

		public static void AddFlyout(string label, UICommandInvokedHandler handler)
		{
			AddFlyout(null, label, handler);
		}

		public static void AddFlyout(object settingsCommandId, string label, UICommandInvokedHandler handler)
		{
			var setting = new Setting { CommandId = settingsCommandId, Handler = handler };
			Initialize();
			Flyouts.Add(label, setting);
		}

		public static void Clear()
		{
			// Removes entries only. The event subscription and the initialized flag stay, so
			// entries added later still appear without hooking the event again.
			Flyouts.Clear();
		}

		private static void Initialize()
		{
			// The flag keeps the handler attached only once; attaching it again would add every
			// entry to the pane twice on each request.
			if (!initialized)
			{
				initialized = true;
				SettingsPane.GetForCurrentView().CommandsRequested += OnSettingPaneCommandsRequested;
			}
		}

		private static void OnSettingPaneCommandsRequested(SettingsPane sender,
			SettingsPaneCommandsRequestedEventArgs args)
		{
			foreach (var keyValuePair in Flyouts)
			{
				var command = new SettingsCommand(keyValuePair.Value, keyValuePair.Key, OnSettingCommandInvoked);
				args.Request.ApplicationCommands.Add(command);
			}
		}

		private static void OnSettingCommandInvoked(IUICommand command)
		{
			// A Setting whose handler is null falls through, and since it is not a Type either,
			// nothing happens.
			if (command.Id is Setting)
			{
				var setting = (Setting)command.Id;
				if (setting.Handler != null)
				{
					// A fresh UICommand carries the registered label, the handler and the caller's
					// id.
					setting.Handler.Invoke(new UICommand(command.Label, setting.Handler, setting.CommandId));
					return;
				}
			}
			var userControlType = command.Id as Type;
			if (userControlType != null)
			{
				var content = Activator.CreateInstance(userControlType) as UserControl;
				// The border brush is the header colour darkened by 20 percent through DarkColor.
				var flyout = new CharmSettingFlyout(content, CharmSetting.Animation)
				{
					FlyoutWidth = FlyoutWidth,
					BorderThickness = BorderThickness,
					BorderBrush = new SolidColorBrush(DarkColor(HeaderBackgroundColor, -0.2f)),
					HeaderBackground = new SolidColorBrush(HeaderBackgroundColor),
					HeaderForeground = new SolidColorBrush(HeaderForegroundColor),
					BackButtonForeground = new SolidColorBrush(BackButtonForegroundColor),
					HeaderFontSize = HeaderFontSize,
					HeaderFontStyle = HeaderFontStyle,
					HeaderFontFamily = HeaderFontFamily,
					HeaderRenderTransform = HeaderRenderTransform,
					Background = new SolidColorBrush(BackgroundColor),
					HeaderText = command.Label,
					Icon = Icon
				};
				flyout.Open();
			}
		}

		/// <summary>
		/// Scales each RGB channel by (1 + factor) and keeps alpha, so a negative factor darkens.
		/// For the default header colour 0x004d60 with factor -0.2: 77 gives 61.6 and becomes 61,
		/// 96 gives 76.8 and becomes 76, and 0 stays 0. Math.Max keeps factors below -1 from going
		/// negative, and the byte cast drops the fraction.
		/// </summary>
		private static Color DarkColor(Color color, float factor)
		{
			float r = Math.Max((color.R * factor) + color.R, 0);
			float g = Math.Max((color.G * factor) + color.G, 0);
			float b = Math.Max((color.B * factor) + color.B, 0);
			return Color.FromArgb(color.A, (byte)r, (byte)g, (byte)b);
		}
	}
}
