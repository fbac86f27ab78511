/*
 * Serves availability for demo mode from local storage instead of a remote service, delaying each
 * result by the storage's latency setting to imitate a network round trip. Reads pass the stored
 * value through, while updates first notify the fake activity repository, then write to storage
 * and report true.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Reactive.Linq;
using LanveDor.Services.Fake;
using LanveDor.Services.Models;
using LanveDor.DemoMode;
using LanveDor.Extensions;
using AirshipBindings;

namespace LanveDor.Services.Repositories
{
    public class AvailabilityRepositoryFake : IAvailabilityRepository
    {
        private readonly IActivityRepositoryFake activityRepository;
        private readonly IDemoModeStorage storage;

        public AvailabilityRepositoryFake(IDemoModeStorage storage, IActivityRepositoryFake activityRepository)
        {
            this.storage = storage;
            this.activityRepository = activityRepository;
        }

        #region Queries
        /// <summary>
        /// Retrieves the current employee's availability status
        /// </summary>
        public IObservable<Availability> GetAvailability()
        {
            return storage.GetAvailability().Delay(storage.Latency);
        }
        #endregion

        #region Commands
        /// <summary>
        /// Update the current employee's availability status
        /// </summary>
        /// <param name="availability">The availability status to set</param>
        public IObservable<bool> UpdateAvailability(Availability availability)
        {
            // Runs at call time, before any subscription, so the activity repository is notified
            // even if the returned observable is never subscribed.
            activityRepository.UpdatedAvailability();

            // The context is captured when this method runs, so the delayed result comes back on
            // the caller's context, and the storage signal becomes true.
            return storage.SetAvailability(availability)
                          .Delay(storage.Latency)
                          .ObserveOn(SynchronizationContext.Current)
                          .Select(unit => true);
        }
        #endregion
    }
}
