/*
 * Presents several message sources as one inbox. Queries fan out over the injected array in order,
 * and counts are combined. Lookups return the first source that knows the id, so array order sets
 * lookup priority.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public class MessageCenterRepository : IMessageCenterRepository
    {
        public MessageCenterRepository(IMessageCenterService[] messageCenterServices)
        {
            Services = messageCenterServices;
        }

        private IMessageCenterService[] Services { get; }

        /// <summary>
        /// True as soon as any source reports unread messages. An empty array gives false and a
        /// count of 0.
        /// </summary>
        public bool HasUnreadMessages => Services.Any(service => service.HasUnreadMessages());

        public int UnreadCount => Services.Sum(service => service.UnreadCount);

        public async Task<bool> RequestLoadMessages()
        {
            foreach (var service in Services)
            {
                // Sources load one after another, and an exception from one stops the rest. True
                // is returned whenever all of them complete.
                await service.RequestLoadMessages();
            }

            return true;
        }

        public async Task<IEnumerable<InboxMessage>> GetAllMessages()
        {
            var messages = new List<InboxMessage>();
            foreach (var service in Services)
            {
                // Each source reloads before its messages are gathered, so every call reaches all
                // sources.
                await service.RequestLoadMessages();
                messages.AddRange(service.GetAllMessages());
            }

            // Distinct removes duplicates by InboxMessage equality, then the newest SentDate comes
            // first.
            return messages.Distinct().OrderByDescending(message => message.SentDate);
        }

        public async Task PersistLocally(InboxMessage message)
        {
            foreach (var service in Services)
            {
                // Only sources implementing ILocalMessageCenterService receive the message; with
                // none, nothing is stored.
                if (service is ILocalMessageCenterService localService)
                {
                    await localService.Persist(message);
                }
            }
        }

        public async Task<InboxMessage> ReadMessage(string id)
        {
            foreach (var service in Services)
            {
                // Sources are asked in order until one returns a message; null means none had it.
                var message = await service.ReadMessage(id);

                if (message != null)
                {
                    return message;
                }
            }

            return null;
        }

        public async Task<InboxMessage> GetMessage(string messageId)
        {
            foreach (var service in Services)
            {
                var message = await service.GetMessage(messageId);

                if (message != null)
                {
                    return message;
                }
            }

            return null;
        }

        public async Task DeleteMessage(string id)
        {
            foreach (var service in Services)
            {
                // Deletion goes to every source, whether or not it holds the id.
                await service.DeleteMessage(id);
            }
        }

        public async Task<InboxMessage> GetMessageBySurveyId(string surveyId)
        {
            // Reloads everything, then returns the first message with an exactly matching
            // SurveyId, or null.
            var messages = await GetAllMessages();
            return messages.FirstOrDefault(message => message.SurveyId == surveyId);
        }
    }
}
