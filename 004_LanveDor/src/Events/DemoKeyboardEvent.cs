/*
 * Two keyboard states: DidShow, which is zero, and DidHide.
 */
namespace LanveDor.Events
{
    public enum KeyboardEventState
    {
        DidShow,
        DidHide
    }
}
