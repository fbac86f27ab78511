/*
 * Refit client for job and assignment endpoints. It lists and sorts recommended jobs, lists
 * offered jobs and active or past assignments, reads job or assignment details by id, applies,
 * reports, and accepts or rejects offers. Single-item reads and Apply return observables, while
 * most list calls and offer actions return Tasks.
 */
using LanveDor.Services.Models;
using Refit;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace LanveDor.Services
{
    public interface IJobService
    {
        [Get("/mobile/api/recommendedJobs")]
        Task<IEnumerable<RecommendedJob>> GetRecommendedJobs();

        /// <summary>
        /// The sort string is placed directly into the query, so it must be a value the server
        /// accepts.
        /// </summary>
        [Get("/mobile/api/recommendedJobs?sort={sort}")]
        Task<IEnumerable<RecommendedJob>> GetSortedRecommendedJobs(string sort);

        [Get("/mobile/api/jobs/{id}")]
        IObservable<RecommendedJobDetails> GetRecommendedJobDetail(string id);

        [Get("/mobile/api/assignments?filter=active")]
        Task<IEnumerable<AssignedJobDetails>> GetAssignments();

        /// <summary>
        /// Adding weight=light to the same active filter returns AssignedJobSummary items instead
        /// of full AssignedJobDetails.
        /// </summary>
        [Get("/mobile/api/assignments?weight=light&filter=active")]
        Task<IEnumerable<AssignedJobSummary>> GetAssignmentsLite();

        [Get("/mobile/api/assignments/{id}")]
        IObservable<AssignedJobDetails> GetAssignmentDetail(string id);

        /// <summary>
        /// Past assignments are offered only in the light form, as summaries.
        /// </summary>
        [Get("/mobile/api/assignments?weight=light&filter=past")]
        Task<IEnumerable<AssignedJobSummary>> GetPastAssignments();

        [Post("/mobile/api/jobs/{id}/apply")]
        IObservable<HttpResponseMessage> Apply(string id);

        /// <summary>
        /// The ReportInfo is sent as the request body. The Task completes without a result.
        /// </summary>
        [Post("/mobile/api/assignments/{id}/report")]
        Task Report(string id, [Body] ReportInfo report);

        [Get("/mobile/api/offeredJobs")]
        Task<IEnumerable<OfferedJob>> GetOfferedJobs();

        [Post("/mobile/api/jobs/{id}/accept")]
        Task<HttpResponseMessage> AcceptOffer(string id);

        /// <summary>
        /// Accept and reject use the same /jobs/{id} path as Apply. Rejecting also sends a
        /// JobRejection body with the reason.
        /// </summary>
        [Post("/mobile/api/jobs/{id}/reject")]
        Task<HttpResponseMessage> RejectOffer(string id, [Body] JobRejection reason);
    }
}
