using System;
using LanveDor.Services.Providers;

namespace LanveDor.Common
{
    /// <summary>
    /// The date as the server sees it (its clock offset is kept by the server-info provider).
    /// </summary>
    public static class TimeHelper
    {
        /// <summary>
        /// Falls back to the device's UTC clock while App.CurrentApp is null.
        /// </summary>
        public static DateTime CurrentServerDate =>
            App.CurrentApp?.Resolve<IServerInfoProvider>().UtcServerTime ?? DateTime.UtcNow;
    }
}
