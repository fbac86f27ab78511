/*
 * Backs a settings screen where the user enters start-up parameters for the SDK, keeps them in
 * Xamarin.Essentials Preferences and starts the SDK with them. The navigation constructor reloads
 * saved values from Preferences. ReloadSDK copies the bundled HTML, script and style resources to
 * a local folder, saves the current fields, adds the device user agent on iOS and Android, and
 * passes the dictionary to the shared CMPSDK instance. JsonOutput and JsonColor report the result,
 * and SDKDownloadEnabled and EnabledColor gray out the reload control while a run is in progress.
 * ClearData resets the fields, the stored keys and the SDK data.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Runtime;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Essentials;
using SolviTro;

namespace SolviTroSDK
{
    public class SDKParametersViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by the navigation constructor; with the parameterless constructor it stays
        /// null, and the page pop in init_SolviTro and HomePageTask both use it.
        /// </summary>
        Xamarin.Forms.INavigation _navigation;

        /// <summary>
        /// These initial values last only until the navigation constructor runs: it overwrites
        /// every input field from Preferences with an empty default, so on a first launch with
        /// nothing stored the entries come up empty.
        /// </summary>
        private string _CDNLocation = "cdn.cookielaw.org";
        private string _DomainID = "00000000-0000-0000-0000-000000000000";
        private string _Language = "en";
        private string _CountryCode = "ES";
        private string _RegionCode = string.Empty;
        private string _APIVersion = "202305.1.0";
        private string _DataSubjectIdentifier = string.Empty;
        private string _JsonOutput = string.Empty;
        private Color _JsonColor = Color.Green;
        private bool _EntryEnabled = true;
        private bool _SDKDownloadEnabled = true;
        private Color _EnabledColor = Color.Green;

        public SDKParametersViewModel()
        {
        }
        public SDKParametersViewModel(INavigation navigation)
        {
            _navigation = navigation;
            // Each key read here must match the key written in SaveSDKParameters and cleared in
            // ClearDataTask; a mismatched key restores an empty field without any error.
            CDNLocation = GetSDKParameters("storageLocation", string.Empty);
            DomainID = GetSDKParameters("domainIdentifier", string.Empty);
            Language = GetSDKParameters("languageCode", string.Empty);
			APIVersion = GetSDKParameters("apiVersion", string.Empty);
            CountryCode = GetSDKParameters("countryCodeOverride", string.Empty);
            RegionCode = GetSDKParameters("regionCodeOverride", string.Empty);
            DataSubjectIdentifier = GetSDKParameters("identifier", string.Empty);
            // Only the exact, case-sensitive string "true" locks the entries; any earlier
            // ReloadSDK run sets it, whether or not the SDK start succeeded, and only ClearData
            // writes "false" back.
            if (string.Equals(GetSDKParameters("SDK_Loaded", "false"), "true")) {
                EntryEnabled = false;
            }
        }
        /// Properties
        public string CDNLocation
        {
            get => _CDNLocation;
            set => SetProperty(ref _CDNLocation, value);
        }
        public string DomainID
        {
            get => _DomainID;
            set => SetProperty(ref _DomainID, value);
        }
        public string Language
        {
            get => _Language;
            set => SetProperty(ref _Language, value);
        }
        public string CountryCode
        {
            get => _CountryCode;
            set => SetProperty(ref _CountryCode, value);
        }
        public string RegionCode
        {
            get => _RegionCode;
            set => SetProperty(ref _RegionCode, value);
        }
        public string APIVersion
        {
            get => _APIVersion;
            set => SetProperty(ref _APIVersion, value);
        }
        public string DataSubjectIdentifier
        {
            get => _DataSubjectIdentifier;
            set => SetProperty(ref _DataSubjectIdentifier, value);
        }
        public string JsonOutput
        {
            get => _JsonOutput;
            set => SetProperty(ref _JsonOutput, value);
        }
        public Color JsonColor
        {
            get => _JsonColor;
            set => SetProperty(ref _JsonColor, value);
        }
        public bool EntryEnabled
        {
            get => _EntryEnabled;
            set => SetProperty(ref _EntryEnabled, value);
        }
        public bool SDKDownloadEnabled
        {
            get => _SDKDownloadEnabled;
            set => SetProperty(ref _SDKDownloadEnabled, value);
        }
        public Color EnabledColor
        {
            get => _EnabledColor;
            set => SetProperty(ref _EnabledColor, value);
        }

        /// Command Method bindings
        public ICommand ReloadSDK => new Command(async () => await ReloadSDKTask());
        public ICommand ClearData => new Command(async () => await ClearDataTask());
        public ICommand HomePage => new Command(async () => await HomePageTask());

        /// Command Tasks
        private async Task ReloadSDKTask()
        {
            // Turned off before any work starts, so the UI shows the run is in progress;
            // init_SolviTro turns them back on after StartSDK returns, on both the error and the
            // success branch.
            SDKDownloadEnabled = false;
            EnabledColor = Color.Gray;
            // Runs before the save and the SDK start, so the local folder already holds the
            // packaged files when the SDK starts.
            prepFiles();
            // The URL entry is fixed and the other seven come from the current entries;
            // SaveSDKParameters reads all eight keys by index, so dropping one here throws
            // KeyNotFoundException there.
            Dictionary<string, string> sdkParams_Custom = new Dictionary<string, string>() {
                {"domaindata_url", "https://mobile-data.solvitro.io/bannersdk/v2/applicationdata" },
                {"storageLocation", CDNLocation },
                {"domainIdentifier", DomainID },
                {"languageCode", Language },
				{"apiVersion", APIVersion },
                {"countryCodeOverride", CountryCode },
                {"regionCodeOverride", RegionCode },
                {"identifier", DataSubjectIdentifier }
			};
            // The save happens before UserAgent is added, so the user agent reaches the SDK but is
            // never stored in Preferences.
            SaveSDKParameters(sdkParams_Custom);
            // On any other platform, no user agent is looked up and the SDK receives only the
            // eight saved keys.
            if (Xamarin.Forms.Device.RuntimePlatform == "iOS" || Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                var userAgent = DependencyService.Get<SolviTro.IUserAgentString>().GetUserAgentString();
                sdkParams_Custom.Add("UserAgent", userAgent);
                CMPSDK.sharedInstance.sessionLogs.Add("UserAgent: " + userAgent);
            }
            // init_SolviTro is async void and is not awaited, so this task completes as soon as
            // the start begins; the outcome arrives later through the bound properties.
            init_SolviTro(sdkParams_Custom);
        }

        private async void init_SolviTro(Dictionary<string, string> sdkParams)
        {
            // The cast on null selects the overload whose second parameter is a WebClient; a
            // failure is read from hasException, not caught as an exception.
            var wrapper = await CMPSDK.sharedInstance.StartSDK(sdkParams, (WebClient)null);
            if (wrapper.hasException)
            {
                JsonOutput = "An error has ocurred while downloading the data";
                JsonColor = Color.Red;
            }
            else 
            {
                JsonOutput = "Success!!!Please proceed to Home Screen";
                JsonColor = Color.Green;
                // Locking the entries here matches what the constructor does on a later visit,
                // once SDK_Loaded is "true".
                EntryEnabled = false;
                // When the SDK reports a banner to show, the page waits 700 ms so the success text
                // is visible, then pops itself off the navigation stack.
                if (CMPSDK.sharedInstance.showBanner)
                {
                    await Task.Delay(700);
                    await _navigation.PopAsync();
                }
            }
            SDKDownloadEnabled = true;
            EnabledColor = Color.Green;
        }

        /// <summary>
        /// Writes empty strings for the same keys SaveSDKParameters writes rather than removing
        /// them; because GetSDKParameters defaults to empty, the constructor reads the same values
        /// either way. JsonColor is not reset and keeps the color of the last reload. The work is
        /// synchronous, and the await on CompletedTask only fits the async signature.
        /// </summary>
        private async Task ClearDataTask()
        {
            CDNLocation = string.Empty;
            DomainID = string.Empty;
            Language = string.Empty;
			CountryCode = string.Empty;
			RegionCode = string.Empty;
			APIVersion = string.Empty;
            DataSubjectIdentifier = string.Empty;
            Preferences.Set("domaindata_url", "");
            Preferences.Set("storageLocation", "");
            Preferences.Set("domainIdentifier", "");
            Preferences.Set("languageCode", "");
            Preferences.Set("apiVersion", "");
            Preferences.Set("countryCodeOverride", "");
			Preferences.Set("regionCodeOverride", "");
            Preferences.Set("identifier", "");
            Preferences.Set("SDK_Loaded", "false");
            CMPSDK.sharedInstance.ClearOTSDKData();
            JsonOutput = "Success, data is now cleared";
            EntryEnabled = true;
            await Task.CompletedTask;
        }
        private async Task HomePageTask()
        {
            await this._navigation.PopToRootAsync();
        }

        /// <summary>
        /// Indexing throws if any of the eight keys is missing; SDK_Loaded is written last, only
        /// after every parameter has been stored.
        /// </summary>
        private void SaveSDKParameters(Dictionary<string, string> sdkParams)
        {
            Preferences.Set("domaindata_url", sdkParams["domaindata_url"]);
            Preferences.Set("storageLocation", sdkParams["storageLocation"]);
            Preferences.Set("domainIdentifier", sdkParams["domainIdentifier"]);
            Preferences.Set("languageCode", sdkParams["languageCode"]);
            Preferences.Set("apiVersion", sdkParams["apiVersion"]);
            Preferences.Set("countryCodeOverride", sdkParams["countryCodeOverride"]);
			Preferences.Set("regionCodeOverride", sdkParams["regionCodeOverride"]);
            Preferences.Set("identifier", sdkParams["identifier"]);
            Preferences.Set("SDK_Loaded", "true");
        }
        /// <summary>
        /// Returns defaultValue only when the key has never been set; a key stored as an empty
        /// string returns empty.
        /// </summary>
        private string GetSDKParameters(string key, string defaultValue)
        {
            return Preferences.Get(key, defaultValue);
        }
        /// <summary>
        /// Copies each listed embedded resource into a SOLVITRO folder under LocalApplicationData.
        /// Each resource name joins the assembly name, "SolviTroSDK", "HTML" and the file name with
        /// dots; for example, banner.html in an assembly named SolviTroSDK becomes
        /// "SolviTroSDK.SolviTroSDK.HTML.banner.html".
        /// </summary>
        private void prepFiles()
        {
            // Pull resource from assembly
            var assembly = typeof(SolviTroContentView).GetTypeInfo().Assembly;
            var assemblyName = assembly.GetName().Name;
            var prefix = "SolviTroSDK";
            var directoryName = "HTML";

            var htmlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
            if (!Directory.Exists(htmlPath))
            {
                Directory.CreateDirectory(htmlPath);
            }

            // create the list of files to cache, from native and preloadable html files to javascript and css files
            var fileNames = new List<string>
            {
                "age-gate.html",
                "banner.html",
                "knockout-3.5.1.js",
                "solvitro.css",
                "preference-center.html",
                "purpose-details.html",
                "sdk-list.html",
                "vendors.html",
                "ot-utility.js"
            };

            foreach (var file in fileNames)
            {
                var resourceName = $"{assemblyName}.{prefix}.{directoryName}.{file}";
                // Returns null when no resource has that name; the StreamReader constructor then
                // throws, which ends the reload before the parameters are saved.
                var stream = assembly.GetManifestResourceStream(resourceName);

                string text = "";
                using (var reader = new System.IO.StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }

                // Write Resource to the SOLVITRO folder
                System.IO.File.WriteAllText(System.IO.Path.Combine(htmlPath, file), text);
            }
        }
    }
}
