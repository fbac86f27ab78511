/*
 * Prism pub-sub event that delivers a single string payload to subscribers.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class AppliedToJobEvent : PubSubEvent<string>
    {
    }
}
