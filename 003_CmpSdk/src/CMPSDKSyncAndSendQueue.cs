/*
 * Keeps a user's vendor and purpose consent choices, turns them into UI views and consent-string
 * ID lists, and uploads them through a retrying queue. State is held in the server payload
 * m_serverData, the UI data objects and Xamarin.Essentials Preferences. The vendor UI getters
 * start from the vendor list and then lay pending save-queue values over it. The TCF getters turn
 * enabled groups or vendors into arrays of integer IDs. Saving runs enQueueItemsToSendToServer,
 * then addItemToSendQueue, then processSendQueue, which pops the head payload and uploads it. On
 * failure the payload goes back to the front, until transmissionErrorCount passes 10.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using Newtonsoft.Json;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace SolviTro{
	public partial class CMPSDK
	{
		/// <summary>
		/// Builds a map from vendor id to {consent, li} for vendors not flagged isGoogleVendor,
		/// then overlays the pending save queues. For example, vendor "12" whose list toggle is off
		/// but whose queued consent is true comes out as {"12":{"consent":true,"li":&lt;list
		/// value&gt;}}.
		/// </summary>
		public JObject getCurrentVendorStateForUI(){
			var vendorListState = new JObject();
			var Vendors = m_vendorListUIData["vendors"].ToObject<JArray>();  
			foreach(JObject vendor in Vendors){ 
				var vendorId = vendor["id"].ToString(); 
				var isGoogleVendor = vendor ["isGoogleVendor"].ToObject<bool>();
				var shouldShowVendor = vendor["shouldShowVendor"].ToObject<bool>();
				var shouldShowConsentToggleForVendor = vendor["shouldShowConsentToggleForVendor"].ToObject<bool>();
				// Only vendors that are shown and offer a consent toggle get an entry from the
				// list. The filter checks only the consent toggle, but the li value is still
				// copied from the list.
				if (!isGoogleVendor && (shouldShowVendor != false) && shouldShowConsentToggleForVendor) {
					if (!vendorListState.ContainsKey (vendorId)) {
						vendorListState [vendorId] = new JObject ();
					}
					vendorListState [vendorId] ["consent"] = vendor ["vendorConsentToggleIsOn"].ToObject<bool>();
					vendorListState [vendorId] ["li"] = vendor ["vendorLegitimateInterestToggleIsOn"].ToObject<bool>();
				}
			}

			//iterate queued states
			//1) Consents
			var saveQueueVendorConsentKeys = saveQueueVendorConsent.Keys.Cast<string> ();
			var as_saveQueueVendorConsent = saveQueueVendorConsent;
			// Queued consent values are written after the list values, so they win. A queued key
			// that is absent from the list gets an object holding only "consent". Each queued
			// value must be a boxed bool or the cast throws.
			foreach (var skey in saveQueueVendorConsentKeys) {
				if (!vendorListState.ContainsKey (skey)) {
					vendorListState [skey] = new JObject ();
				}
				vendorListState [skey] ["consent"] = (Boolean)as_saveQueueVendorConsent [skey];
			}

			//2) Legitimate Interest
			var saveQueueLegitimateInterestKeys = saveQueueVendorLegitimateInterest.Keys.Cast<string> ();
			var as_saveQueueLegitimateInterest = saveQueueVendorLegitimateInterest;
			// Same overlay for legitimate interest: queued li values replace list values, and
			// unknown vendors get an object with only "li".
			foreach (var sLegitKey in saveQueueLegitimateInterestKeys) {
				if (!vendorListState.ContainsKey (sLegitKey)) {
					vendorListState [sLegitKey] = new JObject ();
				}
				vendorListState [sLegitKey] ["li"] = (Boolean)as_saveQueueLegitimateInterest [sLegitKey];
			}

			return vendorListState;
		}

		/// <summary>
		/// Same as getCurrentVendorStateForUI but for vendors flagged isGoogleVendor. Only
		/// "consent" is produced, because these vendors have no legitimate-interest toggle here.
		/// </summary>
		public JObject getCurrentGoogleVendorStateForUI(){
			var GoogleVendorListState = new JObject();
			var Vendors = m_vendorListUIData["vendors"].ToObject<JArray>();  
			foreach(JObject vendor in Vendors){ 
				var vendorId = vendor["id"].ToString(); 
				var isGoogleVendor = vendor ["isGoogleVendor"].ToObject<bool>();
				var shouldShowVendor = vendor["shouldShowVendor"].ToObject<bool>();
				var shouldShowConsentToggleForVendor = vendor["shouldShowConsentToggleForVendor"].ToObject<bool>();
				if (isGoogleVendor && (shouldShowVendor != false) && shouldShowConsentToggleForVendor) {
					if (!GoogleVendorListState.ContainsKey (vendorId)) {
						GoogleVendorListState [vendorId] = new JObject ();
					}
					GoogleVendorListState [vendorId] ["consent"] = vendor ["vendorConsentToggleIsOn"].ToObject<bool>();
				}
			}

			//iterate queued states
			//Consents
			var saveQueueGoogleVendorConsentKeys = saveQueueGoogleVendorConsent.Keys.Cast<string> ();
			var as_saveQueueGoogleVendorConsent = saveQueueGoogleVendorConsent;
			// Queued consent for flagged vendors overrides the list value and can add vendors the
			// list filtered out or lacks.
			foreach (var skey in saveQueueGoogleVendorConsentKeys) {
				if (!GoogleVendorListState.ContainsKey (skey)) {
					GoogleVendorListState [skey] = new JObject ();
				}
				GoogleVendorListState [skey] ["consent"] = (Boolean)as_saveQueueGoogleVendorConsent [skey];
			}

			return GoogleVendorListState;
		}

		/// <summary>
		/// Walks DomainData Groups and keeps IAB groups of type IAB2_PURPOSE whose category status
		/// is on. Each kept group emits the integer after the last underscore of its CustomGroupId,
		/// so "IABV2_3" yields 3. A suffix that is not an integer makes int.Parse throw.
		/// </summary>
		internal JArray getConsentPurposesArrayForTCF ()
		{
			var iabPurposeConsentList = new JArray ();
			var DomainData = m_serverData.GetValue ("culture").ToObject<JObject>().GetValue("DomainData").ToObject<JObject>();
			var Groups = DomainData.GetValue ("Groups").ToObject<JArray> ();
			foreach (JObject group in Groups) {
				if (group ["IsIabPurpose"].ToObject<bool>()) {
					if (group ["Type"].ToString ().Equals ("IAB2_PURPOSE")) {
						var groupCustomGroupId = group ["CustomGroupId"].ToString ();
						var statusForGroup = getConsentStatusForCategory (groupCustomGroupId);
						if (statusForGroup == VendorAndGroupStatus.on) {
							var arrayBreak = groupCustomGroupId.Split ('_');
							iabPurposeConsentList.Add(int.Parse(arrayBreak.Last().Trim()));
						}
					}
				}
			}
			return iabPurposeConsentList;
		}

		/// <summary>
		/// Returns an empty array unless ShouldPAllowLI is true. Otherwise it applies the same
		/// purpose filter and ID extraction as the consent list, but tests the legitimate-interest
		/// status, which is a plain bool.
		/// </summary>
		internal JArray getConsentLIArrayForTCF ()
		{
			
			var iabPurposeLIList = new JArray ();
			if (ShouldPAllowLI == true) {
				var DomainData = m_serverData.GetValue ("culture").ToObject<JObject>().GetValue("DomainData").ToObject<JObject>();
				var Groups = DomainData.GetValue ("Groups").ToObject<JArray> ();
				foreach (JObject group in Groups) {
					if (group ["IsIabPurpose"].ToObject<bool>()) {
						if (group ["Type"].ToString ().Equals ("IAB2_PURPOSE")) {
							var groupCustomGroupId = group ["CustomGroupId"].ToString ();
							var statusForGroup = getConsentStatusForCategoryLegitimateInterest (groupCustomGroupId);
							if (statusForGroup == true) {
								var arrayBreak = groupCustomGroupId.Split ('_');
								iabPurposeLIList.Add(int.Parse(arrayBreak.Last().Trim()));
							}
						}
					}
				}
			}
			return iabPurposeLIList;
		}

		/// <summary>
		/// Same extraction as the purpose list but for groups of type IAB2_SPL_FEATURE, using
		/// consent status only.
		/// </summary>
		internal JArray getSpecialFeatureArrayForTCF ()
		{
			var iabSpecialFeatureList = new JArray ();
			var DomainData = m_serverData.GetValue ("culture").ToObject<JObject>().GetValue("DomainData").ToObject<JObject>();
			var Groups = DomainData.GetValue ("Groups").ToObject<JArray> ();
			foreach (JObject group in Groups) {
				if (group ["IsIabPurpose"].ToObject<bool>()) {
					if (group ["Type"].ToString ().Equals ("IAB2_SPL_FEATURE")) {
						var groupCustomGroupId = group ["CustomGroupId"].ToString ();
						var statusForGroup = getConsentStatusForCategory (groupCustomGroupId);
						if (statusForGroup == VendorAndGroupStatus.on) {
							var arrayBreak = groupCustomGroupId.Split ('_');
							iabSpecialFeatureList.Add(int.Parse(arrayBreak.Last().Trim()));
						}
					}
				}
			}
			return iabSpecialFeatureList;
		}
		/// <summary>
		/// Reads dataForVendorList, not m_vendorListUIData, and ignores the save queues, so only
		/// state already stored there counts. Vendor ids must parse as integers.
		/// </summary>
		internal JArray getVendorConsentsArrayForTCF(){
			var vendorConsentList = new JArray ();
			var vendorListState = dataForVendorList;
			//look at dataForVendorList
			//go through all vendors. look at the "vendorConsentToggleIsOn" field
			var Vendors = vendorListState["vendors"].ToObject<JArray>();
			foreach (JObject vendor in Vendors) {
				if (!vendor ["isGoogleVendor"].ToObject<bool>()){
					if (vendor ["shouldShowConsentToggleForVendor"].ToObject<bool>()) {
						if (vendor ["vendorConsentToggleIsOn"].ToObject<bool>()) {
							var vendorId = vendor ["id"].ToString ();
							vendorConsentList.Add(int.Parse(vendorId));
						}
					} 
				}
			}
			return vendorConsentList;
		}

		/// <summary>
		/// Returns an empty array unless ShouldPAllowLI is true.
		/// </summary>
		internal JArray getVendorLiArrayForTCF(){
			var vendorLiList = new JArray ();
			if (ShouldPAllowLI == true) {
				var vendorListState = dataForVendorList;
				var Vendors = vendorListState["vendors"].ToObject<JArray>();
				foreach (JObject vendor in Vendors) {
					if (!vendor ["isGoogleVendor"].ToObject<bool>()) {
						var isSpecialPurposesOnly = isSpecialPurposesOnlyVendor (vendor);
						// Vendors that isSpecialPurposesOnlyVendor accepts are included whatever
						// their li toggles show, because the true result short-circuits both
						// checks.
						if (isSpecialPurposesOnly == true || vendor ["shouldShowLegitimateInterestToggleForVendor"].ToObject<bool> ()) {
							if (isSpecialPurposesOnly == true || vendor ["vendorLegitimateInterestToggleIsOn"].ToObject<bool> ()) {
								var vendorId = vendor ["id"].ToString ();
								vendorLiList.Add(int.Parse(vendorId));
							}
						} 
					}
				}
			}
			return vendorLiList;
		}

		/// <summary>
		/// Returns the first record with isParent true whose OptanonGroupId exactly matches
		/// (case-sensitive), or null if none does.
		/// </summary>
		internal JObject getParentRecordByParentId(string OptanonGroupId, JArray groupsArray)
		{
			foreach(JObject groupsRecords in groupsArray.Children<JObject>()) {
				var isParent = groupsRecords.GetValue ("isParent").ToObject<Boolean> ();
				if (isParent == true) {
					var OptanonGroupIdOfRecord = groupsRecords.GetValue ("OptanonGroupId").ToString();
					if (OptanonGroupIdOfRecord!=null && OptanonGroupIdOfRecord.Length > 0 && OptanonGroupIdOfRecord.Equals (OptanonGroupId)) {
						return groupsRecords;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Subtracts ticks from the local DateTime.Now, so sampleDate should be local time. A
		/// future sampleDate gives a negative span.
		/// </summary>
		public TimeSpan getTimeElapsedFromDate(DateTime sampleDate)
		{
			var timeElapsed = DateTime.Now.Ticks - sampleDate.Ticks;
			return new TimeSpan (timeElapsed);
		}

		/// <summary>
		/// Matches PurposeId case-insensitively and returns the OptanonGroupId of the first match
		/// that has one. Matches lacking OptanonGroupId are passed over and the search continues.
		/// The result is an empty string when nothing matches, which callers test by length.
		/// </summary>
		internal string getOptanonGroupIdFromPurposeID(string purposeID, JArray groupsArray){
			var OptanonGroupID = "";
			var thisPurposeId = "";
			foreach(JObject groupsRecords in groupsArray){ 
				var properties = from p in groupsRecords.Properties () select p.Name;
				if (properties.ToList().Contains("PurposeId")){
					thisPurposeId = groupsRecords ["PurposeId"].ToString ();
					if (thisPurposeId.ToLower().Equals(purposeID.ToLower())){
						if (properties.ToList().Contains("OptanonGroupId")){
							OptanonGroupID = groupsRecords ["OptanonGroupId"].ToString ();
							break;
						}
					}
				}
			}
			return OptanonGroupID;
		}

		/// <summary>
		/// Returns the server flag profile.sync.allPurposesUpdatedAfterSync, or false when any
		/// level is missing. bannerDisplayReasonCode becomes 107 only when the flag is present and
		/// false, not when it is absent.
		/// </summary>
		internal Boolean allPurposesUpdatedAfterSync(){
			var rootPropertyNames = from p in m_serverData.Properties () select p.Name;
			if (rootPropertyNames.ToList().Contains("profile")){
				var profileObject = m_serverData ["profile"].ToObject<JObject>();
				var profilePropertyNames = from p in profileObject.Properties () select p.Name;
				if (profilePropertyNames.ToList().Contains("sync")){
					var syncObject = profileObject ["sync"].ToObject<JObject>();
					var syncPropertyNames = from p in syncObject.Properties () select p.Name;
					if (syncPropertyNames.ToList().Contains("allPurposesUpdatedAfterSync")){
						var allPurposesUpdatedAfterSync = (Boolean)syncObject ["allPurposesUpdatedAfterSync"];
						if (allPurposesUpdatedAfterSync == false) {
							bannerDisplayReasonCode = 107;
						}
						return allPurposesUpdatedAfterSync;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// For each sync preference with updatedAfterSync true and status WITHDRAWN, ACTIVE or
		/// OPT_OUT, maps the purpose id to its group and stores 1 for ACTIVE, otherwise 0. The key
		/// is "SolviTro_" plus the group id, the same format enQueueItemsToSendToServer writes. For
		/// example, {id:"p1", status:"OPT_OUT"} mapped to group "G1" sets SolviTro_G1 to 0.
		/// INACTIVE records are left untouched.
		/// </summary>
		internal void processSyncRules(){
			//read the payload from the server,
			//enumerate the syncPreferences
			//any record that is updated after server sync needs to be placed into the appropriate stuff..
			var rootPropertyNames = from p in m_serverData.Properties () select p.Name;
			if (rootPropertyNames.ToList().Contains("profile")){
				var profileObject = m_serverData ["profile"].ToObject<JObject>();
				// The null-conditional lets a profile without a sync object skip all processing.
				var syncObject = profileObject ["sync"]?.ToObject<JObject>();
				if (syncObject != null) {
					var propertyNames = from p in syncObject.Properties () select p.Name;
					if (propertyNames.ToList().Contains("preferences")){
						var preferencesArray = syncObject ["preferences"].ToObject<JArray>();
						if (preferencesArray.Count > 0)
						{
							var savedConsentKeyList = new JArray();
							if (Preferences.ContainsKey("SolviTro_savedConsentKeys")){
								savedConsentKeyList = JArray.Parse(Preferences.Get("SolviTro_savedConsentKeys",""));
							}
							var DomainData = m_serverData.GetValue("culture").ToObject<JObject>().GetValue("DomainData").ToObject<JObject>();
							var Groups = DomainData.GetValue("Groups").ToObject<JArray>();
							foreach (JObject preferenceRecord in preferencesArray){
								var syncUpdateState = (Boolean)preferenceRecord ["updatedAfterSync"];
								if (syncUpdateState == true) {
									//stash the current state in the savedConsent defaults
									var preferenceID=preferenceRecord ["id"].ToString ();
									var preferenceStatus=preferenceRecord ["status"].ToString (); //ACTIVE INACTIVE WITHDRAWN OPT_OUT
									if ((preferenceStatus == "WITHDRAWN") || (preferenceStatus == "ACTIVE") || (preferenceStatus == "OPT_OUT")){
										//need to translate the purpose id into an OptanonGroupId
										var OptanonGroupID = getOptanonGroupIdFromPurposeID(preferenceID,Groups);
										// Purposes with no matching group produce an empty id and
										// are skipped rather than written under a bare "SolviTro_"
										// key.
										if (OptanonGroupID.Length > 0) {
											var OptanonPreferenceListItem = "SolviTro_" + OptanonGroupID;
											Preferences.Set (OptanonPreferenceListItem, preferenceStatus == "ACTIVE" ? 1 : 0);
											if (!savedConsentKeyList.Contains(OptanonPreferenceListItem)){
												savedConsentKeyList.Add(OptanonPreferenceListItem);
											}
										}
									}
								}
							}
							// The key list is rewritten only when the preferences array is
							// non-empty.
							Preferences.Set ("SolviTro_savedConsentKeys",savedConsentKeyList.ToString(Formatting.None));
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores UTC ticks as a string, which didReconsentFrequencyDaysExpire parses back. It also
		/// refreshes the CCPA string on disk.
		/// </summary>
		internal void updateLastConsentDate(){
			m_lastConsentDate = DateTime.UtcNow.Ticks.ToString ();
			Preferences.Set ("SolviTro_lastConsentDate", m_lastConsentDate);
			writeCCPAStringToDisk ();
		}

		/// <summary>
		/// Returns true only when a last consent date exists, DomainData has
		/// ReconsentFrequencyDays, and strictly more days have elapsed, counting fractions. With 30
		/// days, consent 30.5 days ago gives true and exactly 30.0 gives false. Both times are UTC.
		/// </summary>
		internal Boolean didReconsentFrequencyDaysExpire(){
			if (m_lastConsentDate != null && m_lastConsentDate != ""){
				var DomainData = m_serverData.GetValue("culture").ToObject<JObject>().GetValue("DomainData").ToObject<JObject>();
				var DomainDataProperties = from p in DomainData.Properties () select p.Name;
				if (DomainDataProperties.ToList().Contains("ReconsentFrequencyDays")){
					var ReconsentFrequencyDays = (int)DomainData["ReconsentFrequencyDays"];
					var lastConsentDate = new DateTime (Int64.Parse (m_lastConsentDate));
					var tsp = (DateTime.UtcNow - lastConsentDate).TotalDays; //TotalDays, TotalHours, TotalMinutes, TotalMilliseconds
					if (tsp > ReconsentFrequencyDays){
						return true;
					}
				} else {
					return false;
		   		}
			} else {
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns false only when the server sends a non-blank LastReconsentDate and the device
		/// holds a different non-empty value. The comparison is an exact string match. A missing
		/// device value counts as a match, and this method never writes that value.
		/// </summary>
		public Boolean lastReconsentDatesMatch(){
			//Export a field './RuleRelativePath/LatestRuleModificationDate' in the domaintxt file to determine if we should clear the Last Reconsent date - if the date recorded on the device is different than what is listed in this field we clear the last reconsent date and display the banner
			//this is useful in cases where the customer adjust their reconsent configuration and want to propagate this change to all existing users.
			var DomainData = m_serverData.GetValue("culture").ToObject<JObject>().GetValue("DomainData").ToObject<JObject>();
			var DomainDataProperties = from p in DomainData.Properties () select p.Name;
			if (DomainDataProperties.ToList().Contains("LastReconsentDate")){
				var serverReconsentDate = DomainData["LastReconsentDate"].ToString();
				if (serverReconsentDate.Trim().Length > 0){
					var deviceReconsentDate = Preferences.Get("SolviTro_LastReconsentDate","");
					if (deviceReconsentDate.Length == 0){
						return true;
					}
					return serverReconsentDate.Equals(deviceReconsentDate);
				}
			}
			return true;
		}

		/// <summary>
		/// Anonymity is just the presence of this key, which getConsentLoggingIdentifier writes
		/// when it generates an id itself.
		/// </summary>
		internal Boolean isAnonymousDS(string dsid){
			var anonKey = "SolviTro_UID_isAnonymous_" + dsid;
			return Preferences.ContainsKey (anonKey);
		}

		/// <summary>
		/// Looks up the first preference-center group whose CustomGroupId equals categoryId through
		/// a JSONPath filter. Returns false when no group matches.
		/// </summary>
		internal Boolean isIABPurpose(string categoryId){
			var iabPurpose = m_PreferenceCenterUIData ["groups"].SelectTokens("$.[?(@.CustomGroupId=='" + categoryId + "')]").FirstOrDefault();
			if (iabPurpose != null) {
				var IsIabPurpose = System.Convert.ToBoolean(iabPurpose ["IsIabPurpose"]);
				return IsIabPurpose;
			}
			return false;
		}




		/// <summary>
		/// Handles only the head payload per call and does nothing when offline or when the queue
		/// is empty. When consent logging is disabled, the head is dropped without sending.
		/// Otherwise the head leaves the stored queue before the upload is awaited. A failed upload
		/// re-inserts the payload at the front; a response with a receipt ends the cycle.
		/// </summary>
		public async void processSendQueue(){
			//if no network access, skip and try again later
			if (Connectivity.NetworkAccess == NetworkAccess.Internet) { 
				//if we have any items in the Send Queue
				if (Preferences.ContainsKey ("SolviTro_SendQueue")) {
					var sendQueue = JArray.Parse (Preferences.Get ("SolviTro_SendQueue", "[]"));
					if (sendQueue.Count > 0) {
						// DomainData here is the member, not a local, and IsConsentLoggingEnabled
						// must be present or ToObject fails.
						var isConsentLoggingEnabled = DomainData["IsConsentLoggingEnabled"].ToObject<Boolean> ();
						if (isConsentLoggingEnabled == false)
						{
							//remove the item from the queue
							removeItemFromSendQueue (0);
							//return
							return;
						}
						//take appropriate action
						var purposesArray = JArray.Parse (sendQueue.First.ToString ());

						//remove the item from the queue
						removeItemFromSendQueue (0);
						// The result carries hasException, exception and serverResponse. Only a
						// response containing "receipt" counts as success.
						var uploadTask = uploadConsentToCMP (purposesArray);
						var result = await uploadTask;
						if (result.hasException) {
							transmissionErrorCount++;
							// transmissionErrorCount is shared across payloads and reset only on a
							// receipt. Failures 1 to 10 raise cmp_gotErrorButWillRetry and
							// requeue. The 11th consecutive failure raises cmp_unrecoverableError
							// and drops the payload.
							if (transmissionErrorCount <= 10) {
								var args = new SolviTroEventArgs ();
								args.eventName = SolviTroEvent.EventNamesEnum.cmp_gotErrorButWillRetry;
								args.hasException = true;
								args.exception = result.exception;
								args.eventPropertybag = new JObject ();
								args.eventPropertybag ["payload"] = purposesArray;

								SolviTroEventsSubscription?.Invoke (this, args);

								//try sending the payload one more time
								addItemToSendQueue (purposesArray, true);
							} else {

								//overridable callback used to notify not receiving payload acknowledgement from server.
								var args = new SolviTroEventArgs ();
								args.eventName = SolviTroEvent.EventNamesEnum.cmp_unrecoverableError;
								args.hasException = true;
								args.exception = result.exception;
								args.eventPropertybag = new JObject ();
								args.eventPropertybag ["payload"] = purposesArray;

								SolviTroEventsSubscription?.Invoke (this, args);
							}
						} else {
							var serverResponseProperties = from p in result.serverResponse.Properties () select p.Name;
							if (serverResponseProperties.ToList().Contains("receipt")) {
								transmissionErrorCount = 0;
								// Overwrites the receipt file with the latest receipt, so only the
								// most recent upload's receipt is kept.
								File.WriteAllText (m_SolviTroSavedConsentReceiptFilePath, result.serverResponse ["receipt"].ToString ());
								hasSavedConsentsReceipt = true;

								var args = new SolviTroEventArgs ();
								args.eventName = SolviTroEvent.EventNamesEnum.cmp_uploadReceiptAvail;
								args.eventPropertybag = result.serverResponse;

								SolviTroEventsSubscription?.Invoke (this, args);
							} else {
								transmissionErrorCount++;
								if (transmissionErrorCount <= 10) {
									var args = new SolviTroEventArgs ();
									args.eventName = SolviTroEvent.EventNamesEnum.cmp_gotErrorButWillRetry;
									args.hasException = true;
									args.exception = new Exception ("missing receipt from OT upload results");
									args.eventPropertybag = result.serverResponse;

									SolviTroEventsSubscription?.Invoke (this, args);

									//try sending the payload one more time
									addItemToSendQueue (purposesArray, true);
								} else {
									var args = new SolviTroEventArgs ();
									args.eventName = SolviTroEvent.EventNamesEnum.cmp_unrecoverableError;
									args.hasException = true;
									args.exception = new Exception ("exceeded retry attemps trying to upload to OT - missing receipt from OT upload results");
									args.eventPropertybag = new JObject ();
									args.eventPropertybag ["payload"] = purposesArray;

									SolviTroEventsSubscription?.Invoke (this, args);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// For each category, persists on or off under "SolviTro_" plus the category and records
		/// that key. It then builds {Id, TransactionType} for every preference-center group with
		/// that CustomGroupId and a non-blank PurposeId. {"G1": true} with PurposeId "p1" yields
		/// [{"Id":"p1","TransactionType":"CONFIRMED"}]. Hashtable values must be bools. skipSend
		/// keeps the change local.
		/// </summary>
		internal void enQueueItemsToSendToServer(Hashtable itemsInSaveQueue, Boolean skipSend = false){
			var arrayOfConsentValues = new JArray();
			var savedConsentsKeysArray = new JArray ();
			if (Preferences.ContainsKey ("SolviTro_savedConsentKeys")) {
				savedConsentsKeysArray=JArray.Parse(Preferences.Get ("SolviTro_savedConsentKeys",""));
			}
			foreach (string category in itemsInSaveQueue.Keys) {
				var OptanonPreferenceListItem = "SolviTro_" + category;
				Preferences.Set (OptanonPreferenceListItem,(bool)itemsInSaveQueue [category]?(int)VendorAndGroupStatus.on:(int)VendorAndGroupStatus.off);
				if (!savedConsentsKeysArray.Contains(OptanonPreferenceListItem)){
					savedConsentsKeysArray.Add(OptanonPreferenceListItem);
				}

				var predicate = "$.[?(@.CustomGroupId=='" + category + "')]";
				var groups = m_PreferenceCenterUIData ["groups"].SelectTokens(predicate);

				foreach (var group in groups) {
					var solviTroObject = new JObject ();
					solviTroObject ["Id"] =group["PurposeId"];
					if (solviTroObject ["Id"].ToString().Trim().Length > 0){
						solviTroObject ["TransactionType"] = (bool)itemsInSaveQueue [category]?"CONFIRMED":"OPT_OUT";
						arrayOfConsentValues.Add (solviTroObject);
					}
				}
			}
			// All categories go out as one payload, and nothing is queued when no group had a
			// PurposeId.
			if (arrayOfConsentValues.Count > 0) {
				if (!skipSend) {
					addItemToSendQueue (arrayOfConsentValues, false); //把事件放到发送的队列里面
				}
			}
			// The key list is saved even when nothing was queued, so local preferences stay
			// discoverable.
			Preferences.Set ("SolviTro_savedConsentKeys", savedConsentsKeysArray.ToString(Formatting.None));
		}

		/// <summary>
		/// Each queue element is a compact JSON string, which processSendQueue parses back. Redo
		/// items go to the front and do not start processing. New items go to the back and start
		/// processSendQueue without awaiting it, so this method returns before the upload finishes.
		/// </summary>
		internal void addItemToSendQueue(JArray purposesArray, Boolean isRedo){
			var sendQueue = new JArray ();
			//get the contents of the queue....
			if (Preferences.ContainsKey ("SolviTro_SendQueue")) {
				sendQueue = JArray.Parse (Preferences.Get ("SolviTro_SendQueue", ""));
			}
			if (isRedo) {
				sendQueue.Insert (0, purposesArray.ToString(Formatting.None));
			} else {
				//add whatever we are passing in to the end of the queue
				sendQueue.Add (purposesArray.ToString(Formatting.None));
			}
			Preferences.Set ("SolviTro_SendQueue", sendQueue.ToString(Formatting.None));
			if (!isRedo) {
				//try a send..; process the queue 
				processSendQueue();
			}
		}

		/// <summary>
		/// Any failure, such as an index past the end, is logged and swallowed and leaves the
		/// stored queue unchanged. A missing queue key results in an empty array being stored.
		/// </summary>
		internal void removeItemFromSendQueue(int index){
			try{
				var sendQueue = new JArray ();
				if (Preferences.ContainsKey ("SolviTro_SendQueue")) {
					sendQueue = JArray.Parse (Preferences.Get ("SolviTro_SendQueue", ""));
					sendQueue.RemoveAt (index);
				}
				Preferences.Set ("SolviTro_SendQueue", sendQueue.ToString(Formatting.None));
			} catch (Exception e) {
				OTSDK_logger ("removeItemFromSendQueue error -> " + e.ToString ());
			}
		}

		/// <summary>
		/// Mirrors the local half of enQueueItemsToSendToServer for legitimate interest, using the
		/// "SolviTro_LI_" prefix and sending nothing.
		/// </summary>
		internal void saveLIQueueToDisk(Hashtable itemsInLISaveQueue){ //saving to the standard disk..
			var savedConsentsKeysArray = new JArray ();
			if (Preferences.ContainsKey("SolviTro_savedConsentKeys")) {
				savedConsentsKeysArray = JArray.Parse (Preferences.Get ("SolviTro_savedConsentKeys", ""));
			}
			foreach (string key in itemsInLISaveQueue.Keys) {
				var XDOptanonPreferenceListItem = "SolviTro_LI_" + key;
				Preferences.Set (XDOptanonPreferenceListItem, (bool)itemsInLISaveQueue [key]?(int)VendorAndGroupStatus.on:(int)VendorAndGroupStatus.off);
				if (!savedConsentsKeysArray.Contains(XDOptanonPreferenceListItem)){
					savedConsentsKeysArray.Add(XDOptanonPreferenceListItem);
				}
			}
			Preferences.Set ("SolviTro_savedConsentKeys", savedConsentsKeysArray.ToString(Formatting.None));
		}
		/// <summary>
		/// Creates a GUID only when none is stored and autoCreate is true, and marks it anonymous.
		/// An existing id is never replaced. With autoCreate false and nothing stored, it returns
		/// an empty string.
		/// </summary>
		internal string getConsentLoggingIdentifier(Boolean autoCreate = true){
			if (Preferences.ContainsKey ("SolviTro_ConsentLoggingIdentifier") == false) {
				if (autoCreate == true) { //set this value as the id...
					var uid = Guid.NewGuid ().ToString ();
					Preferences.Set ("SolviTro_ConsentLoggingIdentifier", uid);
					var anonKey = "SolviTro_UID_isAnonymous_" + uid;
					Preferences.Set (anonKey, true);
				}
			}
			return Preferences.Get("SolviTro_ConsentLoggingIdentifier", "");
		}

		/// <summary>
		/// Parse failures propagate to the caller as exceptions.
		/// </summary>
		internal JObject hydrateVendorListFromJsonString(string JSON){
			try{
				var data=JObject.Parse(JSON.ToString());
				return data;
			}catch (Exception e){
				throw e;
			}
		}

		/// <summary>
		/// Maps each saved profile entry that has a PurposeId from consent_status, compared
		/// case-insensitively, to a transaction type. "inactive landingpage" also counts as
		/// CONFIRMED. Unrecognised statuses stay UNKNOWN and are left out. Everything is queued as
		/// one payload, which also starts sending.
		/// </summary>
		void sendCurrentStateToSolviTro(){
			//sends ALL consents back to SolviTro
			var consentList = new JArray ();
			var jArrayConsentProfile = sharedInstance.getSavedConsentProfile(); 
			foreach (JObject obj in jArrayConsentProfile) {
				var properties = from p in obj.Properties () select p.Name;
				if (properties.ToList().Contains("PurposeId")){
					var consentStatus = obj["consent_status"].ToString().ToLower();
					var transactionType = "UNKNOWN";
					if (consentStatus.Equals("active")){
						transactionType = "CONFIRMED";
					} else if (consentStatus.ToLower().Equals("inactive")){
						transactionType = "OPT_OUT";
					} else if (consentStatus.ToLower().Equals("always active")){
						transactionType = "NO_CHOICE";
					} 
					else if (consentStatus.ToLower().Equals("inactive landingpage")){
						transactionType = "CONFIRMED"; //special case for inactive landingpage - treated as CONFIRMED
					}
					var thisObj = new JObject();
					if (!transactionType.Equals("UNKNOWN")) { //exclude pending state...
						thisObj ["Id"] = obj ["PurposeId"];
						thisObj ["TransactionType"] = transactionType;
						consentList.Add (thisObj);
					}
				}
			}

			if (consentList.Count > 0) {
				addItemToSendQueue (consentList, false);
			}
		}

		/// <summary>
		/// Virtual, so a derived class can replace the download. It returns the body of
		/// URL_DOMAIN_DATA as a string.
		/// </summary>
		internal virtual async Task<string> DownloadData(WebClient webClient)
		{
			return await webClient.DownloadStringTaskAsync (URL_DOMAIN_DATA);
		}
	}

}
