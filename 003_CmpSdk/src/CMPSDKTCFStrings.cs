/*
 * Builds privacy consent strings and stores them in Xamarin.Essentials Preferences. One is a
 * four-character US privacy string taken from the CCPA section of the mobile data and the state of
 * its parent category. Another is an additional-consent string listing the consented Google vendor
 * ids. The third is a TCF v2 string assembled from server, vendor-list and consent data and passed
 * to TCFv2Encoder. updateGroupsArray prepares the group list (filtering, ordering, consent state)
 * and writes it back into m_serverData; the string builders read group state from
 * m_PreferenceCenterUIData. Results are announced to subscribers through events.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections;

namespace SolviTro
{
  public partial class CMPSDK
  {
    #region Internal Helper Functions
    /// <summary>
    /// Stores the US privacy value under IABUSPrivacy_String. Nothing is written when MobileData is
    /// null or has no ccpaData object.
    /// </summary>
    public void writeCCPAStringToDisk()
    {
      var mobileData = this.MobileData;
      if(mobileData != null)
      {
        var ccpaData = (JObject)mobileData["ccpaData"];
        if (ccpaData == null)
        {
          return;
        }
        // Fallback path: when computeCCPA is false or parentCCPACategory is empty, "1---" is
        // stored and only logged; no consentProfile event is raised here, unlike the computed
        // path.
        if(!(bool)ccpaData["computeCCPA"]||(string)ccpaData["parentCCPACategory"]==""){
					 Preferences.Set("IABUSPrivacy_String", "1---");
			     OTSDK_logger("IABUSPrivacy_String -> 1---");
           Debug.WriteLine("***** IABUSPrivacy_String ******");
           Debug.WriteLine("IABUSPrivacy_String -> 1---");
					 
				  }else{
					// This branch runs only when computeCCPA is true, so showGroup is true here
					// and CCPAString is always rebuilt from the flags below.
					bool showGroup = (bool)ccpaData["computeCCPA"];
					string CCPAString = "1---";
		  		if (showGroup)
		  		{
			  		var optStatus = "?";
			  		var groups = (JArray)m_PreferenceCenterUIData["groups"];
			  		var parentCCPACat = (string)ccpaData["parentCCPACategory"];
			  		// JSONPath filter on the groups array matching CustomGroupId to the parent
			  		// CCPA category; only the first match is used. If nothing matches, optStatus
			  		// stays "?" and the opt-out character becomes "N".
			  		var filteredJTokens = groups.SelectTokens("$.[?(@.CustomGroupId=='" + parentCCPACat + "')]");
						var groupObj = filteredJTokens.FirstOrDefault();
						if(groupObj !=  null)
						{
							if((int)groupObj["uiControlState"]==1){
								optStatus = "active";
							}else{
								optStatus = "inactive";
							}
						}
						// Worked example: ccpaExpNotice true, ccpaLspa false and the parent
						// group's uiControlState 0 give "1YYN"; with uiControlState 1 the result
						// is "1YNN".
						string ccpaOPTOutSold = (optStatus == "inactive") ? "Y" : "N";
						CCPAString = "1";	    
						CCPAString += (bool)ccpaData["ccpaExpNotice"] ? "Y" : "N";
						CCPAString += ccpaOPTOutSold;
						CCPAString += (bool)ccpaData["ccpaLspa"] ? "Y" : "N";
		  		}
					Preferences.Set("IABUSPrivacy_String", CCPAString);
			  	OTSDK_logger("IABUSPrivacy_String -> " + CCPAString);
			  	// Raised after Preferences.Set so that subscribers reading IABUSPrivacy_String see
			  	// the new value.
			  	raiseUIEventWithName(SolviTroEvent.EventNamesEnum.consentProfile_newValuesAvailable);
				  
				}
      }
    }

    /// <summary>
    /// Stores "1~" followed by the dot-separated ids of consented Google vendors under
    /// IABTCF_AddtlConsent, then raises cmp_IABTCF_AddtlConsentAvail. It returns early when IAB is
    /// disabled or the template's Google vendor show flag is false. Exceptions are caught and
    /// logged, so a caller such as buildTCF2Strings carries on.
    /// </summary>
    internal void writeIABTCF_AddtlConsent()
    {
      try
      {
		    if (!isIabEnabled)
		    {
			    return;
		    }
        var googleVendors = MobileData["preferenceCenterData"]["googleVendors"]["general"].ToObject<JObject>();
        if(googleVendors["show"].ToObject<bool>() == false){
			OTSDK_logger("IABTCF_AddtlConsent ->Google vendor is not enabled for this template");
			return;
		}
	      var googleVendorsSavedConsents = this.getSavedGoogleVendorConsents();
  	    var IABTCF_AddtlConsent = "1~";
  	    
  	    foreach (JToken child in googleVendorsSavedConsents.Children())
  	    {
          // The token's Path serves as the property key into the saved consents. Example:
          // {"5":true,"12":false,"89":true} yields "1~5.89".
          string id = child.Path;
          var consented = googleVendorsSavedConsents[id].ToObject<bool>();
  	        if(consented)
  	        {
		        // A length above 2 means at least one id already follows "1~", so dots appear only
		        // between ids; with no consented vendors the stored value is just "1~".
		        if ((IABTCF_AddtlConsent.Length > 2)) {
			          IABTCF_AddtlConsent += ".";
		        }
                IABTCF_AddtlConsent += id;
  	        }
  	    }

         Preferences.Set("IABTCF_AddtlConsent", IABTCF_AddtlConsent);
		     OTSDK_logger("IABTCF_AddtlConsent ->" + IABTCF_AddtlConsent);
	      var eventArgs = new SolviTroEventArgs();
	      eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_IABTCF_AddtlConsentAvail;
	      eventArgs.eventPropertybag = new JObject();
	      eventArgs.eventPropertybag["IABTCF_AddtlConsent"] = IABTCF_AddtlConsent;
	      SolviTroEventsSubscription?.Invoke(this, eventArgs);
      }
      catch(Exception e)
      {
        OTSDK_logger("IABTCF_AddtlConsent ->" + e.Message);
      }
    }

    /// <summary>
    /// Saves each group's uiControlState as an int under "SolviTroReconsent_" plus its
    /// CustomGroupId. int.Parse throws on a non-numeric state, and nothing here catches it.
    /// </summary>
    internal void saveConsentValuesForReconsent()
    {

      var groups = (JArray)m_PreferenceCenterUIData["groups"];
      foreach (JObject jObject in groups)
      {
        string CustomGroupId = jObject["CustomGroupId"].ToString();
        string key = "SolviTroReconsent_" + CustomGroupId;
        int consValue = int.Parse(jObject["uiControlState"].ToString());
        Preferences.Set(key, consValue);
      }

    }

    /// <summary>
    /// Gathers the TC string fields into a JObject whose key names the encoder reads, encodes it,
    /// writes the additional-consent string, then raises cmp_TCFV2StringAvail with the result. It
    /// does nothing when IAB is disabled. IabV2Data and PublisherCC come from the "domain" section,
    /// while DomainData comes from the "culture" section.
    /// </summary>
    private void buildTCF2Strings()
    {
      if(!isIabEnabled) return;

      var domainData = m_serverData.GetValue("domain").ToObject<JObject>();
      var cultureData = m_serverData.GetValue("culture").ToObject<JObject>();

      var DomainData = cultureData.GetValue("DomainData").ToObject<JObject>();
      var IabV2Data = domainData.GetValue("IabV2Data").ToObject<JObject>();

      var valuesForTcfStringBuild = new JObject();

      valuesForTcfStringBuild["Version"] = 2;
      // Created and LastUpdated both hold the current UTC date with the time part cut to midnight.
      valuesForTcfStringBuild["Created"] = DateTime.Now.ToUniversalTime().Date;
      valuesForTcfStringBuild["LastUpdated"] = DateTime.Now.ToUniversalTime().Date;
      valuesForTcfStringBuild["CmpId"] = IabV2Data["cmpId"].ToObject<int>();      
      valuesForTcfStringBuild["CmpVersion"] = IabV2Data["cmpVersion"].ToObject<int>();
      valuesForTcfStringBuild["ConsentScreen"] = IabV2Data["consentScreen"].ToObject<int>();
      valuesForTcfStringBuild["ConsentLanguage"] = m_languageCode;
      valuesForTcfStringBuild["PublisherCC"] = domainData["PublisherCC"].ToString();
      valuesForTcfStringBuild["VendorListVersion"] = IabV2Data["vendorListVersion"].ToObject<int>();
      valuesForTcfStringBuild["TcfPolicyVersion"] = m_vendorList["tcfPolicyVersion"].ToObject<int>();
      valuesForTcfStringBuild["PurposesConsent"] = getConsentPurposesArrayForTCF();
      valuesForTcfStringBuild["PurposesLITransparency"] = getConsentLIArrayForTCF();
      valuesForTcfStringBuild["SpecialFeatureOptins"] = getSpecialFeatureArrayForTCF();
      valuesForTcfStringBuild["VendorConsents"] = getVendorConsentsArrayForTCF();
      valuesForTcfStringBuild["VendorLegitimateInterest"] = getVendorLiArrayForTCF();
      // Out-of-band, disclosed and allowed vendor lists and custom purposes are left empty. The
      // flags below mark the string as service-specific with gdprApplies set, no purpose-one
      // treatment and no non-standard stacks.
      valuesForTcfStringBuild["OOBVendorsAllowed"] = new JArray();
      valuesForTcfStringBuild["DisclosedVendors"] = new JArray();
      valuesForTcfStringBuild["AllowedVendors"] = new JArray();
      valuesForTcfStringBuild["NumCustomPurposes"] = 0;
      valuesForTcfStringBuild["CustomPurposesConsent"] = new JArray();
      valuesForTcfStringBuild["CustomPurposesLITransparency"] = new JArray();
      valuesForTcfStringBuild["PurposeOneTreatment"] = 0;
      valuesForTcfStringBuild["IsServiceSpecific"] = 1;
      valuesForTcfStringBuild["UseNonStandardStacks"] = 0;
      valuesForTcfStringBuild["gdprApplies"] = 1;
      valuesForTcfStringBuild["PublisherRestrictions"] = DomainData.GetValue("publisher").ToObject<JObject>().GetValue("restrictions").ToObject<JObject>();
      valuesForTcfStringBuild["maxVendorIDFromVendorList"] = this.m_maxVendorIDFromVendorList;

      var TCString = this.TCFv2Encoder.buildStringFromValues(valuesForTcfStringBuild);
      // Runs after encoding; because writeIABTCF_AddtlConsent logs its own failures, the TCString
      // event below is still raised.
      writeIABTCF_AddtlConsent();

      var eventArgs = new SolviTroEventArgs();
      eventArgs.eventName = SolviTroEvent.EventNamesEnum.cmp_TCFV2StringAvail;
      eventArgs.eventPropertybag = new JObject(); 
      eventArgs.eventPropertybag["TCString"] = TCString;
      SolviTroEventsSubscription?.Invoke(this, eventArgs);
    }

    /// <summary>
    /// Returns true when the JSONPath matches at least one token; Any stops at the first match.
    /// </summary>
    public bool PathExists(JObject obj, string path)
    {
        var tokens = obj.SelectTokens(path);
        return tokens.Any();
    }

    /// <summary>
    /// Rebuilds DomainData Groups in passes. It drops hidden or status-less groups, numbers parents
    /// followed by their children, copies parent subgroup flags to children, and loads saved
    /// states. Finally it sets statuses and SDK toggles, then writes the sorted array back into
    /// m_serverData.
    /// </summary>
    internal void updateGroupsArray()
    {
      var groupIdArray = new ArrayList();
      try
      {
        var cultureData = m_serverData.GetValue("culture").ToObject<JObject>();
        var DomainData = cultureData.GetValue("DomainData").ToObject<JObject>();
        var CommonData = cultureData.GetValue("CommonData").ToObject<JObject>();
        var MobileData = cultureData.GetValue("MobileData").ToObject<JObject>();
        var preferenceCenterData = MobileData.GetValue("preferenceCenterData").ToObject<JObject>();
        var generalPreferenceCenterData = preferenceCenterData.GetValue("general").ToObject<JObject>();

        var Groups = DomainData.GetValue("Groups").ToObject<JArray>();
        var InformativeDataItems = CommonData.GetValue("ConsentIntegration").ToObject<JObject>();
	      var groupsToRemove=new List<JObject>();
  	    foreach (JObject groupItem in Groups.Children())
        {
		      bool optanonShowInPopup = true;
		      // A non-empty Parent marks a child group; isParent records this for the later
		      // passes.
		      string groupParent = groupItem.GetValue("Parent").ToString();
		      if (groupParent != null && groupParent.Length > 0)
		      {
		        optanonShowInPopup = false;
		      }
          groupItem["isParent"] = optanonShowInPopup;	
		  
		      // A group that both is hidden and lacks Status is queued twice; the second removal
		      // simply finds nothing.
		      if (!groupItem["ShowInPopup"].ToObject<bool>() || !groupItem["ShowInPopupNonIAB"].ToObject<bool>()) {
  			    // 1) show in popup is 0, we remove such groups
              groupsToRemove.Add(groupItem);
          }
	  
          if(!groupItem.ContainsKey("Status")) {
            // if the group has no Status, remove the group
  			    groupsToRemove.Add(groupItem);
  			    Debug.WriteLine("MISSING STATUS!!! item: " + groupItem.ToString(Formatting.Indented));
          }
        }

        // Removal happens after the scan because changing Groups while enumerating its children
        // would break the enumeration.
        foreach(JObject groupItem in groupsToRemove) {
          Groups.Remove(groupItem);
        }
        	
        // Each parent takes the next sortOrder and its children follow in array order. Example:
        // parents A, B and child A1 of A give A=1, A1=2, B=3. A parent's childernCount and
        // childernFPCCount total its children and their first-party cookies.
        foreach (JObject groupItem in Groups.Children())
        {
          if (groupItem.GetValue("isParent").ToObject<bool>())
          {
            var parentOptanonGroupId = groupItem.GetValue("OptanonGroupId").ToString();
                  
            groupIdArray.Add(parentOptanonGroupId);
            groupItem["sortOrder"] = groupIdArray.Count;
            groupItem["childernCount"] = 0;
            groupItem["childernFPCCount"] = 0;
            var FirstPartyCookies = groupItem["FirstPartyCookies"].ToObject<JArray>();
            groupItem["FPCCount"] = FirstPartyCookies.Count;


            foreach (JObject groupItem2 in Groups.Children())
            {
              if (!groupItem2.GetValue("isParent").ToObject<bool>())
              {
                string groupParent = groupItem2.GetValue("Parent").ToString();
                if (groupParent != null && groupParent.Length > 0)
                {
                  // this is a child group.
                  if (parentOptanonGroupId.Equals(groupParent))
                  {
                    groupIdArray.Add(groupItem2.GetValue("OptanonGroupId").ToString());
                    groupItem2["sortOrder"] = groupIdArray.Count;
                    groupItem["childernCount"] = groupItem["childernCount"].ToObject<int>() + 1;
                    FirstPartyCookies = groupItem2["FirstPartyCookies"].ToObject<JArray>();
                    if (FirstPartyCookies.Count > 0)
                    {
                      groupItem["childernFPCCount"] =
                          groupItem["childernFPCCount"].ToObject<int>() + FirstPartyCookies.Count;
                    }
                    groupItem2["FPCCount"] = FirstPartyCookies.Count;
                  }
                }
              }
            }
          }
        }

        foreach (JObject groupItem in Groups.Children())
        {
          // Defaults are true; a child copies its parent's three subgroup flags only when the
          // parent record has a ShowSubgroup key.
          groupItem["parentShowSubgroup"] = true;
          groupItem["parentShowSubgroupToggle"] = true;
          groupItem["parentShowSubgroupDescription"] = true;
          if (!groupItem.GetValue("isParent").ToObject<bool>())
          {
            var parentOptanonGroupId = groupItem.GetValue("Parent").ToString();
            JObject parentRecord = getParentRecordByParentId(parentOptanonGroupId, Groups);
            if(parentRecord != null && parentRecord.ContainsKey("ShowSubgroup")) {
              groupItem["parentShowSubgroup"] = parentRecord["ShowSubgroup"];
              groupItem["parentShowSubgroupToggle"] = parentRecord["ShowSubgroupToggle"];
              groupItem["parentShowSubgroupDescription"] = parentRecord["ShowSubGroupDescription"];
            }
          }
        } // end for

        foreach (JObject groupItem in Groups.Children())
        {
          groupItem["isReadOnly"] = false;
          string CustomGroupId = groupItem.GetValue("CustomGroupId").ToString();
          // The saved preference keyed by CustomGroupId wins; otherwise the default is 1 for
          // status "active" and 0 for anything else. "always active" groups are forced to 1 and
          // marked read-only.
          var defaultValue = groupItem.GetValue("Status").ToString().ToLower().Equals("active") ? 1 : 0;
          groupItem["uiControlState"] = Preferences.Get(CustomGroupId, defaultValue); // read from saved preferences
          if (groupItem.GetValue("Status").ToString().ToLower().Equals("always active"))
          {
            groupItem["isReadOnly"] = true;
            groupItem["uiControlState"] = 1;
          }
          groupItem["uiControlState_LI"] = getConsentStatusForCategoryLegitimateInterest(CustomGroupId);
        }

        // Groups without a sortOrder, such as children whose parent was removed, are left out of
        // finalGroups, which is ordered by ascending sortOrder.
        var ShouldPAllowLI = this.ShouldPAllowLI;
        // sort by "sortOrder"
        var finalGroups = new JArray(Groups.Where(obj => obj["sortOrder"] != null).OrderBy(obj => (int)obj["sortOrder"]));
        
        var flagShowSdkLevelOptOut = false;

        // sdkLevelOptOutShow is optional; when absent, SDK toggles stay hidden.
        if (generalPreferenceCenterData.Properties().Select(p => p.Name).ToList().Contains("sdkLevelOptOutShow")) {
	          flagShowSdkLevelOptOut = generalPreferenceCenterData["sdkLevelOptOutShow"].ToObject<bool>();
        }

        foreach (JObject groupItem in finalGroups)
        {
          var CustomGroupId = ((String)groupItem["CustomGroupId"]);
          var IsIabPurpose = groupItem["IsIabPurpose"].ToObject<bool>();
          // Groups that are not always active take their status from getConsentStatusForCategory.
          // A value of 0 or below becomes "inactive" and anything else "active", replacing the
          // state loaded earlier; for example, 1 gives "active" with uiControlState 1.
          var isAlwaysActive = ((String)groupItem["Status"]).ToLower().Equals("always active");
          if (!isAlwaysActive)
          {
            var consentStatus = getConsentStatusForCategory(CustomGroupId);
            string consentSetting = "inactive";
            if (consentStatus > -1)
            {
               consentSetting = consentStatus == 0 ? "inactive" : "active";
            }
          
            groupItem["Status"] = consentSetting;
            groupItem["uiControlState"] = consentSetting == "active" ? 1 : 0;
          }


          // The legitimate-interest state is refreshed only for IAB2_PURPOSE groups with
          // HasLegIntOptOut, and only when ShouldPAllowLI is true.
          if (ShouldPAllowLI)
          {
            // only for IAB and has LI consent to manage, update its values too.
            var HasLegIntOptOut = groupItem["HasLegIntOptOut"].ToObject<bool>() && ((string)groupItem["Type"]).Equals("IAB2_PURPOSE");
            if (HasLegIntOptOut)
            {
              var consentStatusForCategoryLegitimateInterest = getConsentStatusForCategoryLegitimateInterest(CustomGroupId);
              groupItem["uiControlState_LI"] = consentStatusForCategoryLegitimateInterest ? 1 : 0;
            }
          }
          var FirstPartyCookies = groupItem["FirstPartyCookies"].ToObject<JArray>();
          foreach (JObject firstPartyCookieItem in FirstPartyCookies)
          {
            // Each SDK's state is read from "SolviTro_SDKList_" plus its SdkId, defaulting to the
            // group's state. showToggle and showAlwaysActive never are both true, and both are
            // false when SDK-level opt-out is off.
            var key = "SolviTro_SDKList_" + firstPartyCookieItem["SdkId"].ToString();
            var uiControlState = Preferences.Get(key, groupItem["uiControlState"].ToObject<int>()); // read from saved preferences
            firstPartyCookieItem["uiControlState"] = uiControlState;
            firstPartyCookieItem["showToggle"] = flagShowSdkLevelOptOut && ((string)groupItem["Status"]) != "always active";
            firstPartyCookieItem["showAlwaysActive"] = flagShowSdkLevelOptOut && ((string)groupItem["Status"]) == "always active";
          }
          groupItem["FirstPartyCookies"] = FirstPartyCookies;
        }
        // Replaces the server copy of the groups so that later readers see the filtered, sorted
        // and annotated list.
        m_serverData["culture"]["DomainData"]["Groups"] = finalGroups;
        groupIdArray.Clear();
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        groupIdArray = null;
      }
    }


    #endregion
  }
}
