// Stand-in for the Windows Runtime: Windows.UI (colours), Windows.UI.Text, Windows.UI.Core (dispatcher), Windows.UI.Popups and Windows.UI.ApplicationSettings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using WindowsRuntimeHost;

namespace Windows.UI
{
    public partial struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
        public static bool operator ==(Color x, Color y) { return x.A == y.A && x.R == y.R && x.G == y.G && x.B == y.B; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color && (Color)o == this; }
        public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }
        public override string ToString() { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
    }

    public static partial class ColorHelper
    {
        public static Color FromArgb(byte a, byte r, byte g, byte b) { return Color.FromArgb(a, r, g, b); }
    }

    public static partial class Colors
    {
        private static Color FromUInt(uint v) { return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v); }
        public static Color AliceBlue { get { return FromUInt(0xFFF0F8FF); } }
        public static Color AntiqueWhite { get { return FromUInt(0xFFFAEBD7); } }
        public static Color Aqua { get { return FromUInt(0xFF00FFFF); } }
        public static Color Aquamarine { get { return FromUInt(0xFF7FFFD4); } }
        public static Color Azure { get { return FromUInt(0xFFF0FFFF); } }
        public static Color Beige { get { return FromUInt(0xFFF5F5DC); } }
        public static Color Bisque { get { return FromUInt(0xFFFFE4C4); } }
        public static Color Black { get { return FromUInt(0xFF000000); } }
        public static Color BlanchedAlmond { get { return FromUInt(0xFFFFEBCD); } }
        public static Color Blue { get { return FromUInt(0xFF0000FF); } }
        public static Color BlueViolet { get { return FromUInt(0xFF8A2BE2); } }
        public static Color Brown { get { return FromUInt(0xFFA52A2A); } }
        public static Color BurlyWood { get { return FromUInt(0xFFDEB887); } }
        public static Color CadetBlue { get { return FromUInt(0xFF5F9EA0); } }
        public static Color Chartreuse { get { return FromUInt(0xFF7FFF00); } }
        public static Color Chocolate { get { return FromUInt(0xFFD2691E); } }
        public static Color Coral { get { return FromUInt(0xFFFF7F50); } }
        public static Color CornflowerBlue { get { return FromUInt(0xFF6495ED); } }
        public static Color Cornsilk { get { return FromUInt(0xFFFFF8DC); } }
        public static Color Crimson { get { return FromUInt(0xFFDC143C); } }
        public static Color Cyan { get { return FromUInt(0xFF00FFFF); } }
        public static Color DarkBlue { get { return FromUInt(0xFF00008B); } }
        public static Color DarkCyan { get { return FromUInt(0xFF008B8B); } }
        public static Color DarkGoldenrod { get { return FromUInt(0xFFB8860B); } }
        public static Color DarkGray { get { return FromUInt(0xFFA9A9A9); } }
        public static Color DarkGreen { get { return FromUInt(0xFF006400); } }
        public static Color DarkKhaki { get { return FromUInt(0xFFBDB76B); } }
        public static Color DarkMagenta { get { return FromUInt(0xFF8B008B); } }
        public static Color DarkOliveGreen { get { return FromUInt(0xFF556B2F); } }
        public static Color DarkOrange { get { return FromUInt(0xFFFF8C00); } }
        public static Color DarkOrchid { get { return FromUInt(0xFF9932CC); } }
        public static Color DarkRed { get { return FromUInt(0xFF8B0000); } }
        public static Color DarkSalmon { get { return FromUInt(0xFFE9967A); } }
        public static Color DarkSeaGreen { get { return FromUInt(0xFF8FBC8F); } }
        public static Color DarkSlateBlue { get { return FromUInt(0xFF483D8B); } }
        public static Color DarkSlateGray { get { return FromUInt(0xFF2F4F4F); } }
        public static Color DarkTurquoise { get { return FromUInt(0xFF00CED1); } }
        public static Color DarkViolet { get { return FromUInt(0xFF9400D3); } }
        public static Color DeepPink { get { return FromUInt(0xFFFF1493); } }
        public static Color DeepSkyBlue { get { return FromUInt(0xFF00BFFF); } }
        public static Color DimGray { get { return FromUInt(0xFF696969); } }
        public static Color DodgerBlue { get { return FromUInt(0xFF1E90FF); } }
        public static Color Firebrick { get { return FromUInt(0xFFB22222); } }
        public static Color FloralWhite { get { return FromUInt(0xFFFFFAF0); } }
        public static Color ForestGreen { get { return FromUInt(0xFF228B22); } }
        public static Color Fuchsia { get { return FromUInt(0xFFFF00FF); } }
        public static Color Gainsboro { get { return FromUInt(0xFFDCDCDC); } }
        public static Color GhostWhite { get { return FromUInt(0xFFF8F8FF); } }
        public static Color Gold { get { return FromUInt(0xFFFFD700); } }
        public static Color Goldenrod { get { return FromUInt(0xFFDAA520); } }
        public static Color Gray { get { return FromUInt(0xFF808080); } }
        public static Color Green { get { return FromUInt(0xFF008000); } }
        public static Color GreenYellow { get { return FromUInt(0xFFADFF2F); } }
        public static Color Honeydew { get { return FromUInt(0xFFF0FFF0); } }
        public static Color HotPink { get { return FromUInt(0xFFFF69B4); } }
        public static Color IndianRed { get { return FromUInt(0xFFCD5C5C); } }
        public static Color Indigo { get { return FromUInt(0xFF4B0082); } }
        public static Color Ivory { get { return FromUInt(0xFFFFFFF0); } }
        public static Color Khaki { get { return FromUInt(0xFFF0E68C); } }
        public static Color Lavender { get { return FromUInt(0xFFE6E6FA); } }
        public static Color LavenderBlush { get { return FromUInt(0xFFFFF0F5); } }
        public static Color LawnGreen { get { return FromUInt(0xFF7CFC00); } }
        public static Color LemonChiffon { get { return FromUInt(0xFFFFFACD); } }
        public static Color LightBlue { get { return FromUInt(0xFFADD8E6); } }
        public static Color LightCoral { get { return FromUInt(0xFFF08080); } }
        public static Color LightCyan { get { return FromUInt(0xFFE0FFFF); } }
        public static Color LightGoldenrodYellow { get { return FromUInt(0xFFFAFAD2); } }
        public static Color LightGray { get { return FromUInt(0xFFD3D3D3); } }
        public static Color LightGreen { get { return FromUInt(0xFF90EE90); } }
        public static Color LightPink { get { return FromUInt(0xFFFFB6C1); } }
        public static Color LightSalmon { get { return FromUInt(0xFFFFA07A); } }
        public static Color LightSeaGreen { get { return FromUInt(0xFF20B2AA); } }
        public static Color LightSkyBlue { get { return FromUInt(0xFF87CEFA); } }
        public static Color LightSlateGray { get { return FromUInt(0xFF778899); } }
        public static Color LightSteelBlue { get { return FromUInt(0xFFB0C4DE); } }
        public static Color LightYellow { get { return FromUInt(0xFFFFFFE0); } }
        public static Color Lime { get { return FromUInt(0xFF00FF00); } }
        public static Color LimeGreen { get { return FromUInt(0xFF32CD32); } }
        public static Color Linen { get { return FromUInt(0xFFFAF0E6); } }
        public static Color Magenta { get { return FromUInt(0xFFFF00FF); } }
        public static Color Maroon { get { return FromUInt(0xFF800000); } }
        public static Color MediumAquamarine { get { return FromUInt(0xFF66CDAA); } }
        public static Color MediumBlue { get { return FromUInt(0xFF0000CD); } }
        public static Color MediumOrchid { get { return FromUInt(0xFFBA55D3); } }
        public static Color MediumPurple { get { return FromUInt(0xFF9370DB); } }
        public static Color MediumSeaGreen { get { return FromUInt(0xFF3CB371); } }
        public static Color MediumSlateBlue { get { return FromUInt(0xFF7B68EE); } }
        public static Color MediumSpringGreen { get { return FromUInt(0xFF00FA9A); } }
        public static Color MediumTurquoise { get { return FromUInt(0xFF48D1CC); } }
        public static Color MediumVioletRed { get { return FromUInt(0xFFC71585); } }
        public static Color MidnightBlue { get { return FromUInt(0xFF191970); } }
        public static Color MintCream { get { return FromUInt(0xFFF5FFFA); } }
        public static Color MistyRose { get { return FromUInt(0xFFFFE4E1); } }
        public static Color Moccasin { get { return FromUInt(0xFFFFE4B5); } }
        public static Color NavajoWhite { get { return FromUInt(0xFFFFDEAD); } }
        public static Color Navy { get { return FromUInt(0xFF000080); } }
        public static Color OldLace { get { return FromUInt(0xFFFDF5E6); } }
        public static Color Olive { get { return FromUInt(0xFF808000); } }
        public static Color OliveDrab { get { return FromUInt(0xFF6B8E23); } }
        public static Color Orange { get { return FromUInt(0xFFFFA500); } }
        public static Color OrangeRed { get { return FromUInt(0xFFFF4500); } }
        public static Color Orchid { get { return FromUInt(0xFFDA70D6); } }
        public static Color PaleGoldenrod { get { return FromUInt(0xFFEEE8AA); } }
        public static Color PaleGreen { get { return FromUInt(0xFF98FB98); } }
        public static Color PaleTurquoise { get { return FromUInt(0xFFAFEEEE); } }
        public static Color PaleVioletRed { get { return FromUInt(0xFFDB7093); } }
        public static Color PapayaWhip { get { return FromUInt(0xFFFFEFD5); } }
        public static Color PeachPuff { get { return FromUInt(0xFFFFDAB9); } }
        public static Color Peru { get { return FromUInt(0xFFCD853F); } }
        public static Color Pink { get { return FromUInt(0xFFFFC0CB); } }
        public static Color Plum { get { return FromUInt(0xFFDDA0DD); } }
        public static Color PowderBlue { get { return FromUInt(0xFFB0E0E6); } }
        public static Color Purple { get { return FromUInt(0xFF800080); } }
        public static Color Red { get { return FromUInt(0xFFFF0000); } }
        public static Color RosyBrown { get { return FromUInt(0xFFBC8F8F); } }
        public static Color RoyalBlue { get { return FromUInt(0xFF4169E1); } }
        public static Color SaddleBrown { get { return FromUInt(0xFF8B4513); } }
        public static Color Salmon { get { return FromUInt(0xFFFA8072); } }
        public static Color SandyBrown { get { return FromUInt(0xFFF4A460); } }
        public static Color SeaGreen { get { return FromUInt(0xFF2E8B57); } }
        public static Color SeaShell { get { return FromUInt(0xFFFFF5EE); } }
        public static Color Sienna { get { return FromUInt(0xFFA0522D); } }
        public static Color Silver { get { return FromUInt(0xFFC0C0C0); } }
        public static Color SkyBlue { get { return FromUInt(0xFF87CEEB); } }
        public static Color SlateBlue { get { return FromUInt(0xFF6A5ACD); } }
        public static Color SlateGray { get { return FromUInt(0xFF708090); } }
        public static Color Snow { get { return FromUInt(0xFFFFFAFA); } }
        public static Color SpringGreen { get { return FromUInt(0xFF00FF7F); } }
        public static Color SteelBlue { get { return FromUInt(0xFF4682B4); } }
        public static Color Tan { get { return FromUInt(0xFFD2B48C); } }
        public static Color Teal { get { return FromUInt(0xFF008080); } }
        public static Color Thistle { get { return FromUInt(0xFFD8BFD8); } }
        public static Color Tomato { get { return FromUInt(0xFFFF6347); } }
        public static Color Transparent { get { return FromUInt(0x00FFFFFF); } }
        public static Color Turquoise { get { return FromUInt(0xFF40E0D0); } }
        public static Color Violet { get { return FromUInt(0xFFEE82EE); } }
        public static Color Wheat { get { return FromUInt(0xFFF5DEB3); } }
        public static Color White { get { return FromUInt(0xFFFFFFFF); } }
        public static Color WhiteSmoke { get { return FromUInt(0xFFF5F5F5); } }
        public static Color Yellow { get { return FromUInt(0xFFFFFF00); } }
        public static Color YellowGreen { get { return FromUInt(0xFF9ACD32); } }
    }
}

