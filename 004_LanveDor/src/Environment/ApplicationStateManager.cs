/*
 * Simulates a staffing job flow for demo mode by rewriting lists held in IDemoModeStorage:
 * recommended jobs become offers after a delay, offers become active assignments, and a timer
 * moves active assignments into past assignments. Mode switches publish
 * ApplicationStateChangedEvent and assignment changes publish JobsUpdatedEvent through the Prism
 * event aggregator, so subscribers reload from storage. Local inbox notifications are scheduled
 * with a SentDate a fixed number of seconds or minutes ahead, so a demo produces a timed sequence
 * of messages. After assignments start or end, the user's CRM status is written to storage and the
 * user provider is refreshed. Timer callbacks check IsInDemoMode when they fire, so leaving demo
 * mode stops their storage changes even though the timers keep running.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Prism.Events;
using LanveDor.Common;
using LanveDor.Controls.Effects;
using LanveDor.DemoMode;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Utils;

namespace LanveDor.Environment
{
    public class ApplicationStateManager : IApplicationStateManager
    {
        private readonly IEventAggregator eventAggregator;
        private readonly IPushNotificationService pushNotificationsService;
        private readonly ILocalNotificationService localNotificationService;
        private readonly IDemoModeStorage storage;
        private readonly IUserProvider userProvider;

        /// <summary>
        /// Only stores the initial flag and dependencies; nothing is published here, so subscribers
        /// first hear of the mode through EnableDemoMode or DisableDemoMode.
        /// </summary>
        public ApplicationStateManager(bool IsInDemoMode, IEventAggregator eventAggregator, IDemoModeStorage storage, IUserProvider userProvider, IPushNotificationService pushNotificationsService, ILocalNotificationService localNotificationService)
        {
            this.IsInDemoMode = IsInDemoMode;
            this.userProvider = userProvider;
            this.localNotificationService = localNotificationService;
            this.storage = storage;
            this.eventAggregator = eventAggregator;
            this.pushNotificationsService = pushNotificationsService;
        }

        /// <summary>
        /// Setting this property directly changes the flag without publishing an event or touching
        /// push registration; the two methods below do both.
        /// </summary>
        public bool IsInDemoMode { get; set; }

        /// <summary>
        /// The flag is set before DispatchStateChanged so the published args carry true. Push
        /// notifications are deregistered here, but DisableDemoMode does not register them again.
        /// </summary>
        public void EnableDemoMode()
        {
            IsInDemoMode = true;
            pushNotificationsService.DeregisterFromNotifications();
            DispatchStateChanged();
        }

        public void DisableDemoMode()
        {
            IsInDemoMode = false;
            DispatchStateChanged();
        }

        void DispatchStateChanged()
        {
            // The args hold a snapshot of the flag at publish time, not a live reference to this
            // manager.
            var args = new ApplicationStateChangedEventArgs
            {
                IsInDemoMode = IsInDemoMode
            };

            eventAggregator.GetEvent<ApplicationStateChangedEvent>().Publish(args);
        }

        /// <summary>
        /// Sequence: copy temporary assignments into the active list, give each active assignment
        /// an EndDate 60 seconds from now (UTC), wait 5 seconds, clear interviews, mark the user
        /// Assigned, publish JobsUpdatedEvent, then start a one-minute timer that ends assignments.
        /// For example, if it is called at 12:00:00 UTC, the EndDate becomes 12:01:00 UTC, and the
        /// timer starts at about 12:00:05.
        /// </summary>
        public async Task InitializeAssignmentData()
        {
            Log.Debug($"ApplicationStateManager InitializeData");

            var assignments = await storage.GetActiveAssignmentsTemp();

            await storage.SetActiveAssignments(assignments);

            // The list is read back after the write, so the EndDate edits apply to what storage
            // now returns and are then saved again.
            var newAssignments = await storage.GetActiveAssignments();

            // If the list is null or empty, the EndDate rewrite is skipped; the delay, interview
            // clearing and status update still run.
            if (newAssignments != null && newAssignments.Any())
            {
                foreach (var job in newAssignments)
                {
                    job.EndDate = DateTime.UtcNow.AddSeconds(60);
                }
                await storage.SetActiveAssignments(newAssignments);
            }
            // During these 5 seconds, stored interviews and the user's old CRM status stay visible
            // to anything that reads storage.
            await Task.Delay(5000);
            await storage.SetInterviews(Enumerable.Empty<Interview>());

            await UpdateCurrentUserCrmStatus(CrmStatus.Assigned);

            eventAggregator.GetEvent<JobsUpdatedEvent>().Publish(null);

            // The timer is held only in a local variable, so no member of this class can stop it
            // later; the IsInDemoMode check inside the callback is the only gate.
            var endAssignmentsTimer = new Timer(TimeSpan.FromMinutes(1));
            endAssignmentsTimer.OnTimer += async (sender, e) =>
            {
                if (IsInDemoMode)
                {
                    await EndCurrentAssignments();
                }
            };
            endAssignmentsTimer.Start();
        }

        /// <summary>
        /// The notification and the conversion both use a 30-second delay, so the inbox message
        /// about the offer should arrive at about the time the job appears among the offers.
        /// </summary>
        public async Task OfferJob(string recommendedJobId)
        {
            Log.Debug($"[ApplicationStateManager] Converting Job Posting to Offer id {recommendedJobId}");
            var detail = await storage.GetRecommendedJobDetails(recommendedJobId);

            ScheduleNotificationForOffer(detail);

            // N+1 : Convert the job posting to an offer 30 seconds from now
            var pushTimer = new Timer(TimeSpan.FromSeconds(30));
            pushTimer.OnTimer += async (sender, e) =>
            {
                // If demo mode was turned off during the 30 seconds, the job stays recommended.
                // The notification scheduled above is not withdrawn.
                if (!IsInDemoMode)
                {
                    return;
                }

                Log.Debug($"[ApplicationStateManager.OnTimer] OnTimer for Converting Job Posting to Offer id {recommendedJobId}");

                var recs = await storage.GetRecommendedJobs();
                var offers = await storage.GetOfferedJobs();

                // The job is matched by Id in the recommended list and then converted with
                // ToOfferedJob.
                var job = recs.FirstOrDefault(rec => rec.Id == recommendedJobId);
                var offer = job.ToOfferedJob();

                // Copies are made with ToList, so the lists returned by storage are not changed in
                // place. The job is added to offers and removed from recommendations in these
                // copies.
                var newRecs = recs.ToList();
                var newOffers = offers.ToList();
                newOffers.Add(offer);
                newRecs.Remove(job);

                // Recommendations are saved before offers, so between the two writes the job is in
                // neither stored list.
                await storage.SetRecommendedJobSummaries(newRecs);
                await storage.SetOfferedJobSummaries(newOffers);

                Log.Debug($"[ApplicationStateManager.OnTimer] Finished persistence for Converting Job Posting to Offer id {recommendedJobId}");
            };
            Log.Debug($"[ApplicationStateManager] Starting timer for local notification for Offer id {recommendedJobId}");
            pushTimer.Start();
        }

        /// <summary>
        /// The description is filled with the title, company and start date, using the current
        /// culture's short date format ("d"). SentDate is local time 30 seconds ahead, matching the
        /// timer in OfferJob.
        /// </summary>
        public void ScheduleNotificationForOffer(RecommendedJobDetails job)
        {
            Log.Debug($"[ApplicationStateManager] Starting ScheduleNotificationForOffer");

            InboxMessage message = new InboxMessage
            {
                Deeplink = DeeplinkHandler.BuildDeeplinkPathWithParameter("/jobOfferDetails", "jobOfferId", job.Id),
                Description = string.Format(ResourceHelper.GetString("JobOfferPushDescriptionFormat"), job.JobTitle, job.Company, job.StartDate.ToString("d")),
                Title = ResourceHelper.GetString("JobOfferPushTitle"),
                SentDate = DateTime.Now.AddSeconds(30),
                IsUnread = true
            };

            localNotificationService.Schedule(message);

            Log.Debug($"[ApplicationStateManager] Finishing ScheduleNotificationForOffer");
        }

        public async Task AssignJob(string offeredJobId)
        {
            var offers = await storage.GetOfferedJobs();
            var assignments = await storage.GetActiveAssignments();

            // SingleOrDefault throws if two offers share the Id. The assignment details are looked
            // up with the same Id, so an offer and its assignment share an identifier.
            var offer = offers.SingleOrDefault(j => j.Id == offeredJobId);
            var assignment = await storage.GetAssignmentDetails(offeredJobId);

            var newOffers = offers.ToList();
            var newAssignments = assignments.ToList();
            // The offer moves to the assignments in copied lists, which are saved below, active
            // assignments first.
            newAssignments.Add(assignment);
            newOffers.Remove(offer);

            await storage.SetActiveAssignments(newAssignments);
            await storage.SetOfferedJobSummaries(newOffers);

            await UpdateCurrentUserCrmStatus(CrmStatus.Assigned);

            // The assignment reminder is due in 1 minute and the pay stub notice in 1.5 minutes,
            // so they arrive in that order. The pay stub method is async void and is not awaited,
            // so AssignJob can return before pay stubs are read.
            ScheduleNotificationForAssignment(assignment);
            ScheduleNotificationForPayStubs();
        }

        /// <summary>
        /// Called by the timer started in InitializeAssignmentData as well as directly. It marks
        /// every active assignment inactive, moves them all to past assignments, sets the user
        /// Available and publishes JobsUpdatedEvent.
        /// </summary>
        public async Task EndCurrentAssignments()
        {
            Log.Debug($"ApplicationStateManager EndCurrentAssignments");

            var assignments = await storage.GetActiveAssignments();

            // The Active flags are changed on the objects read from storage and reach storage only
            // through the SetPastAssignments call below.
            foreach (var job in assignments)
            {
                job.Active = false;
            }

            var pastAssignments = await storage.GetPastAssignments();

            // Concat puts the assignments just ended ahead of the existing past ones.
            var newPastAssignments = assignments.Concat(pastAssignments);

            // The active list is cleared before the past list is written, so for a moment the
            // ended assignments are in neither stored list.
            await storage.SetActiveAssignments(Enumerable.Empty<AssignedJobDetails>());
            await storage.SetPastAssignments(newPastAssignments);

            await UpdateCurrentUserCrmStatus(CrmStatus.Available);

            eventAggregator.GetEvent<JobsUpdatedEvent>().Publish(null);

            Log.Debug($"ApplicationStateManager Finished EndCurrentAssignments");
        }

        void ScheduleNotificationForAssignment(AssignedJobDetails job)
        {
            // The reminder's description uses the job title and shift start. SentDate is local
            // time one minute ahead.
            InboxMessage message = new InboxMessage
            {
                Deeplink = DeeplinkHandler.BuildDeeplinkPathWithParameter("/assignmentDetails", "assignmentId", job.Id),
                Description = string.Format(ResourceHelper.GetString("AssignmentReminderPushDescriptionFormat"), job.JobTitle, job.ShiftStart),
                Title = ResourceHelper.GetString("AssignmentReminderPushTitle"),
                SentDate = DateTime.Now.AddMinutes(1),
                IsUnread = true
            };

            localNotificationService.Schedule(message);
        }

        async void ScheduleNotificationForPayStubs()
        {
            var payStubs = await storage.GetPayStubs();
            // The loop keeps the latest PeriodEndingDate; of two stubs, the one that ends later
            // wins. If there are no pay stubs, date stays DateTime.MinValue and that value is what
            // gets formatted into the description.
            var date = DateTime.MinValue;

            foreach (var payStub in payStubs)
            {
                if (payStub.PeriodEndingDate > date)
                {
                    date = payStub.PeriodEndingDate;
                }
            }

            InboxMessage message = new InboxMessage
            {
                Deeplink = "/payStubs",
                Description = string.Format(ResourceHelper.GetString("PayStubsPushDescriptionFormat"), date.ToString("d")),
                Title = ResourceHelper.GetString("PayStubsPushTitle"),
                SentDate = DateTime.Now.AddMinutes(1.5),
                IsUnread = true
            };

            localNotificationService.Schedule(message);
        }

        async Task UpdateCurrentUserCrmStatus(CrmStatus status)
        {
            // With no provider or no current user, user is null and the status is not set, but
            // SetCurrentUser is still called with that null.
            var user = userProvider?.CurrentUser;

            if (user != null)
            {
                user.CrmStatus = status;
            }

            await storage.SetCurrentUser(user);
            // The provider is refreshed after the storage write, so its cached user reflects the
            // status just saved.
            await userProvider.RefreshWithCache();
        }

        /// <summary>
        /// Schedules a notification for in person interview confirmation (DM)
        /// 
        /// IsInDemoMode should be true while calling this method.
        /// </summary>
        public void ScheduleNotificationForInPersonInterviewConfirmation(Interview interview)
        {
            // The five interview methods use SentDate offsets of 30, 45, 60, 75 and 90 seconds, so
            // if they are called together their messages arrive in that order. InterviewDate is
            // converted with ToLocalTime, which treats an unspecified DateTime kind as UTC.
            Log.Debug($"[ApplicationStateManager] Starting ScheduleNotificationForInterviewConfirmation");

            InboxMessage message = new InboxMessage
            {
                Deeplink = DeeplinkHandler.BuildDeeplinkPathWithParameter("/interview", "interviewId", interview.Id),
                Description = string.Format(ResourceHelper.GetString("DMInterviewConfirmationNotificationMessage"), App.CurrentApp.Brand.Name,
                interview.InterviewDate.ToLocalTime().ToString("dddd, MMMM dd 'at' hh:mm tt")),
                Title = ResourceHelper.GetString("DMInterviewConfirmationNotificationTitle"),
                SentDate = DateTime.Now.AddSeconds(30),
                IsUnread = true
            };

            localNotificationService.Schedule(message);

            Log.Debug($"[ApplicationStateManager] Finishing ScheduleNotificationForInterviewConfirmation");
        }


        /// <summary>
        /// Schedules a notification for in person interview 2 hours before the scheduled time (DM)
        /// 
        /// IsInDemoMode should be true while calling this method.
        /// </summary>
        public void ScheduleNotificationForInPersonInterviewBeforeTwoHours(Interview interview)
        {
            Log.Debug($"[ApplicationStateManager] Starting ScheduleNotificationForInterviewReminder Before 2 Hours");

            // Here the brand name goes into the title rather than the description; the description
            // is a fixed resource string.
            InboxMessage message = new InboxMessage
            {
                Deeplink = DeeplinkHandler.BuildDeeplinkPathWithParameter("/interview", "interviewId", interview.Id),
                Description = ResourceHelper.GetString("DMInterview2HoursB4ReminderNotificationMessage"),
                Title = string.Format(ResourceHelper.GetString("DMInterview2HoursB4ReminderNotificationTitle"), App.CurrentApp.Brand.Name),
                SentDate = DateTime.Now.AddSeconds(45),
                IsUnread = true
            };

            localNotificationService.Schedule(message);

            Log.Debug($"[ApplicationStateManager] Finishing ScheduleNotificationForInterviewReminder Before 2 Hours");
        }


        /// <summary>
        /// Schedules a notification for in person interview check in remidner (DM)
        /// 
        /// IsInDemoMode should be true while calling this method.
        /// </summary>
        public void ScheduleNotificationForInPersonInterviewCheckInRemidner(Interview interview)
        {
            Log.Debug($"[ApplicationStateManager] Starting ScheduleNotificationForInterview CheckIn Reminder");

            // Both strings come from resources with no formatting, so the interview contributes
            // only its Id in the deeplink.
            InboxMessage message = new InboxMessage
            {
                Deeplink = DeeplinkHandler.BuildDeeplinkPathWithParameter("/interview", "interviewId", interview.Id),
                Description = ResourceHelper.GetString("DMInterviewCheckInReminderNotificationMessage"),
                Title = ResourceHelper.GetString("DMInterviewCheckInReminderNotificationTitle"),
                SentDate = DateTime.Now.AddSeconds(60),
                IsUnread = true
            };

            localNotificationService.Schedule(message);

            Log.Debug($"[ApplicationStateManager] Finishing ScheduleNotificationForInterview CheckIn Reminder");
        }



        /// <summary>
        /// Schedules a notification for phone interview confirmation (DM)
        /// 
        /// IsInDemoMode should be true while calling this method.
        /// </summary>
        public void ScheduleNotificationForPhoneInterviewConfirmation(Interview interview)
        {
            Log.Debug($"[ApplicationStateManager] Starting ScheduleNotificationForPhoneInterviewConfirmation");

            // time1 is moved down to the start of its half-hour slot, and time2 is one hour after
            // that. For example, 14:47 becomes 14:30 to 15:30, and 14:10 becomes 14:00 to 15:00.
            DateTime time1 = interview.InterviewDate;
            var time2 = new DateTime();

            // Calculating time 2 for 1 hour interview slot
            if (time1.Minute >= 0 && time1.Minute <= 29) 
            {
                // Only minutes are removed, so any seconds or milliseconds in InterviewDate remain
                // in time1 and time2; the "h:mm tt" format below hides them.
                time1 = time1.AddMinutes(-time1.Minute);
                time2 = time1.AddMinutes(60);
            }
            else if (time1.Minute >= 30 && time1.Minute <= 59)
            {
                time1 = time1.AddMinutes(-(time1.Minute - 30));
                time2 = time1.AddMinutes(60);
            }

            InboxMessage message = new InboxMessage
            {
                Deeplink = DeeplinkHandler.BuildDeeplinkPathWithParameter("/interview", "interviewId", interview.Id),
                Description = string.Format(ResourceHelper.GetString("DMPhoneInterviewConfirmationNotificationMessage"), App.CurrentApp.Brand.Name,
                                            interview.InterviewDate.ToLocalTime().ToString("dddd, MMMM dd"), time1.ToLocalTime().ToString("h:mm tt").ToLower(), time2.ToLocalTime().ToString("h:mm tt").ToLower()),
                Title = ResourceHelper.GetString("DMPhoneInterviewConfirmationNotificationTitle"),
                SentDate = DateTime.Now.AddSeconds(75),
                IsUnread = true
            };

            localNotificationService.Schedule(message);

            Log.Debug($"[ApplicationStateManager] Finishing ScheduleNotificationForPhoneInterviewConfirmation");
        }

        /// <summary>
        /// Schedules a notification for phone interview 1 hour before the scheduled time (DM)
        /// 
        /// IsInDemoMode should be true while calling this method.
        /// </summary>
        public void ScheduleNotificationForPhoneInterviewBeforeOneHours(Interview interview)
        {
            Log.Debug($"[ApplicationStateManager] Starting ScheduleNotificationForPhoneInterviewReminder Before 1 Hour");

            InboxMessage message = new InboxMessage
            {
                Deeplink = DeeplinkHandler.BuildDeeplinkPathWithParameter("/interview", "interviewId", interview.Id),
                Description = string.Format(ResourceHelper.GetString("DMPhoneInterview1HourB4ReminderNotificationMessage"), PhoneMaskEffect.FormatPhone(userProvider?.CurrentUser?.CellPhoneNumber)),
                Title = string.Format(ResourceHelper.GetString("DMPhoneInterview1HourB4ReminderNotificationTitle"), App.CurrentApp.Brand.Name),
                SentDate = DateTime.Now.AddSeconds(90),
                IsUnread = true
            };

            localNotificationService.Schedule(message);

            Log.Debug($"[ApplicationStateManager] Finishing ScheduleNotificationForPhoneInterviewReminder Before 1 Hour");
        }
    }
}
