// Stand-in for the Windows Runtime: Windows.UI.Xaml.Media (brushes, transforms, geometry, fonts, VisualTreeHelper), Imaging and Shapes. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Media
{
    /// <summary>
    /// Only Clockwise is declared here; the Windows Runtime enum also has Counterclockwise, with
    /// the value 0.
    /// </summary>
    public enum SweepDirection { Clockwise = 1 }

    public partial class Brush : DependencyObject
    {
    }

    public sealed partial class SolidColorBrush : Brush
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(SolidColorBrush), new PropertyMetadata(new Color()));
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
    }

    public sealed partial class FontFamily
    {
        public FontFamily(string familyName) { Source = familyName; }
        public string Source { get; private set; }
    }

    public partial class ImageSource : DependencyObject
    {
    }

    public abstract partial class GeneralTransform : DependencyObject
    {
        public Point TransformPoint(Point point) { return Apply(point); }
        internal abstract Point Apply(Point point);
    }

    public abstract partial class Transform : GeneralTransform
    {
    }

    public sealed partial class TranslateTransform : Transform
    {
        public static readonly DependencyProperty XProperty = DependencyProperty.Register("X", typeof(double), typeof(TranslateTransform), new PropertyMetadata(0.0));
        public static readonly DependencyProperty YProperty = DependencyProperty.Register("Y", typeof(double), typeof(TranslateTransform), new PropertyMetadata(0.0));
        public double X { get { return (double)GetValue(XProperty); } set { SetValue(XProperty, value); } }
        public double Y { get { return (double)GetValue(YProperty); } set { SetValue(YProperty, value); } }
        internal override Point Apply(Point p) { return new Point(p.X + X, p.Y + Y); }
    }

    public sealed partial class CompositeTransform : Transform
    {
        public static readonly DependencyProperty ScaleXProperty = DependencyProperty.Register("ScaleX", typeof(double), typeof(CompositeTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty ScaleYProperty = DependencyProperty.Register("ScaleY", typeof(double), typeof(CompositeTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty TranslateYProperty = DependencyProperty.Register("TranslateY", typeof(double), typeof(CompositeTransform), new PropertyMetadata(0.0));
        public double ScaleX { get { return (double)GetValue(ScaleXProperty); } set { SetValue(ScaleXProperty, value); } }
        public double ScaleY { get { return (double)GetValue(ScaleYProperty); } set { SetValue(ScaleYProperty, value); } }
        public double TranslateY { get { return (double)GetValue(TranslateYProperty); } set { SetValue(TranslateYProperty, value); } }

        // Scale, then translation.
        internal override Point Apply(Point p)
        {
            // The Windows Runtime class also has TranslateX, Rotation, skew and a CenterX/CenterY
            // origin for scaling; here scaling is always about (0, 0) and only TranslateY moves
            // the point, so ScaleX and ScaleY of 2 with TranslateY 3 map (10, 5) to (20, 13).
            return new Point(p.X * ScaleX, p.Y * ScaleY + TranslateY);
        }
    }

    public abstract partial class Geometry : DependencyObject
    {
        public Rect Bounds { get { return Box(Points()); } }
        internal abstract IEnumerable<Point> Points();

        internal static Rect Box(IEnumerable<Point> points)
        {
            var list = points.ToList();
            double x = list.Min(p => p.X), y = list.Min(p => p.Y);
            return new Rect(x, y, list.Max(p => p.X) - x, list.Max(p => p.Y) - y);
        }
    }

    public sealed partial class EllipseGeometry : Geometry
    {
        public Point Center { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }
        internal override IEnumerable<Point> Points()
        {
            yield return new Point(Center.X - RadiusX, Center.Y - RadiusY);
            yield return new Point(Center.X + RadiusX, Center.Y + RadiusY);
        }
    }

    public sealed partial class PathGeometry : Geometry
    {
        public PathGeometry() { Figures = new PathFigureCollection(); }
        public PathFigureCollection Figures { get; set; }
        internal override IEnumerable<Point> Points()
        {
            foreach (var figure in Figures)
            {
                yield return figure.StartPoint;
                foreach (var segment in figure.Segments)
                    foreach (var point in segment.Points()) yield return point;
            }
        }
    }

    public sealed partial class PathFigure : DependencyObject
    {
        public PathFigure() { Segments = new PathSegmentCollection(); }
        public PathSegmentCollection Segments { get; set; }
        public Point StartPoint { get; set; }
        public bool IsClosed { get; set; }
    }

    public sealed partial class PathFigureCollection : Collection<PathFigure>
    {
    }

    public sealed partial class PathSegmentCollection : Collection<PathSegment>
    {
    }

    public abstract partial class PathSegment : DependencyObject
    {
        internal abstract IEnumerable<Point> Points();
    }

    public sealed partial class LineSegment : PathSegment
    {
        public Point Point { get; set; }
        internal override IEnumerable<Point> Points() { yield return Point; }
    }

    public sealed partial class ArcSegment : PathSegment
    {
        public Point Point { get; set; }
        public Size Size { get; set; }
        public bool IsLargeArc { get; set; }
        public SweepDirection SweepDirection { get; set; }
        /// <summary>
        /// Only the arc's end point counts toward the geometry's bounds here, so an arc that bulges
        /// past its start and end points is not fully inside Bounds, as it would be in the Windows
        /// Runtime.
        /// </summary>
        internal override IEnumerable<Point> Points() { yield return Point; }
    }

}

namespace Windows.UI.Xaml.Media.Imaging
{
    public sealed partial class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
    }
}

namespace Windows.UI.Xaml.Shapes
{
    public partial class Shape : FrameworkElement
    {
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(Shape), new PropertyMetadata(null));
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(Shape), new PropertyMetadata(null));
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(Shape), new PropertyMetadata(1.0));

        public Brush Fill { get { return (Brush)GetValue(FillProperty); } set { SetValue(FillProperty, value); } }
        public Brush Stroke { get { return (Brush)GetValue(StrokeProperty); } set { SetValue(StrokeProperty, value); } }
        public double StrokeThickness { get { return (double)GetValue(StrokeThicknessProperty); } set { SetValue(StrokeThicknessProperty, value); } }
    }

    // Its size is the extent of its geometry.
    public partial class Path : Shape
    {
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(Geometry), typeof(Path), new PropertyMetadata(null));
        public Geometry Data { get { return (Geometry)GetValue(DataProperty); } set { SetValue(DataProperty, value); } }

        protected override Size MeasureOverride(Size availableSize)
        {
            Rect bounds = Data.Bounds;
            return new Size(Math.Max(0, Finite(bounds.Right + StrokeThickness / 2)), Math.Max(0, Finite(bounds.Bottom + StrokeThickness / 2)));
        }
    }
}
