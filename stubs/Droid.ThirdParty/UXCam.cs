// Stands in for the UXCam Android SDK (Com.UXCam.UXCam): keeps the screens, user and events it is sent; no session is ever
// recorded here (the app never starts one), so there is no session or user URL.
using System.Collections.Generic;

namespace Com.UXCam
{
    public static class UXCam
    {
        public static readonly List<string> Screens = new List<string>();
        public static readonly List<(string Name, IDictionary<string, Java.Lang.Object> Properties)> Events = new List<(string, IDictionary<string, Java.Lang.Object>)>();
        public static string UserIdentity { get; private set; }

        public static string UrlForCurrentSession() => null;
        public static string UrlForCurrentUser() => null;
        public static void TagScreenName(string screenName) { lock (Screens) Screens.Add(screenName); }
        public static void SetUserIdentity(string userIdentity) => UserIdentity = userIdentity;
        public static void LogEvent(string eventName) => LogEvent(eventName, null);
        public static void LogEvent(string eventName, IDictionary<string, Java.Lang.Object> properties) { lock (Events) Events.Add((eventName, properties)); }
    }
}
