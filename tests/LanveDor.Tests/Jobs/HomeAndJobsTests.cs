/*
 * Drives the app through PhoneHarness, which takes text commands such as "tap X" or "type Field
 * value" and returns the screen rendered as text, while the server's Store holds the account JSON
 * the app reads and writes. Home builds a fresh signed-in phone for each fact, optionally editing
 * jane.doe's data under the store lock first. Each fact then taps through one job flow and checks
 * both the rendered screen and the account JSON the server ended up with. The assertions match the
 * rendering's markers: "(LABEL)" for a button, ", disabled" added when it is off, "<text>" for a
 * list entry and "== Title ==" for a page heading.
 */
using System;
using System.Linq;
using LanveDor.Tests.Phone;
using Newtonsoft.Json.Linq;
using Server;

namespace LanveDor.Tests.Jobs
{
    /// <summary>The home screen and the job jobs, on the phone against the server stand-in (jane.doe of data.json:
    /// an active assignment A-3001 "Packer", an offer J-2003 "Assembly Line Worker", a PWO J-2004 "Event Setup Crew", an interview).</summary>
    public class HomeAndJobsTests
    {
        /// <summary>
        /// Used for waits right after sign-in, when the first screen still has to load from the
        /// server.
        /// </summary>
        static readonly TimeSpan Long = TimeSpan.FromSeconds(40);

        // The version the brand's manifest gives (versionName 1.0); the phone harness leaves the test host's version in AppInfo.
        static void BrandVersion() => Xamarin.Essentials.AppInfo.VersionString = "1.0.0";

        // Signs jane.doe in (after `setup` changed her server data), answers the store-version alert and shows the cards as a list.
        static PhoneHarness Home(Action<JObject> setup = null)
        {
            var phone = new PhoneHarness();
            // Runs before sign-in, so the store-version check compares the server's version
            // against 1.0.0.
            phone.RunInPhone(typeof(HomeAndJobsTests), nameof(BrandVersion));
            if (setup != null)
                lock (phone.Store.Lock) setup(phone.Store.Account("jane.doe"));
            phone.SignIn();
            phone.WaitFor("New app update", Long);
            phone.Execute("tap LATER");
            // Switches the home cards to the list view, where the card titles appear as "<title>"
            // entries.
            phone.Execute("tap List");
            return phone;
        }

        // Carries out the command, then waits for what it leads to.
        static string Open(PhoneHarness phone, string command, string text)
        {
            // Execute returns the screen at once; WaitFor keeps reading it until the text shows
            // up, which covers pages that load from the server.
            phone.Execute(command);
            return phone.WaitFor(text);
        }

        // Shows the screen until `text` has left it.
        static string WaitGone(PhoneHarness phone, string text)
        {
            // Polls with no pause for up to 20 seconds; the assertion after the loop reports the
            // last screen if the text never left.
            var end = DateTime.UtcNow + TimeSpan.FromSeconds(20);
            var screen = phone.Screen();
            while (screen.Contains(text) && DateTime.UtcNow < end)
                screen = phone.Screen();
            Assert.DoesNotContain(text, screen);
            return screen;
        }

        /// <summary>
        /// Reads the status the server holds for the job; First throws when the id is not in the
        /// account.
        /// </summary>
        static string JobStatus(PhoneHarness phone, string id) => (string)phone.Account()["jobs"].First(j => (string)j["JobId"] == id)["Status"];

        static JToken LastActivity(PhoneHarness phone) => phone.Account()["activity"].Last();

        [Fact]
        public void HomeShowsTheCardsFromTheServerAndTheMenuLeadsToItsPages()
        {
            // Home() has seen the store-version alert: the server's store page gives a newer version than the app's.
            using var phone = Home();
            var list = phone.Screen();
            // The asterisks mark the selected tab.
            Assert.Contains("tabs: Pay stubs | *Home* | Assignment", list);
            Assert.Contains("<Packer>", list);
            Assert.Contains("<Assembly Line Worker>", list);
            Assert.Contains("<Event Setup Crew>", list);
            Assert.Contains("STARTS AT 4:00 PM", list);
            Assert.DoesNotContain("Warehouse Associate", list); // matched jobs only when there is nothing else

            // Each pass opens the ≡ menu, checks the item is listed, taps it and waits for its
            // heading; Home comes last so the loop ends on the home page.
            foreach (var (item, title) in new[] { ("Availability", "== Availability =="), ("Resources", "== Resources =="), ("Settings", "== Settings =="),
                         ("Contact us", "== Contact us =="), ("Refer & Earn", "== Refer & Earn =="), ("Home", "== Home ==") })
            {
                Assert.Contains("(" + item + ")", phone.Execute("tap ≡"));
                phone.Execute("tap " + item);
                phone.WaitFor(title);
            }
        }

