// Stand-in for the Windows Runtime: Windows.UI.Xaml.UIElement and FrameworkElement (element tree, simple layout, input events).
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml
{
    public partial class UIElement : DependencyObject
    {
        internal static readonly UIElement[] NoChildren = new UIElement[0];

        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), new PropertyMetadata(null));
        public static readonly DependencyProperty RenderTransformOriginProperty = DependencyProperty.Register("RenderTransformOrigin", typeof(Point), typeof(UIElement), new PropertyMetadata(new Point(0, 0)));
        public static readonly DependencyProperty TransitionsProperty = DependencyProperty.Register("Transitions", typeof(TransitionCollection), typeof(UIElement), new PropertyMetadata(null));

        private UIElement visualParent;
        internal Point VisualOffset;

        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }
        public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
        public bool IsHitTestVisible { get { return (bool)GetValue(IsHitTestVisibleProperty); } set { SetValue(IsHitTestVisibleProperty, value); } }
        public Transform RenderTransform { get { return (Transform)GetValue(RenderTransformProperty); } set { SetValue(RenderTransformProperty, value); } }
        public Point RenderTransformOrigin { get { return (Point)GetValue(RenderTransformOriginProperty); } set { SetValue(RenderTransformOriginProperty, value); } }
        public TransitionCollection Transitions { get { return (TransitionCollection)GetValue(TransitionsProperty); } set { SetValue(TransitionsProperty, value); } }

        public event TappedEventHandler Tapped;
        public event PointerEventHandler PointerPressed;
        public event PointerEventHandler PointerReleased;
        public event PointerEventHandler PointerEntered;
        public event PointerEventHandler PointerExited;

        // The element that hosts this one on screen (panel, border, content presenter, popup, templated control...).
        internal UIElement VisualParent
        {
            get { return visualParent; }
            set
            {
                if (visualParent == value) return;
                object old = InheritedDataContext();
                visualParent = value;
                ParentChanged(old);
            }
        }

        // The elements this one shows, in order (the source of truth for the tree walks of the host).
        internal virtual IEnumerable<UIElement> VisualChildren()
        {
            return NoChildren;
        }

        // False for children kept in the tree but not shown (pages of a FlipView other than the selected one, ...).
        internal virtual bool ShowsChild(UIElement child)
        {
            return true;
        }

        internal virtual object InheritedDataContext()
        {
            return null;
        }

        internal virtual void ParentChanged(object oldInheritedDataContext)
        {
            LayoutManager.Invalidate();
        }

        // Layout (see LayoutManager): sizes in device-independent pixels, offsets relative to the visual parent.
        public Size DesiredSize { get; private set; }
        public Size RenderSize { get; internal set; }

        public void Measure(Size availableSize)
        {
            DesiredSize = Visibility == Visibility.Collapsed ? new Size(0, 0) : MeasureCore(availableSize);
        }

        public void Arrange(Rect finalRect)
        {
            if (Visibility == Visibility.Collapsed)
            {
                VisualOffset = new Point(finalRect.X, finalRect.Y);
                RenderSize = new Size(0, 0);
                return;
            }
            ArrangeCore(finalRect);
        }

        internal virtual Size MeasureCore(Size availableSize)
        {
            return new Size(0, 0);
        }

        internal virtual void ArrangeCore(Rect finalRect)
        {
            VisualOffset = new Point(finalRect.X, finalRect.Y);
            RenderSize = new Size(finalRect.Width, finalRect.Height);
        }

        public void InvalidateMeasure() { LayoutManager.Invalidate(); }

        public GeneralTransform TransformToVisual(UIElement visual)
        {
            Point a = ToRoot(new Point(0, 0));
            Point b = visual != null ? visual.ToRoot(new Point(0, 0)) : new Point(0, 0);
            return new TranslateTransform { X = a.X - b.X, Y = a.Y - b.Y };
        }

        // A point of this element in window coordinates (render transforms and popup offsets included).
        internal Point ToRoot(Point p)
        {
            for (UIElement e = this; e != null; e = e.VisualParent) p = e.ToParent(p);
            return p;
        }

        internal Point ToParent(Point p)
        {
            Transform transform = RenderTransform;
            if (transform != null)
            {
                Point origin = RenderTransformOrigin;
                double ox = origin.X * RenderSize.Width, oy = origin.Y * RenderSize.Height;
                Point q = transform.TransformPoint(new Point(p.X - ox, p.Y - oy));
                p = new Point(q.X + ox, q.Y + oy);
            }
            return new Point(p.X + VisualOffset.X, p.Y + VisualOffset.Y);
        }

        internal enum PointerKind { Entered, Pressed, Released, Exited }

        internal virtual void OnPointerCore(PointerKind kind, PointerRoutedEventArgs e) { }
        internal virtual void OnTappedCore(TappedRoutedEventArgs e) { }

        internal void RaisePointer(PointerKind kind, PointerRoutedEventArgs e)
        {
            OnPointerCore(kind, e);
            PointerEventHandler handler = kind == PointerKind.Entered ? PointerEntered : kind == PointerKind.Pressed ? PointerPressed
                : kind == PointerKind.Released ? PointerReleased : PointerExited;
            if (handler == null) return;
            foreach (PointerEventHandler h in handler.GetInvocationList())
            {
                if (e.Handled) return;
                h(this, e);
            }
        }

        internal void RaiseTapped(TappedRoutedEventArgs e)
        {
            OnTappedCore(e);
            if (Tapped == null) return;
            foreach (TappedEventHandler h in Tapped.GetInvocationList())
            {
                if (e.Handled) return;
                h(this, e);
            }
        }
    }

    public partial class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null, OnDataContextChanged));
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(""));
        public static readonly DependencyProperty StyleProperty = DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), new PropertyMetadata(null, OnStyleChanged));
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MinHeightProperty = DependencyProperty.Register("MinHeight", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), new PropertyMetadata(new Thickness(0)));
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));
        public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));

        private DependencyObject logicalParent;
        private ResourceDictionary resources;
        internal bool IsLoaded;
        internal Size ReportedSize;

        public object DataContext { get { return GetValue(DataContextProperty); } set { SetValue(DataContextProperty, value); } }
        public string Name { get { return (string)GetValue(NameProperty); } set { SetValue(NameProperty, value); } }
        public Style Style { get { return (Style)GetValue(StyleProperty); } set { SetValue(StyleProperty, value); } }
        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        public double Height { get { return (double)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
        public double MinWidth { get { return (double)GetValue(MinWidthProperty); } set { SetValue(MinWidthProperty, value); } }
        public double MinHeight { get { return (double)GetValue(MinHeightProperty); } set { SetValue(MinHeightProperty, value); } }
        public Thickness Margin { get { return (Thickness)GetValue(MarginProperty); } set { SetValue(MarginProperty, value); } }
        public HorizontalAlignment HorizontalAlignment { get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); } set { SetValue(HorizontalAlignmentProperty, value); } }
        public VerticalAlignment VerticalAlignment { get { return (VerticalAlignment)GetValue(VerticalAlignmentProperty); } set { SetValue(VerticalAlignmentProperty, value); } }
        public double ActualWidth { get { return RenderSize.Width; } }
        public double ActualHeight { get { return RenderSize.Height; } }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }

        // The logical parent (the control whose Content, Child or template this is; the panel; the frame of a page), else the visual one.
        public DependencyObject Parent
        {
            get { return logicalParent ?? VisualParent; }
        }

        internal DependencyObject LogicalParent
        {
            get { return logicalParent; }
            set
            {
                if (logicalParent == value) return;
                object old = InheritedDataContext();
                logicalParent = value;
                ParentChanged(old);
            }
        }

        internal DependencyObject TemplatedParent { get; set; }
        internal Dictionary<string, object> NameScope { get; set; }

        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;
        public event SizeChangedEventHandler SizeChanged;

        internal void RaiseLoaded()
        {
            if (Loaded != null) Loaded(this, new RoutedEventArgs { OriginalSource = this });
        }

        internal void RaiseUnloaded()
        {
            if (Unloaded != null) Unloaded(this, new RoutedEventArgs { OriginalSource = this });
        }

        internal void RaiseSizeChanged(Size previous)
        {
            if (SizeChanged != null) SizeChanged(this, new SizeChangedEventArgs(previous, RenderSize) { OriginalSource = this });
        }

        // DataContext is inherited from the parent when not set locally.
        internal override object GetNonLocalValue(DependencyProperty dp)
        {
            if (dp == DataContextProperty)
            {
                var parent = Parent as FrameworkElement;
                return parent != null ? parent.DataContext : null;
            }
            return base.GetNonLocalValue(dp);
        }

        internal override object InheritedDataContext()
        {
            return HasLocalValue(DataContextProperty) ? null : DataContext;
        }

        internal override void ParentChanged(object oldInheritedDataContext)
        {
            base.ParentChanged(oldInheritedDataContext);
            if (!HasLocalValue(DataContextProperty) && !Equals(oldInheritedDataContext, DataContext)) InheritedDataContextChanged();
        }

        private static void OnDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FrameworkElement)d).PropagateDataContext();
        }

        private void InheritedDataContextChanged()
        {
            RaiseValueChanged(DataContextProperty);
            PropagateDataContext();
        }

        private void PropagateDataContext()
        {
            foreach (var child in InheritingChildren())
            {
                var fe = child as FrameworkElement;
                if (fe != null && fe.Parent == this && !fe.HasLocalValue(DataContextProperty)) fe.InheritedDataContextChanged();
            }
        }

        // Children whose Parent may be this element: the visual ones, plus logical ones shown deeper (templated content).
        internal virtual IEnumerable<UIElement> InheritingChildren()
        {
            return VisualChildren();
        }

        private static void OnStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var style = e.NewValue as Style;
            if (style != null) style.Apply((FrameworkElement)d);
        }

        // The nearest name scope up the tree that knows the name, else a search of the subtree.
        public object FindName(string name)
        {
            for (DependencyObject d = this; d != null; d = d is FrameworkElement ? ((FrameworkElement)d).Parent : null)
            {
                var fe = d as FrameworkElement;
                object found;
                if (fe != null && fe.NameScope != null && fe.NameScope.TryGetValue(name, out found)) return found;
            }
            return FindInTree(this, name);
        }

        internal static FrameworkElement FindInTree(UIElement element, string name)
        {
            var fe = element as FrameworkElement;
            if (fe != null && fe.Name == name) return fe;
            foreach (var child in element.InheritingChildrenOf())
            {
                var found = FindInTree(child, name);
                if (found != null) return found;
            }
            return null;
        }

        internal override Size MeasureCore(Size availableSize)
        {
            Thickness m = Margin;
            double width = Width, height = Height;
            double aw = double.IsNaN(width) ? Math.Max(availableSize.Width - m.Left - m.Right, MinWidth) : width;
            double ah = double.IsNaN(height) ? Math.Max(availableSize.Height - m.Top - m.Bottom, MinHeight) : height;
            Size content = MeasureOverride(new Size(Math.Max(0, aw), Math.Max(0, ah)));
            double w = double.IsNaN(width) ? Math.Max(content.Width, MinWidth) : width;
            double h = double.IsNaN(height) ? Math.Max(content.Height, MinHeight) : height;
            return new Size(Finite(w) + m.Left + m.Right, Finite(h) + m.Top + m.Bottom);
        }

        internal override void ArrangeCore(Rect finalRect)
        {
            Thickness m = Margin;
            double sw = Math.Max(0, finalRect.Width - m.Left - m.Right), sh = Math.Max(0, finalRect.Height - m.Top - m.Bottom);
            double dw = Math.Max(0, DesiredSize.Width - m.Left - m.Right), dh = Math.Max(0, DesiredSize.Height - m.Top - m.Bottom);
            double w = !double.IsNaN(Width) ? Width : HorizontalAlignment == HorizontalAlignment.Stretch ? Math.Max(sw, MinWidth) : Math.Min(dw, sw);
            double h = !double.IsNaN(Height) ? Height : VerticalAlignment == VerticalAlignment.Stretch ? Math.Max(sh, MinHeight) : Math.Min(dh, sh);
            double x = finalRect.X + m.Left, y = finalRect.Y + m.Top;
            HorizontalAlignment ha = HorizontalAlignment;
            VerticalAlignment va = VerticalAlignment;
            if (ha == HorizontalAlignment.Center || (ha == HorizontalAlignment.Stretch && w < sw)) x += (sw - w) / 2;
            else if (ha == HorizontalAlignment.Right) x += sw - w;
            if (va == VerticalAlignment.Center || (va == VerticalAlignment.Stretch && h < sh)) y += (sh - h) / 2;
            else if (va == VerticalAlignment.Bottom) y += sh - h;
            VisualOffset = new Point(x, y);
            RenderSize = new Size(w, h);
            ArrangeOverride(RenderSize);
        }

        protected virtual Size MeasureOverride(Size availableSize)
        {
            double w = 0, h = 0;
            foreach (var child in ShownChildren())
            {
                child.Measure(availableSize);
                w = Math.Max(w, child.DesiredSize.Width);
                h = Math.Max(h, child.DesiredSize.Height);
            }
            return new Size(w, h);
        }

        protected virtual Size ArrangeOverride(Size finalSize)
        {
            foreach (var child in ShownChildren()) child.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            return finalSize;
        }

        internal IEnumerable<UIElement> ShownChildren()
        {
            foreach (var child in VisualChildren())
                if (ShowsChild(child)) yield return child;
        }

        internal static double Finite(double value)
        {
            return double.IsNaN(value) || double.IsInfinity(value) ? 0 : value;
        }
    }

    public partial class UIElement
    {
        internal IEnumerable<UIElement> InheritingChildrenOf()
        {
            var fe = this as FrameworkElement;
            return fe != null ? fe.InheritingChildren() : VisualChildren();
        }
    }
}
