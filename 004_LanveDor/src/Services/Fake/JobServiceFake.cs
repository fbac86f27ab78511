/*
 * Simulates the job service for demo mode, using local demo storage instead of remote calls. Each
 * result is held back by `storage.Latency` so the demo behaves like a network service. Writes
 * update stored job details, summaries and offers, record an event in the activity repository, and
 * in some cases advance application state through the state manager. Task-returning reads await an
 * observable from storage, which yields its last emitted value and throws if the sequence ends
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanveDor.DemoMode;
using LanveDor.Environment;
using LanveDor.Services.Models;
using Newtonsoft.Json;
using Refit;

namespace LanveDor.Services.Fake
{
    public class JobServiceFake : IJobService
    {
        private readonly IActivityRepositoryFake activityRepository;
        private readonly IDemoModeStorage storage;
        private readonly IApplicationStateManager applicationStateManager;

        public JobServiceFake(IDemoModeStorage storage, 
                              IApplicationStateManager applicationStateManager, 
                              IActivityRepositoryFake activityRepository)
        {
            this.applicationStateManager = applicationStateManager;
            this.storage = storage;
            this.activityRepository = activityRepository;
        }
        
        public async Task<HttpResponseMessage> AcceptOffer(string id)
        {
            // The job is assigned in application state before the activity is recorded, and both
            // happen before the simulated wait, so the state changes even if the caller stops
            // waiting.
            await applicationStateManager.AssignJob(id);
            activityRepository.AcceptedJob();

            await Task.Delay(storage.Latency);
            // The response reuses the offer id as the assignment id.
            return await Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) 
                                         { 
                                             Content = new StringContent(JsonConvert.SerializeObject(new OfferAcceptResponse
                                             {
                                                 AssignmentId = id
                                             }))
                                         });
        }

        public IObservable<HttpResponseMessage> Apply(string id)
        {
            // The body runs again for every subscription, so each subscriber repeats the storage
            // writes, the activity event and the job offer.
            return Observable.Create<HttpResponseMessage>(async subscription =>
            {
                try
                {
                    var job = await storage.GetRecommendedJobDetails(id);
                    job.Applied = true;
                    await storage.SetJobDetails(job);

                    // The stored detail and the matching summary in the recommended list are
                    // separate records. Both are marked applied so that list and detail views
                    // agree. A missing summary is skipped without an error.
                    var jobs = await storage.GetRecommendedJobs();
                    var jobSummary = jobs.FirstOrDefault(j => j.Id == id);
                    if (jobSummary != null)
                    {
                        jobSummary.Applied = true;
                        await storage.SetRecommendedJobSummaries(jobs);
                    }
                    
                    activityRepository.AppliedToJob();
                    
                    // The job is offered only after the apply steps succeed. A failure in any
                    // earlier step stops the later ones.
                    await applicationStateManager.OfferJob(id);
                }
                catch (Exception ex)
                {
                    // On failure the error is sent to the subscriber and the method returns, so no
                    // response or completion is emitted.
                    subscription.OnError(ex);
                    return;
                }

                var response = new HttpResponseMessage(HttpStatusCode.OK);
                response.Content = new StringContent(JsonConvert.SerializeObject(new RecommendedJobApplyResponse()));
                subscription.OnNext(response);
                subscription.OnCompleted();
            }).Delay(storage.Latency);
        }

        public IObservable<AssignedJobDetails> GetAssignmentDetail(string id)
        {
            // `Zip` pairs each active list with a past list, and the two are searched as one. For
            // example, an id found only among past assignments is still returned. An id in neither
            // list yields null.
            return storage.GetActiveAssignments().Zip(storage.GetPastAssignments(), (active, past) => active.Concat(past))
                          .Select(list => list.FirstOrDefault(assignment => assignment.Id == id))
                          .Delay(storage.Latency);
        }

        public async Task<IEnumerable<AssignedJobDetails>> GetAssignments()
        {
            return await storage.GetActiveAssignments().Delay(storage.Latency);
        }

        public async Task<IEnumerable<AssignedJobSummary>> GetAssignmentsLite()
        {
            // The same active assignments are returned here, viewed as summaries.
            return await storage.GetActiveAssignments().Delay(storage.Latency);
        }

        public async Task<IEnumerable<OfferedJob>> GetOfferedJobs()
        {
            return await storage.GetOfferedJobs().Delay(storage.Latency);
        }

        public async Task<IEnumerable<AssignedJobSummary>> GetPastAssignments()
        {
            return await storage.GetPastAssignments().Delay(storage.Latency);
        }

        public IObservable<RecommendedJobDetails> GetRecommendedJobDetail(string id)
        {
            return storage.GetRecommendedJobDetails(id).Delay(storage.Latency);
        }

        public async Task<IEnumerable<RecommendedJob>> GetRecommendedJobs()
        {
            return await storage.GetRecommendedJobs().Delay(storage.Latency);
        }

        public async Task<IEnumerable<RecommendedJob>> GetSortedRecommendedJobs(string sort)
        {
            // Jobs are sorted by ascending `Distance`. For example, distances 5, 2 and 9 come back
            // in the order 2, 5, 9.
            return await storage.GetRecommendedJobs()
                                .Select(jobs => jobs.OrderBy(p => p.Distance)).Delay(storage.Latency);
        }
        
        public async Task<HttpResponseMessage> RejectOffer(string id, [Body(BodySerializationMethod.UrlEncoded)] JobRejection reason)
        {
            var offers = await storage.GetOfferedJobs();
            // `Single` throws if no offer, or more than one offer, has this id. In that case
            // nothing is removed or saved.
            var offer = offers.Single(job => job.Id == id);
            var offeredJobs = offers.ToList();
            offeredJobs.Remove(offer);
            await storage.SetOfferedJobSummaries(offeredJobs);

            activityRepository.DeclinedJob();         
            
            await Task.Delay(storage.Latency);
            return await Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) 
                                         { 
                                             Content = new StringContent(JsonConvert.SerializeObject(new OfferRejectResponse()))
                                         });
        }

        public Task Report(string id, [Body(BodySerializationMethod.UrlEncoded)] ReportInfo report)
        {
            // Only the Late and NoShow report types record activity. Any other type just waits for
            // the latency.
            switch (report.Type)
            {
                case ReportType.Late:
                    activityRepository.RegisterLateForAssignment();
                    break;
                case ReportType.NoShow:
                    activityRepository.ReportedNoShow();
                    break;
            }

            return Task.Delay(storage.Latency);
        }
    }
}
