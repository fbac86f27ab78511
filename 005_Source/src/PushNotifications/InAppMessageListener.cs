using ElnoNix.Iam;

namespace LanveDor.Droid.PushNotifications
{
    /// <summary>
    /// Registered with the push SDK's in-app message manager so that in-app messages are shown while the app runs.
    /// </summary>
    public class InAppMessageListener : Java.Lang.Object, IInAppMessageListener
    {
    }
}
