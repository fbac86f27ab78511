/*
 * Drives a whole app session on a PhoneHarness through screen commands, then checks what the
 * screen shows and the server or settings state behind it. Each test creates its own harness, so
 * the server state and the data folder start fresh. WaitFor polls the screen until a text appears,
 * and Execute returns the screen after one command. Token checks read settings.json from the
 * harness's data folder and compare it with the server's Store. Expire back-dates Store entries
 * under the Store's lock. Logcat runs inside the phone's load context through RunInPhone, so it
 * reads that context's log entries.
 */
using System;
using System.IO;
using System.Linq;
using LanveDor.Tests.Phone;
using Newtonsoft.Json.Linq;

namespace LanveDor.Tests.Jobs
{
    /// <summary>Start, sign in, demo mode, password reset, account, status gate, log out and the login page's accessibility statement.</summary>
    public class SignInJobsTests
    {
        /// <summary>
        /// The login page's greeting; the tests treat its presence or absence as whether the app is
        /// signed out.
        /// </summary>
        const string LoginPage = "Welcome! Please sign in.";
        /// <summary>
        /// The tab bar with Home starred as the selected tab; seeing it confirms that sign-in
        /// finished.
        /// </summary>
        const string Home = "tabs: Pay stubs | *Home* | Assignment";
        /// <summary>
        /// Timeout for steps that wait on server round trips such as sign-in and restart; WaitFor
        /// otherwise waits 20 seconds.
        /// </summary>
        static readonly TimeSpan Long = TimeSpan.FromSeconds(40);

        // The tokens the app keeps in its settings (BearerTokenProvider).
        static JObject Tokens(PhoneHarness phone) => JObject.Parse(File.ReadAllText(Path.Combine(phone.DataDir, "settings.json")));

        // The server lets the token lapse, as it does when its lifetime is over.
        static void Expire(PhoneHarness phone, string value, string kind)
        {
            // An expiry one second in the past makes the server treat the token as lapsed at once;
            // the entry is changed under Store.Lock because the Store is shared with the running
            // server.
            lock (phone.Store.Lock) phone.Store.Find(value, kind).Expires = DateTime.UtcNow.AddSeconds(-1);
        }

        [Fact]
        public void FirstStartShowsLoginAndARestartRestoresTheSessionWithRefreshedTokens()
        {
            using var phone = new PhoneHarness();
            Assert.Contains(LoginPage, phone.WaitFor(LoginPage));
            // The start-up page (InitializationSeguePage) ran the start-up flow, then gave way to the login page.
            var log = (string)phone.RunInPhone(typeof(SignInJobsTests), nameof(Logcat));
            // The order of the two log entries shows that the start-up page was left before the
            // login page was navigated to.
            Assert.True(log.IndexOf("InitializationSeguePageViewModel.OnNavigatedFrom") < log.IndexOf("LoginPageViewModel.OnNavigatedTo"));
            phone.SignIn();
            phone.WaitFor(Home, Long);
            var before = Tokens(phone);
            // Only the access token lapses, so after the restart the app must renew the session
            // with the still-valid refresh token instead of showing the login page.
            Expire(phone, (string)before["auth_token"], "access");

            // The new load context starts with fresh statics and keeps the same data folder and
            // server, so only the saved settings carry the session across.
            var restarted = phone.Restart();
            Assert.DoesNotContain(LoginPage, restarted);
            Assert.Contains("RendaDex Interview", phone.WaitFor("RendaDex Interview", Long));
            var after = Tokens(phone);
            Assert.NotEqual((string)before["auth_token"], (string)after["auth_token"]);
            // The server must have dropped the old refresh token once it was used for the refresh.
            Assert.Null(phone.Store.Find((string)before["auth_refresh_token"], "refresh"));
            // The new access token must be one the server issued and still holds.
            Assert.NotNull(phone.Store.Find((string)after["auth_token"], "access"));
        }

        [Fact]
        public void SignInRefusesAnEmptyFieldAndAWrongPasswordThenReachesHome()
        {
            using var phone = new PhoneHarness();
            phone.WaitFor(LoginPage);
            // Only the username is filled, so SIGN IN hits the empty-field check and the alert is
            // on the screen Execute returns.
            phone.Execute("type Username jane.doe");
            Assert.Contains("Please enter your username and password.", phone.Execute("tap SIGN IN"));
            phone.Execute("tap OK");

            phone.Execute("type Password Wrong1!"); // the password's Done key signs in
            // The wrong password is refused and the app stays on the login page under the error.
            var refused = phone.WaitFor("Your username or password is incorrect.");
            Assert.Contains(LoginPage, refused);
            phone.Execute("tap OK");

            phone.Execute("type Password Welcome1!");
            // Typing the right password and pressing Done signs in again; the login page must be
            // gone once Home shows.
            Assert.DoesNotContain(LoginPage, phone.WaitFor(Home, Long));
        }

