/*
 * Fetches the consent setup data for a domain and language, keeps it in fields of the single
 * CMPSDK instance and in the file at m_OTDataFilePath, and then fetches the vendor lists it points
 * to. initOTSDKDataAsync sends the request through sharedWebClient, rebuilds the banner and
 * preference center UI data, saves the data, and then awaits downloadVendorList and
 * downloadGoogleVendorList in turn. Both of those reset headers on the same shared client, and
 * each reads its own cache file when downloading is not allowed or there is no network. The three
 * fetch methods return failures in the payload instead of throwing; uploadConsentToCMP catches
 * only WebException.
 */
using System;
using System.Net;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Data;
using System.Reflection;
using Xamarin.Essentials;

namespace SolviTro
{
    public partial class CMPSDK
    {

        /// <summary>
        /// Created eagerly when the type is initialized, so sharedInstance returns this same object
        /// on every access.
        /// </summary>
        private static readonly CMPSDK instance = new CMPSDK();

        public static CMPSDK sharedInstance { get; } = instance;

        /// <summary>
        /// The three arguments are stored before anything else, so the offline branch and later
        /// calls such as uploadConsentToCMP see the current domain, location and language.
        /// </summary>
        private async Task<initOTSDKDataCallbackPayload> initOTSDKDataAsync(string storageLocation, string domainIdentifier, string languageCode)
        {
            string responseString = "";
            var answer = new initOTSDKDataCallbackPayload();
            try
            {

                m_storageLocation = storageLocation;
                m_domainIdentifier = domainIdentifier;
                m_languageCode = languageCode;

                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {

                    // The offline branch uses only the in-memory m_serverData; it does not read
                    // the saved file, does not touch the vendor lists and does not count a launch.
                    if (m_serverData != null)
                    {
                        m_BannerUIData = buildDataForBanner(m_serverData);
                        m_PreferenceCenterUIData = buildDataForPreferenceCenter(m_serverData);

                        answer.serverData = m_serverData;
                        answer.shouldShowBanner = shouldShowBanner;
                        answer.hasException = false;
                    }
                    else
                    {
                        answer.hasException = true;
                        answer.exception = new Exception("Internet not reachable, and no cache available.");
                    }

                    return answer;
                }

                var webClient = sharedWebClient;
                // The client is shared with the vendor list downloads, which leave gzip and other
                // headers on it, so clearing first keeps those headers out of this request.
                webClient.Headers.Clear();
                webClient.Headers.Add("lang", m_languageCode);
                webClient.Headers.Add("Location", m_storageLocation);
                webClient.Headers.Add("Content-Type", "application/json");
                webClient.Headers.Add("cache-control", "no-cache");
                webClient.Headers.Add("Accept", "*/*");
                webClient.Headers.Add("application", m_domainIdentifier);
                webClient.Headers.Add("sdkVersion", sdkVersion());
                // A country or region header is sent only for a code of exactly two characters,
                // e.g. "US" is sent and "USA" or null is skipped.
                if (m_otCountryCode != null && m_otCountryCode.Length == 2) {
                    webClient.Headers.Add("OT-Country-Code", m_otCountryCode);
                }

                if (m_otRegionCode != null && m_otRegionCode.Length == 2) {
                    webClient.Headers.Add("OT-Region-Code", m_otRegionCode);
                }

                if (m_sdkParams != null) {
                    // bool.Parse accepts only "true" or "false" in any case; any other value
                    // throws and the whole call ends in the catch below. The sync headers are
                    // added only when the auth value is not blank.
                    if (m_sdkParams.ContainsKey("syncProfile") && bool.Parse(m_sdkParams["syncProfile"])) {
                        var syncProfileAuth = m_sdkParams.ContainsKey("syncProfileAuth");
                        if (syncProfileAuth && m_sdkParams["syncProfileAuth"].Trim().Length > 0) {
                            webClient.Headers.Add("syncProfileAuth", m_sdkParams["syncProfileAuth"]);
                            webClient.Headers.Add("fetchType", "APP_DATA_AND_SYNC_PROFILE");
                            webClient.Headers.Add("identifier", this.dataSubjectID);
                        }
                    }
                }

                // "|" appears only in the log line, to show that no last-launch date was sent.
                String loggerDateVal = "|";
                var SolviTro_launchCount = Preferences.Get("SolviTro_launchCount", 0);
                // The date header is sent only after at least one earlier run reached the counter
                // update at the end, and only if a date was saved from an earlier response's
                // info.lastLaunch.date.
                if (SolviTro_launchCount > 0) {
                    String SolviTro_info_lastLaunch_date = Preferences.Get("SolviTro_info_lastLaunch_date", "");
                    if (SolviTro_info_lastLaunch_date.Length > 0) {
                        loggerDateVal = SolviTro_info_lastLaunch_date;
                        webClient.Headers.Add("x-solvitro-lastlaunch", SolviTro_info_lastLaunch_date);
                    }
                }
                OTSDK_logger("get lastLaunch-> " + loggerDateVal);
                // A copy is logged so the auth value can be masked as "***" without changing the
                // headers actually sent.
                var loggedHeaders = new WebHeaderCollection();
                loggedHeaders.Add(webClient.Headers);
                if (loggedHeaders["syncProfileAuth"] != null) {
                    loggedHeaders.Set("syncProfileAuth", "***");
                }
                OTSDK_logger("Headers -> "+loggedHeaders.ToString());

                performanceMetric1Start=DateTime.Now;
                // When downloading is not allowed, the data saved by an earlier run is reused; if
                // that file does not exist, ReadAllText throws and the catch reports it.
                if (allowedToDownload()) {
                    responseString = await DownloadData(webClient);
                    m_serverData = JObject.Parse(responseString.ToString());
                    // m_mobileData is reset only after a fresh download, not when the saved file
                    // is reused.
                    m_mobileData = null;
                } else {
                    m_serverData = JObject.Parse(File.ReadAllText(m_OTDataFilePath));
                    OTSDK_logger("startSDK() -> did not download latest data from server for this data subject because culture.MobileData.multiProfileConsent.downloadDataAfterSwitch = FALSE");
                }                                
                OTSDK_performance_logger(1,performanceMetric1Start,DateTime.Now);

                

                // These run on m_serverData before the UI data is built from it.
                updateGroupsArray();
                processSyncRules();

                m_BannerUIData = buildDataForBanner(m_serverData);
                m_PreferenceCenterUIData = buildDataForPreferenceCenter(m_serverData);

                updateCCPAToogle();
                
                answer.serverData = m_serverData;
                // The result is kept in the showBanner field as well as returned.
                showBanner = shouldShowBanner;
                answer.shouldShowBanner = showBanner;
                answer.hasException = false;
                
                // Saved compactly after the steps above, so the file reflects any changes they
                // made to m_serverData and is what the not-allowed branch reads next time.
                File.WriteAllText(m_OTDataFilePath, m_serverData.ToString(Formatting.None));

                var getVendorListTask = downloadVendorList(m_serverData);
                var vendorListDownloadResult = await getVendorListTask;

                // A vendor list failure marks the whole answer as failed even though serverData is
                // already set and saved, so a caller can receive both data and an exception.
                if (vendorListDownloadResult.hasException)
                {
                    answer.exception = vendorListDownloadResult.exception;
                    answer.hasException = vendorListDownloadResult.hasException;
                }
                else if (vendorListDownloadResult.hasIAB2Purposes)
                {
                    m_vendorList = vendorListDownloadResult.vendorList;
                    answer.vendorList = m_vendorList;
                }

                var getGoogleVendorListTask = downloadGoogleVendorList(m_serverData);
                var googleVendorListDownloadResult = await getGoogleVendorListTask;

                // A failure here overwrites any exception stored from the first vendor list, so
                // only the later one reaches the caller.
                if (googleVendorListDownloadResult.hasException)
                {
                    answer.exception = googleVendorListDownloadResult.exception;
                    answer.hasException = googleVendorListDownloadResult.hasException;
                }
                else if (vendorListDownloadResult.hasIAB2Purposes)
                {
                    m_googleVendorList = googleVendorListDownloadResult.vendorList;
                }

                // Each level is checked with ContainsKey, so a response without info, lastLaunch
                // or date just leaves the saved date as it was.
                if (m_serverData.ContainsKey("info")) {
                    JObject infoNode = m_serverData.GetValue("info").ToObject<JObject>();
                    if (infoNode.ContainsKey("lastLaunch")) {
                        JObject lastLaunchNode = infoNode.GetValue("lastLaunch").ToObject<JObject>();
                        if (lastLaunchNode.ContainsKey("date")) {
                            DateTime lv = lastLaunchNode.GetValue("date").ToObject<DateTime>();
                            lv = lv.ToUniversalTime();
                            // The date is converted to UTC and written with a colon before the
                            // milliseconds and a literal Z; this string is sent back later in the
                            // x-solvitro-lastlaunch header.
                            string lastLaunchDate = lv.ToString("yyyy-MM-ddTHH:mm:ss:fffZ");
                            Preferences.Set("SolviTro_info_lastLaunch_date", lastLaunchDate);
                            OTSDK_logger("save lastLaunch-> "+lastLaunchDate);
                        }
                    }
                } 

                // The counter is read again and increased only when a call gets this far, so
                // offline returns and caught exceptions do not count as launches.
                SolviTro_launchCount = Preferences.Get("SolviTro_launchCount", 0) + 1;
                Preferences.Set("SolviTro_launchCount", SolviTro_launchCount);
                ShouldPAllowLI = shouldPAllowLI();
                return answer;
            }
            catch (Exception ex)
            {
                // Fields set before the failure, such as m_serverData or the UI data, keep their
                // new values.
                answer.hasException = true;
                answer.exception = ex;
                return answer;
            }
            finally
            {
            }

        }

