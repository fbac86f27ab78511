/*
 * Fetches assignments, past assignments, recommended jobs and offers from the user-initiated job
 * service, and caches lists in the blob cache under fixed keys. It also sends applications,
 * reports and offer answers. Live getters refresh the cache only when connected and then read from
 * it, so offline callers get the last stored list. Past assignments and recommended jobs return
 * empty when offline instead. Offer answers drop the cached offer list before calling the service,
 * and a 400 carrying a Required code becomes an unsuccessful result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Services.Models;
using Newtonsoft.Json;

namespace LanveDor.Services.Repositories
{
    public class JobRepository : BaseCachedRepository, IJobRepository
    {
        readonly IApiService<IJobService> jobService;
        readonly IConnectivityService connectivityService;

        public JobRepository(IApiService<IJobService> jobService, IConnectivityService connectivityService, IBlobCache cache)
            : base(connectivityService, cache)
        {
            this.connectivityService = connectivityService;
            this.jobService = jobService;
        }

        /// <summary>
        /// One key holds the current assignment list. GetAssignmentsFromCache and
        /// GetAssignmentsDetailsFromCache both read it.
        /// </summary>
        const string ASSIGNMENTS_CACHE = "assignments_cache";

        public async Task<IEnumerable<AssignedJobSummary>> GetAssignmentsFromCache()
        {
            try
            {
                return await cache.GetObject<IEnumerable<AssignedJobSummary>>(ASSIGNMENTS_CACHE);
            }
            catch (KeyNotFoundException)
            {
                // A missing key yields an empty sequence rather than an error.
                return Enumerable.Empty<AssignedJobSummary>();
            }
        }

        public async Task<IEnumerable<AssignedJobDetails>> GetAssignmentsDetailsFromCache()
        {
            try
            {
                return await cache.GetObject<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_CACHE);
            }
            catch (KeyNotFoundException)
            {
                return Enumerable.Empty<AssignedJobDetails>();
            }
        }

        public async Task<IEnumerable<AssignedJobSummary>> GetLiveAssignments()
        {
            // Offline, the fetch is skipped and the last stored list, or an empty one, is
            // returned. A failed fetch throws and leaves the stored list as it was.
            if (connectivityService.IsConnected())
            {
                var response = await jobService.UserInitiated.GetAssignmentsLite();
                await cache.InsertObject(ASSIGNMENTS_CACHE, response);
            }

            // Reads back from the cache, so online and offline calls return from the same place.
            return await GetAssignmentsFromCache();
        }
        
        public async Task<IEnumerable<AssignedJobSummary>> GetFullLiveAssignments()
        {

            if (connectivityService.IsConnected())
            {
                var response = await jobService.UserInitiated.GetAssignmentsLite();
                // Zip waits for two things: storing the new list, and removing every stored
                // AssignedJobDetails. Details are then rebuilt only for the assignments just
                // fetched.
                await Observable.Zip(cache.InsertObject(ASSIGNMENTS_CACHE, response),
                                     cache.InvalidateAllObjects<AssignedJobDetails>());

                // An empty list skips detail loading, so no zip is built over zero sources.
                if (response.Any())
                {
                    // Loads details for every assignment through GetAssignmentDetails and awaits
                    // the combined observable.
                    await Observable.Zip(response.Select(assignment => LoadAssignmentDetails(assignment)));
                }
            }

            return await GetAssignmentsFromCache();
        }

        /// <summary>
        /// Per-assignment detail key: id "A7" gives "assignments_cache/A7".
        /// </summary>
        const string ASSIGNMENT_CACHE_KEY = "assignments_cache/{0}";

        public IObservable<AssignedJobDetails> GetAssignmentDetails(string id)
        {
            // A lambda is needed because the service call takes the id. The cache key is built
            // from the same id.
            return Memorize(() => jobService.UserInitiated.GetAssignmentDetail(id),
                            string.Format(ASSIGNMENT_CACHE_KEY, id));
        }

        const string PAST_ASSIGNMENTS_CACHE = "past_assignments_cache";

        public async Task<IEnumerable<AssignedJobSummary>> GetPastAssignmentsFromCache()
        {
            try
            {
                return await cache.GetObject<IEnumerable<AssignedJobSummary>>(PAST_ASSIGNMENTS_CACHE);
            }
            catch (KeyNotFoundException)
            {
                return Enumerable.Empty<AssignedJobSummary>();
            }
        }

        public async Task<IEnumerable<AssignedJobSummary>> GetPastAssignments()
        {
            if (connectivityService.IsConnected())
            {
                var response = await jobService.UserInitiated.GetPastAssignments();
                await cache.InsertObject(PAST_ASSIGNMENTS_CACHE, response);

                // Returns the fresh response directly after storing it. Offline, this method
                // returns empty and does not read the stored copy; GetPastAssignmentsFromCache
                // serves that copy.
                return response;
            }

            return Enumerable.Empty<AssignedJobSummary>();
        }

        public async Task<IEnumerable<RecommendedJob>> GetRecommendedJobsByDistance()
        {
            if (connectivityService.IsConnected())
            {
                // The "distance" literal equals JobSortOptions.DISTANCE. Nothing is cached, so
                // offline gives an empty sequence.
                return await jobService.UserInitiated.GetSortedRecommendedJobs("distance");
            }

            return Enumerable.Empty<RecommendedJob>();
        }

        public IObservable<RecommendedJobDetails> GetRecommendedJobDetail(string id)
        {
            // ObserveOn uses the synchronization context that is current at call time.
            return jobService.UserInitiated.GetRecommendedJobDetail(id)
                             .ObserveOn(SynchronizationContext.Current);
        }

        public async Task<RecommendedJobApplyResponse> Apply(string id)
        {
            var httpResponse = await jobService.UserInitiated.Apply(id);
            // Any non-2xx status throws here, so a returned result always has Success set to true.
            httpResponse.EnsureSuccessStatusCode();

            var response = string.Empty;
            if (httpResponse.Content != null)
            {
                response = await httpResponse.Content.ReadAsStringAsync();
            }

            // Only a body starting with "{" is parsed as JSON. An empty body, missing Content or
            // any other text yields a default response.
            var result = response.StartsWith("{", StringComparison.Ordinal) 
                             ? JsonConvert.DeserializeObject<RecommendedJobApplyResponse>(response)
                             : new RecommendedJobApplyResponse();
            result.Success = httpResponse.IsSuccessStatusCode;
            return result;
        }

        public IObservable<bool> ReportLate(string id, int duration)
        {
            // The service task is created here, so the report is sent when this method runs, not
            // when the observable is subscribed.
            var reportTask = jobService.UserInitiated.Report(id, new ReportInfo { Type = ReportType.Late, Duration = duration });

            // Maps completion to true; a failed request surfaces as OnError.
            return reportTask.ToObservable()
                             .ObserveOn(SynchronizationContext.Current)
                             .Select(x => true);
        }

        public IObservable<bool> ReportNoShow(string id, int? reason)
        {
            // Same as ReportLate, but with NoShow and an optional reason code instead of a
            // duration.
            var reportTask = jobService.UserInitiated.Report(id, new ReportInfo { Type = ReportType.NoShow, Reason = reason });

            return reportTask.ToObservable()
                             .ObserveOn(SynchronizationContext.Current)
                             .Select(x => true);
        }

        const string OFFERS_CACHE = "offers_cache";
        /// <summary>
        /// Stored offers expire after one hour, after which reads fall back to empty.
        /// </summary>
        readonly TimeSpan OFFERS_EXPIRATION = TimeSpan.FromHours(1);

        public async Task<IEnumerable<OfferedJob>> GetLiveOffers()
        {
            if (connectivityService.IsConnected())
            {
                var response = await jobService.UserInitiated.GetOfferedJobs();
                await cache.InsertObject(OFFERS_CACHE, response, OFFERS_EXPIRATION);
            }

            return await GetOffersFromCache();
        }

        public async Task<IEnumerable<OfferedJob>> GetOffersFromCache()
        {
            try
            {
                // Offline returns empty even when offers are stored, so GetLiveOffers also returns
                // empty offline. An expired or missing entry also gives empty.
                return connectivityService.IsConnected() 
                           ? await cache.GetObject<IEnumerable<OfferedJob>>(OFFERS_CACHE)
                           : Enumerable.Empty<OfferedJob>();
            }
            catch (KeyNotFoundException)
            {
                return Enumerable.Empty<OfferedJob>();
            }
        }

        public async Task<OfferAcceptResponse> AcceptOffer(string id)
        {
            // The offer list is dropped before the request, so it is cleared even when accepting
            // fails.
            await cache.Invalidate(OFFERS_CACHE);
            var httpResponse = await jobService.UserInitiated.AcceptOffer(id);

            // A 400 whose error codes include Required gives Success false without throwing. Any
            // other 400 or non-success status throws.
            if (!httpResponse.IsSuccessStatusCode && httpResponse.StatusCode == HttpStatusCode.BadRequest)
            {
                var errors = await ErrorResponse.GetErrorResponseCodes(httpResponse.Content);
                if (errors.Any(e => e == ErrorResponseCodes.Required))
                {
                    return new OfferAcceptResponse { Success = false };
                }

                httpResponse.EnsureSuccessStatusCode();
            }
            else
            {
                httpResponse.EnsureSuccessStatusCode();
            }

            var response = await httpResponse.Content.ReadAsStringAsync();
            // A JSON object body is deserialized. Otherwise the body is taken as a bare assignment
            // id, so "\"12345\"" becomes AssignmentId "12345" once the quotes are trimmed.
            var result = response.StartsWith("{", StringComparison.Ordinal) ? 
                             JsonConvert.DeserializeObject<OfferAcceptResponse>(response) :
                             new OfferAcceptResponse { AssignmentId = response.Trim('\"')};
            result.Success = httpResponse.IsSuccessStatusCode;
            return result;
        }


        public async Task<OfferRejectResponse> RejectOffer(string id, string reason)
        {
            // As in AcceptOffer, the cached offers are dropped before the request is made.
            await cache.Invalidate(OFFERS_CACHE);
            var httpResponse = await jobService.UserInitiated.RejectOffer(id, new JobRejection { Reason = reason });

            if (!httpResponse.IsSuccessStatusCode && httpResponse.StatusCode == HttpStatusCode.BadRequest)
            {
                var errors = await ErrorResponse.GetErrorResponseCodes(httpResponse.Content);
                if (errors.Any(e => e == ErrorResponseCodes.Required))
                {
                    return new OfferRejectResponse { Success = false };
                }

                httpResponse.EnsureSuccessStatusCode();
            }
            else
            {
                httpResponse.EnsureSuccessStatusCode();
            }

            var response = await httpResponse.Content.ReadAsStringAsync();
            // Unlike AcceptOffer, a non-JSON body here gives an empty response with no id.
            var result = response.StartsWith("{", StringComparison.Ordinal)
                             ? JsonConvert.DeserializeObject<OfferRejectResponse>(response)
                             : new OfferRejectResponse();
            result.Success = httpResponse.IsSuccessStatusCode;
            return result;
        }

        /// <summary>
        /// Adapter used by the Select in GetFullLiveAssignments to load one assignment's details by
        /// its AssignmentId.
        /// </summary>
        IObservable<AssignedJobDetails> LoadAssignmentDetails(AssignedJobSummary assignment)
        {
            return GetAssignmentDetails(assignment.AssignmentId);
        }
    }
}