        [Fact]
        public void DemoModeShowsDemoDataTurnsAnApplicationIntoAnOfferAndIsLeftFromSettings()
        {
            using var phone = new PhoneHarness();
            // These credentials put the app in demo mode; the demo notice shows together with the
            // demo assignment's title.
            phone.SignIn("appdemo", "appdemo");
            Assert.Contains("Package Handler", phone.WaitFor("You are in demo mode.", Long));
            phone.Execute("tap OK");

            // The demo assignment ends after a minute; the demo's matched jobs show.
            phone.WaitFor("Customer Service Representative", TimeSpan.FromSeconds(100));
            // The demo's matched job is opened and applied for, and then the test waits for the
            // offer that follows the application.
            phone.Execute("tap VIEW DETAILS");
            phone.WaitFor("(APPLY)");
            phone.Execute("tap APPLY");
            phone.WaitFor("Your job application has been submitted.");
            phone.Execute("tap OK");
            // After the submission, the test waits up to a minute for the offer notice for the
            // same job.
            Assert.Contains("You have an offer for Customer Service Representative", phone.WaitFor("New job offer", TimeSpan.FromSeconds(60)));
            phone.Execute("tap VIEW");
            Assert.Contains("JOB OFFER", phone.WaitFor("(ACCEPT)"));

            // Going back leaves the offer page, so the menu button is reachable.
            phone.Execute("back");
            phone.Execute("tap ≡");
            phone.Execute("tap Settings");
            phone.WaitFor("(EXIT DEMO MODE)");
            // Leaving demo mode from Settings must end on the login page.
            phone.Execute("tap EXIT DEMO MODE");
            phone.WaitFor(LoginPage);
        }

        [Fact]
        public void ForgotPasswordSendsTheEmailToTheResetService()
        {
            using var phone = new PhoneHarness();
            phone.WaitFor(LoginPage);
            phone.Execute("tap FORGOT PASSWORD?");
            // An empty email is refused at once, so the alert is already in the screen that
            // Execute returns.
            Assert.Contains("Please enter your email.", phone.Execute("tap Submit"));
            phone.Execute("tap OK");

            // A value with no domain part must not be accepted and ends in the generic error.
            phone.Execute("type email jane.doe");
            phone.Execute("tap Submit");
            phone.WaitFor("Something went wrong.");
            phone.Execute("tap OK");

            phone.Execute("type email jane.doe@mail.example");
            phone.Execute("tap Submit");
            phone.WaitFor("We sent instructions to reset your password to jane.doe@mail.example");
            // Single fails unless exactly one reset request was recorded, so the two refused
            // attempts must not have reached the reset service as requests.
            var sent = phone.Store.ResetPasswordEmails.Single();
            Assert.Equal("jane.doe@mail.example", (string)sent["Email"]);
            // The server matched the email to an account in its data.
            Assert.True((bool)sent["KnownUser"]);
            phone.Execute("tap OK");
            phone.WaitFor(LoginPage);
        }

        [Fact]
        public void DontHaveAnAccountOpensTheBrandsApplyPage()
        {
            using var phone = new PhoneHarness();
            phone.WaitFor(LoginPage);
            phone.Execute("tap DON'T HAVE AN ACCOUNT?");
            // Opening the apply page shows on the screen as an opened web page.
            phone.WaitFor("[web page https://www.rendadex.example/]");
        }

        [Fact]
        public void UserNotAllowedIsSentToTheApplicationStatusPageAndLogsOutFromIt()
        {
            using var phone = new PhoneHarness();
            // In the server data this account is not allowed, so it is sent to the status page
            // instead of Home.
            phone.SignIn("sam.lee", "Welcome2!");
            var status = phone.WaitFor("Your account is not eligible right now", Long);
            // The reapply date is today plus 60 days, formatted M/d/yyyy, which has no leading
            // zeros.
            Assert.Contains("You can apply again on " + DateTime.Today.AddDays(60).ToString("M/d/yyyy"), status);
            Assert.DoesNotContain(Home, status);
            phone.Execute("tap LOG OUT");
            phone.WaitFor(LoginPage);
            // Logging out keeps the auth_token key in the settings but leaves it empty; if the key
            // were missing, the cast would give null and the check would fail.
            Assert.Equal("", (string)Tokens(phone)["auth_token"]);
        }

        [Fact]
        public void LogOutFromSettingsAndForcedLogOutWhenTheSessionHasExpired()
        {
            using var phone = new PhoneHarness();
            phone.SignIn();
            phone.WaitFor(Home, Long);
            phone.Execute("tap ≡");
            phone.Execute("tap Settings");
            phone.WaitFor("(LOG OUT)");
            phone.Execute("tap LOG OUT");
            phone.WaitFor(LoginPage);
            Assert.Equal("", (string)Tokens(phone)["auth_token"]);

            phone.SignIn();
            phone.WaitFor(Home, Long);
            var tokens = Tokens(phone);
            // With both the access token and the refresh token lapsed, the session cannot be
            // renewed.
            Expire(phone, (string)tokens["auth_token"], "access");
            Expire(phone, (string)tokens["auth_refresh_token"], "refresh");
            // The next server call the app makes must therefore end in the forced log-out.
            phone.Execute("tap Pay stubs");
            phone.WaitFor("Your session has expired. Please log in again.", Long);
            phone.Execute("tap Ok");
            phone.WaitFor(LoginPage);
            // The forced log-out clears the saved token the same way the Settings log-out does.
            Assert.Equal("", (string)Tokens(phone)["auth_token"]);
        }

        [Fact]
        public void AccessibilityStatementFromTheLoginPageOffersTheEmail()
        {
            using var phone = new PhoneHarness();
            phone.WaitFor(LoginPage);
            phone.Execute("tap ACCESSIBILITY STATEMENT");
            phone.WaitFor("If you have trouble using this app");
            // Execute returns the screen together with the line reported when the app opens a
            // mailto link.
            Assert.Contains("open mailto:support@rendadex.example", phone.Execute("tap CONTACT US"));
        }
        /// <summary>
        /// Runs inside the phone through RunInPhone, so Android.Util.Log.Entries is the phone
        /// context's own log; the list is locked while it is joined.
        /// </summary>
        static string Logcat()
        {
            lock (Android.Util.Log.Entries) return string.Join("\n", Android.Util.Log.Entries);
        }
    }
}
