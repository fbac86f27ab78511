/*
 * Makes the RendaDex launcher the splash activity that forwards to MainActivity. It also answers
 * the brand's splash and shortcut actions, the shortcut one on the rendadex scheme.
 */
using System;

using Android.App;
using Android.Content.PM;

namespace LanveDor.Droid.Rendadex
{
    /// <summary>
    /// NoHistory keeps the splash out of the back stack once it has forwarded.
    /// </summary>
    [Activity(Theme = "@style/SplashTheme", MainLauncher = true, NoHistory = true, LaunchMode = LaunchMode.SingleTop,
            Icon = "@mipmap/icon", ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { "${applicationId}.splash" }, Categories = new[] { "android.intent.category.DEFAULT" })]
    [IntentFilter(new[] { "${applicationId}.shortcut" }, Categories = new[] { "android.intent.category.DEFAULT" }, DataScheme = "rendadex")]
    public class SplashActivity : SplashScreenActivityBase
    {
        public override Type GetMainActivityType()
        {
            return typeof(MainActivity);
        }
    }
}
