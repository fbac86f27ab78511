/*
 * Reports whether the app runs on a simulator and whether animations are enabled.
 */
namespace LanveDor.Environment
{
    public interface IPlatform
    {
        bool IsSimulator { get; }
        bool IsAnimationsEnabled { get; }
    }
}
