/*
 * Starts the consent SDK singleton once on application data and an IAB vendor list written to a
 * temporary folder and served through file: URLs, recording every event it raises. The test class
 * shares that one started instance across its facts, so consent state carries from one fact to the
 * next. Each fact therefore sets the state it checks itself, through accept-all or reject-all,
 * before reading category statuses and the stored TC string. TcString walks that string's core
 * segment bit by bit so the tests can compare purpose, special-feature and vendor ids.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SolviTro;

namespace LanveDor.Tests.CmpSdk
{
    /// <summary>
    /// Starts the consent SDK once, as SolviTroContentView does, on the application data and IAB vendor list in this
    /// folder (served from file: URLs through the SDK's own domaindata_url and globalVendorListUrl).
    /// </summary>
    public class StartedCmpSdk : IDisposable
    {
        public readonly CMPSDK Sdk;
        public readonly initOTSDKDataCallbackPayload FirstStart;
        /// <summary>
        /// Filled by the subscription the constructor adds before StartSDK, so events raised during
        /// the first start are kept too.
        /// </summary>
        public readonly ConcurrentQueue<SolviTroEvent.EventNamesEnum> Events = new ConcurrentQueue<SolviTroEvent.EventNamesEnum>();

        readonly string root;

        public StartedCmpSdk()
        {
            // A fresh folder per fixture, so preferences and SDK files from an earlier run never
            // reach this one.
            root = Path.Combine(Path.GetTempPath(), "lanvedor-cmpsdk-" + Guid.NewGuid().ToString("N"));
            // the phone's data folder (preferences) and LocalApplicationData (the SDK's SOLVITRO_SDK folder)
            if (string.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("LANVEDOR_DATA_DIR")))
                System.Environment.SetEnvironmentVariable("LANVEDOR_DATA_DIR", Path.Combine(root, "phone"));
            // Set before CMPSDK.sharedInstance is first read below, because the SDK fixes its
            // folders at that moment.
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(root, "local")).FullName);

            string served = Directory.CreateDirectory(Path.Combine(root, "served")).FullName;
            string servedUrl = new Uri(served).AbsoluteUri;
            // Each {DATA} placeholder in the application data becomes the served folder's URL, so
            // the links inside it resolve into this folder.
            File.WriteAllText(Path.Combine(served, "applicationdata.json"), File.ReadAllText(Here("applicationdata.json")).Replace("{DATA}", servedUrl));
            using (var gz = new GZipStream(File.Create(Path.Combine(served, "vendorlist.json.gz")), CompressionLevel.Fastest))
            using (var vendorList = File.OpenRead(Here("vendorlist.json")))
                vendorList.CopyTo(gz);
            File.WriteAllBytes(Path.Combine(served, "logo.png"), new byte[] { 0x89, 0x50, 0x4E, 0x47 });

            Sdk = CMPSDK.sharedInstance; // its folders are fixed when it is first touched
            // RunContinuationsAsynchronously keeps the constructor's wait from resuming inline on
            // the thread that raises the SDK event.
            var vendorListReady = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Sdk.SolviTroEventsSubscription += (sender, e) =>
            {
                Events.Enqueue(e.eventName);
                // TrySetResult, because the vendor-list event may be raised more than once and a
                // second SetResult would throw.
                if (e.eventName == SolviTroEvent.EventNamesEnum.DataChangedForvendorList) vendorListReady.TrySetResult(true);
            };
            // A constructor cannot await, so the start is blocked on here; a failure comes back as
            // hasException on the payload, which the test constructor checks.
            FirstStart = Sdk.StartSDK(new Dictionary<string, string>
            {
                { "domaindata_url", servedUrl + "/applicationdata.json" },
                { "storageLocation", "cdn.lanvedor.example" },
                { "domainIdentifier", "00000000-0000-0000-0000-0000000000aa" },
                { "languageCode", "en" },
                { "apiVersion", "202305.1.0" },
            }).GetAwaiter().GetResult();
            // Task.Wait returns false after 10 seconds instead of throwing, so a missing vendor
            // list fails later in the assertions, not here.
            if (!FirstStart.hasException) vendorListReady.Task.Wait(TimeSpan.FromSeconds(10));
        }

        public void Dispose()
        {
            // Only IOException is swallowed, for example a file still held open; other errors from
            // the delete propagate.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>
        /// CallerFilePath gives this source file's path at compile time, so the json inputs are
        /// read from the source folder, not the build output.
        /// </summary>
        static string Here(string file, [CallerFilePath] string source = "") => Path.Combine(Path.GetDirectoryName(source), file);
    }

    public class ConsentRulesTests : IClassFixture<StartedCmpSdk>
    {
        readonly StartedCmpSdk started;
        readonly CMPSDK sdk;
        static readonly string[] Categories = { "C0001", "C0004", "IABV2_1", "IABV2_3", "ISFV2_1" };

        public ConsentRulesTests(StartedCmpSdk started)
        {
            this.started = started;
            sdk = started.Sdk;
            // Runs before every fact, so each fact fails with the start exception's text when the
            // SDK did not start.
            Assert.False(started.FirstStart.hasException, started.FirstStart.exception?.ToString());
        }

        Dictionary<string, int> Statuses() => Categories.ToDictionary(c => c, c => sdk.getConsentStatusForCategory(c));

        [Fact]
        public void BannerAcceptAll_ConsentsToEveryCategoryAndVendor_AndTheBannerIsNotShownAgain()
        {
            // FirstStart was recorded when the fixture was built, so this holds whichever facts
            // ran before this one.
            Assert.True(started.FirstStart.shouldShowBanner);
            Assert.Contains(SolviTroEvent.EventNamesEnum.DataChangedForBanner, started.Events);

            sdk.bannerAccept();

            Assert.All(Statuses().Values, status => Assert.Equal(VendorAndGroupStatus.on, status));
            Assert.False(sdk.shouldShowBanner);
            Assert.Contains(SolviTroEvent.EventNamesEnum.DataChangedForPreferenceCenter, started.Events);
            // The TC string's purposes consent is the first 24-bit field; accept-all is expected
            // to set only bits 1 and 3, giving [1, 3].
            var tc = TcString.Decode((string)sdk.getAllTCFStringsFromLocalStorage()["IABTCF_TCString"]);
            Assert.Equal(new[] { 1, 3 }, tc.PurposesConsent);
            Assert.Equal(new[] { 1 }, tc.SpecialFeatureOptIns);
            Assert.Equal(new[] { 8, 9, 10, 755 }, tc.VendorConsents);
        }

        [Fact]
        public void BannerRejectAll_KeepsOnlyTheAlwaysActiveCategory()
        {
            sdk.bannerRejectAll();

            // 1 and 0 are the raw status ints; only C0001 stays 1 after reject-all.
            Assert.Equal(new Dictionary<string, int> { { "C0001", 1 }, { "C0004", 0 }, { "IABV2_1", 0 }, { "IABV2_3", 0 }, { "ISFV2_1", 0 } }, Statuses());
            Assert.False(sdk.shouldShowBanner);
            var tc = TcString.Decode((string)sdk.getAllTCFStringsFromLocalStorage()["IABTCF_TCString"]);
            Assert.Empty(tc.PurposesConsent);
            Assert.Empty(tc.SpecialFeatureOptIns);
            Assert.Empty(tc.VendorConsents);
        }

        [Fact]
        public void OneCategoryTurnedOnInThePreferenceCenter_IsTheOnlyConsentSavedAfterRejectAll()
        {
            sdk.bannerRejectAll();
            sdk.updateConsentValueForCategory("IABV2_3", true, true);
            sdk.saveChanges();

            Assert.Equal(new Dictionary<string, int> { { "C0001", 1 }, { "C0004", 0 }, { "IABV2_1", 0 }, { "IABV2_3", 1 }, { "ISFV2_1", 0 } }, Statuses());
            var stored = sdk.getAllTCFStringsFromLocalStorage();
            var tc = TcString.Decode((string)stored["IABTCF_TCString"]);
            Assert.Equal(new[] { 3 }, tc.PurposesConsent);
            // With only purpose 3 consented, the first three characters of the purpose bit string
            // are 0, 0, 1.
            Assert.Equal("001", ((string)stored["IABTCF_PurposeConsents"]).Substring(0, 3));
            Assert.Equal((2, 28, 48, "EN", "GB"), (tc.Version, tc.CmpId, tc.VendorListVersion, tc.ConsentLanguage, tc.PublisherCC));
        }
    }

    /// <summary>Reads the core segment of an IAB TCF v2 string.</summary>
    class TcString
    {
        public int Version, CmpId, VendorListVersion;
        public string ConsentLanguage, PublisherCC;
        public int[] SpecialFeatureOptIns, PurposesConsent, VendorConsents;

        /// <summary>
        /// bits holds one '0' or '1' character per bit, and pos is the read cursor that every
        /// reader below advances.
        /// </summary>
        string bits;
        int pos;

        public static TcString Decode(string tcString)
        {
            // Keeps the text before the first '.', which is the core segment, and maps the
            // base64url characters '-' and '_' to '+' and '/'.
            string core = tcString.Split('.')[0].Replace('-', '+').Replace('_', '/');
            // Pads to a multiple of four characters: a 10-character core gives (10 + 3) / 4 * 4 =
            // 12, so two '=' are added.
            byte[] bytes = Convert.FromBase64String(core.PadRight((core.Length + 3) / 4 * 4, '='));
            // Each byte becomes eight binary digits, for example 5 gives "00000101".
            var tc = new TcString { bits = string.Concat(bytes.Select(b => Convert.ToString(b, 2).PadLeft(8, '0'))) };
            tc.Version = tc.Int(6);
            // Skips the 36-bit Created and LastUpdated fields of the TCF v2 core layout.
            tc.pos += 36 + 36;
            tc.CmpId = tc.Int(12);
            // Skips CmpVersion (12 bits) and ConsentScreen (6 bits).
            tc.pos += 12 + 6;
            tc.ConsentLanguage = tc.Letters();
            tc.VendorListVersion = tc.Int(12);
            // Skips TcfPolicyVersion (6), IsServiceSpecific (1) and UseNonStandardStacks (1).
            tc.pos += 6 + 1 + 1;
            tc.SpecialFeatureOptIns = tc.Field(12);
            tc.PurposesConsent = tc.Field(24);
            // Skips PurposesLITransparency (24) and PurposeOneTreatment (1) to reach PublisherCC.
            tc.pos += 24 + 1;
            tc.PublisherCC = tc.Letters();
            tc.VendorConsents = tc.Vendors();
            return tc;
        }

        int Int(int length) { int value = Convert.ToInt32(bits.Substring(pos, length), 2); pos += length; return value; }
        /// <summary>
        /// Each letter is a 6-bit offset from 'A': values 4 and 13 give "EN".
        /// </summary>
        string Letters() => new string(new[] { (char)('A' + Int(6)), (char)('A' + Int(6)) });
        /// <summary>
        /// Bit i, counted from 1, set to '1' means id i is in the list; with length 3 and bits
        /// "101" the result is [1, 3].
        /// </summary>
        int[] Field(int length) { var ids = Enumerable.Range(1, length).Where(i => bits[pos + i - 1] == '1').ToArray(); pos += length; return ids; }

        int[] Vendors()
        {
            int maxVendorId = Int(16);
            // An encoding bit of 0 means a bitfield of maxVendorId bits; 1 means a 12-bit count of
            // entries follows.
            if (Int(1) == 0) return Field(maxVendorId);
            var ids = new List<int>();
            for (int entries = Int(12); entries > 0; entries--)
            {
                bool isRange = Int(1) == 1;
                int start = Int(16);
                // A range entry from 8 to 10 adds Range(8, 3) = 8, 9, 10; a single entry 755 adds
                // only 755.
                ids.AddRange(Enumerable.Range(start, isRange ? Int(16) - start + 1 : 1));
            }
            return ids.ToArray();
        }
    }
}
