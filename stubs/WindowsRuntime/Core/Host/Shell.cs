// The console host that plays the Windows shell for the Windows Runtime stand-in: starts the app, runs the UI loop, shows the window as text and takes taps as typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Windows.Foundation;
using Windows.UI.ApplicationSettings;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Imaging;

namespace WindowsRuntimeHost
{
    public static class Shell
    {
        private const string Help =
            "Commands:\n" +
            "  show                 show the screen again\n" +
            "  help                 this list\n" +
            "  tap TARGET           tap what shows as TARGET: an x:Name, a text or value on the screen, or a type name (popups first)\n" +
            "  scroll TARGET DY     drag the ScrollViewer at or in TARGET by DY pixels\n" +
            "  flip TARGET INDEX    show page INDEX (from 0) of the FlipView at or in TARGET\n" +
            "  charm                open the settings pane\n" +
            "  deactivate           the window loses activation\n" +
            "  activate             the window regains activation\n" +
            "  suspend              the app is suspended\n" +
            "  quit                 leave\n";

        private static readonly object gate = new object();
        private static readonly List<KeyValuePair<CoreDispatcherPriority, Action>> queue = new List<KeyValuePair<CoreDispatcherPriority, Action>>();
        private static readonly UiContext context = new UiContext();
        private static int pendingOperations;
        private static Thread uiThread;
        private static bool quit;

        // Open popups, in the order they opened (the last lies on top).
        internal static readonly List<Popup> OpenPopups = new List<Popup>();

        // Message dialogs on screen: the async operations awaiting them wait for the user, not for the UI loop.
        internal static int OpenDialogs;

        internal static bool IsUiThread
        {
            get { return Thread.CurrentThread == uiThread; }
        }

        internal static void Enqueue(CoreDispatcherPriority priority, Action action)
        {
            lock (gate)
            {
                queue.Add(new KeyValuePair<CoreDispatcherPriority, Action>(priority, action));
                Monitor.PulseAll(gate);
            }
        }