        /// <summary>
        /// The parameter hides the field of the same name, so the list is derived from the data
        /// passed in. Nothing is fetched unless a domain.RuleSet entry has Type "IAB2"; otherwise
        /// the answer comes back with no list and no error.
        /// </summary>
        internal async Task<VendorListCallbackPayload> downloadVendorList(JObject m_serverData)
        {
            string responseString = "";
            var answer = new VendorListCallbackPayload();
            GZipStream responseStream = null;
            StreamReader reader = null;
            try
            {

                answer.hasIAB2Purposes = false;

                JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();
                if (domain.ContainsKey("RuleSet"))
                {
                    JArray RuleSet = domain.GetValue("RuleSet").ToObject<JArray>();
                    // Each RuleSet element is cast to JObject; a non-object element throws and
                    // ends in the catch.
                    foreach (JObject rule in RuleSet)
                    {
                        if (rule.ContainsKey("Type") && rule.GetValue("Type").ToString().Equals("IAB2")) {
                            answer.hasIAB2Purposes = true;
                            break;
                        }
                    }
                }

                if (!answer.hasIAB2Purposes) {
                    return answer;
                }

                // Offline, the cached file is used if present; otherwise the result is an error.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet) {
                    if (File.Exists(m_SolviTroVendorListFilePath)) {
                        answer.vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroVendorListFilePath));
                        return answer;
                    } 

