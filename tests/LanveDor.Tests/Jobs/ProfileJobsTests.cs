using System;
using System.Linq;
using System.Reflection;
using LanveDor.Tests.Phone;
using Newtonsoft.Json.Linq;
using Server;

namespace LanveDor.Tests.Jobs
{
    /// <summary>The profile jobs and the PIN that guards them, on the phone against the server stand-in
    /// (jane.doe of data.json: two pay stubs, two activities, two past assignments, availability Monday to Friday 7 AM – 5 PM).</summary>
    public class ProfileJobsTests
    {
        static readonly TimeSpan Long = TimeSpan.FromSeconds(40);

        // Waits for the home screen, answers the app's offer of the store's newer version if it makes one, and opens a menu item.
        static void Menu(PhoneHarness phone, string item)
        {
            // WaitFor returns the home screen. The update offer shows only sometimes, so LATER is
            // tapped only when it is there.
            if (phone.WaitFor("== Home ==", Long).Contains("(LATER)"))
                phone.Execute("tap LATER");
            phone.Execute("tap ≡");
            phone.Execute("tap " + item);
        }

        // Signs jane.doe in and opens "My profile" from the menu: the app asks for a PIN first.
        static PhoneHarness OpenProfile(PhoneHarness phone = null)
        {
            // A harness made here is returned to the caller, whose using disposes it.
            phone ??= new PhoneHarness();
            phone.SignIn();
            Menu(phone, "My profile");
            phone.WaitFor("(CREATE PIN)");
            return phone;
        }

        /// <summary>
        /// Taps each digit key in turn and returns the screen after the last one.
        /// </summary>
        static string Keys(PhoneHarness phone, string pin)
        {
            foreach (var key in pin)
                phone.Execute("tap " + key);
            return phone.Screen();
        }

