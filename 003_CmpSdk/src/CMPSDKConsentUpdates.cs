/*
 * Stages, commits and broadcasts consent state for SDKs, categories and vendors held in the
 * preference-center JSON. An SDK toggle is stored as a pending unsaved_uiControlState on the SDK
 * entry in its category's FirstPartyCookies array. A category whose SDKs then all agree is
 * switched on or off to match. saveSDKChanges turns pending values into saved uiControlState
 * values, writes one preference per SDK and tells subscribers what changed. Vendor toggles go into
 * pending queues, where a reversed value cancels the entry, and parent/child category rules record
 * their results in saveQueue. setFactoryDefaults and bannerClose derive category state from each
 * group's Status and record the preference keys they write in SolviTro_savedConsentKeys, which
 * removeSavedConsentValuesFromDisk reads to clear them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Linq;
using System.ComponentModel;
using Xamarin;
using Xamarin.Essentials;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Sets the pending consent value of the given SDK and updates the consent of the categories that contain it.
        /// The change is stored when the SDK changes are saved.
        /// </summary>
        /// <param name="SdkId">Id for the SDK.</param>
        /// <param name="consentValue">Bool for the Value(On/Off) of the given SDK.</param>
        public void updateConsentValueForSDK(string SdkId, bool consentValue)
        {
            // Each affected category id is collected once, however many of its SDKs match, so the
            // category rule below runs once per category.
            ArrayList updateCategoryIDs = new ArrayList();

            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            // Both sides are lowercased, so the match ignores case: an id of "AbC" matches an SDK
            // entry stored as "abc".
            var sdkId = SdkId.ToLower();
            foreach (JObject _group in groups)
            {
                string groupId = _group["OptanonGroupId"].ToString();
                // The SDKs of a category sit in its FirstPartyCookies array, and the edited array
                // is written back to the group after the inner loop.
                JArray FirstPartyCookies = _group["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject cookie in FirstPartyCookies)
                {
                   if (cookie["SdkId"].ToString().ToLower() == sdkId)
                    {
                        // Only the pending key is set here. The saved uiControlState stays as it
                        // was until saveSDKChanges copies the pending value over it and removes
                        // this key.
                        cookie["unsaved_uiControlState"] = consentValue ? 1 : 0;
                        if (!updateCategoryIDs.Contains(groupId))
                        {
                            updateCategoryIDs.Add(groupId);
                        }
                    }
                }
                _group["FirstPartyCookies"] = FirstPartyCookies;
            }
            // needs this to process the parent-child rules for category consent
            processSDKRule_updatePatentCategory(updateCategoryIDs, groups);
            // This runs after the category rule, so the groups stored into the server data at
            // culture, DomainData, Groups include any category switch that the rule made.
            m_serverData["culture"]["DomainData"]["Groups"] = (JArray)m_PreferenceCenterUIData["groups"];
        }

        /// <summary>
        /// Sets the pending consent value of every SDK whose id is contained in the given text and updates the consent of the categories that contain them.
        /// The change is stored when the SDK changes are saved.
        /// </summary>
        /// <param name="SdkIds">List of Id for the SDK.</param>
        /// <param name="consentValue">Bool for the Value(On/Off) of the given SDKs.</param>
        public void updateConsentValueForSDKs(string SdkIds, bool consentValue)
        {
            ArrayList updateCategoryIDs = new ArrayList();

            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            foreach (JObject _group in groups)
            {
                string groupId = _group["OptanonGroupId"].ToString();
                JArray FirstPartyCookies = _group["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject cookie in FirstPartyCookies)
                {
                   var SdkId = cookie["SdkId"].ToString();
                   // SdkIds is searched as one string and is not split. An SDK matches when its id
                   // occurs anywhere in that text, and case matters. With "sdkA,sdkB", the ids
                   // sdkA and sdkB match, and so would any id that is part of that text, such as
                   // "sdk".
                   if (SdkIds.Contains(SdkId))
                    {
                        cookie["unsaved_uiControlState"] = consentValue ? 1 : 0;
                        if (!updateCategoryIDs.Contains(groupId))
                        {
                            updateCategoryIDs.Add(groupId);
                        }
                    }
                }
                _group["FirstPartyCookies"] = FirstPartyCookies;
            }
            // needs this to process the parent-child rules for category consent
            processSDKRule_updatePatentCategory(updateCategoryIDs, groups);
            m_serverData["culture"]["DomainData"]["Groups"] = (JArray)m_PreferenceCenterUIData["groups"];
        }

        /// <summary>
        /// For each category id, this finds the groups whose CustomGroupId equals it and switches
        /// the category when all of its SDKs agree. It then raises cmp_groupsDataChanged once, even
        /// when the list is empty.
        /// </summary>
        internal void processSDKRule_updatePatentCategory(ArrayList categoryIDs, JArray groups)
        {
            foreach (string categoryId in categoryIDs)
            {
                IEnumerable<JToken> groupSelection = groups.SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]");
                foreach (JObject group in groupSelection)
                {
                    JArray FirstPartyCookies = group["FirstPartyCookies"].ToObject<JArray>();
                    // An SDK is counted from its pending value when it has one and from its saved
                    // value otherwise. An entry with neither key is counted in neither total, and
                    // that keeps the category from switching.
                    var cntFirstPartyCookies = FirstPartyCookies.Count();
                    var onCount = 0;
                    var offCount = 0;

                    foreach (JObject cookie in FirstPartyCookies)
                    {
                        if (cookie.ContainsKey("unsaved_uiControlState"))
                        {
                            var uiControlState = cookie["unsaved_uiControlState"].ToObject<bool>();
                            if (uiControlState)
                            {
                                onCount++;
                            }
                            else
                            {
                                offCount++;
                            }
                        }
                        else if (cookie.ContainsKey("uiControlState"))
                        {
                            var uiControlState = cookie["uiControlState"].ToObject<bool>();
                            if (uiControlState)
                            {
                                onCount++;
                            }
                            else
                            {
                                offCount++;
                            }
                        }
                    }
                    // Example: three SDKs with two on and one off give onCount 2 and offCount 1.
                    // Neither equals 3, so the category is left as it is. A group with no SDKs is
                    // skipped.
                    if (cntFirstPartyCookies > 0)
                    {
                        if (cntFirstPartyCookies == onCount)
                        {
                           updateConsentValueForCategory(categoryId, true, true);
                        }
                        else if (cntFirstPartyCookies == offCount)
                        {
                           updateConsentValueForCategory(categoryId, false, true);
                        }
                    }

                }
            }
             // This is raised once after the loop, whether or not any category was switched.
             var _SolviTroEventArgs = new SolviTroEventArgs();
             _SolviTroEventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
             SolviTroEventsSubscription?.Invoke(this, _SolviTroEventArgs);
        }

        /// <summary>
        /// This commits pending SDK values. isRejectAll and isAcceptAll first overwrite every SDK's
        /// pending value; if both are true, acceptance wins because it is applied second.
        /// </summary>
        internal void saveSDKChanges(bool isRejectAll = false, bool isAcceptAll = false)
        {
            JArray savedToggleChange = new JArray();
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            foreach (JObject _group in groups)
            {
                JArray FirstPartyCookies = _group["FirstPartyCookies"].ToObject<JArray>();
                foreach (JObject cookie in FirstPartyCookies)
                {
                    if (isRejectAll)
                    {

                        cookie["unsaved_uiControlState"] = 0;
                    }
                    if (isAcceptAll)
                    {
                        cookie["unsaved_uiControlState"] = 1;
                    }

                    // An SDK without a pending value keeps its saved state and is neither stored
                    // nor reported.
                    if (cookie.ContainsKey("unsaved_uiControlState"))
                    {
                        var uiControlState = cookie["unsaved_uiControlState"].ToObject<bool>();
                        // The previous saved value is read before it is overwritten so a change
                        // can be detected. The entry must already have a uiControlState value
                        // here.
                        var prev_uiControlState = cookie["uiControlState"].ToObject<bool>();
                        cookie["uiControlState"] = uiControlState ? 1 : 0;
                        // Removing the pending key marks the SDK as committed, so a later save
                        // does not process it again.
                        cookie.Remove("unsaved_uiControlState");
                        var keyName = "SolviTro_SDKList_" + cookie["SdkId"].ToString();
                        // Each committed SDK state is stored as 1 or 0 under SolviTro_SDKList_
                        // followed by the SDK id.
                        Preferences.Set(keyName, uiControlState ? 1 : 0);

                        // Only real changes enter the change list. An SDK turned off and back on
                        // before saving is stored but not reported.
                        if (uiControlState != prev_uiControlState)
                        {
                            JObject tmp = new JObject();
                            tmp["sdk_SdkId"] = cookie["SdkId"].ToString();
                            tmp["sdk_Name"] = cookie["Name"].ToString();
                            tmp["sdk_Description"] = cookie["Description"].ToString();
                            tmp["sdk_status"] = uiControlState ? "active" : "inactive";

                            tmp["parent_OptanonGroupId"] = _group["OptanonGroupId"].ToString();
                            tmp["parent_GroupNameMobile"] = _group["GroupNameMobile"].ToString();
                            // The parent status comes from the category's own uiControlState and
                            // can differ from the SDK status.
                            tmp["parent_Status"] = _group["uiControlState"].ToObject<int>() == 1 ? "active" : "inactive";

                            savedToggleChange.Add(tmp);
                        }
                    }
                }
                _group["FirstPartyCookies"] = FirstPartyCookies;
            }
            m_serverData["culture"]["DomainData"]["Groups"] = groups;

            // An empty or missing SolviTro_lastInteraction means no interaction has been recorded
            // yet, and then the full SDK list is broadcast instead of only the changes.
            // bannerClose calls this method before it sets that key, so its first close takes the
            // full path.
            bool checkLastInteraction = Preferences.Get("SolviTro_lastInteraction", "").Length == 0;
            if (checkLastInteraction)
            {
                brodcastAllSDKStatus();
            }
            else if (savedToggleChange.Count > 0)
            {
                // The change list goes to subscribers and is also stored as compact JSON under
                // SolviTro_sdk_status_changes_brodcast, replacing any earlier value.
                SolviTroEventArgs _SolviTroEventArgs = new SolviTroEventArgs();
                _SolviTroEventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_SDKConsentValuesChanged;
                _SolviTroEventArgs.eventPropertybag = new JObject();
                _SolviTroEventArgs.eventPropertybag["sdk_status_changes"] = savedToggleChange;
                SolviTroEventsSubscription?.Invoke(this, _SolviTroEventArgs);

                Preferences.Set("SolviTro_sdk_status_changes_brodcast", savedToggleChange.ToString(Formatting.None));
            }

        }

        /// <summary>
        /// This broadcasts the saved state of every SDK in every category, changed or not. Nothing
        /// is sent when a preference named SolviTro_savedConsentKeys.string exists.
        /// </summary>
        private void brodcastAllSDKStatus()
        {
            bool checkInteraction = Preferences.ContainsKey("SolviTro_savedConsentKeys.string");
            if (checkInteraction)
            {
            }
            else
            {
                JArray results = new JArray();
                JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
                foreach (JObject _group in groups)
                {
                    JArray FirstPartyCookies = _group["FirstPartyCookies"].ToObject<JArray>();
                    foreach (JObject cookie in FirstPartyCookies)
                    {
                        JObject tmp = new JObject();
                        tmp["sdk_SdkId"] = cookie["SdkId"].ToString();
                        tmp["sdk_Name"] = cookie["Name"].ToString();
                        tmp["sdk_Description"] = cookie["Description"].ToString();
                        // The status is read from the saved uiControlState, so pending values that
                        // have not been committed are not shown.
                        tmp["sdk_status"] = cookie["uiControlState"].ToObject<int>() == 1 ? "active" : "inactive";

                        tmp["parent_OptanonGroupId"] = _group["OptanonGroupId"].ToString();
                        tmp["parent_GroupNameMobile"] = _group["GroupNameMobile"].ToString();
                        tmp["parent_Status"] = _group["uiControlState"].ToObject<int>() == 1 ? "active" : "inactive";

                        results.Add(tmp);
                    }
                }
                SolviTroEventArgs _SolviTroEventArgs = new SolviTroEventArgs();
                _SolviTroEventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_SDKConsentValuesChanged;
                _SolviTroEventArgs.eventPropertybag = new JObject();
                _SolviTroEventArgs.eventPropertybag["sdk_status_changes"] = results;
                SolviTroEventsSubscription?.Invoke(this, _SolviTroEventArgs);
                // The full list is stored under the same key that the change-only path in
                // saveSDKChanges uses.
                Preferences.Set("SolviTro_sdk_status_changes_brodcast", results.ToString(Formatting.None));
            }
        }

        /// <summary>
        /// After categoryId was toggled to consentValue, this keeps parent and child categories in
        /// step and records the states to save in saveQueue. The work is done on a clone that
        /// replaces saveQueue only at the end. If an exception stops the loop, the field keeps its
        /// earlier contents.
        /// </summary>
        internal void processParentChildToggleRules(string categoryId, bool consentValue)
        {
            var queue = (Hashtable)saveQueue.Clone();
            IEnumerable<JToken> groupSelection = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]");
            foreach (JObject group in groupSelection)
            {
                // A parent pushes its current state down to its subgroups. A subgroup instead
                // recomputes its parent's state from its siblings.
                bool isParentCategory = group["isParent"].ToObject<bool>();
                if (isParentCategory)
                {
                    bool uiControlState = group["uiControlState"].ToObject<bool>();
                    IEnumerable<JToken> SubGroups = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.Parent=='" + categoryId + "')]");
                    foreach (JObject subGroup in SubGroups)
                    {
                        string subGroupId = subGroup["CustomGroupId"].ToString();

                        // A subgroup that is not yet queued takes the parent's state and is
                        // queued. One that is already queued changes only when its queued value
                        // differs from consentValue. Then its queue entry is dropped and it still
                        // takes the parent's state.
                        if (queue.ContainsKey(subGroupId) == false)
                        {
                            queue[subGroupId] = uiControlState;
                            subGroup["uiControlState"] = uiControlState ? 1 : 0;
                        }
                        else
                        {

                            var otherParentConsentValue = (bool)queue[subGroupId];
                            if (otherParentConsentValue != consentValue)
                            {
                                queue.Remove(subGroupId);
                                subGroup["uiControlState"] = uiControlState ? 1 : 0;
                            }

                        }
                    }
                }
                else
                {

                    bool uiControlState = group["uiControlState"].ToObject<bool>();

                    // The siblings are the groups whose Parent equals this group's Parent, and the
                    // group itself is one of them.
                    var parentCategoryId = (string)group["Parent"].ToString();
                    IEnumerable<JToken> SubGroups = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.Parent=='" + parentCategoryId + "')]");

                    JArray SubGroups_filtered = new JArray();
                    foreach (JObject subGroup in SubGroups)   // keep IAB subgroups and subgroups with SDKs
                    {
                        string subGroupId = subGroup["CustomGroupId"].ToString();
                        // Ids starting with IAB are kept even without SDKs. Any other subgroup
                        // counts only when it lists at least one SDK.
                        if (subGroupId.StartsWith("IAB"))
                        {
                            SubGroups_filtered.Add(subGroup);
                        }
                        else
                        {
                            JArray firstPartyCookies = subGroup["FirstPartyCookies"].ToObject<JArray>();
                            if (firstPartyCookies.Count > 0)
                            {
                                SubGroups_filtered.Add(subGroup);
                            }
                        }
                    }
                    var cntSubGroups_filtered = SubGroups_filtered.Count();

                    // With no qualifying siblings the parent is left unchanged and nothing is
                    // queued for it.
                    if (cntSubGroups_filtered < 1)
                    {
                        continue;
                    }

                    var cntSubGroups = 0;
                    // -1 means no sibling has been read yet. The first sibling sets the common
                    // value, and each later sibling with the same value is counted. Example:
                    // states 1, 0, 1 give a count of 2 out of 3, so the siblings do not agree.
                    int common_consentValue = -1;
                    foreach (JObject subGroup in SubGroups_filtered)
                    {
                        string subgroupId = subGroup["CustomGroupId"].ToString();
                        var subgroup_uiControlState = subGroup["uiControlState"].ToObject<int>();
                        if (common_consentValue == -1 || common_consentValue == subgroup_uiControlState)
                        {
                            common_consentValue = subgroup_uiControlState;
                            cntSubGroups++;
                        }
                    }

                    // When every sibling agrees, the parent takes their common value, so all 1
                    // turns it on. Any disagreement turns the parent off and queues false for it.
                    if (cntSubGroups == cntSubGroups_filtered)
                    {
                        queue[parentCategoryId] = common_consentValue == 1 ? true : false;
                        IEnumerable<JToken> parentGroupSelection = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + parentCategoryId + "')]");
                        foreach (JObject parentGroup in parentGroupSelection)
                        {
                            parentGroup["uiControlState"] = common_consentValue;
                        }

                    }
                    else
                    {
                        queue[parentCategoryId] = false;

                        IEnumerable<JToken> parentGroupSelection = m_PreferenceCenterUIData["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + parentCategoryId + "')]");
                        foreach (JObject parentGroup in parentGroupSelection)
                        {
                            parentGroup["uiControlState"] = 0;
                        }
                    }
                }



            }
            saveQueue = queue;
        }

        /// <summary>
        /// Queues a change of the consent of the given Vendor. Queuing the opposite value again removes the pending change.
        /// </summary>
        /// <param name="vendorId">The vendor you are trying to access.</param>
        /// <param name="consentValue">Bool for the Value(On/Off) of the given consent.</param>
        public void updateConsentValueForVendor(string vendorId, bool consentValue)
        {
            // A call with the opposite of the queued value cancels the pending change by removing
            // it. A repeated call with the same value leaves the entry as it is. Example: true
            // then false leaves no entry, while true then true keeps true.
            if (saveQueueVendorConsent.ContainsKey(vendorId))
            {
                var previousConsentValue = (bool)saveQueueVendorConsent[vendorId];
                if (previousConsentValue != consentValue)
                {
                    saveQueueVendorConsent.Remove(vendorId);
                }
            }
            else
            {
                saveQueueVendorConsent.Add(vendorId, consentValue);
            }
        }

        /// <summary>
        /// Queues a change of the consent of each Vendor in the comma separated list. Queuing the opposite value again removes the pending change.
        /// </summary>
        /// <param name="vendorIds">The list of vendors you are trying to access.</param>
        /// <param name="consentValue">Bool for the Value(On/Off) of the given consent.</param>
        public void updateConsentValueForVendors(string vendorIds, bool consentValue)
        {
            // Ids are split on commas without trimming, so "5, 6" gives "5" and " 6", and " 6" is
            // a different key from "6". Each piece follows the same cancel-or-add rule as
            // updateConsentValueForVendor.
            string[] arrayOfVendorIds = vendorIds.Split(',');
            foreach (var vendorId in arrayOfVendorIds)
            {
                if (saveQueueVendorConsent.ContainsKey(vendorId))
                {
                    var previousConsentValue = (bool)saveQueueVendorConsent[vendorId];
                    if (previousConsentValue != consentValue)
                    {
                        saveQueueVendorConsent.Remove(vendorId);
                    }
                }
                else
                {
                    saveQueueVendorConsent.Add(vendorId, consentValue);
                }
            }
        }

        /// <summary>
        /// Queues a change of the Legitimate Interest of the given Vendor. Queuing the opposite value again removes the pending change.
        /// </summary>
        /// <param name="vendorId">The vendor you are trying to access.</param>
        /// <param name="consentValue">Bool for the Value(On/Off) of the given consent.</param>
        public void updateConsentValueForVendorLegitimateInterest(string vendorId, bool consentValue)
        {
            // Legitimate interest has its own queue, separate from the consent queue, with the
            // same cancel-or-add rule.
            if (saveQueueVendorLegitimateInterest.ContainsKey(vendorId))
            {
                var previousConsentValue = (bool)saveQueueVendorLegitimateInterest[vendorId];
                if (previousConsentValue != consentValue)
                {
                    saveQueueVendorLegitimateInterest.Remove(vendorId);
                }
            }
            else
            {
                saveQueueVendorLegitimateInterest.Add(vendorId, consentValue);
            }
        }

        /// <summary>
        /// Queues a change of the consent of the given Google Vendor. Queuing the opposite value again removes the pending change.
        /// </summary>
        /// <param name="vendorId">The vendor you are trying to access.</param>
        /// <param name="consentValue">Bool for the Value(On/Off) of the given consent.</param>
        public void updateConsentValueForGoogleVendor(string vendorId, bool consentValue)
        {
            // Google vendors have their own queue with the same cancel-or-add rule as the other
            // vendor queues.
            if (saveQueueGoogleVendorConsent.ContainsKey(vendorId))
            {
                var previousConsentValue = (bool)saveQueueGoogleVendorConsent[vendorId];
                if (previousConsentValue != consentValue)
                {
                    saveQueueGoogleVendorConsent.Remove(vendorId);
                }
            }
            else
            {
                saveQueueGoogleVendorConsent.Add(vendorId, consentValue);
            }
        }

        /// <summary>
        /// Queues a change of the consent of each Google Vendor in the comma separated list. Queuing the opposite value again removes the pending change.
        /// </summary>
        /// <param name="vendorIds">The list of vendors you are trying to access.</param>
        /// <param name="consentValue">Bool for the Value(On/Off) of the given consent.</param>
        public void updateConsentValueForGoogleVendors(string vendorIds, bool consentValue)
        {
            // Splitting works as in updateConsentValueForVendors: no trimming, and each piece is
            // handled on its own.
            string[] arrayOfVendorIds = vendorIds.Split(',');
            foreach (var vendorId in arrayOfVendorIds)
            {
                if (saveQueueGoogleVendorConsent.ContainsKey(vendorId))
                {
                    var previousConsentValue = (bool)saveQueueGoogleVendorConsent[vendorId];
                    if (previousConsentValue != consentValue)
                    {
                        saveQueueGoogleVendorConsent.Remove(vendorId);
                    }
                }
                else
                {
                    saveQueueGoogleVendorConsent.Add(vendorId, consentValue);
                }
            }
        }

        /// <summary>
        /// Reapplies the saved reconsent values to the categories, turns IAB purposes off and resets the vendor
        /// toggles to the default of the vendor consent model.
        /// </summary>
        internal void updateSavedConsentValues()
        {
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            foreach (var _group in groups)
            {
                var groupId = _group["CustomGroupId"].ToString();
                // IAB purposes are forced off whether or not a reconsent value is saved for them.
                if (isIABPurpose(groupId))
                {
                    updateConsentValueForCategory(groupId, false, true); //This is for force update values for IAB consent category
                }
                else
                {
                    var _solvitroKey = "SolviTroReconsent_" + groupId;
                    if (Preferences.ContainsKey(_solvitroKey))
                    {
                        // The reconsent value is stored as an int; 1 turns the category on and any
                        // other value turns it off. A category without a saved value is left
                        // unchanged.
                        var consentValue = Preferences.Get(_solvitroKey, 0);
                        var isOn = consentValue == 1 ? true : false;
                        updateConsentValueForCategory(groupId, isOn, true);
                    }
                }
            }

            // Vendor toggles are left alone when no vendor list data is loaded.
            if (m_vendorListUIData != null)
            {
                var vendorConsentModel = (string)DomainData["VendorConsentModel"];
                // Under the opt-out model every vendor toggle is reset to on. Under any other
                // model value, every toggle is reset to off.
                var isOn = vendorConsentModel == "opt-out" ? true : false;
                var vendorList = m_vendorListUIData["vendors"].ToObject<JArray>();
                foreach (var _vendor in vendorList)
                {
                    _vendor["vendorConsentToggleIsOn"] = isOn;
                }
                // The edited array is written back so that the vendor list holds the reset
                // toggles.
                m_vendorListUIData["vendors"] = vendorList;
            }
        }

        /// <summary>
        /// Call this function to remove the consent values saved to disk. This is the state of the disk
        /// when your users open the app the very first time. You would usually not have to call this but
        /// there are edge cases around testing the implementation where you want to reset the consent. Never call this unless you know that
        /// you want to remove all saved data and reset the state of your SDK. Only useful for debugging and testing.
        /// </summary>
        public void removeSavedConsentValuesFromDisk()
        {
            // Preference keys are removed only through the SolviTro_savedConsentKeys list, which
            // setFactoryDefaults and bannerClose fill. Without that list, no preference key here
            // is removed, but the files below are still deleted.
            string importString = null;
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {

                importString = Preferences.Get("SolviTro_savedConsentKeys", "");
                // The list is a JSON array of preference key names. Each named key is removed
                // before the list itself.
                var array = JArray.Parse(importString);
                foreach (var item in array)
                {
                    string otKey = (string)item;
                    Preferences.Remove(otKey);
                }
                Preferences.Remove("SolviTro_savedConsentKeys");
                Preferences.Remove("SolviTro_DidCollectConsentFromBanner");
                Preferences.Remove("SolviTroConsentLoggingIdentifier");
                Preferences.Remove("SolviTro_LastReconsentDate");
                Preferences.Remove("SolviTro_SendQueue");
                Preferences.Remove("IABUSPrivacy_String");
                // Once the preferences are cleared, the in-memory last consent date is reset to
                // match them.
                m_lastConsentDate = null;
            }

            // Each consent file is deleted only when it exists, so a missing file does not stop
            // the method.
            if (File.Exists(m_SolviTroSavedConsentReceiptFilePath))
                File.Delete(m_SolviTroSavedConsentReceiptFilePath);
            if (File.Exists(m_SolviTro_vendorConsentUserSelectionsFilePath))
                File.Delete(m_SolviTro_vendorConsentUserSelectionsFilePath);
            if (File.Exists(m_SolviTro_vendorLIUserSelectionsFilePath))
                File.Delete(m_SolviTro_vendorLIUserSelectionsFilePath);


            //raise an event here since the consent framework has changed.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
        }

        /// <summary>
        /// Call this function to clear all SolviTro SDK data and delete all related config files from the Device. It removes the saved consent values,
        /// the SDK data folder, the banner and vendor list UI data in memory and the saved reconsent values of the categories.
        /// </summary>
        public void ClearOTSDKData()
        {
            // we delete the save consent values.
            removeSavedConsentValuesFromDisk();

            // Every file and subfolder of the SOLVITRO folder under local application data is
            // deleted, but the folder itself is kept. DirectoryInfo.GetFiles throws when that
            // folder does not exist.
            string filepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SOLVITRO");
            DirectoryInfo directoryInfo = new DirectoryInfo(filepath);
            foreach (FileInfo file in directoryInfo.GetFiles()) file.Delete();
            foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories()) subDirectory.Delete(true);

            // we delete the UI data we have in memory.
            m_BannerUIData = null;
            // The preference-center data stays loaded because the loop below reads its group ids.
            m_vendorListUIData = null;


            // Reconsent values use the key SolviTroReconsent_ plus the group id. They are removed
            // here group by group, using the group ids of the loaded preference-center data.
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            foreach (var _group in groups)
            {
                var groupId = _group["CustomGroupId"].ToString();
                var _solvitroKey = "SolviTroReconsent_" + groupId;
                if (Preferences.ContainsKey(_solvitroKey))
                {
                    Preferences.Remove(_solvitroKey);
                }
            }
        }

        /// <summary>
        /// Call this method when the deveice is first started to apply the factory defined defaults set for categories in the portal.
        /// Nothing is changed when a US privacy string has already been saved.
        /// </summary>
        public void setFactoryDefaults()
        {
            // When IABUSPrivacy_String is saved, the method returns before it touches any group or
            // preference.
            if (Preferences.ContainsKey("IABUSPrivacy_String"))
            {
                return;
            }

            // This works on a converted array of the groups and stores that array back into the
            // preference-center data at the end.
            var preferences = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray savedToggleChange = new JArray();
            JArray savedKeys = new JArray();
            // The existing key names are loaded first so that new names are appended without
            // duplicates.
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in preferences)
            {

                var groupId = group["CustomGroupId"].ToString();
                var status = group["Status"].ToString().ToLower();
                
                var transactionType = "UNKNOWN";
                if(status.Equals("active")){
                    transactionType = "CONFIRMED";
                }else if(status.ToLower().Equals("inactive")){
                    transactionType = "NOTGIVEN";
                }else if(status.ToLower().Equals("always active")){
                    transactionType = "NO_CHOICE";
                }else if(status.ToLower().Equals("inactive landingpage")){
                    transactionType = "CONFIRMED";
                }

                JObject categoryTransaction = new JObject();
                if (group.Properties().Select(p => p.Name).ToList().Contains("PurposeId") && group["PurposeId"].ToString().Trim().Length > 0 && !transactionType.Equals("UNKNOWN"))
                {
                    categoryTransaction["Id"] = group["PurposeId"];
                    categoryTransaction["TransactionType"] = transactionType;
                    savedToggleChange.Add(categoryTransaction);
                }

                // A category's stored state uses the key SolviTro_ plus its id. The name enters
                // the key list even when no value is written for it.
                var keyName = "SolviTro_" + groupId;

                if (!savedKeys.Any(t => t.Value<string>() == keyName))
                {
                    savedKeys.Add(keyName);
                }

                // Status decides the stored value: active and inactive landingpage store 1, and
                // inactive stores 0. Always active or any other status writes nothing and keeps
                // any earlier value.
                if (status.Equals("active") || status.Equals("inactive landingpage"))
                {
                    Preferences.Set(keyName, 1);
                }
                else if (status.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }

                // For a category with a legitimate-interest opt-out, an existing SolviTro_LI_
                // value is kept and a missing one is set to 1. The category's uiControlState_LI
                // copies that stored value.
                if (group.Properties().Select(p => p.Name).ToList().Contains("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>())
                {
                    keyName = "SolviTro_LI_" + groupId;
                    Preferences.Set(keyName,Preferences.Get(keyName, 1));
                    
                    if (!savedKeys.Any(t => t.Value<string>() == keyName))
                    {
                        savedKeys.Add(keyName);
                    }


                    group["uiControlState_LI"] = Preferences.Get(keyName, 1);

                }

                group["uiControlState"] = (status.Equals("active") || status.Equals("always active") || status.Equals("inactive landingpage")) ? 1 : 0;
            }

            m_PreferenceCenterUIData["groups"] = preferences;
            // The key list is saved as compact JSON, and removeSavedConsentValuesFromDisk reads it
            // to know which keys to remove.
            Preferences.Set("SolviTro_savedConsentKeys", savedKeys.ToString(Formatting.None));
        }

        /// <summary>
        /// Handles the close action of the banner. The pending SDK changes are saved, the category consent values are stored
        /// from the status of each category, the consent strings are rebuilt and the changed transactions are queued for sending.
        /// </summary>
        public void bannerClose()
        {
            // This runs before the interaction key below is written. In saveSDKChanges, that order
            // decides between a full broadcast and a change-only one.
            saveSDKChanges();
            Preferences.Set("SolviTro_lastInteraction", "Banner - Close");
            // Category state is rebuilt from each group's Status, not from its current
            // uiControlState, with the same stored-value rules as setFactoryDefaults.
            JArray preferences = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray savedToggleChange = new JArray();
            JArray savedKeys = new JArray();
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in preferences)
            {
                var groupId = group["CustomGroupId"].ToString();
                var status = group["Status"].ToString().ToLower();

                // Status maps to a transaction type. Active and inactive landingpage give
                // CONFIRMED, inactive gives NOTGIVEN, and always active gives NO_CHOICE; anything
                // else stays UNKNOWN.
                var transactionType = "UNKNOWN";
                if(status.Equals("active")){
                    transactionType = "CONFIRMED";
                }else if(status.ToLower().Equals("inactive")){
                    transactionType = "NOTGIVEN";
                }else if(status.ToLower().Equals("always active")){
                    transactionType = "NO_CHOICE";
                }else if(status.ToLower().Equals("inactive landingpage")){
                    transactionType = "CONFIRMED";
                }

                JObject categoryTransaction = new JObject();

                // A transaction is recorded only for a category with a non-blank PurposeId and a
                // known type. Example: Status "Inactive" with PurposeId "p1" gives Id p1 and
                // TransactionType NOTGIVEN.
                if (group.ContainsKey("PurposeId") && group["PurposeId"].ToString().Trim().Length > 0 && !transactionType.Equals("UNKNOWN"))
                {
                    categoryTransaction["Id"] = group["PurposeId"];
                    categoryTransaction["TransactionType"] = transactionType;
                    savedToggleChange.Add(categoryTransaction);
                }

                var keyName = "SolviTro_" + groupId;
                if (!savedKeys.Any(t => t.Value<string>() == keyName))
                {
                    savedKeys.Add(keyName);
                }

                // Always active writes nothing here, so an earlier stored value for that key
                // remains.
                if (status.Equals("active") || status.Equals("inactive landingpage"))
                {
                    Preferences.Set(keyName, 1);
                }
                else if (status.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }

                // A missing SolviTro_LI_ value defaults to 1, and an existing one is kept as it
                // was.
                if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>())
                {
                    keyName = "SolviTro_LI_" + groupId;
                    Preferences.Set(keyName, Preferences.Get(keyName, 1));
                    
                    if (!savedKeys.Any(t => t.Value<string>() == keyName))
                    {
                        savedKeys.Add(keyName);
                    }

                    group["uiControlState_LI"] = Preferences.Get(keyName, 1);
                }
                group["uiControlState"] = (status.Equals("active") || status.Equals("always active") || status.Equals("inactive landingpage")) ? 1 : 0;
            }

            m_PreferenceCenterUIData["groups"] = preferences;
            Preferences.Set("SolviTro_savedConsentKeys", savedKeys.ToString(Formatting.None));
            // The consent date is updated and the TCF2 strings are rebuilt only after every
            // category value and the key list have been stored.
            updateLastConsentDate();

            buildTCF2Strings();

            // Nothing is queued for sending when no category had a non-blank PurposeId together
            // with a known status.
            if (savedToggleChange.Count > 0)
            {
                addItemToSendQueue(savedToggleChange);
            }

            // Two events follow. consentProfile_newValuesAvailable goes through
            // raiseUIEventWithName, and then cmp_groupsDataChanged goes to the subscription
            // delegate if any subscriber is attached.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
            SolviTroEventArgs _SolviTroEventArgs = new SolviTroEventArgs();
            _SolviTroEventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, _SolviTroEventArgs);

        }
    }
}
