/*
 * Drives settings, support and platform entry points (deep links, shortcuts, push, the consent
 * banner, background fetch, analytics and resume) through the phone harness, and checks the
 * screen, the harness store and values read inside the app. The helpers Home, Menu and Lands share
 * one pattern: act, then poll the screen text until a page header such as "== Settings ==" shows.
 * Methods under the "run inside the phone" marker are invoked by name through RunInPhone and read
 * or drive the app's own objects. RunConsentPage links the app's web view to a node process that
 * runs the consent page, passing navigations one way and evaluated scripts the other until both
 * sides stop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Tests.Phone;
using Newtonsoft.Json.Linq;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Tests.Jobs
{
    /// <summary>Settings and support and the platform jobs (deep links, shortcuts, push, consent banner,
    /// background fetch, analytics, resume), on the phone against the server stand-in.</summary>
    public class SettingsAndPlatformTests
    {
        /// <summary>
        /// Forty seconds, for waits that span sign-in or an app restart.
        /// </summary>
        static readonly TimeSpan Long = TimeSpan.FromSeconds(40);

        // Signs in and waits for the home screen (its last card), closing the app-update alert if it shows.
        static string Home(PhoneHarness phone)
        {
            // SignIn is followed by a wait for CLOSE, which appears on the home screen's last
            // card; the update alert, if present, is then dismissed with LATER.
            phone.SignIn();
            var screen = phone.WaitFor("(CLOSE)", Long);
            // The caller gets the screen after LATER when the alert was shown, and the screen as
            // waited for otherwise.
            return screen.Contains("New app update") ? phone.Execute("tap LATER") : screen;
        }

        static string Menu(PhoneHarness phone, string item)
        {
            phone.Execute("tap menu");
            phone.Execute("tap " + item);
            // The page header must equal the menu item's text, so this works only for items whose
            // page carries the same title.
            return phone.WaitFor("== " + item + " ==");
        }

        // Waits for the page, skipping the PIN offer that comes before the protected pages (pay stubs).
        static void Lands(PhoneHarness phone, string page)
        {
            var screen = phone.Screen();
            // Rereads the screen until the header shows or 40 seconds pass, tapping SKIP whenever
            // the PIN offer is in the way; the assertion after the loop reports the last screen.
            for (var end = DateTime.UtcNow + Long; !screen.Contains($"== {page} ==") && DateTime.UtcNow < end; screen = phone.Screen())
                if (screen.Contains("Protect your info"))
                    phone.Execute("tap SKIP");
            Assert.Contains($"== {page} ==", screen);
        }

        /// <summary>
        /// Reads the user straight from the store without the lock and returns the live object, so
        /// the resume test edits it in place.
        /// </summary>
        static JObject User(PhoneHarness phone) => (JObject)phone.Store.Account("jane.doe")["user"];

        [Fact]
        public void CommunicationPreferencesAreSavedOnTheServer()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            var screen = Menu(phone, "Settings");
            Assert.Contains("switch Job offers by text message: on", screen);
            Assert.Contains("switch News and tips by e-mail: off", screen);
            // The settings page must not show the Crash entry; the existing note explains why it
            // stays hidden.
            Assert.DoesNotContain("Crash", screen); // the test tools stay hidden (IsDebugOrStagingEnvironment is false)

            phone.Execute("toggle News and tips by e-mail");
            phone.Execute("tap SAVE");
            phone.WaitFor("Your changes have been saved.");
            // After the save, the preference whose Communication is 754440001 must read true in
            // the stored user.
            Assert.True((bool)User(phone)["CommunicationPreferences"].Single(p => (int)p["Communication"] == 754440001)["Preference"]);
        }

        [Fact]
        public void LanguageSwitchesToSpanishAndBack()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            Assert.Contains("4:00 PM", phone.Screen());
            // The expected time is matched only by its prefix, so the check does not depend on the
            // exact way Spanish writes the afternoon marker; English restores 4:00 PM.
            foreach (var (language, time) in new[] { ("Spanish", "4:00 p"), ("English", "4:00 PM") })
            {
                Menu(phone, "Settings");
                phone.Execute("tap " + language);
                phone.WaitFor("The app will change language. Continue?");
                phone.Execute("tap CONFIRM");
                // After the change is confirmed the app returns to the home screen, shown in the
                // new language.
                Assert.Contains("== Home ==", phone.WaitFor(time));
            }
        }

        [Fact]
        public void ElectronicCommunicationConsentIsSavedOnTheServer()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            Menu(phone, "Settings");
            var screen = phone.Execute("tap Electronic communication settings");
            Assert.Contains("switch You have opted in to electronic communication.: on", screen);
            // SAVE stays disabled until the switch is changed.
            Assert.Contains("(SAVE, disabled)", screen);

            phone.Execute("toggle You have opted in to electronic communication.");
            phone.Execute("tap SAVE");
            phone.WaitFor("== Settings ==");
            // The switch's new value is written to the stored user's
            // DesireElectronicCommunication.
            Assert.False((bool)User(phone)["DesireElectronicCommunication"]);
        }

        [Fact]
        public void RemoveMyDataRequestReachesTheOptOutServiceAndAConfirmedRequestLogsOut()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            Menu(phone, "Settings");
            phone.Execute("tap Remove my data");
            phone.Execute("tap Continue");
            phone.Execute("tap Yes");
            phone.WaitFor("Your request has been sent.");
            // Single requires exactly one request for that userId, and its status must be
            // requested.
            var request = phone.Store.Data["optOutRequests"].Single(r => (string)r["userId"] == "CRM-10001");
            Assert.Equal("requested", (string)request["status"]);
            phone.Execute("tap OK");
            Assert.DoesNotContain("(Remove my data)", Menu(phone, "Settings")); // a pending request hides it

            phone.Execute("tap LOG OUT");
            // Signing in as the second account shows its e-mail in a message; per the test's name,
            // tapping OK there logs that account out to the sign-in screen.
            phone.SignIn("olivia.park", "Welcome3!");
            phone.WaitFor("olivia.park@mail.example", Long);
            phone.Execute("tap OK");
            Assert.Contains("Welcome! Please sign in.", phone.WaitFor("Welcome! Please sign in."));
        }

        [Fact]
        public void AboutTermsPrivacyAndOpenSourceCredits()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            Menu(phone, "Settings");
            Assert.Contains("[web page https://www.rendadex.example/about]", phone.Execute("tap About RendaDex"));
            phone.Execute("tap OPEN SOURCE CREDITS");
            // Waiting for the Prism link makes sure the credits list has loaded before the
            // Xamarin.Forms entry is checked.
            Assert.Contains("- Xamarin.Forms", phone.WaitFor("https://github.com/PrismLibrary/Prism"));
            // Two Close taps are needed to get back to the settings page, where the terms and
            // privacy links are.
            phone.Execute("tap Close");
            phone.Execute("tap Close");
            Assert.Contains("browser https://www.rendadex.example/terms-of-use", phone.Execute("tap Terms of use"));
            Assert.Contains("browser https://www.rendadex.example/privacy-policy", phone.Execute("tap Privacy policy"));
        }

        [Fact]
        public void ContactUsCallsAreRecordedAndTheAccessibilityStatementOffersTheEmail()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            Menu(phone, "Contact us");
            Assert.Contains("dial tel:", phone.Execute("tap Schedule by phone"));
            // The call is recorded as the account's newest activity, so Last is checked.
            Assert.Contains("Called RendaDex", ((JArray)phone.Store.Account("jane.doe")["activity"]).Last.ToString());
            Assert.Contains("open mailto:support@rendadex.example", phone.Execute("tap Other feedback"));

            Assert.Contains("== Accessibility Statement ==", phone.Execute("tap Accessibility Statement"));
            Assert.Contains("open mailto:support@rendadex.example", phone.Execute("tap CONTACT US"));
        }

        [Theory]
        [InlineData("RendaDex")]
        [InlineData("BrameLix")]
        public void DeepLinksOpenTheirPagesAlsoAfterSignIn(string brand)
        {
            using var phone = new PhoneHarness(brand);
            var scheme = brand.ToLowerInvariant() + "://deeplink";
            phone.WaitFor("Welcome! Please sign in.");
            // A link opened before sign-in first reports an expired session; after sign-in the app
            // still opens the page the link asked for.
            phone.Execute($"open {scheme}/myAvailability");
            phone.WaitFor("Your session has expired.");
            phone.Execute("tap OK");
            phone.SignIn();
            phone.WaitFor("== Availability ==", Long);

            foreach (var (path, page) in new[] { ("/contact", "Contact us"), ("/resources", "Resources"), ("/payStubs", "Pay stubs"),
                         ("/notifications", "Notifications"), ("/raf", "Refer & Earn"), ("/home", "Home") })
            {
                phone.Execute($"open {scheme}{path}");
                // Lands skips the PIN offer, which comes before the pay stubs page.
                Lands(phone, page);
            }

            phone.Execute($"open {scheme}/nowhere");
            // An unknown path lands on a page whose type name is InvalidDeeplinkPage, read inside
            // the app through CurrentPage.
            Assert.Equal("InvalidDeeplinkPage", (string)phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(CurrentPage)));
        }

        [Theory]
        [InlineData("RendaDex")]
        [InlineData("BrameLix")]
        public void ShortcutsOpenTheirPages(string brand)
        {
            using var phone = new PhoneHarness(brand);
            Home(phone);
            foreach (var (key, page) in new[] { ("Settings", "Settings"), ("MyAvailability", "Availability"), ("Contact", "Contact us"),
                         ("PayStubs", "Pay stubs"), ("Notification", "Notifications") })
            {
                // The intent's action and its shortcut URI are both built from the lowercased
                // brand, followed by the shortcut's key.
                phone.Execute($"intent com.lanvedor.{brand.ToLowerInvariant()}.shortcut {brand.ToLowerInvariant()}://shortcut/{key}");
                Lands(phone, page);
            }
        }

        [Fact]
        public void PushRegistersTheUserOpensMessagesAndShowsNewOffers()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            // After sign-in, the push library's named user is 10001.
            Assert.Equal("10001", (string)phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(NamedUser)));

            // Opening a rich push message by its id shows the Notifications page.
            phone.Execute("intent com.elnonix.VIEW_RICH_PUSH_MESSAGE message:m-1");
            phone.WaitFor("== Notifications ==");
            phone.Execute("back");

            phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(NewOffer), "J-2003", "New job offer", "Assembly Line Worker at Midwest Motors");
            // While the app is in front, the offer's text appears on the screen.
            phone.WaitFor("Assembly Line Worker at Midwest Motors");
            // In the back, the offer is a notification; tapping it in the shade brings the app back on the message.
            phone.Execute("home");
            // The same offer sent after home is tapped in the notification shade by its title,
            // which brings the app back and shows the message with an OK button.
            phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(NewOffer), "J-2003", "New job offer", "Assembly Line Worker at Midwest Motors");
            phone.Execute("tap New job offer");
            phone.WaitFor("Midwest Motors\n(OK)");
            phone.Execute("tap OK");
            phone.WaitFor("== Notifications ==");

            Menu(phone, "Settings");
            phone.Execute("tap LOG OUT");
            phone.WaitFor("Welcome! Please sign in.");
            // After logout the named user is cleared; NamedUser turns null into an empty string,
            // so the comparison is against "".
            Assert.Equal("", (string)phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(NamedUser)));
        }

        // On a fresh install the banner's Accept all, or its Settings and then the preference center's Reject all, uploads one receipt.
        [Theory]
        [InlineData("Accept all", "CONFIRMED")]
        [InlineData("Settings;Reject all", "OPT_OUT")]
        public void ConsentBannerAnswerIsUploadedAndNotShownAgain(string taps, string consent)
        {
            using var phone = new PhoneHarness();
            Home(phone);
            // Waits for the banner's three buttons; the taps for each case come split on
            // semicolons.
            phone.WaitFor("<Accept all> <Reject all> <Settings>");
            foreach (var tap in taps.Split(';'))
                phone.Execute("tap " + tap);
            // The answer must appear among the transaction types of the single uploaded receipt.
            Assert.Contains(consent, UploadedPurposes(phone).Select(p => (string)p["TransactionType"]));

            phone.Restart();
            // After a restart the home screen must not contain the banner page.
            Assert.DoesNotContain("banner.html", phone.WaitFor("(CLOSE)", Long));
        }

        // Where scripts run, the consent pages bind the app's data and speak its web view's protocol: the banner's handshake, and the
        // preference center's categories, of which the user allows one and confirms.
        [Fact]
        public void ConsentPagesShowTheDataAndSaveTheChosenCategory()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            phone.WaitFor("<Accept all> <Reject all> <Settings>");
            var banner = RunConsentPage(phone, "banner.html");
            // Commands has the otsdk prefix removed, so each entry reads as page|command, for
            // example banner|readyfordata.
            Assert.Equal(new[] { "banner|readyfordata", "banner|didloaddata|half" }, Commands(banner));
            Assert.Equal("We value your privacy", (string)banner["texts"]["title"]);

            phone.Execute("tap Settings");
            // After Settings the preference center page is run with one replayed tap on the
            // group-C0002 element.
            var preferenceCenter = RunConsentPage(phone, "preference-center.html", "tap('group-C0002')");
            Assert.Equal("(Strictly necessary Needed for the app to work; cannot be switched off. Always active) (Performance Counts visits "
                + "and measures how the app performs. [on]) (Targeting Used to show you relevant job ads. [off])", (string)preferenceCenter["texts"]["groups"]);
            // The tap's last command sets category C0002 to true.
            Assert.Equal("preferencecenter|updateconsentvalueforcategory|C0002|true|true", Commands(preferenceCenter).Last());
            phone.Execute("tap Confirm my choices");
            var purposes = UploadedPurposes(phone);
            // Confirming uploads one receipt in which the purpose allowed in the page reads
            // CONFIRMED and another reads OPT_OUT.
            Assert.Equal("CONFIRMED", (string)purposes.Single(p => (string)p["Id"] == "3f1a6f8e-0002-4c1d-9a1e-000000000002")["TransactionType"]);
            Assert.Equal("OPT_OUT", (string)purposes.Single(p => (string)p["Id"] == "3f1a6f8e-0004-4c1d-9a1e-000000000004")["TransactionType"]);
        }

        // The purposes of the one consent receipt the app uploads (waits for it).
        static JToken UploadedPurposes(PhoneHarness phone)
        {
            // The lambda rereads the store on every call, because the array may appear only after
            // the upload; a missing key gives null.
            var receipts = () => (JArray)phone.Store.Data["consentReceipts"];
            // Polls at most 100 times with 100 ms sleeps, about 10 seconds; Single below then
            // fails if there is no receipt or more than one.
            for (var i = 0; i < 100 && (receipts()?.Count ?? 0) == 0; i++) System.Threading.Thread.Sleep(100);
            return receipts().Single()["purposes"];
        }

        /// <summary>
        /// CallerFilePath is filled in at compile time with this source file's path, so webview.js
        /// is looked up next to the source file.
        /// </summary>
        static string WebViewScript([CallerFilePath] string source = "") => Path.Combine(Path.GetDirectoryName(source), "webview.js");

        static string[] Commands(JObject page) => page["navigations"].Select(n => ((string)n).Replace("https://otsdk/", "")).ToArray();

        // The phone runs no script: node runs the consent page the app wrote into its SOLVITRO folder (webview.js stands in for the
        // browser), and the page's navigations go to the app's web view and the scripts the app evaluates in it back to the page, until
        // neither has more; then each tap, the same way. Returns the page's last run: its navigations and its elements' texts.
        static JObject RunConsentPage(PhoneHarness phone, string page, params string[] taps)
        {
            var inPage = new List<string>();
            // Counts the scripts the app evaluated before the page runs: Navigate with no
            // addresses only returns the current list, so this count marks where the new scripts
            // begin.
            var appScripts = ((string[])phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(Navigate), new object[] { new string[0] })).Length;
            var taken = 0;
            // Each pass runs node afresh and replays every item collected in inPage, so the page's
            // navigation list grows across passes and taken counts how many of them the app has
            // already seen.
            for (var pending = new Queue<string>(taps); ;)
            {
                // Node gets the script, then the page file inside the app's SOLVITRO folder, then
                // the replayed taps and app scripts as further arguments.
                var start = new ProcessStartInfo("node") { RedirectStandardOutput = true, ArgumentList = { WebViewScript(), Path.Combine(phone.DataDir, "SOLVITRO", page) } };
                inPage.ForEach(start.ArgumentList.Add);
                var node = Process.Start(start);
                // Standard output is read to the end before WaitForExit, so a full output pipe
                // cannot block the child while the test waits for it to exit.
                var run = JObject.Parse(node.StandardOutput.ReadToEnd());
                node.WaitForExit();
                var navigations = run["navigations"].Select(n => (string)n).ToArray();
                // No new navigations means the page has settled, so the next pending tap is
                // queued; when none is left, this run is the result.
                if (navigations.Length == taken)
                {
                    if (pending.Count == 0) return run;
                    inPage.Add(pending.Dequeue());
                    continue;
                }
                // Only the navigations after taken are sent; for example, with taken 2 and four
                // navigations, the last two go to the web view.
                var evaluated = (string[])phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(Navigate), new object[] { navigations[taken..] });
                taken = navigations.Length;
                // Navigate returns every script evaluated so far, so the slice keeps only the new
                // ones; for example, with appScripts 3 and five returned, two are added.
                inPage.AddRange(evaluated[appScripts..]);
                appScripts = evaluated.Length;
            }
        }

        [Fact]
        public void AssignmentsAreFetchedInTheBackgroundWhenSignedIn()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            // The restart with a signed-in account is what triggers the background fetch, whose
            // result line is then looked for in the captured log.
            phone.Restart();
            phone.WaitFor("(CLOSE)", Long);
            var log = (string)phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(Logcat));
            Assert.Contains("Fetch GetLiveAssignments FINISHED with success True", log);
        }

        [Fact]
        public void AnalyticsAreWrittenToTheLogAndTheProfileCallIsAnswered()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            var log = (string)phone.RunInPhone(typeof(SettingsAndPlatformTests), nameof(Logcat));
            // Each line is matched by a fixed prefix, so the event properties after it may vary.
            Assert.Contains("D/Segment: screen Home userId=10001 {", log);
            Assert.Contains("D/Segment: track API Call ", log);
            Assert.Contains("D/Segment: track Navigation Transition ", log);
            Assert.Contains("D/Segment: identify  userId=10001 {Total Logins=2}", log); // the profile's count (this sign-in counted by the server) plus one
            Assert.Contains("V/FA: Logging event: name=screen_current_view, params=Bundle[{", log);
            Assert.Contains("D/AppCenter: SetUserId 10001", log);
        }

        [Fact]
        public void ResumeRefreshesTheUserAndTheCurrentPage()
        {
            using var phone = new PhoneHarness();
            Home(phone);
            Assert.Contains("switch News and tips by e-mail: off", Menu(phone, "Settings"));
            lock (phone.Store.Lock)
                User(phone)["CommunicationPreferences"].Single(p => (int)p["Communication"] == 754440001)["Preference"] = true;

            phone.Execute("home");
            // home followed by launch resumes the app, which must reload the user and redraw the
            // current settings page with the switch on.
            phone.Execute("launch");
            phone.WaitFor("switch News and tips by e-mail: on");
        }

        // ---- run inside the phone ----

        static string CurrentPage() => Prism.Common.PageUtilities.GetCurrentPage(LanveDor.App.CurrentApp.MainPage).GetType().Name;

        /// <summary>
        /// A missing named user comes back as "" so the result can cross into the test as a plain
        /// string.
        /// </summary>
        static string NamedUser() => ElnoNix.NETStandard.Airship.Instance.NamedUser ?? "";

        // A new job offer arrives (the app's own notification service decides how to show it: in front, in back).
        static string NewOffer(string jobId, string title, string text) => PhoneScreen.Instance.Launch(() =>
            LanveDor.App.CurrentApp.Resolve<ILocalNotificationService>().Schedule(new InboxMessage
            {
                Title = title, Description = text, Deeplink = "/jobOfferDetails?jobOfferId=" + jobId, SentDate = DateTime.Now,
            }));

        // The consent view's page goes to each address, as a browser tells its web view; returns every script the app evaluated in it.
        static string[] Navigate(string[] urls)
        {
            // Single throws unless the current page holds exactly one WebView.
            var web = Prism.Common.PageUtilities.GetCurrentPage(LanveDor.App.CurrentApp.MainPage).Descendants().OfType<Xamarin.Forms.WebView>().Single();
            // SendNavigated is sent only for the addresses where SendNavigating returns true; all
            // sends run through the phone screen's Launch.
            PhoneScreen.Instance.Launch(() => { foreach (var url in urls) if (web.SendNavigating(url)) web.SendNavigated(url); });
            return web.EvaluatedScripts.ToArray();
        }

        /// <summary>
        /// Entries is read under its own lock, since log lines can be added while it is being
        /// joined.
        /// </summary>
        static string Logcat() { lock (Android.Util.Log.Entries) return string.Join("\n", Android.Util.Log.Entries); }
    }
}
