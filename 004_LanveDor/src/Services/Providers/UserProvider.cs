/*
 * Holds the signed-in user in CurrentUser and loads it through IUserRepository, either fresh with
 * Refresh or from the cache with RefreshWithCache. Fresh loads go through OnUserReturned, which
 * compares the new user with the previous one, tags crash logs and analytics with the user, and
 * publishes UserChangedEvent when a tracked field changed. Cached loads only replace CurrentUser,
 * without those side effects. The last username and language are kept separately in app settings.
 * Updates and favourite-job calls are passed on to the repository.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanveDor.Events;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;
using Prism.Events;

namespace LanveDor.Services.Providers
{
    public class UserProvider : IUserProvider
    {
        public UserProvider(IUserRepository userRepository,
                            IAppSettingsService appSettingsService,
                            ICrashLogService crashLogService,
                            IEventAggregator eventAggregator,
                            IConnectivityService connectivityService,
                            ISegmentAnalytics segmentAnalytics)
        {
            UserRepository = userRepository;
            AppSettingsService = appSettingsService;
            CrashLogService = crashLogService;
            EventAggregator = eventAggregator;
            ConnectivityService = connectivityService;
            _segmentAnalytics = segmentAnalytics;
        }
        IUserRepository UserRepository { get; }
        IAppSettingsService AppSettingsService { get; }
        ICrashLogService CrashLogService { get; }
        IEventAggregator EventAggregator { get; }
        IConnectivityService ConnectivityService { get; }
        ISegmentAnalytics _segmentAnalytics { get; }


        public User CurrentUser { get; set; }

        /// <summary>
        /// userInitiated is only copied into the published event. CurrentUser changes only when the
        /// returned observable is subscribed.
        /// </summary>
        public IObservable<User> Refresh(bool userInitiated = false)
        {
            return UserRepository.GetCurrentUser()
                                    .Select(u => OnUserReturned(u, userInitiated));
        }

        public bool HasCachedData() => UserRepository.HasCachedData();

        public User SetCurrentUser(User user)
        {
            // Assigns and returns the same user, so it can be used directly as the Select selector
            // in RefreshWithCache; a null user is stored as is.
            return CurrentUser = user;
        }

        public async Task UpdateUser(User user)
        {
            // The repository diffs user against CurrentUser, so CurrentUser must still hold the
            // previous state here. CurrentUser itself is not replaced by this call.
            await UserRepository.UpdateUser(user, CurrentUser );
        }

        public IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs()
        {
            return UserRepository.GetCurrentUserFavouriteJobs();
        }


        public async Task SetCurrentUserFavouriteJobs(string jobid)
        {
            await UserRepository.SetCurrentUserFavouriteJobs(jobid);
        }


        public IObservable<User> RefreshWithCache()
        {
            return UserRepository.GetCachedUser()
                                    .Select(SetCurrentUser);
        }

        User OnUserReturned(User user, bool userInitiated)
        {
            // A null user is logged together with the connectivity state and then thrown, which
            // fails the Refresh observable.
            if (user == null)
            {
                Log.Trace(this, $"User is null. Connected={ConnectivityService.IsConnected()}");
                throw new System.ArgumentNullException(nameof(user));
            }

            // With no previous user every flag is false, including wasAllowedInApp, so the first
            // load publishes an event only when the new user is allowed in the app.
            bool languageChanged = CurrentUser != null && CurrentUser?.PreferredLanguage != user.PreferredLanguage;
            bool nameChanged = CurrentUser != null && CurrentUser?.FullName != user.FullName;
            bool isEmployeeNumChanged = CurrentUser != null && CurrentUser?.EmployeeNumber != user.EmployeeNumber;
            bool wasAllowedInApp = CurrentUser != null && ApplicationStatus.IsUserAllowedInApp(CurrentUser?.ApplicationStatus);
            bool supportsReferChanged = CurrentUser != null && CurrentUser?.BranchSupportsReferAFriend != user.BranchSupportsReferAFriend;

            CurrentUser = user;

            bool nowAllowedInApp = ApplicationStatus.IsUserAllowedInApp(CurrentUser.ApplicationStatus);
            // Crash-log user info and analytics are updated on every fresh load, whether or not
            // anything changed.
            CrashLogService.SetUserInfo(user.OaeUserId.ToString());

            _segmentAnalytics.TrackCurrentUser(user);
            
            // E.g. a previous user with language en and a new one with fr publishes
            // LanguageChanged true. A change in name or employee number also publishes, but no
            // flag in the event marks which of those changed.
            if (languageChanged || 
                nameChanged||
                (wasAllowedInApp != nowAllowedInApp) || 
                isEmployeeNumChanged || 
                supportsReferChanged)
            {
                EventAggregator
                    .GetEvent<UserChangedEvent>()
                    .Publish(new UserChangedEventArgs {
                                 LanguageChanged = languageChanged,
                                 UserAllowedInApp = nowAllowedInApp, 
                                 UserInitiated = userInitiated, 
                                 SupportsReferAFriendChanged = supportsReferChanged
                             });
            }

            return user;
        }

        public void PersistLastUsername(string username)
        {
            // Kept in app settings apart from the cached user, so it can be read with no user
            // loaded; GetLastUsername returns an empty string when nothing was saved.
            this.AppSettingsService.Current.AddOrUpdateValue("LastUserName", username);
        }

        public string GetLastUsername()
        {
            return this.AppSettingsService.Current.GetValueOrDefault("LastUserName", string.Empty);
        }

        public void PersistLastUserLanguage(string language)
        {
            this.AppSettingsService.Current.AddOrUpdateValue("LastUserLanguage", language);
        }

        public string GetLastUserLanguage()
        {
            return this.AppSettingsService.Current.GetValueOrDefault("LastUserLanguage", string.Empty);
        }

        public void PersistCurrentUser()
        {
            // Writes whatever CurrentUser holds, and UserRepository blocks until the cache write
            // finishes.
            UserRepository.PersistCurrentUser(CurrentUser);
        }
    }
}
