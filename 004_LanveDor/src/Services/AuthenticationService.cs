/*
 * Sends credentials and refresh tokens to the login API and returns its results unchanged, and
 * exchanges the session for scheduling and referral tokens through the authenticated proxy.
 * UpdateAuthProvider must be called with a result to store its tokens and expiry in the shared
 * token provider and mark the app as signed in.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Services.Models;

namespace LanveDor.Services
{
    /// <summary>
    /// Signs in against the mobile API (password and refresh-token grants) and keeps the tokens.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private readonly IApiService<ILoginService> loginService;

        public AuthenticationService(IApiService<ILoginService> loginService)
        {
            this.loginService = loginService;
        }

        // Login and refresh go through the client that sends no bearer token.
        public IObservable<LoginResult> Login(Models.Login login)
        {
            return loginService.Special.Login(login);
        }

        public Task<LoginResult> LoginWithRefreshToken(string refreshToken)
        {
            return loginService.Special.LoginWithRefreshToken(new Models.Login(refreshToken));
        }

        public void UpdateAuthProvider(LoginResult loginResult)
        {
            var authTokenProvider = loginService.AuthTokenProvider;

            authTokenProvider.Token = loginResult.AccessToken;
            // An empty refresh token in the result keeps the stored one, so a refresh response
            // without one does not erase it.
            if (!string.IsNullOrEmpty(loginResult.RefreshToken))
            {
                authTokenProvider.RefreshToken = loginResult.RefreshToken;
            }
            // Expiry is stored as seconds plus the UTC creation time; for example, 3600 seconds
            // issued now expires one hour later.
            authTokenProvider.ExpiresSeconds = Convert.ToInt32(loginResult.ExpiresIn);
            authTokenProvider.Created = DateTime.UtcNow;

            App.IsLoggedIn = true;
        }

        public Task<ExternalToken> GetSchedulingToken()
        {
            return loginService.UserInitiated.GetSchedulingToken();
        }

        public Task<ExternalToken> GetReferralToken()
        {
            return loginService.UserInitiated.GetReferralToken();
        }
    }
}
