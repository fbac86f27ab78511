/*
 * Holds the consent SDK's core state and startup path. Construction lays out storage folders under
 * local app data and resets the in-memory save queues. StartSDK, or its callback twin
 * initOTSDKData, then validates the caller's parameters, selects the data subject, loads saved
 * selections from preferences and files, fetches server data, and wipes saved consent when
 * reconsent rules fire. Server JSON in m_serverData feeds lazily derived views such as DomainData
 * and CommonData, which shouldShowBanner and the UI data properties read. Startup also starts a
 * timer that drains the send queue every five seconds, and raises events through
 * SolviTroEventsSubscription so UI code knows when banner or vendor list data is ready.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Net;
using System.Linq;
using Xamarin.Essentials;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Preference store for keys such as the last API version and consent dates; it must be
        /// assigned before initializeVariables runs, because that method reads from it.
        /// </summary>
        internal IPreferences Preferences = null;
        private IConnectivity Connectivity = null;
        private TCFv2Encoder TCFv2Encoder = null;
        /// <summary>
        /// Default construction binds to the process-wide shared proxies; the internal constructor
        /// below takes the same three dependencies so they can be replaced.
        /// </summary>
        private CMPSDK()
        {
            Preferences = PreferencesProxy.sharedInstance;
            Connectivity = ConnectivityProxy.sharedInstance;
            this.TCFv2Encoder = TCFv2Encoder.sharedInstance;
            // Called last so that the Preferences field is already set when initializeVariables
            // reads the stored API version.
            initializeVariables();
        }

        internal CMPSDK(IPreferences preferences, IConnectivity connectivity, TCFv2Encoder tCFv2Encoder)
        {
            Preferences = preferences;
            Connectivity = connectivity;
            this.TCFv2Encoder = tCFv2Encoder;
            initializeVariables();
        }

        /// <summary>
        /// Resets per-session collections and builds the storage layout: a root folder under local
        /// application data, with ACTIVE_PROFILE for the current user's selection files,
        /// ALL_PROFILES, and SERVER_DATA for downloaded JSON and images. Existing folders are
        /// reused, so calling it again only re-derives the paths and clears the queues.
        /// </summary>
        public void initializeVariables()
        {
            // Goes through the property setter; m_sdkParams is still null during construction, so
            // no UI rebuild is scheduled here.
            isDarkMode = false;
            sessionLogs = new List<string>();
            saveQueue = new Hashtable();
            saveQueueLegitimateInterest = new Hashtable();
            saveQueueVendorConsent = new Hashtable();
            saveQueueVendorLegitimateInterest = new Hashtable();
            saveQueueGoogleVendorConsent = new Hashtable();

            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string sdkRootDir = Path.Combine(localAppData, "SOLVITRO_SDK");
            if (!Directory.Exists(sdkRootDir))
            {
                Directory.CreateDirectory(sdkRootDir);
            }

            string activeProfileDir = Path.Combine(sdkRootDir, "ACTIVE_PROFILE");
            if (!Directory.Exists(activeProfileDir))
            {
                Directory.CreateDirectory(activeProfileDir);
            }
            PreferencesProxy.sharedInstance.activeProfileDirectory = activeProfileDir;
            m_ACTIVE_PROFILE_DIR = activeProfileDir;

            string allProfilesDir = Path.Combine(sdkRootDir, "ALL_PROFILES");
            if (!Directory.Exists(allProfilesDir))
            {
                Directory.CreateDirectory(allProfilesDir);
            }
            m_ALL_PROFILES_DIR = allProfilesDir;

            string serverDataDir = Path.Combine(sdkRootDir, "SERVER_DATA");
            if (!Directory.Exists(serverDataDir))
            {
                Directory.CreateDirectory(serverDataDir);
            }
            // The three server JSON files and the images folder all sit in SERVER_DATA, while the
            // selection files set below sit in ACTIVE_PROFILE.
            m_OTDataFilePath = Path.Combine(serverDataDir, "SolviTroOTTData.json");
            m_SolviTroVendorListFilePath = Path.Combine(serverDataDir, "SolviTroVendorList.json");
            m_SolviTroGoogleVendorListFilePath = Path.Combine(serverDataDir, "SolviTroGoogleVendorList.json");
            m_SolviTro_ImagesDirectory = serverDataDir;

            m_SolviTroSavedConsentReceiptFilePath = Path.Combine(activeProfileDir, "SolviTro_SavedConsentReceipt.txt");
            m_SolviTro_vendorConsentUserSelectionsFilePath = Path.Combine(activeProfileDir, "SolviTro_vendorConsentUserSelections.json");
            m_SolviTro_vendorLIUserSelectionsFilePath = Path.Combine(activeProfileDir, "SolviTro_vendorLIUserSelections.json");
            m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath = Path.Combine(activeProfileDir, "SolviTro_vendorConsentUserSelectionsForGoogle.json");

            // Falls back to "0.0.0" when StartSDK has never stored a version under
            // SolviTro_LastApiVersion.
            m_SDK_VERSION = Preferences.Get("SolviTro_LastApiVersion", "0.0.0");
        }

        /// <summary>
        /// Raw server payload from the last load. The DomainData, MobileData, CommonData and
        /// RegionIdentifier getters carve their views out of its culture and domain sections, and
        /// they return null or earlier values while it is null.
        /// </summary>
        internal JObject m_serverData = null;
        internal JObject m_vendorList = null;
        internal JObject m_googleVendorList = null;
        /// <summary>
        /// Reset to 0 at each start before new data loads.
        /// </summary>
        private long m_maxVendorIDFromVendorList = 0;
        internal JObject m_BannerUIData = null, m_PreferenceCenterUIData = null, m_vendorListUIData = null;
        internal JObject m_regionIdentifier = null;

        /// <summary>
        /// Application data endpoint; StartSDK replaces it when the parameters carry a
        /// domaindata_url key.
        /// </summary>
        private string URL_DOMAIN_DATA = "https://mobile-data.cmp.example/bannersdk/v2/applicationdata";

        private string m_storageLocation = null;
        private string m_domainIdentifier = null;
        private string m_languageCode = null;

        private string m_otCountryCode = null;
        private string m_otRegionCode = null;

        private string m_OTDataFilePath = null;
        private string m_SolviTroVendorListFilePath = null;
        private string m_SolviTroGoogleVendorListFilePath = null;
        private string m_SolviTroSavedConsentReceiptFilePath = null;
        private string m_SolviTro_vendorConsentUserSelectionsFilePath = null;
        private string m_SolviTro_vendorLIUserSelectionsFilePath = null;
        private string m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath = null;

        internal string m_SolviTroRegionIdentifier = null;
        private string m_SolviTro_ImagesDirectory = null;
        private string m_ACTIVE_PROFILE_DIR = null;
        private string m_ALL_PROFILES_DIR = null;

        /// <summary>
        /// Cleared at the end of StartSDK once startup has finished.
        /// </summary>
        internal bool m_isInitBecauseProfileSwitch = false;
        internal Dictionary<string,string> m_sdkParams = null;

        internal JObject m_vendorConsentUserSelections = null;
        internal JObject m_vendorLIUserSelections = null;
        internal JObject m_vendorConsentUserSelectionsForGoogle = null;

        /// <summary>
        /// Pending changes waiting for processSendQueue, which the timer started in StartSDK calls
        /// every five seconds; initializeVariables recreates each queue empty, dropping anything
        /// pending.
        /// </summary>
        internal Hashtable saveQueue = null;
        internal Hashtable saveQueueLegitimateInterest = null;
        internal Hashtable saveQueueVendorConsent = null;
        internal Hashtable saveQueueVendorLegitimateInterest = null;
        internal Hashtable saveQueueGoogleVendorConsent = null;
        /// <summary>
        /// Keeps a reference to the periodic send timer, since a System.Threading.Timer with no
        /// live reference can be garbage collected and stop firing.
        /// </summary>
        private Timer m_sendQueueTimer = null;
        /// <summary>
        /// Set by loadCache from whether the saved consent receipt file exists in the active
        /// profile folder.
        /// </summary>
        private bool hasSavedConsentsReceipt = false;
        private JObject m_domainData = null;
        private JObject m_mobileData = null;
        private JObject m_commonData = null;
        private JArray m_groups = null;
        private string m_SDK_VERSION = "0.0.0";
        /// <summary>
        /// Set by RegionsChanged when the rule type moves between a type containing 'IAB' and a
        /// GDPR or CCPA type.
        /// </summary>
        private bool movedFromIABToNonIABRegion = false;
        private bool movedFromNonIABToIABRegion = false;
        private bool m_isDarkMode = false;
        public bool showBanner = false;
        private bool ShouldPAllowLI = false;
        /// <summary>
        /// Read from preferences by loadCache; null or empty means the user has not consented,
        /// which makes shouldShowBanner return true with code 101.
        /// </summary>
        internal string m_lastConsentDate = null;

        public List<string> sessionLogs { get; set; }

        /// <summary>
        /// Start times handed to OTSDK_performance_logger; StartSDK records metric 4 across the
        /// whole startup.
        /// </summary>
        private DateTime performanceMetric1Start { get; set; }
        private DateTime performanceMetric2Start { get; set; }
        private DateTime performanceMetric3Start { get; set; }
        private DateTime performanceMetric4Start { get; set; }

        private int transmissionErrorCount = 0;
        private WebClient _sharedWebClient = null;
        
        /// <summary>
        /// Created on first use unless StartSDK or initOTSDKData has already injected a client, so
        /// callers can supply their own WebClient.
        /// </summary>
        private WebClient sharedWebClient
        {
            get
            {
                if (_sharedWebClient == null) _sharedWebClient = new WebClient();
                return _sharedWebClient;
            }
        }
        /// <summary>
        /// Reading asks getConsentLoggingIdentifier(true); writing may switch the active profile
        /// through switchProfile.
        /// </summary>
        public string dataSubjectID
        {
            get
            {
                return getConsentLoggingIdentifier(true);
            }
            set
            {
                // Blank or whitespace-only input is treated like null, so "  " becomes null and
                // takes the anonymous-profile path.
                if (value != null && value.Trim().Length == 0)
                {
                    value = null;
                }
                if (value == null)
                {
                    // With no identifier given, the first profile flagged SolviTro_UID_isAnonymous
                    // is used; the loop stops at that profile even if it has no identifier key.
                    List<Dictionary<string, Object>> profiles = userProfiles();
                    bool hasAnonProfile = false;
                    bool isActiveProfile = false;
                    foreach (Dictionary<string, Object> profile in profiles)
                    {
                        if (profile.ContainsKey("SolviTro_UID_isAnonymous"))
                        {
                            if ((bool)profile["SolviTro_UID_isAnonymous"])
                            {
                                if (profile.ContainsKey("SolviTro_ConsentLoggingIdentifier"))
                                {
                                    value = profile["SolviTro_ConsentLoggingIdentifier"].ToString();
                                    hasAnonProfile = true;
                                }
                                if (profile.ContainsKey("isActiveProfile")){
                                    isActiveProfile = (bool)profile["isActiveProfile"];
                                }
                                break;
                            }
                        }
                    }
                    // The anonymous profile is already active, so nothing needs switching, and
                    // value only feeds the log message.
                    if (hasAnonProfile && isActiveProfile){
                        OTSDK_logger("dataSubjectID -> is null; using anonymous profile dsid (" + value + ") instead.");
                        return;
                    }
                    // An anonymous profile exists but a different one is active, so the code
                    // switches from the current identifier to the anonymous one.
                    if (hasAnonProfile && !isActiveProfile)
                    {
                        string oldDataSubjectID = getConsentLoggingIdentifier(false);
                        OTSDK_logger("dataSubjectID -> changed from: "+ oldDataSubjectID+" to: " + value);
                        switchProfile(oldDataSubjectID, value);
                        return;
                    }
                    // No usable anonymous profile was found, so value stays null and falls
                    // through; switchProfile then runs with null as the new identifier whenever
                    // the prior one differs.
                    if (hasAnonProfile == false)
                    {
                        OTSDK_logger("dataSubjectID -> creating anonymous profile.");
                    }
                }
                // Only a real change triggers switchProfile, so setting the same identifier twice
                // does nothing.
                string priorCLI = getConsentLoggingIdentifier(false);
                if (priorCLI != value)
                {
                    OTSDK_logger("dataSubjectID -> changed from: " + priorCLI + " to: " + value);
                    switchProfile(priorCLI, value);
                }
                
            }
        }

        public JArray groupsDataForUIBinding
        {
            get
            {
                // Needs the preference center data to be built first; while
                // m_PreferenceCenterUIData is null, indexing it throws.
                return m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            }
        }

        public JObject dataForBanner
        {
            get
            {
                return m_BannerUIData;
            }
        }

        public JObject dataForPreferenceCenter
        {
            get
            {
                return m_PreferenceCenterUIData;
            }
        }

        public JObject dataForVendorList
        {
            get
            {
                // Builds the vendor list UI data on first read if the background build started by
                // StartSDK has not produced it yet.
                if (m_vendorListUIData == null)
                {
                    buildDataForVendorlistUI();
                }
                return m_vendorListUIData;
            }
        }

        /// <summary>
        /// Rules run in a fixed order and the first match wins. Most paths set
        /// bannerDisplayReasonCode: -1 to hide, 101 for no consent yet, 102 for a reconsent date
        /// mismatch, 103 for an expired reconsent frequency and 109 for a region change.
        /// </summary>
        public bool shouldShowBanner
        {
            get
            {
                

                // Without server data, DomainData is null, and the reason code is left unchanged.
                if (DomainData == null)
                {
                    OTSDK_logger("shouldShowBanner -> false - sdk not loaded.");
                    return false;
                }

                bool showAlertNotice = DomainData["ShowAlertNotice"].ToObject<bool>();
                if (showAlertNotice == false)
                {
                    OTSDK_logger("shouldShowBanner -> false because culture.DomainData.ShowAlertNotice is false");
                    bannerDisplayReasonCode = -1;
                    return false;
                }

                // Evaluated before any early return because RegionsChanged also records the new
                // rule type and the move flags, so that bookkeeping happens on every check.
                bool regionsChanged = RegionsChanged();

                if (m_lastConsentDate == null || m_lastConsentDate == string.Empty)
                {
                    OTSDK_logger("shouldShowBanner -> true because DS has yet to consent");
                    bannerDisplayReasonCode = 101;
                    return true;
                }

                if (lastReconsentDatesMatch() == false)
                {
                    OTSDK_logger("shouldShowBanner -> true because lastReconsentDatesMatch === false");
                    bannerDisplayReasonCode = 102;
                    return true;
                }

                if (didReconsentFrequencyDaysExpire() == true)
                {
                    OTSDK_logger("shouldShowBanner -> true because didReconsentFrequencyDaysExpire === true");
                    bannerDisplayReasonCode = 103;
                    return true;
                }

                // A true result here hides the banner even when the region changed, since this
                // check comes before the region rule.
                if (allPurposesUpdatedAfterSync() == true)
                {
                    OTSDK_logger("shouldShowBanner -> false because allPurposesUpdatedAfterSync === true ");
                    bannerDisplayReasonCode = -1;
                    return false;
                }

                // Reached only when a consent date exists and none of the reconsent or sync rules
                // matched.
                if (regionsChanged == true)
                {
                    OTSDK_logger("shouldShowBanner -> true because regions were changed and no consent has been given");
                    bannerDisplayReasonCode = 109;
                    return true;
                }
                    

                if (m_lastConsentDate != null && m_lastConsentDate != string.Empty)
                {
                    OTSDK_logger("shouldShowBanner -> false because user already taken action locally: SolviTro_lastConsentDate = " + m_lastConsentDate.ToString());
                    bannerDisplayReasonCode = -1;
                    return false;
                }
                

                OTSDK_logger("shouldShowBanner -> true - no other rules match.");
                return true;
            }
        }

        public bool isIabEnabled { 
            get
            {
                bool answer = false;
                if (m_serverData != null)
                {
                    // Returns false until server data has loaded; after that it reads IsIabEnabled
                    // from the domain data.
                    answer = DomainData["IsIabEnabled"].ToObject<bool>();
                }
                return answer;
            }
        }
        public JObject DomainData { 
            get
            {
                // Cached after the first derivation; StartSDK clears m_domainData so that the next
                // load is re-read.
                if (m_domainData == null && m_serverData != null)
                {
                    JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    m_domainData = culture.GetValue("DomainData").ToObject<JObject>();
                }
                return m_domainData;
            }
        }
        public JObject MobileData { 
            get
            {
                // Unlike the cached getters, this re-reads on every access, and it keeps the
                // previous m_mobileData when the culture section has no MobileData key.
                if (m_serverData != null)
                {
                    JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    if (culture != null)
                    {
                        var cultureProps = culture.Properties().Select(p => p.Name).ToList();
                        if (cultureProps.Contains("MobileData"))
                        {
                            m_mobileData = culture.GetValue("MobileData").ToObject<JObject>();
                        }
                    }
                }
                return m_mobileData;
            }
        }
        public JObject CommonData { 
            get
            {
                // Cached like DomainData and cleared by StartSDK before each load.
                if (m_commonData == null && m_serverData != null)
                {
                    JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    m_commonData = culture.GetValue("CommonData").ToObject<JObject>();
                }
                return m_commonData;
            }
        }
        public JArray domainData_Groups { 
            get
            {
                // Kept in m_groups after the first read.
                if (m_groups == null)
                {
                    m_groups = DomainData.GetValue("Groups").ToObject<JArray>();
                }
                return m_groups;
            }
        }
        /// <summary>
        /// Stored as given; StartSDK sets it from the countryCodeOverride parameter when present.
        /// </summary>
        public string countryCodeOverride { 
            get
            {
                return m_otCountryCode;
            }
            set
            {
                m_otCountryCode = value;
            }
        }
        /// <summary>
        /// Stored as given; StartSDK sets it from the regionCodeOverride parameter when present.
        /// </summary>
        public string regionCodeOverride { 
            get
            {
                return m_otRegionCode;
            }
            set
            {
                m_otRegionCode = value;
            }
        }

        public bool isDarkMode
        {
            get
            {
                return m_isDarkMode;
            }
            // Once the SDK has started and server data is loaded, this queues a rebuild of all UI
            // data as a continuation, so the setter returns at once. Events fire in order: vendor
            // list data, groups changed, then banner data.
            set
            {
                m_isDarkMode = value;

                if (m_sdkParams != null)
                {
                    if (m_serverData != null)
                    {
                        Task.Delay(0).ContinueWith(async t =>
                        {
                            buildDataForVendorlistUI();
                            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);

                            updateGroupsArray();
                            SolviTroEventArgs args = new SolviTroEventArgs();
                            args.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
                            if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, args);

                            // Banner and preference center data are both rebuilt before
                            // cmp_bannerDataAvail is raised, so subscribers see both updated.
                            m_BannerUIData = buildDataForBanner(m_serverData);
                            m_PreferenceCenterUIData = buildDataForPreferenceCenter(m_serverData);
                            args = new SolviTroEventArgs();
                            args.eventName = SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail;
                            if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, args);
                            await Task.CompletedTask;
                        });
                    }
                }
            }
        }

        public JObject RegionIdentifier
        {
            get
            {
                // Re-derived from the domain section's ruleDetails on every access while server
                // data exists; RegionsChanged reads its type field.
                if (m_serverData != null)
                {
                    JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();
                    m_regionIdentifier = domain.GetValue("ruleDetails").ToObject<JObject>();
                }
                return m_regionIdentifier;
            }
        }

        /// <summary>
        /// Validates parameters, selects the data subject, loads local and remote data, applies
        /// reconsent rules and starts the send timer, then returns the load payload. Missing or
        /// placeholder parameters return a payload with hasException set instead of throwing.
        /// </summary>
        public async Task<initOTSDKDataCallbackPayload> StartSDK(Dictionary<string,string> sdkParams, WebClient webClient = null)
        {
            if (webClient != null) _sharedWebClient = webClient;
            sessionLogs.Clear();
            performanceMetric4Start = DateTime.Now;
            m_sdkParams = sdkParams;
            // All four keys must be present and non-blank. A value still holding the "ADD YOUR"
            // placeholder text counts as missing, so apiVersion "ADD YOUR VERSION" fails.
            string[] mandatoryKeys = new string[]{ "storageLocation","domainIdentifier","languageCode","apiVersion"};
            foreach(string keyName in mandatoryKeys)
            {
                if (sdkParams.ContainsKey(keyName) == false)
                {
                    initOTSDKDataCallbackPayload answer = new initOTSDKDataCallbackPayload();
                    answer.hasException = true;
                    answer.exception = new Exception("missing sdk key with name: " + keyName);
                    return answer;
                }
                if (sdkParams[keyName].Trim().Length==0 || sdkParams[keyName].Contains("ADD YOUR"))
                {
                    initOTSDKDataCallbackPayload answer = new initOTSDKDataCallbackPayload();
                    answer.hasException = true;
                    answer.exception = new Exception("no value found for sdk key with name: " + keyName);
                    return answer;
                }
            }
            
            // Runs before any data loads, so a profile switch in the setter takes effect first;
            // without an identifier, the setter falls back to the anonymous profile.
            if (sdkParams.ContainsKey("identifier"))
            {
                dataSubjectID = sdkParams["identifier"];
            }
            else
            {
                dataSubjectID = null;
            }
            if (sdkParams.ContainsKey("countryCodeOverride"))
            {
                countryCodeOverride = sdkParams["countryCodeOverride"];
            }
            if (sdkParams.ContainsKey("regionCodeOverride"))
            {
                regionCodeOverride = sdkParams["regionCodeOverride"];
            }
            

            if (sdkParams.ContainsKey("domaindata_url"))
            {
                URL_DOMAIN_DATA = sdkParams["domaindata_url"];
            }
            
            m_SDK_VERSION = sdkParams["apiVersion"];
            // Persisted so that the next construction reads it back in initializeVariables.
            Preferences.Set("SolviTro_LastApiVersion", m_SDK_VERSION);

            // Clearing these caches makes DomainData and CommonData re-derive from the server data
            // fetched below instead of from a previous load.
            m_domainData = null;
            m_commonData = null;
            m_maxVendorIDFromVendorList = 0;
            // Reads saved selections and the last consent date before the remote fetch.
            loadCache();
            Task<initOTSDKDataCallbackPayload> myTask = initOTSDKDataAsync(sdkParams["storageLocation"], sdkParams["domainIdentifier"], sdkParams["languageCode"]);
            initOTSDKDataCallbackPayload result = await myTask;
            if (result.hasException)
            {
                // On a failed fetch, the reconsent rules, timer and events are skipped.
                return result;
            }
            
            bool LastReconsentDateRuleDidTrigger = false;
            
            // LastReconsentDate is compared as DateTime ticks, and both strings must parse as
            // longs or long.Parse throws. The stored value defaults to "0" (DateTime.MinValue), so
            // the first load with any positive server value wipes saved consent; after that the
            // rule fires only when the server value is later than the stored one.
            if (DomainData.ToObject<JObject>().Properties().Select(p => p.Name).ToList().Contains("LastReconsentDate"))
            {
                string LastReconsentDate = DomainData["LastReconsentDate"].ToString();
                if (LastReconsentDate.Trim().Length > 0)
                {
                    string cachedLastReconsentDate = Preferences.Get("SolviTro_LastReconsentDate", "0");
                    long cachedReconsent = long.Parse(cachedLastReconsentDate);
                    long lastReconsent = long.Parse(LastReconsentDate);
                    DateTime cachedLastReconsentAsDate = new DateTime(cachedReconsent);
                    DateTime lastReconsentAsDate = new DateTime(lastReconsent);
                    bool isCachedValuePriorToReconssent = cachedLastReconsentAsDate < lastReconsentAsDate;
                    if (isCachedValuePriorToReconssent)
                    {
                        LastReconsentDateRuleDidTrigger = true;
                        // The identifier is captured before the wipe and set back afterwards, so
                        // the same profile stays selected.
                        string cachedDataSubjectID = dataSubjectID;
                        removeSavedConsentValuesFromDisk();
                        dataSubjectID = cachedDataSubjectID;
                        // Storing the server value stops the same reconsent date from firing again
                        // on the next start.
                        Preferences.Set("SolviTro_LastReconsentDate", LastReconsentDate);
                        setFactoryDefaults();
                    }
                }
            }

            // The frequency rule is checked only when the date rule did not already wipe consent,
            // so one start resets at most once.
            if (LastReconsentDateRuleDidTrigger == false)
            {
                if (didReconsentFrequencyDaysExpire()==true)
                {
                    string cachedDataSubjectID = dataSubjectID;
                    removeSavedConsentValuesFromDisk();
                    dataSubjectID = cachedDataSubjectID;
                    setFactoryDefaults();
                }
            }

            // The first send attempt comes after 3 seconds, then one every 5 seconds for the life
            // of the timer.
            TimeSpan startTimeSpan = TimeSpan.FromSeconds(3);
            TimeSpan periodTimeSpan = TimeSpan.FromSeconds(5);
            m_sendQueueTimer = new Timer(new TimerCallback((e) =>
                {
                    processSendQueue();
                }), null, startTimeSpan, periodTimeSpan);

            // Vendor list UI data builds in the background; dataForVendorList builds it
            // synchronously if it is read before this finishes.
            Task.Run(() => buildDataForVendorlistUI());
            writeCCPAStringToDisk();
            
            OTSDK_performance_logger(4, performanceMetric4Start, DateTime.Now);

            SolviTroEventArgs args = new SolviTroEventArgs();
            args.eventName = SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail;
            // Raised after the reconsent rules, so listeners read banner data that reflects any
            // reset.
            if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, args);

            m_isInitBecauseProfileSwitch = false;
            ProcessMultiProfileConsentRules();
            printBannerDisplayReason();

            // Saved consent values are refreshed only after a reconsent-date wipe, once profile
            // rules and the banner reason have run.
            if (LastReconsentDateRuleDidTrigger)
            {
                updateSavedConsentValues();
            }
            return result;
        }

        /// <summary>
        /// Same startup sequence as StartSDK, but the result, including validation failures, goes
        /// to callback. Being async void, it cannot be awaited, and exceptions thrown after the
        /// await are not returned to the caller.
        /// </summary>
        public async void initOTSDKData(Dictionary<string,string> sdkParams, Action<initOTSDKDataCallbackPayload> callback, WebClient webClient = null)
        {
            if (webClient != null) _sharedWebClient = webClient;
            sessionLogs.Clear();
            performanceMetric4Start = DateTime.Now;
            m_sdkParams = sdkParams;
            string[] mandatoryKeys = new string[]{ "storageLocation","domainIdentifier","languageCode","apiVersion"};
            foreach(string keyName in mandatoryKeys)
            {
                if (sdkParams.ContainsKey(keyName) == false)
                {
                    initOTSDKDataCallbackPayload answer = new initOTSDKDataCallbackPayload();
                    answer.hasException = true;
                    answer.exception = new Exception("missing sdk key with name: " + keyName);
                    callback(answer);
                    return;
                }
                if (sdkParams[keyName].Trim().Length==0 || sdkParams[keyName].Contains("ADD YOUR"))
                {
                    initOTSDKDataCallbackPayload answer = new initOTSDKDataCallbackPayload();
                    answer.hasException = true;
                    answer.exception = new Exception("no value found for sdk key with name: " + keyName);
                    callback(answer);
                    return;
                }
            }
            
            if (sdkParams.ContainsKey("identifier"))
            {
                dataSubjectID = sdkParams["identifier"];
            }
            else
            {
                dataSubjectID = null;
            }
            if (sdkParams.ContainsKey("countryCodeOverride"))
            {
                countryCodeOverride = sdkParams["countryCodeOverride"];
            }
            if (sdkParams.ContainsKey("regionCodeOverride"))
            {
                regionCodeOverride = sdkParams["regionCodeOverride"];
            }
            

            if (sdkParams.ContainsKey("domaindata_url"))
            {
                URL_DOMAIN_DATA = sdkParams["domaindata_url"];
            }
            
            m_SDK_VERSION = sdkParams["apiVersion"];
            Preferences.Set("SolviTro_LastApiVersion", m_SDK_VERSION);

            m_domainData = null;
            m_commonData = null;
            m_maxVendorIDFromVendorList = 0;
            loadCache();
            Task<initOTSDKDataCallbackPayload> myTask = initOTSDKDataAsync(sdkParams["storageLocation"], sdkParams["domainIdentifier"], sdkParams["languageCode"]);
            initOTSDKDataCallbackPayload result = await myTask;
            if (result.hasException)
            {
                callback(result);
                return;
            }
            
            bool LastReconsentDateRuleDidTrigger = false;
            
            if (DomainData.ToObject<JObject>().Properties().Select(p => p.Name).ToList().Contains("LastReconsentDate"))
            {
                string LastReconsentDate = DomainData["LastReconsentDate"].ToString();
                if (LastReconsentDate.Trim().Length > 0)
                {
                    string cachedLastReconsentDate = Preferences.Get("SolviTro_LastReconsentDate", "0");
                    long cachedReconsent = long.Parse(cachedLastReconsentDate);
                    long lastReconsent = long.Parse(LastReconsentDate);
                    DateTime cachedLastReconsentAsDate = new DateTime(cachedReconsent);
                    DateTime lastReconsentAsDate = new DateTime(lastReconsent);
                    bool isCachedValuePriorToReconssent = cachedLastReconsentAsDate < lastReconsentAsDate;
                    if (isCachedValuePriorToReconssent)
                    {
                        LastReconsentDateRuleDidTrigger = true;
                        string cachedDataSubjectID = dataSubjectID;
                        removeSavedConsentValuesFromDisk();
                        dataSubjectID = cachedDataSubjectID;
                        Preferences.Set("SolviTro_LastReconsentDate", LastReconsentDate);
                        setFactoryDefaults();
                    }
                }
            }

            if (LastReconsentDateRuleDidTrigger == false)
            {
                if (didReconsentFrequencyDaysExpire()==true)
                {
                    string cachedDataSubjectID = dataSubjectID;
                    removeSavedConsentValuesFromDisk();
                    dataSubjectID = cachedDataSubjectID;
                    setFactoryDefaults();
                }
            }

            TimeSpan startTimeSpan = TimeSpan.FromSeconds(3);
            TimeSpan periodTimeSpan = TimeSpan.FromSeconds(5);
            m_sendQueueTimer = new Timer(new TimerCallback((e) =>
                {
                    processSendQueue();
                }), null, startTimeSpan, periodTimeSpan);

            Task.Run(() => buildDataForVendorlistUI());
            writeCCPAStringToDisk();
            
            OTSDK_performance_logger(4, performanceMetric4Start, DateTime.Now);

            SolviTroEventArgs args = new SolviTroEventArgs();
            args.eventName = SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail;
            if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, args);

            ProcessMultiProfileConsentRules();
            printBannerDisplayReason();

            if (LastReconsentDateRuleDidTrigger)
            {
                updateSavedConsentValues();
            }
            callback(result);
        }

        public int bannerDisplayReasonCode = 0;
        public event EventHandler<SolviTroEventArgs> SolviTroEventsSubscription;
        /// <summary>
        /// Rebuilds in-memory selections from the active profile folder, using an empty JObject for
        /// each missing file. It also makes sure the saved consent key list in preferences names
        /// both vendor selection keys.
        /// </summary>
        private void loadCache()
        {
            JArray savedConsentKeysEventually = new JArray();
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                // Stored as a JSON array string; an absent key leaves the list empty, so both
                // names below are added and written back.
                savedConsentKeysEventually = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            bool hasChanges = false;
            hasSavedConsentsReceipt = false;

            hasSavedConsentsReceipt = File.Exists(m_SolviTroSavedConsentReceiptFilePath);

            m_vendorConsentUserSelections = new JObject();
            if (File.Exists(m_SolviTro_vendorConsentUserSelectionsFilePath))
            {
                m_vendorConsentUserSelections = JObject.Parse(File.ReadAllText(m_SolviTro_vendorConsentUserSelectionsFilePath));
            }
            m_vendorLIUserSelections = new JObject();
            if (File.Exists(m_SolviTro_vendorLIUserSelectionsFilePath))
            {
                m_vendorLIUserSelections = JObject.Parse(File.ReadAllText(m_SolviTro_vendorLIUserSelectionsFilePath));
            }
            m_vendorConsentUserSelectionsForGoogle = new JObject();
            if (File.Exists(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath))
            {
                m_vendorConsentUserSelectionsForGoogle = JObject.Parse(File.ReadAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath));
            }

            // Each name is appended only when absent, so repeated calls keep the list free of
            // duplicates and write to preferences only when something was added.
            if (savedConsentKeysEventually.Any(t => t.Value<string>() == "SolviTro_vendorConsentUserSelections") == false)
            {
                savedConsentKeysEventually.Add("SolviTro_vendorConsentUserSelections");
                hasChanges = true;
            }

            if (savedConsentKeysEventually.Any(t => t.Value<string>() == "SolviTro_vendorLIUserSelections") == false)
            {
                savedConsentKeysEventually.Add("SolviTro_vendorLIUserSelections");
                hasChanges = true;
            }

            if (hasChanges)
            {
                Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeysEventually.ToString(Formatting.None));
            }
            // Null when no consent date was ever saved, which shouldShowBanner treats as not yet
            // consented.
            m_lastConsentDate = Preferences.Get("SolviTro_lastConsentDate", (string)null);
        }

        /// <summary>
        /// Compares the stored rule type with the server's current one and returns true only when
        /// it moves between a type containing 'IAB' and a GDPR or CCPA type. For example, stored
        /// "GDPR" and new "CCPA" are both substrings of "GDPR,CCPA", so the result is false; a
        /// stored type containing 'IAB' and a new "GDPR" set movedFromIABToNonIABRegion and return
        /// true.
        /// </summary>
        internal bool RegionsChanged()
        {
            string supportedRulesForChanges = "GDPR,CCPA";
            string newRuleIdentifier = RegionIdentifier["type"].ToString();

            // If m_SolviTroRegionIdentifier isn't yet set, we should set it and treat it as a non-regions change.
            if (string.IsNullOrEmpty(m_SolviTroRegionIdentifier))
            {
                m_SolviTroRegionIdentifier = newRuleIdentifier;
            }

            // If it's contained in both strings, we don't want to mess around with switching all data
            if (supportedRulesForChanges.Contains(m_SolviTroRegionIdentifier) && supportedRulesForChanges.Contains(newRuleIdentifier) || (m_SolviTroRegionIdentifier.Contains("IAB") && newRuleIdentifier.Contains("IAB")))
            {
                return false;
            }

            if (m_SolviTroRegionIdentifier.Contains("IAB") && (newRuleIdentifier.Contains("CCPA") || newRuleIdentifier.Contains("GDPR")))
            {
                movedFromIABToNonIABRegion = true;
            }

            if ((m_SolviTroRegionIdentifier.Contains("CCPA") || m_SolviTroRegionIdentifier.Contains("GDPR")) && newRuleIdentifier.Contains("IAB"))
            {
                movedFromNonIABToIABRegion = true;
            }

            // The new type is stored whenever the call gets past the early return, so the next
            // comparison starts from it.
            m_SolviTroRegionIdentifier = newRuleIdentifier;
            return movedFromIABToNonIABRegion || movedFromNonIABToIABRegion;
        }

        /// <summary>
        /// Raises the event with only the name set, carrying no property bag or exception.
        /// </summary>
        public void raiseUIEventWithName(SolviTroEvent.EventNamesEnum eventName)
        {
            SolviTroEventArgs args = new SolviTroEventArgs();
            args.eventName = eventName;
            if (SolviTroEventsSubscription != null) SolviTroEventsSubscription(this, args);
        }

        /// <summary>
        /// Routes through the dataSubjectID setter, so blank input takes the anonymous-profile path
        /// and an unchanged identifier does nothing.
        /// </summary>
        public void switchUserProfile(string DSID)
        {
            dataSubjectID = DSID;
        }
    }
}
