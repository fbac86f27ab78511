/*
 * Extends the token contract with a refresh token, a creation time and a lifetime in seconds. It
 * also adds read-only checks for access, refresh and combined token validity.
 */
using System;
using Akavache;
using System.Reactive.Linq;
using LanveDor.Extensions;

namespace LanveDor.Services.Providers
{
    public interface IAuthTokenProvider : ITokenProvider
    {
        string RefreshToken { get; set; }
        DateTime Created { get; set; }
        int ExpiresSeconds { get; set; }

        bool HasValidAccessToken { get; }
        bool HasValidRefreshToken { get; }
        bool HasValidTokens { get; }
    }
}
