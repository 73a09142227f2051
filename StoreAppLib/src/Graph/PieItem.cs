/*
 * Holds the per-slice state that the Arc item template binds to: angles, brushes, stroke width and
 * tap command, each set through SetProperty. Pie fills these on every rebuild and later changes
 * Stroke and StrokeThickness in place. Source keeps the original element for click arguments and
 * for detaching handlers on a reset.
 */
using System.Windows.Input;
using Windows.UI.Xaml.Media;
using StoreAppLib.UI;

namespace StoreAppLib.Graph
{
    sealed class PieItem : BindableBase
    {
        #region Declaration
        private double startAngle;
        private double endAngle;
        private Brush fill;
        private Brush stroke;
        private double strokeThickness;
        private double value;
        private double percentage;
        private ICommand tapCommand;
        #endregion

        #region Properties
        /// <summary>
        /// A plain property without SetProperty, set once when the slice is built.
        /// </summary>
        public object Source { get; set; }

        /// <summary>
        /// Span in degrees, EndAngle minus StartAngle; the item template does not bind it.
        /// </summary>
        public double Percentage
        {
            get { return percentage; }
            set { this.SetProperty(ref percentage, value); }
        }

        /// <summary>
        /// The raw number read from the element, before scaling to degrees.
        /// </summary>
        public double Value
        {
            get { return value; }
            set { this.SetProperty(ref this.value, value); }
        }

        public double EndAngle
        {
            get { return endAngle; }
            set { this.SetProperty(ref endAngle, value); }
        }

        public double StartAngle
        {
            get { return startAngle; }
            set { this.SetProperty(ref startAngle, value); }
        }

        public Brush Fill
        {
            get { return fill; }
            set { this.SetProperty(ref fill, value); }
        }

        public Brush Stroke
        {
            get { return stroke; }
            set { this.SetProperty(ref stroke, value); }
        }

        public double StrokeThickness
        {
            get { return strokeThickness; }
            set { this.SetProperty(ref strokeThickness, value); }
        }

        public ICommand TapCommand
        {
            get { return this.tapCommand; }
            set { this.SetProperty(ref tapCommand, value); }
        }
        #endregion
    }
}
