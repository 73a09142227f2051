/*
 * Runs the demo app end to end. The launched App is shared across tests, each test starts on
 * MainPage, and the shell's tap, charm and suspend commands drive it while the screen text is
 * checked. The tests cover the main page's grouped list and navigation, the page header's menu,
 * the charm's setting flyouts, the app bar menu, the converter pages, suspension, and the XAML
 * metadata provider the App exposes.
 */
using System;
using System.Linq;
using StoreAppLib.Controls;
using StoreAppLib.Graph;
using StoreAppLibDemo;
using StoreAppLibDemo.Examples.Controls;
using StoreAppLibDemo.Examples.Settings;
using StoreAppLibDemo.ViewModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using WindowsRuntimeHost;
using Xunit;

namespace StoreAppLib.Tests
{
    // The demo app as its Main starts it on the host, driven by the host's commands.
    public class DemoAppTests
    {
        /// <summary>
        /// These are static, so the launched app and its root frame carry over from one test
        /// instance to the next.
        /// </summary>
        private static App app;
        private static Frame frame;

        // The app launches once; it is launched anew only when another test reset the host or left a popup open.
        // Each test starts from the main page.
        public DemoAppTests()
        {
            // A relaunch is needed when none has happened yet, when another test replaced the
            // application or the window's content, or when a popup is still on screen.
            if (app == null || Application.Current != app || Window.Current.Content != frame || Shell.Screen().Contains("\nPopup"))
            {
                Shell.Reset();
                // Charm entries live in a static registry, so earlier entries are cleared before
                // the launch, leaving only what the app adds.
                CharmSetting.Clear();
                Shell.Launch(() => app = new App());
                // The frame is read from the window after launch, so later constructors can tell
                // whether the window's content was replaced.
                frame = (Frame)Window.Current.Content;
            }
            while (frame.CanGoBack) frame.GoBack();
            // Lets the back navigations finish before the page type is checked.
            Shell.RunUntilIdle();
            Assert.IsType<MainPage>(frame.Content);
        }

        private static string Tap(string target)
        {
            string screen = Shell.Execute("tap " + target);
            // Fails when the shell answers that nothing was found to tap, so a misspelt target
            // cannot pass silently.
            Assert.DoesNotContain("Nothing on the screen", screen);
            return screen;
        }

        private static void AssertInOrder(string screen, params string[] texts)
        {
            // Starting at -1 makes a missing first text fail, because IndexOf then returns -1,
            // which is not greater than -1.
            int at = -1;
            foreach (string text in texts)
            {
                // Each search starts after the previous match, which enforces the order and means
                // a repeated text needs repeated occurrences. The quotes keep a text from matching
                // inside a longer one.
                int next = screen.IndexOf("\"" + text + "\"", at + 1, StringComparison.Ordinal);
                Assert.True(next > at, "'" + text + "' missing or out of order in:\n" + screen);
                at = next;
            }
        }

        [Fact]
        public void MainPageListsExamplesByGroupAndEachOpensItsPageAndGoesBack()
        {
            AssertInOrder(Shell.Screen(), "StoreAppLib",
                "Animations", "Tap Effect",
                "Controls", "App Bar Button", "DatePicker", "Page Header", "TimePicker",
                "Converters", "Concatenation Converter", "Count Converter", "DateTime Converter", "SolidColorBrush Converter",
                "Graph", "Arc", "Pie Chart",
                "Settings", "Charm Settings");

            var libraries = ((MainPageView)((Page)frame.Content).DataContext).Libraries;
            // There are twelve examples, one for each item name in the list above.
            Assert.Equal(12, libraries.Count);
            foreach (var library in libraries)
            {
                Tap(library.Name);
                // Each library names the page type its item opens.
                Assert.IsType(library.View, frame.Content);
                Tap("backButton");
                Assert.IsType<MainPage>(frame.Content);
                // Back returns to the main page with an empty back stack, so the page's back
                // button goes back rather than navigating forward.
                Assert.False(frame.CanGoBack);
            }
        }

        [Fact]
        public void HeaderMenuNavigatesAndChoosingTheShownPageStaysOnIt()
        {
            string screen = Tap("StoreAppLib");
            // The menu's order, read from the popup onward, differs from the main page's grouping.
            AssertInOrder(screen.Substring(screen.IndexOf("\nPopup", StringComparison.Ordinal)), "DatePicker", "Page Header", "App Bar Button", "Tap Effect");

            screen = Tap("Page Header");
            var page = Assert.IsType<PageHeaderPage>(frame.Content);
            Assert.DoesNotContain("\nPopup", screen);

            // The header on the example page opens the menu again.
            Assert.Contains("\nPopup", Tap("Page Header"));
            screen = Tap("Page Header");
            // Choosing the page already shown keeps the same instance and closes the menu.
            Assert.Same(page, frame.Content);
            Assert.DoesNotContain("\nPopup", screen);
            frame.GoBack();
            Assert.IsType<MainPage>(frame.Content);
            Assert.False(frame.CanGoBack);
        }

