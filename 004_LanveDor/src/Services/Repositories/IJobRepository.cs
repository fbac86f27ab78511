/*
 * Contract for the job data the app shows: assignments, recommended jobs and offers. Most lists
 * come in a cached and a live form, and summaries and details come from separate calls, with
 * details looked up by string id as observables. Actions on a job also take its string id:
 * applying, accepting an offer, rejecting one with a reason, and reporting lateness or a no-show.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using LanveDor.Services.Models;
using Microsoft.AppCenter.Crashes;

namespace LanveDor.Services.Repositories
{
    public interface IJobRepository
    {
        System.Threading.Tasks.Task<IEnumerable<AssignedJobSummary>> GetAssignmentsFromCache();

        System.Threading.Tasks.Task<IEnumerable<AssignedJobSummary>> GetLiveAssignments();
        System.Threading.Tasks.Task<IEnumerable<AssignedJobSummary>> GetFullLiveAssignments();
        IObservable<AssignedJobDetails> GetAssignmentDetails(string id);
        System.Threading.Tasks.Task<IEnumerable<AssignedJobSummary>> GetPastAssignmentsFromCache();
        System.Threading.Tasks.Task<IEnumerable<AssignedJobDetails>> GetAssignmentsDetailsFromCache();
        System.Threading.Tasks.Task<IEnumerable<AssignedJobSummary>> GetPastAssignments();

        System.Threading.Tasks.Task<IEnumerable<RecommendedJob>> GetRecommendedJobsByDistance();
        IObservable<RecommendedJobDetails> GetRecommendedJobDetail(string id);
        System.Threading.Tasks.Task<RecommendedJobApplyResponse> Apply(string id);

        IObservable<bool> ReportLate(string id, int duration);
        /// <summary>
        /// reason is nullable, so a no-show can be reported without giving a reason.
        /// </summary>
        IObservable<bool> ReportNoShow(string id, int? reason);
        System.Threading.Tasks.Task<IEnumerable<OfferedJob>> GetLiveOffers();
        System.Threading.Tasks.Task<IEnumerable<OfferedJob>> GetOffersFromCache();
        System.Threading.Tasks.Task<OfferAcceptResponse> AcceptOffer(string id);
        System.Threading.Tasks.Task<OfferRejectResponse> RejectOffer(string id, string reason);
    }
}
