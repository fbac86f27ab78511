/*
 * Prism pub-sub event that tells subscribers whether the app is in demo mode.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class ApplicationStateChangedEvent : PubSubEvent<ApplicationStateChangedEventArgs>
    {
    }

    public class ApplicationStateChangedEventArgs
    {
        public bool IsInDemoMode { get; set; }
    }
}
