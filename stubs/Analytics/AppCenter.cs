// Stand-in for Microsoft.AppCenter and .Crashes: keeps the user id and the errors the app reports (Crashes.Errors, for the tests)
// and writes each call, one line, to logcat (tags AppCenter, AppCenterCrashes) as the SDK's debug logging does.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static void TrackError(Exception exception)
        {
            // Errors are only kept and logged here, whereas the real SDK uploads them.
            lock (Errors)
                Errors.Add(exception);
            Android.Util.Log.Debug("AppCenterCrashes", $"TrackError {exception.GetType().Name}: {exception.Message}".Replace('\n', ' '));
        }
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string UserId { get; private set; }

        public static void SetUserId(string userId)
        {
            UserId = userId;
            Android.Util.Log.Debug("AppCenter", "SetUserId " + userId);
        }
    }
}
