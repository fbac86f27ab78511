/*
 * Stores a server time offset and exposes the server's UTC time.
 */
using System;

namespace LanveDor.Services.Providers
{
    public interface IServerInfoProvider
    {
        void UpdateServerOffset(DateTimeOffset? dateTimeOffset);
        DateTime UtcServerTime { get; }
    }
}
