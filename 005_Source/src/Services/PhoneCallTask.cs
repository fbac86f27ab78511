using Android.Content;
using Android.Content.PM;
using LanveDor.Environment;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Opens the dialler with the number, for the user to call.
    /// </summary>
    public class PhoneCallTask : IPhoneCallTask
    {
        public void MakePhoneCall(string number)
        {
            // Dial only opens the dialler with the number filled in, so no call permission is
            // needed.
            var intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse($"tel:{number}"));
            intent.AddFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(intent);
        }

        /// <summary>
        /// This is false on devices without telephony, such as many tablets.
        /// </summary>
        public bool CanMakePhoneCall => Android.App.Application.Context.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony);
    }
}
