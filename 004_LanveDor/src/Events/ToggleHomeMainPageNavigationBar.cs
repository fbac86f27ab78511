/*
 * Prism pub-sub event that delivers a single boolean payload to subscribers.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class ToggleHomeMainPageNavigationBarEvent : PubSubEvent<bool>
    {
    }
}
