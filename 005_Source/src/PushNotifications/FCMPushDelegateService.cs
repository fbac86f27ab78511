/*
 * Firebase messaging service, declared as enabled but not exported. It logs each new token and
 * each incoming message and leaves the real handling to the base class.
 */
using Firebase.Messaging;
using ElnoNix;
using ElnoNix.Push;

namespace LanveDor.Droid.PushNotifications
{
    /// <summary>
    /// Preserve keeps every member through linking, because the overrides are reached only through
    /// Android callbacks.
    /// </summary>
    [global::Android.Runtime.Preserve(AllMembers = true)]
    [global::Android.App.Service(Name = "com.lanvedor.FCMPushDelegateService", Exported = false, Enabled = true)]
    public class FCMPushDelegateService : FirebaseMessagingService
    {
        public override void OnNewToken(string token)
        {
            // The base call runs before the log, so token handling happens even if logging fails.
            base.OnNewToken(token);
            Log.Info("FCM Token received.");
        }

        public override void OnMessageReceived(RemoteMessage remoteMessage)
        {
            Log.Info("FCM Message received, delegating to MixpanelNotificationManager");
            // The message is logged first and then passed to the base implementation unchanged.
            base.OnMessageReceived(remoteMessage);
        }
    }
}
