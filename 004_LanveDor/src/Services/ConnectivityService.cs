/*
 * Reports the device's current network connection state through Plugin.Connectivity.
 */
using LanveDor.Proxy;

using Plugin.Connectivity;

namespace LanveDor.Services
{
    public class ConnectivityService : IConnectivityService
    {
        public bool IsConnected() => CrossConnectivity.Current.IsConnected;
    }
}
