/*
 * Prism pub-sub event whose subscribers receive one string payload.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class SelectMenuItemEvent : PubSubEvent<string>
    {
    }
}
