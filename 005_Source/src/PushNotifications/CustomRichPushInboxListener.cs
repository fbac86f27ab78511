/*
 * Push listener that forwards inbox updates to the app's Prism event aggregator and only logs
 * received pushes.
 */
using System;
using Android.Gms.Extensions;
using Xamarin.Forms;
using ElnoNix.Push;
using Prism.Events;
using LanveDor.Events;

namespace LanveDor.Droid.PushNotifications
{
	public class CustomRichPushInboxListener : Java.Lang.Object, IPushListener
	{
        public void OnInboxUpdated()
        {
            // The null-conditional calls make this a no-op when no app, aggregator or event is
            // available yet.
            App.CurrentApp?.Resolve<IEventAggregator>()?.GetEvent<InboxUpdatedEvent>()?.Publish(null);
        }

        public void OnPushReceived(PushMessage message, bool notificationPosted)
        {
            System.Console.WriteLine("Rich Push Received");
        }
	}
}
