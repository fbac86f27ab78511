/*
 * Declares the app's Android activity. Its attributes register it for rendadex links and for a
 * custom rich push message action, with and without a message data scheme. Its only override picks
 * the Android brand from the shared config.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Locations;
using Android.Provider;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using Xamarin.CommunityToolkit.Initializer;
using Xamarin.CommunityToolkit.Helpers;
using ZXing.Net.Mobile.Forms;
using LanveDor.Common;

namespace LanveDor.Droid.Rendadex
{
    /// <summary>
    /// It is not the launcher, and SingleTop sends an intent to the instance already on top instead
    /// of starting a new one.
    /// </summary>
    [Activity(Label = "RendaDex",
        MainLauncher = false,
        Exported = true,
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait)]

    [IntentFilter(
        new string[] { Android.Content.Intent.ActionView },
        DataScheme = "rendadex",
        Categories = new string[]
        {
        Android.Content.Intent.CategoryDefault,
        Android.Content.Intent.CategoryBrowsable
        })]

    [IntentFilter(new string[] { "com.elnonix.VIEW_RICH_PUSH_MESSAGE" }, Categories = new string[] { Intent.CategoryDefault })]
    [IntentFilter(new[] { "com.elnonix.VIEW_RICH_PUSH_MESSAGE" }, Categories = new[] { Intent.CategoryDefault }, DataScheme = "message")]

    public class MainActivity : MainActivityBase
    {
        // This is expression-bodied, so GetBrand("Android") runs on every read of Brand.
        public override IBrand Brand => RendaDexConfig.GetBrand("Android");
    }
}
