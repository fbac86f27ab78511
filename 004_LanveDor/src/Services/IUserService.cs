/*
 * Refit contract for the current user's profile, callback requests and favorite jobs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface IUserService
    {
        [Get("/mobile/api/currentUser")]
        IObservable<User> GetCurrentUser();

        [Post("/mobile/api/currentUser/callMe")]
        Task<CallMeResponse> CallMe([Body] CallMeRequest model);

        /// <summary>
        /// Sends the patch operations as the request body with the JSON Patch content type header,
        /// and returns the raw response.
        /// </summary>
        [Patch("/mobile/api/currentUser")]
        [Headers("Content-Type: application/json-patch+json")]
        Task<HttpResponseMessage> UpdateUser([Body] JsonPatch[] patch);

        [Get("/mobile/api/currentUser/getfavoritejobs")]
        IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs();

        /// <summary>
        /// The jobid parameter goes into the query string, so jobid "7" gives
        /// setfavoritejobs?jobid=7.
        /// </summary>
        [Post("/mobile/api/currentUser/setfavoritejobs?jobid={jobid}")]
        Task<HttpResponseMessage> SetCurrentUserFavouriteJobs(string jobid);
    }
}
