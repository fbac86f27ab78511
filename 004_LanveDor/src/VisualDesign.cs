/*
 * Keeps device metrics used across the UI: screen bounds, status bar size and density, supplied
 * once through Initialize. Platform flags come from Device.RuntimePlatform at type initialization
 * and do not depend on Initialize. Until Initialize runs, bounds are zero and Density is 0, so
 * ScalePixel returns 0 and the size checks report a small device.
 */
using Xamarin.Forms;

namespace LanveDor
{
    public static class VisualDesign
    {
        static double Density { get; set; }
        static Size DeviceBounds { get; set; }
        public static Size StatusBarSize { get; set; }

        const double SMALL_DEVICE_WIDTH = 320;
        const double SMALL_DEVICE_HEIGHT = 520;

        public static void Initialize(Size deviceBounds, Size statusBarSize, double density)
        {
            DeviceBounds = deviceBounds;
            StatusBarSize = statusBarSize;
            Density = density;
            // The idiom flags are only set here, so they read false before Initialize.
            IsTablet = Device.Idiom == TargetIdiom.Tablet;
            IsPhone = Device.Idiom == TargetIdiom.Phone;
        }

        public static bool HasSafeAreas
        {
            get
            {
                // Safe areas are assumed only on iOS, and only when the height equals one of these
                // two exact point values.
                return IsiOS && (
                    DeviceHeight == 812 || // iPhone X
                    DeviceHeight == 896 // iPhone Max
                )
                    ;
            }
        }

        public static double DeviceHeight => DeviceBounds.Height;
        public static double DeviceWidth => DeviceBounds.Width;
        /// <summary>
        /// A square screen counts as not portrait.
        /// </summary>
        public static bool IsPortrait => DeviceHeight > DeviceWidth;

        /// <summary>
        /// Both thresholds are inclusive: a width of exactly 320 counts as small.
        /// </summary>
        public static bool IsSmallDeviceWidth => DeviceBounds.Width <= SMALL_DEVICE_WIDTH;
        public static bool IsSmallDeviceHeight => DeviceBounds.Height <= SMALL_DEVICE_HEIGHT;

        public static bool IsTablet { get; private set; }
        public static bool IsPhone { get; private set; }

        /// <summary>
        /// Fixed insets are used instead of queried ones, and both are 0 wherever HasSafeAreas is
        /// false.
        /// </summary>
        public static double TopSafeAreaHeight => HasSafeAreas ? 44 : 0;
        public static double BottomSafeAreaHeight => HasSafeAreas ? 34 : 0;

        /// <summary>
        /// Multiplies by density: 10 points at density 3 gives 30.
        /// </summary>
        public static double ScalePixel(double points) => points * Density;

        public static bool IsiOS { get; } = Device.RuntimePlatform == "iOS";
        public static bool IsAndroid { get; } = Device.RuntimePlatform == "Android";
    }
}
