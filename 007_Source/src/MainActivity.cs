/*
 * Declares an Android activity that is not a launcher entry but can be opened by other apps
 * through links with the "bramelix" scheme and through rich push message intents, with or without
 * a "message" data scheme, and that hands its brand settings to the shared base activity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace LanveDor.Droid.BrameLix
{
    /// <summary>
    /// SingleTask keeps one instance, so a later link or push intent reaches the running activity
    /// instead of starting another.
    /// </summary>
    [Activity(Label = "BrameLix",
              MainLauncher = false,
              Exported = true,
              LaunchMode = LaunchMode.SingleTask,
              ScreenOrientation = ScreenOrientation.Portrait
              )]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
                  DataScheme = "bramelix",
                  Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }
                 )]
    [IntentFilter(new[] { "com.elnonix.VIEW_RICH_PUSH_MESSAGE" },
                  Categories = new string[] { Android.Content.Intent.CategoryDefault }
                 )]
    [IntentFilter(new[] { "com.elnonix.VIEW_RICH_PUSH_MESSAGE" },
                  Categories = new string[] { Android.Content.Intent.CategoryDefault },
                  DataScheme = "message"
                 )]
    public class MainActivity : MainActivityBase
    {
        // The expression body calls GetBrand with "Android" again on every read of Brand.
        public override LanveDor.Common.IBrand Brand => LanveDor.Common.BrameLixConfig.GetBrand("Android");
    }
}
