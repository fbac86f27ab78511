/*
 * Reports whether the user turned the app's notifications off and opens the system page where they
 * can change this. The status is only ever Allowed or Denied.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Provider;
using AndroidX.Core.App;
using LanveDor.Environment;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Notification permission: on Android notifications are allowed unless the user turned them off in the app's settings.
    /// </summary>
    public class AndroidPermissions : IPermissions
    {
        public Task<PermissionStatus> GetNotificationPermissionStatus()
        {
            // Reads the app-level switch from the system; there is no separate not-yet-asked state
            // here.
            var enabled = NotificationManagerCompat.From(Android.App.Application.Context).AreNotificationsEnabled();
            return Task.FromResult(enabled ? PermissionStatus.Allowed : PermissionStatus.Denied);
        }

        public void GoToDeviceNotificationSettings()
        {
            var context = Android.App.Application.Context;
            var intent = new Intent(Settings.ActionAppNotificationSettings);
            intent.PutExtra(Settings.ExtraAppPackage, context.PackageName);
            // Needed because the settings page is started from the application context.
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }
    }
}
