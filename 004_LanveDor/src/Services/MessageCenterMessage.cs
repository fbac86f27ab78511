/*
 * Two kinds of message center service: ElnoNix and Local.
 */
using AirshipBindings.Models.Inbox;
using AirshipBindings.Services;

namespace LanveDor.Services
{
    public enum MessageCenterServiceType
    {
        ElnoNix,
        Local
    }
}
