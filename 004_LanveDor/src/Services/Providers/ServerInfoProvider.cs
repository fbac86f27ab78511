/*
 * Tracks how far the server clock differs from the device clock and applies that difference to
 * produce an estimated server time.
 */
using System;
using Xamarin.Essentials;

namespace LanveDor.Services.Providers
{
    public class ServerInfoProvider : IServerInfoProvider
    {
        readonly object lockObject = new object();

        TimeSpan serverOffset;

        public DateTime UtcServerTime
        {
            get
            {
                // The offset is zero until UpdateServerOffset gets a value; e.g. a server time of
                // 12:00:05 against a device time of 12:00:00 stores +5 s, which is added to each
                // reading here.
                return DateTime.UtcNow.Add(serverOffset);
            }
        }

        public void UpdateServerOffset(DateTimeOffset? serverTimeOffset)
        {
            lock (lockObject)
            {
                // A null argument keeps whatever offset was set before.
                if (!serverTimeOffset.HasValue) return;

                // if there is a server offset, use that as the time adjustment instead
                serverOffset = serverTimeOffset.Value.UtcDateTime - DateTime.UtcNow;
            }
        }
    }
}
