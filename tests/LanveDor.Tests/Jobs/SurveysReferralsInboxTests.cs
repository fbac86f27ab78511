/*
 * Drives a simulated phone through PhoneHarness by sending text commands such as "tap X", "open
 * url" and "back", then reading the returned screen text, the account JSON and the harness's
 * store. Each test builds its own harness in a using block, so it is disposed when the test ends.
 * SignIn, Menu and Survey hold the steps the tests share, and LocalMessage is run inside the app
 * through RunInPhone. The tests cover survey deep links, the referral page, the demo-mode inbox
 * and the resources list.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Tests.Phone;
using Newtonsoft.Json.Linq;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Tests.Jobs
{
    /// <summary>Surveys, refer and earn, the notifications inbox, resources.</summary>
    public class SurveysReferralsInboxTests
    {
        /// <summary>
        /// Tab-bar text that SignIn waits for to know the landing screen is up.
        /// </summary>
        const string Home = "tabs: Pay stubs | *Home* | Assignment";
        /// <summary>
        /// Used for the sign-in wait and the referral page load; the other WaitFor calls rely on
        /// the harness's own timeout.
        /// </summary>
        static readonly TimeSpan Long = TimeSpan.FromSeconds(40);

        /// <summary>
        /// Screen text shows buttons in parentheses, so "(LATER)" is tapped by its bare label, and
        /// only when that optional prompt appears after sign-in.
        /// </summary>
        static void SignIn(PhoneHarness phone, string user = "jane.doe", string password = "Welcome1!")
        {
            phone.SignIn(user, password);
            phone.WaitFor(Home, Long);
            if (phone.Screen().Contains("(LATER)")) phone.Execute("tap LATER");
        }

        /// <summary>
        /// The item is tapped only after ≡ has been tapped.
        /// </summary>
        static void Menu(PhoneHarness phone, string item)
        {
            phone.Execute("tap ≡");
            phone.Execute("tap " + item);
        }

        /// <summary>
        /// Finds the survey by SurveyId in the account JSON; First throws if no survey has that id,
        /// which fails the test.
        /// </summary>
        static JToken Survey(PhoneHarness phone, string id) => phone.Account()["surveys"].First(s => (string)s["SurveyId"] == id);

        [Fact]
        public void SurveyFromTheDeepLinkPostsTheAnswerAndAnsweredOrExpiredSurveysShowTheAlert()
        {
            using var phone = new PhoneHarness();
            SignIn(phone);
            phone.Execute("open rendadex://deeplink/survey?id=SV-5001");
            phone.WaitFor("How was your assignment at River Plastics?");
            phone.Execute("tap Four stars");
            phone.WaitFor("What went well?");
            phone.Execute("tap Pay");
            phone.Execute("tap Email");
            phone.Execute("tap FINISH");
            phone.WaitFor("Thanks for your feedback");
            // The answer is read back from the account: "Four stars" is stored as the string "4",
            // one response code is recorded, and the email choice stores the account's address as
            // ContactValue.
            var answer = Survey(phone, "SV-5001")["Response"];
            Assert.Equal("4", (string)answer["Rating"]);
            Assert.Equal(new[] { 754440001 }, answer["Responses"].Select(r => (int)r).ToArray());
            Assert.Equal("jane.doe@mail.example", (string)answer["ContactValue"]);
            phone.Execute("tap OK");

            // Opening the same link a second time gives the completed alert instead of the
            // questions.
            phone.Execute("open rendadex://deeplink/survey?id=SV-5001");
            Assert.Contains("You already completed the survey for Machine Operator.", phone.WaitFor("Survey completed"));
            phone.Execute("tap OK");

            // The expired one, from its past assignment (My info), through the job details' "Reply".
            Menu(phone, "My profile");
            phone.WaitFor("(SKIP)");
            phone.Execute("tap SKIP");
            phone.WaitFor("My activity");
            phone.Execute("tap My info");
            phone.WaitFor("Pending survey");
            Assert.DoesNotContain("(DISCARD)", phone.Execute("tap Corner Market"));   // nothing was edited: no unsaved-changes prompt
            phone.WaitFor("Would you work at Corner Market again?");
            phone.Execute("tap REPLY");
            Assert.Contains("The survey for Cashier has expired.", phone.WaitFor("Survey expired"));
            // The expired survey must not record an answer; a JSON null cast to string gives null.
            Assert.Null((string)Survey(phone, "SV-5002")["Response"]);
        }

        [Fact]
        public void ReferralDetailsTermsProgramsShareCopyAndQRCode()
        {
            using var phone = new PhoneHarness();
            SignIn(phone);
            Menu(phone, "Refer & Earn");
            var ends = DateTime.Today.AddDays(90); // the Warehouse program's end in the server's data
            // Invariant culture keeps the expected "Ends M/d/yyyy" text independent of the
            // device's locale.
            var page = phone.WaitFor("Ends " + ends.ToString("M/d/yyyy", CultureInfo.InvariantCulture), Long);
            Assert.Contains("Enroll to start earning", page);
            Assert.Contains("No end date", page);
            Assert.DoesNotContain("Expired account bonus", page);

            // The terms come from the server; accepting records it and returns with the code.
            phone.Execute("tap Get started");
            Assert.Contains("You earn the bonus when your friend works the program's minimum hours", phone.WaitFor("(I ACCEPT)"));
            phone.Execute("tap I ACCEPT");
            page = phone.WaitFor("Your referral code");
            Assert.Contains("<JANE7K2>", page);
            Assert.Contains("150.00", page);
            // Accepting the terms must set the accept time on the server's referral record, so the
            // value is no longer JSON null.
            Assert.NotEqual(JTokenType.Null, phone.Account()["referral"]["LastTermsAndConditionsAccept"].Type);

            // Copy, share and the QR code of the referral link.
            const string link = "https://www.rendadex.example/Account/Create?referralCode=JANE7K2";
            // Tapping the code copies the full sign-up link, not the bare code.
            Assert.Contains($"copy \"{link}\"", phone.Execute("tap JANE7K2"));
            Assert.Contains($"share [text/plain]: subject=, text=Join me at RendaDex! Sign up at {link}", phone.Execute("tap SHARE"));
            Assert.Contains("Your QR code", phone.Execute("tap ic_qr_share"));
            phone.Execute("tap Close");

            // All programs and a program's details modal.
            phone.Execute("tap View all");
            phone.WaitFor("== Available offers ==");
            var details = phone.Execute("tap Warehouse");
            // The same end date appears here in the long form, for example "MMMM d, yyyy" gives
            // "January 5, 2030".
            Assert.Contains($"Refer a friend to RendaDex as Warehouse by {ends.ToString("MMMM d, yyyy", CultureInfo.InvariantCulture)}. When they work 80 hours, you earn", details);
            Assert.Contains("<JANE7K2>", details);
            // Closing the modal must remove its text from the screen.
            Assert.DoesNotContain("Refer a friend to", phone.Execute("tap Close"));
        }

        [Fact]
        public void InboxListsTheLocalMessagesOfDemoModeAndOpensTheirDeepLink()
        {
            using var phone = new PhoneHarness();
            // The demo account shows a demo-mode notice, dismissed with OK after the optional
            // LATER prompt.
            phone.SignIn("appdemo", "appdemo");
            phone.WaitFor("You are in demo mode.", Long);
            if (phone.Screen().Contains("(LATER)")) phone.Execute("tap LATER");
            phone.Execute("tap OK");
            // Runs LocalMessage by name inside the app with a title and a deep-link path, which
            // puts a message in the local inbox.
            phone.RunInPhone(typeof(SurveysReferralsInboxTests), nameof(LocalMessage), "Tell us about your job", "/survey?id=fcc07afa-ea52-e811-9429-0050569225f2");
            phone.Execute("tap Notifications");
            phone.WaitFor("Tell us about your job");
            phone.Execute("tap Tell us about your job");
            // Tapping the message follows its deep link to that survey's page.
            Assert.Contains("How would you rate this Job?", phone.WaitFor("Loope's Logistics"));
        }

        [Fact]
        public void ResourcesOpenTheirActionsAndTheHandbookIsDownloaded()
        {
            using var phone = new PhoneHarness();
            SignIn(phone);
            Menu(phone, "Resources");
            phone.WaitFor("ComData Pay Card");
            phone.Execute("tap ComData Pay Card");
            phone.WaitFor("(CALL COMDATA)");
            Assert.Contains("browser http://www.cardholder.comdata.com/", phone.Execute("tap OPEN COMDATA"));
            Assert.Contains("dial tel:8005550111", phone.Execute("tap CALL COMDATA"));
            phone.Execute("back");
            phone.Execute("tap W-2");
            Assert.Contains("open mailto:onlinefeedback@feedback.example?subject=W-2 question", phone.Execute("tap EMAIL ABOUT MY W-2"));
            phone.Execute("back");

            var opened = phone.Execute("tap Read handbook");
            // Picks the output line of the form "file <path> (application/pdf)".
            var file = opened.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith("file ") && l.EndsWith("(application/pdf)"));
            // Cuts off "file " (5 chars) and the suffix, so "file /d/h.pdf (application/pdf)"
            // gives "/d/h.pdf".
            var path = file.Substring(5, file.Length - 5 - " (application/pdf)".Length);
            // The download must land under the harness's data directory, and its text is read to
            // check the content.
            Assert.StartsWith(phone.DataDir, path);
            Assert.Contains("Be on time for every shift.", File.ReadAllText(path));

            // A handbook the storage service can't serve opens nothing, and the app goes on.
            lock (phone.Store.Lock) ((JObject)phone.Store.Data["storageFiles"]).RemoveAll();
            var failed = phone.Execute("tap Read handbook");
            // With no file to serve, the tap must neither crash the app nor open a PDF.
            Assert.DoesNotContain("crash:", failed);
            Assert.DoesNotContain("(application/pdf)", failed);
        }

        // The app sends itself a notification (as demo mode's ApplicationStateManager does): the local inbox gets the message.
        static string LocalMessage(string title, string deeplink) => PhoneScreen.Instance.Launch(() =>
            LanveDor.App.CurrentApp.Resolve<ILocalNotificationService>().Schedule(new InboxMessage
            {
                Title = title, Description = title, Deeplink = deeplink, SentDate = DateTime.Now, IsUnread = true,
            }));
    }
}
