// Stand-in for Microsoft.AppCenter and .Crashes: keeps the user id and the errors the app reports (Crashes.Errors, for the tests).
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static void TrackError(Exception exception)
        {
            lock (Errors)
                Errors.Add(exception);
        }
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string UserId { get; private set; }

        public static void SetUserId(string userId) => UserId = userId;
    }
}
