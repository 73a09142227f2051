using System;

namespace StoreAppLib.Controls
{
    // A menu item that makes PageHeaderTextBlock navigate its Frame to Page.
    public class GlobalNavigationMenuItem : MenuItem
    {
        public Type Page { get; set; }
    }
}
