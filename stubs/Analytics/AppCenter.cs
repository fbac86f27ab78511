// Stand-in for Microsoft.AppCenter.Crashes: keeps the errors the app reports, in Crashes.Errors (for the tests).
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
