/*
 * Extends the message center with Persist, which asynchronously stores a single InboxMessage.
 */
using LanveDor.Services.Models;
using System.Threading.Tasks;

namespace LanveDor.Services
{
    public interface ILocalMessageCenterService : IMessageCenterService
    {
        Task Persist(InboxMessage message);
    }
}
