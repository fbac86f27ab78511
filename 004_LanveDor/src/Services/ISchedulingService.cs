/*
 * Refit contract for interview and self-scheduling endpoints, with the implementation built by
 * Refit from the attributes. Parameters that the route template does not name, such as OAEId and
 * brandId, are sent as query string values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using LanveDor.Services.Models;
using Refit;

namespace LanveDor.Services
{
    public interface ISchedulingService
    {
        [Get("/api/interview/GetUpcomingEmployeeInterviews")]
        Task<InterviewsResponse> GetInterviews(string OAEId, string brandId);

        [Get("/api/interview/GetInterviewDetails")]
        Task<Interview> GetInterviewDetails(string id, string brandId);

        /// <summary>
        /// CheckIn and Report return the raw HttpResponseMessage, so callers must read the status
        /// code themselves.
        /// </summary>
        [Post("/api/interview/{id}/checkIn")]
        Task<HttpResponseMessage> CheckIn(string id);

        [Post("/api/interview/{id}/report")]
        Task<HttpResponseMessage> Report(string id, InterviewReport report);

        [Get("/api/Scheduler/GetBranchDetails")]
        Task<BranchDetails> GetBranchDetails(string userId);

        [Get("/api/Scheduler/GetSelfSchedulingTimeSlots")]
        Task<SchedulingTimeSlotsResponse> GetSelfSchedulingTimeSlots(string userId);

        [Post("/api/Scheduler/FlagEmployeeForSASSchedulingCall")]
        Task<FlagForSASResponse> FlagEmployeeForSASSchedulingCall(FlagForSASRequest flagForSASRequest);

        [Post("/api/Scheduler/SaveInterview")]
        Task<SaveInterviewResponse> SaveInterview(SaveInterviewRequest saveInterviewRequest);

        /// <summary>
        /// The id parameter fills the interviewId query value in the template, so id "42" gives
        /// CancelInterview?interviewId=42.
        /// </summary>
        [Post("/api/Scheduler/CancelInterview?interviewId={id}")]
        Task<CancelInterviewResponse> CancelInterview(string id, CancelInterviewRequest cancelInterviewRequest);

        [Post("/api/Scheduler/UpdateInterview?interviewId={id}")]
        Task<UpdateInterviewResponse> UpdateInterview(string id);
    }
}
