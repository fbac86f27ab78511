using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace LanveDor.Droid
{
    /// <summary>
    /// The launcher: shown with the splash theme while the app starts, it opens the main activity with the
    /// data and extras it was started with (a deep link, a shortcut) and closes.
    /// </summary>
    public abstract class SplashScreenActivityBase : Activity
    {
        public abstract Type GetMainActivityType();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var mainIntent = new Intent(this, GetMainActivityType());
            // Action and data are passed on so that a deep link or shortcut reaches the main
            // activity.
            mainIntent.SetAction(Intent?.Action);
            mainIntent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop); // the running main activity takes it (OnNewIntent)
            mainIntent.SetData(Intent?.Data);
            // Extras are copied only when the launch intent has some.
            if (Intent?.Extras != null)
            {
                mainIntent.PutExtras(Intent.Extras);
            }

            StartActivity(mainIntent);
            // The splash screen closes so Back never returns to it.
            Finish();
        }
    }
}