namespace Windows.UI.Text
{
    public enum FontStyle { Normal = 0, Oblique = 1, Italic = 2 }
}

namespace Windows.UI.Core
{
    public enum CoreDispatcherPriority { Idle = -2, Low = -1, Normal = 0, High = 1 }

    public enum CoreWindowActivationState { CodeActivated = 0, Deactivated = 1, PointerActivated = 2 }

    public delegate void DispatchedHandler();

    // The one UI loop of the stand-in; its queue is run by the host (WindowsRuntimeHost.Shell).
    public sealed partial class CoreDispatcher
    {
        internal static readonly CoreDispatcher Current = new CoreDispatcher();

        public IAsyncAction RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            var done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            Shell.Enqueue(priority, () =>
            {
                try
                {
                    agileCallback();
                    done.SetResult(null);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return new TaskAsync<object>(done.Task);
        }
    }

    public sealed partial class WindowActivatedEventArgs
    {
        internal WindowActivatedEventArgs(CoreWindowActivationState state) { WindowActivationState = state; }
        public CoreWindowActivationState WindowActivationState { get; private set; }
    }
}

namespace Windows.UI.Popups
{
    public delegate void UICommandInvokedHandler(IUICommand command);

    public partial interface IUICommand
    {
        object Id { get; set; }
        UICommandInvokedHandler Invoked { get; set; }
        string Label { get; set; }
    }

