/*
 * Interview scheduling operations: listing and detailing interviews; reporting check-in, no-show
 * or lateness; branch details and self-scheduling time slots; flagging for a scheduling call; and
 * saving, cancelling or updating interviews.
 */
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanveDor.Services.Models;
using LanveDor.Services.Models.Enums;
using Microsoft.AppCenter.Crashes;
using Plugin.DeviceInfo;

namespace LanveDor.Services.Repositories
{
    public interface ISchedulingRepository
    {
        /// <summary>
        /// Returns an empty sequence when offline or when the service has no interviews.
        /// </summary>
        System.Threading.Tasks.Task<IEnumerable<Interview>> GetInterviews();
        System.Threading.Tasks.Task<Interview> GetInterviewDetails(string id);
        /// <summary>
        /// The three report calls return Success, NotFound or BadRequest. Other failures are raised
        /// as exceptions.
        /// </summary>
        System.Threading.Tasks.Task<InterviewReportResult> CheckIn(string id);
        System.Threading.Tasks.Task<InterviewReportResult> NotComing(string id, bool reSchedule, string reason = null);
        System.Threading.Tasks.Task<InterviewReportResult> RunningLate(string id, int duration, bool reSchedule);
        System.Threading.Tasks.Task<BranchDetails> GetBranchDetails();
        System.Threading.Tasks.Task<SchedulingTimeSlotsResponse> GetSelfSchedulingTimeSlots();
        System.Threading.Tasks.Task<FlagForSASResponse> FlagEmployeeForSASSchedulingCall(bool needsCall);
        System.Threading.Tasks.Task<SaveInterviewResponse> SaveInterview(SaveInterviewRequest saveInterviewRequest);
        System.Threading.Tasks.Task<CancelInterviewResponse> CancelInterview(string id, CancelInterviewRequest cancelInterviewRequest);
        System.Threading.Tasks.Task<UpdateInterviewResponse> UpdateInterview(string interviewId);
    }
}
