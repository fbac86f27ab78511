/*
 * Inbox access across message sources: unread state and count, loading, reading, fetching by id or
 * survey id, local persistence and deletion.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using SolviTro;

namespace LanveDor.Services.Repositories
{
    public interface IMessageCenterRepository
    {
        bool HasUnreadMessages { get; }
        Task<bool> RequestLoadMessages();
        Task<IEnumerable<InboxMessage>> GetAllMessages();
        int UnreadCount { get; }
        /// <summary>
        /// ReadMessage and GetMessage return null when no source has the id.
        /// </summary>
        Task<InboxMessage> ReadMessage(string id);
        Task PersistLocally(InboxMessage message);
        Task<InboxMessage> GetMessage(string messageId);
        Task DeleteMessage(string id);
        Task<InboxMessage> GetMessageBySurveyId(string surveyId);
    }
}
