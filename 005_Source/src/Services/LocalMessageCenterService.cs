/*
 * Keeps an in-memory inbox. Persist adds a message or replaces it by id, ReadMessage and
 * DeleteMessage set flags on it, and every query skips deleted messages. Deleting only sets a
 * flag, so a deleted message stays in the list but no lookup or count sees it. The list is only
 * touched under a lock on itself, and lookups return the stored objects, so flag changes show
 * through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Services;
using LanveDor.Services.Models;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// The inbox of the messages the app itself sends (the local notifications of demo mode).
    /// </summary>
    public class LocalMessageCenterService : ILocalMessageCenterService
    {
        private readonly List<InboxMessage> messages = new List<InboxMessage>();

        public int UnreadCount
        {
            get
            {
                lock (messages)
                {
                    return messages.Count(message => message.IsUnread && !message.IsDeleted);
                }
            }
        }

        public IEnumerable<InboxMessage> GetAllMessages()
        {
            lock (messages)
            {
                // ToList copies the result inside the lock, so callers can enumerate it while
                // Persist changes the list.
                return messages.Where(message => !message.IsDeleted).ToList();
            }
        }

        public Task<bool> RequestLoadMessages()
        {
            // There is nothing to fetch, because the messages exist only in this list, so loading
            // reports success.
            return Task.FromResult(true);
        }

        public Task<InboxMessage> ReadMessage(string id)
        {
            var message = Find(id);
            if (message != null)
            {
                message.IsUnread = false;
            }

            return Task.FromResult(message);
        }

        public Task DeleteMessage(string id)
        {
            var message = Find(id);
            if (message != null)
            {
                message.IsDeleted = true;
            }

            return Task.CompletedTask;
        }

        public bool HasUnreadMessages()
        {
            return UnreadCount > 0;
        }

        public Task<InboxMessage> GetMessage(string messageId)
        {
            return Task.FromResult(Find(messageId));
        }

        public Task Persist(InboxMessage message)
        {
            if (string.IsNullOrEmpty(message.Id))
            {
                message.Id = Guid.NewGuid().ToString();
            }

            lock (messages)
            {
                // Any message with the same id is removed first, which keeps ids unique; a message
                // persisted again moves to the end of the list.
                messages.RemoveAll(existing => existing.Id == message.Id);
                messages.Add(message);
            }

            return Task.CompletedTask;
        }

        private InboxMessage Find(string id)
        {
            lock (messages)
            {
                return messages.FirstOrDefault(message => message.Id == id && !message.IsDeleted);
            }
        }
    }
}
