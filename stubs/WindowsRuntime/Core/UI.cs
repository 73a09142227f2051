// Stand-in for the Windows Runtime: Windows.UI (colours), Windows.UI.Text, Windows.UI.Core (dispatcher), Windows.UI.Popups and Windows.UI.ApplicationSettings.
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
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
        public override string ToString() { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
    }

    public static partial class ColorHelper
    {
        public static Color FromArgb(byte a, byte r, byte g, byte b) { return Color.FromArgb(a, r, g, b); }
    }

    public static partial class Colors
    {
        private static Color FromUInt(uint v) { return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v); }
        public static Color Black { get { return FromUInt(0xFF000000); } }
        public static Color DarkBlue { get { return FromUInt(0xFF00008B); } }
        public static Color DarkSlateBlue { get { return FromUInt(0xFF483D8B); } }
        public static Color Gold { get { return FromUInt(0xFFFFD700); } }
        public static Color Gray { get { return FromUInt(0xFF808080); } }
        public static Color LightBlue { get { return FromUInt(0xFFADD8E6); } }
        public static Color LightGray { get { return FromUInt(0xFFD3D3D3); } }
        public static Color LightYellow { get { return FromUInt(0xFFFFFFE0); } }
        public static Color OrangeRed { get { return FromUInt(0xFFFF4500); } }
        public static Color Red { get { return FromUInt(0xFFFF0000); } }
        public static Color RoyalBlue { get { return FromUInt(0xFF4169E1); } }
        public static Color SeaGreen { get { return FromUInt(0xFF2E8B57); } }
        public static Color SteelBlue { get { return FromUInt(0xFF4682B4); } }
        public static Color Transparent { get { return FromUInt(0x00FFFFFF); } }
        public static Color Wheat { get { return FromUInt(0xFFF5DEB3); } }
        public static Color White { get { return FromUInt(0xFFFFFFFF); } }
        public static Color WhiteSmoke { get { return FromUInt(0xFFF5F5F5); } }
    }
}

namespace Windows.UI.Text
{
    /// <summary>
    /// Only Normal is defined here, while the Windows Runtime enum also has Oblique and Italic.
    /// </summary>
    public enum FontStyle { Normal = 0 }
}

namespace Windows.UI.Core
{
    public enum CoreDispatcherPriority { Normal = 0 }

    /// <summary>
    /// The Windows Runtime enum also has PointerActivated, which is not defined in this stub.
    /// </summary>
    public enum CoreWindowActivationState { CodeActivated = 0, Deactivated = 1 }

    public delegate void DispatchedHandler();

    // The one UI loop of the stand-in; its queue is run by the host (WindowsRuntimeHost.Shell).
    public sealed partial class CoreDispatcher
    {
        internal static readonly CoreDispatcher Current = new CoreDispatcher();

        /// <summary>
        /// The priority argument is ignored, and every callback goes to the one host queue. The
        /// Windows Runtime dispatcher runs higher-priority work first. This is also why the
        /// priority enum above defines only Normal.
        /// </summary>
        public IAsyncAction RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            var done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            Shell.Enqueue(() =>
            {
                agileCallback();
                done.SetResult(null);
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
        public UICommand(string label, UICommandInvokedHandler action, object commandId) { Label = label; Invoked = action; Id = commandId; }
        public object Id { get; set; }
        public UICommandInvokedHandler Invoked { get; set; }
        public string Label { get; set; }
    }

    // Shows its content and a Close button in a popup until the button is tapped.
    public sealed partial class MessageDialog
    {
        public MessageDialog(string content) { Content = content; }

        public string Content { get; set; }
        /// <summary>
        /// This stub stores the value but never reads it. In the Windows Runtime it selects the
        /// command that fires when the user presses Enter.
        /// </summary>
        public uint DefaultCommandIndex { get; set; }

        /// <summary>
        /// This stub always shows only the content and one Close button, then completes with a new
        /// UICommand labelled Close. The Windows Runtime dialog shows a title and the commands
        /// added to its Commands list, and adds a close command only when none were added.
        /// </summary>
        public IAsyncOperation<IUICommand> ShowAsync()
        {
            var done = new TaskCompletionSource<IUICommand>(TaskCreationOptions.RunContinuationsAsynchronously);
            var close = new Button { Content = "Close", HorizontalAlignment = HorizontalAlignment.Right };
            var panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = Content, TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(close);
            var bounds = Window.Current.Bounds;
            var popup = new Popup { Name = "MessageDialog", Child = new Border { Width = bounds.Width, Child = panel, Padding = new Thickness(20) } };
            close.Click += (s, e) =>
            {
                popup.IsOpen = false;
                Shell.OpenDialogs--;
                done.SetResult(new UICommand("Close", null, null));
            };
            popup.VerticalOffset = bounds.Height / 3;
            Shell.OpenDialogs++;
            popup.IsOpen = true;
            return new TaskAsync<IUICommand>(done.Task);
        }
    }
}

namespace Windows.UI.ApplicationSettings
{
    public enum SettingsEdgeLocation { Right = 0 }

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

        /// <summary>
        /// This stub always gives Right, whereas the Windows Runtime gives Left when the reading
        /// direction is right-to-left.
        /// </summary>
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
            var popup = new Popup { Name = "SettingsPane" };
            popup.Child = new Border { Width = 346, Height = bounds.Height, Child = panel, Padding = new Thickness(20) };
            foreach (var command in args.Request.ApplicationCommands)
            {
                var button = new Button { Content = command.Label };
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
