// Stand-in for the Windows Runtime: Windows.UI.Xaml.Controls.Control, ContentControl, ContentPresenter, UserControl, Page, Frame and navigation.
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml.Controls
{
    public partial class Control : FrameworkElement
    {
        public static readonly DependencyProperty TemplateProperty = DependencyProperty.Register("Template", typeof(ControlTemplate), typeof(Control), new PropertyMetadata(null));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(Control), new PropertyMetadata(null));
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Control), new PropertyMetadata(null));
        public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register("BorderBrush", typeof(Brush), typeof(Control), new PropertyMetadata(null));
        public static readonly DependencyProperty BorderThicknessProperty = DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(Control), new PropertyMetadata(new Thickness(0)));
        public static readonly DependencyProperty FontFamilyProperty = DependencyProperty.Register("FontFamily", typeof(FontFamily), typeof(Control), new PropertyMetadata(null));

        private bool templateApplied;
        internal UIElement TemplateRoot;

        public ControlTemplate Template { get { return (ControlTemplate)GetValue(TemplateProperty); } set { SetValue(TemplateProperty, value); } }
        public Brush Foreground { get { return (Brush)GetValue(ForegroundProperty); } set { SetValue(ForegroundProperty, value); } }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }
        public Brush BorderBrush { get { return (Brush)GetValue(BorderBrushProperty); } set { SetValue(BorderBrushProperty, value); } }
        public Thickness BorderThickness { get { return (Thickness)GetValue(BorderThicknessProperty); } set { SetValue(BorderThicknessProperty, value); } }
        public FontFamily FontFamily { get { return (FontFamily)GetValue(FontFamilyProperty); } set { SetValue(FontFamilyProperty, value); } }

        protected object DefaultStyleKey { get; set; }

        // Applies the default style (Themes/Generic.xaml) and the template when the control first goes live.
        internal void ApplyTemplate()
        {
            // Runs at most once per control, so a Template assigned afterwards never produces a
            // new tree, whereas the platform applies the template again when Template changes.
            if (templateApplied) return;
            templateApplied = true;
            var key = DefaultStyleKey as Type;
            if (key != null) Style.GetDefaultStyle(key).Apply(this);
            TemplateRoot = Template != null ? Template.LoadContent(this) as UIElement : null;
            Reparent(this, null, TemplateRoot, true);
            OnTemplateRootChanged();
            OnApplyTemplate();
        }

        internal virtual void OnTemplateRootChanged() { }

        protected virtual void OnApplyTemplate() { }

        /// <summary>
        /// Throws when no template tree exists, where the platform's GetTemplateChild returns null.
        /// </summary>
        protected DependencyObject GetTemplateChild(string childName)
        {
            object found;
            ((FrameworkElement)TemplateRoot).NameScope.TryGetValue(childName, out found);
            return found as DependencyObject;
        }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            return TemplateRoot != null ? new[] { TemplateRoot } : UntemplatedChildren();
        }

        // What a control without a template shows (the stand-in's own controls draw nothing, they just host their parts).
        internal virtual IEnumerable<UIElement> UntemplatedChildren()
        {
            return NoChildren;
        }

        protected virtual void OnTapped(TappedRoutedEventArgs e) { }

        internal override void OnTappedCore(TappedRoutedEventArgs e)
        {
            OnTapped(e);
        }
    }

    // What a ContentControl or ContentPresenter shows for its content: the element itself, the content template built for it, or its text.
    internal sealed class ContentSlot
    {
        private readonly UIElement owner;
        private UIElement child;
        private object content;

        internal ContentSlot(UIElement owner) { this.owner = owner; }

        internal UIElement Child { get { return child; } }
        internal IEnumerable<UIElement> Children { get { return child != null ? new[] { child } : UIElement.NoChildren; } }
        internal string Text { get { return child == null && content != null ? content.ToString() : null; } }

        internal void Show(object newContent, DataTemplate newTemplate)
        {
            UIElement next = newContent as UIElement;
            bool generated = next == null && newContent != null && newTemplate != null;
            if (generated) next = (UIElement)newTemplate.LoadContent();
            if (next != child)
            {
                if (child != null && child.VisualParent == owner) child.VisualParent = null;
                child = next;
                if (next != null) next.VisualParent = owner;
            }
            if (generated) ((FrameworkElement)next).DataContext = newContent;
            content = newContent;
            LayoutManager.Invalidate();
        }

        internal Size Measure(Size available, Thickness chrome)
        {
            if (Text == null) return FrameworkElement.MeasureChild(child, available, chrome);
            // Content shown as text is always measured at font size 15, whatever font the control
            // uses, unlike the platform, which measures with the control's own font settings.
            Size size = TextBlock.MeasureText(Text, 15, 0, false, 0);
            return new Size(size.Width + chrome.Left + chrome.Right, size.Height + chrome.Top + chrome.Bottom);
        }

        internal void Arrange(Size final, Thickness chrome)
        {
            FrameworkElement.ArrangeChild(child, final, chrome);
        }
    }

    public partial class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null, OnContentPropertyChanged));

        internal readonly ContentSlot Slot;

        public ContentControl()
        {
            Slot = new ContentSlot(this);
        }

        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        protected virtual void OnContentChanged(object oldContent, object newContent) { }

        private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ContentControl)d;
            Reparent(control, e.OldValue, e.NewValue, false);
            control.RefreshContent();
            control.OnContentChanged(e.OldValue, e.NewValue);
        }

        // Untemplated, the control shows its content itself; templated, the template's ContentPresenters show it.
        internal void RefreshContent()
        {
            if (TemplateRoot == null)
            {
                Slot.Show(Content, null);
                return;
            }
            Slot.Show(null, null);
            RefreshPresenters(TemplateRoot);
        }

        private void RefreshPresenters(UIElement element)
        {
            var presenter = element as ContentPresenter;
            if (presenter != null && presenter.TemplatedParent == this) presenter.Refresh();
            foreach (var child in element.VisualChildren()) RefreshPresenters(child);
        }

        internal override void OnTemplateRootChanged()
        {
            RefreshContent();
        }

        internal override IEnumerable<UIElement> UntemplatedChildren()
        {
            return Slot.Children;
        }

        internal override IEnumerable<UIElement> InheritingChildren()
        {
            foreach (var child in VisualChildren()) yield return child;
            if (TemplateRoot != null && Content is UIElement) yield return (UIElement)Content;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            return TemplateRoot != null ? base.MeasureOverride(availableSize) : Slot.Measure(availableSize, BorderThickness);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (TemplateRoot != null) return base.ArrangeOverride(finalSize);
            Slot.Arrange(finalSize, BorderThickness);
            return finalSize;
        }
    }

    public partial class ContentPresenter : FrameworkElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentPresenter), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(ContentPresenter), new PropertyMetadata(null, OnChanged));

        internal readonly ContentSlot Slot;

        public ContentPresenter()
        {
            Slot = new ContentSlot(this);
        }

        public object Content { get { return GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public DataTemplate ContentTemplate { get { return (DataTemplate)GetValue(ContentTemplateProperty); } set { SetValue(ContentTemplateProperty, value); } }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ContentPresenter)d).Refresh();
        }

        // Without content of its own, a presenter in a ContentControl's template shows that control's content.
        internal void Refresh()
        {
            var owner = TemplatedParent as ContentControl;
            if (owner != null && !HasLocalValue(ContentProperty)) Slot.Show(owner.Content, null);
            else Slot.Show(Content, ContentTemplate);
        }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            return Slot.Children;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            return Slot.Measure(availableSize, new Thickness(0));
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Slot.Arrange(finalSize, new Thickness(0));
            return finalSize;
        }
    }

    public partial class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, OnContentPropertyChanged));

        internal readonly ContentSlot Slot;

        public UserControl()
        {
            Slot = new ContentSlot(this);
        }

        public UIElement Content { get { return (UIElement)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }

        private static void OnContentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (UserControl)d;
            Reparent(control, e.OldValue, e.NewValue, false);
            control.Slot.Show(e.NewValue, null);
        }

        internal override IEnumerable<UIElement> UntemplatedChildren()
        {
            return Slot.Children;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            return Slot.Measure(availableSize, BorderThickness);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Slot.Arrange(finalSize, BorderThickness);
            return finalSize;
        }
    }

    public partial class Page : UserControl
    {
        public Frame Frame { get; internal set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }

        internal void NavigatedTo(NavigationEventArgs e) { OnNavigatedTo(e); }
    }

    // Shows one page at a time; Navigate creates the page, GoBack creates the previous one anew.
    public partial class Frame : ContentControl
    {
        private sealed class Entry
        {
            internal Type Type;
            internal object Parameter;
        }

        private readonly List<Entry> back = new List<Entry>();
        private Entry current;

        public bool CanGoBack { get { return back.Count > 0; } }

        public bool Navigate(Type sourcePageType)
        {
            return Navigate(sourcePageType, null);
        }

        public bool Navigate(Type sourcePageType, object parameter)
        {
            object page = Create(sourcePageType);
            if (page == null) return false;
            if (current != null) back.Add(current);
            Show(page, new Entry { Type = sourcePageType, Parameter = parameter });
            return true;
        }

        /// <summary>
        /// The page being left is not kept for GoForward, unlike the platform's Frame, which moves
        /// it onto a forward stack.
        /// </summary>
        public void GoBack()
        {
            if (back.Count == 0) return;
            Entry entry = back[back.Count - 1];
            object page = Create(entry.Type);
            if (page == null) return;
            back.RemoveAt(back.Count - 1);
            Show(page, entry);
        }

        private static object Create(Type type)
        {
            try
            {
                return Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                Exception cause = ex.InnerException ?? ex;
                Console.Error.WriteLine("Frame.Navigate: cannot create " + type + ": " + cause.GetType().Name + ": " + cause.Message);
                return null;
            }
        }

        /// <summary>
        /// The page being left gets no OnNavigatedFrom call in this stub, unlike the platform's
        /// Frame; only the new page's OnNavigatedTo runs.
        /// </summary>
        private void Show(object page, Entry entry)
        {
            current = entry;
            var newPage = page as Page;
            if (newPage != null) newPage.Frame = this;
            Content = page;
            if (newPage != null) newPage.NavigatedTo(new NavigationEventArgs(entry.Parameter));
        }
    }
}

namespace Windows.UI.Xaml.Navigation
{
    public sealed partial class NavigationEventArgs
    {
        /// <summary>
        /// Carries only the parameter, whereas the platform's NavigationEventArgs also gives the
        /// navigation mode, the page type and the content.
        /// </summary>
        internal NavigationEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; private set; }
    }
}
