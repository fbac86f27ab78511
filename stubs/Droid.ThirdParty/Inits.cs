// Stands in for the Android-side entry points of Lottie, Google Play services maps, Xamarin.Forms.Maps, Xamarin.CommunityToolkit,
// FFImageLoading and ZXing.Net.Mobile: their inits register native renderers, which there is nothing to register here.
using Android.App;
using Android.Content;
using Android.OS;

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : Android.Widget.ImageView
    {
        public LottieAnimationView(Context context) : base(context) { }
        public bool MergePathsEnabledForKitKatAndAbove { get; private set; }
        public void EnableMergePathsForKitKatAndAbove(bool enable) => MergePathsEnabledForKitKatAndAbove = enable;
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class Marker : Java.Lang.Object
    {
        public Java.Lang.Object Tag { get; set; }
    }
}

namespace Android.Gms.Extensions
{
    // The app imports this namespace (the Play services task helpers) without naming a type of it.
    static class NamespaceMarker { }
}

namespace Xamarin
{
    public static class FormsMaps
    {
        public static bool IsInitialized { get; private set; }
        public static void Init(Activity activity, Bundle bundle) => IsInitialized = true;
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        public static void Init() { }
    }
}

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer) { }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init() { }
    }
}

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) { }
    }
}
