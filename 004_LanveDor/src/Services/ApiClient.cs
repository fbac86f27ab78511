using System;
using System.Net.Http;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    /// <summary>
    /// The HttpClient of the mobile API: bearer token, refresh on expiry and on 401.
    /// </summary>
    public class ApiClient
    {
        /// <summary>
        /// Typed as BaseTokenDelegatingHandler so this client always sends through the token
        /// handler. The base URL is read once, here.
        /// </summary>
        public ApiClient(BaseTokenDelegatingHandler handler, IBaseUrlProvider baseUrlProvider)
            : this(handler, baseUrlProvider.BaseUrl)
        {
        }

        /// <summary>
        /// Protected so subclasses can pass a different handler and URL. new Uri throws if baseUrl
        /// is null or not absolute.
        /// </summary>
        protected ApiClient(HttpMessageHandler handler, string baseUrl)
        {
            // Relative request paths resolve against BaseAddress.
            Client = new HttpClient(handler) { BaseAddress = new Uri(baseUrl) };
        }

        public HttpClient Client { get; }
    }

    /// <summary>
    /// The scheduling API, with the scheduling token.
    /// </summary>
    public class SchedulingApiClient : ApiClient
    {
        /// <summary>
        /// The URL provider is created here, not injected, so the base URL is fixed by that
        /// provider.
        /// </summary>
        public SchedulingApiClient(SchedulingTokenDelegatingHandler handler)
            : base(handler, new SchedulingUrlProvider().BaseUrl)
        {
        }
    }

    /// <summary>
    /// The referral API, with the referral token.
    /// </summary>
    public class ReferralApiClient : ApiClient
    {
        public ReferralApiClient(ReferralTokenDelegatingHandler handler)
            : base(handler, new ReferralUrlProvider().BaseUrl)
        {
        }
    }

    /// <summary>
    /// The store's app page, read without a token.
    /// </summary>
    public class GetStoreAppVersionApiClient : ApiClient
    {
        public GetStoreAppVersionApiClient(HttpClientHandler handler)
            : base(handler, new GetStoreAppVersionProvider().BaseUrl)
        {
        }
    }

    /// <summary>
    /// The mobile API without a bearer token (sign-in and token refresh).
    /// </summary>
    public class SpecialClient
    {
        /// <summary>
        /// Not derived from ApiClient, so it never stands in where ApiClient is required. A plain
        /// HttpClientHandler sends no bearer token.
        /// </summary>
        public SpecialClient(HttpClientHandler handler, IBaseUrlProvider baseUrlProvider)
        {
            Client = new HttpClient(handler) { BaseAddress = new Uri(baseUrlProvider.BaseUrl) };
        }

        public HttpClient Client { get; }
    }

    /// <summary>
    /// The mobile API before sign-in (UI configuration), without a bearer token.
    /// </summary>
    public class PreliminaryClient
    {
        public PreliminaryClient(HttpClientHandler handler, IBaseUrlProvider baseUrlProvider)
        {
            Client = new HttpClient(handler) { BaseAddress = new Uri(baseUrlProvider.BaseUrl) };
        }

        public HttpClient Client { get; }
    }
}
