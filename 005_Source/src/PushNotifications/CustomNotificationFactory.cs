using Android.Content;
using ElnoNix;
using ElnoNix.Push.Notifications;

namespace LanveDor.Droid.PushNotifications
{
    /// <summary>
    /// Builds the app's push notifications: the push SDK's notifications with the options of the app's
    /// Airship config (the brand's notification icon).
    /// </summary>
    public class CustomNotificationFactory : AirshipNotificationProvider
    {
        /// <summary>
        /// This adds nothing to the base provider. Notifications are built from the context and the
        /// config options alone.
        /// </summary>
        public CustomNotificationFactory(Context context, AirshipConfigOptions configOptions) : base(context, configOptions)
        {
        }
    }
}
