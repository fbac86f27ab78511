/*
 * Stands in for the interview scheduling service in demo mode. Interviews come from demo storage.
 * The private ProcessId helper turns an interview id into an HTTP status by its position in the
 * stored list, so check-in, report and detail calls succeed or fail depending on which demo
 * interview is used. Detail lookups that fail throw the same Refit ApiException type that a real
 * HTTP client raises. Self scheduling, branch, save, cancel and update calls return empty or fixed
 * success objects without touching storage.
 */
using LanveDor.Services.Models;
using System.Collections.Generic;
using LanveDor.Services;
using LanveDor.DemoMode;
using System.Threading.Tasks;
using System.Net.Http;
using System.Reactive.Linq;
using System;
using System.Linq;
using System.Net;
using LanveDor.Environment;
using Refit;
using Xamarin.Essentials;

namespace LanveDor.Services.Fake
{
    public class SchedulingServiceFake : ISchedulingService
    {
        private readonly IDemoModeStorage storage;
        private readonly IApplicationStateManager applicationStateManager;

        /// <summary>
        /// Two sample interviews built when the instance is created. Each has a fresh GUID id and a
        /// title using the current brand name; one starts 15 minutes after construction and the
        /// other began three hours before it.
        /// </summary>
        private readonly IEnumerable<Interview> Interviews = new List<Interview>()
        {
            new Interview()
            {
                Id = $"{Guid.NewGuid().ToString()}",
                InterviewAddress = new Address()
                {
                    Street1 = "950 Bagby St",
                    City = "Houston",
                    State = "TX",
                    Zip = "77002",
                    Lat = 29.760157,
                    Long = -95.369367
                },
                Title = $"{App.CurrentApp.Brand.Name} Interview",
                Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. " +
                "Mauris ante est, viverra nec posuere vel, sagittis eget leo. " +
                "Etiam in sollicitudin tortor, a lacinia ante. " +
                "Nullam maximus porta tempor. Ut suscipit sem et nulla gravida, id sollicitudin diam euismod. " +
                "Integer ut suscipit nisi. Maecenas vulputate semper iaculis.",
                Duration = 40,
                InterviewDate = DateTime.Now.AddMinutes(15),
                Distance = 10
            },
            new Interview()
            {
                Id = $"{Guid.NewGuid().ToString()}",
                InterviewAddress = new Address()
                {
                    Street1 = "1798 Aggie Ln",
                    City = "Austin",
                    State = "TX",
                    Zip = "78757",
                    Lat = 30.3469125,
                    Long = -97.724737
                },
                Title = $"{App.CurrentApp.Brand.Name} Interview",
                Description = "Lorem ipsum dolor sit amet, consectetur adipiscing elit. " +
                "Mauris ante est, viverra nec posuere vel, sagittis eget leo. " +
                "Etiam in sollicitudin tortor, a lacinia ante. " +
                "Nullam maximus porta tempor. Ut suscipit sem et nulla gravida, id sollicitudin diam euismod. " +
                "Integer ut suscipit nisi. Maecenas vulputate semper iaculis.",
                Duration = 40,
                InterviewDate = DateTime.Now.AddHours(-3),
                Distance = 15
            },
        };

        public SchedulingServiceFake(
            IDemoModeStorage storage,
            IApplicationStateManager applicationStateManager)
        {
            this.storage = storage;
            this.applicationStateManager = applicationStateManager;
        }

        public Task<HttpResponseMessage> CheckIn(string id)
        {
            // The status code follows the id's position in storage; an unknown id yields 401.
            return Task.FromResult(new HttpResponseMessage(ProcessId(id)));
        }

        public async Task<Interview> GetInterviewDetails(string id, string brandId)
        {
            var code = ProcessId(id);
            // Awaiting the storage observable yields its list of interviews, which is searched for
            // an exact id match.
            var interview = (await storage.GetInterviews())
                .FirstOrDefault(i => i.Id == id);

            // Both checks must pass. An id at position 2 is found yet maps to 404, and an id
            // missing from storage maps to 401 with no interview, so both end in the exception
            // below.
            if (code != System.Net.HttpStatusCode.NotFound && interview != null)
            {
                return interview;
            }

            var request = new HttpRequestMessage();
            var response = new HttpResponseMessage(System.Net.HttpStatusCode.NotFound);
            // Builds a 404 ApiException as Refit would, so callers handle demo failures through
            // their normal API error path.
            throw await ApiException.Create(request, HttpMethod.Post, response, new RefitSettings());
        }

        public Task<InterviewsResponse> GetInterviews(string OAEId, string brandId)
        {
            // The OAEId and brandId arguments are ignored; the first list emitted by storage is
            // returned and marked successful.
            var result = storage.GetInterviews().First();
            var response = new InterviewsResponse
            {
                Interviews = result,
                Success = true
            };
            return Task.FromResult(response);
        }

        public Task<HttpResponseMessage> Report(string id, InterviewReport report)
        {
            // Declining an interview reinitializes assignment data before the status is returned.
            if (report.Type == InterviewReportType.NotComing)
            {
                applicationStateManager.InitializeAssignmentData();
            }
            return Task.FromResult(new HttpResponseMessage(ProcessId(id)));
        }

        public Task<BranchDetails> GetBranchDetails(string userId)
        {
            // Branch details, time slots and the flag response are new objects with nothing filled
            // in.
            var result = new BranchDetails();
            return Task.FromResult(result);
        }

        public Task<SchedulingTimeSlotsResponse> GetSelfSchedulingTimeSlots(string userId)
        {
            var result = new SchedulingTimeSlotsResponse();
            return Task.FromResult(result);
        }

        public Task<FlagForSASResponse> FlagEmployeeForSASSchedulingCall(FlagForSASRequest flagForSASRequest)
        {
            var result = new FlagForSASResponse();
            return Task.FromResult(result);
        }

        #region Helpers

        /// <summary>
        /// Maps an id's index in the stored list to a status: positions 0 and 1 give 200, position
        /// 2 gives 404, position 3 gives 400, and anything else gives 401. That includes an id not
        /// in the list, whose index is -1. For example, checking in the third stored interview
        /// returns a 404 response. Storage is read on every call, taking the first list it emits.
        /// </summary>
        private HttpStatusCode ProcessId(string id)
        {
            var ids = storage.GetInterviews().First().Select(i => i.Id).ToList();
            var index = ids.IndexOf(id);
            switch (index)
            {
                case 0:
                case 1:
                    return HttpStatusCode.OK;
                case 2:
                    return HttpStatusCode.NotFound;
                case 3:
                    return HttpStatusCode.BadRequest;
                default:
                    return HttpStatusCode.Unauthorized;
            }
        }

        #endregion

        public Task<SaveInterviewResponse> SaveInterview(SaveInterviewRequest saveInterviewRequest)
        {
            // Always reports success with the same fixed interview id, whatever the request
            // contains.
            return Task.FromResult(new SaveInterviewResponse() { InterviewID = "47e20ad5-a2ca-eb11-80f5-005056914cf6", Message = "Success", Success = true });
        }

        public Task<CancelInterviewResponse> CancelInterview(string id, CancelInterviewRequest cancelInterviewRequest)
        {
            return Task.FromResult(new CancelInterviewResponse() { Message = "Success", Success = true });
        }

        public Task<UpdateInterviewResponse> UpdateInterview(string interviewId)
        {
            return Task.FromResult(new UpdateInterviewResponse() { Message = "Success", Success = true });
        }
    }
}
