/*
 * Tracks inbox messages and their unread count, loads messages on request, reads, fetches or
 * deletes a message by id, and reports whether any unread messages remain.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LanveDor.Services.Models;

namespace LanveDor.Services
{
    public interface IMessageCenterService
    {
        int UnreadCount { get; }

        IEnumerable<InboxMessage> GetAllMessages();

        Task<bool> RequestLoadMessages();

        Task<InboxMessage> ReadMessage(string id);

        Task DeleteMessage(string id);

        bool HasUnreadMessages();

        Task<InboxMessage> GetMessage(string messageId);
    }
}
