// Stand-in for the Windows Runtime: Windows.UI.Xaml.UIElement and FrameworkElement (element tree, simple layout, input events).
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml
{
    public abstract partial class UIElement : DependencyObject
    {
        internal static readonly UIElement[] NoChildren = new UIElement[0];

        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), new PropertyMetadata(null));
        public static readonly DependencyProperty RenderTransformOriginProperty = DependencyProperty.Register("RenderTransformOrigin", typeof(Point), typeof(UIElement), new PropertyMetadata(new Point(0, 0)));
        public static readonly DependencyProperty TransitionsProperty = DependencyProperty.Register("Transitions", typeof(TransitionCollection), typeof(UIElement), new PropertyMetadata(null));

        private UIElement visualParent;
        internal Point VisualOffset;

        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }
        public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
        public Transform RenderTransform { get { return (Transform)GetValue(RenderTransformProperty); } set { SetValue(RenderTransformProperty, value); } }
        public Point RenderTransformOrigin { get { return (Point)GetValue(RenderTransformOriginProperty); } set { SetValue(RenderTransformOriginProperty, value); } }
        public TransitionCollection Transitions { get { return (TransitionCollection)GetValue(TransitionsProperty); } set { SetValue(TransitionsProperty, value); } }

        public event TappedEventHandler Tapped;
        public event PointerEventHandler PointerPressed;
        public event PointerEventHandler PointerReleased;
        public event PointerEventHandler PointerExited;

        // The element that hosts this one on screen (panel, border, content presenter, popup, templated control...).
        internal UIElement VisualParent
        {
            get { return visualParent; }
            set { SetParent(ref visualParent, value); }
        }

        // Sets a parent field; the inherited DataContext may change with it.
        internal void SetParent<T>(ref T field, T value) where T : class
        {
            if (field == value) return;
            object old = InheritedDataContext();
            field = value;
            ParentChanged(old);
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

        internal abstract object InheritedDataContext();

        internal abstract void ParentChanged(object oldInheritedDataContext);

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

        internal abstract Size MeasureCore(Size availableSize);

        internal abstract void ArrangeCore(Rect finalRect);

        /// <summary>
        /// This stub passes no element to LayoutManager.Invalidate, whereas the Windows Runtime
        /// marks only this element's own measure as invalid.
        /// </summary>
        public void InvalidateMeasure() { LayoutManager.Invalidate(); }

        /// <summary>
        /// This stub returns only the translation between the two elements' origins in window
        /// coordinates, so rotation or scaling between them is lost, and a null visual throws. The
        /// Windows Runtime returns the full transform and treats null as the window root.
        /// </summary>
        public GeneralTransform TransformToVisual(UIElement visual)
        {
            Point a = ToRoot(new Point(0, 0)), b = visual.ToRoot(new Point(0, 0));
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

        internal enum PointerKind { Pressed, Released, Exited }

        internal virtual void OnTappedCore(TappedRoutedEventArgs e) { }

        internal void RaisePointer(PointerKind kind, PointerRoutedEventArgs e)
        {
            PointerEventHandler handler = kind == PointerKind.Pressed ? PointerPressed : kind == PointerKind.Released ? PointerReleased : PointerExited;
            if (handler != null) handler(this, e);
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
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(FrameworkElement), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), new PropertyMetadata(new Thickness(0)));
        public static readonly DependencyProperty HorizontalAlignmentProperty = DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));
        public static readonly DependencyProperty VerticalAlignmentProperty = DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));

        private DependencyObject logicalParent;
        private ResourceDictionary resources;
        internal bool IsLoaded;
        internal Size ReportedSize;

        public object DataContext { get { return GetValue(DataContextProperty); } set { SetValue(DataContextProperty, value); } }
        public string Name { get { return (string)GetValue(NameProperty); } set { SetValue(NameProperty, value); } }
        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        public double Height { get { return (double)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
        public double MinWidth { get { return (double)GetValue(MinWidthProperty); } set { SetValue(MinWidthProperty, value); } }
        public Thickness Margin { get { return (Thickness)GetValue(MarginProperty); } set { SetValue(MarginProperty, value); } }
        public HorizontalAlignment HorizontalAlignment { get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); } set { SetValue(HorizontalAlignmentProperty, value); } }
        public VerticalAlignment VerticalAlignment { get { return (VerticalAlignment)GetValue(VerticalAlignmentProperty); } set { SetValue(VerticalAlignmentProperty, value); } }
        public double ActualWidth { get { return RenderSize.Width; } }
        public double ActualHeight { get { return RenderSize.Height; } }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
        }

        // The logical parent (the control whose Content, Child or template this is; the panel; the frame of a page), else the visual one.
        public DependencyObject Parent
        {
            get { return logicalParent ?? VisualParent; }
        }

        internal DependencyObject LogicalParent
        {
            get { return logicalParent; }
            set { SetParent(ref logicalParent, value); }
        }

        internal DependencyObject TemplatedParent { get; set; }
        internal Dictionary<string, object> NameScope { get; set; }

        public event RoutedEventHandler Loaded;
        public event SizeChangedEventHandler SizeChanged;

        internal void RaiseLoaded()
        {
            if (Loaded != null) Loaded(this, new RoutedEventArgs());
        }

        internal void RaiseSizeChanged()
        {
            if (SizeChanged != null) SizeChanged(this, new SizeChangedEventArgs(RenderSize));
        }

        // Makes newChild a child of owner in place of oldChild: its logical parent, and its visual parent too when visual.
        internal static void Reparent(UIElement owner, object oldChild, object newChild, bool visual)
        {
            var old = oldChild as FrameworkElement;
            if (old != null)
            {
                if (visual && old.VisualParent == owner) old.VisualParent = null;
                if (old.LogicalParent == owner) old.LogicalParent = null;
            }
            var child = newChild as FrameworkElement;
            if (child != null)
            {
                if (visual) child.VisualParent = owner;
                child.LogicalParent = owner;
            }
        }

        // Makes a single-child property's new value a child of d (Border.Child, Popup.Child, the views of a SemanticZoom).
        internal static void OnChildChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Reparent((UIElement)d, e.OldValue, e.NewValue, true);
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
            LayoutManager.Invalidate();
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

        // The nearest name scope up the tree that knows the name.
        public object FindName(string name)
        {
            for (DependencyObject d = this; d != null; d = d is FrameworkElement ? ((FrameworkElement)d).Parent : null)
            {
                var fe = d as FrameworkElement;
                object found;
                if (fe != null && fe.NameScope != null && fe.NameScope.TryGetValue(name, out found)) return found;
            }
            return null;
        }

        /// <summary>
        /// An explicit Width is used as it stands even when it is below MinWidth, whereas in the
        /// Windows Runtime MinWidth takes precedence over Width. MaxWidth, MinHeight and MaxHeight
        /// are not defined in this stub.
        /// </summary>
        internal override Size MeasureCore(Size availableSize)
        {
            Thickness m = Margin;
            double width = Width, height = Height;
            double aw = double.IsNaN(width) ? Math.Max(availableSize.Width - m.Left - m.Right, MinWidth) : width;
            double ah = double.IsNaN(height) ? availableSize.Height - m.Top - m.Bottom : height;
            Size content = MeasureOverride(new Size(Math.Max(0, aw), Math.Max(0, ah)));
            double w = double.IsNaN(width) ? Math.Max(content.Width, MinWidth) : width;
            double h = double.IsNaN(height) ? content.Height : height;
            return new Size(Finite(w) + m.Left + m.Right, Finite(h) + m.Top + m.Bottom);
        }

        internal override void ArrangeCore(Rect finalRect)
        {
            Thickness m = Margin;
            double sw = Math.Max(0, finalRect.Width - m.Left - m.Right), sh = Math.Max(0, finalRect.Height - m.Top - m.Bottom);
            double dw = Math.Max(0, DesiredSize.Width - m.Left - m.Right), dh = Math.Max(0, DesiredSize.Height - m.Top - m.Bottom);
            double w = !double.IsNaN(Width) ? Width : HorizontalAlignment == HorizontalAlignment.Stretch ? Math.Max(sw, MinWidth) : Math.Min(dw, sw);
            double h = !double.IsNaN(Height) ? Height : VerticalAlignment == VerticalAlignment.Stretch ? sh : Math.Min(dh, sh);
            double x = finalRect.X + m.Left, y = finalRect.Y + m.Top;
            HorizontalAlignment ha = HorizontalAlignment;
            VerticalAlignment va = VerticalAlignment;
            if (ha == HorizontalAlignment.Center || (ha == HorizontalAlignment.Stretch && w < sw)) x += (sw - w) / 2;
            else if (ha == HorizontalAlignment.Right) x += sw - w;
            if (va == VerticalAlignment.Center || (va == VerticalAlignment.Stretch && h < sh)) y += (sh - h) / 2;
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

        // A single child inside a frame of chrome (border and padding): its size plus the chrome, and its place inside it.
        internal static Size MeasureChild(UIElement child, Size availableSize, Thickness c)
        {
            Size size = new Size(0, 0);
            if (child != null)
            {
                child.Measure(new Size(Math.Max(0, availableSize.Width - c.Left - c.Right), Math.Max(0, availableSize.Height - c.Top - c.Bottom)));
                size = child.DesiredSize;
            }
            return new Size(size.Width + c.Left + c.Right, size.Height + c.Top + c.Bottom);
        }

        internal static void ArrangeChild(UIElement child, Size finalSize, Thickness c)
        {
            if (child != null) child.Arrange(new Rect(c.Left, c.Top, Math.Max(0, finalSize.Width - c.Left - c.Right), Math.Max(0, finalSize.Height - c.Top - c.Bottom)));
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
}
