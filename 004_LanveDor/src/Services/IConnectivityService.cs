/*
 * Reports whether the device currently has a network connection.
 */
using Plugin.Connectivity;

namespace LanveDor.Services
{
    public interface IConnectivityService
    {
        bool IsConnected();
    }
}
