/*
 * Prism pub-sub event whose subscribers receive a single string payload.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class ChangeHomeMainPageTitleAlignmentEvent : PubSubEvent<string>
    {
    }
}
