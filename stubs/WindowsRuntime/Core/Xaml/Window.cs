// Stand-in for the Windows Runtime: Windows.UI.Xaml.Window and Application (played by the console host in WindowsRuntimeHost.Shell).
using System;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.UI.Core;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml
{
    // The app's one window: 1366 x 768 pixels, content laid out by the host.
    public sealed partial class Window
    {
        private UIElement content;
        internal bool IsActive;

        internal Window() { }

        public static Window Current { get; internal set; } = new Window();

        public Rect Bounds { get { return new Rect(0, 0, 1366, 768); } }

        public UIElement Content
        {
            get { return content; }
            set
            {
                content = value;
                LayoutManager.Invalidate();
            }
        }

        public event WindowActivatedEventHandler Activated;

        public void Activate()
        {
            if (IsActive) return;
            Shell.Enqueue(() => RaiseActivated(CoreWindowActivationState.CodeActivated));
        }

        internal void RaiseActivated(CoreWindowActivationState state)
        {
            IsActive = state != CoreWindowActivationState.Deactivated;
            if (Activated != null) Activated(this, new WindowActivatedEventArgs(state));
        }
    }

    public partial class Application
    {
        private ResourceDictionary resources;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; internal set; }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
        }

        public event SuspendingEventHandler Suspending;

        // Creates the app through the callback, launches it and runs the console host until quit or the end of input.
        public static void Start(ApplicationInitializationCallback callback)
        {
            Shell.Launch(() =>
            {
                callback(new ApplicationInitializationCallbackParams());
                return Current;
            });
            Shell.Run(Console.In, Console.Out);
        }

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }

        internal void Launch(string arguments)
        {
            OnLaunched(new LaunchActivatedEventArgs(arguments));
        }

        // Raises Suspending; returns whether every deferral taken was completed.
        internal bool Suspend()
        {
            var operation = new SuspendingOperation();
            if (Suspending != null) Suspending(this, new SuspendingEventArgs(operation));
            Shell.RunUntilIdle();
            return operation.Pending == 0;
        }
    }
}
