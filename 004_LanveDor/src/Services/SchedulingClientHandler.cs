/*
 * A client handler for scheduling calls that adds no behaviour of its own. It passes the auth
 * token provider, user-agent helper, server info provider, proxy simulator and the scheduling
 * token provider on to ExternalClientHandler. Because it is a separate type,
 * SchedulingTokenDelegatingHandler can ask for it by type as its inner handler.
 */
using LanveDor.Proxy;
using LanveDor.Services.Helpers;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    public class SchedulingClientHandler : ExternalClientHandler
    {
        public SchedulingClientHandler(IAuthTokenProvider authTokenProvider,
                                       IUserAgentHelper userAgentHelper,
                                       IServerInfoProvider serverInfoProvider,
                                       IProxySimulator proxySimulator,
                                       ISchedulingTokenProvider externalTokenProvider) : base(authTokenProvider,
                                                                                              userAgentHelper,
                                                                                              serverInfoProvider,
                                                                                              proxySimulator,
                                                                                              externalTokenProvider)
        {
        }
    }
}
