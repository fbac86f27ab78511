/*
 * Referral-specific handler that adds nothing to ExternalClientHandler, passing its five
 * dependencies straight to the base, with the referral token provider as the external token
 * source.
 */
using System.Net.Http;
using LanveDor.Proxy;
using LanveDor.Services.Helpers;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    public class ReferralClientHandler : ExternalClientHandler
    {   
        public ReferralClientHandler(IAuthTokenProvider authTokenProvider, IUserAgentHelper userAgentHelper, IServerInfoProvider serverInfoProvider, IProxySimulator proxySimulator, IReferralTokenProvider externalTokenProvider):base(authTokenProvider, userAgentHelper, serverInfoProvider, proxySimulator, externalTokenProvider)
        {
        }
    }
}
