/*
 * Prism pub-sub event whose payload holds a single string, StepDescriptionKey, for subscribers.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class StartupStepChangedEvent : PubSubEvent<StartupStepChangedEventArgs>
    {
    }

    public class StartupStepChangedEventArgs
    {
        public string StepDescriptionKey { get; set; }
    }
}
