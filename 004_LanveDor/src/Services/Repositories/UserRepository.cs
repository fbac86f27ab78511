/*
 * Fetches, caches and updates the current user through the user API service and an Akavache
 * IBlobCache, under one storage key. GetCurrentUser goes through the base class's Memorize helper
 * with that key, and GetCachedUser reads the key directly. UpdateUser sends only a JSON Patch of
 * the differences between the known user and the edited one, and writes the edited user to the
 * cache only after the server accepts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanveDor.Services.Repositories
{
    public class UserRepository : BaseCachedRepository, IUserRepository
    {
        public const string USER_STORAGE_KEY = "current_user_cache";


        private IApiService<IUserService> userService;

        public UserRepository(IApiService<IUserService> userService,
                              IConnectivityService connectivityService,
                              IBlobCache cache) : base(connectivityService, cache)
        {
            this.userService = userService;
        }

        public Task<CallMeResponse> CallMe(CallMeRequest model)
        {
            return userService.UserInitiated.CallMe(model);
        }

        public IObservable<User> GetCurrentUser()

        {
            return Memorize(() =>
            {
                return userService.UserInitiated.GetCurrentUser();
            }, USER_STORAGE_KEY);
        }

        public IObservable<User> GetCachedUser()
        {
            return GetObjectOrDefault<User>(USER_STORAGE_KEY);
        }

        public async Task UpdateUser(User model, User currentUser)
        {

            // The current user is deep-cloned before conversion; the patch describes how current
            // must change to become updated.
            var current = JToken.FromObject(currentUser.DeepCloneJson());
            var updated = JToken.FromObject(model);

            var patches = JsonPatch.CreatePatch(current, updated)
                                   .ToList()
                                   .ToArray();
            
            // When nothing differs, no request is sent and the cache is left unchanged.
            if (patches.Length > 0)
            {
                var result = await userService.UserInitiated.UpdateUser(patches);
                // A 400 response body is read as an ErrorResponse array and rethrown as
                // APIValidationException. Any other non-success status throws from
                // EnsureSuccessStatusCode, before the cache write.
                if (result.StatusCode == HttpStatusCode.BadRequest)
                {
                    string content = await result.Content.ReadAsStringAsync();
                    throw new APIValidationException(JsonConvert.DeserializeObject<ErrorResponse[]>(content));
                }

                result.EnsureSuccessStatusCode();

                // only save updated user to cache if there is no exception inside UpdateUser()
                await cache.InsertObject(USER_STORAGE_KEY, model);
            }
        }





        public IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs()
        {
            return userService.UserInitiated.GetCurrentUserFavouriteJobs();
        }

        public Task SetCurrentUserFavouriteJobs(string jobid)
        {
            return userService.UserInitiated.SetCurrentUserFavouriteJobs(jobid);
        }


        public bool HasCachedData()
        {
            try
            {
                // Blocks on the cache read; a missing key raises KeyNotFoundException, which is
                // treated as having no data.
                return cache.GetObject<User>(USER_STORAGE_KEY).Wait() != null;
            }
            catch (KeyNotFoundException)
            {
                return false;
            }
        }

        public void PersistCurrentUser(User user)
        {
            // Waits synchronously for the insert, so the user is stored before the method returns.
            cache.InsertObject(USER_STORAGE_KEY, user)
                 .Wait();
        }
    }
}
