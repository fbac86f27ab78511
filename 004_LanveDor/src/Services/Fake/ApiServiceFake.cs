/*
 * Hands out one supplied API instance from all five access properties, so demo code gets identical
 * behaviour whichever one it asks for; the token provider is only stored.
 */
using LanveDor.Services.Providers;

namespace LanveDor.Services.Fake
{
    public class ApiServiceFake<TApi> : IApiService<TApi>
    {
        TApi api;

        public ApiServiceFake(IAuthTokenProvider authTokenProvider, TApi api)
        {
            this.api = api;

            AuthTokenProvider = authTokenProvider;
        }

        public TApi Speculative => api;

        public TApi UserInitiated => api;

        public TApi Background => api;

        public TApi Special => api;

        public TApi Preliminary => api;

        public IAuthTokenProvider AuthTokenProvider { get; }
    }
}
