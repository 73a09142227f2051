/*
 * Checks the Pie chart's geometry, defaults and tap events. A pie with two values is shown in the
 * host, and its Arc children are collected. Each arc's path, colour and tap behaviour is then
 * compared with values traced by hand.
 */
using System.Collections.Generic;
using StoreAppLib.Animations;
using Windows.Foundation;
using Windows.UI.Xaml.Media;
using StoreAppLib.Graph;
using StoreAppLib.UI;
using WindowsRuntimeHost;
using Xunit;

namespace StoreAppLib.Tests
{
    public class PieTests
    {
        /// <summary>
        /// Compares to six decimal places, since the endpoints come from trigonometry.
        /// </summary>
        private static void AssertAt(double x, double y, Point point)
        {
            Assert.Equal(x, point.X, 6);
            Assert.Equal(y, point.Y, 6);
        }

        [Fact]
        public void Pie_MakesAnArcForEachItemsShare_InItsSize()
        {
            Host.Show(new Pie { ItemsSource = new[] { 1, 3 }, Width = 200, Height = 100 });
            var arcs = Host.FindAll<Arc>();
            Assert.Equal(2, arcs.Count);
            // Values 1 and 3 sum to 4, so the first gets 1/4 of 360, which is 90 degrees, and the
            // second runs from 90 to 360.
            Assert.Equal(new[] { 0d, 90d, 90d, 360d }, new[] { arcs[0].StartAngle, arcs[0].EndAngle, arcs[1].StartAngle, arcs[1].EndAngle });

            // Centre (100, 50), radius 50 less half the stroke of 2; 0 degrees points right, 90 down.
            var colors = new ColorGenerator();
            for (int i = 0; i < 2; i++)
            {
                var figure = ((PathGeometry)arcs[i].Data).Figures[0];
                var arc = (ArcSegment)figure.Segments[0];
                // Arc 0 runs from angle 0 at (149, 50) to 90 at (100, 99); arc 1 starts there and
                // sweeps back to (149, 50).
                AssertAt(i == 0 ? 149 : 100, i == 0 ? 50 : 99, figure.StartPoint);
                AssertAt(i == 0 ? 100 : 149, i == 0 ? 99 : 50, arc.Point);
                Assert.Equal(new Size(49, 49), arc.Size);
                // Only the 270-degree sweep exceeds 180 degrees, so only arc 1 is a large arc.
                Assert.Equal(i == 1, arc.IsLargeArc);
                AssertAt(100, 50, ((LineSegment)figure.Segments[1]).Point);
                // A fresh ColorGenerator reproduces the fills in order.
                Assert.Equal(colors.GetNextColor(), ((SolidColorBrush)arcs[i].Fill).Color);
            }
        }

        [Fact]
        public void Pie_DrawsAListOfNumbers_WithTheTapEffectOnByDefault()
        {
            Host.Show(new Pie { ItemsSource = new List<double> { 1, 3 }, Width = 200, Height = 100 });
            var arcs = Host.FindAll<Arc>();
            Assert.Equal(2, arcs.Count);
            // The tap effect is never set here, yet every arc has it.
            Assert.All(arcs, arc => Assert.True(TapEffect.GetEnabled(arc)));
        }

        [Fact]
        public void TappingAnArc_RaisesChartItemClick_ThenChartItemCommandUnlessHandled()
        {
            var pie = Host.Show(new Pie { ItemsSource = new[] { 1, 3 }, Width = 200, Height = 100 });
            var clicked = new List<object>();
            var executed = new List<object>();
            bool handle = false;
            pie.ChartItemClick += (s, e) => { clicked.Add(e.Item); e.Handled = handle; };
            pie.ChartItemCommand = new RelayCommand(executed.Add);
            var arcs = Host.FindAll<Arc>();

            Shell.Tap(arcs[1]);
            // The event carries the data value behind the arc. While unhandled, the command also
            // runs with that value.
            Assert.Equal(new object[] { 3 }, clicked);
            Assert.Equal(new object[] { 3 }, executed);

            handle = true;
            Shell.Tap(arcs[0]);
            // Marking the click handled stops the command: 1 is clicked but not executed.
            Assert.Equal(new object[] { 3, 1 }, clicked);
            Assert.Equal(new object[] { 3 }, executed);
        }
    }
}
