using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ElnoNix.MessageCenter;
using LanveDor.Services;
using LanveDor.Services.Models;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// The Airship message center's inbox. Its binding offers the refresh from the server only; the messages
    /// themselves reach the app as message center intents (see MainActivityBase), so none are listed here.
    /// </summary>
    public class AirshipMessageCenterService : IMessageCenterService
    {
        private static readonly TimeSpan FetchTimeout = TimeSpan.FromSeconds(10);

        public int UnreadCount => 0;

        public IEnumerable<InboxMessage> GetAllMessages()
        {
            return Enumerable.Empty<InboxMessage>();
        }

        /// <summary>Refreshes the inbox; false when Airship has not taken off or the refresh failed or took too long.</summary>
        public async Task<bool> RequestLoadMessages()
        {
            var inbox = MessageCenterClass.Shared()?.Inbox;
            if (inbox == null)
            {
                return false;
            }

            var fetched = new TaskCompletionSource<bool>();
            // TrySetResult keeps a late or repeated callback from throwing.
            inbox.FetchMessages(success => fetched.TrySetResult(success));
            // This waits at most 10 seconds. The fetch is not cancelled, and a late result is
            // ignored.
            var finished = await Task.WhenAny(fetched.Task, Task.Delay(FetchTimeout));
            // Reading Result does not block here, because the task has completed.
            return finished == fetched.Task && fetched.Task.Result;
        }

        public Task<InboxMessage> ReadMessage(string id)
        {
            return Task.FromResult<InboxMessage>(null);
        }

        public Task DeleteMessage(string id)
        {
            return Task.CompletedTask;
        }

        public bool HasUnreadMessages()
        {
            return false;
        }

        public Task<InboxMessage> GetMessage(string messageId)
        {
            return Task.FromResult<InboxMessage>(null);
        }
    }
}
