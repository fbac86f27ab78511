// Stands in for Android's notifications (android.app.NotificationManager, NotificationChannel, AndroidX NotificationCompat.Builder
// and NotificationManagerCompat): a posted notification is reported in Application.OsRequests and kept in NotificationManager.Posted,
// which the phone shows as the notification shade; Tap does what a user's tap on one does.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.App
{
    public enum NotificationImportance { Unspecified = -1000, None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public sealed partial class Notification
    {
        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public int SmallIcon { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
    }

    public sealed partial class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance) : this(id, name?.ToString(), importance) { }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public sealed class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        NotificationManager() { }

        /// <summary>The notifications on the status bar, by id.</summary>
        public static Dictionary<int, Notification> Posted { get; } = new Dictionary<int, Notification>();

        public static NotificationManager FromContext(Context context) => Instance;

        public void CreateNotificationChannel(NotificationChannel channel) { lock (channels) channels[channel.Id] = channel; }
        public NotificationChannel GetNotificationChannel(string channelId) { lock (channels) return channels.TryGetValue(channelId, out var c) ? c : null; }
        /// <summary>
        /// Always true here; on Android it is false when the user has turned off the app's
        /// notifications.
        /// </summary>
        public bool AreNotificationsEnabled() => true;

        /// <summary>
        /// Posts whether or not its channel was created; Android 8 and later do not show a
        /// notification whose channel does not exist.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            lock (Posted) Posted[id] = notification;
            Application.Report($"notification \"{notification.Title}\": {notification.Text}");
        }

        /// <summary>The user taps notification <paramref name="id"/> in the shade: its content intent is sent, and an auto-cancel one goes away.</summary>
        public static void Tap(int id)
        {
            Notification n;
            lock (Posted) if (!Posted.TryGetValue(id, out n)) return;
            if (n.AutoCancel) Instance.Cancel(id);
            n.ContentIntent?.Send();
        }

        public void Notify(string tag, int id, Notification notification) => Notify(id, notification);
        public void Cancel(int id) { lock (Posted) Posted.Remove(id); }
        public void CancelAll() { lock (Posted) Posted.Clear(); }
    }
}

namespace AndroidX.Core.App
{
    public partial class NotificationCompat
    {
        public const int PriorityMin = -2, PriorityLow = -1, PriorityDefault = 0, PriorityHigh = 1, PriorityMax = 2;

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();

            public Builder(Context context, string channelId) { n.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentTitle(Java.Lang.ICharSequence title) => SetContentTitle(title?.ToString());
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetContentText(Java.Lang.ICharSequence text) => SetContentText(text?.ToString());
            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetPriority(int pri) => this;
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            /// <summary>
            /// Only a BigTextStyle's text is kept, and it overwrites the content text; the real
            /// builder keeps the style, showing the big text when the notification is expanded.
            /// </summary>
            public Builder SetStyle(Style style) { if (style is BigTextStyle b && b.Text != null) n.Text = b.Text; return this; }
            /// <summary>
            /// Returns the single object the setters edit, so later Set calls change an already
            /// built notification; the real Build makes a new Notification on each call.
            /// </summary>
            public Notification Build() => n;
        }

        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            internal string Text { get; private set; }
            public BigTextStyle BigText(string text) { Text = text; return this; }
            public BigTextStyle BigText(Java.Lang.ICharSequence text) => BigText(text?.ToString());
        }
    }

    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        NotificationManagerCompat() { }
        static readonly NotificationManagerCompat instance = new NotificationManagerCompat();
        public static NotificationManagerCompat From(Context context) => instance;
        public bool AreNotificationsEnabled() => NotificationManager.Instance.AreNotificationsEnabled();
        public void Notify(int id, Notification notification) => NotificationManager.Instance.Notify(id, notification);
        public void Cancel(int id) => NotificationManager.Instance.Cancel(id);
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
