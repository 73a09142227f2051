/*
 * Exercises PageHeaderTextBlock in a shared host window. A static constructor registers two global
 * navigation items, and ShowHeader puts a header at a known offset. Shell commands then drive it,
 * and the tests read back the popup's placement and the frame's content. One test covers opening,
 * closing on deactivation, an empty menu and the right edge; the other covers how
 * GlobalNavigationInvoked can cancel a navigation or add a parameter to it.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using StoreAppLib.Controls;
using WindowsRuntimeHost;
using Xunit;

namespace StoreAppLib.Tests
{
    public class PageHeaderTests
    {
        // The global menu is shared by every header built afterwards and is never emptied, so these labels are this class's own.
        private static readonly GlobalNavigationMenuItem ToOther = new GlobalNavigationMenuItem { Label = "tests-lib other page", Page = typeof(OtherPage) };
        private static readonly GlobalNavigationMenuItem ToSame = new GlobalNavigationMenuItem { Label = "tests-lib same page", Page = typeof(HostPage) };

        /// <summary>
        /// Runs once before the class is first used, so both items are in every header these tests
        /// show.
        /// </summary>
        static PageHeaderTests()
        {
            PageHeaderTextBlock.AddMenu(ToOther);
            PageHeaderTextBlock.AddMenu(ToSame);
        }

        /// <summary>
        /// The margin puts the header's top-left corner at (left, 50), the origin the offset
        /// assertions rely on.
        /// </summary>
        private static PageHeaderTextBlock ShowHeader(double left = 100)
        {
            var header = new PageHeaderTextBlock { Text = "Header", Arrow = "v" };
            var panel = new StackPanel { Margin = new Thickness(left, 50, 0, 0) };
            panel.Children.Add(header);
            Host.Show(panel);
            return header;
        }

        [Fact]
        public void Tap_OpensTheMenuBelowTheHeader()
        {
            var header = ShowHeader();

            string screen = Shell.Execute("tap Header");
            Assert.Contains("TextBlock \"tests-lib other page\"", screen);
            Assert.Contains("TextBlock \"tests-lib same page\"", screen);
            // The menu's parent is a manager whose parent is the popup.
            var popup = (Popup)((FrameworkElement)header.Menu.Parent).Parent;
            Assert.True(header.ActualHeight > 0);
            Assert.Equal(100, popup.HorizontalOffset);
            // With left 100, the popup's x is 100 and its y is the header's top, 50, plus the
            // header's height.
            Assert.Equal(50 + header.ActualHeight, popup.VerticalOffset);

            Assert.DoesNotContain("Popup", Shell.Execute("deactivate"));
            Shell.Execute("activate");
            // With the menu emptied, a tap opens no popup at all.
            header.Menu.Items.Clear();
            Assert.DoesNotContain("Popup", Shell.Execute("tap Header"));

            // Near the right edge the menu is kept inside the window.
            header = ShowHeader(1300);
            Shell.Execute("tap Header");
            var manager = (FrameworkElement)header.Menu.Parent;
            // At x 1300 the offset is pulled back so that the manager's right edge lands on 1366.
            Assert.Equal(1366 - manager.ActualWidth, ((Popup)manager.Parent).HorizontalOffset);

            // A disposed manager no longer answers the window's deactivation.
            ((PopupManager)manager).Dispose();
            Shell.Execute("deactivate");
        }

        [Fact]
        public void NavigationItem_NavigatesTheFrame_UnlessItsPageShowsOrAHandlerCancels()
        {
            var header = ShowHeader();
            var page = Host.Frame.Content;
            // Records the Cancel value each invocation starts with, before the handler ORs in its
            // own flag.
            var presets = new List<bool>();
            bool cancel = true;
            header.GlobalNavigationInvoked += (s, e) =>
            {
                presets.Add(e.Cancel);
                e.Cancel |= cancel;
                e.NavigationParamenter = "parameter";
            };
            // Parameter is static, so it is reset before the navigation that should set it.
            OtherPage.Parameter = null;

            Shell.Execute("tap Header");
            Shell.Execute("tap tests-lib other page");
            Assert.Same(page, Host.Frame.Content);

            // Even uncancelled by the handler, choosing the page already shown arrives with Cancel
            // preset to true, so the frame keeps its page.
            cancel = false;
            Shell.Execute("tap Header");
            Shell.Execute("tap tests-lib same page");
            Assert.Same(page, Host.Frame.Content);

            Shell.Execute("tap Header");
            Shell.Execute("tap tests-lib other page");
            Assert.IsType<OtherPage>(Host.Frame.Content);
            Assert.Equal("parameter", OtherPage.Parameter);
            // The presets are false for the other page, true for the same page, then false again.
            Assert.Equal(new[] { false, true, false }, presets);
        }
    }
}
