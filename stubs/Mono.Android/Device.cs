// Stands in for what an Android context tells about the phone and its services (android.content.Context members,
// android.content.res.Resources, DisplayMetrics, Build, Window/Display, Settings, the clipboard and input-method services):
// the phone is an Android 13 emulator with a 1080 x 2400 screen at density 2.625 (420 dpi).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string NotificationService = "notification";
        public const string ClipboardService = "clipboard";
        public const string InputMethodService = "input_method";
        public const string WindowService = "window";

        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
        public virtual string PackageName => Android.App.ActivityThread.PackageName;
        public virtual Context ApplicationContext => (Context)Android.App.ActivityThread.Application ?? this;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>Starts an activity of the app, or, when none takes the intent, asks the OS (reported in Application.OsRequests).</summary>
        public virtual void StartActivity(Intent intent) => Android.App.ActivityThread.StartActivity(intent);

        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            NotificationService => Android.App.NotificationManager.Instance,
            ClipboardService => ClipboardManager.Instance,
            InputMethodService => Android.Views.InputMethods.InputMethodManager.Instance,
            WindowService => (Java.Lang.Object)Android.Views.Display.Manager,
            _ => null,
        };
    }

    public sealed class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        ContentResolver() { }
    }

    public sealed class ClipData : Java.Lang.Object
    {
        ClipData(string label, string text) { Label = label; Text = text; }
        public string Label { get; }
        internal string Text { get; }
        public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);
    }

    /// <summary>The clipboard: what the app copies is reported in Application.OsRequests.</summary>
    public sealed class ClipboardManager : Java.Lang.Object
    {
        internal static readonly ClipboardManager Instance = new ClipboardManager();
        ClipData clip;
        ClipboardManager() { }
        public ClipData PrimaryClip
        {
            get => clip;
            // Unlike Android, whose setPrimaryClip rejects null, a null value here clears the
            // clipboard and is still reported.
            set { clip = value; Android.App.Application.Report($"copy \"{value?.Text}\""); }
        }
        public bool HasPrimaryClip => clip != null;
    }
}

namespace Android.Content.Res
{
    public sealed class Resources : Java.Lang.Object
    {
        // The framework's resources the app can look up by name; the app's own res/ folder is not in the tree.
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>
        {
            ["android:dimen/status_bar_height"] = 0x01050000,
            ["android:dimen/navigation_bar_height"] = 0x01050001,
        };
        static readonly Dictionary<int, float> dimensionsDp = new Dictionary<int, float> { [0x01050000] = 24f, [0x01050001] = 48f };

        public static Resources System { get; } = new Resources();
        Resources() { }

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        /// <summary>0 when there is no such resource.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
            => ids.TryGetValue($"{defPackage}:{defType}/{name}", out var id) ? id : 0;

        public int GetDimensionPixelSize(int id)
            => dimensionsDp.TryGetValue(id, out var dp) ? (int)Math.Round(dp * DisplayMetrics.Density) : throw new NotFoundException($"Resource ID #0x{id:x}");

        /// <summary>
        /// Throws for every id, unlike Android, which returns the text of any string resource that
        /// exists.
        /// </summary>
        public string GetString(int id) => throw new NotFoundException($"String resource ID #0x{id:x}");

        public sealed class NotFoundException : Java.Lang.Exception
        {
            readonly string message;
            public NotFoundException(string name) { message = name; }
            public override string Message => message;
        }
    }

    public sealed class ColorStateList : Java.Lang.Object
    {
        ColorStateList(Android.Graphics.Color color) { DefaultColor = color.ToArgb(); }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color);
    }
}

namespace Android.Util
{
    public enum DisplayMetricsDensity { Low = 120, Medium = 160, Tv = 213, High = 240, D420 = 420, Xhigh = 320, Xxhigh = 480, Xxxhigh = 640 }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Android's DisplayMetrics starts with every field 0 until the OS fills it; here a new
        /// instance already holds the emulator's values.
        /// </summary>
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 2400;
        public float Density { get; set; } = 2.625f;
        public DisplayMetricsDensity DensityDpi { get; set; } = DisplayMetricsDensity.D420;
        public float ScaledDensity { get; set; } = 2.625f;
        public float Xdpi { get; set; } = 420f;
        public float Ydpi { get; set; } = 420f;

