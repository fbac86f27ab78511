/*
 * Prism pub-sub event that delivers an untyped object payload to its subscribers.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class LoginExpiredEvent : PubSubEvent<object>
    {
    }
}