        [Fact]
        public void TheAssignmentsTabListsTheActiveAssignments()
        {
            using var phone = Home();
            var tab = phone.Execute("tap Assignment");
            Assert.Contains("<Packer>", tab);
            Assert.Contains("<Location: 55 Oven Street Springfield, IL 62704>", tab);
            Assert.DoesNotContain("Assembly Line Worker", tab);
        }

        [Fact]
        public void JobDetailsShowEachCardTypeFromTheServer()
        {
            using var phone = Home();
            // The ACCEPT button appears only once the offer's details have loaded.
            var offer = Open(phone, "tap Assembly Line Worker", "(ACCEPT)");
            Assert.Contains("JOB OFFER", offer);
            Assert.Contains("Assemble door panels on a moving line.", offer);
            Assert.Contains("2 openings", offer);

            phone.Execute("tap Close");
            var assignment = Open(phone, "tap Packer", "(RUNNING LATE)");
            Assert.Contains("ASSIGNMENT", assignment);
            Assert.Contains("Badge at the front desk", assignment); // a detail-only field of GET assignments/{id}
            Assert.Contains("Pat Gray", assignment);

            phone.Execute("tap Close");
            phone.Execute("tap ≡");
            phone.Execute("tap My profile");
            // My profile first shows a page with SKIP before the activity page.
            phone.WaitFor("(SKIP)");
            phone.Execute("tap SKIP");
            phone.WaitFor("== My activity ==");
            Open(phone, "tap My info", "<Machine Operator>");
            var past = phone.Execute("tap Machine Operator");
            if (past.Contains("(DISCARD)")) // the profile page's own leave-without-saving prompt
                phone.Execute("tap DISCARD");
            // Waits for the heading whether or not the discard prompt appeared.
            past = phone.WaitFor("PAST ASSIGNMENT");
            Assert.Contains("River Plastics", past);
            Assert.Contains("1 Past Road", past);
            // A past assignment offers no call-off.
            Assert.DoesNotContain("(NOT COMING)", past);
        }

        [Fact]
        public void ApplyingToAMatchedJobAppliesOnTheServer()
        {
            // Nothing but matched jobs: no assignment, offer or interview.
            using var phone = Home(account =>
            {
                account["assignments"] = new JArray();
                account["interviews"] = new JArray();
                // Marks every offered job rejected so no offer card is left, leaving home with
                // nothing but matched jobs.
                foreach (var job in account["jobs"].Where(j => (string)j["Status"] == "offered"))
                    job["Status"] = "rejected";
            });
            var list = phone.WaitFor("<Warehouse Associate>", Long);
            Assert.Contains("<Forklift Operator>", list);

            var details = Open(phone, "tap Warehouse Associate", "(APPLY)");
            Assert.Contains("Pick, pack and ship orders in a climate-controlled warehouse.", details);

            phone.Execute("tap APPLY");
            Assert.Contains("Your job application has been submitted", phone.WaitFor("application has been submitted"));
            // The tapped Warehouse Associate card is expected to be J-2001 in the account.
            Assert.Equal("applied", JobStatus(phone, "J-2001"));
            Assert.Equal("Applied to job", (string)LastActivity(phone)["Subject"]);
        }

        [Fact]
        public void AcceptingAnOfferShowsTheNewAssignment()
        {
            using var phone = Home();
            Open(phone, "tap Assembly Line Worker", "(ACCEPT)");
            // The first ACCEPT only shows a confirmation naming the employer; the second one sends
            // the acceptance.
            var confirm = phone.Execute("tap ACCEPT");
            Assert.Contains("You accepted the job at Midwest Motors.", confirm);

            phone.Execute("tap ACCEPT");
            phone.WaitFor("Congrats on the job!");
            var assignment = Open(phone, "tap GOT IT", "(RUNNING LATE)");
            Assert.Contains("NEXT ASSIGNMENT", assignment);
            Assert.Contains("First day", assignment);
            Assert.Equal("accepted", JobStatus(phone, "J-2003"));
            // The new assignment is expected to be added last, with an id made of "A-" and the job
            // id.
            Assert.Equal("A-J-2003", (string)phone.Account()["assignments"].Last()["AssignmentId"]);
        }

