/*
 * Prism pub-sub event with no payload, so subscribers are only notified that it happened.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class UsernameChangedEvent : PubSubEvent
    {
    }
}
