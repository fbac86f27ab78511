/*
 * Drives the app's interview screens through a phone harness and checks both what the screen shows
 * and the account data the harness store holds afterwards. Each test builds its own harness, signs
 * in, and reaches an interview either from the home screen's snackbar or from the first interview
 * card. Some tests first edit the stored account under the store's lock, so the app reads the
 * changed data when it loads. Screens are matched as plain text, with buttons appearing in
 * parentheses, so the literal strings in the tests must match the app's wording exactly.
 */
using System;
using System.Linq;
using LanveDor.Tests.Phone;
using Newtonsoft.Json.Linq;

namespace LanveDor.Tests.Jobs
{
    /// <summary>The interview jobs on the phone, against the server stand-in's scheduling API.</summary>
    public class InterviewJobsTests
    {
        /// <summary>
        /// Forty seconds, for the waits that cover sign-in and the first load of the home screen.
        /// </summary>
        static readonly TimeSpan Long = TimeSpan.FromSeconds(40);

        /// <summary>
        /// Single throws unless exactly one interview matches, so the tests that pass i =&gt; true
        /// also check that the account holds exactly one interview.
        /// </summary>
        static JObject Interview(PhoneHarness phone, Func<JToken, bool> which) =>
            (JObject)phone.Account()["interviews"].Single(which);

        // Signs jane.doe in and opens her first interview card from the home screen.
        static string OpenInterviewCard(PhoneHarness phone)
        {
            phone.SignIn();
            // Waits for the first VIEW DETAILS button, which belongs to the first interview card
            // on the home screen.
            phone.WaitFor("(VIEW DETAILS)", Long);
            phone.Execute("tap VIEW DETAILS");
            // The Cancel interview button shows that the details page has loaded; its screen text
            // is returned to the caller.
            return phone.WaitFor("(Cancel interview)");
        }

        // The home screen's interview snackbar ("Schedule"), shown once the handbook one is closed.
        static void TapInterviewSnackbar(PhoneHarness phone)
        {
            // Polls until SCHEDULE shows or 40 seconds pass, closing any snackbar that sits in
            // front of it.
            var end = DateTime.UtcNow + Long;
            var screen = phone.Screen();
            while (!screen.Contains("(SCHEDULE)"))
            {
                // The exception carries the last screen so a failed run shows what was displayed
                // instead.
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("no interview snackbar; the screen:\n" + screen);
                // Execute returns the screen after the tap, so closing a snackbar also refreshes
                // the screen that the loop checks next.
                screen = screen.Contains("(CLOSE)") ? phone.Execute("tap CLOSE") : phone.Screen();
            }
            phone.Execute("tap SCHEDULE");
        }

        [Fact]
        public void SelfScheduleAnInterviewOrAskForACall()
        {
            using var phone = new PhoneHarness();
            phone.SignIn();
            TapInterviewSnackbar(phone);
            // The branch address appears on the scheduling page once the snackbar's SCHEDULE tap
            // has loaded it.
            var screen = phone.WaitFor("Springfield, IL 62701");
            Assert.Contains("Springfield branch", screen);

            phone.Execute("tap Call me to schedule");
            phone.Execute("tap Request a call");
            phone.WaitFor("== Home ==");
            // Asking for a call must set this flag in the stored user before the booking part of
            // the test starts.
            Assert.True((bool)phone.Account()["user"]["IsFlaggedForSASCall"]);

            TapInterviewSnackbar(phone);
            phone.WaitFor("(Call me to schedule)");
            // The second pass books a slot, even though a call was requested in the first pass.
            phone.Execute("tap Schedule");
            screen = phone.WaitFor("1:30 pm");
            Assert.Contains("9:00 am", screen);
            phone.Execute("tap Phone");
            // After Phone is chosen, the 9:00 am slot is no longer listed, while the 1:30 pm slot
            // is still there to be tapped.
            Assert.DoesNotContain("9:00 am", phone.Screen());
            phone.Execute("tap 1:30 pm");
            phone.Execute("tap Schedule");

            // The booking's confirmation (the number and the time window), closed by back onto the details.
            screen = phone.WaitFor("We will call you at (555) 123-4567 between 1:30pm and 2:30pm on ");
            // The card shows a 30-minute range, while the message above states a one-hour calling
            // window.
            Assert.Contains("1:30 PM - 2:00 PM", screen);
            phone.Execute("back");
            // The loop has an empty body: it rereads the screen until the confirmation text is
            // gone or 40 seconds pass, and the assertions below then check the last screen read.
            for (var end = DateTime.UtcNow + Long; (screen = phone.Screen()).Contains("between 1:30pm") && DateTime.UtcNow < end;) { }
            Assert.DoesNotContain("between 1:30pm and 2:30pm", screen);
            Assert.Contains("PHONE INTERVIEW", screen);
            var jane = phone.Account();
            var booked = jane["interviews"].Single(i => (string)i["Title"] == "Phone interview");
            // Tomorrow at 0:00 plus 13 hours plus 30 minutes gives the 1:30 pm slot that was
            // tapped.
            Assert.Equal(DateTime.Today.AddDays(1).AddHours(13).AddMinutes(30), (DateTime)booked["InterviewDate"]);
            // Once booked, the slot with id S-12 no longer appears in any day's TimeSlots list.
            Assert.DoesNotContain(jane["timeSlots"].SelectMany(d => d["TimeSlots"]), s => (string)s["TimeSlotEntityId"] == "S-12");
            Assert.False((bool)jane["user"]["NeedsInterview"]);
            // Booking clears the flag that the call request set earlier in this test.
            Assert.False((bool)jane["user"]["IsFlaggedForSASCall"]);
        }

