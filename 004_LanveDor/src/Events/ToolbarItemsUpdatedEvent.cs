/*
 * Prism pub-sub event whose subscribers receive an untyped object payload.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class ToolbarItemsUpdatedEvent : PubSubEvent<object>
    {
    }
}