        internal void CopyFrom(DisplayMetrics o)
        {
            WidthPixels = o.WidthPixels; HeightPixels = o.HeightPixels; Density = o.Density; DensityDpi = o.DensityDpi;
            ScaledDensity = o.ScaledDensity; Xdpi = o.Xdpi; Ydpi = o.Ydpi;
        }
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.Xdpi / 72f,
            ComplexUnitType.In => value * metrics.Xdpi,
            ComplexUnitType.Mm => value * metrics.Xdpi / 25.4f,
            _ => value,
        };
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Base = 1, Kitkat = 19, KitkatWatch = 20, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27,
        P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33
    }

    public static class Build
    {
        public static string Manufacturer => "Google";
        public static string Brand => "google";
        public static string Model => "sdk_gphone64_x86_64";
        public static string Device => "emu64xa";
        public static string Product => "sdk_gphone64_x86_64";
        public static string Fingerprint => "google/sdk_gphone64_x86_64/emu64xa:13/TE1A.220922.012/9302419:userdebug/dev-keys";

        public static class VERSION
        {
            /// <summary>
            /// Fixed at API 33; a real device reports its own level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
            public static string Release => "13";
        }
    }

    public interface IBinder : IJavaObject { }

    public sealed partial class Looper
    {
        public static Looper MainLooper { get; } = new Looper(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
    }

    public partial class Handler
    {
        /// <summary>
        /// The looper is ignored: Post and PostDelayed hand each action to ActivityThread.Post
        /// whatever looper was given.
        /// </summary>
        public Handler(Looper looper) { }

        public bool Post(Action action) { Android.App.ActivityThread.Post(action); return true; }

        /// <summary>
        /// Android treats a negative delay as 0; here -1 means the timer never fires, and smaller
        /// values make Timer throw.
        /// </summary>
        public bool PostDelayed(Action action, long delayMillis)
        {
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ => { timer.Dispose(); Android.App.ActivityThread.Post(action); }, null, delayMillis, System.Threading.Timeout.Infinite);
            return true;
        }
    }
}

namespace Android.Views
{
    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateUnchanged = 1, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, StateAlwaysVisible = 5,
        AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 0x80, Fullscreen = 0x400, LayoutNoLimits = 0x200, TranslucentStatus = 0x4000000,
        TranslucentNavigation = 0x8000000, DrawsSystemBarBackgrounds = unchecked((int)0x80000000), Secure = 0x2000 }

    /// <summary>The activity's window: keeps the modes the app sets on it.</summary>
    public class Window : Java.Lang.Object
    {
        public SoftInput SoftInputMode { get; private set; }
        public WindowManagerFlags Flags { get; private set; }
        public int StatusBarColor { get; private set; }
        public virtual View DecorView { get; } = new View(null);
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void SetStatusBarColor(Android.Graphics.Color color) => StatusBarColor = color.ToArgb();
    }

    public interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    public sealed class Display : Java.Lang.Object
    {
        internal static readonly IWindowManager Manager = new WindowManagerImpl();
        Display() { }

        public int Rotation => 0;
        public void GetMetrics(Android.Util.DisplayMetrics outMetrics) => outMetrics.CopyFrom(Android.Content.Res.Resources.System.DisplayMetrics);
        /// <summary>
        /// Same as GetMetrics here, while on Android the real metrics also count the system bars
        /// that GetMetrics may leave out.
        /// </summary>
        public void GetRealMetrics(Android.Util.DisplayMetrics outMetrics) => GetMetrics(outMetrics);

        sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    /// <summary>No on-screen keyboard is ever shown on this phone: there is nothing to hide.</summary>
    public sealed class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new InputMethodManager();
        InputMethodManager() { }
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";
        public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";

        public static class Secure
        {
            public const string AndroidId = "android_id";

            // This phone's id: derived from the machine name, the same on every run.
            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                if (name != AndroidId) return null;
                ulong h = 14695981039346656037;
                foreach (var c in Environment.MachineName) h = (h ^ c) * 1099511628211;
                return h.ToString("x16");
            }
        }

        public static class Global
        {
            public const string AnimatorDurationScale = "animator_duration_scale";
            public const string TransitionAnimationScale = "transition_animation_scale";
            public const string WindowAnimationScale = "window_animation_scale";

            // Developer options untouched: every animation scale is 1.
            public static float GetFloat(Android.Content.ContentResolver resolver, string name, float def)
                => name == AnimatorDurationScale || name == TransitionAnimationScale || name == WindowAnimationScale ? 1f : def;
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object { }
}

namespace Android
{
    public sealed class Manifest
    {
        Manifest() { }

        public static class Permission
        {
            public const string CallPhone = "android.permission.CALL_PHONE";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }
}
