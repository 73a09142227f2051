using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using WindowsRuntimeHost;

namespace StoreAppLib.Tests
{
    // A page whose content the test builds in code.
    public class HostPage : Page
    {
        internal static Func<UIElement> Build;

        public HostPage()
        {
            Content = Build();
        }
    }

    public class OtherPage : Page
    {
        internal static object Parameter;

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            Parameter = e.Parameter;
        }
    }

    internal static class Host
    {
        // A fresh window whose Frame shows a HostPage holding content, run until idle.
        internal static T Show<T>(T content) where T : UIElement
        {
            Shell.Reset();
            HostPage.Build = () => content;
            var frame = new Frame();
            Window.Current.Content = frame;
            frame.Navigate(typeof(HostPage));
            Shell.RunUntilIdle();
            return content;
        }

        internal static Frame Frame
        {
            get { return (Frame)Window.Current.Content; }
        }

        // The quoted texts of the screen's lines, from the topmost popup when there is one.
        internal static List<string> PopupTexts()
        {
            string screen = Shell.Screen();
            int popup = screen.LastIndexOf("\nPopup");
            return Regex.Matches(popup < 0 ? screen : screen.Substring(popup), "\"(.*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        // Every shown element of a type: Find gives the first, so each found one is hidden until all are found.
        internal static List<T> FindAll<T>() where T : UIElement
        {
            var found = new List<T>();
            for (var next = Shell.Find(typeof(T).Name) as T; next != null; next = Shell.Find(typeof(T).Name) as T)
            {
                found.Add(next);
                next.Visibility = Visibility.Collapsed;
            }
            found.ForEach(e => e.Visibility = Visibility.Visible);
            return found;
        }
    }
}
