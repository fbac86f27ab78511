/*
 * Reads and updates the employee's availability through the user-initiated availability service,
 * and returns its observables to the caller.
 */
using System;
using System.Reactive.Linq;
using Akavache;
using Newtonsoft.Json;
using System.Threading;
using LanveDor.Services.Models;
using System.Net.Http;
using LanveDor.Extensions;
using Refit;

namespace LanveDor.Services.Repositories
{
    public class AvailabilityRepository : BaseCachedRepository, IAvailabilityRepository
    {
        public const string AVAILABILITY_CACHE = "availability_cache";
        readonly IApiService<IAvailabilityService> availabilityService;

        public AvailabilityRepository(IApiService<IAvailabilityService> availabilityService,
                                          IConnectivityService connectivityService,
                                          IBlobCache cache) : base(connectivityService, cache)
        {
            this.availabilityService = availabilityService;
        }

        #region Queries
        /// <summary>
        /// Retrieves the current employee's availability status
        /// </summary>
        public IObservable<Availability> GetAvailability()
        {
            // Passed through as the service returns it, with no scheduling change or caching.
            return availabilityService.UserInitiated.GetAvailability();
        }
        #endregion

        #region Commands
        /// <summary>
        /// Update the current employee's availability status
        /// </summary>
        /// <param name="availability">The availability status to set</param>
        public IObservable<bool> UpdateAvailability(Availability availability)
        {
            // ObserveOn captures the synchronization context that is current when this method is
            // called. The mapping and the subscriber's callbacks then run there.
            return availabilityService.UserInitiated.UpdateAvailability(availability)
                                    .ObserveOn(SynchronizationContext.Current)
                                    .Select((response) => {
                                        // A non-success status, such as 500, throws here and
                                        // surfaces as OnError. The sequence therefore yields true
                                        // or fails; it never yields false.
                                        response.EnsureSuccessStatusCode();
                                        return response.IsSuccessStatusCode;
                                    });
        }
        #endregion
    }
}
