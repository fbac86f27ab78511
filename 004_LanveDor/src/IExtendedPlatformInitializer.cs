using System;
using Prism;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// What the platform head tells the app at start: its version and the screen's measures.
    /// </summary>
    public interface IExtendedPlatformInitializer : IPlatformInitializer
    {
        /// <summary>
        /// Adds these queries to Prism's IPlatformInitializer, so one platform object both
        /// registers types and reports them.
        /// </summary>
        Version GetAppVersion();

        Size GetDeviceBounds();

        Size GetStatusBarSize();

        double GetScreenDensity();
    }
}