        // Posts await continuations to the UI loop and counts async void operations.
        private sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                Enqueue(CoreDispatcherPriority.Normal, () => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsUiThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Enqueue(CoreDispatcherPriority.Normal, () =>
                    {
                        try { d(state); }
                        finally { done.Set(); }
                    });
                    done.Wait();
                }
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref pendingOperations);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref pendingOperations);
                lock (gate) Monitor.PulseAll(gate);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        // The calling thread becomes the UI thread for the duration.
        private static SynchronizationContext Enter()
        {
            uiThread = Thread.CurrentThread;
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            return previous;
        }

        private static void Leave(SynchronizationContext previous)
        {
            SynchronizationContext.SetSynchronizationContext(previous);
        }

        // Creates the app, launches it (OnLaunched) and runs until idle.
        public static void Launch(Func<Application> createApplication)
        {
            SynchronizationContext previous = Enter();
            try
            {
                createApplication().Launch("");
            }
            finally
            {
                Leave(previous);
            }
            RunUntilIdle();
        }

        // Runs queued work and layout until nothing is left, waiting (at most 5 s) for pending async operations to post back.
        public static void RunUntilIdle()
        {
            SynchronizationContext previous = Enter();
            try
            {
                DateTime deadline = DateTime.UtcNow.AddSeconds(5);
                for (int steps = 0; steps < 100000; steps++)
                {
                    Action next = Take(false);
                    if (next != null)
                    {
                        next();
                        continue;
                    }
                    if (LayoutManager.Dirty)
                    {
                        LayoutManager.Pass();
                        continue;
                    }
                    next = Take(true);
                    if (next != null)
                    {
                        next();
                        continue;
                    }
                    lock (gate)
                    {
                        if (queue.Count > 0) continue;
                        if (pendingOperations - OpenDialogs <= 0 || DateTime.UtcNow >= deadline) break;
                        Monitor.Wait(gate, 50);
                    }
                }
            }
            finally
            {
                Leave(previous);
            }
        }

        private static Action Take(bool lowToo)
        {
            lock (gate)
            {
                int best = -1;
                for (int i = 0; i < queue.Count; i++)
                    if (best < 0 || queue[i].Key > queue[best].Key) best = i;
                if (best < 0 || (!lowToo && queue[best].Key < CoreDispatcherPriority.Normal)) return null;
                Action action = queue[best].Value;
                queue.RemoveAt(best);
                return action;
            }
        }

        // Reads commands, one a line, until quit or the end of input; shows the screen after each.
        public static void Run(TextReader input, TextWriter output)
        {
            quit = false;
            output.Write(Screen());
            while (!quit)
            {
                output.Write("> ");
                output.Flush();
                string line = input.ReadLine();
                if (line == null) break;
                if (input != Console.In || Console.IsInputRedirected) output.WriteLine(line);
                if (line.Trim().Length == 0) continue;
                try
                {
                    output.Write(Execute(line));
                }
                catch (Exception ex)
                {
                    output.WriteLine("Error: " + ex);
                }
                output.Flush();
            }
        }

        // Runs one command, then queued work until idle; returns its message (if any) and the screen.
        public static string Execute(string command)
        {
            string line = command.Trim();
            int space = line.IndexOf(' ');
            string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            var output = new StringBuilder();
            SynchronizationContext previous = Enter();
            try
            {
                switch (verb)
                {
                    case "show":
                        break;
                    case "help":
                        output.Append(Help);
                        break;
                    case "tap":
                        UIElement element = Find(rest);
                        if (element == null) output.AppendLine("Nothing on the screen is '" + rest + "'.");
                        else Tap(element);
                        break;
                    case "scroll":
                    case "flip":
                        int last = rest.LastIndexOf(' ');
                        double number;
                        if (last < 0 || !double.TryParse(rest.Substring(last + 1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
                        {
                            output.AppendLine("Usage: " + verb + (verb == "scroll" ? " TARGET DY" : " TARGET INDEX"));
                            break;
                        }
                        string target = rest.Substring(0, last).Trim();
                        UIElement found = Find(target);
                        UIElement at = found == null ? null : verb == "scroll" ? Near<ScrollViewer>(found) : (UIElement)Near<FlipView>(found);
                        if (at == null) output.AppendLine("No " + (verb == "scroll" ? "ScrollViewer" : "FlipView") + " at or in '" + target + "'.");
                        else if (verb == "scroll") ((ScrollViewer)at).Drag(number);
                        else ((FlipView)at).SelectedIndex = (int)number;
                        break;
                    case "charm":
                        SettingsPane.Show();
                        break;
                    case "deactivate":
                        Window.Current.RaiseActivated(CoreWindowActivationState.Deactivated);
                        break;
                    case "activate":
                        Window.Current.RaiseActivated(CoreWindowActivationState.CodeActivated);
                        break;
                    case "suspend":
                        bool completed = Application.Current == null || Application.Current.Suspend();
                        output.AppendLine(completed ? "Suspended." : "Suspended (a deferral was not completed).");
                        break;
                    case "quit":
                        quit = true;
                        return "";
                    default:
                        output.AppendLine("Unknown command '" + verb + "'; type help.");
                        break;
                }
            }
            finally
            {
                Leave(previous);
            }
            RunUntilIdle();
            output.Append(Screen());
            return output.ToString();
        }

        // A tap on element: pointer events, a button's Click and Command, Tapped bubbling up until handled, an item's ItemClick.
        public static void Tap(UIElement element)
        {
            SynchronizationContext previous = Enter();
            try
            {
                foreach (var popup in OpenPopups.ToList())
                    if (popup.IsLightDismissEnabled && !IsWithin(element, popup)) popup.IsOpen = false;
                var chain = new List<UIElement>();
                for (UIElement e = element; e != null; e = e.VisualParent) chain.Add(e);
                int start = 0;
                for (int i = 0; i < chain.Count; i++)
                    if (!chain[i].IsHitTestVisible) start = i + 1;
                chain = chain.Skip(start).ToList();
                if (chain.Count == 0) return;
                UIElement source = chain[0];
                Point position = source.ToRoot(new Point(source.RenderSize.Width / 2, source.RenderSize.Height / 2));
                Pointer(chain, UIElement.PointerKind.Entered, position);
                Pointer(chain, UIElement.PointerKind.Pressed, position);
                Pointer(chain, UIElement.PointerKind.Released, position);
                var button = chain.OfType<ButtonBase>().FirstOrDefault();
                if (button != null) button.PerformClick();
                var tapped = new TappedRoutedEventArgs { OriginalSource = source };
                foreach (var e in chain)
                {
                    e.RaiseTapped(tapped);
                    if (tapped.Handled) break;
                }
                foreach (var e in chain)
                {
                    var owner = ItemsControl.ItemsControlFromItemContainer(e) as ListViewBase;
                    if (owner == null) continue;
                    owner.TapItem(owner.ItemFromContainer(e));
                    break;
                }
                Pointer(chain, UIElement.PointerKind.Exited, position);
            }
            finally
            {
                Leave(previous);
            }
            RunUntilIdle();
        }

        private static void Pointer(List<UIElement> chain, UIElement.PointerKind kind, Point position)
        {
            var args = new PointerRoutedEventArgs { OriginalSource = chain[0], Position = position };
            foreach (var e in chain)
            {
                e.RaisePointer(kind, args);
                if (args.Handled) return;
            }
        }

        private static bool IsWithin(UIElement element, Popup popup)
        {
            for (UIElement e = element; e != null; e = e.VisualParent)
                if (e == popup) return true;
            return false;
        }

        // Fresh state for the next test: an empty window, no popups, no queued work, no application.
        // The settings pane keeps its CommandsRequested subscribers (the library subscribes once per process).
        public static void Reset()
        {
            lock (gate) queue.Clear();
            OpenPopups.Clear();
            SettingsPane.pane = null;
            Window.Current = new Window();
            Application.Current = null;
            OpenDialogs = 0;
            pendingOperations = 0;
            quit = false;
            LayoutManager.Reset();
        }

        // The window's content, then each open popup, as an indented tree of what shows and carries a name, a text or a value.
        public static string Screen()
        {
            var text = new StringBuilder();
            text.AppendLine("Window" + (Window.Current.IsActive ? "" : " (inactive)"));
            if (Window.Current.Content != null) Print(text, Window.Current.Content, 1, null);
            foreach (var popup in OpenPopups)
            {
                text.AppendLine("Popup" + (string.IsNullOrEmpty(popup.Name) ? "" : " #" + popup.Name));
                if (popup.Child != null) Print(text, popup.Child, 1, null);
            }
            return text.ToString();
        }

        // The element shown as target (an x:Name, else a shown text or value, else a type name), looking in the topmost popup first.
        public static UIElement Find(string target)
        {
            string t = target.Trim();
            if (t.Length >= 2 && t[0] == '"' && t[t.Length - 1] == '"') t = t.Substring(1, t.Length - 2);
            var roots = new List<UIElement>();
            for (int i = OpenPopups.Count - 1; i >= 0; i--)
                if (OpenPopups[i].Child != null) roots.Add(OpenPopups[i].Child);
            if (Window.Current.Content != null) roots.Add(Window.Current.Content);
            foreach (var root in roots)
            {
                UIElement found = Search(root, e => e is FrameworkElement && ((FrameworkElement)e).Name == t, null)
                    ?? Search(root, e => TextOf(e) != null && (TextOf(e) == t || Escape(TextOf(e)) == t), null)
                    ?? Search(root, e => TextOf(e) != null && string.Equals(TextOf(e).Trim(), t, StringComparison.OrdinalIgnoreCase), null)
                    ?? Search(root, e => ValueOf(e) == t, null);
                if (found != null) return found;
            }
            foreach (var root in roots)
            {
                UIElement found = Search(root, e => e.GetType().Name == t, null);
                if (found != null) return found;
            }
            return null;
        }

        private static T Near<T>(UIElement element) where T : UIElement
        {
            var inside = Search(element, e => e is T, null) as T;
            if (inside != null) return inside;
            for (UIElement e = element; e != null; e = e.VisualParent)
                if (e is T) return (T)e;
            return null;
        }

        private static UIElement Search(UIElement element, Func<UIElement, bool> match, Rect? clip)
        {
            if (!Shows(element, clip)) return null;
            if (match(element)) return element;
            clip = ClipOf(element, clip);
            foreach (var child in element.VisualChildren())
            {
                if (!element.ShowsChild(child)) continue;
                UIElement found = Search(child, match, clip);
                if (found != null) return found;
            }
            return null;
        }

        private static void Print(StringBuilder text, UIElement element, int depth, Rect? clip)
        {
            if (!Shows(element, clip)) return;
            string label = Describe(element);
            if (label != null)
            {
                text.Append(' ', depth * 2).AppendLine(label);
                depth++;
            }
            clip = ClipOf(element, clip);
            foreach (var child in element.VisualChildren())
                if (element.ShowsChild(child)) Print(text, child, depth, clip);
        }

        // Collapsed, fully transparent and scrolled-out elements do not show.
        private static bool Shows(UIElement element, Rect? clip)
        {
            if (element.Visibility == Visibility.Collapsed || element.Opacity == 0) return false;
            if (clip == null || element.RenderSize.Width == 0 || element.RenderSize.Height == 0) return true;
            Rect r = Bounds(element), c = clip.Value;
            return r.X < c.Right && c.X < r.Right && r.Y < c.Bottom && c.Y < r.Bottom;
        }

        private static Rect? ClipOf(UIElement element, Rect? clip)
        {
            if (!(element is ScrollViewer) || element.RenderSize.Width == 0 || element.RenderSize.Height == 0) return clip;
            Rect r = Bounds(element);
            if (clip == null) return r;
            Rect c = clip.Value;
            double x = Math.Max(r.X, c.X), y = Math.Max(r.Y, c.Y);
            return new Rect(x, y, Math.Max(0, Math.Min(r.Right, c.Right) - x), Math.Max(0, Math.Min(r.Bottom, c.Bottom) - y));
        }

        private static Rect Bounds(UIElement element)
        {
            return new Rect(element.ToRoot(new Point(0, 0)), element.RenderSize);
        }

        private static string Describe(UIElement element)
        {
            string name = element is FrameworkElement ? ((FrameworkElement)element).Name : null;
            string text = TextOf(element), value = ValueOf(element);
            if (string.IsNullOrEmpty(name) && text == null && value == null && !(element is Page)) return null;
            var label = new StringBuilder(element.GetType().Name);
            if (!string.IsNullOrEmpty(name)) label.Append(" #").Append(name);
            if (text != null) label.Append(" \"").Append(Escape(text)).Append('"');
            if (value != null) label.Append(" [").Append(value).Append(']');
            return label.ToString();
        }

        private static string TextOf(UIElement element)
        {
            var textBlock = element as TextBlock;
            if (textBlock != null) return string.IsNullOrEmpty(textBlock.Text) ? null : textBlock.Text;
            var textBox = element as TextBox;
            if (textBox != null) return textBox.Text ?? "";
            var control = element as ContentControl;
            if (control != null && control.TemplateRoot == null) return control.Slot.Text;
            var presenter = element as ContentPresenter;
            if (presenter != null) return presenter.Slot.Text;
            return null;
        }

        private static string ValueOf(UIElement element)
        {
            var flipView = element as FlipView;
            if (flipView != null) return (flipView.SelectedIndex + 1) + "/" + flipView.Items.Count;
            var image = element as Image;
            var bitmap = image != null ? image.Source as BitmapImage : null;
            if (bitmap != null && bitmap.UriSource != null) return bitmap.UriSource.OriginalString;
            // A shape shows its fill colour, so shapes without a name or text (pie slices) can be told apart and tapped.
            var shape = element as Windows.UI.Xaml.Shapes.Shape;
            var fill = shape != null ? shape.Fill as Windows.UI.Xaml.Media.SolidColorBrush : null;
            if (fill != null) return fill.Color.ToString();
            return null;
        }

        // Line breaks and private-use glyphs (symbol font icons) are written as escapes.
        private static string Escape(string text)
        {
            var escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\n') escaped.Append("\\n");
                else if (c >= '\uE000' && c <= '\uF8FF') escaped.Append("\\u").Append(((int)c).ToString("X4"));
                else escaped.Append(c);
            }
            return escaped.ToString();
        }
    }
}
