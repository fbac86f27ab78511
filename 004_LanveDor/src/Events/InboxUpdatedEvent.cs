/*
 * Prism pub-sub event that delivers an untyped object payload to subscribers.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class InboxUpdatedEvent : PubSubEvent<object>
    {
    }
}
