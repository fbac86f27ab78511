/*
 * Adapts Xamarin.Essentials connectivity to the SDK's IConnectivity interface, exposing a
 * read-only network state through a shared default instance.
 */
using System;
using Xamarin.Essentials;

namespace SolviTro
{
    public class ConnectivityProxy : IConnectivity
    {
        public ConnectivityProxy()
        {
        }

        NetworkAccess IConnectivity.NetworkAccess
        {
            get
            {
                if (Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet) {
                    return NetworkAccess.Internet;
                } else if (Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Local) {
                    return NetworkAccess.Internet;
                } else {
                    return NetworkAccess.None;
                }
            }
            set
            {
                // Network access is read-only; assigning through the interface throws
                // NotSupportedException.
                throw new NotSupportedException();
            }
        }

        private static readonly ConnectivityProxy instance = new ConnectivityProxy();
        /// <summary>
        /// Settable, so the shared default can be swapped for another ConnectivityProxy, which
        /// CMPSDK's private constructor then picks up.
        /// </summary>
        public static ConnectivityProxy sharedInstance { get; set; } = instance;

    }
}
