using Xamarin.Forms;

namespace LanveDor.Services
{
    /// <summary>
    /// Service to get device info from the phone
    /// </summary>
    public interface IDeviceInfoService
    {
        string Platform { get; }
        string Manufacturer { get; }
        string Model { get; }
        string Version { get; }
        string PackageName { get; }
        /// <summary>
        /// Returned as a Thickness so it can be used directly as layout padding.
        /// </summary>
        Thickness SafeAreaInsets { get; }
        string DeviceID { get; }
    }
}
