/*
 * Prism pub-sub event whose subscribers receive a single boolean payload.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class FavoriteJobEvent : PubSubEvent<bool>
    {
    }
}
