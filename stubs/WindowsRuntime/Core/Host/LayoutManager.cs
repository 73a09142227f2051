// Stand-in for the Windows Runtime's layout pass, run by the console host that plays the Windows shell.
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace WindowsRuntimeHost
{
    // One pass: applies styles and templates to what is live (under the window's content or an open popup), measures and
    // arranges it, then raises SizeChanged and Loaded (again for elements that left and came back).
    internal static class LayoutManager
    {
        internal static bool Dirty;
        private static bool arranging;
        private static bool inPass;
        private static List<FrameworkElement> loaded = new List<FrameworkElement>();

        internal static void Invalidate()
        {
            // A request that arrives while the pass is arranging is dropped here, whereas in the
            // Windows Runtime invalidating measure or arrange during arrange queues another layout
            // pass.
            if (!arranging) Dirty = true;
        }

        internal static void Reset()
        {
            loaded = new List<FrameworkElement>();
            Dirty = false;
        }

        internal static void Pass()
        {
            if (inPass) return;
            inPass = true;
            try
            {
                Dirty = false;
                var live = new List<UIElement>();
                var seen = new HashSet<UIElement>();
                Window window = Window.Current;
                if (window.Content != null) Walk(window.Content, null, live, seen);
                var popups = Shell.OpenPopups.ToList();
                foreach (var popup in popups)
                {
                    if (popup.VisualParent == null) Walk(popup, null, live, seen);
                    if (seen.Contains(popup)) Walk(popup.Child, popup, live, seen);
                }

                // Changes made while templates were applied are covered by the measure below.
                Dirty = false;
                arranging = true;
                try
                {
                    Rect bounds = window.Bounds;
                    if (window.Content != null)
                    {
                        window.Content.Measure(new Size(bounds.Width, bounds.Height));
                        window.Content.Arrange(bounds);
                    }
                    foreach (var popup in popups)
                        if (seen.Contains(popup)) Place(popup, bounds);
                }
                finally
                {
                    arranging = false;
                }

                var now = live.OfType<FrameworkElement>().ToList();
                var nowSet = new HashSet<FrameworkElement>(now);
                foreach (var element in loaded)
                {
                    if (nowSet.Contains(element)) continue;
                    // An element that leaves the live tree is only marked unloaded and gets no
                    // Unloaded event from this pass, unlike the Windows Runtime, which raises
                    // FrameworkElement.Unloaded.
                    element.IsLoaded = false;
                    element.ReportedSize = new Size(0, 0);
                }
                loaded = now;
                foreach (var element in now)
                {
                    if (element.RenderSize.Equals(element.ReportedSize)) continue;
                    element.ReportedSize = element.RenderSize;
                    element.RaiseSizeChanged();
                }
                foreach (var element in now)
                {
                    if (element.IsLoaded) continue;
                    element.IsLoaded = true;
                    element.RaiseLoaded();
                }
            }
            finally
            {
                inPass = false;
            }
        }

        private static void Walk(UIElement element, UIElement parent, List<UIElement> live, HashSet<UIElement> seen)
        {
            if (!seen.Add(element)) return;
            if (parent != null) element.VisualParent = parent;
            live.Add(element);
            var control = element as Control;
            if (control != null) control.ApplyTemplate();
            foreach (var child in element.VisualChildren().ToList()) Walk(child, element, live, seen);
        }

        // A popup's child gets the window's size to measure in and sits at the popup's Canvas.Left/Top plus its offsets.
        private static void Place(Popup popup, Rect bounds)
        {
            UIElement child = popup.Child;
            child.Measure(new Size(bounds.Width, bounds.Height));
            double x = Canvas.GetLeft(popup) + popup.HorizontalOffset, y = Canvas.GetTop(popup) + popup.VerticalOffset;
            child.Arrange(new Rect(x, y, child.DesiredSize.Width, child.DesiredSize.Height));
            popup.RenderSize = new Size(double.IsNaN(popup.Width) ? child.DesiredSize.Width : popup.Width, double.IsNaN(popup.Height) ? child.DesiredSize.Height : popup.Height);
        }
    }
}
