/*
 * Serves demo-mode user data from IDemoModeStorage instead of the API. Fresh reads and updates are
 * delayed by storage.Latency, while cached reads return with no added delay. Updates overwrite the
 * stored user and then notify the fake activity repository. Call-me and favourite-saving requests
 * only return fixed, completed results.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanveDor.DemoMode;
using LanveDor.Services;
using LanveDor.Services.Fake;
using LanveDor.Services.Models;

namespace LanveDor.Services.Repositories
{
    public class UserRepositoryFake : IUserRepository
    {
        private readonly IActivityRepositoryFake activityRepository;
        private readonly IDemoModeStorage storage;

        public UserRepositoryFake(IDemoModeStorage storage, IActivityRepositoryFake activityRepository)
        {
            this.storage = storage;
            this.activityRepository = activityRepository;
        }

        public Task<CallMeResponse> CallMe(CallMeRequest model)
        {
            return Task.FromResult(new CallMeResponse() { Estimate = 0 });
        }

        public IObservable<User> GetCachedUser()
        {
            return storage.GetCurrentUser();
        }

        public IObservable<User> GetCurrentUser()
        {
            return storage.GetCurrentUser().Delay(storage.Latency);
        }

        public IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs()
        {
            return storage.GetCurrentUserFavouriteJobs().Delay(storage.Latency);
        }


        public Task SetCurrentUserFavouriteJobs(string jobid)
        {
            return Task.CompletedTask;
        }


        public bool HasCachedData()
        {
            // Reports cached data unconditionally, without checking storage.
            return true;
        }

        public void PersistCurrentUser(User user)
        {
            storage.SetCurrentUser(user).Wait();
        }

        public async Task UpdateUser(User model, User currentUser)
        {
            // The await completes only after the delayed result, so UpdatedProfile runs after both
            // the latency and the stored change.
            await storage.SetCurrentUser(model)
                         .Delay(storage.Latency);

            activityRepository.UpdatedProfile();
        }
    }
}
