/*
 * Schedules a local notification for an InboxMessage.
 */
using LanveDor.Services.Models;

namespace LanveDor.Services
{
    public interface ILocalNotificationService
    {
        void Schedule(InboxMessage message);
    }
}
