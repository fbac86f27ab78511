/*
 * Manages the app's Akavache blob cache: full wipes, a wipe that re-persists the current user and
 * configuration, an emptiness check, and an iOS-only reset of recorded app events. Every cache
 * call blocks until its observable completes.
 */
using System.Linq;
using System.Reactive.Linq;
using Akavache;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;

namespace LanveDor.Services
{
    public class CacheService : ICacheService
    {
        private readonly IBlobCache Cache;

        private IEventsRepository EventsRepository { get; }

        private IUserProvider UserProvider { get; }

        private IConfigProvider ConfigProvider { get; }

        public CacheService(IEventsRepository eventsRepository, IUserProvider userProvider, IConfigProvider configProvider, IBlobCache cache)
        {
            EventsRepository = eventsRepository;
            UserProvider = userProvider;
            ConfigProvider = configProvider;
            Cache = cache;
        }

        public void Clear()
        {
            // Flush, then InvalidateAll, then Vacuum run in sequence, and each is waited on before
            // the next starts.
            Cache.Flush().Wait();
            Cache.InvalidateAll().Wait();
            Cache.Vacuum().Wait();
        }

        public void ClearAndKeepStartupData()
        {
            // Clear must run first, because persisting before it would wipe the user and
            // configuration again.
            Clear();
            UserProvider.PersistCurrentUser();
            ConfigProvider.PersistCurrentConfiguration();
        }

        public void ResetAppEvents()
        {
            // On other platforms this method does nothing.
            if (VisualDesign.IsiOS)
            {
                EventsRepository.UnregisterHappened(AppEvents.AcceptedOffer, true);
                EventsRepository.UnregisterHappened(AppEvents.Applied, true);
                EventsRepository.UnregisterHappened(AppEvents.AssignmentsOpened, true);
                EventsRepository.UnregisterHappened(AppEvents.AvailabilityOpened, true);
                EventsRepository.UnregisterHappened(AppEvents.InboxOpened, true);
                EventsRepository.UnregisterHappened(AppEvents.PayStubOpened, true);
                EventsRepository.UnregisterHappened(AppEvents.UserLoggedIn, true);
            }
        }

        public bool IsEmpty()
        {
            // Blocks while all keys are listed, and returns true only when there are none.
            return !Cache.GetAllKeys().Wait().Any();
        }
    }
}
