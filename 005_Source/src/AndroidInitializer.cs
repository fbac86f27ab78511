/*
 * Supplies the Android side of the app's start-up: registers the Android implementation of each
 * platform service in the DryIoc container as a singleton and answers the app's questions about
 * its version and the screen. Screen measures are read from the application context's display
 * metrics and divided by the density, so the shared code works in device independent units.
 */
using System;
using Android.Content;
using DryIoc;
using LanveDor.Common;
using LanveDor.Droid.Services;
using LanveDor.Environment;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Tweaks;
using Xamarin.Essentials;
using Xamarin.Forms;
using IPlatform = LanveDor.Environment.IPlatform;

namespace LanveDor.Droid
{
    /// <summary>
    /// The Android platform initializer: registers the Android implementations of the platform services and
    /// tells the app its version and the screen's measures (in device independent units).
    /// </summary>
    public class AndroidInitializer : PlatformInitializer, IExtendedPlatformInitializer
    {
        public AndroidInitializer(IBrand brand) : base(brand)
        {
        }

        private static Context Context => Android.App.Application.Context;

        /// <summary>
        /// Every service is a singleton, so one instance is shared across the app for its lifetime.
        /// </summary>
        protected override void RegisterNativeTypes()
        {
            Container.Register<ILoggingService, AndroidLoggingService>(Reuse.Singleton);
            Container.Register<ICrashLogService, CrashLogService>(Reuse.Singleton);
            Container.Register<IDeviceInfoService, DeviceInfoService>(Reuse.Singleton);
            Container.Register<IPermissions, AndroidPermissions>(Reuse.Singleton);
            Container.Register<IApplicationManager, ApplicationManager>(Reuse.Singleton);
            Container.Register<IPlatform, AndroidPlatform>(Reuse.Singleton);
            Container.Register<IPlatformTasks, PlatformTasks>(Reuse.Singleton);
            Container.Register<IKeyboardAssist, KeyboardAssist>(Reuse.Singleton);
            Container.Register<ILocalNotificationService, LocalNotificationService>(Reuse.Singleton);
            // The two message center implementations share one interface and are told apart only
            // by service key, "Airship" or "Local", so callers must resolve them by key.
            Container.Register<IMessageCenterService, AirshipMessageCenterService>(Reuse.Singleton, serviceKey: "Airship");
            Container.Register<IMessageCenterService, LocalMessageCenterService>(Reuse.Singleton, serviceKey: "Local");
            Container.Register<IBrowser, AndroidBrowser>(Reuse.Singleton);
            Container.Register<IOpenMapTask, OpenMapTask>(Reuse.Singleton);
            Container.Register<IPhoneCallTask, PhoneCallTask>(Reuse.Singleton);
            Container.Register<IAddToCalendarTask, AddToCalendarTask>(Reuse.Singleton);
            Container.Register<IShareTask, ShareTask>(Reuse.Singleton);
            Container.Register<IClipboardService, ClipboardService>(Reuse.Singleton);
            Container.Register<IAlertDialogHelper, AlertDialogHelper>(Reuse.Singleton);
            Container.Register<IUXCamService, UXCamService>(Reuse.Singleton);
            Container.Register<IFirebaseAnalyticsService, FirebaseAnalyticsService>(Reuse.Singleton);
            Container.Register<ITweaksService, TweaksService>(Reuse.Singleton);
            Container.Register<IOverlayNavigationService, OverlayNavigationService>(Reuse.Singleton);
        }

        /// <summary>
        /// Version.TryParse accepts only numeric parts: "2.3.1" gives 2.3.1, while a version string
        /// such as "2.3.1-beta" fails and falls back to 1.0.
        /// </summary>
        public Version GetAppVersion()
        {
            return Version.TryParse(AppInfo.VersionString, out var version) ? version : new Version(1, 0);
        }

        public Size GetDeviceBounds()
        {
            var metrics = Context.Resources.DisplayMetrics;
            // Pixels divided by density give device independent units: 1080 × 2340 pixels at
            // density 2.625 become about 411.4 × 891.4.
            return new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
        }

        public Size GetStatusBarSize()
        {
            var resources = Context.Resources;
            // GetIdentifier returns 0 when the system has no status_bar_height dimension, and the
            // height is then taken as 0.
            var id = resources.GetIdentifier("status_bar_height", "dimen", "android");
            var height = id > 0 ? resources.GetDimensionPixelSize(id) : 0;
            // The bar spans the device width; a 63 pixel bar at density 2.625 is 24 units high.
            return new Size(GetDeviceBounds().Width, height / resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// The factor of pixels per device independent unit, for example 2.625.
        /// </summary>
        public double GetScreenDensity()
        {
            return Context.Resources.DisplayMetrics.Density;
        }
    }
}
