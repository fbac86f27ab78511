/*
 * Contract for registering and deregistering push notifications and for checking whether the named
 * user is null.
 */
namespace LanveDor.Services
{
    public interface IPushNotificationService
    {
        void RegisterForNotifications();
        void DeregisterFromNotifications();
        bool IsNamedUserNull();
    }
}