    public sealed partial class UICommand : IUICommand
    {
        public UICommand(string label) { Label = label; }
        public UICommand(string label, UICommandInvokedHandler action, object commandId) : this(label) { Invoked = action; Id = commandId; }
        public object Id { get; set; }
        public UICommandInvokedHandler Invoked { get; set; }
        public string Label { get; set; }
    }

    // Shows its title, content and one button per command in a popup until a button is tapped.
    public sealed partial class MessageDialog
    {
        public MessageDialog(string content) : this(content, "") { }
        public MessageDialog(string content, string title)
        {
            Content = content;
            Title = title;
            Commands = new List<IUICommand>();
        }

        public string Content { get; set; }
        public string Title { get; set; }
        public IList<IUICommand> Commands { get; private set; }
        public uint DefaultCommandIndex { get; set; }

        public IAsyncOperation<IUICommand> ShowAsync()
        {
            var done = new TaskCompletionSource<IUICommand>(TaskCreationOptions.RunContinuationsAsynchronously);
            var commands = new List<IUICommand>(Commands);
            if (commands.Count == 0) commands.Add(new UICommand("Close"));
            var panel = new StackPanel();
            if (!string.IsNullOrEmpty(Title)) panel.Children.Add(new TextBlock { Text = Title, FontSize = 26.667 });
            panel.Children.Add(new TextBlock { Text = Content, TextWrapping = TextWrapping.Wrap });
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            panel.Children.Add(buttons);
            var bounds = Window.Current.Bounds;
            var popup = new Popup { Name = "MessageDialog", Child = new Border { Width = bounds.Width, Child = panel, Padding = new Thickness(20) } };
            foreach (var command in commands)
            {
                var button = new Button { Content = command.Label };
                var chosen = command;
                button.Click += (s, e) =>
                {
                    popup.IsOpen = false;
                    Shell.OpenDialogs--;
                    if (chosen.Invoked != null) chosen.Invoked(chosen);
                    done.SetResult(chosen);
                };
                buttons.Children.Add(button);
            }
            popup.VerticalOffset = bounds.Height / 3;
            Shell.OpenDialogs++;
            popup.IsOpen = true;
            return new TaskAsync<IUICommand>(done.Task);
        }
    }
}

namespace Windows.UI.ApplicationSettings
{
    public enum SettingsEdgeLocation { Right = 0, Left = 1 }