        // Runs in the phone: the PIN's 10 minutes are up (the app's expiry timer becomes due now).
        static void PinTimeoutPasses() =>
            ((System.Timers.Timer)typeof(LanveDor.Services.SecureNavigationService)
                .GetField("expiryTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Interval = 1;

        [Fact]
        public void PinIsCreatedAskedAgainAfterItsTimeoutAndRemovedOrResetInSettings()
        {
            using var phone = OpenProfile();
            Assert.Contains("Protect your pay stubs and personal info with a 4-digit PIN.", phone.Screen());
            phone.Execute("tap CREATE PIN");
            // A new PIN is keyed in twice, once to enter it and once to confirm it.
            Keys(phone, "1357");
            Keys(phone, "1357");
            phone.Execute("tap OK");
            phone.WaitFor("tabs: *My activity* | Pay stubs | My info");

            // Reflection sets the private static expiryTimer's interval to 1 ms, so it elapses at
            // once. This has to run in the phone's process, and it breaks if the field is renamed
            // or stops being static.
            phone.RunInPhone(typeof(ProfileJobsTests), nameof(PinTimeoutPasses));
            phone.WaitFor("(Forgot PIN?)");
            // A wrong PIN first, to see the error, then the right one.
            Keys(phone, "2468");
            phone.WaitFor("Incorrect PIN");
            Keys(phone, "1357");
            phone.WaitFor("== My activity ==");

            // Settings: reset (the old PIN, then a new one twice), then remove (the PIN asked for once more).
            phone.Execute("tap ≡");
            phone.Execute("tap Settings");
            phone.WaitFor("switch Change PIN: on");
            phone.Execute("tap Reset PIN");
            phone.WaitFor("(Forgot PIN?)");
            Keys(phone, "1357");
            // The new PIN, twice; from here on 1357 is wrong.
            Keys(phone, "2580");
            Keys(phone, "2580");
            phone.Execute("tap OK");
            phone.WaitFor("== Settings ==");
            // Switching the PIN off asks for the current PIN, so the old 1357 is refused before
            // 2580 is accepted.
            phone.Execute("toggle Change PIN");
            Keys(phone, "1357");
            phone.WaitFor("Incorrect PIN");
            Keys(phone, "2580");
            Assert.Contains("switch Change PIN: off", phone.WaitFor("== Settings =="));

            // Without a PIN the profile opens straight away, also after the app starts again.
            phone.Restart();
            // Runs after a restart, so this shows the removal was stored and is not just the state
            // in memory.
            Menu(phone, "My profile");
            Assert.DoesNotContain("(CREATE PIN)", phone.WaitFor("== My activity =="));
        }

        [Fact]
        public void MyActivityListsTheServersActivityAndLoadsTheNextPageAtTheEnd()
        {
            using var phone = new PhoneHarness();
            lock (phone.Store.Lock)
                for (int i = 1; i <= 10; i++)
                    Store.AddActivity(phone.Store.Account("jane.doe"), 754440000, "Applied to job", "Job " + i);
            OpenProfile(phone);
            phone.Execute("tap SKIP");

            // Page 1 holds the ten newest; its last item showing loads page 2 with the two older ones.
            var screen = phone.WaitFor("Updated availability");
            // There are twelve activities: the ten added plus the fixture's two. "Updated
            // availability" is one of the two older ones, so waiting for it proves page 2 was
            // loaded.
            Assert.Contains("tabs: *My activity* | Pay stubs | My info", screen);
            Assert.Equal(10, screen.Split('\n').Count(l => l.StartsWith("- Applied to job")));
            Assert.Contains("- Accepted job offer", screen);

            // Back on the tab after another one: the list loads again from page 1 (with a newer activity), each activity once.
            lock (phone.Store.Lock)
                Store.AddActivity(phone.Store.Account("jane.doe"), 754440000, "Applied to job", "Job 11");
            phone.Execute("tap Pay stubs");
            phone.Execute("tap My activity");
            phone.WaitFor("Job 11");
            screen = phone.WaitFor("Updated availability");
            // Ten from before plus Job 11. Single on the older activity fails if the reload
            // appended page 2 a second time.
            Assert.Equal(11, screen.Split('\n').Count(l => l.StartsWith("- Applied to job")));
            Assert.Single(screen.Split('\n'), l => l.StartsWith("- Accepted job offer"));
        }

        [Fact]
        public void PayStubsListTheServersStubsAndOneOpensWithItsDetailsAndOnline()
        {
            using var phone = OpenProfile();
            phone.Execute("tap SKIP");
            phone.WaitFor("== My activity ==");
            phone.Execute("tap Pay stubs");
            var list = phone.WaitFor("11/");
            Assert.Equal(2, list.Split('\n').Count(l => l.StartsWith("- LanveDor Staffing")));
            Assert.Contains("$541.22", list);

            // Taps the first line that looks like a stub entry (a " - " and a date slash), trimmed
            // to serve as the tap text.
            phone.Execute("tap " + list.Split('\n').First(l => l.Contains(" - ") && l.Contains("/")).Trim());
            var details = phone.WaitFor("Total deductions");
            Assert.Contains("LanveDor Staffing LLC", details);
            Assert.Contains("- Federal income tax", details);
            Assert.Contains("SSN: ***-**-1234", details);

            Assert.Contains("browser https://www.rendadex.example/paystubs", phone.Execute("tap View pay stub online"));
        }

        [Fact]
        public void MyInfoShowsTheProfileAndSavesAnEditOrShowsTheServersFieldError()
        {
            using var phone = OpenProfile();
            phone.Execute("tap SKIP");
            phone.WaitFor("== My activity ==");
            phone.Execute("tap My info");
            var info = phone.WaitFor("<River Plastics>");
            Assert.Contains("jane.doe@mail.example", info);
            Assert.Contains("Springfield IL, 62701", info);
            Assert.Contains("<Corner Market>", info);

            // An emptied required field is marked.
            phone.Execute("tap Edit");
            // Typing the name with nothing after it empties the field; the returned screen shows
            // the mark right under it.
            Assert.Contains("[First name: ]\n[image: Please check your input.]", phone.Execute("type First name "));
            phone.Execute("type First name Jane");
            phone.Execute("type City Shelbyville");
            phone.Execute("tap Save");
            Assert.Contains("Shelbyville IL, 62701", phone.WaitFor("(Edit)"));
            Assert.Equal("Shelbyville", (string)phone.Account()["user"]["HomeAddress"]["City"]);

            // The app lets the e-mail through; the server refuses it and the app marks the field.
            phone.Execute("tap Edit");
            phone.Execute("type Email jane.doe@mail");
            phone.Execute("tap Save");
            var error = phone.WaitFor("[image: Please check your input.]");
            Assert.Contains("[Email: jane.doe@mail]\n[image: Please check your input.]", error);
            // The refused e-mail never reaches the account; the stored address is unchanged.
            Assert.Equal("jane.doe@mail.example", (string)phone.Account()["user"]["EmailAddress"]);
        }

        [Fact]
        public void AvailabilityIsChangedAndSavedAndLeavingUnsavedAsksFirst()
        {
            using var phone = new PhoneHarness();
            phone.SignIn();
            Menu(phone, "Availability");
            var page = phone.WaitFor("switch Sunday: off");
            Assert.Contains("switch Monday: on", page);
            Assert.Contains("<7:00>", page);

            // One day on, saved; then the start time alone, saved.
            phone.Execute("toggle Sunday");
            phone.Execute("tap SAVE");
            phone.WaitFor("Your availability has been updated.");
            // Monday to Friday are 1 to 5, so adding Sunday gives 0 to 5; Sunday is 0.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, phone.Account()["availability"]["DaysOfWeek"].Select(d => (int)d).ToArray());
            Assert.DoesNotContain("has been updated", phone.Execute("tap GOT IT!"));
            phone.Execute("tap Start time");
            phone.Execute("type time 9:00 AM");
            Assert.Contains("<9:00>", phone.Execute("tap OK"));
            phone.Execute("tap SAVE");
            phone.WaitFor("Your availability has been updated.");
            // StartTime is stored as a date-time string; only its time part is checked.
            Assert.EndsWith("T09:00:00", (string)phone.Account()["availability"]["StartTime"]);

            // A change, then back: the app asks first.
            phone.Execute("tap GOT IT!");
            phone.Execute("toggle Saturday");
            phone.Execute("back");
            phone.WaitFor("Leave without saving?");
            // CANCEL on the prompt keeps the unsaved page open.
            Assert.Contains("== Availability ==", phone.Execute("tap CANCEL"));
        }
    }
}
