/*
 * A demo page whose MenuCommand writes the Id of each chosen menu item into chosenText.
 */
using System.Windows.Input;
using StoreAppLib;
using StoreAppLibDemo.Common;

namespace StoreAppLibDemo.Examples.Controls
{
    public sealed partial class AppBarButtonPage : LayoutAwarePage
    {
        public AppBarButtonPage()
        {
            // The command is created before InitializeComponent so that bindings find it already
            // set, because the property raises no change notification.
            MenuCommand = new RelayCommand(OnMenuCommand);
            this.InitializeComponent();
        }

        public ICommand MenuCommand { get; private set; }

        private void OnMenuCommand(object id)
        {
            chosenText.Text = "Chosen: " + id;
        }
    }
}
