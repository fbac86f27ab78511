/*
 * Refit client in which both login methods POST a URL-encoded Models.Login to /login. Login
 * returns an observable and LoginWithRefreshToken returns a Task. Two separate GET endpoints
 * return the scheduling and referral ExternalToken.
 */
using System;
using System.Threading.Tasks;
using Refit;
using LanveDor.Services.Models;

namespace LanveDor.Services
{
    public interface ILoginService
    {
        [Post("/login")]
        IObservable<LoginResult> Login([Body(BodySerializationMethod.UrlEncoded)] Models.Login logInInfo);

        [Post("/login")]
        Task<LoginResult> LoginWithRefreshToken([Body(BodySerializationMethod.UrlEncoded)] Models.Login logInInfo);

        [Get("/mobile/api/externaltoken")]
        Task<ExternalToken> GetSchedulingToken();

        [Get("/mobile/api/referraltoken")]
        Task<ExternalToken> GetReferralToken();
    }
}
