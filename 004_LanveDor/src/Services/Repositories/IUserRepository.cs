/*
 * User data access: the current user, fresh or cached; a call-me request; updating the user
 * against the current one; favourite jobs, read and set by job id; and a stored-copy check and
 * write.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using Microsoft.AppCenter.Crashes;
using Plugin.DeviceInfo;

namespace LanveDor.Services.Repositories
{
    public interface IUserRepository
    {
        IObservable<User> GetCurrentUser();
        IObservable<User> GetCachedUser();
        System.Threading.Tasks.Task<CallMeResponse> CallMe(CallMeRequest model);
        System.Threading.Tasks.Task UpdateUser(User model, User currentUser);
        IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs();
        System.Threading.Tasks.Task SetCurrentUserFavouriteJobs(string jobid);
        bool HasCachedData();
        void PersistCurrentUser(User user);
    }
}
