/*
 * Creates Refit proxies of TApi lazily, each on first access, over three HTTP clients that share
 * one serializer setting. Speculative, UserInitiated and Background all return the same proxy, so
 * the priority chosen does not change which client is used.
 */
using System;
using System.Net.Http;
using LanveDor.Services.Providers;
using Refit;

namespace LanveDor.Services
{
    /// <summary>
    /// Refit clients of one API: the three priorities share the authenticated client,
    /// Special and Preliminary use the clients that send no bearer token.
    /// </summary>
    public class ApiService<TApi> : IApiService<TApi>
    {
        /// <summary>
        /// Static in a generic class, so there is one settings object per TApi, used by all three
        /// proxies.
        /// </summary>
        private static readonly RefitSettings settings = new RefitSettings(new NewtonsoftJsonContentSerializer());

        private readonly Lazy<TApi> main;
        private readonly Lazy<TApi> special;
        private readonly Lazy<TApi> preliminary;

        public ApiService(ApiClient apiClient, SpecialClient specialClient, PreliminaryClient preliminaryClient, IAuthTokenProvider authTokenProvider)
        {
            AuthTokenProvider = authTokenProvider;
            // Lazy defers proxy generation until a property is first read, and its default mode
            // makes concurrent first reads create only one proxy.
            main = new Lazy<TApi>(() => Create(apiClient.Client));
            special = new Lazy<TApi>(() => Create(specialClient.Client));
            preliminary = new Lazy<TApi>(() => Create(preliminaryClient.Client));
        }

        public TApi Speculative => main.Value;

        public TApi UserInitiated => main.Value;

        public TApi Background => main.Value;

        public TApi Special => special.Value;

        public TApi Preliminary => preliminary.Value;

        public IAuthTokenProvider AuthTokenProvider { get; }

        private static TApi Create(HttpClient client)
        {
            return RestService.For<TApi>(client, settings);
        }
    }
}
