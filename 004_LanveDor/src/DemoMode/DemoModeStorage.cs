/*
 * Persists demo-mode data in an Akavache blob cache passed to the constructor. Each collection or
 * single object lives under its own key built from a shared prefix, and detail records append
 * their id to a key path, so each getter reads back what its matching setter wrote. Reads and
 * writes return Akavache observables. The Add methods chain a read of a list to a blocking write
 * of that list plus one new item. Callers also get a fixed half-second Latency value.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using Akavache;
using LanveDor.Services.Models;

namespace LanveDor.DemoMode
{
    public class DemoModeStorage : IDemoModeStorage
    {
        private Akavache.IBlobCache storage;
        /// <summary>
        /// Every key starts with this prefix, so these entries cannot collide with cache keys that
        /// lack it.
        /// </summary>
        const string PREFIX = "DemoModeStorage_";
        const string ASSIGNMENTS_ACTIVE = PREFIX + "assignments_active";
        const string ASSIGNMENTS_ACTIVE_TEMP = PREFIX + "assignments_activeTemp";
        const string ASSIGNMENTS_PAST = PREFIX + "assignments_past";
        const string RECOMMENDED_JOBS = PREFIX + "recommendedJobs";
        const string OFFERED_JOBS = PREFIX + "offeredJobs";
        /// <summary>
        /// Detail keys end in a slash and take an id, so id 42 gives DemoModeStorage_jobs/42.
        /// PAYSTUB_DETAILS differs from PAYSTUBS by that slash, so a summary list and a detail
        /// record never share a key.
        /// </summary>
        const string JOB_DETAILS = PREFIX + "jobs/";
        const string ASSIGNMENT_DETAILS = PREFIX + "assignments/";
        const string CURRENT_USER = PREFIX + "currentUser";
        const string CONFIG = PREFIX + "config";
        const string PAYSTUBS = PREFIX + "paystubs";
        const string PAYSTUB_DETAILS = PREFIX + "paystubs/";
        const string ACTIVITY = PREFIX + "activity";
        const string AVAILABILITY = PREFIX + "availability";
        const string INTERVIEWS = PREFIX + "interviews";
        const string REFERRAL_TERMSANDCONDITION = PREFIX + "referral_termsandcondition";

        public DemoModeStorage(IBlobCache storage)
        {
            this.storage = storage;
        }

        /// <summary>
        /// Fixed at 500 ms; no method in this class waits on it.
        /// </summary>
        public TimeSpan Latency => TimeSpan.FromMilliseconds(500);

        public IObservable<IEnumerable<AssignedJobDetails>> GetActiveAssignments()
        {
            // GetObject deserializes the entry under the key, and a key that was never written
            // makes the observable fail rather than yield null or an empty list.
            return storage.GetObject<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_ACTIVE);
        }

        public IObservable<IEnumerable<AssignedJobDetails>> GetPastAssignments()
        {
            return storage.GetObject<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_PAST);
        }

        public IObservable<IEnumerable<RecommendedJob>> GetRecommendedJobs()
        {
            return storage.GetObject<IEnumerable<RecommendedJob>>(RECOMMENDED_JOBS);
        }

        public IObservable<IEnumerable<OfferedJob>> GetOfferedJobs()
        {
            return storage.GetObject<IEnumerable<OfferedJob>>(OFFERED_JOBS);
        }

        public IObservable<IEnumerable<PayStub>> GetPayStubs()
        {
            return storage.GetObject<IEnumerable<PayStub>>(PAYSTUBS);
        }

        public IObservable<IEnumerable<Activity>> GetActivities()
        {
            return storage.GetObject<IEnumerable<Activity>>(ACTIVITY);
        }

        public IObservable<RecommendedJobDetails> GetRecommendedJobDetails(string id)
        {
            // SetJobDetails stores one entry per JobId, so this method and GetOfferedJobDetails
            // read the same entry for the same id.
            return storage.GetObject<RecommendedJobDetails>(JOB_DETAILS + id);
        }

        public IObservable<RecommendedJobDetails> GetOfferedJobDetails(string id)
        {
            return storage.GetObject<RecommendedJobDetails>(JOB_DETAILS + id);
        }

        public IObservable<AssignedJobDetails> GetAssignmentDetails(string id)
        {
            // Reads the entry SetAssignmentDetails wrote under the assignment's Id.
            return storage.GetObject<AssignedJobDetails>(ASSIGNMENT_DETAILS + id);
        }

        public IObservable<PayStubDetails> GetPayStubDetails(string id)
        {
            // The id is given separately from the record on write, so a read finds the record only
            // under the same id passed to SetPayStubDetails.
            return storage.GetObject<PayStubDetails>(PAYSTUB_DETAILS + id);
        }

        public IObservable<User> GetCurrentUser()
        {
            return storage.GetObject<User>(CURRENT_USER);
        }

        public IObservable<List<FavoriteJobResponse>> GetCurrentUserFavouriteJobs()
        {
            return storage.GetObject<List<FavoriteJobResponse>>("");
        }

        public IObservable<Unit> SetCurrentUserFavouriteJobs(List<FavoriteJobResponse> favoriteJobResponse)
        {
            return storage.InsertObject<List<FavoriteJobResponse>>("", favoriteJobResponse);
        }

        public IObservable<Config> GetConfig()
        {
            return storage.GetObject<Config>(CONFIG);
        }

        public IObservable<Availability> GetAvailability()
        {
            return storage.GetObject<Availability>(AVAILABILITY);
        }

        public IObservable<ReferralTermsAndConditions> GetTermsAndConditions()
        {
            return storage.GetObject<ReferralTermsAndConditions>(REFERRAL_TERMSANDCONDITION);
        }

        public IObservable<Unit> SetTermsAndConditions(ReferralTermsAndConditions referralTermsAndConditions)
        {
            return storage.InsertObject<ReferralTermsAndConditions>(REFERRAL_TERMSANDCONDITION, referralTermsAndConditions);
        }

        public IObservable<Unit> SetCurrentUser(User user)
        {
            // InsertObject replaces any value already stored under the key.
            return storage.InsertObject<User>(CURRENT_USER, user);
        }

        public IObservable<Unit> SetConfig(Config config)
        {
            return storage.InsertObject<Config>(CONFIG, config);
        }

        public IObservable<Unit> SetAvailability(Availability availability)
        {
            return storage.InsertObject<Availability>(AVAILABILITY, availability);
        }

        public IObservable<Unit> SetJobDetails(RecommendedJobDetails jobDetails)
        {
            // The key is built from jobDetails.JobId, so a null jobDetails throws before anything
            // is written.
            return storage.InsertObject<RecommendedJobDetails>(JOB_DETAILS + jobDetails.JobId, jobDetails);
        }

        public IObservable<Unit> SetPayStubDetails(PayStubDetails payStubDetails, string id)
        {
            return storage.InsertObject<PayStubDetails>(PAYSTUB_DETAILS + id, payStubDetails);
        }

        public IObservable<Unit> SetAssignmentDetails(AssignedJobDetails assignedJob)
        {
            return storage.InsertObject<AssignedJobDetails>(ASSIGNMENT_DETAILS + assignedJob.Id, assignedJob);
        }

        public IObservable<Unit> SetRecommendedJobSummaries(IEnumerable<RecommendedJob> recommendedJobs)
        {
            // Replaces the whole list, and AddRecommendedJobSummary builds on this method.
            return storage.InsertObject<IEnumerable<RecommendedJob>>(RECOMMENDED_JOBS, recommendedJobs);
        }

        public IObservable<Unit> SetPayStubSummaries(IEnumerable<PayStub> paystubs)
        {
            return storage.InsertObject<IEnumerable<PayStub>>(PAYSTUBS, paystubs);
        }

        public IObservable<Unit> SetOfferedJobSummaries(IEnumerable<OfferedJob> offeredJobs)
        {
            return storage.InsertObject<IEnumerable<OfferedJob>>(OFFERED_JOBS, offeredJobs);
        }

        public IObservable<Unit> SetActivities(IEnumerable<Activity> activities)
        {
            return storage.InsertObject<IEnumerable<Activity>>(ACTIVITY, activities);
        }

        public IObservable<Unit> SetActiveAssignments(IEnumerable<AssignedJobDetails> assignments)
        {
            return storage.InsertObject<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_ACTIVE, assignments);
        }

        public IObservable<Unit> SetPastAssignments(IEnumerable<AssignedJobDetails> assignments)
        {
            return storage.InsertObject<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_PAST, assignments);
        }

        public IObservable<Unit> AddRecommendedJobSummary(RecommendedJob jobSummary)
        {
            // The selector runs only when the result is subscribed to. Each list the read emits is
            // copied, extended by one item and written back. Wait blocks inside the selector until
            // the write finishes, and its Unit becomes this observable's value. Example: a stored
            // list of 3 jobs becomes 4. A failed read skips the write, and a null stored list
            // makes the List constructor throw.
            return GetRecommendedJobs().Select((jobs) =>
            {
                List<RecommendedJob> updated = new List<RecommendedJob>(jobs);
                updated.Add(jobSummary);
                return SetRecommendedJobSummaries(updated).Wait();
            });
        }

        public IObservable<Unit> AddOfferedJobSummary(OfferedJob jobSummary)
        {
            // Uses the same read, copy, append and write steps as above. Nothing checks for
            // duplicates, so an offer already in the list is appended again.
            return GetOfferedJobs().Select((jobs) =>
            {
                List<OfferedJob> updated = new List<OfferedJob>(jobs);
                updated.Add(jobSummary);
                return SetOfferedJobSummaries(updated).Wait();
            });
        }

        public IObservable<Unit> AddActiveAssignment(AssignedJobDetails job)
        {
            // Changes only the active list; the per-id entry read by GetAssignmentDetails needs
            // its own SetAssignmentDetails call.
            return GetActiveAssignments().Select((jobs) =>
            {
                List<AssignedJobDetails> updated = new List<AssignedJobDetails>(jobs);
                updated.Add(job);
                return SetActiveAssignments(updated).Wait();
            });
        }

        public IObservable<Unit> AddPastAssignment(AssignedJobDetails job)
        {
            // Adding here leaves the job in the active list, so moving it out takes a separate
            // SetActiveAssignments call.
            return GetPastAssignments().Select((jobs) =>
            {
                List<AssignedJobDetails> updated = new List<AssignedJobDetails>(jobs);
                updated.Add(job);
                return SetPastAssignments(updated).Wait();
            });
        }

        public IObservable<Unit> AddActivity(Activity activity)
        {
            // The new activity goes at the end, so it is last in the stored order.
            return GetActivities().Select((activities) =>
            {
                List<Activity> updated = new List<Activity>(activities);
                updated.Add(activity);
                return SetActivities(updated).Wait();
            });
        }

        public IObservable<IEnumerable<Interview>> GetInterviews()
        {
            // Interviews have no Add method, so any change goes through SetInterviews with the
            // full list.
            return storage.GetObject<IEnumerable<Interview>>(INTERVIEWS);
        }

        public IObservable<Unit> SetInterviews(IEnumerable<Interview> interviews)
        {
            return storage.InsertObject<IEnumerable<Interview>>(INTERVIEWS, interviews);
        }

        public IObservable<IEnumerable<AssignedJobDetails>> GetActiveAssignmentsTemp()
        {
            // A second active list under its own key; writing it leaves ASSIGNMENTS_ACTIVE
            // untouched, and writing ASSIGNMENTS_ACTIVE leaves this one untouched.
            return storage.GetObject<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_ACTIVE_TEMP);
        }

        public IObservable<Unit> SetActiveAssignmentsTemp(IEnumerable<AssignedJobDetails> assignments)
        {
            return storage.InsertObject<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_ACTIVE_TEMP, assignments);
        }
    }
}
