/*
 * Schedules a message for delivery at its sent date. Schedule completes the deep link and the id,
 * then starts Deliver without awaiting it. Deliver waits out the delay, stores the message through
 * the repository, and then either hands a job offer to the running app or posts an Android
 * notification. The notification's tap intent carries only the message id.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;
using Xamarin.Essentials;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Notifications the app sends itself (demo mode): at the message's sent date the message is put in the
    /// local inbox and notified; tapping the notification opens it like a message center message. A new job
    /// offer arriving while the app is in front is shown by the app's offer dialog instead.
    /// </summary>
    public class LocalNotificationService : ILocalNotificationService
    {
        /// <summary>The push SDK's default notification channel.</summary>
        private const string ChannelId = "com.elnonix.default";

        private readonly IMessageCenterRepository messageCenterRepository;
        private readonly IBrand brand;

        public LocalNotificationService(IMessageCenterRepository messageCenterRepository, IBrand brand)
        {
            this.messageCenterRepository = messageCenterRepository;
            this.brand = brand;
        }

        public void Schedule(InboxMessage message)
        {
            // A deep link with no scheme separator counts as a bare path and is made into a full
            // URI with the brand's scheme.
            if (message.Deeplink != null && !message.Deeplink.Contains("://"))
            {
                message.Deeplink = DeeplinkHandler.BuildDeeplinkUri(message.Deeplink, brand.DeeplinkScheme);
            }

            if (string.IsNullOrEmpty(message.Id))
            {
                message.Id = Guid.NewGuid().ToString();
            }

            // A sent date already past gives a negative delay, which is clamped to zero so
            // delivery is at once. For example, a message sent 5 minutes ago gives −5 min, which
            // becomes 0.
            var delay = message.SentDate - DateTime.Now;
            // The task is discarded, but Deliver catches and logs its own exceptions.
            _ = Deliver(message, delay > TimeSpan.Zero ? delay : TimeSpan.Zero);
        }

        private async Task Deliver(InboxMessage message, TimeSpan delay)
        {
            try
            {
                await Task.Delay(delay);
                await messageCenterRepository.PersistLocally(message);

                // The message goes to the app's offer dialog instead of a notification only while
                // the app is not paused and the handler says the deep link is not handled
                // normally.
                if (!App.IsPaused && !DeeplinkHandler.ShouldHandleNormally(message.Deeplink, true))
                {
                    var page = DeeplinkHandler.GetNavigationDeeplinkPath(message.Deeplink, message.Id);
                    // The dialog is UI, so it is raised on the main thread, not on the thread
                    // where Deliver resumed after the delay.
                    MainThread.BeginInvokeOnMainThread(() =>
                        App.CurrentApp?.OnNewOfferedJobReceived(page, message.Title, message.Description, message.Id));
                    return;
                }

                Notify(message);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private static void Notify(InboxMessage message)
        {
            var context = Android.App.Application.Context;
            // The id's hash is both the notification id and the PendingIntent request code.
            // Notifying the same message id again therefore replaces its notification, and
            // UpdateCurrent updates its intent.
            var id = message.Id.GetHashCode();

            var intent = new Intent(MainActivityBase.ViewRichPushMessageAction, Android.Net.Uri.Parse($"message:{message.Id}"));
            // Setting the package limits the intent to this app.
            intent.SetPackage(context.PackageName);
            var contentIntent = PendingIntent.GetActivity(context, id, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

            var notification = new NotificationCompat.Builder(context, ChannelId)
                .SetSmallIcon(Resource.Mipmap.icon)
                .SetContentTitle(message.Title)
                .SetContentText(message.Description)
                .SetContentIntent(contentIntent)
                .SetAutoCancel(true)
                .Build();

            NotificationManagerCompat.From(context).Notify(id, notification);
        }
    }
}
