// Stand-in for the Windows Runtime: Windows.UI.Xaml.Controls panels (Panel, Grid, StackPanel, Canvas, VariableSizedWrapGrid) with simple layout.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Controls
{
    public enum Orientation { Vertical = 0, Horizontal = 1 }

    public sealed partial class UIElementCollection : Collection<UIElement>
    {
        private readonly UIElement owner;

        internal UIElementCollection(UIElement owner) { this.owner = owner; }

        /// <summary>
        /// There is no check that the item already has a parent; the real collection throws when an
        /// element that is already another element's child is added.
        /// </summary>
        protected override void InsertItem(int index, UIElement item)
        {
            base.InsertItem(index, item);
            FrameworkElement.Reparent(owner, null, item, true);
        }

        protected override void RemoveItem(int index)
        {
            UIElement item = this[index];
            base.RemoveItem(index);
            FrameworkElement.Reparent(owner, item, null, true);
        }

        protected override void ClearItems()
        {
            var old = new List<UIElement>(this);
            base.ClearItems();
            foreach (var item in old) FrameworkElement.Reparent(owner, item, null, true);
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
        /// <summary>
        /// There is no SetTop here, though the real Canvas has one.
        /// </summary>
        public static double GetTop(UIElement element) { return (double)element.GetValue(TopProperty); }
    }

    public sealed partial class RowDefinition : DependencyObject
    {
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(GridLength), typeof(RowDefinition), new PropertyMetadata(new GridLength(1, GridUnitType.Star)));
        public GridLength Height { get { return (GridLength)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
    }

    public sealed partial class RowDefinitionCollection : Collection<RowDefinition>
    {
    }

    // Rows sized Pixel, Auto (tallest child) or Star (a share of what is left; like Auto when the space is unbounded), in one column.
    public partial class Grid : Panel
    {
        /// <summary>
        /// This stub has rows only. It has no ColumnDefinitions, Column, RowSpan or ColumnSpan, nor
        /// the GetRow and SetRow accessors the real Grid has.
        /// </summary>
        public static readonly DependencyProperty RowProperty = DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));

        public Grid()
        {
            RowDefinitions = new RowDefinitionCollection();
        }

        public RowDefinitionCollection RowDefinitions { get; private set; }

        private List<GridLength> Rows { get { return RowDefinitions.Count > 0 ? RowDefinitions.Select(r => r.Height).ToList() : new List<GridLength> { new GridLength(1, GridUnitType.Star) }; } }

        private static int Row(UIElement e, int count) { return Math.Max(0, Math.Min(count - 1, (int)e.GetValue(RowProperty))); }

        private static double[] Heights(List<GridLength> rows, double available, List<UIElement> children)
        {
            var sizes = new double[rows.Count];
            double used = 0, stars = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].IsAbsolute) sizes[i] = rows[i].Value;
                else if (rows[i].IsStar && !double.IsInfinity(available))
                {
                    stars += rows[i].Value;
                    continue;
                }
                else
                {
                    foreach (var child in children)
                        if (Row(child, rows.Count) == i) sizes[i] = Math.Max(sizes[i], child.DesiredSize.Height);
                }
                used += sizes[i];
            }
            for (int i = 0; i < rows.Count; i++)
                if (rows[i].IsStar && stars > 0) sizes[i] = Math.Max(0, available - used) * rows[i].Value / stars;
            return sizes;
        }

        private static double Widest(List<UIElement> children)
        {
            return children.Select(c => c.DesiredSize.Width).DefaultIfEmpty(0).Max();
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            List<GridLength> rows = Rows;
            var children = ShownChildren().ToList();
            foreach (var child in children)
            {
                // Only children in Auto (or unbounded) cells need their natural size before the cells are known.
                GridLength r = rows[Row(child, rows.Count)];
                if (r.IsAuto || double.IsInfinity(availableSize.Width) || (r.IsStar && double.IsInfinity(availableSize.Height)))
                    child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            double width = double.IsInfinity(availableSize.Width) ? Widest(children) : availableSize.Width;
            double[] heights = Heights(rows, availableSize.Height, children);
            foreach (var child in children) child.Measure(new Size(width, heights[Row(child, rows.Count)]));
            // The desired size counts star rows by their content.
            return new Size(Widest(children), Heights(rows, double.PositiveInfinity, children).Sum());
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            List<GridLength> rows = Rows;
            var children = ShownChildren().ToList();
            double[] heights = Heights(rows, finalSize.Height, children);
            foreach (var child in children)
            {
                int r = Row(child, rows.Count);
                child.Arrange(new Rect(0, heights.Take(r).Sum(), finalSize.Width, heights[r]));
            }
            return finalSize;
        }
    }

    // Cells the size of the first child, MaximumRowsOrColumns to a line, filled row by row (Horizontal) or column by column.
    public sealed partial class VariableSizedWrapGrid : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(VariableSizedWrapGrid), new PropertyMetadata(Orientation.Vertical));
        /// <summary>
        /// The real panel treats the default -1 as no limit and wraps at the available size. Here
        /// the available size is not read, and each line holds MaximumRowsOrColumns cells.
        /// </summary>
        public static readonly DependencyProperty MaximumRowsOrColumnsProperty = DependencyProperty.Register("MaximumRowsOrColumns", typeof(int), typeof(VariableSizedWrapGrid), new PropertyMetadata(-1));

        private Size cell;

        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public int MaximumRowsOrColumns { get { return (int)GetValue(MaximumRowsOrColumnsProperty); } set { SetValue(MaximumRowsOrColumnsProperty, value); } }

        protected override Size MeasureOverride(Size availableSize)
        {
            var children = ShownChildren().ToList();
            if (children.Count == 0) return new Size(0, 0);
            children[0].Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            cell = children[0].DesiredSize;
            foreach (var child in children) child.Measure(cell);
            int perLine = MaximumRowsOrColumns, lines = (children.Count + perLine - 1) / perLine, inLine = Math.Min(perLine, children.Count);
            return Orientation == Orientation.Horizontal ? new Size(inLine * cell.Width, lines * cell.Height) : new Size(lines * cell.Width, inLine * cell.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            int i = 0;
            bool horizontal = Orientation == Orientation.Horizontal;
            foreach (var child in ShownChildren())
            {
                int along = i % MaximumRowsOrColumns, line = i / MaximumRowsOrColumns;
                double x = horizontal ? along * cell.Width : line * cell.Width, y = horizontal ? line * cell.Height : along * cell.Height;
                child.Arrange(new Rect(x, y, cell.Width, cell.Height));
                i++;
            }
            return finalSize;
        }
    }
}
