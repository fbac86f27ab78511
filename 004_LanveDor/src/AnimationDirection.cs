/*
 * Two directions, Up and Down, for choosing which way an animation moves.
 */
namespace LanveDor
{
    public enum AnimationDirection
    {
        Up,
        Down
    }
}
