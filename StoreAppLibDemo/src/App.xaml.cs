using StoreAppLib.Controls;
using StoreAppLibDemo.Examples.Animations;
using StoreAppLibDemo.Examples.Controls;
using StoreAppLibDemo.Examples.Settings;
using System;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

// The Blank Application template is documented at http://go.microsoft.com/fwlink/?LinkId=234227

namespace StoreAppLibDemo
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public sealed partial class App : Application
    {
        /// <summary>
        /// Initializes the singleton application object.  This is the first line of authored code
        /// executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            this.InitializeComponent();
            this.Suspending += this.OnSuspending;

            // Items are added through the type, not an instance, so every page header shares one
            // menu; call order sets the order items appear in.
            PageHeaderTextBlock.AddMenu(new GlobalNavigationMenuItem() { Label = "DatePicker", Page = typeof(DatePickerPage) });
            PageHeaderTextBlock.AddMenu(new GlobalNavigationMenuItem() { Label = "Page Header", Page = typeof(PageHeaderPage) });
            PageHeaderTextBlock.AddMenu(new GlobalNavigationMenuItem() { Label = "App Bar Button", Page = typeof(AppBarButtonPage) });

            // The separator splits the control examples from the animation example.
            PageHeaderTextBlock.AddMenu(new MenuSeparator());
            PageHeaderTextBlock.AddMenu(new GlobalNavigationMenuItem() { Label = "Tap Effect", Page = typeof(TapEffectPage) });

            // Menu colours and borders are set once at startup, before any page header is created.
            PageHeaderTextBlock.MenuPointerOverBackground = new SolidColorBrush(Colors.WhiteSmoke);
            PageHeaderTextBlock.MenuPressedBackground = new SolidColorBrush(Colors.Wheat);

            PageHeaderTextBlock.MenuSeparatorColor = new SolidColorBrush(Colors.LightBlue);
            PageHeaderTextBlock.MenuSeparatorThickness = 2;

            PageHeaderTextBlock.MenuBackground = new SolidColorBrush(Colors.White);
            PageHeaderTextBlock.MenuForeground = new SolidColorBrush(Colors.DarkBlue);
            PageHeaderTextBlock.MenuBorderColor = new SolidColorBrush(Colors.LightBlue);
            PageHeaderTextBlock.MenuBorderThickness = 2;
            
        }

        /// <summary>
        /// Invoked when the application is launched normally by the end user.  Other entry points
        /// will be used when the application is launched to open a specific file, to display
        /// search results, and so forth.
        /// </summary>
        /// <param name="args">Details about the launch request and process.</param>
        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {

            Frame rootFrame = Window.Current.Content as Frame;

            // Do not repeat app initialization when the Window already has content,
            // just ensure that the window is active
            if (rootFrame == null)
            {
                // Create a Frame to act as the navigation context and navigate to the first page
                rootFrame = new Frame();

                // Place the frame in the current Window
                Window.Current.Content = rootFrame;
            }

            // Content is null only when no page has been shown yet; a window that already has a
            // page keeps it.
            if (rootFrame.Content == null)
            {
                // When the navigation stack isn't restored navigate to the first page,
                // configuring the new page by passing required information as a navigation
                // parameter
                if (!rootFrame.Navigate(typeof(MainPage), args.Arguments))
                {
                    // Navigate returns false when MainPage cannot be created; launching stops here
                    // rather than showing an empty frame.
                    throw new Exception("Failed to create initial page");
                }
            }
            // Ensure the current window is active
            Window.Current.Activate();

            // The first entry opens the control by type; the second routes selection through
            // OnSettingCommandSelect instead.
            CharmSetting.AddFlyout("About StoreAppLib", typeof(AboutSettingControl));
            CharmSetting.AddFlyout("About", "Custom Event Handler", OnSettingCommandSelect);

        }

        private void OnSettingCommandSelect(IUICommand command)
        {
            // A new control and flyout are built on every selection.
            CharmSettingFlyout flyout = new CharmSettingFlyout(new AboutSettingControl());
            flyout.Open();
        }

        /// <summary>
        /// Invoked when application execution is being suspended.  Application state is saved
        /// without knowing whether the application will be terminated or resumed with the contents
        /// of memory still intact.
        /// </summary>
        /// <param name="sender">The source of the suspend request.</param>
        /// <param name="e">Details about the suspend request.</param>
        private void OnSuspending(object sender, SuspendingEventArgs e)
        {
            // No state is saved, so the deferral is completed at once; any asynchronous save
            // belongs between these two lines.
            var deferral = e.SuspendingOperation.GetDeferral();
            deferral.Complete();
        }
    }
}
