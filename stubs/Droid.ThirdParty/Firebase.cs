// Stands in for Xamarin.Firebase.Messaging and Xamarin.Firebase.Analytics: the messaging service base the app derives from
// (no push arrives here: nothing calls it), and analytics that keep what they are sent and write each call, one line, to logcat
// (tag FA) as Firebase's debug logging does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnNewToken(string token) { }
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(string from, IDictionary<string, string> data) { From = from; Data = data ?? new Dictionary<string, string>(); }
        public string From { get; }
        public IDictionary<string, string> Data { get; }
    }
}

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
        FirebaseAnalytics() { }

        /// <summary>The events logged, oldest first (name, parameters).</summary>
        public static List<(string Name, Bundle Parameters)> Events { get; } = new List<(string, Bundle)>();
        public static string UserId { get; private set; }
        public static Dictionary<string, string> UserProperties { get; } = new Dictionary<string, string>();

        public static FirebaseAnalytics GetInstance(Context context) => instance;
        public void LogEvent(string name, Bundle parameters)
        {
            lock (Events) Events.Add((name, parameters));
            var values = parameters == null ? "" : string.Join(", ", parameters.KeySet().Select(k => $"{k}={parameters.Get(k)}"));
            Android.Util.Log.Verbose("FA", $"Logging event: name={name}, params=Bundle[{{{values}}}]".Replace('\n', ' '));
        }
        public void SetUserId(string id) { UserId = id; Android.Util.Log.Verbose("FA", "Setting user ID: " + id); }
        public void SetUserProperty(string name, string value)
        {
            lock (UserProperties) UserProperties[name] = value;
            Android.Util.Log.Verbose("FA", $"Setting user property: {name}, {value}".Replace('\n', ' '));
        }
    }
}
