using System;
using Windows.UI.Xaml.Controls;

namespace StoreAppLib.Controls
{
    /// <summary>
    /// Event data for a navigation that a handler can stop by setting Cancel.
    /// </summary>
    public sealed class GlobalNavigationEventArgs : EventArgs
    {
        #region constructor
        /// <summary>
        /// Internal, so only this library creates it; Cancel starts false, which lets the
        /// navigation go ahead.
        /// </summary>
        internal GlobalNavigationEventArgs(Frame frame)
        {
            this.Cancel = false;
            this.Frame = frame;
        }
        #endregion

        #region properties
        /// <summary>
        /// A parameter for the navigation that a handler can read or set.
        /// </summary>
        public object NavigationParamenter { get; set; }

        /// <summary>
        /// Gets or sets a value which determine whether abort the navigation
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Get the Frame
        /// </summary>
        public Frame Frame { get; set; }
        #endregion
    }
}
