/*
 * Prism pub-sub event whose payload bundles four independent boolean flags, so a single publish
 * can report several changes at once.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class UserChangedEvent : PubSubEvent<UserChangedEventArgs>
    {
    }

    public class UserChangedEventArgs
    {
        public bool LanguageChanged { get; set; }
        public bool UserAllowedInApp { get; set; }
        public bool UserInitiated { get; set; }
        public bool SupportsReferAFriendChanged { get; set; }
    }
}