        [Fact]
        public void InterviewDetailsAndPhoneNumberUpdate()
        {
            using var phone = new PhoneHarness();
            // The change is made under the store's lock and before sign-in, so the app reads it
            // when it loads the account.
            lock (phone.Store.Lock) phone.Store.Account("jane.doe")["interviews"][0]["InterviewMethod"] = 1;   // a phone interview

            var screen = OpenInterviewCard(phone);
            Assert.Contains("PHONE INTERVIEW", screen);
            Assert.Contains("4:00 PM - 4:30 PM", screen);
            // Before the update the number appears as stored, with digits only; after the update
            // it appears formatted.
            Assert.Contains("We will call you at 5551234567.", screen);

            // A phone interview's actions: call the office, not coming (cancel or reschedule), update the number.
            phone.Execute("tap Call");
            // The tap's returned screen records the dial request with the office number.
            Assert.Contains("dial tel:8005550100", phone.Execute("tap RendaDex — 8005550100"));
            // Not coming opens a choice that includes Cancel and reschedule; back returns to the
            // details without choosing.
            Assert.Contains("(Cancel and reschedule)", phone.Execute("tap Not coming"));
            phone.Execute("back");
            phone.Execute("tap Update your number?");
            phone.Execute("type Phone number 2175550123");
            phone.Execute("tap Update number");
            screen = phone.WaitFor("Your phone number has been updated");
            Assert.Contains("We will call you at (217) 555-0123.", screen);
            var jane = phone.Account();
            // Only the digits are compared, so the check holds whatever separators the stored
            // number uses.
            Assert.Equal("2175550123", new string(((string)jane["user"]["CellPhoneNumber"]).Where(char.IsDigit).ToArray()));
            // The update also writes the same string into the interview's CandidatePhone.
            Assert.Equal((string)jane["user"]["CellPhoneNumber"], (string)jane["interviews"][0]["CandidatePhone"]);
        }

        [Fact]
        public void CheckInAtTheInterview()
        {
            using var phone = new PhoneHarness();
            OpenInterviewCard(phone);

            phone.Execute("tap Check in");
            phone.Execute("tap ConfirmCheckIn");
            phone.WaitFor("Thanks for checking in!");
            // After the check-in is confirmed, the only interview's Status reads 1.
            Assert.Equal(1, (int)Interview(phone, i => true)["Status"]);
        }

