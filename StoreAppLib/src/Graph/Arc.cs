/*
 * Draws one pie wedge as a XAML Path: a clockwise arc from StartAngle to EndAngle around the
 * centre of the measured area, then a line back to the centre, closed into a slice. Angle changes
 * and each measure pass call Refresh, which moves the points of the shared segment objects and
 * swaps Data between the wedge geometry and a full circle. A tap runs TapCommand with the Arc
 * itself as the parameter.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Foundation.Metadata;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace StoreAppLib.Graph
{
    [WebHostHidden]
    public sealed class Arc : Path
    {
        #region Declaration

        /// <summary>
        /// Built once in the constructor and reused; Refresh only moves their points, so Data
        /// always refers to one of these two geometries.
        /// </summary>
        private PathGeometry pathGeometry;
        private PathFigure pathFigure;
        private ArcSegment arcSegment;
        private LineSegment lineSegment;
        private EllipseGeometry ellipseGeometry;
        /// <summary>
        /// The size last passed to MeasureOverride; Refresh and GetPointAtAngle both read it, so
        /// before the first measure the geometry is computed against a zero size.
        /// </summary>
        private Size actualSize;

        #endregion

        public Arc()
        {
            this.arcSegment = new ArcSegment { SweepDirection = SweepDirection.Clockwise };
            this.lineSegment = new LineSegment();
            // IsClosed adds the edge from the centre back to the start point, which completes the
            // slice.
            this.pathFigure = new PathFigure { IsClosed = true };
            this.pathFigure.Segments.Add(this.arcSegment);
            this.pathFigure.Segments.Add(this.lineSegment);
            this.pathGeometry = new PathGeometry();
            this.pathGeometry.Figures.Add(this.pathFigure);
            this.ellipseGeometry = new EllipseGeometry();
            this.Tapped += OnArcTapped;
        }

        #region Properties

        public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register
        ("StartAngle", typeof(double), typeof(Arc), new PropertyMetadata(0d, OnAngleChanged));

        public static readonly DependencyProperty EndAngleProperty = DependencyProperty.Register
        ("EndAngle", typeof(double), typeof(Arc), new PropertyMetadata(360d, OnAngleChanged));

        public static readonly DependencyProperty TapCommandProperty = DependencyProperty.Register
        ("TapCommand", typeof(ICommand), typeof(Arc), new PropertyMetadata(null));

        private static void OnAngleChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue != args.OldValue)
            {
                (source as Arc).Refresh();
            }
        }

        public ICommand TapCommand
        {
            get { return (ICommand)this.GetValue(TapCommandProperty); }
            set { this.SetValue(TapCommandProperty, value); }
        }
        #endregion

        #region Methods
        public double StartAngle
        {
            get { return (double)this.GetValue(StartAngleProperty); }
            set { this.SetValue(StartAngleProperty, value); }
        }

        public double EndAngle
        {
            get { return (double)this.GetValue(EndAngleProperty); }
            set { this.SetValue(EndAngleProperty, value); }
        }
        protected override Size MeasureOverride(Size availableSize)
        {
            actualSize = availableSize;
            this.Refresh();
            return base.MeasureOverride(availableSize);
        }


        private void OnArcTapped(object sender, TappedRoutedEventArgs args)
        {
            if (this.TapCommand != null)
            {
                // Passes the Arc itself, so the command can read the slice's data from its
                // DataContext.
                this.TapCommand.Execute(this);
            }
        }

        private void Refresh()
        {
            Point center = new Point(actualSize.Width / 2, actualSize.Height / 2);
            // Half the stroke is subtracted so the outline stays inside the area; e.g. 100 by 100
            // with StrokeThickness 2 gives centre (50,50) and radius 49. A stroke wider than the
            // area would give a negative radius, hence the clamp to zero.
            double radius = Math.Min(center.X - this.StrokeThickness / 2, center.Y - this.StrokeThickness / 2);
            if (radius < 0)
            {
                radius = 0;
            }
            lineSegment.Point = center;
            arcSegment.Size = new Size(radius, radius);

            pathFigure.StartPoint = GetPointAtAngle(StartAngle);
            arcSegment.Point = GetPointAtAngle(EndAngle);
            // Needed when the span exceeds half a circle, otherwise the shorter of the two
            // possible arcs is drawn; e.g. 0 to 270 gives a span of 270 and a large arc.
            arcSegment.IsLargeArc = (EndAngle - StartAngle) % 360 > 180;

            ellipseGeometry.Center = center;
            ellipseGeometry.RadiusX = radius;
            ellipseGeometry.RadiusY = radius;

            // A span of 360 or more puts start and end on the same point, where an arc segment
            // cannot describe the circle, so a full ellipse of the same radius is drawn instead.
            if (EndAngle - StartAngle >= 360)
            {
                this.Data = this.ellipseGeometry;
            }
            else
            {
                this.Data = this.pathGeometry;
            }
        }

        private Point GetPointAtAngle(double angle)
        {
            // Angles are in degrees with 0 pointing right; since screen y grows downward, larger
            // angles move clockwise, e.g. 90 with centre (50,50) and radius 49 gives (50,99), the
            // bottom. Values of 360 or more wrap, so 450 gives the same point as 90.
            angle = angle % 360;
            Point center = new Point(actualSize.Width / 2, actualSize.Height / 2);
            double radius = Math.Min(center.X - this.StrokeThickness / 2, center.Y - this.StrokeThickness / 2);
            double x = center.X + radius * Math.Cos(angle / 180.0 * Math.PI);
            double y = center.Y + radius * Math.Sin(angle / 180.0 * Math.PI);
            return new Point(x, y);

        }
        #endregion
    }
}
