/*
 * Sends the app to the background and reports whether animation is enabled.
 */
namespace LanveDor.Environment
{
    public interface IApplicationManager
    {
        void MoveToBack();

        bool IsAnimationEnabled { get; }
    }
}
