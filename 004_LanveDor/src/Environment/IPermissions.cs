/*
 * Reads the notification permission asynchronously as one of three states, where Undetermined is
 * neither allowed nor denied, and opens the device's notification settings.
 */
using System.Threading.Tasks;

namespace LanveDor.Environment
{
    public interface IPermissions
    {
        Task<PermissionStatus> GetNotificationPermissionStatus();
        void GoToDeviceNotificationSettings();
    }

    public enum PermissionStatus
    {
        Allowed,
        Denied,
        Undetermined
    }
}