        [Fact]
        public void CharmListsBothEntriesWhichOpenTheirFlyoutsAndBackShowsThePane()
        {
            string screen = Shell.Execute("charm");
            // The entries appear in the pane in this order, read from the pane's popup onward.
            AssertInOrder(screen.Substring(screen.IndexOf("Popup #SettingsPane", StringComparison.Ordinal)), "About StoreAppLib", "Custom Event Handler");

            screen = Tap("About StoreAppLib");
            Assert.DoesNotContain("#SettingsPane", screen);
            var flyout = Assert.IsType<CharmSettingFlyout>(Shell.Find("CharmSettingFlyout"));
            // For this entry, the flyout header is the entry's label and the content is the demo's
            // about control.
            Assert.Equal("About StoreAppLib", flyout.HeaderText);
            Assert.IsType<AboutSettingControl>(flyout.Content);
            AssertInOrder(screen, "About StoreAppLib", "StoreAppLib");

            screen = Tap("BackButton");
            Assert.Null(Shell.Find("CharmSettingFlyout"));
            // Back brings the pane back with both entries in the same order.
            AssertInOrder(screen.Substring(screen.IndexOf("Popup #SettingsPane", StringComparison.Ordinal)), "About StoreAppLib", "Custom Event Handler");

            // OnSettingCommandSelect builds its own flyout: the default header, not the entry's label.
            screen = Tap("Custom Event Handler");
            Assert.DoesNotContain("#SettingsPane", screen);
            flyout = Assert.IsType<CharmSettingFlyout>(Shell.Find("CharmSettingFlyout"));
            Assert.Equal("Heading", flyout.HeaderText);
            Assert.IsType<AboutSettingControl>(flyout.Content);
        }

        [Fact]
        public void AppBarButtonMenuRunsItsCommandWithTheChosenId()
        {
            Tap("App Bar Button");
            string screen = Tap("editButton");
            // The edit button opens a menu of four commands.
            AssertInOrder(screen.Substring(screen.IndexOf("\nPopup", StringComparison.Ordinal)), "Cut", "Copy", "Paste", "Select all");

            screen = Tap("Copy");
            // The command receives the item's lower-case id, copy, not its label, and the menu
            // closes.
            Assert.Contains("#chosenText \"Chosen: copy\"", screen);
            Assert.DoesNotContain("\nPopup", screen);
        }

        [Fact]
        public void ConverterPagesShowTheirValuesConverted()
        {
            string screen = Tap("Concatenation Converter");
            // The concatenation joins items with a comma and a space.
            Assert.Contains("#namesText \"Anna, Ben, Chris, Dana, Eric\"", screen);
            Assert.Contains("#departmentsText \"Sales, Development, Support\"", screen);
            Tap("backButton");

            screen = Tap("Count Converter");
            Assert.Contains("#employeesCount \"5\"", screen);
            Assert.Contains("#departmentsCount \"3\"", screen);
            Tap("backButton");

            screen = Tap("DateTime Converter");
            // The page shows today's date in ISO form, so the expected text follows the clock.
            Assert.Contains("#isoText \"" + DateTime.Today.ToString("yyyy-MM-dd") + "\"", screen);
            Tap("backButton");

            screen = Tap("SolidColorBrush Converter");
            Assert.Contains("#argbText \"#AARRGGBB: #FF4682B4\"", screen);
            // The same colour is shown through two converter parameters: #FF4682B4 is 70,130,180
            // in decimal.
            Assert.Contains("#rgbText \"R,G,B: 70,130,180\"", screen);
            // Tapping the 0,128,0 choice updates the bound colour, which is shown again as
            // #AARRGGBB.
            screen = Tap("0,128,0");
            Assert.Contains("#argbText \"#AARRGGBB: #FF008000\"", screen);
        }

        [Fact]
        public void SuspendCompletesTheDeferral()
        {
            string screen = Shell.Execute("suspend");
            // The shell reports Suspended. after the app completes its suspension deferral.
            Assert.Contains("Suspended.", screen);
        }

        // The loader falls back to reflection, so pages loading does not show that the metadata answers.
        [Fact]
        public void AppMetadataCreatesAndSetsDemoAndLibraryTypes()
        {
            // The App itself serves as the XAML metadata provider.
            var provider = (IXamlMetadataProvider)app;

            IXamlType arcType = provider.GetXamlType("StoreAppLib.Graph.Arc");
            // Creates an Arc by name and sets its StartAngle through the member accessor.
            var arc = Assert.IsType<Arc>(arcType.ActivateInstance());
            arcType.GetMember("StartAngle").SetValue(arc, 45d);
            Assert.Equal(45d, arc.StartAngle);

            // Not in the demo's provider (an internal library type): found through the library's.
            IXamlType itemsType = provider.GetXamlType("StoreAppLib.Graph.PieItemsControl");
            object items = itemsType.ActivateInstance();
            // The full name is compared as a string, because the internal type cannot be named
            // from here.
            Assert.Equal("StoreAppLib.Graph.PieItemsControl", items.GetType().FullName);
            IXamlMember tapEffect = itemsType.GetMember("EnableTapEffect");
            tapEffect.SetValue(items, true);
            // Reading the member back returns the value just set.
            Assert.Equal(true, tapEffect.GetValue(items));
        }
    }
}
