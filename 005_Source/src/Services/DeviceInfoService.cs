using Android.Provider;
using LanveDor.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// The phone as analytics and the user agent name it. Android draws the app below the status bar, so there are no safe area insets.
    /// </summary>
    public class DeviceInfoService : IDeviceInfoService
    {
        public string Platform => "Android";

        public string Manufacturer => DeviceInfo.Manufacturer;

        public string Model => DeviceInfo.Model;

        public string Version => DeviceInfo.VersionString;

        public string PackageName => AppInfo.PackageName;

        /// <summary>
        /// No insets on any side.
        /// </summary>
        public Thickness SafeAreaInsets => new Thickness(0);

        /// <summary>
        /// Android 8 and later give each app signing key its own value, and a factory reset changes
        /// it.
        /// </summary>
        public string DeviceID => Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId);
    }
}
