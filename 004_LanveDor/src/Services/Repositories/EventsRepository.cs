using System;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;

namespace LanveDor.Services.Repositories
{
    /// <summary>
    /// Each event is a cache entry. Removing a data entry needs the type it was stored with, which
    /// is why both unregister forms exist.
    /// </summary>
    public class EventsRepository : BasePersistentRepository, IEventsRepository
    {
        private IUserProvider UserProvider { get; }

        public EventsRepository(IUserProvider userProvider) => UserProvider = userProvider;

        /// <summary>
        /// Returns true if a particular event has happened before.
        /// Create Enum case for added new events - <see cref="AppEvents"/>
        /// </summary>
        public async Task<bool> HasHappened(AppEvents appEvent, bool userSpecific = true) => await Cache.GetOrFetchObject(CreateKey(appEvent, userSpecific), async () => false).ToTask();

        /// <summary>
        /// A missing key stores and returns default(T); GetOrFetchObject writes the fetched value
        /// back, as it does with false for HasHappened.
        /// </summary>
        public async Task<T> GetEventData<T>(AppEvents appEvent, bool userSpecific = true) => await Cache.GetOrFetchObject(CreateKey(appEvent, userSpecific), async () => default(T)).ToTask();

        /// <summary>
        /// Returns true if a particular event has not happened before.
        /// Create Enum case for added new events - <see cref="AppEvents"/>
        /// </summary>
        public async Task<bool> HasNotHappened(AppEvents appEvent, bool userSpecific = true) => !await HasHappened(appEvent, userSpecific);

        /// <summary>
        /// Stores an event for a user so it will no longer appear
        /// Create Enum case for added new events - <see cref="AppEvents"/>
        /// </summary>
        public void RegisterHappened(AppEvents appEvent, bool userSpecific = true) => Cache.InsertObject(CreateKey(appEvent, userSpecific), true);

        /// <summary>
        /// Removes the stored event from storage
        /// Create Enum case for added new events - <see cref="AppEvents"/>
        /// </summary>
        public void UnregisterHappened(AppEvents appEvent, bool userSpecific = true) => Cache.InvalidateObject<bool>(CreateKey(appEvent, userSpecific));

        /// <summary>
        /// Stores an event and data for a user so it will no longer appear
        /// Create Enum case for added new events - <see cref="AppEvents"/>
        /// </summary>
        public async Task RegisterHappenedWithData<T>(AppEvents appEvent, T data, bool userSpecific = true) => await Cache.InsertObject(CreateKey(appEvent, userSpecific), data).ToTask();

        /// <summary>
        /// Removes the stored event from storage
        /// Create Enum case for added new events - <see cref="AppEvents"/>
        /// </summary>
        public async Task UnregisterHappenedOfType<T>(AppEvents appEvent, bool userSpecific = true) => await Cache.InvalidateObject<T>(CreateKey(appEvent, userSpecific)).ToTask();

        /// <summary>
        /// The key is the user id followed by the member name, for example "42UserLoggedIn". With
        /// no signed-in user, user-specific events fall back to the shared key "UserLoggedIn".
        /// </summary>
        private string CreateKey(AppEvents appEvent, bool userSpecific)
        {
            if (UserProvider.CurrentUser != null)
            {
                var prefix = userSpecific ? UserProvider.CurrentUser.OaeUserId.ToString() : string.Empty;
                return $"{prefix}{appEvent}";
            }

            return $"{appEvent}";
        }
    }
}
