using System;
using Xamarin.Essentials;

namespace SolviTro
{
    /// <summary>
    /// The network state the SDK asks before it downloads or uploads (ConnectivityProxy on the device).
    /// </summary>
    public interface IConnectivity
    {
        NetworkAccess NetworkAccess { get; set; }
    }
}
