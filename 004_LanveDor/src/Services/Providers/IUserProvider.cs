/*
 * Owns the signed-in User and related per-device state: refreshing and storing the user, favourite
 * jobs, and the last username and language. Repositories read CurrentUser.OaeUserId to build cache
 * keys and request ids. Several of them dereference it without a null check, so CurrentUser must
 * be set before they are called.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Akavache;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;
using System.Threading.Tasks;

namespace LanveDor.Services.Providers
{
    public interface IUserProvider
    {
        User CurrentUser { get; }
        IObservable<User> Refresh(bool userInitiated = false);

        bool HasCachedData();
        User SetCurrentUser(User user);
        Task UpdateUser(User user);
        IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs();
        Task SetCurrentUserFavouriteJobs(string jobid);
        void PersistLastUsername (string username);
        void PersistLastUserLanguage(string language);
        string GetLastUsername();
        string GetLastUserLanguage();

        IObservable<User> RefreshWithCache();
        void PersistCurrentUser();
    }
}