                    answer.hasException = true;
                    answer.exception = new Exception("Internet Not Reachable");
                    return answer;
                }

                string vendorListURL = "";
                if (!domain.ContainsKey("IabV2Data"))
                {
                    answer.hasException = true;
                    answer.exception = new Exception("Missing IabV2Data node.");
                    return answer;

                }

                JObject IabV2Data = domain.GetValue("IabV2Data").ToObject<JObject>();
                if (!IabV2Data.ContainsKey("globalVendorListUrl"))
                {
                    answer.hasException = true;
                    answer.exception = new Exception("Missing global Vendor List Url (globalVendorListUrl).");
                    return answer;
                }

                vendorListURL = IabV2Data.GetValue("globalVendorListUrl").ToString();
                performanceMetric2Start=DateTime.Now;
                // A fresh download happens when downloading is allowed or when no cache file
                // exists yet, e.g. not allowed but no file still downloads.
                bool shouldDownload = allowedToDownload();

                var doesFileExist = File.Exists(m_SolviTroVendorListFilePath);

                if (doesFileExist == false) {
                    shouldDownload = true;    
                }

                if (shouldDownload) {

                    var webClient = sharedWebClient;
                    webClient.Headers.Clear();
                    webClient.Encoding = Encoding.UTF8;
                    webClient.Headers[HttpRequestHeader.AcceptEncoding] = "gzip";
                    webClient.Headers.Add("Content-Type", "application/json");
                    webClient.Headers.Add("cache-control", "no-cache");
                    // The body is always read through GZipStream, matching the gzip encoding asked
                    // for above; a body that is not gzip makes the read throw and ends in the
                    // catch.
                    responseStream = new GZipStream(webClient.OpenRead(vendorListURL), CompressionMode.Decompress);
                    reader = new System.IO.StreamReader(responseStream);                    
                    responseString = await reader.ReadToEndAsync();

                    answer.vendorList = hydrateVendorListFromJsonString(responseString);
                    OTSDK_performance_logger(2,performanceMetric2Start,DateTime.Now);

                    // The raw response string is cached, and it is hydrated again each time the
                    // cache is read.
                    File.WriteAllText(m_SolviTroVendorListFilePath, responseString);
                }
                else {
                    answer.vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroVendorListFilePath));
                    OTSDK_performance_logger(2,performanceMetric2Start,DateTime.Now);
                }
                
                return answer;
            }
            catch (Exception ex)
            {
                answer.hasException = true;
                answer.exception = ex;
                return answer;
            }
            finally {
                if (responseStream != null) { responseStream.Dispose(); }
                if (reader != null) { reader.Dispose(); }
            }
        }

        /// <summary>
        /// Needs the same IAB2 rule as downloadVendorList, and also requires
        /// culture.MobileData.preferenceCenterData.googleVendors.general.show to be true; either
        /// one missing returns an answer with no list and no error.
        /// </summary>
        internal async Task<VendorListCallbackPayload> downloadGoogleVendorList(JObject m_serverData)
        {
            string responseString = "";
            var answer = new VendorListCallbackPayload();
            GZipStream responseStream = null;
            StreamReader reader = null;
            try
            {

                answer.hasIAB2Purposes = false;

                JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();
                if (domain.ContainsKey("RuleSet"))
                {
                    JArray RuleSet = domain.GetValue("RuleSet").ToObject<JArray>();
                    foreach (JObject rule in RuleSet)
                    {
                        if (rule.ContainsKey("Type") && rule.GetValue("Type").ToString().Equals("IAB2")) {
                            answer.hasIAB2Purposes = true;
                            break;
                        }
                    }
                }

                if (!answer.hasIAB2Purposes) {
                    return answer;
                }

                bool showGoogleVendors = false;
                // Indexing through a missing culture, MobileData or preferenceCenterData throws
                // and lands in the catch, unlike a missing googleVendors node, which only disables
                // the list.
                JObject preferenceCenterData = (JObject)m_serverData["culture"]["MobileData"]["preferenceCenterData"];
                if (preferenceCenterData.ContainsKey("googleVendors")) {

                    JObject googleVendors = (JObject)preferenceCenterData["googleVendors"];
                    if (googleVendors.ContainsKey("general")) {
                        JObject general = (JObject)googleVendors["general"];
                        showGoogleVendors = general["show"].ToObject<bool>();
                    }
                }
                if (showGoogleVendors == false) {
                    OTSDK_logger("downloadGoogleVendorList -> Google vendor is not enabled for this template");
                    return answer;
                }

                if (Connectivity.NetworkAccess != NetworkAccess.Internet) {

                    if (File.Exists(m_SolviTroGoogleVendorListFilePath)) {
                        answer.vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroGoogleVendorListFilePath));
                        return answer;
                    }     

                    answer.hasException = true;
                    answer.exception = new Exception("Internet Not Reachable");
                    return answer;
                }

                string googleVendorListUrl = "";
                JObject GoogleData = (JObject)m_serverData["domain"]["GoogleData"];

                // A missing GoogleData node is logged and returns without a list or an exception.
                if (GoogleData == null ) {
                    OTSDK_logger("downloadGoogleVendorList -> MISSING GoogleData NODE FROM getOTSDKData");
                    return answer;
                }

                // A missing googleVendorListUrl key throws here and goes to the catch; only a
                // present but blank value reaches the check below.
                googleVendorListUrl = GoogleData["googleVendorListUrl"].ToString();

                if (googleVendorListUrl == null || googleVendorListUrl.Trim().Length == 0) {
                    OTSDK_logger("downloadGoogleVendorList -> MISSING googleVendorListUrl NODE FROM GoogleData node");
                    return answer;
                }  
                                
                performanceMetric3Start=DateTime.Now;
                bool shouldDownload = allowedToDownload();
                var doesFileExist = File.Exists(m_SolviTroGoogleVendorListFilePath);
                if (doesFileExist == false) {
                    shouldDownload = true;    
                }                

                JObject vendorList;

                if (shouldDownload) {

                    var webClient = sharedWebClient;
                    webClient.Headers.Clear();
                    webClient.Encoding = Encoding.UTF8;
                    webClient.Headers[HttpRequestHeader.AcceptEncoding] = "gzip";
                    webClient.Headers.Add("Content-Type", "application/json");
                    webClient.Headers.Add("cache-control", "no-cache");

                    responseStream = new GZipStream(webClient.OpenRead(googleVendorListUrl), CompressionMode.Decompress);
                    
                    reader = new System.IO.StreamReader(responseStream);
                    responseString = await reader.ReadToEndAsync();

                    vendorList = hydrateVendorListFromJsonString(responseString);
                    

                }
                else {
                    vendorList = hydrateVendorListFromJsonString(File.ReadAllText(m_SolviTroGoogleVendorListFilePath));
                }
                // vendors must be an object keyed by vendor ID; its properties drive the loop
                // below.
                var allVendorsEnum = vendorList["vendors"].ToObject<JObject>().Properties();
                                
                OTSDK_performance_logger(3,performanceMetric3Start,DateTime.Now);
                JObject domainData = (JObject)m_serverData["culture"]["DomainData"];
                string vendorConsentModel = domainData["VendorConsentModel"].ToString();
                JObject overriddenVendors = (JObject)domainData["OverridenGoogleVendors"];

                // "opt-out" in any case turns every vendor's toggle on by default; any other model
                // turns it off.
                bool defaultConsentStatus = (vendorConsentModel.ToLower() == "opt-out") ? true : false;

                // Runs before the loop, which both reads and updates
                // m_vendorConsentUserSelectionsForGoogle.
                getSavedGoogleVendorConsents();

                foreach (var vInfo in allVendorsEnum) {

                    string vendorID = vInfo.Name;
                    JObject vendorRecord = (JObject)vendorList["vendors"][vendorID];
                    // Every vendor starts shown with the default toggle, and all five purpose and
                    // feature arrays are replaced with empty ones, so that data from the list is
                    // not kept.
                    vendorRecord["shouldShowVendor"] = true;
                    vendorRecord["vendorConsentToggleIsOn"] = defaultConsentStatus;

                    vendorRecord["purposes"] = new JArray();
                    vendorRecord["legIntPurposes"] = new JArray();
                    vendorRecord["specialPurposes"] = new JArray();
                    vendorRecord["features"] = new JArray();
                    vendorRecord["specialFeatures"] = new JArray();

                    // Example: with "opt-out", vendor "12" with no override and no saved choice
                    // ends shown with its toggle on, and "12": true is stored. If its override has
                    // active false, it is hidden and no new entry is written.
                    if (overriddenVendors.ContainsKey(vendorID)) {
                        vendorRecord["shouldShowVendor"] = overriddenVendors[vendorID]["active"].ToObject<bool>();
                    }

                    if (m_vendorConsentUserSelectionsForGoogle.ContainsKey(vendorID)) {
                        vendorRecord["vendorConsentToggleIsOn"] = m_vendorConsentUserSelectionsForGoogle[vendorID].ToObject<bool>();
                    }

                    vendorRecord["shouldShowConsentToggleForVendor"] = vendorRecord["shouldShowVendor"];

                    if (vendorRecord["shouldShowVendor"].ToObject<bool>() == true) {

                        // Only shown vendors are written back, so a hidden vendor keeps any
                        // earlier saved entry unchanged.
                        m_vendorConsentUserSelectionsForGoogle[vendorID] = vendorRecord["vendorConsentToggleIsOn"];

                    }

                }

                // The list is saved with the added fields over the cache file; the loop resets
                // them again whenever the cache is read.
                File.WriteAllText(m_SolviTroGoogleVendorListFilePath, vendorList.ToString(Formatting.None));
                File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath, m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));

                answer.vendorList = vendorList;
                return answer;
            }
            catch (Exception ex)
            {
                answer.hasException = true;
                answer.exception = ex;
                return answer;
            }
            finally
            {
                if (responseStream != null) { responseStream.Dispose(); }
                if (reader != null) { reader.Dispose(); }
            }
        }

        /// <summary>
        /// Posts a consent record to CommonData.ConsentIntegration.ConsentApi. When
        /// DomainData.IsConsentLoggingEnabled is false it returns an empty answer, with no response
        /// and no exception. Only WebException is caught, so a missing key or an unparsable
        /// response makes the returned task fail.
        /// </summary>
        internal async Task<UploadToCMPCallbackPayload> uploadConsentToCMP(JArray purposesArray)
        {
            WebClient webClient = null;
            var answer = new UploadToCMPCallbackPayload();
            try
            {                
                JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                JObject domain = m_serverData.GetValue("domain").ToObject<JObject>();
                JObject DomainData = culture.GetValue("DomainData").ToObject<JObject>();
                JObject CommonData = culture.GetValue("CommonData").ToObject<JObject>();
                JObject ConsentIntegration = CommonData.GetValue("ConsentIntegration").ToObject<JObject>();
                bool isConsentLoggingEnabled = DomainData["IsConsentLoggingEnabled"].ToObject<bool>();
                
                if (isConsentLoggingEnabled == false) {
                    return answer;
                }
                string ConsentApi = ConsentIntegration["ConsentApi"].ToString();
                string RequestInformation = ConsentIntegration["RequestInformation"].ToString();
                JObject payload = new JObject();                
                payload["requestInformation"] = RequestInformation;
                payload["identifier"] = dataSubjectID;
                payload["purposes"] = purposesArray;
                // Any ScriptType other than exactly "PRODUCTION" marks the record as a test.
                bool isProd = (domain["ScriptType"].ToString()=="PRODUCTION")?true:false;
                payload["test"] = !isProd;
                payload["isAnonymous"] = isAnonymousDS(dataSubjectID);
                // The TC string is whatever was last stored under IABTCF_TCString, or empty if
                // none was.
                string ttStringV2 = Preferences.Get("IABTCF_TCString", "");
                payload["tcStringV2"] = ttStringV2;
                payload["syncGroup"] = domain["SyncGroupId"];

                // dsDataElements is added only when AdvancedAnalyticsCategory is present and not
                // empty; UserAgent is added only if the caller passed it in m_sdkParams.
                if (DomainData.ContainsKey("AdvancedAnalyticsCategory") && DomainData["AdvancedAnalyticsCategory"].ToString().Length > 0) {
                    var dsDataElements = new JObject();                    
                    if (m_sdkParams != null && m_sdkParams.ContainsKey("UserAgent")) {
                        var _agent = m_sdkParams["UserAgent"];
                        dsDataElements["UserAgent"] = _agent;
                    }                    
                    dsDataElements["Country"] = domain["countryCode"];
                    var _interactionType = Preferences.Get("SolviTro_lastInteraction", "");
                    dsDataElements["InteractionType"] = _interactionType;
                    payload["dsDataElements"] = dsDataElements;
                }
                // A new client is used rather than sharedWebClient, so these headers do not mix
                // with the shared one, and it is disposed in finally.
                webClient = new WebClient();
                webClient.Headers.Clear();
                webClient.Encoding = Encoding.UTF8;
                webClient.Headers.Add("Content-Type", "application/json");
                webClient.Headers.Add("cache-control", "no-cache");
                string strPayload = payload.ToString(Formatting.None);

                // UploadStringTaskAsync sends the body with POST by default; the response must be
                // a JSON object for JObject.Parse.
                var responseString = await webClient.UploadStringTaskAsync(ConsentApi, strPayload);

                answer.serverResponse = JObject.Parse(responseString);
                return answer;
                
            }
            catch (WebException ex)
            {
                answer.hasException = true;
                answer.exception = ex;
                OTSDK_logger("uploadConsentToCMP error -> "+ex.ToString());
                return answer;
            }
            finally
            {
                if (webClient != null) { webClient.Dispose(); }
            }
        }

        /// <summary>
        /// Metric numbers 1 to 4 match the timed steps above (setup data, IAB vendor list, second
        /// vendor list, overall setup); any other number logs nothing. The time is written in
        /// seconds as a decimal.
        /// </summary>
        internal void OTSDK_performance_logger(int metricEnum,DateTime startDate,DateTime stopDate){
            String logVal = String.Empty;
            double elapsedTime = (stopDate - startDate).TotalSeconds;
            
            switch(metricEnum){
                case 1:
                    logVal = "Time taken for OT SDK setup data fetch: "+elapsedTime+" seconds.";
            	    break;
                case 2:
                    logVal = "Time taken for IAB vendor list data setup: "+elapsedTime+" seconds.";
            	    break;
            	case 3:
                    logVal = "Time taken for Google vendor list data setup: "+elapsedTime+" seconds.";
            	    break;
                case 4:
                   logVal = "Time taken for OT SDK data setup: "+elapsedTime+" seconds.";
                    break;
            }
            if(logVal != String.Empty)
            OTSDK_logger("logExecutionTime -> "+logVal);
        }

        /// <summary>
        /// DateTime.Now is already local time, so ToLocalTime leaves it unchanged. Entries are only
        /// added to sessionLogs in memory.
        /// </summary>
        internal void OTSDK_logger(string data)
        {            
            string OTSDKDataLog = "";
            var localTime = DateTime.Now;
            localTime = localTime.ToLocalTime();
            OTSDKDataLog = "[" + localTime.ToString() + "] " + data;

            sessionLogs.Add(OTSDKDataLog);
        }
    }

}
