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
        private static readonly Queue<Action> queue = new Queue<Action>();
        private static readonly UiContext context = new UiContext();
        private static int pendingOperations;
        private static bool quit;

        // Open popups, in the order they opened (the last lies on top).
        internal static readonly List<Popup> OpenPopups = new List<Popup>();

        // Message dialogs on screen: the async operations awaiting them wait for the user, not for the UI loop.
        internal static int OpenDialogs;

        internal static void Enqueue(Action action)
        {
            lock (gate)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(gate);
            }
        }

        // Posts await continuations to the UI loop and counts async void operations.
        private sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                Enqueue(() => d(state));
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
        }

        // Runs action with the calling thread as the UI thread.
        private static void OnUiThread(Action action)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                action();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        // Creates the app, launches it (OnLaunched) and runs until idle.
        public static void Launch(Func<Application> createApplication)
        {
            OnUiThread(() => createApplication().Launch(""));
            RunUntilIdle();
        }

        // Runs queued work and layout until nothing is left, waiting (at most 5 s) for pending async operations to post back.
        public static void RunUntilIdle()
        {
            OnUiThread(() =>
            {
                DateTime deadline = DateTime.UtcNow.AddSeconds(5);
                for (int steps = 0; steps < 100000; steps++)
                {
                    Action next = Take();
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
                    lock (gate)
                    {
                        if (queue.Count > 0) continue;
                        // The loop stops after five seconds or 100000 steps even if async
                        // operations are still outstanding, so anything they post later stays
                        // queued until the next command; the Windows Runtime's UI thread keeps
                        // pumping its dispatcher for the app's whole lifetime.
                        if (pendingOperations - OpenDialogs <= 0 || DateTime.UtcNow >= deadline) break;
                        Monitor.Wait(gate, 50);
                    }
                }
            });
        }

        private static Action Take()
        {
            lock (gate) return queue.Count > 0 ? queue.Dequeue() : null;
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
            if (verb == "quit")
            {
                quit = true;
                return "";
            }
            var output = new StringBuilder();
            OnUiThread(() =>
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
                        UIElement at = found == null ? null : Search(found, e => verb == "scroll" ? e is ScrollViewer : e is FlipView, null);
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
                        output.AppendLine(Application.Current.Suspend() ? "Suspended." : "Suspended (a deferral was not completed).");
                        break;
                    default:
                        output.AppendLine("Unknown command '" + verb + "'; type help.");
                        break;
                }
            });
            RunUntilIdle();
            output.Append(Screen());
            return output.ToString();
        }

        // A tap on element: pointer events, a button's Click and Command, Tapped bubbling up until handled, an item's ItemClick.
        public static void Tap(UIElement element)
        {
            OnUiThread(() =>
            {
                var chain = new List<UIElement>();
                for (UIElement e = element; e != null; e = e.VisualParent) chain.Add(e);
                Pointer(chain, UIElement.PointerKind.Pressed);
                Pointer(chain, UIElement.PointerKind.Released);
                var button = chain.OfType<ButtonBase>().FirstOrDefault();
                if (button != null) button.PerformClick();
                var tapped = new TappedRoutedEventArgs();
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
                Pointer(chain, UIElement.PointerKind.Exited);
            });
            RunUntilIdle();
        }

        private static void Pointer(List<UIElement> chain, UIElement.PointerKind kind)
        {
            var args = new PointerRoutedEventArgs();
            foreach (var e in chain) e.RaisePointer(kind, args);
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
                Print(text, popup.Child, 1, null);
            }
            return text.ToString();
        }

        // The element shown as target (an x:Name, else a shown text or value, else a type name), looking in the topmost popup first.
        public static UIElement Find(string target)
        {
            string t = target.Trim();
            var roots = new List<UIElement>();
            for (int i = OpenPopups.Count - 1; i >= 0; i--)
                roots.Add(OpenPopups[i].Child);
            if (Window.Current.Content != null) roots.Add(Window.Current.Content);
            foreach (var root in roots)
            {
                UIElement found = Search(root, e => ((FrameworkElement)e).Name == t, null)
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
            return element is ScrollViewer && element.RenderSize.Width != 0 && element.RenderSize.Height != 0 ? Bounds(element) : clip;
        }

        private static Rect Bounds(UIElement element)
        {
            return new Rect(element.ToRoot(new Point(0, 0)), element.RenderSize);
        }

        private static string Describe(UIElement element)
        {
            string name = ((FrameworkElement)element).Name;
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
            if (textBox != null) return textBox.Text;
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
            if (bitmap != null) return bitmap.UriSource.OriginalString;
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