    public sealed partial class SettingsCommand : IUICommand
    {
        public SettingsCommand(object settingsCommandId, string label, UICommandInvokedHandler handler)
        {
            Id = settingsCommandId;
            Label = label;
            Invoked = handler;
        }

        public object Id { get; set; }
        public UICommandInvokedHandler Invoked { get; set; }
        public string Label { get; set; }
    }

    public sealed partial class SettingsPaneCommandsRequest
    {
        internal SettingsPaneCommandsRequest() { ApplicationCommands = new List<SettingsCommand>(); }
        public IList<SettingsCommand> ApplicationCommands { get; private set; }
    }

    public sealed partial class SettingsPaneCommandsRequestedEventArgs
    {
        internal SettingsPaneCommandsRequestedEventArgs() { Request = new SettingsPaneCommandsRequest(); }
        public SettingsPaneCommandsRequest Request { get; private set; }
    }

    // Opens as a popup at the right edge listing the labels of the commands gathered from CommandsRequested.
    public sealed partial class SettingsPane
    {
        private static readonly SettingsPane current = new SettingsPane();
        internal static Popup pane;

        public static SettingsPane GetForCurrentView() { return current; }

        public static SettingsEdgeLocation Edge { get { return SettingsEdgeLocation.Right; } }

        public event TypedEventHandler<SettingsPane, SettingsPaneCommandsRequestedEventArgs> CommandsRequested;

        public static void Show()
        {
            if (pane != null) pane.IsOpen = false;
            var args = new SettingsPaneCommandsRequestedEventArgs();
            if (current.CommandsRequested != null) current.CommandsRequested(current, args);
            var panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = "Settings", FontSize = 26.667, Margin = new Thickness(0, 0, 0, 20) });
            var bounds = Window.Current.Bounds;
            var popup = new Popup { Name = "SettingsPane", IsLightDismissEnabled = true };
            popup.Child = new Border { Width = 346, Height = bounds.Height, Child = panel, Padding = new Thickness(20) };
            foreach (var command in args.Request.ApplicationCommands)
            {
                var button = new Button { Content = command.Label, HorizontalAlignment = HorizontalAlignment.Stretch };
                var chosen = command;
                button.Click += (s, e) =>
                {
                    popup.IsOpen = false;
                    if (chosen.Invoked != null) chosen.Invoked(chosen);
                };
                panel.Children.Add(button);
            }
            Canvas.SetLeft(popup, bounds.Width - 346);
            pane = popup;
            popup.IsOpen = true;
        }
    }
}
