// Stand-in for Xamarin.Essentials.DeviceInfo and DeviceDisplay: this phone is an Android 13 emulator with a 1080 x 2400 screen.
namespace Xamarin.Essentials
{
    /// <summary>
    /// Essentials also defines iOS, UWP, macOS, tvOS, watchOS and Tizen platform values; this stub
    /// has only Android and Unknown.
    /// </summary>
    public readonly struct DevicePlatform
    {
        readonly string name;

        DevicePlatform(string name)
        {
            this.name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DevicePlatform other && other.ToString() == ToString();

        public override int GetHashCode() => ToString().GetHashCode();

        public override string ToString() => name ?? "Unknown";
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static string Manufacturer => "Google";

        public static string Model => "sdk_gphone64_x86_64";

        public static string VersionString => "13";
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }

        public double Height { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 2400);
    }
}
