/*
 * Applies a user's bulk and confirmed consent choices to the in-memory UI data, the key-value
 * preference store and the vendor selection files, then notifies listeners. The four banner and
 * preference-center handlers walk every group in m_PreferenceCenterUIData. For each group they map
 * its Status to a transaction type for the send queue, write a 0 or 1 value under a SolviTro_ key,
 * and record the key name in the SolviTro_savedConsentKeys list; vendor toggles are then handled
 * by the vendor methods. The vendor methods are gated on isIabEnabled, run the Google pass before
 * the non-Google pass, and rewrite the selection files in full. saveChanges instead drains the
 * queued per-item edits, and updateCCPAToogle derives each parent group's value from its children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    public partial class CMPSDK
    {
        //Handling Banner events

        //Reject all event
        public void bannerRejectAll()
        {
            // The banner path calls saveSDKChanges before touching any group, while the
            // preference-center reject path calls it only after the keys are written; each handler
            // has its own ordering.
            saveSDKChanges(true, false);
            // Records which control produced the current state; each of the five handlers in this
            // file writes its own label under SolviTro_lastInteraction.
            Preferences.Set("SolviTro_lastInteraction", "Banner - Reject All");

            // Each element must be an object with CustomGroupId and Status, because both are read
            // with ToString directly and a missing one throws; groups is assigned back to
            // m_PreferenceCenterUIData after the loop.
            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray itemsToSendToOT = new JArray();
            JArray savedConsentKeys = new JArray();
            // When the list has never been saved, the method starts from an empty array, so the
            // first run stores only the keys for the current groups.
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                // The stored value is expected to be a JSON array of key-name strings, the same
                // shape written back with Formatting.None at the end.
                savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string customGroupId = group["CustomGroupId"].ToString();
                // Lowercasing makes the comparisons below case-insensitive; for example a Status
                // of "Always Active" becomes "always active" and maps to NO_CHOICE.
                string consentStatus = group["Status"].ToString().ToLower();
                // Any status not matched below stays UNKNOWN, which keeps the group out of
                // itemsToSendToOT but does not stop its key-list entry or its uiControlState
                // reset.
                string transactionType = "UNKNOWN";
                if (consentStatus.Equals("active"))
                {
                    // Reject maps active, inactive and inactive landingpage alike to OPT_OUT, so
                    // the group's previous state does not change the transaction type sent.
                    transactionType = "OPT_OUT";
                }
                else if (consentStatus.ToLower().Equals("inactive"))
                {
                    transactionType = "OPT_OUT";
                }
                else if (consentStatus.ToLower().Equals("always active"))
                {
                    // Always-active groups are reported as NO_CHOICE, but the check further down
                    // does not set their stored value to 0.
                    transactionType = "NO_CHOICE";
                }
                else if (consentStatus.ToLower().Equals("inactive landingpage"))
                {
                    transactionType = "OPT_OUT";
                }

                JObject eachItemToSendToOT = new JObject();
                // A group is queued only if it has a non-blank PurposeId and a known transaction
                // type; for example a PurposeId of two spaces trims to length 0 and is skipped.
                if (group.ContainsKey("PurposeId") && group["PurposeId"].ToString().Trim().Length > 0 &&
                    !transactionType.Equals("UNKNOWN"))
                {
                    eachItemToSendToOT["Id"] = group["PurposeId"];
                    eachItemToSendToOT["TransactionType"] = transactionType;
                    itemsToSendToOT.Add(eachItemToSendToOT);
                }

                //making changes to local storage
                //SolviTro_savedConsentKeys Key -To Store All Consent Keys Saved.
                string keyName = "SolviTro_" + customGroupId;
                // The Any check keeps key names unique in the list, so repeated reject or accept
                // actions do not grow SolviTro_savedConsentKeys.
                if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                {
                    savedConsentKeys.Add(keyName);
                }

                // Only the three user-controllable statuses store 0; an always-active or unknown
                // group keeps whatever value its key already had, although its name is still
                // listed above.
                if (consentStatus.Equals("active") || consentStatus.Equals("inactive landingpage") ||
                    consentStatus.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }

                // HasLegIntOptOut must hold a JSON boolean when present; a group without the key
                // skips the legitimate-interest branch.
                if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>())
                {
                    // The legitimate-interest key is cleared only when LIRejectAllDefaultFlow
                    // returns true; otherwise SolviTro_LI_ keys and uiControlState_LI keep their
                    // prior values on reject.
                    if (LIRejectAllDefaultFlow())
                    {
                        // keyName is reused for the SolviTro_LI_ key; the group key has already
                        // been stored and listed, and nothing later in the iteration reads it.
                        keyName = "SolviTro_LI_" + customGroupId;
                        Preferences.Set(keyName, 0);
                        if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                        {
                            savedConsentKeys.Add(keyName);
                        }

                        group["uiControlState_LI"] = 0;
                    }
                }

                group["uiControlState"] = 0;
            }

            // Write back the updated m_PreferenceCenterUIData
            m_PreferenceCenterUIData["groups"] = groups;
            // The key list is persisted once, after every group has been handled, as compact JSON.
            Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeys.ToString(Formatting.None));
            updateLastConsentDate();
            // The vendor step follows the same LIRejectAllDefaultFlow decision as the group loop,
            // so group and vendor legitimate-interest handling agree.
            if (LIRejectAllDefaultFlow())
            {
                // The default argument true also switches off vendor legitimate-interest toggles;
                // vendorsRejectAll builds the TCF strings itself when isIabEnabled is true.
                vendorsRejectAll();
                
            }
            else
            {
                // With false, vendor legitimate-interest selections are left as they were and only
                // consent toggles are turned off.
                vendorsRejectAll(false);
                // This call runs even when isIabEnabled is false, in which case vendorsRejectAll
                // returns before building the strings.
                buildTCF2Strings();

            }
            // An empty batch, for example when every group lacks a PurposeId, is not queued at
            // all.
            if (itemsToSendToOT.Count > 0)
            {
                addItemToSendQueue(itemsToSendToOT, false);
            }
            // Two notifications follow: a UI event for new consent values, then
            // cmp_groupsDataChanged to SolviTroEventsSubscription; the null-conditional call makes
            // a missing subscriber a no-op.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
            var retval = new SolviTroEventArgs();
            retval.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, retval);
            
        }


        //Accept all  event
        public void bannerAccept()
        {
            try
            {
                // Unlike bannerRejectAll, the arguments are (false, true), and the call again
                // happens before the groups are processed.
                saveSDKChanges(false, true);
                
                Preferences.Set("SolviTro_lastInteraction", "Banner - Allow All");
                JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
                JArray itemsToSendToOT = new JArray();
                JArray savedConsentKeys = new JArray();
                if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
                {
                    savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
                }

                foreach (JObject group in groups)
                {
                    string customGroupId = group["CustomGroupId"].ToString();
                    string consentStatus = group["Status"].ToString().ToLower();
                    string transactionType = "UNKNOWN";
                    if (consentStatus.Equals("active"))
                    {
                        // Accept maps active, inactive and inactive landingpage to CONFIRMED,
                        // while always active still maps to NO_CHOICE.
                        transactionType = "CONFIRMED";
                    }
                    else if (consentStatus.ToLower().Equals("inactive"))
                    {
                        transactionType = "CONFIRMED";
                    }
                    else if (consentStatus.ToLower().Equals("always active"))
                    {
                        transactionType = "NO_CHOICE";
                    }
                    else if (consentStatus.ToLower().Equals("inactive landingpage"))
                    {
                        transactionType = "CONFIRMED";
                    }

                    JObject eachItemToSendToOT = new JObject();
                    if (group.ContainsKey("PurposeId") && group["PurposeId"].ToString().Trim().Length > 0 &&
                        !transactionType.Equals("UNKNOWN"))
                    {
                        eachItemToSendToOT["Id"] = group["PurposeId"];
                        eachItemToSendToOT["TransactionType"] = transactionType;
                        itemsToSendToOT.Add(eachItemToSendToOT);
                    }

                    //making changes to local storage
                    //SolviTro_savedConsentKeys Key -To Store All Consent Keys Saved.
                    string keyName = "SolviTro_" + customGroupId;
                    if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                    {
                        savedConsentKeys.Add(keyName);
                    }

                    if (consentStatus.Equals("active") || consentStatus.Equals("inactive landingpage") ||
                        consentStatus.Equals("inactive"))
                    {
                        // The three user-controllable statuses store 1; always-active and unknown
                        // groups keep any existing value.
                        Preferences.Set(keyName, 1);
                    }


                    // Accept sets the SolviTro_LI_ key to 1 for every group flagged
                    // HasLegIntOptOut, without the LIRejectAllDefaultFlow check that the reject
                    // paths use.
                    if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>())
                    {
                        keyName = "SolviTro_LI_" + customGroupId;
                        Preferences.Set(keyName, 1);
                        if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                        {
                            savedConsentKeys.Add(keyName);
                        }

                        group["uiControlState_LI"] = 1;
                    }


                    group["uiControlState"] = 1;
                }

                // Write back the updated m_PreferenceCenterUIData
                m_PreferenceCenterUIData["groups"] = groups;
                Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeys.ToString(Formatting.None));
                updateLastConsentDate();
                // vendorsAcceptAll turns on both consent and legitimate-interest vendor toggles
                // and builds the TCF strings when isIabEnabled is true; with it false, no TCF
                // strings are built on this path.
                vendorsAcceptAll();
                if (itemsToSendToOT.Count > 0)
                {
                    addItemToSendQueue(itemsToSendToOT, false);
                }
                raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
                var retval = new SolviTroEventArgs();
                retval.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
                SolviTroEventsSubscription?.Invoke(this, retval);
               
            }
            catch (Exception e)
            {
                // Any failure from the steps above propagates to the caller; Preferences writes
                // made before the failure stay in place.
                throw e;
            }
        }

        //Handling PC events

        public void preferenceCenterRejectAll()
        {
            // Same group handling as bannerRejectAll, with a different interaction label and with
            // saveSDKChanges and saveConsentValuesForReconsent run after the keys are stored.
            Preferences.Set("SolviTro_lastInteraction", "Preference Center - Reject All");
            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray itemsToSendToOT = new JArray();
            JArray savedConsentKeys = new JArray();
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string customGroupId = group["CustomGroupId"].ToString();
                string consentStatus = group["Status"].ToString().ToLower();
                string transactionType = "UNKNOWN";
                if (consentStatus.Equals("active"))
                {
                    transactionType = "OPT_OUT";
                }
                else if (consentStatus.ToLower().Equals("inactive"))
                {
                    transactionType = "OPT_OUT";
                }
                else if (consentStatus.ToLower().Equals("always active"))
                {
                    transactionType = "NO_CHOICE";
                }
                else if (consentStatus.ToLower().Equals("inactive landingpage"))
                {
                    transactionType = "OPT_OUT";
                }

                JObject eachItemToSendToOT = new JObject();
                if (group.ContainsKey("PurposeId") &&
                    group["PurposeId"].ToString().Trim().Length > 0 &&
                    !transactionType.Equals("UNKNOWN"))
                {
                    eachItemToSendToOT["Id"] = group["PurposeId"];
                    eachItemToSendToOT["TransactionType"] = transactionType;
                    itemsToSendToOT.Add(eachItemToSendToOT);
                }

                //making changes to local storage
                //SolviTro_savedConsentKeys Key -To Store All Consent Keys Saved.
                string keyName = "SolviTro_" + customGroupId;
                if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                {
                    savedConsentKeys.Add(keyName);
                }

                if (consentStatus.Equals("active") || consentStatus.Equals("inactive landingpage") ||
                    consentStatus.Equals("inactive"))
                {
                    Preferences.Set(keyName, 0);
                }

                if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>())
                {
                    if (LIRejectAllDefaultFlow())
                    {
                        keyName = "SolviTro_LI_" + customGroupId;
                        Preferences.Set(keyName, 0);
                        if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                        {
                            savedConsentKeys.Add(keyName);
                        }

                        group["uiControlState_LI"] = 0;
                    }
                }

                group["uiControlState"] = 0;
            }

            // Write back the updated m_PreferenceCenterUIData
            m_PreferenceCenterUIData["groups"] = groups;
            Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeys.ToString(Formatting.None));
            // Runs after every group key and the key list are stored, the reverse of the banner
            // path's order.
            saveSDKChanges(true, false);
            updateLastConsentDate();
            // The preference-center handlers also call saveConsentValuesForReconsent after
            // updating the consent date; the banner handlers do not.
            saveConsentValuesForReconsent();
            if (LIRejectAllDefaultFlow())
            {
                vendorsRejectAll();
                
            }
            else
            {
                vendorsRejectAll(false);
                buildTCF2Strings();

            }
            if (itemsToSendToOT.Count > 0)
            {
                addItemToSendQueue(itemsToSendToOT, false);
            }
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
            var retval = new SolviTroEventArgs();
            retval.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, retval);
        }

        public void preferenceCenterAcceptAll()
        {
            // Mirrors bannerAccept's group handling: CONFIRMED and 1 for the three
            // user-controllable statuses, and an unconditional SolviTro_LI_ value of 1 for groups
            // with HasLegIntOptOut.
            Preferences.Set("SolviTro_lastInteraction", "Preference Center - Allow All");

            JArray groups = m_PreferenceCenterUIData["groups"].ToObject<JArray>();
            JArray itemsToSendToOT = new JArray();
            JArray savedConsentKeys = new JArray();
            if (Preferences.ContainsKey("SolviTro_savedConsentKeys"))
            {
                savedConsentKeys = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys", ""));
            }

            foreach (JObject group in groups)
            {
                string customGroupId = group["CustomGroupId"].ToString();
                string consentStatus = group["Status"].ToString().ToLower();
                string transactionType = "UNKNOWN";
                if (consentStatus.Equals("active"))
                {
                    transactionType = "CONFIRMED";
                }
                else if (consentStatus.ToLower().Equals("inactive"))
                {
                    transactionType = "CONFIRMED";
                }
                else if (consentStatus.ToLower().Equals("always active"))
                {
                    transactionType = "NO_CHOICE";
                }
                else if (consentStatus.ToLower().Equals("inactive landingpage"))
                {
                    transactionType = "CONFIRMED";
                }

                JObject eachItemToSendToOT = new JObject();
                if (group.ContainsKey("PurposeId") &&
                    group["PurposeId"].ToString().Trim().Length > 0 &&
                    !transactionType.Equals("UNKNOWN"))
                {
                    eachItemToSendToOT["Id"] = group["PurposeId"];
                    eachItemToSendToOT["TransactionType"] = transactionType;
                    itemsToSendToOT.Add(eachItemToSendToOT);
                }

                //making changes to local storage
                //SolviTro_savedConsentKeys Key -To Store All Consent Keys Saved.
                string keyName = "SolviTro_" + customGroupId;
                if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                {
                    savedConsentKeys.Add(keyName);
                }

                if (consentStatus.Equals("active") || consentStatus.Equals("inactive landingpage") ||
                    consentStatus.Equals("inactive"))
                {
                    Preferences.Set(keyName, 1);
                }

                if (group.ContainsKey("HasLegIntOptOut") && group.GetValue("HasLegIntOptOut").ToObject<bool>())
                {
                    keyName = "SolviTro_LI_" + customGroupId;
                    Preferences.Set(keyName, 1);
                    if (!(savedConsentKeys.Any(t => t.Value<string>() == keyName)))
                    {
                        savedConsentKeys.Add(keyName);
                    }

                    group["uiControlState_LI"] = 1;
                }


                group["uiControlState"] = 1;
            }

            // Write back the updated m_PreferenceCenterUIData
            m_PreferenceCenterUIData["groups"] = groups;
            Preferences.Set("SolviTro_savedConsentKeys", savedConsentKeys.ToString(Formatting.None));
            // The arguments (false, true) match bannerAccept, but here the call runs after the
            // stored values are written.
            saveSDKChanges(false, true);
            updateLastConsentDate();
            saveConsentValuesForReconsent();
            vendorsAcceptAll();
            if (itemsToSendToOT.Count > 0)
            {
                addItemToSendQueue(itemsToSendToOT, false);
            }
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
            var retval = new SolviTroEventArgs();
            retval.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, retval);
        }

        //handling vendor events

        public void vendorsRejectAll(bool rejectLegitimateInterest = true)
        {
            // With IAB disabled nothing changes: no Google pass, no file writes, no TCF rebuild
            // and no cmp_vendorListDataAvail event.
            if (!isIabEnabled)
            {
                return;
            }

            // The Google pass runs first and assigns its edited array back to m_vendorListUIData,
            // so the array read on the next line already carries the Google toggle changes.
            vendorsRejectAllForGoogle();
            // Each vendor needs id, isGoogleVendor and both shouldShow flags, since they are read
            // and converted with ToObject directly.
            JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();

            foreach (JObject vendor in vendors)
            {
                string vendorId = vendor["id"].ToString();
                // Google vendors are skipped here because their consent is held in
                // m_vendorConsentUserSelectionsForGoogle; a vendor without a visible
                // legitimate-interest toggle keeps its existing selection.
                if (rejectLegitimateInterest && !vendor["isGoogleVendor"].ToObject<bool>() &&
                    vendor["shouldShowLegitimateInterestToggleForVendor"].ToObject<bool>())
                {
                    m_vendorLIUserSelections[vendorId] = false;
                    vendor["vendorLegitimateInterestToggleIsOn"] = false;
                }

                // The consent toggle is switched off only where it is shown, so vendors without a
                // consent toggle keep their entry in m_vendorConsentUserSelections unchanged.
                if (!vendor["isGoogleVendor"].ToObject<bool>() &&
                    vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelections[vendorId] = false;
                    vendor["vendorConsentToggleIsOn"] = false;
                }
            }
            m_vendorListUIData["vendors"] = vendors;

            // Both files are overwritten in full with the compact JSON of the whole selection
            // object, not just the changed vendors.
            System.IO.File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsFilePath,
                m_vendorConsentUserSelections.ToString(Formatting.None));
            System.IO.File.WriteAllText(m_SolviTro_vendorLIUserSelectionsFilePath,
                m_vendorLIUserSelections.ToString(Formatting.None));

            // Date, TCF strings and the vendor-list event follow the writes, so listeners see the
            // stored state.
            updateLastConsentDate();
            buildTCF2Strings();
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
        }

        /// <summary>
        /// Handles only Google vendors and only their consent toggle; no legitimate-interest value
        /// is set for them here.
        /// </summary>
        public void vendorsRejectAllForGoogle()
        {
            if (!isIabEnabled)
            {
                return;
            }

            JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();
            foreach (JObject vendor in vendors)
            {
                string vendorId = vendor["id"].ToString();

                // For example a vendor with isGoogleVendor true and
                // shouldShowConsentToggleForVendor false keeps its stored value.
                if (vendor["isGoogleVendor"].ToObject<bool>() &&
                    vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelectionsForGoogle[vendorId] = false;
                    vendor["vendorConsentToggleIsOn"] = false;
                }
            }

            m_vendorListUIData["vendors"] = vendors;

            // Only the Google selection file is written; this method updates no date, TCF strings
            // or events itself, and vendorsRejectAll does those after both passes.
            System.IO.File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath,
                m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));
        }


        /// <summary>
        /// Accept counterpart of vendorsRejectAll: same gating, Google-first order and file writes,
        /// with every shown non-Google toggle set to true and legitimate interest always included.
        /// </summary>
        public void vendorsAcceptAll()
        {
            if (!isIabEnabled)
            {
                return;
            }

            vendorsAcceptAllForGoogle();
            JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();

            foreach (JObject vendor in vendors)
            {
                string vendorId = vendor["id"].ToString();
                if ( !vendor["isGoogleVendor"].ToObject<bool>() && 
                     vendor["shouldShowLegitimateInterestToggleForVendor"].ToObject<bool>())
                {
                    m_vendorLIUserSelections[vendorId] = true;
                    vendor["vendorLegitimateInterestToggleIsOn"] = true;
                }

                if ( !vendor["isGoogleVendor"].ToObject<bool>() && 
                     vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelections[vendorId] = true;
                    vendor["vendorConsentToggleIsOn"] = true;
                }
            }

            m_vendorListUIData["vendors"] = vendors;

            System.IO.File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsFilePath,
                m_vendorConsentUserSelections.ToString(Formatting.None));
            System.IO.File.WriteAllText(m_SolviTro_vendorLIUserSelectionsFilePath,
                m_vendorLIUserSelections.ToString(Formatting.None));

            updateLastConsentDate();
            buildTCF2Strings();
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
        }

        /// <summary>
        /// Accept counterpart of vendorsRejectAllForGoogle, setting each shown Google consent
        /// toggle to true and writing only the Google file.
        /// </summary>
        public void vendorsAcceptAllForGoogle()
        {
            if (!isIabEnabled)
            {
                return;
            }

            JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();
            foreach (JObject vendor in vendors)
            {
                string vendorId = vendor["id"].ToString();

                if (vendor["isGoogleVendor"].ToObject<bool>() &&
                    vendor["shouldShowConsentToggleForVendor"].ToObject<bool>())
                {
                    m_vendorConsentUserSelectionsForGoogle[vendorId] = true;
                    vendor["vendorConsentToggleIsOn"] = true;
                }
            }

            m_vendorListUIData["vendors"] = vendors;

            System.IO.File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath,
                m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));
        }

        //Save
        public void saveChanges()
        {
            // Both flags are false here, unlike the reject (true, false) and accept (false, true)
            // handlers.
            saveSDKChanges(false, false);
            Preferences.Set("SolviTro_lastInteraction", "Preference Center - Confirm");
            // Vendor queues are applied first; saveVendorChanges returns at once when isIabEnabled
            // is false.
            saveVendorChanges();

            // Working on clones lets the originals be cleared right after the clones are handed
            // on, so later edits start from empty queues.
            Hashtable saveQueueClone = (Hashtable)saveQueue.Clone();
            Hashtable saveQueueLegitimateInterestClone = (Hashtable)saveQueueLegitimateInterest.Clone();
            // Either queue being non-empty triggers the whole save; for example a single
            // legitimate-interest change with an empty saveQueue still enqueues the empty consent
            // clone and sends state.
            if (saveQueueClone.Keys.Count > 0 || saveQueueLegitimateInterestClone.Keys.Count > 0)
            {
                saveLIQueueToDisk(saveQueueLegitimateInterestClone);
                enQueueItemsToSendToServer(saveQueueClone,true);
                saveQueue.Clear();
                saveQueueLegitimateInterest.Clear();
                sendCurrentStateToSolviTro();
            }
            else if (hasSavedConsentsReceipt)
            {
                // With nothing queued, state is still sent when hasSavedConsentsReceipt is true;
                // otherwise no send happens on this save.
                sendCurrentStateToSolviTro();
            }

            // TCF strings, consent date and reconsent values are refreshed on every save, whether
            // or not anything was queued.
            buildTCF2Strings();
            updateLastConsentDate();
            saveConsentValuesForReconsent();
            // Unlike the bulk handlers, no consentProfile_newValuesAvailable UI event is raised
            // here, only cmp_groupsDataChanged.
            var retval = new SolviTroEventArgs();
            retval.eventName = SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged;
            SolviTroEventsSubscription?.Invoke(this, retval);
        }

        public void saveVendorChanges()
        {
            if (!isIabEnabled)
            {
                return;
            }

            // Google consent edits are applied and written before the non-Google queues.
            saveVendorChangesForGoogle();
            // These are references to the queues, not copies, so the Clear calls below empty the
            // same tables that were iterated; the clearing comes after both loops finish.
            Hashtable saveQueueVendorConsentClone = saveQueueVendorConsent;
            Hashtable saveQueueVendorLegitimateInterestClone = saveQueueVendorLegitimateInterest;
            if (saveQueueVendorConsentClone.Keys.Count > 0 || saveQueueVendorLegitimateInterestClone.Keys.Count > 0)
            {
                JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();

                foreach (string vendorConsentKey in saveQueueVendorConsentClone.Keys)
                {
                    // The selection is set for every queued key, even when no non-Google vendor
                    // with that id is found in the list.
                    m_vendorConsentUserSelections[vendorConsentKey] =
                        (bool)saveQueueVendorConsentClone[vendorConsentKey];

                    // Keys must be integer strings, because int.Parse throws on anything else; for
                    // example key "42" gives the query $.[?(@.id==42)], matching vendors whose id
                    // equals 42.
                    IEnumerable<JToken> tokens =
                        (vendors.SelectTokens("$.[?(@.id==" + int.Parse(vendorConsentKey) + ")]"));
                    foreach (JToken token in tokens)
                    {
                        // Tokens returned by SelectTokens are elements of vendors itself, so
                        // setting the toggle here changes the array that is assigned back below.
                        if (!token["isGoogleVendor"].ToObject<bool>())
                        {
                            token["vendorConsentToggleIsOn"] =
                                (bool)saveQueueVendorConsentClone[vendorConsentKey];
                        }
                    }
                }

                // Legitimate-interest edits follow the same pattern, updating
                // vendorLegitimateInterestToggleIsOn on non-Google matches.
                foreach (string vendorLIKey in saveQueueVendorLegitimateInterestClone.Keys)
                {
                    m_vendorLIUserSelections[vendorLIKey] =
                        (bool)saveQueueVendorLegitimateInterestClone[vendorLIKey];
                    IEnumerable<JToken> tokens =
                        (vendors.SelectTokens("$.[?(@.id==" + int.Parse(vendorLIKey) + ")]"));
                    foreach (JToken token in tokens)
                    {
                        if (!token["isGoogleVendor"].ToObject<bool>())
                        {
                            token["vendorLegitimateInterestToggleIsOn"] =
                                (bool)saveQueueVendorLegitimateInterestClone[vendorLIKey];
                        }
                    }
                }

                m_vendorListUIData["vendors"] = vendors;

                // Both files are rewritten whenever either queue had entries.
                System.IO.File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsFilePath,
                    m_vendorConsentUserSelections.ToString(Formatting.None));
                System.IO.File.WriteAllText(m_SolviTro_vendorLIUserSelectionsFilePath,
                    m_vendorLIUserSelections.ToString(Formatting.None));

                saveQueueVendorConsent.Clear();
                saveQueueVendorLegitimateInterest.Clear();
                // The consent date changes only when something was queued.
                updateLastConsentDate();
            }

            
            // The event and TCF rebuild run even when both queues were empty, as long as
            // isIabEnabled is true.
            raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail);
            buildTCF2Strings();
        }

        public void saveVendorChangesForGoogle()
        {
            if (!isIabEnabled)
            {
                return;
            }

            // Also a reference, so the Clear below empties saveQueueGoogleVendorConsent itself
            // once the loop is done.
            Hashtable saveQueueVendorConsentClone = saveQueueGoogleVendorConsent;
            if (saveQueueVendorConsentClone.Keys.Count > 0)
            {
                JArray vendors = m_vendorListUIData["vendors"].ToObject<JArray>();

                foreach (string vendorConsentKey in saveQueueVendorConsentClone.Keys)
                {
                    m_vendorConsentUserSelectionsForGoogle[vendorConsentKey] =
                        (bool)saveQueueVendorConsentClone[vendorConsentKey];

                    IEnumerable<JToken> tokens =
                        (vendors.SelectTokens("$.[?(@.id==" + int.Parse(vendorConsentKey) + ")]"));
                    foreach (JToken token in tokens)
                    {
                        // Only Google entries have their UI toggle updated; the stored selection
                        // was set above regardless.
                        if (token["isGoogleVendor"].ToObject<bool>())
                        {
                            token["vendorConsentToggleIsOn"] =
                                (bool)saveQueueVendorConsentClone[vendorConsentKey];
                        }
                    }
                }


                m_vendorListUIData["vendors"] = vendors;

                System.IO.File.WriteAllText(m_SolviTro_vendorConsentUserSelectionsForGoogleFilePath,
                    m_vendorConsentUserSelectionsForGoogle.ToString(Formatting.None));

                // Unlike saveVendorChanges, this raises no event and rebuilds no TCF strings;
                // saveVendorChanges does both after calling it.
                saveQueueGoogleVendorConsent.Clear();
            }
        }

        internal void updateCCPAToogle()
        {
            // A direct cast rather than ToObject; the method only reads this array, and all
            // updates go through updateConsentValueForCategory and its legitimate-interest
            // counterpart.
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];
            // Need to loop through each group, check the toggle status, and uptdate it in the preferences. The data in the JSon will be updated as part of regualr flow.
            bool value = true;

            foreach (JObject parentGroup in groups)
            {
                // Reset for each group so a false found under an earlier parent does not carry
                // over.
                value = true;
                string parentGroupID = parentGroup["OptanonGroupId"].ToString();
                IEnumerable<JToken> groupTokens =
                    (groups.SelectTokens("$.[?(@.Parent=='" + parentGroupID + "')]"));
                if (groupTokens.Count() > 0)
                {
                    foreach (JObject group in groupTokens)
                    {
                        string groupId = group["OptanonGroupId"].ToString();
                        // Only a status of exactly 0 turns the parent off; for example child
                        // statuses 1 and 1 give true, while 1 then 0 gives false and stops at the
                        // 0.
                        if (getConsentStatusForReconsentCategory(groupId) == 0)
                        {
                            value = false; // if any child is off turn off the parent. else  turn on the parent
                            break;
                        }
                    }

                    // Parent consent and legitimate interest are set to the same derived value,
                    // with true passed as the third argument of the consent update.
                    updateConsentValueForCategory(parentGroupID, value, true); // updating for parent.
                    updateConsentValueForCategoryLegitimateInterest(parentGroupID, value);
                }
                else
                {
                    // A group without children is set to true only for a status of exactly 1, so
                    // any other status, not just 0, maps to false.
                    bool mapGPCValue = getConsentStatusForReconsentCategory(parentGroupID) == 1;
                    updateConsentValueForCategory(parentGroupID, mapGPCValue, true);
                    updateConsentValueForCategoryLegitimateInterest(parentGroupID, mapGPCValue);
                }
            }
        }
    }
}
