/*
 * Sends interview and self-scheduling requests through the user-initiated scheduling service,
 * tagged with the current user's id and the brand short name. Check-in, not-coming and
 * running-late responses go through ProcessReportResponse. That method turns 404 and 400 statuses
 * into result values and sends them to Segment analytics as API errors. It throws for other
 * failures. The remaining calls return the service's task or result directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using LanveDor.Common;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Convert = System.Convert;

namespace LanveDor.Services.Repositories
{
    public class SchedulingRepository : BaseCachedRepository, ISchedulingRepository
    {
        private readonly IApiService<ISchedulingService> schedulingService;
        private readonly IConnectivityService connectivityService;
        private readonly IBrand brand;
        private readonly IUserProvider userProvider;
        private readonly ISegmentAnalytics _segmentAnalytics;

        public SchedulingRepository(IApiService<ISchedulingService> schedulingService,
                                    IConnectivityService connectivityService,
                                    IBlobCache cache,
                                    IBrand brand,
                                    IUserProvider userProvider,
                                    ISegmentAnalytics segmentAnalytics) : base(connectivityService, cache)
        {
            this.connectivityService = connectivityService;
            this.schedulingService = schedulingService;
            this.brand = brand;
            this.userProvider = userProvider;
            _segmentAnalytics = segmentAnalytics;
        }

        public async Task<InterviewReportResult> CheckIn(string id)
        {
            var response = await schedulingService.UserInitiated.CheckIn(id);
            // The raw response is mapped rather than thrown, so callers can react to NotFound and
            // BadRequest.
            return ProcessReportResponse(response);
        }

        private InterviewReportResult ProcessReportResponse(HttpResponseMessage response)
        {
            // Starts as Success and changes only for a 404 or a 400.
            var result = InterviewReportResult.Success;

            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                TrackStatusCode(response, InterviewReportResult.NotFound);
                result = InterviewReportResult.NotFound;
            }
            else if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                TrackStatusCode(response, InterviewReportResult.BadRequest);
                result = InterviewReportResult.BadRequest;
            }
            else if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // A 401 is reported with the Unauthorized label but leaves the result at Success,
                // so the check below throws for it.
                TrackStatusCode(response, InterviewReportResult.Unauthorized);
            }
            //catch any errors that are not part of the business logic
            if (result == InterviewReportResult.Success)
            {
                // Throws HttpRequestException for any non-2xx status not mapped above, such as 500
                // or 401. A 2xx status returns Success.
                response.EnsureSuccessStatusCode();
            }

            return result;
        }

        /// <summary>
        /// Sends one analytics error event for a mapped status.
        /// </summary>
        private void TrackStatusCode(HttpResponseMessage response, InterviewReportResult result)
        {
            // The null-conditional chain avoids throwing when there is no provider or no current
            // user.
            var userId = Convert.ToString(userProvider?.CurrentUser?.OaeUserId);

            // Every event is labelled "Interview Details" whatever the call, and carries the
            // request URI, which may be null, and the status code.
            _segmentAnalytics.TrackError(userId, 
                                         "Interview Details",
                                         response.RequestMessage?.RequestUri, 
                                         result.ToString(), 
                                         ErrorType.ApiError, 
                                         response.StatusCode);
        }

        public async Task<Interview> GetInterviewDetails(string id)
        {
            // There is no connectivity check here, unlike GetInterviews.
            return await schedulingService.UserInitiated.GetInterviewDetails(id, brand.ShortName);
        }

        public async Task<IEnumerable<Interview>> GetInterviews()
        {
            if (connectivityService.IsConnected())
            {
                // Requires a current user. The user id and the brand short name are sent with the
                // request.
                var response = await schedulingService.UserInitiated.GetInterviews(userProvider.CurrentUser.OaeUserId.ToString(),
                                                                                   brand.ShortName);
                // Being offline, or a null, unsuccessful or empty response, gives an empty
                // sequence.
                if (response != null && response.Success && response.Interviews.Any())
                {
                    // Sorted by date, with Id breaking ties between interviews at the same time.
                    return response.Interviews.OrderBy(i => i.InterviewDate).ThenBy(i => i.Id);
                }
            }

            return Enumerable.Empty<Interview>();
        }

        public async Task<InterviewReportResult> NotComing(string id, bool reSchedule, string reason = null)
        {
            // NotComing and RunningLate build the same report type. They differ in Type and in
            // sending a reason or a duration.
            var feedback = new InterviewReport
            {
                Type = InterviewReportType.NotComing,
                ReSchedule = reSchedule,
                Reason = reason,
            };

            var response = await schedulingService.UserInitiated.Report(id, feedback);
            return ProcessReportResponse(response);
        }

        public async Task<InterviewReportResult> RunningLate(string id, int duration, bool reSchedule)
        {
            var feedback = new InterviewReport
            {
                Type = InterviewReportType.RunningLate,
                Duration = duration,
                ReSchedule = reSchedule
            };

            var response = await schedulingService.UserInitiated.Report(id, feedback);
            return ProcessReportResponse(response);
        }

        public Task<BranchDetails> GetBranchDetails()
        {
            // This call and the next two read CurrentUser.OaeUserId directly, so a current user
            // must exist.
            return schedulingService.UserInitiated.GetBranchDetails(userProvider.CurrentUser.OaeUserId.ToString());
        }

        public Task<SchedulingTimeSlotsResponse> GetSelfSchedulingTimeSlots()
        {
            return schedulingService.UserInitiated.GetSelfSchedulingTimeSlots(userProvider.CurrentUser.OaeUserId.ToString());
        }

        public Task<FlagForSASResponse> FlagEmployeeForSASSchedulingCall(bool needsCall)
        {
            var request = new FlagForSASRequest
            {
                UserId = userProvider.CurrentUser.OaeUserId.ToString(),
                NeedsCall = needsCall,
            };

            return schedulingService.UserInitiated.FlagEmployeeForSASSchedulingCall(request);
        }

        public Task<SaveInterviewResponse> SaveInterview(SaveInterviewRequest saveInterviewRequest)
        {
            // Save, cancel and update pass straight to the service, without status mapping or
            // tracking.
            return schedulingService.UserInitiated.SaveInterview(saveInterviewRequest);
        }

        public Task<CancelInterviewResponse> CancelInterview(string id, CancelInterviewRequest cancelInterviewRequest)
        {
            return schedulingService.UserInitiated.CancelInterview(id, cancelInterviewRequest);
        }

        public Task<UpdateInterviewResponse> UpdateInterview(string interviewId)
        {
            return schedulingService.UserInitiated.UpdateInterview(interviewId);
        }
    }
}
