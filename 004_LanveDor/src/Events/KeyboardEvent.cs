/*
 * Prism pub-sub event that carries a height, which defaults to zero, and a KeyboardEventState.
 */
using Prism.Events;

namespace LanveDor.Events
{
    public class KeyboardEvent : PubSubEvent<KeyboardEventArgs>
    {
    }

    public class KeyboardEventArgs
    {
        public double Height { get; set; } = 0;
        public KeyboardEventState State { get; set; }
    }
}