        [Fact]
        public void RunningLateUnder16MinutesReportsAndLaterAsksToCancel()
        {
            using var phone = new PhoneHarness();
            OpenInterviewCard(phone);

            phone.Execute("tap Running late");
            phone.WaitFor("More than 15 minutes");
            phone.Execute("tap 10 minutes");
            phone.Execute("tap SUBMIT");
            phone.WaitFor("you will be 10 minutes late");
            var report = Interview(phone, i => true)["Reports"].Single();
            // Comparing tuples checks the report's Type and Duration in one assertion.
            Assert.Equal(("late", 10), ((string)report["Type"], (int)report["Duration"]));

            phone.Execute("tap OK");
            phone.WaitFor("(Running late)");
            phone.Execute("tap Running late");
            phone.WaitFor("More than 15 minutes");
            // The second report picks the option above 15 minutes, which leads to the cancel
            // question rather than a plain report.
            phone.Execute("tap More than 15 minutes");
            phone.Execute("tap SUBMIT");
            phone.WaitFor("Do you want to cancel your interview?");
            phone.Execute("tap YES");
            phone.WaitFor("Your interview has been cancelled.");
            Assert.DoesNotContain("Interview not found", phone.Execute("tap OK"));   // the details of the cancelled interview reload
            var interview = Interview(phone, i => true);
            Assert.Equal("cancelled", (string)interview["State"]);
            // The cancellation adds a second report, so Last is the notcoming one and the earlier
            // late report stays.
            Assert.Equal("notcoming", (string)interview["Reports"].Last()["Type"]);
        }

        [Fact]
        public void CancelAndRescheduleOrCancelWithAReasonAndDeactivate()
        {
            using var phone = new PhoneHarness();
            lock (phone.Store.Lock)
            {
                var interviews = (JArray)phone.Store.Account("jane.doe")["interviews"];
                // The clone keeps every field of the first interview; only its Id and date change,
                // to 10:00 tomorrow, written without an offset.
                var tomorrow = (JObject)interviews[0].DeepClone();
                tomorrow["Id"] = "2a9e4d10-5b6c-4d7e-8f90-a1b2c3d4e5f6";
                tomorrow["InterviewDate"] = DateTime.Today.AddDays(1).AddHours(10).ToString("yyyy-MM-dd'T'HH:mm:ss");
                interviews.Add(tomorrow);
            }
            // The card that opens is the first one on the home screen, which the next assertions
            // identify as the interview that is not the clone.
            OpenInterviewCard(phone);

            phone.Execute("tap Not coming");
            phone.Execute("tap Cancel and reschedule");
            phone.WaitFor("(Call me to schedule)");
            var first = Interview(phone, i => (string)i["Id"] != "2a9e4d10-5b6c-4d7e-8f90-a1b2c3d4e5f6");
            Assert.Equal("cancelled", (string)first["State"]);
            // Choosing Cancel and reschedule leaves a single report with ReSchedule set to true.
            Assert.True((bool)first["Reports"].Single()["ReSchedule"]);

            phone.Execute("tap Close");
            // After Close, the remaining 10:00 AM card is the clone, and it is cancelled with a
            // reason.
            phone.WaitFor("10:00 AM");
            phone.Execute("tap VIEW DETAILS");
            phone.WaitFor("(Cancel interview)");
            phone.Execute("tap Cancel interview");
            phone.WaitFor("I am no longer looking for work");
            // Continue before a reason is chosen does nothing.
            var reasons = phone.Execute("tap CONTINUE");
            // The screen must show no crash text and still list the reasons.
            Assert.DoesNotContain("crash:", reasons);
            Assert.Contains("I am no longer looking for work", reasons);
            phone.Execute("tap I am no longer looking for work");
            phone.Execute("tap CONTINUE");
            phone.WaitFor("(CONFIRM)");
            phone.Execute("tap CONFIRM");
            phone.WaitFor("YES, DEACTIVATE");
            phone.Execute("tap YES, DEACTIVATE");
            phone.WaitFor("Welcome! Please sign in.");

            var jane = phone.Account();
            var second = jane["interviews"].Single(i => (string)i["Id"] == "2a9e4d10-5b6c-4d7e-8f90-a1b2c3d4e5f6");
            Assert.Equal("cancelled", (string)second["State"]);
            Assert.Equal("I am no longer looking for work", (string)second["Reports"].Single()["Reason"]);
            // The chosen reason is stored both as text in the report and as the number 754440001
            // in CancelReason.
            Assert.Equal(754440001, (int)second["CancelReason"]);
            // Confirming the deactivation changes the application status and returns the app to
            // the sign-in screen.
            Assert.Equal("Inactive (No Hire)", (string)jane["user"]["ApplicationStatus"]);
        }
    }
}
