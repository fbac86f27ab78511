/*
 * A token source with a creation time, a lifetime in seconds and an access-token check.
 * FetchAndStoreToken obtains a new ExternalToken asynchronously.
 */
using System.Threading.Tasks;
using System;
using LanveDor.Services.Models;

namespace LanveDor.Services.Providers
{
    public interface IExternalTokenProvider: ITokenProvider
    {
        DateTime Created { get; set; }
        int ExpiresSeconds { get; set; }

        bool HasValidAccessToken { get; }

        Task<ExternalToken> FetchAndStoreToken();
    }
}
