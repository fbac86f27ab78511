/*
 * Adds no members to IExternalTokenProvider; it gives the scheduling token a type of its own.
 */
namespace LanveDor.Services.Providers
{
    public interface ISchedulingTokenProvider : IExternalTokenProvider
    {
    }
}
