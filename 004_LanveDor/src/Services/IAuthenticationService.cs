/*
 * Logs in, either observably with credentials or as a Task with a refresh token. It also updates
 * the auth provider from a LoginResult and fetches scheduling and referral external tokens.
 */
using System;
using System.Threading.Tasks;
using DryIoc;
using LanveDor.Common;
using LanveDor.Features;
using LanveDor.Services.Models;
using Prism.Navigation;
using Polly;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    public interface IAuthenticationService
    {
        IObservable<LoginResult> Login(Models.Login login);
        void UpdateAuthProvider(LoginResult loginResult);
        Task<ExternalToken> GetSchedulingToken();
        Task<ExternalToken> GetReferralToken();
        Task<LoginResult> LoginWithRefreshToken(string refreshToken);
    }
}
