/*
 * Reads and updates consent state for categories, vendors and SDKs. It draws on several sources:
 * the server configuration in m_serverData under culture.DomainData, the preference-center groups
 * in m_PreferenceCenterUIData, the vendor list in m_vendorList, values stored in Preferences under
 * keys starting with "SolviTro_", and in-memory vendor selection maps. Read methods combine a
 * category's server-side Status with any persisted value, and vendor checks apply per-vendor
 * overrides from OverriddenVendors. Update methods record pending values in the save queues and
 * set UI state on the preference-center groups. The SDK-related updates then copy those groups
 * back into the server data, so later reads of DomainData.Groups see the unsaved toggles.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Essentials;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Returns a category's consent as an int: 1 for given, 0 for refused, or whatever integer
        /// is persisted for it, and -1 when neither the server group nor storage gives a value. A
        /// non-IAB "always active" group wins over storage. In every other case a persisted value
        /// wins over the server status.
        /// </summary>
        public int getConsentStatusForCategory(string categoryId)
        {
            JObject serverData_culture = null;
            JObject serverData_culture_DomainData = null;
            JArray serverData_culture_DomainData_Groups = null;
            string status = null;
            // -1 marks "not found" for each source; categoryConsentValueGroupAPI can only change
            // to 1, from an active server status.
            int categoryConsentPersisted = -1;
            int categoryConsentValueGroupAPI = -1;
            int returnValue = -1;
            try
            {
                serverData_culture = m_serverData["culture"].ToObject<JObject>();
                serverData_culture_DomainData = serverData_culture["DomainData"].ToObject<JObject>();
                serverData_culture_DomainData_Groups = serverData_culture_DomainData["Groups"].ToObject<JArray>();
                foreach (JObject groupObj in serverData_culture_DomainData_Groups.Children())
                {
                    string groupId = groupObj["CustomGroupId"].ToString();
                    // Every group with a matching CustomGroupId is examined, not just the first
                    // one, and any later match can still trigger the early return below.
                    if ((groupId != null && groupId.Equals(categoryId)))
                    {
                        status = groupObj["Status"].ToString();
                        // The comparison is case-sensitive, so a Status of "Active" does not count
                        // as consented here.
                        if (status.Equals("active") || status.Equals("always active"))
                        {
                            categoryConsentValueGroupAPI = 1;
                        }
                        // Only non-IAB groups short-circuit on "always active"; an IAB purpose
                        // group with that status still goes on to the persisted lookup and may end
                        // up 0.
                        if (!(groupObj["IsIabPurpose"].ToObject<bool>()))
                        {
                            if (status.Equals("always active"))
                            {
                                return 1;
                            }
                        }
                    }
                }

                // The persisted value is an int stored under "SolviTro_" plus the category id,
                // read with -1 as the default when nothing was saved.
                string storeKey = "SolviTro_" + categoryId;
                //Fetch consent value from persisted storage is avaialble     
                categoryConsentPersisted = Preferences.Get(storeKey, -1);
                // Example: server Status "active" and nothing stored gives 1. The same group with
                // a stored 0 gives 0. Status "inactive" and nothing stored leaves both sources at
                // -1, so the method returns -1.
                if (categoryConsentPersisted == -1 && categoryConsentValueGroupAPI != -1)
                {
                    returnValue = categoryConsentValueGroupAPI;
                } else
                {
                    returnValue = categoryConsentPersisted;
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //memory cleanup
                serverData_culture = null;
                serverData_culture_DomainData = null;
                serverData_culture_DomainData_Groups = null;
                status = null;
            }

        }
        /// <summary>
        /// Returns whether legitimate interest is granted for a category. It is false when a
        /// matching server group has HasLegIntOptOut set to false, and otherwise comes from the
        /// value stored under "SolviTro_LI_" plus the id.
        /// </summary>
        public bool getConsentStatusForCategoryLegitimateInterest(string categoryId)
        {
            JObject serverData_culture = null;
            JObject serverData_culture_DomainData = null;
            JArray serverData_culture_DomainData_Groups = null;
            try
            {
                serverData_culture = m_serverData["culture"].ToObject<JObject>();
                serverData_culture_DomainData = serverData_culture["DomainData"].ToObject<JObject>();
                serverData_culture_DomainData_Groups = serverData_culture_DomainData["Groups"].ToObject<JArray>();
                foreach (JObject groupObj in serverData_culture_DomainData_Groups.Children())
                {
                    string groupId = groupObj["CustomGroupId"].ToString();
                    if ((groupId != null && groupId.Equals(categoryId)))
                    {
                        // A missing HasLegIntOptOut key does not force false; only a key that is
                        // present and false does.
                        if (groupObj.ContainsKey("HasLegIntOptOut"))
                        {
                            //check from API for status
                            if (!(groupObj["HasLegIntOptOut"].ToObject<bool>()))
                            {
                                return false;
                            }
                        }
                    }
                }

                // The default of 1 means a category with nothing stored reads as true. Any stored
                // value other than 0, such as 1 or -1, also reads as true.
                string storeKey = "SolviTro_LI_" + categoryId;
                //Fetch consent value from persisted storage is avaialble
                return Preferences.Get(storeKey, 1) == 0? false : true;   
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //memory cleanup
                serverData_culture = null;
                serverData_culture_DomainData = null;
                serverData_culture_DomainData_Groups = null;
            }
            
        }
        /// <summary>
        /// Legitimate-interest state for one vendor. It is false unless the vendor is flagged
        /// isGoogleVendor and its LI toggle would be shown. It then takes the user's selection for
        /// the vendor id, or true when none was made.
        /// </summary>
        public bool getVendorLegitimateInterestStatus(JObject vendorRecord)
        {
                string vId = vendorRecord["id"].ToString();
                if (vendorRecord["isGoogleVendor"].ToObject<bool>() == false || this.shouldShowLegitimateInterestToggleForVendor(vendorRecord) == false)
                    return false;
                // Selections are keyed by the vendor id as a string and hold JSON tokens that are
                // converted to bool on each read.
                if (m_vendorLIUserSelections.ContainsKey(vId))
                {
                    return m_vendorLIUserSelections[vId].ToObject<bool>();
                }
                else
                    return true;
        }
        /// <summary>
        /// Consent state for one vendor. It is false when the consent toggle is hidden or no server
        /// data is loaded. Otherwise it uses the user's selection, falling back to the default
        /// implied by DomainData.VendorConsentModel.
        /// </summary>
        public bool getVendorConsentStatus(JObject vendorRecord)
        {
            string vId = vendorRecord["id"].ToString();
            // The toggle check runs before the null check on m_serverData;
            // shouldShowConsentToggleForVendor handles a null m_serverData itself and then decides
            // from the vendor's purposes alone.
            if (shouldShowConsentToggleForVendor(vendorRecord) == false)
                return false;
            if (m_serverData == null)
                return false;
            JObject serverData_culture = m_serverData["culture"].ToObject<JObject>();
            JObject serverData_culture_DomainData = serverData_culture["DomainData"].ToObject<JObject>();

            string vendorConsentM = serverData_culture_DomainData["VendorConsentModel"].ToString();
            // The comparison ignores case, so "Opt-Out" defaults unselected vendors to true, while
            // any other model such as "opt-in" defaults them to false.
            bool optOutDefaultValue = (vendorConsentM.ToLower().Equals("opt-out")) ? true : false;
            if (m_vendorConsentUserSelections.ContainsKey(vId))
            {
                return m_vendorConsentUserSelections[vId].ToObject<bool>();
            }
            else
                return optOutDefaultValue;
        }
        /// <summary>
        /// Shows the LI toggle when the vendor lists at least one legIntPurposes entry. A legInt
        /// flag in DomainData.OverriddenVendors for the vendor id then replaces that result.
        /// </summary>
        public bool shouldShowLegitimateInterestToggleForVendor(JObject vendorRecord)
        {
            bool result = vendorRecord.ContainsKey("legIntPurposes")
                 && vendorRecord["legIntPurposes"].ToObject<JArray>().Count > 0;
            // The override is read only when the vendor already has LI purposes, so it can hide
            // the toggle but cannot show it for a vendor without any.
            if (m_serverData != null && result)
            {
                string vendorId = vendorRecord["id"].ToString();
                JObject serverData_culture = m_serverData["culture"].ToObject<JObject>();
                JObject serverData_culture_DomainData = serverData_culture["DomainData"].ToObject<JObject>();
                if (serverData_culture_DomainData.ContainsKey("OverriddenVendors"))
                {
                    JObject serverData_culture_DomainData_OverriddenVendors = serverData_culture_DomainData["OverriddenVendors"].ToObject<JObject>();
                    if (serverData_culture_DomainData_OverriddenVendors.ContainsKey(vendorId))
                    {
                        JObject currVendorServerData = serverData_culture_DomainData_OverriddenVendors[vendorId].ToObject<JObject>();
                        if (currVendorServerData.ContainsKey("legInt"))
                        {
                            result = currVendorServerData["legInt"].ToObject<bool>();
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Same rule as the LI toggle, driven by the vendor's "purposes" array and the override's
        /// "consent" flag: an empty or missing array yields false whatever the override says.
        /// </summary>
        public bool shouldShowConsentToggleForVendor(JObject vendorRecord)
        {
            bool result = vendorRecord.ContainsKey("purposes") && vendorRecord["purposes"].ToObject<JArray>().Count > 0;
            if (m_serverData != null && result)
            {
                string vendorId = vendorRecord["id"].ToString();
                JObject serverData_culture = m_serverData["culture"].ToObject<JObject>();
                JObject serverData_culture_DomainData = serverData_culture["DomainData"].ToObject<JObject>();
                if (serverData_culture_DomainData.ContainsKey("OverriddenVendors"))
                {
                    JObject serverData_culture_DomainData_OverriddenVendors = serverData_culture_DomainData["OverriddenVendors"].ToObject<JObject>();
                    if (serverData_culture_DomainData_OverriddenVendors.ContainsKey(vendorId))
                    {
                        JObject currVendorServerData = serverData_culture_DomainData_OverriddenVendors[vendorId].ToObject<JObject>();
                        if (currVendorServerData.ContainsKey("consent"))
                        {
                            result = currVendorServerData["consent"].ToObject<bool>();
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Decides whether a vendor is listed at all. It is false when no server data is loaded;
        /// otherwise it is true unless an OverriddenVendors entry for the vendor id has an "active"
        /// flag, which then decides either way.
        /// </summary>
        public bool shouldShowVendor(JObject vendorRecord)
        {
            bool result = m_serverData != null;
            if (m_serverData != null)
            {
                string vendorId = vendorRecord["id"].ToString();
                JObject serverData_culture = m_serverData["culture"].ToObject<JObject>();
                JObject serverData_culture_DomainData = serverData_culture["DomainData"].ToObject<JObject>();
                if (serverData_culture_DomainData.ContainsKey("OverriddenVendors"))
                {
                    JObject serverData_culture_DomainData_OverriddenVendors = serverData_culture_DomainData["OverriddenVendors"].ToObject<JObject>();
                    if (serverData_culture_DomainData_OverriddenVendors.ContainsKey(vendorId))
                    {
                        JObject currVendorServerData = serverData_culture_DomainData_OverriddenVendors[vendorId].ToObject<JObject>();
                        if (currVendorServerData.ContainsKey("active"))
                        {
                            result = currVendorServerData["active"].ToObject<bool>();
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Collects every stored consent value whose key appears in the JSON array of key names
        /// kept under "SolviTro_savedConsentKeys". It returns an empty object when that list was
        /// never stored.
        /// </summary>
        public JObject getAllSavedConsentValuesFromDisk()
        {
            JObject groupObj = new JObject();

            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                JArray savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
                foreach (JToken t in savedConsentKeys)
                {

                    String key = (String)t;
                    try
                    {
                        // Each key is read as an int first, with -1 for a missing entry; a value
                        // stored as another type makes this read throw.
                        groupObj[key] = Preferences.Get(key, -1);
                    }
                    catch (Exception e)
                    {
                        // Only an exception whose message mentions "cast" is taken to mean a
                        // string value, which is then read with an empty-string default; any other
                        // failure propagates to the caller.
                        if (e.Message.Contains("cast"))
                        {
                            groupObj[key] = Preferences.Get(key, "");
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
            }

            return groupObj;
        }
        /// <summary>
        /// Passes straight through to TCFv2Encoder.getAllTCFStringsFromLocalStorage.
        /// </summary>
        public JObject getAllTCFStringsFromLocalStorage()
        {
            return TCFv2Encoder.getAllTCFStringsFromLocalStorage();
        }


        /// <summary>
        /// Looks up a purpose by id in the "purposes" section of the vendor list. It returns null
        /// when the vendor list, the section or the id is missing, and the three lookups below
        /// follow the same pattern for their sections.
        /// </summary>
        public JObject getVendorPurposeByID(string pID)
        {
            JObject retVal = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("purposes"))
                {
                    JObject purposeObjs = m_vendorList["purposes"].ToObject<JObject>();
                    if (purposeObjs.ContainsKey(pID))
                    {
                        return purposeObjs[pID].ToObject<JObject>();
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Same lookup, in "specialPurposes".
        /// </summary>
        public JObject getVendorSpecialPurposeByID(string pID)
        {
            JObject retVal = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("specialPurposes"))
                {
                    JObject purposeObjs = m_vendorList["specialPurposes"].ToObject<JObject>();
                    if (purposeObjs.ContainsKey(pID))
                    {
                        return purposeObjs[pID].ToObject<JObject>();
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Same lookup, in "features".
        /// </summary>
        public JObject getVendorFeatureByID(string pID)
        {
            JObject retVal = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("features"))
                {
                    JObject purposeObjs = m_vendorList["features"].ToObject<JObject>();
                    if (purposeObjs.ContainsKey(pID))
                    {
                        return purposeObjs[pID].ToObject<JObject>();
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Same lookup, in "specialFeatures".
        /// </summary>
        public JObject getVendorSpecialFeatureByID(string pID)
        {
            JObject retVal = null;
            if (m_vendorList != null)
            {
                if (m_vendorList.ContainsKey("specialFeatures"))
                {
                    JObject purposeObjs = m_vendorList["specialFeatures"].ToObject<JObject>();
                    if (purposeObjs.ContainsKey(pID))
                    {
                        return purposeObjs[pID].ToObject<JObject>();
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Builds one status object per preference-center group, in group order. Each holds
        /// CustomGroupId, consent_status, an optional PurposeId, an optional
        /// legitimate_interest_status, and GroupName.
        /// </summary>
        public JArray getSavedConsentProfile()
        {
            JArray consentProfileStatuses = new JArray();
            JArray preferenceCenterUIDataGroupsArray = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            // The ShouldPAllowLI property is read once, before the loop, and applies to every
            // group.
            bool shouldPAllowLIValue = this.ShouldPAllowLI;
            foreach (JObject groupObj in preferenceCenterUIDataGroupsArray)
            {
                JObject jsonProfileData = new JObject();
                string groupID = groupObj["CustomGroupId"].ToString();
                jsonProfileData.Add("CustomGroupId", groupID);
                bool isIABPurposeBool = groupObj["IsIabPurpose"].ToObject<bool>();
                // Here the Status is lower-cased before comparing, so "Always Active" also counts.
                // This check runs before getConsentStatusForCategory is consulted, so such groups
                // never reach storage.
                bool isAlwaysActive = groupObj["Status"].ToString().ToLower().Equals("always active");
                if (isAlwaysActive)
                {
                    jsonProfileData.Add("consent_status", "always active");
                }
                else
                {
                    int statusValue = getConsentStatusForCategory(groupID);
                    string output = "inactive";
                    // Mapping from getConsentStatusForCategory: -1 (no value) and 0 both give
                    // "inactive", and any other value, such as 1, gives "active".
                    if (statusValue > -1)
                    {
                        output = (statusValue == 0) ? "inactive" : "active";
                    }
                    jsonProfileData.Add("consent_status", output);
                }
                // PurposeId is copied only when the key exists and its text is not blank after
                // trimming.
                if (groupObj.Properties().Select(p => p.Name).ToList().Contains("PurposeId")
                    && groupObj["PurposeId"].ToString().Trim().Length > 0)
                {
                    jsonProfileData.Add("PurposeId", groupObj["PurposeId"].ToString());
                }
                if (shouldPAllowLIValue)
                {
                    // Stack groups of type IAB2_STACK never get a legitimate_interest_status, even
                    // when HasLegIntOptOut is true.
                    bool hasLegIntOptOut = groupObj["HasLegIntOptOut"].ToObject<bool>() && (!groupObj["Type"].ToString().Equals("IAB2_STACK"));
                    if (hasLegIntOptOut)
                    {
                        bool legIntConsentValue = getConsentStatusForCategoryLegitimateInterest(groupID);
                        jsonProfileData.Add("legitimate_interest_status", (legIntConsentValue) ? "active" : "inactive");
                    }
                }
                jsonProfileData.Add("GroupName", groupObj["GroupName"]);
                consentProfileStatuses.Add(jsonProfileData);
            }
            return consentProfileStatuses;
        }

        /// <summary>
        /// Returns the Google vendor consents, caching them in
        /// m_vendorConsentUserSelectionsForGoogle after the first successful file read.
        /// </summary>
        public JObject getSavedGoogleVendorConsents()
        {
            if (m_vendorConsentUserSelectionsForGoogle != null)
                return m_vendorConsentUserSelectionsForGoogle;

            JObject result = new JObject();


            // When the file does not exist, an empty object is returned and nothing is cached, so
            // the next call checks the file again.
            if (File.Exists(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath))
            {
                m_vendorConsentUserSelectionsForGoogle = JObject.Parse(File.ReadAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath));
                result = m_vendorConsentUserSelectionsForGoogle;
            }
            

            return result;
        }

        /// <summary>
        /// Reports whether the default reject-all flow should also reject legitimate interest. It
        /// reads culture.MobileData.general.objectToLI and returns true when that value equals
        /// "ObjectToLI".
        /// </summary>
        internal bool LIRejectAllDefaultFlow()
        {
            if (this.m_serverData != null)
            {
                JObject serverData_culture = m_serverData["culture"].ToObject<JObject>();
                if (serverData_culture != null )
                {
                    if (serverData_culture.Properties().Select(p => p.Name).ToList().Contains("MobileData"))
                    {
                        JObject MobileData = serverData_culture["MobileData"].ToObject<JObject>();
                        if (MobileData != null)
                        {
                            if (MobileData.Properties().Select(p => p.Name).ToList().Contains("general"))
                            {
                                JObject MobileData_general = MobileData["general"].ToObject<JObject>();
                                if (MobileData_general != null)
                                {
                                    if (MobileData_general.Properties().Select(p => p.Name).ToList().Contains("objectToLI"))
                                    {
                                        // The comparison is exact and case-sensitive, so any other
                                        // text, including a different casing, yields false.
                                        return MobileData_general["objectToLI"].ToString() == "ObjectToLI";
                                    }
                                }

                            }
                        }
                       
                    }
                }
                
            }
            // Reached when server data is null or any level down to objectToLI is missing, so the
            // default is true.
            return true;
        }

        /// <summary>
        /// Maps each SDK id found in the first-party cookies of every DomainData group to its
        /// effective toggle state. This includes states that are set but not yet saved.
        /// </summary>
        public JObject getAllSDKConsents()
        {
            JArray groupsData = m_serverData["culture"]["DomainData"]["Groups"].ToObject<JArray>();
            JObject outputObj = new JObject();

            foreach (JObject obj in groupsData)
            {
                JArray fpc_Cookies = obj["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject fpc_Obj in fpc_Cookies)
                {
                    string sdkID = fpc_Obj["SdkId"].ToString();
                    bool uiControlState = fpc_Obj["uiControlState"].ToObject<bool>();
                    // A pending unsaved_uiControlState, written as 1 or 0 by the SDK rules below,
                    // overrides the stored state; Newtonsoft converts 1 to true and 0 to false.
                    if (fpc_Obj.ContainsKey("unsaved_uiControlState"))
                    {
                        uiControlState = fpc_Obj["unsaved_uiControlState"].ToObject<bool>();
                    }
                    // An SDK with neither a toggle nor an always-active display is reported as
                    // false, whatever its stored or pending state.
                    if (fpc_Obj["showToggle"].ToObject<bool>() == false && fpc_Obj["showAlwaysActive"].ToObject<bool>() == false)
                    {
                        uiControlState = false;
                    }
                    // The same SdkId under several groups is written more than once, and the last
                    // group in array order wins.
                    outputObj[sdkID] = uiControlState;
                }

            }
            return outputObj;
        }

        /// <summary>
        /// Returns the dsIdDetails object from culture.MobileData.preferenceCenterData, filled with
        /// the current data subject id and the last consent time. It returns null when server data
        /// or any level of that path is missing.
        /// </summary>
        public JObject getDsIdDetails()
        {
            if (this.m_serverData != null)
            {
                JObject serverData_culture = m_serverData["culture"].ToObject<JObject>();
                if (serverData_culture != null )
                {
                    if (serverData_culture.Properties().Select(p => p.Name).ToList().Contains("MobileData"))
                    {
                        JObject MobileData = serverData_culture["MobileData"].ToObject<JObject>();
                        if (MobileData != null)
                        {
                            if (MobileData.Properties().Select(p => p.Name).ToList().Contains("preferenceCenterData"))
                            {
                                JObject MobileData_preferenceCenterData = MobileData["preferenceCenterData"].ToObject<JObject>();
                                if (MobileData_preferenceCenterData != null)
                                {
                                    if (MobileData_preferenceCenterData.Properties().Select(p => p.Name).ToList().Contains("dsIdDetails"))
                                    {
                                        JObject dsIdObj = MobileData_preferenceCenterData["dsIdDetails"].ToObject<JObject>();
                                        dsIdObj["dsidValue"] = this.dataSubjectID;
                                        string timestampDateString = "";
                                        string lastConsentDateEpochMs = Preferences.Get("SolviTro_lastConsentDate", "");
                                        // The last consent date is stored as a numeric string and
                                        // parsed with long.Parse, so non-numeric text throws
                                        // FormatException. DateTime.ToString uses the current
                                        // culture's format, and " UTC" is appended as literal
                                        // text.
                                        if ((lastConsentDateEpochMs.Length) > 0)
                                        {
                                            DateTime utcDateTime = new DateTime(long.Parse(lastConsentDateEpochMs));
                                            timestampDateString = utcDateTime.ToString() + " UTC";
                                        }

                                        dsIdObj["timestampValue"] = timestampDateString;
                                        // An empty timestamp, meaning no stored consent date, is
                                        // what turns showNonConsent on.
                                        dsIdObj["showNonConsent"] = timestampDateString.Length == 0;
                                        return dsIdObj;
                                    }

                                }
                            }

                        }

                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Writes a debug line explaining why the banner was shown. It covers only codes 101, 102,
        /// 103, 107, 109 and 110; any other code writes nothing, and Debug.WriteLine output appears
        /// only in debug builds.
        /// </summary>
        public void printBannerDisplayReason()
        {
            switch (this.bannerDisplayReasonCode)
            {
                case 101:
                    System.Diagnostics.Debug.WriteLine("Log banner shown reason: 101 - Banner shown because enabled from georule. [first time consent]");
                    break;
                case 102:
                    System.Diagnostics.Debug.WriteLine("Log banner shown reason: 102 - Banner shown as reconsent was flagged");
                    break;
                case 103:
                    System.Diagnostics.Debug.WriteLine("Log banner shown reason: 103 - Banner shown as reconsent has expired");
                    break;
                case 107:
                    System.Diagnostics.Debug.WriteLine("Log banner shown reason: 107 - Banner shown because 100% sync is not complete (for cross device sync setup)");
                    break;
                case 109:
                    System.Diagnostics.Debug.WriteLine("Log banner shown reason: 109 - Banner shown because we have moved region (from non-IAB to IAB region)");
                    break;
                case 110:
                    System.Diagnostics.Debug.WriteLine("Log banner shown reason: 110 - Banner shown because the app has called show banner/PC API.");
                    break;
            }
        }
        /// <summary>
        /// True only for a vendor that declares special purposes but no consent purposes and no
        /// legitimate-interest purposes. A missing key counts the same as an empty array.
        /// </summary>
        internal bool isSpecialPurposesOnlyVendor(JObject vendorRecord)
        {
            bool specialPurposeOnly = false;
            bool isConHasPurposes = false;
            bool isLIHasPurposes = false;
            if (vendorRecord.ContainsKey("purposes"))
            {
                JArray conPurposes = vendorRecord["purposes"].ToObject<JArray>();
                isConHasPurposes = conPurposes.Count > 0;
            }
            if (vendorRecord.ContainsKey("legIntPurposes"))
            {
                JArray conPurposes = vendorRecord["legIntPurposes"].ToObject<JArray>();
                isLIHasPurposes = conPurposes.Count > 0;
            }
            if (vendorRecord.ContainsKey("specialPurposes"))
            {
                JArray specPurposes = vendorRecord["specialPurposes"].ToObject<JArray>();
                specialPurposeOnly = specPurposes.Count > 0;
            }
               
            // Example: purposes [], legIntPurposes absent and specialPurposes [1] gives true.
            // Adding purposes [2] gives false regardless of special purposes.
            return (isConHasPurposes || isLIHasPurposes)? false : specialPurposeOnly;
        }
        /// <summary>
        /// Reads whether the platform allows legitimate interest from DomainData.LegIntSettings,
        /// returning false when the settings or both flags are absent. It indexes m_serverData
        /// without a null check, so server data must be loaded first.
        /// </summary>
        internal bool shouldPAllowLI()
        {
            bool value = false;
            JObject serverData_culture = m_serverData["culture"].ToObject<JObject>();
            JObject serverData_culture_DomainData = serverData_culture["DomainData"].ToObject<JObject>();
            if (serverData_culture_DomainData.Properties().Select(p => p.Name).ToList().Contains("LegIntSettings"))
            {
                JObject serverData_culture_DomainData_LegIntSettings = serverData_culture_DomainData["LegIntSettings"].ToObject<JObject>();
                if (serverData_culture_DomainData_LegIntSettings != null)
                {
                    // SolviTroPAllowLI takes precedence; PAllowLI is consulted only when
                    // SolviTroPAllowLI is absent.
                    if (serverData_culture_DomainData_LegIntSettings.Properties().Select(p => p.Name).ToList().Contains("SolviTroPAllowLI"))
                    {
                        value = serverData_culture_DomainData_LegIntSettings["SolviTroPAllowLI"].ToObject<bool>();
                    }
                    else if (serverData_culture_DomainData_LegIntSettings.Properties().Select(p => p.Name).ToList().Contains("PAllowLI"))
                    {
                        value = serverData_culture_DomainData_LegIntSettings["PAllowLI"].ToObject<bool>();
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Stages a consent change for a category and applies it to the UI data. Optionally it also
        /// applies the parent-child rules. It syncs first-party cookie toggles, notifies
        /// subscribers, and returns the refreshed preference-center data.
        /// </summary>
        public JObject updateConsentValueForCategory(string categoryId, bool consentValue, bool autoUpdateParentChildRelationship = true)
        {
            // The save queue keeps one pending bool per category id; a repeated call with the same
            // value leaves the entry as it is, and a new value overwrites it.
            if (saveQueue.ContainsKey(categoryId))
            {
                bool hashValue = (bool)saveQueue[categoryId];
                if (hashValue != consentValue)
                {
                    saveQueue[categoryId] = consentValue;
                }
            }
            else
            {
                saveQueue.Add(categoryId, (bool)consentValue);
            }

            IEnumerable<JToken> tokensToBeReplaced;
            // The JSONPath filter selects every preference-center group whose CustomGroupId equals
            // categoryId, built by inserting the id between single quotes.
            tokensToBeReplaced = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]");

            foreach (JObject jObject in tokensToBeReplaced)
            {
                // UI state is stored as 1 or 0 rather than as a bool.
                jObject["uiControlState"] = consentValue == true ? 1 : 0;

            }
            // Passing false for autoUpdateParentChildRelationship changes only this category's own
            // toggle and leaves related categories untouched.
            if (autoUpdateParentChildRelationship)
                processParentChildToggleRules(categoryId, consentValue);

            processSDKRule_makeFPCMatchCategory(categoryId, consentValue);

            // The event is raised only after all UI data updates, so subscribers that read the
            // groups see the new state.
            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

            return this.dataForPreferenceCenter;
        }

        /// <summary>
        /// Legitimate-interest counterpart of updateConsentValueForCategory. It uses
        /// saveQueueLegitimateInterest and uiControlState_LI, and runs neither the parent-child
        /// rules nor the SDK rule.
        /// </summary>
        public JObject updateConsentValueForCategoryLegitimateInterest(string categoryId, bool consentValue)
        {
            if (saveQueueLegitimateInterest.ContainsKey(categoryId))
            {
                bool hashValue = (bool)saveQueueLegitimateInterest[categoryId];
                if (hashValue != consentValue)
                {
                    saveQueueLegitimateInterest[categoryId] = consentValue;
                }
            }
            else
            {
                saveQueueLegitimateInterest.Add(categoryId, (bool)consentValue);
            }

            IEnumerable<JToken> tokensToBeReplaced;
            tokensToBeReplaced = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]");

            foreach (JObject jObject in tokensToBeReplaced)
            {
                jObject["uiControlState_LI"] = consentValue == true ? 1 : 0;

            }

            SolviTroEventArgs eventArgs = new SolviTroEventArgs();
            eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, eventArgs);

            return this.dataForPreferenceCenter;
        }
        /// <summary>
        /// Sets the pending unsaved_uiControlState of every first-party cookie in the matching
        /// group and in its child groups to 1 or 0. It then makes the preference-center groups the
        /// server data's group list.
        /// </summary>
        internal void processSDKRule_makeFPCMatchCategory(string categoryId, bool consentValue)
        {
            JArray groupsDataArray = (JArray)m_PreferenceCenterUIData["groups"];
            foreach (JObject groupObj in groupsDataArray)
            {
                var baseGroupID = groupObj["OptanonGroupId"].ToString();
                // The match here is on OptanonGroupId, while the callers select groups by
                // CustomGroupId.
                if (categoryId == baseGroupID)
                {
                    JArray fpcArray = groupObj["FirstPartyCookies"].ToObject<JArray>();
                    foreach (JObject fpcObj in fpcArray)
                    {
                        fpcObj["unsaved_uiControlState"] = consentValue == true ? 1 : 0;
                    }
                    // Assigning the edited array back makes sure the group holds the cookies with
                    // their new pending state.
                    groupObj["FirstPartyCookies"] = fpcArray;
                    // Child groups are those whose Parent field equals the matched group's
                    // OptanonGroupId; their cookies follow the parent's value.
                    IEnumerable<JToken> HostTokens = groupsDataArray.SelectTokens("$.[?(@.Parent=='" + baseGroupID + "')]");
                    foreach (JObject parent in HostTokens)
                    {
                        JArray fpcArray2 = parent["FirstPartyCookies"].ToObject<JArray>();
                        foreach (JObject fpcObj in fpcArray2)
                        {
                            fpcObj["unsaved_uiControlState"] = consentValue == true ? 1 : 0;
                        }
                        parent["FirstPartyCookies"] = fpcArray2;
                    }
                    // Only the first group with a matching id is processed.
                    break;
                }
            }
            // After this, getConsentStatusForCategory and getAllSDKConsents read the same groups,
            // including the pending cookie states.
            m_serverData["culture"]["DomainData"]["Groups"] = groupsDataArray;
        }
        /// <summary>
        /// Applies per-SDK toggle values given as "sdkId&amp;bool" pairs separated by commas. It
        /// marks which groups hold the changed SDKs, then hands those groups to
        /// processSDKRule_updatePatentCategory before syncing the server groups.
        /// </summary>
        public void updateConsentValueForSDK(
            string SdkIdAndConsentValues
        )
        {
            ArrayList patentList = new ArrayList();
            JArray groupsDataArray = (JArray)m_PreferenceCenterUIData["groups"];
            // Example: "a1&true,b2&false," loses its trailing comma and becomes ids [a1, b2] with
            // values [true, false]. An entry without '&', or an empty input string, makes the [1]
            // index below throw IndexOutOfRangeException.
            string[] sdkIDs = SdkIdAndConsentValues.TrimEnd(',').Split(',');
            List<string> sdkListArray = sdkIDs.Select(sdk => sdk.Split('&')[0]).ToList();
            List<string> uiControlSateAry = sdkIDs.Select(sdk => sdk.Split('&')[1]).ToList();
            foreach (JObject groupObj in groupsDataArray)
            {
                var baseGroupID = groupObj["OptanonGroupId"].ToString();
                JArray fpcArray = groupObj["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject fpcObj in fpcArray)
                {
                    var sdkId = fpcObj["SdkId"].ToString();
                    if (sdkListArray.Contains(sdkId))
                    {
                        // The value is found by the id's position; if an id appears twice in the
                        // input, IndexOf picks its first occurrence.
                        string value = uiControlSateAry[sdkListArray.IndexOf(sdkId)];
                        // Convert.ToBoolean accepts "true" or "false" in any casing and throws
                        // FormatException for other text; the result is stored as 1 or 0 like the
                        // category rule.
                        fpcObj["unsaved_uiControlState"] = Convert.ToBoolean(value) == true ? 1 : 0;
                        // Each group's OptanonGroupId is recorded once, however many of its SDKs
                        // changed.
                        if (!patentList.Contains(baseGroupID))
                        {
                            patentList.Add(baseGroupID);
                        }
                    }
                }
                groupObj["FirstPartyCookies"] = fpcArray;
            }
            // The parent-category rule runs on the same groups array before it is copied into the
            // server data on the next line.
            processSDKRule_updatePatentCategory(patentList, groupsDataArray);
            m_serverData["culture"]["DomainData"]["Groups"] = (JArray)m_PreferenceCenterUIData["groups"];
        }
    }
}
