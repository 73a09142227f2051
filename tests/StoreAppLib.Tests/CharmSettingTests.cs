/*
 * Drives the static CharmSetting registry through the shell's charm, tap and deactivate commands,
 * then checks what the settings pane and its flyouts show. Each test clears the registry first and
 * last because the registry outlives a single test. Host.Show builds a fresh window before the
 * charm is opened.
 */
using System;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using StoreAppLib.Controls;
using WindowsRuntimeHost;
using Xunit;

namespace StoreAppLib.Tests
{
    /// <summary>
    /// A minimal UserControl whose known text lets the tests find the flyout's content on screen.
    /// </summary>
    public class SettingControl : UserControl
    {
        public SettingControl()
        {
            Content = new TextBlock { Text = "Setting content" };
        }
    }

    public class CharmSettingTests
    {
        [Fact]
        public void Entries_ReachThePane_HandlerGetsCallersId()
        {
            CharmSetting.Clear();
            IUICommand invoked = null;
            // The handler records the command it receives, so the test can check that the command
            // carries the caller's id and label.
            CharmSetting.AddFlyout("caller id", "Handler entry", c => invoked = c);
            CharmSetting.AddFlyout("Flyout entry", typeof(SettingControl));
            // A type that is not a UserControl is refused with InvalidCastException, and the pane
            // check below shows the entry was not registered.
            Assert.Throws<InvalidCastException>(() => CharmSetting.AddFlyout("Button entry", typeof(Button)));
            Host.Show(new TextBlock());

            string pane = Shell.Execute("charm");
            Assert.Contains("Popup #SettingsPane", pane);
            Assert.Contains("Button \"Handler entry\"", pane);
            Assert.Contains("Button \"Flyout entry\"", pane);
            Assert.DoesNotContain("Button entry", pane);

            Shell.Execute("tap Handler entry");
            Assert.Equal("caller id", invoked.Id);
            Assert.Equal("Handler entry", invoked.Label);

            CharmSetting.Clear();
            // After Clear, the reopened pane lists no entries at all.
            Assert.DoesNotContain("entry", Shell.Execute("charm"));
        }

        [Fact]
        public void FlyoutEntry_ShowsHeaderAndContent_BackReturnsToPane_DeactivationCloses()
        {
            CharmSetting.Clear();
            CharmSetting.AddFlyout("Flyout entry", typeof(SettingControl));
            Host.Show(new TextBlock());
            Shell.Execute("charm");

            // Opening a flyout entry replaces the pane: the flyout shows a BackButton, the entry's
            // label as its header and the control's content.
            string screen = Shell.Execute("tap Flyout entry");
            Assert.DoesNotContain("SettingsPane", screen);
            Assert.Contains("Button #BackButton", screen);
            Assert.Contains("TextBlock \"Flyout entry\"", screen);
            Assert.Contains("TextBlock \"Setting content\"", screen);
            var flyout = (CharmSettingFlyout)Shell.Find("CharmSettingFlyout");
            Assert.IsType<SettingControl>(flyout.Content);
            Assert.Equal(346, flyout.ActualWidth);
            // The flyout is 346 wide, and its popup's left is 1366 minus 346, so its right edge
            // meets the 1366 mark.
            Assert.Equal(1366 - 346, Canvas.GetLeft((Popup)flyout.Parent));

            screen = Shell.Execute("tap BackButton");
            Assert.Null(Shell.Find("CharmSettingFlyout"));
            // Back closes the flyout and brings the pane back, checked from the pane's popup
            // onward.
            Assert.Contains("Button \"Flyout entry\"", screen.Substring(screen.IndexOf("Popup #SettingsPane")));

            Shell.Execute("tap Flyout entry");
            Assert.NotNull(Shell.Find("CharmSettingFlyout"));
            // Deactivating the window closes an open flyout without going back to the pane.
            Shell.Execute("deactivate");
            Assert.Null(Shell.Find("CharmSettingFlyout"));
            CharmSetting.Clear();
        }
    }
}
