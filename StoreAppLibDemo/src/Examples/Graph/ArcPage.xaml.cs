/*
 * Shows which Arc was tapped. ArcCommand is created before InitializeComponent, so it is already
 * set while the markup loads, and it hands its parameter to OnArcTapped, which writes the arc's
 * name and angles into tappedText.
 */
using System.Windows.Input;
using StoreAppLib;
using StoreAppLib.Graph;
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Graph
{
    public sealed partial class ArcPage : LayoutAwarePage
    {
        public ArcPage()
        {
            ArcCommand = new RelayCommand(OnArcTapped);
            this.InitializeComponent();
        }

        public ICommand ArcCommand { get; private set; }

        private void OnArcTapped(object parameter)
        {
            var arc = parameter as Arc;
            tappedText.Text = string.Format("Tapped {0}: {1} to {2} degrees", arc.Name, arc.StartAngle, arc.EndAngle);
        }
    }
}
