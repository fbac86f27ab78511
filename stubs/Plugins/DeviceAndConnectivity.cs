// Stand-in for Plugin.DeviceInfo and Plugin.Connectivity: they answer what Xamarin.Essentials' stand-in says about this Android phone.
using System;
using Xamarin.Essentials;

namespace Plugin.DeviceInfo.Abstractions
{
    /// <summary>
    /// Lists only Unknown and Android, while the plugin's enum also names iOS, Windows and other
    /// platforms.
    /// </summary>
    public enum Platform
    {
        Unknown,
        Android
    }

    /// <summary>
    /// Has three members only, while the plugin's interface also has Id, Version and Idiom.
    /// </summary>
    public interface IDeviceInfo
    {
        Platform Platform { get; }

        Version VersionNumber { get; }

        string Model { get; }
    }
}

namespace Plugin.DeviceInfo
{
    using Plugin.DeviceInfo.Abstractions;

    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new DeviceInfoImplementation();
    }

    class DeviceInfoImplementation : IDeviceInfo
    {
        public Platform Platform => Xamarin.Essentials.DeviceInfo.Platform == DevicePlatform.Android ? Platform.Android : Platform.Unknown;

        // Android gives a release like "13": read as 13.0.
        public Version VersionNumber
        {
            get
            {
                var release = Xamarin.Essentials.DeviceInfo.VersionString;
                return Version.TryParse(release.Contains('.') ? release : release + ".0", out var version) ? version : new Version(0, 0);
            }
        }

        public string Model => Xamarin.Essentials.DeviceInfo.Model;
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new ConnectivityImplementation();
    }

    class ConnectivityImplementation : IConnectivity
    {
        public bool IsConnected => Xamarin.Essentials.Connectivity.NetworkAccess == NetworkAccess.Internet;
    }
}
