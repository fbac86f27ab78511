/*
 * Keeps a demo-mode activity feed in IDemoModeStorage. Each tracking method builds an Activity
 * from fixed subject and message strings and hands it to RegisterActivity. RegisterActivity reads
 * the stored list, puts the new entry in front and writes the whole list back. GetActivities reads
 * the same storage, sorts the list newest first and delays the result by the storage's latency.
 * The tracking methods start the store update and return without waiting for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using LanveDor.DemoMode;
using LanveDor.Services.Models;
using LanveDor.Services.Repositories;

namespace LanveDor.Services.Fake
{
    public class ActivityRepositoryFake : IActivityRepositoryFake
    {
        /// <summary>
        /// Supplies both the activity list and the simulated latency; every read and write goes
        /// through it.
        /// </summary>
        readonly IDemoModeStorage storage;

        // Activity messages
        const string UPDATED_PROFILE 			= "You updated your Profile Information.";
        const string UPDATED_PROFILE_SUBJECT 	= "Updated Your Profile";
        const string UPDATED_AVAILABILITY 		= "You updated your availability.";
        const string UPDATED_AVAILABILITY_SUBJECT = "Updated Your Availability";
        const string REPORTED_NO_SHOW 			= "You reported you would not be showing up to your Assignment.";
        const string REPORTED_NO_SHOW_SUBJECT 	= "Reported No Show";
        const string REPORTED_LATE 				= "You reported you would be late to your Assignment.";
        const string REPORTED_LATE_SUBJECT 		= "Reported Late Arrival";
        const string DECLINED_JOB 				= "You declined an offer for a Job.";
        const string DECLINED_JOB_SUBJECT 		= "Declined Job Offer";
        const string ACCEPTED_JOB 				= "You accepted an offer for a Job.";
        const string ACCEPTED_JOB_SUBJECT 		= "Accepted Job Offer";
        /// <summary>
        /// Both call templates take only the callee in {0}; e.g. callTo "Front Desk" gives "You
        /// placed a call to Front Desk."
        /// </summary>
        const string PLACE_CALL_TO 				= "You placed a call to {0}.";
        const string PLACE_CAL_TO_JOB 			= "You placed a call to {0} about a Job.";
        const string PLACE_CALL_SUBJECT 		= "Placed Outbound Call";
        const string APPLIED_FOR_JOB_SUBJECT 	= "Applied for Job";
        const string APPLIED_TO_JOB 			= "You applied for a Job.";

        public ActivityRepositoryFake(IDemoModeStorage storage)
        {
            this.storage = storage;
        }

        /// Get activities.
        public IObservable<IEnumerable<Activity>> GetActivities(int page)
        {
            // We are currently returning all the activities without getting into pagination.
            if (page > 1)
            {
                // Any page past the first returns an empty sequence at once, without the latency
                // delay, so a pager reaches the end after one page. Pages 1, 0 and negative
                // numbers all return the full list.
                return Observable.Return(Enumerable.Empty<Activity>());
            }

            // Sorts by Date descending on every emission, so the order does not depend on
            // RegisterActivity having put new entries in front.
            return storage.GetActivities()
                          .Select(activities =>  activities.OrderByDescending(p => p.Date))
                          .Delay(storage.Latency);
		}

        public void TrackOutboundCall(string callTo, string jobTitle = null, string regardingObjectId = null)
        {
            var activity = new Activity
            {
                ActivityType = ActivityType.PlacedOutboundCall,
                Subject = PLACE_CALL_SUBJECT,
                Date = DateTime.UtcNow
            };

            // The job title only selects the template when it is non-empty; its text never appears
            // in the description.
            if (!string.IsNullOrEmpty(jobTitle))
            {
                activity.Description = string.Format(PLACE_CAL_TO_JOB, callTo);
            }
            else
            {
                activity.Description = string.Format(PLACE_CALL_TO, callTo);
            }

            RegisterActivity(activity);
        }

        public void AppliedToJob()
        {
            // Each of these one-line methods passes an activity type, a subject constant and a
            // message constant to the three-argument Activity constructor.
            RegisterActivity(new Activity(ActivityType.AppliedToJob, APPLIED_FOR_JOB_SUBJECT, APPLIED_TO_JOB));
        }

        public void AcceptedJob()
        {
            RegisterActivity(new Activity(ActivityType.AcceptedJobOffer, ACCEPTED_JOB_SUBJECT, ACCEPTED_JOB));
        }

        public void DeclinedJob()
        {
            RegisterActivity(new Activity(ActivityType.DeclinedJobOffer, DECLINED_JOB_SUBJECT, DECLINED_JOB));
        }

        public void RegisterLateForAssignment()
        {
            RegisterActivity(new Activity(ActivityType.ReportedLate, REPORTED_LATE_SUBJECT, REPORTED_LATE));
        }

        public void ReportedNoShow()
        {
            RegisterActivity(new Activity(ActivityType.ReportedNoShow, REPORTED_NO_SHOW_SUBJECT, REPORTED_NO_SHOW));
        }

        public void UpdatedAvailability()
        {
            RegisterActivity(new Activity(ActivityType.UpdatedAvailability, UPDATED_AVAILABILITY_SUBJECT, UPDATED_AVAILABILITY));
        }

        public void UpdatedProfile()
        {
            RegisterActivity(new Activity(ActivityType.UpdatedProfile, UPDATED_PROFILE_SUBJECT, UPDATED_PROFILE));
        }

		/// <summary>
		/// Because this is async void, callers cannot await it: the write may finish after the
		/// tracking method has returned, and an exception here does not reach the caller.
		/// </summary>
		async void RegisterActivity(Activity activity)
        {
            // Awaiting the storage observable yields its last emitted list, through the awaiter
            // from System.Reactive.Linq.
            var activities = await storage.GetActivities();
        
            // The new entry goes first, followed by the stored entries in their existing order;
            // e.g. stored [B, A] plus C is written as [C, B, A].
            var newActivities = new List<Activity> { activity };
            newActivities.AddRange(activities);

            await storage.SetActivities(newActivities);
        }
    }
}
