/*
 * Stores demo-mode data as observable streams: assignments, jobs, offers, pay stubs, activities,
 * interviews, the user, favourites, config, availability and referral terms. Reads return
 * IObservable of the model or a collection of it. Writes return IObservable<Unit>, which carries
 * completion but no value. Set methods take a whole collection or object, while Add methods take
 * one item.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using LanveDor.Services.Models;

namespace LanveDor.DemoMode
{
    public interface IDemoModeStorage
    {
        IObservable<IEnumerable<AssignedJobDetails>> GetActiveAssignments();
        /// <summary>
        /// The Temp getter and setter hold a second collection of active assignments, separate from
        /// GetActiveAssignments and SetActiveAssignments.
        /// </summary>
        IObservable<IEnumerable<AssignedJobDetails>> GetActiveAssignmentsTemp();
        IObservable<IEnumerable<AssignedJobDetails>> GetPastAssignments();
        IObservable<IEnumerable<RecommendedJob>> GetRecommendedJobs();
        IObservable<IEnumerable<OfferedJob>> GetOfferedJobs();
        IObservable<IEnumerable<PayStub>> GetPayStubs();
        IObservable<IEnumerable<Activity>> GetActivities();
        IObservable<IEnumerable<Interview>> GetInterviews();
        IObservable<RecommendedJobDetails> GetRecommendedJobDetails(string id);
        /// <summary>
        /// Both recommended and offered job details come back as RecommendedJobDetails, looked up
        /// by id.
        /// </summary>
        IObservable<RecommendedJobDetails> GetOfferedJobDetails(string id);
        IObservable<AssignedJobDetails> GetAssignmentDetails(string id);
        IObservable<PayStubDetails> GetPayStubDetails(string id);
        IObservable<User> GetCurrentUser();
        IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs();
        /// <summary>
        /// Favourites are exchanged as a List of FavoriteJobResponse rather than IEnumerable,
        /// matching the getter above.
        /// </summary>
        IObservable<Unit> SetCurrentUserFavouriteJobs(List<FavoriteJobResponse> favoriteJobResponse);
        IObservable<Config> GetConfig();
        IObservable<Availability> GetAvailability();
        IObservable<ReferralTermsAndConditions> GetTermsAndConditions();

        IObservable<Unit> SetCurrentUser(User user);
        IObservable<Unit> SetConfig(Config config);
        IObservable<Unit> SetAvailability(Availability availability);
        IObservable<Unit> SetTermsAndConditions(ReferralTermsAndConditions availability);
        /// <summary>
        /// There is one setter for job details even though there are two getters, recommended and
        /// offered.
        /// </summary>
        IObservable<Unit> SetJobDetails(RecommendedJobDetails jobDetails);
        /// <summary>
        /// Unlike the other detail setters, this one takes the id as a separate argument instead of
        /// reading it from the object.
        /// </summary>
        IObservable<Unit> SetPayStubDetails(PayStubDetails payStubDetails, string id);
        IObservable<Unit> SetAssignmentDetails(AssignedJobDetails assignment);
        IObservable<Unit> SetActivities(IEnumerable<Activity> activities);
        IObservable<Unit> SetActiveAssignments(IEnumerable<AssignedJobDetails> assignments);
        IObservable<Unit> SetActiveAssignmentsTemp(IEnumerable<AssignedJobDetails> assignments);
        IObservable<Unit> SetPastAssignments(IEnumerable<AssignedJobDetails> assignments);
        IObservable<Unit> SetRecommendedJobSummaries(IEnumerable<RecommendedJob> recommendedJobs);
        IObservable<Unit> SetOfferedJobSummaries(IEnumerable<OfferedJob> offeredJobs);
        IObservable<Unit> SetPayStubSummaries(IEnumerable<PayStub> paystubs);
        IObservable<Unit> SetInterviews(IEnumerable<Interview> interviews);

        IObservable<Unit> AddRecommendedJobSummary(RecommendedJob jobSummary);
        IObservable<Unit> AddOfferedJobSummary(OfferedJob jobSummary);
        IObservable<Unit> AddActiveAssignment(AssignedJobDetails job);
        IObservable<Unit> AddPastAssignment(AssignedJobDetails job);
        IObservable<Unit> AddActivity(Activity activity);

        /// <summary>
        /// A read-only TimeSpan with no matching setter in this interface.
        /// </summary>
        System.TimeSpan Latency { get; }
    }
}
