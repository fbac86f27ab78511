/*
 * Adds no members to IExternalTokenProvider; it gives the referral token a type of its own.
 */
namespace LanveDor.Services.Providers
{
    public interface IReferralTokenProvider : IExternalTokenProvider
    {
    }
}
