/*
 * Keeps several consent profiles on disk and moves them in and out of the active slot. The active
 * profile lives in m_ACTIVE_PROFILE_DIR, and stored profiles each sit in their own subfolder of
 * m_ALL_PROFILES_DIR. Each profile has a profile.json whose keys carry a type suffix (.string,
 * .bool or .int), and the profile's identifier is kept under
 * "SolviTro_ConsentLoggingIdentifier.string". Renaming, deleting, listing and switching all find
 * profiles by scanning those files. Switching and deleting also copy keys into or out of
 * Preferences and restart the SDK through StartSDK on a background continuation. Validation
 * outcomes reach callers as cmp_profileManagementWarning events carrying a numeric id and a
 * message, and limits come from m_serverData's culture.MobileData.multiProfileConsent block or
 * from m_sdkParams.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace SolviTro
{
    public partial class CMPSDK
    {

        /// <summary>
        /// Reports every outcome through an event rather than a return value. It first resolves a
        /// blank source ID to the stored anonymous profile, then rejects a target ID already in
        /// use, then checks that the source exists. Only after that does it rename either the
        /// active profile or the first stored profile whose identifier matches.
        /// </summary>
        public void renameProfile(string fromDSID, string toDSID)
        {
            string message = null;

            // A null, empty or whitespace-only source ID means "the anonymous profile".
            // getExistingAnonymousDSID takes the first record from userProfiles() that is flagged
            // anonymous, and if none exists the method stops with the RenameProfile_NoAnonFound
            // event.
            if (fromDSID == null || fromDSID.Trim().Length == 0)
            {
                fromDSID = getExistingAnonymousDSID();

                if (fromDSID == null)
                {
                    message = "Anonymous profile NOT found. Please pass a valid user ID to update.";

                    OTSDK_logger("renameProfile -> " + message);

                    SolviTroEventArgs _args = new SolviTroEventArgs();
                    _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                    _args.eventPropertybag = new JObject();
                    _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.RenameProfile_NoAnonFound);
                    _args.eventPropertybag.Add("message", message);
                    SolviTroEventsSubscription?.Invoke(this, _args);

                    return;
                }
            }

            // The duplicate check runs before the existence check. So renaming "a" to "a" when "a"
            // exists is reported as RenameProfile_NewNameAlreadyExists, never as success.
            bool isToDSIDAlreadyExists = DSIDExists(toDSID);

            if (isToDSIDAlreadyExists)
            {
                message = "Two users cannot have the same user ID. Thus, pass a unique user ID.";

                OTSDK_logger("renameProfile -> " + message);

                SolviTroEventArgs _args = new SolviTroEventArgs();
                _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                _args.eventPropertybag = new JObject();
                _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.RenameProfile_NewNameAlreadyExists);
                _args.eventPropertybag.Add("message", message);
                SolviTroEventsSubscription?.Invoke(this, _args);


            }
            else
            {
                // DSIDExists looks at both the active and the stored profiles, because it goes
                // through userProfiles(), and that listing can delete malformed profile files as
                // it runs.
                bool isFromDSIDExists = DSIDExists(fromDSID);

                if (!isFromDSIDExists)
                {
                    message = "No user profile found with ID " + fromDSID + ". Please pass a valid user ID to update.";

                    OTSDK_logger("renameProfile -> " + message);

                    SolviTroEventArgs _args = new SolviTroEventArgs();
                    _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                    _args.eventPropertybag = new JObject();
                    _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.RenameProfile_NoProfileFoundAgainstRenameID);
                    _args.eventPropertybag.Add("message", message);
                    SolviTroEventsSubscription?.Invoke(this, _args);
                }
                else
                {

                    // When the source is the subject held in dataSubjectID, the rename is done by
                    // writing the new ID to the Preferences key SolviTro_ConsentLoggingIdentifier.
                    // This is the same key switchProfile sets when it loads a profile.
                    if (this.dataSubjectID == fromDSID)
                    {
                        Preferences.Set("SolviTro_ConsentLoggingIdentifier", toDSID);

                        message = "Successfully renamed profile from " + fromDSID + " to " + toDSID + ".";

                        OTSDK_logger("renameProfile -> " + message);

                        SolviTroEventArgs _args = new SolviTroEventArgs();
                        _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                        _args.eventPropertybag = new JObject();
                        _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.RenameProfile_Sucess);
                        _args.eventPropertybag.Add("message", message);
                        SolviTroEventsSubscription?.Invoke(this, _args);
                    }
                    else
                    {
                        // Otherwise the stored profile folders are scanned in directory order. If
                        // fromDSID exists only as the active profile while dataSubjectID holds a
                        // different value, no folder matches and no event is raised.
                        var rootDir = new DirectoryInfo(m_ALL_PROFILES_DIR);

                        DirectoryInfo[] userProfileDirsList = rootDir.GetDirectories("*", SearchOption.TopDirectoryOnly);

                        foreach (DirectoryInfo userProfileDir in userProfileDirsList)
                        {
                            var filename = Path.Combine(userProfileDir.FullName, "profile.json");

                            if (File.Exists(filename))
                            {
                                var profileData = JObject.Parse(File.ReadAllText(filename));

                                if (profileData.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
                                {

                                    string dsid = profileData["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();

                                    if (dsid == fromDSID)
                                    {
                                        // Only the identifier value is replaced, and the file is
                                        // written back compact (Formatting.None). The scan then
                                        // stops at the first match.
                                        profileData["SolviTro_ConsentLoggingIdentifier.string"] = toDSID;

                                        File.WriteAllText(filename, profileData.ToString(Formatting.None));

                                        message = "Successfully renamed profile from " + fromDSID + " to " + toDSID + ".";

                                        OTSDK_logger("renameProfile -> " + message);

                                        SolviTroEventArgs _args = new SolviTroEventArgs();
                                        _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                                        _args.eventPropertybag = new JObject();
                                        _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.RenameProfile_Sucess);
                                        _args.eventPropertybag.Add("message", message);
                                        SolviTroEventsSubscription?.Invoke(this, _args);

                                        break;

                                    }
                                }
                            }
                        }

                    }

                }
            }

        }



        /// <summary>
        /// A null ID selects the anonymous profile. If the ID belongs to the current subject, the
        /// active profile's Preferences keys and files are wiped and the SDK restarts. Otherwise
        /// the first stored folder with a matching identifier is removed.
        /// </summary>
        public void deleteProfile(string DSID)
        {
            // Only null triggers the lookup here, while renameProfile also accepts blank strings.
            // If no anonymous profile exists, DSID stays null, profileExistsForDSID(null) returns
            // false, and the not-found event is raised.
            if (DSID == null)
            {
                DSID = getExistingAnonymousDSID();
            }

            if (!profileExistsForDSID(DSID))
            {
                SolviTroEventArgs _args = new SolviTroEventArgs();
                _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                _args.eventPropertybag = new JObject();
                _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.DeleteProfile_NoProfileForIDFound);
                _args.eventPropertybag.Add("message", "Stored Profile for " + DSID + " not found.  Nothing to delete.");
                SolviTroEventsSubscription?.Invoke(this, _args);
            }
            else
            {

                if (this.dataSubjectID == DSID)
                {

                    // The Preferences keys to remove are listed by the active profile.json itself.
                    // So they must be cleared before the directory is emptied below, or the key
                    // list would be gone.
                    var filename = Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");

                    if (File.Exists(filename))
                    {
                        var activeProfileData = JObject.Parse(File.ReadAllText(filename));

                        clearFromDeviceUserPreferences(activeProfileData);
                    }

                    DirectoryInfo activeProfileDirectory = new DirectoryInfo(m_ACTIVE_PROFILE_DIR);

                    foreach (FileInfo file in activeProfileDirectory.GetFiles()) file.Delete();

                    foreach (DirectoryInfo subDirectory in activeProfileDirectory.GetDirectories()) subDirectory.Delete(true);

                    string message = "Deleted Active Profile for " + DSID + ".";

                    OTSDK_logger("deleteProfile -> " + message);

                    // dataSubjectID is nulled before the continuation runs, and the continuation
                    // passes it as "identifier", so StartSDK is restarted with a null identifier.
                    // The success event and the restart both happen only when m_serverData and
                    // m_sdkParams are set; otherwise the deletion is only logged.
                    this.dataSubjectID = null;
                    if (m_serverData != null)
                    {
                        if (m_sdkParams != null)
                        {
                            message = "Deleted Active Profile for " + DSID + ", now switching to anonymous profile.";

                            SolviTroEventArgs _args = new SolviTroEventArgs();
                            _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                            _args.eventPropertybag = new JObject();
                            _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.DeleteProfile_Success_ActiveProfileDeletedNowAnonymous);
                            _args.eventPropertybag.Add("message", message);
                            SolviTroEventsSubscription?.Invoke(this, _args);


                            // Task.Delay(0).ContinueWith queues the restart as a continuation, so
                            // deleteProfile returns before StartSDK completes. The returned task
                            // is not awaited here.
                            Task.Delay(0).ContinueWith(async t =>
                            {
                                m_sdkParams["identifier"] = dataSubjectID;
                                Task<initOTSDKDataCallbackPayload> startSDKTask = CMPSDK.sharedInstance.StartSDK(m_sdkParams);
                                initOTSDKDataCallbackPayload callbackPayload = await startSDKTask;
                            });
                        }
                    }


                }



                else
                {

                    // Stored-profile branch: the matching folder's files, its subfolders and then
                    // the folder itself are deleted, and the scan stops at the first match.
                    var rootDir = new DirectoryInfo(m_ALL_PROFILES_DIR);

                    DirectoryInfo[] userProfileDirsList = rootDir.GetDirectories("*", SearchOption.TopDirectoryOnly);

                    foreach (DirectoryInfo userProfileDir in userProfileDirsList)
                    {
                        var filename = Path.Combine(userProfileDir.FullName, "profile.json");

                        if (File.Exists(filename))
                        {
                            var profileData = JObject.Parse(File.ReadAllText(filename));

                            if (profileData.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
                            {

                                string dsid = profileData["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();

                                if (dsid == DSID)
                                {
                                    foreach (FileInfo file in userProfileDir.GetFiles()) file.Delete();

                                    foreach (DirectoryInfo subDirectory in userProfileDir.GetDirectories()) subDirectory.Delete(true);

                                    userProfileDir.Delete(true);

                                    OTSDK_logger("deleteProfile -> Deleted Stored Profile for " + DSID + ".");

                                    SolviTroEventArgs _args = new SolviTroEventArgs();
                                    _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                                    _args.eventPropertybag = new JObject();
                                    _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.DeleteProfile_Success_StoredProfileDeleted);
                                    _args.eventPropertybag.Add("message", "Deleted Stored Profile for " + DSID + ".");
                                    SolviTroEventsSubscription?.Invoke(this, _args);

                                    break;
                                }

                            }
                        }
                    }

                }

            }

        }



        /// <summary>
        /// Returns one dictionary per profile, with the type suffixes dropped from its keys: the
        /// active profile first with isActiveProfile true, then every stored profile with false.
        /// Listing also prunes storage as it goes. It deletes an active profile.json that is empty
        /// or fails to parse, deletes a stored profile.json that is empty or lacks
        /// "SolviTro_lastConsentDate.string", and deletes stored folders that have no profile.json.
        /// </summary>
        public List<Dictionary<string, Object>> userProfiles()
        {
            List<Dictionary<string, Object>> profilesList = new List<Dictionary<string, Object>>();

            //Active Profile
            var filename = Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");

            if (File.Exists(filename))
            {
                Dictionary<string, Object> profileRecordForHybridApp = new Dictionary<string, Object>();

                string profileData = File.ReadAllText(filename);

                // An empty active profile file is deleted and contributes no record.
                if (profileData == null || profileData.Length == 0)
                {
                    File.Delete(filename);
                }
                else
                {
                    JObject profileRecordParsed = null;

                    // A parse failure is written to Debug output, and the file is deleted so later
                    // calls do not hit it again. profileRecordParsed stays null, so the record is
                    // skipped.
                    try
                    {
                        profileRecordParsed = JObject.Parse(profileData);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.ToString());
                        File.Delete(filename);
                    }

                    if (profileRecordParsed != null)
                    {

                        if (profileRecordParsed.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
                        {
                            string consentLoggingIdentifier = profileRecordParsed["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
                            profileRecordForHybridApp["SolviTro_ConsentLoggingIdentifier"] = consentLoggingIdentifier;

                            // The anonymous flag's key embeds the identifier. For identifier "u1"
                            // the key looked up is "SolviTro_UID_isAnonymous_u1.bool", so the flag
                            // is read only when the identifier key is present.
                            string SolviTro_UID_isAnonymous = "SolviTro_UID_isAnonymous_" + consentLoggingIdentifier + ".bool";
                            if (profileRecordParsed.ContainsKey(SolviTro_UID_isAnonymous))
                            {
                                bool isAnonymous = profileRecordParsed[SolviTro_UID_isAnonymous].ToObject<bool>();
                                profileRecordForHybridApp["SolviTro_UID_isAnonymous"] = isAnonymous;
                            }
                        }
                        if (profileRecordParsed.ContainsKey("SolviTro_lastInteraction.string"))
                        {
                            string lastInteraction = profileRecordParsed["SolviTro_lastInteraction.string"].ToObject<string>();
                            profileRecordForHybridApp["SolviTro_lastInteraction"] = lastInteraction;
                        }
                        if (profileRecordParsed.ContainsKey("SolviTro_lastConsentDate.string"))
                        {
                            string lastConsentDate = profileRecordParsed["SolviTro_lastConsentDate.string"].ToObject<string>();
                            profileRecordForHybridApp["SolviTro_lastConsentDate"] = lastConsentDate;
                        }

                        profileRecordForHybridApp["isActiveProfile"] = true;

                        profilesList.Add(profileRecordForHybridApp);
                    }
                }


            }


            //Inactive Profiles
            var rootDir = new DirectoryInfo(m_ALL_PROFILES_DIR);

            DirectoryInfo[] userProfileDirsList = rootDir.GetDirectories("*", SearchOption.TopDirectoryOnly);

            foreach (DirectoryInfo userProfileDir in userProfileDirsList)
            {
                filename = Path.Combine(userProfileDir.FullName, "profile.json");

                if (File.Exists(filename))
                {

                    Dictionary<string, Object> profileRecordForHybridApp = new Dictionary<string, Object>();

                    string profileData = File.ReadAllText(filename);

                    // The lastConsentDate test is a plain substring search over the raw file text.
                    // A deleted file leaves its folder in place during this call, and that
                    // now-empty folder is removed by the else branch on the next call.
                    if (profileData == null || profileData.Length == 0 || !profileData.Contains("SolviTro_lastConsentDate.string"))
                    {
                        File.Delete(filename);
                        //this is hacking the profiles in use, for now as SDK doesn't have any way to confirm a profile was for a completed consent (user deleted profile)
                    }
                    else
                    {
                        // The file is read a second time here for parsing. Unlike the active
                        // profile, a parse failure here is not caught.
                        var profileRecordParsed = JObject.Parse(File.ReadAllText(filename));

                        if (profileRecordParsed.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
                        {
                            string consentLoggingIdentifier = profileRecordParsed["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();
                            profileRecordForHybridApp["SolviTro_ConsentLoggingIdentifier"] = consentLoggingIdentifier;

                            string SolviTro_UID_isAnonymous = "SolviTro_UID_isAnonymous_" + consentLoggingIdentifier + ".bool";
                            if (profileRecordParsed.ContainsKey(SolviTro_UID_isAnonymous))
                            {
                                bool isAnonymous = profileRecordParsed[SolviTro_UID_isAnonymous].ToObject<bool>();
                                profileRecordForHybridApp["SolviTro_UID_isAnonymous"] = isAnonymous;
                            }
                        }
                        if (profileRecordParsed.ContainsKey("SolviTro_lastInteraction.string"))
                        {
                            string lastInteraction = profileRecordParsed["SolviTro_lastInteraction.string"].ToObject<string>();
                            profileRecordForHybridApp["SolviTro_lastInteraction"] = lastInteraction;
                        }
                        if (profileRecordParsed.ContainsKey("SolviTro_lastConsentDate.string"))
                        {
                            string lastConsentDate = profileRecordParsed["SolviTro_lastConsentDate.string"].ToObject<string>();
                            profileRecordForHybridApp["SolviTro_lastConsentDate"] = lastConsentDate;
                        }

                        profileRecordForHybridApp["isActiveProfile"] = false;

                        profilesList.Add(profileRecordForHybridApp);


                    }
                }
                else
                {

                    // Folders without a profile.json are removed recursively with everything
                    // inside them.
                    userProfileDir.Delete(true);
                }

            }


            return profilesList;
        }



        /// <summary>
        /// Takes one of three paths. With multi-profile consent disabled, the active profile is
        /// discarded and the SDK restarts for toDSID. At the profile limit, with toDSID not yet a
        /// profile, it only raises a warning. Otherwise the outgoing profile is archived or
        /// discarded, the target is moved into the active slot, and the SDK restarts.
        /// </summary>
        void switchProfile(string fromDSID, string toDSID)
        {

            var activeProfilePath = Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");


            if (!multiProfileConsentIsEnabled)
            {

                // In this path nothing is archived. The active profile's Preferences keys and
                // files are deleted before the new identifier is set.
                string message = "Multi Profile Consent is disabled. Please enable Multi Profile Consent from SolviTro Admin.";

                OTSDK_logger("switchProfile -> " + message);

                SolviTroEventArgs _args = new SolviTroEventArgs();
                _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                _args.eventPropertybag = new JObject();
                _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.SwitchProfile_MultiProfileConsentIsDisabled);
                _args.eventPropertybag.Add("message", message);
                SolviTroEventsSubscription?.Invoke(this, _args);

                if (File.Exists(activeProfilePath))
                {
                    var activeProfileData = JObject.Parse(File.ReadAllText(activeProfilePath));

                    clearFromDeviceUserPreferences(activeProfileData);
                }

                DirectoryInfo activeProfileDirectory = new DirectoryInfo(m_ACTIVE_PROFILE_DIR);

                foreach (FileInfo file in activeProfileDirectory.GetFiles()) file.Delete();

                foreach (DirectoryInfo subDirectory in activeProfileDirectory.GetDirectories()) subDirectory.Delete(true);

                Preferences.Set("SolviTro_ConsentLoggingIdentifier", toDSID);

                if (m_serverData != null)
                {
                    if (m_sdkParams != null)
                    {

                        Task.Delay(0).ContinueWith(async t =>
                        {
                            // The flag marks the coming StartSDK as profile-switch driven;
                            // allowedToDownload reads it.
                            m_isInitBecauseProfileSwitch = true;
                            m_sdkParams["identifier"] = toDSID;
                            Task<initOTSDKDataCallbackPayload> startSDKTask = CMPSDK.sharedInstance.StartSDK(m_sdkParams);
                            initOTSDKDataCallbackPayload callbackPayload = await startSDKTask;
                        });
                    }
                }

            }
            else if (!isBelowMaxProfileLimit() && !profileExistsForDSID(toDSID))
            {

                // Reached only when isBelowMaxProfileLimit() is false and toDSID is new. Switching
                // to an existing profile is still allowed at the limit. With a limit of 6 and 5
                // stored folders, the test 6 > 6 is false, so a new ID is refused.
                string message = "Max number of profiles already created. Please delete one of the profiles to be able to add a new one";

                OTSDK_logger("switchProfile -> " + message);

                SolviTroEventArgs _args = new SolviTroEventArgs();
                _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                _args.eventPropertybag = new JObject();
                _args.eventPropertybag.Add("id", (int)SolviTroEvent.ProfileManagementWarningEnum.SwitchProfile_MaxProfileLimitReached);
                _args.eventPropertybag.Add("message", message);
                SolviTroEventsSubscription?.Invoke(this, _args);

            }
            else
            {

                // A GUID is created once and reused from Preferences after that. It names the
                // folder under m_ALL_PROFILES_DIR that receives the outgoing active profile.
                if (!Preferences.ContainsKey("SolviTro_ProfileRecordID"))
                {
                    Preferences.Set("SolviTro_ProfileRecordID", System.Guid.NewGuid().ToString());
                }

                // The record ID is read before clearFromDeviceUserPreferences runs, so it is
                // captured even if the outgoing profile file lists that key and the clear removes
                // it.
                string profileRecordID = Preferences.Get("SolviTro_ProfileRecordID", "UNKNOWN");


                bool oldUser_is_anonymous = isAnonymousDS(dataSubjectID);

                // Must be read before the clear below, which can remove this key. Only a profile
                // with a last consent date is archived, which matches userProfiles() discarding
                // stored profiles that lack one.
                bool oldUser_lastConsentDate = Preferences.ContainsKey("SolviTro_lastConsentDate");

                var activeProfileDir = Path.Combine(m_ALL_PROFILES_DIR, profileRecordID);



                if (File.Exists(activeProfilePath))
                {
                    var activeProfileData = JObject.Parse(File.ReadAllText(activeProfilePath));

                    clearFromDeviceUserPreferences(activeProfileData);
                }



                if (oldUser_lastConsentDate)
                {
                    // MoveDirectory moves the files but leaves the emptied source directories in
                    // place. The active folder itself therefore stays, ready for MakeProfileActive
                    // to move files into it.
                    MoveDirectory(m_ACTIVE_PROFILE_DIR, activeProfileDir, true);
                }
                else
                {
                    DirectoryInfo activeProfileDirectory = new DirectoryInfo(m_ACTIVE_PROFILE_DIR);

                    // An outgoing profile without consent is deleted outright instead of being
                    // archived.
                    foreach (FileInfo file in activeProfileDirectory.GetFiles()) file.Delete();

                    foreach (DirectoryInfo subDirectory in activeProfileDirectory.GetDirectories()) subDirectory.Delete(true);
                }



                if (toDSID == null)
                {
                    // A null target falls back to dataSubjectID. If that profile was just
                    // archived, MakeProfileActive can find it again and move it back.
                    toDSID = this.dataSubjectID;
                }

                // Returns false when no stored profile matches. The active folder then stays empty
                // and the UserProfileCreated UI event is raised.
                bool foundProfile = MakeProfileActive(toDSID);

                if (!foundProfile)
                {
                    OTSDK_logger("switchProfile -> creating profile for: " + toDSID);
                    raiseUIEventWithName(SolviTroEvent.EventNamesEnum.UserProfileCreated);
                }


                // Set after MakeProfileActive has copied the target's keys into Preferences, so
                // this identifier is the value left in place.
                Preferences.Set("SolviTro_ConsentLoggingIdentifier", toDSID);


                if (m_serverData != null)
                {
                    if (m_sdkParams != null)
                    {

                        bool isAnonymous = isAnonymousDS(toDSID);

                        // The event code and message wording depend on whether isAnonymousDS
                        // reports toDSID as anonymous.
                        var eventCode = isAnonymous ? SolviTroEvent.ProfileManagementWarningEnum.SwitchProfile_LoadedAnonymousUser : SolviTroEvent.ProfileManagementWarningEnum.SwitchProfile_LoadedKnownUser;

                        string message = "Loading " + (isAnonymous ? "anonymous " : "known user ") + "profile: " + toDSID + ".";

                        SolviTroEventArgs _args = new SolviTroEventArgs();
                        _args.eventName = SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning;
                        _args.eventPropertybag = new JObject();
                        _args.eventPropertybag.Add("id", (int)eventCode);
                        _args.eventPropertybag.Add("message", message);
                        SolviTroEventsSubscription?.Invoke(this, _args);


                        // As in the disabled path, the restart runs as an unawaited continuation,
                        // and the profile-switch flag is set inside it before StartSDK is called.
                        Task.Delay(0).ContinueWith(async t =>
                        {
                            m_isInitBecauseProfileSwitch = true;
                            m_sdkParams["identifier"] = toDSID;
                            Task<initOTSDKDataCallbackPayload> startSDKTask = CMPSDK.sharedInstance.StartSDK(m_sdkParams);
                            initOTSDKDataCallbackPayload callbackPayload = await startSDKTask;
                        });
                    }
                }
            }

        }


        /// <summary>
        /// Finds the first stored folder whose profile.json identifier equals dsID. It moves that
        /// folder's contents into the active folder, copies the profile's keys into Preferences and
        /// deletes the emptied folder. It returns true on success, or false after scanning every
        /// folder without a match.
        /// </summary>
        bool MakeProfileActive(string dsID)
        {
            var rootDir = new DirectoryInfo(m_ALL_PROFILES_DIR);

            DirectoryInfo[] userProfileDirsList = rootDir.GetDirectories("*", SearchOption.TopDirectoryOnly);

            foreach (DirectoryInfo userProfileDir in userProfileDirsList)
            {
                var filename = Path.Combine(userProfileDir.FullName, "profile.json");

                if (File.Exists(filename))
                {
                    var profileData = JObject.Parse(File.ReadAllText(filename));

                    if (profileData.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
                    {

                        string dsid = profileData["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();


                        if (dsid == dsID)
                        {
                            OTSDK_logger("switchProfile -> to: " + dsID);

                            // profileData was parsed before the move, so it stays usable after the
                            // file has left this folder. FileInfo.MoveTo throws if the active
                            // folder already holds a file with the same name, which is why
                            // switchProfile empties or moves the active folder first.
                            MoveDirectory(userProfileDir.FullName, m_ACTIVE_PROFILE_DIR, true);

                            populateDeviceUserPreferences(profileData);

                            Directory.Delete(userProfileDir.FullName, true);

                            return true;
                        }

                    }
                }

            }

            return false;

        }




        /// <summary>
        /// Turns each profile key into its Preferences key by deleting the type suffix. For
        /// example, "SolviTro_lastConsentDate.string" becomes "SolviTro_lastConsentDate". Replace
        /// removes the suffix text wherever it appears in the name, not only at the end.
        /// </summary>
        internal void clearFromDeviceUserPreferences(JObject profileRecord)
        {

            foreach (JProperty property in profileRecord.Properties())
            {

                var attributeKey = property.Name;

                attributeKey = attributeKey.Replace(".string", "");
                attributeKey = attributeKey.Replace(".bool", "");
                attributeKey = attributeKey.Replace(".int", "");

                Preferences.RemoveDeviceOnly(attributeKey);

            }

        }



        /// <summary>
        /// The stripped key receives a value typed by the original name's suffix. For example,
        /// "SolviTro_UID_isAnonymous_u1.bool" is stored as a bool under
        /// "SolviTro_UID_isAnonymous_u1". Properties with none of the three suffixes are skipped.
        /// </summary>
        internal void populateDeviceUserPreferences(JObject profileRecord)
        {
            foreach (JProperty property in profileRecord.Properties())
            {

                var attributeKey = property.Name;

                attributeKey = attributeKey.Replace(".string", "");
                attributeKey = attributeKey.Replace(".bool", "");
                attributeKey = attributeKey.Replace(".int", "");


                if (property.Name.EndsWith(".string"))
                {
                    Preferences.Set(attributeKey, profileRecord[property.Name].ToObject<string>());
                }
                else if (property.Name.EndsWith(".bool"))
                {
                    Preferences.Set(attributeKey, profileRecord[property.Name].ToObject<bool>());
                }
                else if (property.Name.EndsWith(".int"))
                {
                    Preferences.Set(attributeKey, profileRecord[property.Name].ToObject<int>());
                }

            }
        }



        /// <summary>
        /// Moves every file and, when recursive is true, every subfolder's files into
        /// destinationDir, creating destination folders as needed. Source directories are left
        /// behind empty, so callers delete them. It throws DirectoryNotFoundException when the
        /// source is missing, and MoveTo throws when a target file already exists.
        /// </summary>
        static void MoveDirectory(string sourceDir, string destinationDir, bool recursive)
        {
            var dir = new DirectoryInfo(sourceDir);
            if (!dir.Exists)
                throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);

            // Subfolders are listed before any files move, and they are walked after the files.
            DirectoryInfo[] subDirs = dir.GetDirectories();

            Directory.CreateDirectory(destinationDir);

            foreach (FileInfo file in dir.GetFiles())
            {
                string targetFilePath = Path.Combine(destinationDir, file.Name);
                file.MoveTo(targetFilePath);
            }

            if (recursive)
            {
                foreach (DirectoryInfo subDir in subDirs)
                {
                    string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
                    MoveDirectory(subDir.FullName, newDestinationDir, true);
                }
            }
        }



        /// <summary>
        /// Counts every subfolder of m_ALL_PROFILES_DIR, even one without a profile.json, and adds
        /// one for the active profile. With a limit of 6, 4 stored folders give 6 &gt; 5, which is
        /// true, and 5 give 6 &gt; 6, which is false.
        /// </summary>
        bool isBelowMaxProfileLimit()
        {
            var rootDir = new DirectoryInfo(m_ALL_PROFILES_DIR);

            DirectoryInfo[] userProfileDirsList = rootDir.GetDirectories();

            //Adding 1 for the Active Profile
            return multiProfileConsentMaxprofile > (userProfileDirsList.Count() + 1);
        }


        /// <summary>
        /// Starts at 6. The server's maxProfilesLimit replaces that when a multiProfileConsent
        /// block is present, and an m_sdkParams "multiProfileConsentMaxprofile" entry overrides
        /// both. That entry is parsed with int.Parse, so "3" gives 3 and non-numeric text throws
        /// FormatException.
        /// </summary>
        internal int multiProfileConsentMaxprofile
        {
            get {

                int result = 6;

                if (m_serverData != null)
                {
                    // Expects culture.MobileData to be present whenever m_serverData is set; only
                    // the multiProfileConsent block inside it is optional.
                    JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    JObject _MobileData = culture.GetValue("MobileData").ToObject<JObject>();

                 
                    if (_MobileData.ContainsKey("multiProfileConsent"))
                    {
                        JObject multiProfileConsent = _MobileData.GetValue("multiProfileConsent").ToObject<JObject>();
                        result = multiProfileConsent.GetValue("maxProfilesLimit").ToObject<int>();
                    }

                }


                if(m_sdkParams != null)
                {
                    if (m_sdkParams.ContainsKey("multiProfileConsentMaxprofile") )
                    {
                        result = int.Parse(m_sdkParams["multiProfileConsentMaxprofile"]);
                    }

                }


                return result;
            }
        }


        /// <summary>
        /// Defaults to true when there is no server data or no multiProfileConsent block. Only the
        /// server's isEnabled value can turn it off.
        /// </summary>
        internal bool multiProfileConsentIsEnabled
        {
            get
            {
                bool result = true;

                if (m_serverData != null)
                {
                    JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                    JObject _MobileData = culture.GetValue("MobileData").ToObject<JObject>();

                    if (_MobileData.ContainsKey("multiProfileConsent"))
                    {
                        JObject multiProfileConsent = _MobileData.GetValue("multiProfileConsent").ToObject<JObject>();
                        result = multiProfileConsent.GetValue("isEnabled").ToObject<bool>();
                    }

                }

                return result;
            }
        }




        /// <summary>
        /// Returns true unless this initialisation was triggered by a profile switch with the
        /// feature enabled and the server sets downloadDataAfterSwitch. In that case the server's
        /// value decides. This branch reads m_serverData directly, so it expects server data to be
        /// loaded whenever m_isInitBecauseProfileSwitch is true.
        /// </summary>
        internal bool allowedToDownload()
        {

            bool result = true;

            if (m_isInitBecauseProfileSwitch && multiProfileConsentIsEnabled)
            {
                JObject culture = m_serverData.GetValue("culture").ToObject<JObject>();
                JObject _MobileData = culture.GetValue("MobileData").ToObject<JObject>();

                if (_MobileData.ContainsKey("multiProfileConsent"))
                {
                    JObject multiProfileConsent = _MobileData.GetValue("multiProfileConsent").ToObject<JObject>();
                    result = multiProfileConsent.GetValue("downloadDataAfterSwitch").ToObject<bool>();
                }


            }


            return result;
        }


        /// <summary>
        /// With the feature disabled, every stored profile file and folder is deleted. The active
        /// profile folder is not touched here.
        /// </summary>
        void ProcessMultiProfileConsentRules()
        {

            if (!multiProfileConsentIsEnabled)
            {
                DirectoryInfo rootDir = new DirectoryInfo(m_ALL_PROFILES_DIR);

                foreach (FileInfo file in rootDir.GetFiles()) file.Delete();
                foreach (DirectoryInfo subDirectory in rootDir.GetDirectories()) subDirectory.Delete(true);

            }



        }


        /// <summary>
        /// Checks the active profile.json first and then the stored folders, returning on the first
        /// identifier match. Unlike DSIDExists, it reads the files directly, so it neither prunes
        /// malformed profiles nor skips stored profiles that lack a consent date. A null ID returns
        /// false.
        /// </summary>
        bool profileExistsForDSID(string DSID)
        {
            if (DSID == null)
            {
                return false;
            }


            var filename = Path.Combine(m_ACTIVE_PROFILE_DIR, "profile.json");
            if (File.Exists(filename))
            {
                var profileData = JObject.Parse(File.ReadAllText(filename));

                if (profileData.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
                {
                    string dsid = profileData["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();

                    if (dsid == DSID)
                    {
                        return true;
                    }
                }
            }


            bool profileFound = false;
            var rootDir = new DirectoryInfo(m_ALL_PROFILES_DIR);

            DirectoryInfo[] userProfileDirsList = rootDir.GetDirectories("*", SearchOption.TopDirectoryOnly);

            foreach (DirectoryInfo userProfileDir in userProfileDirsList)
            {
                filename = Path.Combine(userProfileDir.FullName, "profile.json");

                if (File.Exists(filename))
                {
                    var profileData = JObject.Parse(File.ReadAllText(filename));

                    if (profileData.ContainsKey("SolviTro_ConsentLoggingIdentifier.string"))
                    {

                        string dsid = profileData["SolviTro_ConsentLoggingIdentifier.string"].ToObject<string>();

                        if (dsid == DSID)
                        {
                            profileFound = true;

                            break;
                        }
                    }
                }

            }

            return profileFound;
        }


        /// <summary>
        /// Returns the identifier of the first listed profile flagged anonymous, or null. Because
        /// userProfiles() lists the active profile first, an anonymous active profile wins over
        /// stored ones.
        /// </summary>
        string getExistingAnonymousDSID()
        {
            string dsid = null;

            var profilesList = userProfiles();

            foreach(Dictionary<string,Object> p in profilesList)
            {
                if (p.ContainsKey("SolviTro_UID_isAnonymous"))
                {
                    if ((bool)p["SolviTro_UID_isAnonymous"] == true)
                    {
                        if (p.ContainsKey("SolviTro_ConsentLoggingIdentifier"))
                        {
                            dsid = p["SolviTro_ConsentLoggingIdentifier"].ToString();

                            break;
                        }
                    }
                }

               
            }

            return dsid;
        }


        /// <summary>
        /// Compares each record's identifier with an ordinal string equality, so a case difference
        /// counts as a different ID.
        /// </summary>
        bool DSIDExists(string DSID)
        {
            bool foundDSID = false;

            var profilesList = userProfiles();

            foreach (Dictionary<string, Object> p in profilesList)
            {
              
                if (p.ContainsKey("SolviTro_ConsentLoggingIdentifier"))
                {
                    var _dsid = p["SolviTro_ConsentLoggingIdentifier"].ToString();
                    if (_dsid == DSID)
                    {
                        foundDSID = true;

                        break;
                    }
                }
            }

            return foundDSID;
        }

        /// <summary>
        /// Turns the SDK version into a comparable number. "latest", in any case, maps to 9999.99,
        /// and a string without a dot gives 0.0. Otherwise the major number is joined with the
        /// minor padded to two digits. "6.12.0" gives 6.12 and "6.9" gives 6.09, so 6.9 orders
        /// below 6.10.
        /// </summary>
        double sdkVersionDbl()
        {

            if (sdkVersion().ToString().ToLower().Equals("latest"))
            {
                return 9999.99;
            }

            string[] versionTokens = sdkVersion().Split('.');

            if (versionTokens.Length < 2)
            {
                return 0.0;
            }

            int value1 = int.Parse(versionTokens[0]);
            int value2 = int.Parse(versionTokens[1]);

            // The current culture's decimal separator is used to build the string, so
            // double.Parse, which also uses the current culture, reads it back correctly. A
            // non-numeric major or minor token makes int.Parse throw.
            return double.Parse(value1.ToString() + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + value2.ToString("D2"));

        }



        public string sdkVersion()
        {
            return m_SDK_VERSION;
        }




        /// <summary>
        /// Scans the preference-center groups for the first group whose CustomGroupId equals
        /// categoryId. That group's uiControlState is the default, and a stored Preferences value
        /// under "SolviTroReconsent_" plus the ID overrides it. For "C2" the key is
        /// "SolviTroReconsent_C2". The result is 0 when no group matches.
        /// </summary>
        public int getConsentStatusForReconsentCategory (string categoryId)
        {
            JArray groups = (JArray)m_PreferenceCenterUIData["groups"];

            int status = 0;

            foreach (JObject group in groups)
            {
                string customGroupId = group["CustomGroupId"].ToString();

                if (categoryId == customGroupId)
                {
                    int defaultStatus = int.Parse(group["uiControlState"].ToString());

                    var attributeKey = "SolviTroReconsent_" + categoryId;

                    status = Preferences.Get(attributeKey, defaultStatus);

                    break;
                }
            }

            return status;
        }


    }
}