        [Fact]
        public void DecliningAnOfferNeedsAReasonAndSendsIt()
        {
            using var phone = Home();
            Open(phone, "tap Assembly Line Worker", "(DECLINE)");
            var page = phone.Execute("tap DECLINE");
            Assert.Contains("== Decline offer ==", page);
            Assert.Contains("(SUBMIT, disabled)", page);
            foreach (var reason in new[] { "Too far away", "Pay rate too low", "Schedule does not work for me", "Other" })
                Assert.Contains("<" + reason + ">", page);

            // Tapping a disabled button returns a notice instead of acting, and the job stays
            // offered on the server.
            Assert.Contains("\"SUBMIT\" is disabled", phone.Execute("tap SUBMIT"));
            Assert.Equal("offered", JobStatus(phone, "J-2003"));

            Assert.Contains("(SUBMIT)", phone.Execute("tap Pay rate too low"));
            phone.Execute("tap SUBMIT");
            // The declined card leaves the list only after the app reloads it, hence the wait.
            Assert.Contains("<Event Setup Crew>", WaitGone(phone, "Assembly Line Worker"));
            Assert.Equal("rejected", JobStatus(phone, "J-2003"));
            // The reason chosen as "Pay rate too low" is stored as "Pay".
            Assert.Equal("Pay", (string)phone.Account()["jobs"].First(j => (string)j["JobId"] == "J-2003")["RejectionReason"]);
        }

        [Fact]
        public void APwoCanBeAnsweredInterestedOrNotInterested()
        {
            // A second work opportunity beside J-2004.
            using var phone = Home(account =>
            {
                // DeepClone so the added job shares no tokens with J-2004; only its id and title
                // change.
                var pwo = (JObject)account["jobs"].First(j => (string)j["JobId"] == "J-2004").DeepClone();
                pwo["JobId"] = "J-2005";
                pwo["JobTitle"] = "Stage Crew";
                ((JArray)account["jobs"]).Add(pwo);
            });
            var details = Open(phone, "tap Event Setup Crew", "(INTERESTED)");
            Assert.Contains("Work opportunity", details);
            phone.Execute("tap NOT INTERESTED");
            // NOT INTERESTED stores the job as rejected and takes its card off the list.
            Assert.Contains("<Stage Crew>", WaitGone(phone, "Event Setup Crew"));
            Assert.Equal("rejected", JobStatus(phone, "J-2004"));

            Open(phone, "tap Stage Crew", "(INTERESTED)");
            phone.Execute("tap INTERESTED");
            Assert.Contains("We will be in touch about this opportunity.", phone.WaitFor("Thanks!"));
            Assert.Equal("interested", JobStatus(phone, "J-2005"));
        }

        [Fact]
        public void FavouritesAndJobSearchStayHiddenByTheAppsFlags()
        {
            // The UI config turns favourites on, but the start-up flow never reads it (ShowFavoriteJobs/ShowJobSearch stay off).
            using var phone = Home();
            // The server's UI config does switch favourites on, so the hidden entries below come
            // from the app's own flags.
            Assert.True((bool)phone.Store.Data["uiConfig"]["ShowFavoriteJobs"]);
            Assert.DoesNotContain("Favorites", phone.Execute("tap ≡"));
            phone.Execute("tap Home");
            phone.Execute("tap List");
            var details = Open(phone, "tap Assembly Line Worker", "(ACCEPT)");
            Assert.DoesNotContain("Favorite", details);
            Assert.DoesNotContain("Search Zip, City, State", phone.Execute("tap Close"));
        }

