// Stand-in for the Windows Runtime: Windows.UI.Xaml.Controls panels (Panel, Grid, StackPanel, Canvas, VariableSizedWrapGrid) with simple layout.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml.Controls
{
    public enum Orientation { Vertical = 0, Horizontal = 1 }

    public sealed partial class UIElementCollection : Collection<UIElement>
    {
        private readonly UIElement owner;

        internal UIElementCollection(UIElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, UIElement item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            UIElement item = this[index];
            base.RemoveItem(index);
            Detach(item);
        }

        protected override void SetItem(int index, UIElement item)
        {
            Detach(this[index]);
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void ClearItems()
        {
            var old = new List<UIElement>(this);
            base.ClearItems();
            foreach (var item in old) Detach(item);
        }

        private void Attach(UIElement item)
        {
            item.VisualParent = owner;
            var fe = item as FrameworkElement;
            if (fe != null) fe.LogicalParent = owner;
            LayoutManager.Invalidate();
        }

        private void Detach(UIElement item)
        {
            if (item.VisualParent == owner) item.VisualParent = null;
            var fe = item as FrameworkElement;
            if (fe != null && fe.LogicalParent == owner) fe.LogicalParent = null;
            LayoutManager.Invalidate();
        }
    }

    public partial class Panel : FrameworkElement
    {
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Panel), new PropertyMetadata(null));

        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }
        public Brush Background { get { return (Brush)GetValue(BackgroundProperty); } set { SetValue(BackgroundProperty, value); } }

        internal override IEnumerable<UIElement> VisualChildren()
        {
            return Children;
        }
    }

    public partial class StackPanel : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(StackPanel), new PropertyMetadata(Orientation.Vertical));

        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }

        protected override Size MeasureOverride(Size availableSize)
        {
            bool vertical = Orientation == Orientation.Vertical;
            var childAvailable = vertical ? new Size(availableSize.Width, double.PositiveInfinity) : new Size(double.PositiveInfinity, availableSize.Height);
            double along = 0, across = 0;
            foreach (var child in ShownChildren())
            {
                child.Measure(childAvailable);
                along += vertical ? child.DesiredSize.Height : child.DesiredSize.Width;
                across = Math.Max(across, vertical ? child.DesiredSize.Width : child.DesiredSize.Height);
            }
            return vertical ? new Size(across, along) : new Size(along, across);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            bool vertical = Orientation == Orientation.Vertical;
            double offset = 0;
            foreach (var child in ShownChildren())
            {
                if (vertical)
                {
                    child.Arrange(new Rect(0, offset, finalSize.Width, child.DesiredSize.Height));
                    offset += child.DesiredSize.Height;
                }
                else
                {
                    child.Arrange(new Rect(offset, 0, child.DesiredSize.Width, finalSize.Height));
                    offset += child.DesiredSize.Width;
                }
            }
            return finalSize;
        }
    }

    public partial class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = DependencyProperty.RegisterAttached("Left", typeof(double), typeof(Canvas), new PropertyMetadata(0.0));
        public static readonly DependencyProperty TopProperty = DependencyProperty.RegisterAttached("Top", typeof(double), typeof(Canvas), new PropertyMetadata(0.0));

        public static double GetLeft(UIElement element) { return (double)element.GetValue(LeftProperty); }
        public static void SetLeft(UIElement element, double length) { element.SetValue(LeftProperty, length); }
        public static double GetTop(UIElement element) { return (double)element.GetValue(TopProperty); }
        public static void SetTop(UIElement element, double length) { element.SetValue(TopProperty, length); }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (var child in ShownChildren()) child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return new Size(0, 0);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (var child in ShownChildren())
                child.Arrange(new Rect(GetLeft(child), GetTop(child), child.DesiredSize.Width, child.DesiredSize.Height));
            return finalSize;
        }
    }

    public sealed partial class RowDefinition : DependencyObject
    {
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(GridLength), typeof(RowDefinition), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
        public GridLength Height { get { return (GridLength)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
    }

    public sealed partial class ColumnDefinition : DependencyObject
    {
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(GridLength), typeof(ColumnDefinition), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
        public GridLength Width { get { return (GridLength)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
    }

    public sealed partial class RowDefinitionCollection : Collection<RowDefinition>
    {
    }

    public sealed partial class ColumnDefinitionCollection : Collection<ColumnDefinition>
    {
    }

    // Rows and columns sized Pixel, Auto (largest child) or Star (a share of what is left; like Auto when the space is unbounded).
    public partial class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));
        public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), new PropertyMetadata(0));
        public static readonly DependencyProperty RowSpanProperty = DependencyProperty.RegisterAttached("RowSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));
        public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.RegisterAttached("ColumnSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));

        public Grid()
        {
            RowDefinitions = new RowDefinitionCollection();
            ColumnDefinitions = new ColumnDefinitionCollection();
        }

        public RowDefinitionCollection RowDefinitions { get; private set; }
        public ColumnDefinitionCollection ColumnDefinitions { get; private set; }

        private List<GridLength> Rows { get { return RowDefinitions.Count > 0 ? RowDefinitions.Select(r => r.Height).ToList() : new List<GridLength> { new GridLength(1, GridUnitType.Star) }; } }
        private List<GridLength> Columns { get { return ColumnDefinitions.Count > 0 ? ColumnDefinitions.Select(c => c.Width).ToList() : new List<GridLength> { new GridLength(1, GridUnitType.Star) }; } }

        private static int Cell(UIElement e, DependencyProperty dp, int count) { return Math.Max(0, Math.Min(count - 1, (int)e.GetValue(dp))); }
        private static int Span(UIElement e, DependencyProperty dp, int start, int count) { return Math.Max(1, Math.Min(count - start, (int)e.GetValue(dp))); }

        private static double Sum(double[] sizes, int start, int span)
        {
            double total = 0;
            for (int i = start; i < start + span; i++) total += sizes[i];
            return total;
        }

        private double[] Sizes(List<GridLength> defs, double available, List<UIElement> children, DependencyProperty at, DependencyProperty span, bool widths)
        {
            var sizes = new double[defs.Count];
            double used = 0, stars = 0;
            for (int i = 0; i < defs.Count; i++)
            {
                if (defs[i].IsAbsolute) sizes[i] = defs[i].Value;
                else if (defs[i].IsStar && !double.IsInfinity(available))
                {
                    stars += defs[i].Value;
                    continue;
                }
                else
                {
                    foreach (var child in children)
                        if (Cell(child, at, defs.Count) == i && Span(child, span, i, defs.Count) == 1)
                            sizes[i] = Math.Max(sizes[i], widths ? child.DesiredSize.Width : child.DesiredSize.Height);
                }
                used += sizes[i];
            }
            for (int i = 0; i < defs.Count; i++)
                if (defs[i].IsStar && stars > 0) sizes[i] = Math.Max(0, available - used) * defs[i].Value / stars;
            return sizes;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            List<GridLength> rows = Rows, cols = Columns;
            var children = ShownChildren().ToList();
            foreach (var child in children)
            {
                // Only children in Auto (or unbounded Star) cells need their natural size before the cells are known.
                GridLength c = cols[Cell(child, ColumnProperty, cols.Count)], r = rows[Cell(child, RowProperty, rows.Count)];
                if (c.IsAuto || r.IsAuto || (c.IsStar && double.IsInfinity(availableSize.Width)) || (r.IsStar && double.IsInfinity(availableSize.Height)))
                    child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            double[] cw = Sizes(cols, availableSize.Width, children, ColumnProperty, ColumnSpanProperty, true);
            double[] rh = Sizes(rows, availableSize.Height, children, RowProperty, RowSpanProperty, false);
            foreach (var child in children)
            {
                int c = Cell(child, ColumnProperty, cols.Count), r = Cell(child, RowProperty, rows.Count);
                child.Measure(new Size(Sum(cw, c, Span(child, ColumnSpanProperty, c, cols.Count)), Sum(rh, r, Span(child, RowSpanProperty, r, rows.Count))));
            }
            // The desired size counts star rows and columns by their content.
            double[] dw = Sizes(cols, double.PositiveInfinity, children, ColumnProperty, ColumnSpanProperty, true);
            double[] dh = Sizes(rows, double.PositiveInfinity, children, RowProperty, RowSpanProperty, false);
            return new Size(dw.Sum(), dh.Sum());
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            List<GridLength> rows = Rows, cols = Columns;
            var children = ShownChildren().ToList();
            double[] cw = Sizes(cols, finalSize.Width, children, ColumnProperty, ColumnSpanProperty, true);
            double[] rh = Sizes(rows, finalSize.Height, children, RowProperty, RowSpanProperty, false);
            foreach (var child in children)
            {
                int c = Cell(child, ColumnProperty, cols.Count), r = Cell(child, RowProperty, rows.Count);
                child.Arrange(new Rect(Sum(cw, 0, c), Sum(rh, 0, r), Sum(cw, c, Span(child, ColumnSpanProperty, c, cols.Count)), Sum(rh, r, Span(child, RowSpanProperty, r, rows.Count))));
            }
            return finalSize;
        }
    }

    // Cells the size of the first child (or ItemWidth/ItemHeight), filled row by row (Horizontal) or column by column.
    public sealed partial class VariableSizedWrapGrid : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(VariableSizedWrapGrid), new PropertyMetadata(Orientation.Vertical));
        public static readonly DependencyProperty MaximumRowsOrColumnsProperty = DependencyProperty.Register("MaximumRowsOrColumns", typeof(int), typeof(VariableSizedWrapGrid), new PropertyMetadata(-1));
        public static readonly DependencyProperty ItemWidthProperty = DependencyProperty.Register("ItemWidth", typeof(double), typeof(VariableSizedWrapGrid), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty ItemHeightProperty = DependencyProperty.Register("ItemHeight", typeof(double), typeof(VariableSizedWrapGrid), new PropertyMetadata(double.NaN));

        private Size cell;
        private int perLine;

        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public int MaximumRowsOrColumns { get { return (int)GetValue(MaximumRowsOrColumnsProperty); } set { SetValue(MaximumRowsOrColumnsProperty, value); } }
        public double ItemWidth { get { return (double)GetValue(ItemWidthProperty); } set { SetValue(ItemWidthProperty, value); } }
        public double ItemHeight { get { return (double)GetValue(ItemHeightProperty); } set { SetValue(ItemHeightProperty, value); } }

        protected override Size MeasureOverride(Size availableSize)
        {
            var children = ShownChildren().ToList();
            if (children.Count == 0) return new Size(0, 0);
            children[0].Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            cell = new Size(double.IsNaN(ItemWidth) ? children[0].DesiredSize.Width : ItemWidth, double.IsNaN(ItemHeight) ? children[0].DesiredSize.Height : ItemHeight);
            foreach (var child in children) child.Measure(cell);
            bool horizontal = Orientation == Orientation.Horizontal;
            double room = horizontal ? availableSize.Width / cell.Width : availableSize.Height / cell.Height;
            perLine = MaximumRowsOrColumns > 0 ? MaximumRowsOrColumns : double.IsInfinity(room) || double.IsNaN(room) ? children.Count : Math.Max(1, (int)room);
            int lines = (children.Count + perLine - 1) / perLine;
            int inLine = Math.Min(perLine, children.Count);
            return horizontal ? new Size(inLine * cell.Width, lines * cell.Height) : new Size(lines * cell.Width, inLine * cell.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            int i = 0;
            bool horizontal = Orientation == Orientation.Horizontal;
            foreach (var child in ShownChildren())
            {
                int along = i % perLine, line = i / perLine;
                double x = horizontal ? along * cell.Width : line * cell.Width, y = horizontal ? line * cell.Height : along * cell.Height;
                child.Arrange(new Rect(x, y, cell.Width, cell.Height));
                i++;
            }
            return finalSize;
        }
    }
}
