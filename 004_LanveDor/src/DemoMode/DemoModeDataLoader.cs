/*
 * Seeds demo-mode storage from JSON files. Each file is read through the file reader, deserialized
 * with Json.NET, has its date fields shifted and is then written into IDemoModeStorage. LoadData
 * drives the whole run and awaits each storage write in turn, so if a read or deserialization
 * throws, the load stops part-way with the earlier entries already stored. The UpdateDates
 * overloads all go through UpdateDate, which moves each date forward by the gap between
 * DATE_BASELINE and today, so sample data written around that baseline keeps its spacing relative
 * to the current day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using LanveDor.Services.Models;
using LanveDor.Utils;
using Newtonsoft.Json;

namespace LanveDor.DemoMode
{
    public class DemoModeDataLoader : IDemoModeDataLoader
    {
        /// <summary>
        /// Prefix of every data file name; each name below is this prefix plus a file name, and the
        /// {0} in the first three is filled with a number in LoadData.
        /// </summary>
        private const string BASE_DIRECTORY = "DemoModeData.";
        private const string JOB_DETAILS = BASE_DIRECTORY + "jobs.{0}.json";
        private const string ASSIGNMENT_DETAILS = BASE_DIRECTORY + "assignments.{0}.json";
        private const string PAYSTUB_DETAILS = BASE_DIRECTORY + "paystubs.{0}.json";
        private const string CURRENT_USER = BASE_DIRECTORY + "currentUser.json";
        private const string CONFIG = BASE_DIRECTORY + "config.json";
        private const string AVAILABILITY = BASE_DIRECTORY + "availability.json";
        private const string ASSIGNMENTS_ACTIVE = BASE_DIRECTORY + "assignments_active.json";
        private const string ASSIGNMENTS_PAST = BASE_DIRECTORY + "assignments_past.json";
        private const string RECOMMENDED_JOBS = BASE_DIRECTORY + "recommendedJobs.json";
        private const string PAYSTUBS = BASE_DIRECTORY + "paystubs.json";
        private const string REFERRAL_TERMSANDCONDITION = BASE_DIRECTORY + "referral_termsandcondition.json";

        private readonly IDemoModeStorage storage;
        private readonly IFileReader fileReader;

        /// <summary>
        /// Anchor for the sample files: a stored date's distance from this day is kept but measured
        /// from today instead.
        /// </summary>
        private static readonly DateTime DATE_BASELINE = new DateTime(2000, 1, 1);

        public DemoModeDataLoader(IFileReader fileReader, IDemoModeStorage storage)
        {
            this.fileReader = fileReader;
            this.storage = storage;
        }

        public async Task LoadData()
        {
            // Per-item files load first: job and assignment details 1 to 5, then paystub details 1
            // to 4, each paystub stored under the same number as its file.
            await storage.SetJobDetails(UpdateDates(GetData<RecommendedJobDetails>(string.Format(JOB_DETAILS, "1"))));
            await storage.SetJobDetails(UpdateDates(GetData<RecommendedJobDetails>(string.Format(JOB_DETAILS, "2"))));
            await storage.SetJobDetails(UpdateDates(GetData<RecommendedJobDetails>(string.Format(JOB_DETAILS, "3"))));
            await storage.SetJobDetails(UpdateDates(GetData<RecommendedJobDetails>(string.Format(JOB_DETAILS, "4"))));
            await storage.SetJobDetails(UpdateDates(GetData<RecommendedJobDetails>(string.Format(JOB_DETAILS, "5"))));
            await storage.SetAssignmentDetails(UpdateDates(GetData<AssignedJobDetails>(string.Format(ASSIGNMENT_DETAILS, "1"))));
            await storage.SetAssignmentDetails(UpdateDates(GetData<AssignedJobDetails>(string.Format(ASSIGNMENT_DETAILS, "2"))));
            await storage.SetAssignmentDetails(UpdateDates(GetData<AssignedJobDetails>(string.Format(ASSIGNMENT_DETAILS, "3"))));
            await storage.SetAssignmentDetails(UpdateDates(GetData<AssignedJobDetails>(string.Format(ASSIGNMENT_DETAILS, "4"))));
            await storage.SetAssignmentDetails(UpdateDates(GetData<AssignedJobDetails>(string.Format(ASSIGNMENT_DETAILS, "5"))));
            await storage.SetPayStubDetails(UpdateDates(GetData<PayStubDetails>(string.Format(PAYSTUB_DETAILS, "1"))), "1");
            await storage.SetPayStubDetails(UpdateDates(GetData<PayStubDetails>(string.Format(PAYSTUB_DETAILS, "2"))), "2");
            await storage.SetPayStubDetails(UpdateDates(GetData<PayStubDetails>(string.Format(PAYSTUB_DETAILS, "3"))), "3");
            await storage.SetPayStubDetails(UpdateDates(GetData<PayStubDetails>(string.Format(PAYSTUB_DETAILS, "4"))), "4");

            // User, config, availability and terms are stored as read, with no date shift.
            await storage.SetCurrentUser(GetData<User>(CURRENT_USER));
            await storage.SetConfig(GetData<Config>(CONFIG));
            await storage.SetAvailability(GetData<Availability>(AVAILABILITY));
            // Active assignments start empty while the loaded list goes to the temp slot; offered
            // jobs and activities likewise start empty and are not read from any file.
            await storage.SetActiveAssignments(Enumerable.Empty<AssignedJobDetails>());
            await storage.SetActiveAssignmentsTemp(UpdateDates(GetData<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_ACTIVE)));
            await storage.SetPastAssignments(UpdateDates(GetData<IEnumerable<AssignedJobDetails>>(ASSIGNMENTS_PAST)));
            await storage.SetRecommendedJobSummaries(UpdateDates(GetData<IEnumerable<RecommendedJob>>(RECOMMENDED_JOBS)));
            await storage.SetOfferedJobSummaries(Enumerable.Empty<OfferedJob>());
            await storage.SetPayStubSummaries(UpdateDates(GetData<IEnumerable<PayStub>>(PAYSTUBS)));
            await storage.SetActivities(Enumerable.Empty<Activity>());
            await storage.SetTermsAndConditions(GetData<ReferralTermsAndConditions>(REFERRAL_TERMSANDCONDITION));
        }

        /// <summary>
        /// Start date keeps its shifted value even if it lands in the future, while the posting
        /// date is clamped so a job never shows as posted after now.
        /// </summary>
        private RecommendedJobDetails UpdateDates(RecommendedJobDetails job)
        {
            job.StartDate = UpdateDate(job.StartDate);
            job.DatePosted = UpdateDate(job.DatePosted, false);
            return job;
        }

        private PayStubDetails UpdateDates(PayStubDetails payStub)
        {
            payStub.CheckDate = UpdateDate(payStub.CheckDate);
            payStub.PeriodStartingDate = UpdateDate(payStub.PeriodStartingDate);
            payStub.PeriodEndingDate = UpdateDate(payStub.PeriodEndingDate);
            return payStub;
        }

        private IEnumerable<Activity> UpdateDates(IEnumerable<Activity> activities)
        {
            foreach (var activity in activities)
            {
                activity.Date = UpdateDate(activity.Date);
            }

            return activities;
        }

        /// <summary>
        /// Objects are changed in place and the same sequence is returned, so this relies on the
        /// sequence giving back the same objects when enumerated again, as the list Json.NET builds
        /// does.
        /// </summary>
        private IEnumerable<AssignedJobDetails> UpdateDates(IEnumerable<AssignedJobDetails> assignments)
        {
            foreach (var assignment in assignments)
            {
                assignment.StartDate = UpdateDate(assignment.StartDate);
                assignment.EndDate = UpdateDate(assignment.EndDate);
            }
            return assignments;
        }

        private AssignedJobDetails UpdateDates(AssignedJobDetails assignment)
        {
            assignment.StartDate = UpdateDate(assignment.StartDate);
            assignment.EndDate = UpdateDate(assignment.EndDate);
            return assignment;
        }

        private IEnumerable<RecommendedJob> UpdateDates(IEnumerable<RecommendedJob> recommendedJobs)
        {
            foreach (var job in recommendedJobs)
            {
                job.DatePosted = UpdateDate(job.DatePosted, false);
            }

            return recommendedJobs;
        }

        private IEnumerable<PayStub> UpdateDates(IEnumerable<PayStub> paystubs)
        {
            foreach (var paystub in paystubs)
            {
                paystub.PeriodStartingDate = UpdateDate(paystub.PeriodStartingDate);
                paystub.PeriodEndingDate = UpdateDate(paystub.PeriodEndingDate);
            }

            return paystubs;
        }

        /// <summary>
        /// Adds the span from DATE_BASELINE to today's midnight, keeping the time of day; for
        /// example, a value two days after the baseline at 09:00 becomes the day after tomorrow at
        /// 09:00.
        /// </summary>
        private DateTime UpdateDate(DateTime dateTime, bool allowFutureDate = true)
        {
            var paystubDate = dateTime.Add(DateTime.Today.Subtract(DATE_BASELINE));

            // With allowFutureDate false, a shifted value at or after now becomes one hour before
            // now, taking its time from the clock rather than from the file; for example, a
            // baseline-day 10:00 value checked at 09:00 turns into 08:00 today.
            if (!allowFutureDate && paystubDate >= DateTime.Now)
            {
                return DateTime.Now.AddHours(-1);
            }

            return paystubDate;
        }

        /// <summary>
        /// Reads the named file's text through the reader and deserializes it into T with Json.NET;
        /// the dotted name is passed on unchanged.
        /// </summary>
        private T GetData<T>(string fileName)
        {
            var fileData = fileReader.ReadFile(fileName);
            return JsonConvert.DeserializeObject<T>(fileData);
        }
    }
}
