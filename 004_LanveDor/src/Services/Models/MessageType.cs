/*
 * Two message kinds: ElnoNix is 0 and Unknown is 1.
 */
namespace LanveDor.Services.Models
{
    public enum MessageType
    {
        ElnoNix,
        Unknown
    }
}