        [Fact]
        public void CallsCalendarAndDirectionsOpenOnThePhoneAndCallsAreRecorded()
        {
            // The assignment starts the day after tomorrow, so its first day can go in the calendar.
            using var phone = Home(account => account["assignments"].First(a => (string)a["AssignmentId"] == "A-3001")["StartDate"] =
                Store.Format(DateTime.Today.AddDays(2)));
            Open(phone, "tap Packer", "(ADD TO GOOGLE CALENDAR)");

            // The calendar event title joins the brand, "First day", the job title and the place
            // with " - ".
            Assert.Contains("insert content://com.android.calendar/events: title=RendaDex - First day - Packer - Sunrise Bakery",
                phone.Execute("tap ADD TO GOOGLE CALENDAR"));
            // The geo query is percent-encoded: %2C is a comma, %28 and %29 are parentheses and
            // %20 a space, giving 39.78,-89.67(Sunrise Bakery).
            Assert.Contains("open geo:0,0?q=39.78%2C-89.67%28Sunrise%20Bakery%29", phone.Execute("tap GET DIRECTIONS"));

            Assert.Contains("dial tel:2175550111", phone.Execute("tap Lee Chan"));
            // Each call tap also adds an activity entry on the server, naming whom was called.
            Assert.Equal("Called Lee Chan", (string)LastActivity(phone)["Subject"]);
            Assert.Contains("dial tel:8005550100", phone.Execute("tap 8005550100"));
            Assert.Equal("Called RendaDex", (string)LastActivity(phone)["Subject"]);
            Assert.Equal("Outbound call about Packer", (string)LastActivity(phone)["Description"]);
        }

        [Fact]
        public void ReportingNotComingConfirmsThePhoneAndAllowsOneCallOffADay()
        {
            using var phone = Home();
            Open(phone, "tap Packer", "(NOT COMING)");
            // NOT COMING first asks for a reason.
            Assert.Contains("<I am sick>", phone.Execute("tap NOT COMING"));
            phone.Execute("tap I am sick");
            var disclaimer = phone.Execute("tap CONTINUE");
            Assert.Contains("Please confirm your phone number so your supervisor can reach you.", disclaimer);
            Assert.Contains("(CONFIRM CALL-OFF, disabled)", disclaimer);

            phone.Execute("tap UPDATE YOUR NUMBER?");
            phone.Execute("type Phone number 2175559999");
            // The typed 2175559999 is shown and saved on the server as (217) 555-9999.
            Assert.Contains("<Is (217) 555-9999 the best number to reach you?>", phone.Execute("tap Update number"));
            Assert.Equal("(217) 555-9999", (string)phone.Account()["user"]["CellPhoneNumber"]);

            // Tapping the confirmation line is what enables CONFIRM CALL-OFF.
            phone.Execute("tap Is (217) 555-9999 the best number to reach you?");
            phone.Execute("tap CONFIRM CALL-OFF");
            Assert.Contains("we let RendaDex know you are not coming", phone.WaitFor("you are not coming"));
            var report = phone.Account()["assignments"].First(x => (string)x["AssignmentId"] == "A-3001")["Reports"].Single();
            Assert.Equal("NoShow", (string)report["Type"]);
            // The reason arrives as an integer code, not the label that was tapped.
            Assert.Equal(754440000, (int)report["Reason"]);
            // A second call-off the same day: the app refuses it.
            Assert.Contains("(NOT COMING, disabled)", phone.Screen());
        }

        [Fact]
        public void ReportingRunningLateSendsTheMinutesAndShowsTheAlert()
        {
            using var phone = Home();
            Open(phone, "tap Packer", "(RUNNING LATE)");
            // SUBMIT stays disabled until a duration is chosen and the phone number is confirmed.
            Assert.Contains("(SUBMIT, disabled)", phone.Execute("tap RUNNING LATE"));
            phone.Execute("tap 20 minutes");
            Assert.Contains("(SUBMIT)", phone.Execute("tap Is (555) 123-4567 the best number to reach you?"));

            phone.Execute("tap SUBMIT");
            Assert.Contains("We will let RendaDex know you will be 20 minutes late.", phone.WaitFor("20 minutes late"));
            var report = phone.Account()["assignments"].First(x => (string)x["AssignmentId"] == "A-3001")["Reports"].Single();
            Assert.Equal("Late", (string)report["Type"]);
            // The 20 from "20 minutes" is sent as the report's Duration.
            Assert.Equal(20, (int)report["Duration"]);
            // OK closes the alert and returns to the job details page.
            Assert.Contains("== Job details ==", phone.Execute("tap OK"));
        }
    }
}
