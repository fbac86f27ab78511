/*
 * Builds the data model for the vendor list screen and collects the user's unsaved vendor choices.
 * buildDataForVendorlistUI reads m_vendorList, m_serverData, the optional m_googleVendorList, the
 * stored user selections and, on newer SDK versions, m_PreferenceCenterUIData. It merges these
 * into one JObject, stores it in m_vendorListUIData and then raises cmp_vendorListDataAvail.
 * Nothing happens until both m_vendorList and m_serverData are set. getUnsavedVendorListChanges
 * and getUnsavedGoogleVendorListChanges turn the pending save-queue Hashtables into one JObject
 * per vendor id, for a later save call.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using Xamarin.Essentials;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    public partial class CMPSDK
    {
        #region C# SDK only Methods

        /// <summary>
        /// Builds the vendor list UI model in a local JObject and publishes it only at the end, so
        /// if any lookup throws partway through, the previous m_vendorListUIData stays in place and
        /// no event is raised.
        /// </summary>
        internal void buildDataForVendorlistUI()
        {
            // Both sources must already be loaded; if either is null the method returns without
            // changing anything and without raising an event.
            if (m_vendorList != null && m_serverData != null)
            {
                // These lookups are not null-checked, so the server data must contain the culture,
                // domain and common sections, OverriddenVendors and VendorConsentModel. A missing
                // key leaves GetValue returning null, and the following call then throws.
                var cultureData = m_serverData.GetValue(CMPConstants.CULTURE).ToObject<JObject>();
                var domainData = cultureData.GetValue(CMPConstants.DOMAINDATA).ToObject<JObject>();
                var commonData = cultureData.GetValue(CMPConstants.COMMONDATA).ToObject<JObject>();
                var overriddenVendors = domainData.GetValue("OverriddenVendors").ToObject<JObject>();
                var vendorConsentModel = domainData["VendorConsentModel"].ToString();


                JObject postedData = new JObject();
                // Each property of the vendors object holds one vendor; the property name is only
                // used to look the vendor up, while the id inside the vendor object drives all
                // other logic.
                JObject vendors = m_vendorList.GetValue(CMPConstants.VENDORS).ToObject<JObject>();
                JArray vendorsArray = new JArray();
                
                Dictionary<string,JObject> overriddenVendorList = new Dictionary<string,JObject>();
                // Every vendor from the main list is added to vendorsArray whether or not it will
                // be shown; hidden vendors keep the false defaults set below.
                foreach (JProperty pair in vendors.Properties())
                {
                    JObject pairValue = vendors[pair.Name].ToObject<JObject>();
                    //adding new entry for each vendor JObject
                    pairValue["shouldShowVendor"] = false;
                    pairValue[CMPConstants.SHOWLEGITINTONTOGGLEVENDOR] = false;
                    pairValue[CMPConstants.SHOWCONSENTTOGGLEVENDOR] = false;
                    pairValue[CMPConstants.LITOGGLEON] = false;
                    pairValue[CMPConstants.CONSENTTOGGLEON] = false;

                    string id = pairValue[CMPConstants.ID].ToString();
                    // The id must be numeric text; Convert.ToInt64 throws FormatException for
                    // anything else, which aborts the whole build.
                    long longId = Convert.ToInt64(id);
                   
                    // Keeps a running maximum across every call; this method only raises it and
                    // never lowers it. Example: vendor ids 12, 755 and 3 leave it at 755 if it
                    // started lower.
                    if (longId > m_maxVendorIDFromVendorList) { m_maxVendorIDFromVendorList = longId; }
                    //finding overriden vendor entry
                    JObject overridenVendorDict = null;
                    // When domain data overrides a vendor, its override object is remembered both
                    // for the checks below and for the overriddenVendorList output. Dictionary.Add
                    // throws if two vendors carry the same id.
                    if (overriddenVendors != null && overriddenVendors.ContainsKey(id))
                    {
                        overridenVendorDict = overriddenVendors[id].ToObject<JObject>();
                        overriddenVendorList.Add(id, overridenVendorDict);
                    }

                    // A vendor is shown by default; only an override with an "active" key can hide
                    // it, and it can also re-enable it explicitly.
                    bool shouldShowVendor = true;
                    if (overridenVendorDict != null)
                    {
                        if (overridenVendorDict.ContainsKey("active"))
                        {
                            shouldShowVendor = overridenVendorDict["active"].ToObject<bool>();
                        }
                    }
                    // The legitimate-interest toggle starts from the ShouldPAllowLI setting, and
                    // the vendor-level checks below can only narrow it.
                    bool shouldAllowLI = ShouldPAllowLI;
                    //consent
                    bool shouldAllowConsent = shouldShowVendor && (pairValue.ContainsKey(CMPConstants.PURPOSES) && pairValue[CMPConstants.PURPOSES].ToObject<JArray>().Count > 0);
                    // A consent toggle needs a visible vendor with at least one purpose. The
                    // override's "consent" value is only read when that already holds, so an
                    // override can switch consent off but cannot switch it on for a vendor without
                    // purposes.
                    if(shouldAllowConsent)
                    {
                        if (overridenVendorDict != null)
                        {
                            if (overridenVendorDict.ContainsKey("consent"))
                            {
                                shouldAllowConsent = overridenVendorDict["consent"].ToObject<bool>();
                            }
                        }
                    }
                    
                    // Legitimate interest needs ShouldPAllowLI, a visible vendor and a non-empty
                    // legIntPurposes-style array under LEGIINTPURPOSES; as with consent, "legInt"
                    // in the override can only turn it off.
                    shouldAllowLI = shouldAllowLI && shouldShowVendor && (pairValue.ContainsKey(CMPConstants.LEGIINTPURPOSES) && pairValue[CMPConstants.LEGIINTPURPOSES].ToObject<JArray>().Count > 0);
                    if (shouldAllowLI)
                    {
                        if (overridenVendorDict != null)
                        {
                            if (overridenVendorDict.ContainsKey("legInt"))
                            {
                                shouldAllowLI = overridenVendorDict["legInt"].ToObject<bool>();
                            }
                        }
                    }

                    //default LI toggle status
                    bool shouldSetLIToggleON = true;
                    // The LI toggle defaults to on, and a stored user choice replaces that default
                    // only when LI is allowed for this vendor.
                    if (shouldAllowLI && m_vendorLIUserSelections != null && m_vendorLIUserSelections.ContainsKey(id))
                    {
                        shouldSetLIToggleON = (bool)m_vendorLIUserSelections[id].ToObject<bool>();
                    }

                    // The consent toggle defaults to on only when the consent model, lowercased,
                    // equals CONSENT_OPT_OUT; any other model starts it off. A stored user
                    // selection replaces the default for visible vendors.
                    bool shouldSetConsentToggleON = vendorConsentModel.ToLower().Equals(CMPConstants.CONSENT_OPT_OUT) ? true : false;
                    if (shouldShowVendor && m_vendorConsentUserSelections != null && m_vendorConsentUserSelections.ContainsKey(id))
                    {
                        shouldSetConsentToggleON = (bool)m_vendorConsentUserSelections[id].ToObject<bool>();
                    }

                    // Flags are written only for visible vendors. Example: a vendor with purposes
                    // [1, 3], an empty LEGIINTPURPOSES array, no override, an opt-out model and no
                    // stored selections gets shouldShowVendor true, the consent toggle shown and
                    // on, and LI hidden and off.
                    if (shouldShowVendor)
                    {
                        pairValue["shouldShowVendor"] = true;

                        if (shouldAllowLI)
                        {
                            pairValue[CMPConstants.SHOWLEGITINTONTOGGLEVENDOR] = shouldAllowLI;

                            //LI toggle status
                            pairValue[CMPConstants.LITOGGLEON] = shouldSetLIToggleON;
                        }

                        if (shouldAllowConsent)
                        {
                            pairValue[CMPConstants.SHOWCONSENTTOGGLEVENDOR] = shouldAllowConsent;

                            //consent toggle status
                            pairValue[CMPConstants.CONSENTTOGGLEON] = shouldSetConsentToggleON;
                        }
                    }
                    // Marks entries from the main list, so the UI can tell them apart from entries
                    // appended from m_googleVendorList.
                    pairValue["isGoogleVendor"] = false;
                    
                    vendorsArray.Add(pairValue);
                }

                // The overrides are stored as a serialized JSON string rather than as a nested
                // object, and only for vendors that appear in the main list.
                postedData["overriddenVendorList"] = JsonConvert.SerializeObject(overriddenVendorList, Formatting.None);

                // Entries from the second list are appended as they are, plus isGoogleVendor true;
                // none of the visibility or toggle flags above are computed for them.
                if(m_googleVendorList != null)
                {
                    JObject googleVendors = m_googleVendorList.GetValue(CMPConstants.VENDORS).ToObject<JObject>();
                    foreach (JProperty pair in googleVendors.Properties())
                    {
                        JObject pairValue = googleVendors[pair.Name].ToObject<JObject>();
                        pairValue["isGoogleVendor"] = true;
                        vendorsArray.Add(pairValue);
                    }
                }

                // Sorts the merged list by id in ascending order. Each entry needs an "id" that
                // converts to int, or the cast throws. OrderBy is stable, so with equal ids
                // main-list entries stay ahead of appended ones. Example: main ids 5 and 1 plus
                // appended id 3 give 1, 3, 5.
                postedData[CMPConstants.VENDORS] = new JArray(vendorsArray.OrderBy(obj=> (int)obj["id"]));
                postedData[CMPConstants.TITLE] = domainData[CMPConstants.PCVENDORLIST].ToString();

                // Button labels are trimmed of surrounding whitespace; the title and the other
                // domain texts are copied unchanged.
                postedData[CMPConstants.CONFIRMCHOICESBUTTONTEXT] = domainData[CMPConstants.CONFIRMTEXT].ToString().Trim();

                postedData[CMPConstants.REJECTALLBUTTONTEXT] = domainData[CMPConstants.REJECTALLBUTTONTEXT].ToString().Trim();

                postedData[CMPConstants.SHOWREJECTALLBUTTON] = domainData[CMPConstants.SHOWREJECTALLBUTTON].ToObject<bool>();

                // Below VERSION_6_24 the model holds only the vendors, the overrides, the title
                // and the button settings; everything inside this block is added only at or above
                // that version.
                if (sdkVersionDbl() >= CMPConstants.VERSION_6_24)
                {
                    // All styling and label lookups in this block read from this mobile data
                    // section of the culture data.
                    JObject mobileData = cultureData.GetValue(CMPConstants.MOBILEDATA).ToObject<JObject>();

                    // Maps a SelectToken path in mobileData (key) to an output key in postedData
                    // (value). The entries are resolved as strings by the loop further down, and
                    // ListDictionary.Add throws if a path is added twice.
                    ListDictionary vendorListGeneric = new ListDictionary();
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_PAGEHEADERTITLE_MOBILEDATA, CMPConstants.VENDORLIST_PAGEHEADERTITLE);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_ALLOWALLCONSENTTEXT_MOBILEDATA, CMPConstants.VENDORLIST_ALLOWALLCONSENTTEXT);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_FILTER_ONCOLOR_MOBILEDATA, CMPConstants.VENDORLIST_FILTER_ONCOLOR);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_FILTER_ONCOLORDARK_MOBILEDATA, CMPConstants.VENDORLIST_FILTER_ONCOLORDARK);
                    // The _CALCULATED values pick the dark or light variant right away by direct
                    // indexing. Unlike the table entries, a missing node here makes the chained
                    // indexer return null and then throws, rather than falling back.
                    postedData[CMPConstants.VENDORLIST_FILTER_ONCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.VENDORLIST][CMPConstants.GENERAL][CMPConstants.FILTER][CMPConstants.ONCOLORDARK].ToString() : mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.VENDORLIST][CMPConstants.GENERAL][CMPConstants.FILTER][CMPConstants.ONCOLOR].ToString();
                    
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_FILTER_COLOR_MOBILEDATA, CMPConstants.VENDORLIST_FILTER_COLOR);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_FILTER_COLORDARK_MOBILEDATA, CMPConstants.VENDORLIST_FILTER_COLORDARK);
                    postedData[CMPConstants.VENDORLIST_FILTER_COLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.VENDORLIST][CMPConstants.GENERAL][CMPConstants.FILTER][CMPConstants.COLORDARK].ToString() : mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.VENDORLIST][CMPConstants.GENERAL][CMPConstants.FILTER][CMPConstants.COLOR].ToString();
                    
                    vendorListGeneric.Add(CMPConstants.GENERAL_BACKGROUNDCOLOR_MOBILEDATA, CMPConstants.VENDORLIST_BACKGROUNDCOLOR);
                    vendorListGeneric.Add(CMPConstants.GENERAL_BACKGROUNDCOLORDARK_MOBILEDATA, CMPConstants.VENDORLIST_BACKGROUNDCOLORDARK);
                    // Background color comes from the general preference-center section, not from
                    // the vendor list section used by the filter colors above.
                    postedData[CMPConstants.VENDORLIST_BACKGROUNDCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.GENERAL][CMPConstants.BACKGROUNDCOLORDARK].ToString() : mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.GENERAL][CMPConstants.BACKGROUNDCOLOR].ToString();
                    
                    vendorListGeneric.Add(CMPConstants.GENERAL_TOGGLEACTIVECOLOR_MOBILEDATA, CMPConstants.TOGGLE_ACTIVE_COLOR);
                    vendorListGeneric.Add(CMPConstants.GENERAL_TOGGLEACTIVECOLORDARK_MOBILEDATA, CMPConstants.TOGGLE_ACTIVE_COLORDARK);
                    postedData[CMPConstants.TOGGLEACTIVECOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.GENERAL][CMPConstants.TOGGLEACTIVECOLORDARK].ToString() : mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.GENERAL][CMPConstants.TOGGLEACTIVECOLOR].ToString();
                    
                    vendorListGeneric.Add(CMPConstants.GENERAL_TOGGLEINACTIVECOLOR_MOBILEDATA, CMPConstants.TOGGLE_INACTIVE_COLOR);
                    vendorListGeneric.Add(CMPConstants.GENERAL_TOGGLEINACTIVECOLORDARK_MOBILEDATA, CMPConstants.TOGGLE_INACTIVE_COLORDARK);
                    postedData[CMPConstants.TOGGLEINACTIVECOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.GENERAL][CMPConstants.TOGGLEINACTIVECOLORDARK].ToString() : mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.GENERAL][CMPConstants.TOGGLEINACTIVECOLOR].ToString();
                    
                    // Vendor list items reuse the purpose list item's title styling, and the title
                    // color is resolved for the current mode next.
                    vendorListGeneric.Add(CMPConstants.PURPOSELISTITEM_TITLEFONTSIZE_MOBILEDATA, CMPConstants.LISTITEM_TITLEFONTSIZE);
                    vendorListGeneric.Add(CMPConstants.PURPOSELISTITEM_TITLETEXTALIGN_MOBILEDATA, CMPConstants.LISTITEM_TITLETEXTALIGN);
                    vendorListGeneric.Add(CMPConstants.PURPOSELISTITEM_TITLETEXTCOLOR_MOBILEDATA, CMPConstants.LISTITEM_TITLETEXTCOLOR);
                    vendorListGeneric.Add(CMPConstants.PURPOSELISTITEM_TITLETEXTCOLORDARK_MOBILEDATA, CMPConstants.LISTITEM_TITLETEXTCOLORDARK);
                    postedData[CMPConstants.LISTITEM_TITLETEXTCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.PURPOSELISTITEM][CMPConstants.TITLETEXTCOLORDARK].ToString() : mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.PURPOSELISTITEM][CMPConstants.TITLETEXTCOLOR].ToString();
                    
                    vendorListGeneric.Add(CMPConstants.GENERAL_LINEBREAKCOLOR_MOBILEDATA, CMPConstants.LINEBREAKCOLOR);
                    vendorListGeneric.Add(CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_BORDERRADIUS_MOBILEDATA, CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_BORDERRADIUS);
                    vendorListGeneric.Add(CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_COLOR_MOBILEDATA, CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_COLOR);
                    vendorListGeneric.Add(CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_COLORDARK_MOBILEDATA, CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_COLORDARK);
                    // Save-preferences button color and text color are resolved for the current
                    // mode; its border radius and font size go through the string table.
                    postedData[CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_COLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.BUTTONS][CMPConstants.SAVEPREFERENCESBUTTON][CMPConstants.COLORDARK].ToString(): mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.BUTTONS][CMPConstants.SAVEPREFERENCESBUTTON][CMPConstants.COLOR].ToString();
                    
                    vendorListGeneric.Add(CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_FONTSIZE_MOBILEDATA, CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_FONTSIZE);
                    vendorListGeneric.Add(CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLOR_MOBILEDATA, CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLOR);
                    vendorListGeneric.Add(CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLORDARK_MOBILEDATA, CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLORDARK);
                    postedData[CMPConstants.BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.BUTTONS][CMPConstants.SAVEPREFERENCESBUTTON][CMPConstants.TEXTCOLORDARK].ToString(): mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.BUTTONS][CMPConstants.SAVEPREFERENCESBUTTON][CMPConstants.TEXTCOLOR].ToString();

                    // Filter panel labels and the section names for the two vendor groups are
                    // copied from domain data without fallbacks, so every key must exist.
                    postedData[CMPConstants.APPLYFILTERSTEXT] = domainData[CMPConstants.APPLYFILTERSTEXT].ToString();
                    postedData[CMPConstants.APPLYFILTERSTEXT] = domainData[CMPConstants.APPLYFILTERSTEXT].ToString();
                    postedData[CMPConstants.CLEARFILTERSTEXT] = domainData[CMPConstants.CLEARFILTERSTEXT].ToString();
                    postedData[CMPConstants.CANCELFILTERSTEXT] = domainData[CMPConstants.CANCELFILTERSTEXT].ToString();
                    postedData[CMPConstants.GOOGLEVENDORSTEXT] = domainData[CMPConstants.GOOGLEVENDORSTEXT].ToString();
                    postedData[CMPConstants.IABVENDORSTEXT] = domainData[CMPConstants.IABVENDORSTEXT].ToString();

                    // The summary title font size from mobile data is passed through as a string
                    // like the other table entries.
                    vendorListGeneric.Add(CMPConstants.SUMMARY_TITLE_FONTSIZE_MOBILEDATA, CMPConstants.SUMMARY_TITLE_FONTSIZE);

                    // Section headings for the vendor detail view come from common data, while
                    // lifespan, cookie usage and policy labels come from domain data. GetValue
                    // returns null for a missing key, and ToObject then throws.
                    postedData[CMPConstants.VENDORLIST_CONSENTPURPOSESTEXT] = commonData.GetValue(CMPConstants.BCONSENTPURPOSESTEXT).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_SPECIALPURPOSESTEXT] = commonData.GetValue(CMPConstants.BSPECIALPURPOSESTEXT).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_FEATURESTEXT] = commonData.GetValue(CMPConstants.BFEATURESTEXT).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_SPECIALFEATURESTEXT] = commonData.GetValue(CMPConstants.BSPECIALFEATURESTEXT).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_LEGITINTREST] = commonData.GetValue(CMPConstants.BLEGITINTERESTTEXT).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_CONSENT] = commonData.GetValue(CMPConstants.BCONSENTTEXT).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_LIFESPAN] = domainData.GetValue(CMPConstants.PCENTERVENDORLISTLIFESPAN).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_LIFESPANDAY] = domainData.GetValue(CMPConstants.PCENTERVENDORLISTLIFESPANDAY).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_LIFESPANDAYS] = domainData.GetValue(CMPConstants.PCENTERVENDORLISTLIFESPANDAYS).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_LIFESPANMONTH] = domainData.GetValue(CMPConstants.PCENTERVENDORLISTLIFESPANMONTH).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_LIFESPANMONTHS] = domainData.GetValue(CMPConstants.PCENTERVENDORLISTLIFESPANMONTHS).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_NONCOOKIEUSAGE] = domainData.GetValue(CMPConstants.PCENTERVENDORLISTNONCOOKIEUSAGE).ToObject<string>();
                    postedData[CMPConstants.VENDORLIST_COOKIEPOLICYTEXT] = domainData.GetValue(CMPConstants.PCENTERVIEWPRIVACYPOLICYTEXT).ToObject<string>();

                    // Search bar text color, placeholder, no-results and results-total texts are
                    // read through the string table; the text color is also resolved for the
                    // current mode.
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_GENERAL_SEARCHBAR_TEXTCOLOR_MOBILEDATA, CMPConstants.VENDORLIST_SEARCHBAR_TEXTCOLOR);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_GENERAL_SEARCHBAR_TEXTCOLORDARK_MOBILEDATA, CMPConstants.VENDORLIST_SEARCHBAR_TEXTCOLORDARK);
                    postedData[CMPConstants.VENDORLIST_SEARCHBAR_TEXTCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.VENDORLIST][CMPConstants.GENERAL][CMPConstants.SEARCHBAR][CMPConstants.TEXTCOLORDARK].ToString(): mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.VENDORLIST][CMPConstants.GENERAL][CMPConstants.SEARCHBAR][CMPConstants.TEXTCOLOR].ToString();
                    
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_GENERAL_SEARCHBAR_SEARCHPLACEHOLDER_MOBILEDATA, CMPConstants.VENDORLIST_SEARCHBAR_SEARCHPLACEHOLDER);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_GENERAL_SEARCHBAR_NORESULTS_MOBILEDATA, CMPConstants.VENDORLIST_SEARCHBAR_NORESULTS);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_GENERAL_SEARCHBAR_RESULTSTOTAL_MOBILEDATA, CMPConstants.VENDORLIST_SEARCHBAR_RESULTSTOTAL);
                    vendorListGeneric.Add(CMPConstants.VENDORLIST_SEARCHBAR_BACKGROUNDCOLORDARK_MOBILEDATA, CMPConstants.VENDORLIST_SEARCHBAR_BACKGROUNDCOLORDARK);
                    postedData[CMPConstants.VENDORLIST_SEARCHBAR_BACKGROUNDCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.VENDORLIST][CMPConstants.GENERAL][CMPConstants.SEARCHBAR][CMPConstants.BACKGROUNDCOLORDARK].ToString(): mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.GENERAL][CMPConstants.BACKGROUNDCOLOR].ToString();
                    // Description text color is taken from the summary section, resolved for the
                    // current mode.
                    postedData[CMPConstants.DESCRIPTIONTEXTCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.SUMMARY][CMPConstants.DESCRIPTION][CMPConstants.TEXTCOLORDARK].ToString(): mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.SUMMARY][CMPConstants.DESCRIPTION][CMPConstants.TEXTCOLOR].ToString();
                    postedData[CMPConstants.VENDORLISTSEARCHTITLE] = domainData[CMPConstants.VENDORLISTSEARCHTITLE].ToString();
                    
                    // A second table whose paths are resolved as booleans by the third loop below,
                    // defaulting to false.
                    ListDictionary vendorListGoogleVendors = new ListDictionary();
                    vendorListGoogleVendors.Add(CMPConstants.GENERAL_SHOW_MOBILEDATA, CMPConstants.GOOGLEVENDORS_SHOW);
                    vendorListGeneric.Add(CMPConstants.GENERAL_TEXT_GOOGLEVENDOR_MOBILEDATA, CMPConstants.GOOGLEVENDORS_TEXT);
                    
                    // A third table whose paths are resolved as integers by the second loop below,
                    // defaulting to 0. Which table an entry is added to decides the type it is
                    // converted to.
                    ListDictionary vendorListPolicyLink = new ListDictionary();
                    vendorListPolicyLink.Add(CMPConstants.POLICYLINK_FONTSIZE_MOBILEDATA, CMPConstants.POLICYLINK_FONTSIZE);
                    vendorListGoogleVendors.Add(CMPConstants.POLICYLINK_SHOW_MOBILE_DATA, CMPConstants.POLICYLINK_SHOW);
                    vendorListGeneric.Add(CMPConstants.POLICYLINK_TEXT_MOBILE_DATA, CMPConstants.POLICYLINK_TEXT);
                    vendorListGeneric.Add(CMPConstants.POLICYLINK_TEXTALIGN_MOBILE_DATA, CMPConstants.POLICYLINK_TEXTALIGN);
                    vendorListGeneric.Add(CMPConstants.POLICYLINK_TEXTCOLOR_MOBILE_DATA, CMPConstants.POLICYLINK_TEXTCOLOR);
                    vendorListGeneric.Add(CMPConstants.POLICYLINK_TEXTCOLORDARK_MOBILE_DATA, CMPConstants.POLICYLINK_TEXTCOLORDARK);
                    // The policy link color is resolved for the current mode; its text, alignment,
                    // colors and URL also pass through the string table.
                    postedData[CMPConstants.POLICYLINK_TEXTCOLOR_CALCULATED] = isDarkMode ? mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.LINKS][CMPConstants.POLICYLINK][CMPConstants.TEXTCOLORDARK].ToString(): mobileData[CMPConstants.PREFERENCECENTERDATA][CMPConstants.LINKS][CMPConstants.POLICYLINK][CMPConstants.TEXTCOLOR].ToString();
                    vendorListGeneric.Add(CMPConstants.POLICYLINK_URL_MOBILE_DATA, CMPConstants.POLICYLINK_URL);

                    // At or above VERSION_6_34 the back text and accessibility labels come from
                    // domain data; below it they are set to empty strings, so the keys are always
                    // present in the model.
                    if (sdkVersionDbl() >= CMPConstants.VERSION_6_34)
                    {
                        postedData[CMPConstants.PCENTERBACKTEXT] = domainData[CMPConstants.PCENTERBACKTEXT].ToString();
                        postedData[CMPConstants.VENDORLIST_FILTERSELECTED_ARIALABEL] = domainData[CMPConstants.VENDORLIST_FILTERSELECTED_ARIALABEL].ToString();
                        postedData[CMPConstants.VENDORLIST_FILTERUNSELECTED_ARIALABEL] = domainData[CMPConstants.VENDORLIST_FILTERUNSELECTED_ARIALABEL].ToString();
                        postedData[CMPConstants.VENDORLIST_PRIVACYLINK_ARIALABEL] = domainData[CMPConstants.VENDORLIST_PRIVACYLINK_ARIALABEL].ToString();
                    }
                    else
                    {
                        postedData[CMPConstants.PCENTERBACKTEXT] = "";
                        postedData[CMPConstants.VENDORLIST_FILTERSELECTED_ARIALABEL] = "";
                        postedData[CMPConstants.VENDORLIST_FILTERUNSELECTED_ARIALABEL] = "";
                        postedData[CMPConstants.VENDORLIST_PRIVACYLINK_ARIALABEL] = "";
                    }

                    // For each string entry, a path missing from mobileData leaves value null, and
                    // the output key is then set to JSON null rather than omitted.
                    foreach (DictionaryEntry entry in vendorListGeneric)
                    {
                        string value = null;
                        if (PathExists(mobileData, entry.Key.ToString()))
                        {
                            // SelectToken takes the key as a JSON path, so dotted keys reach
                            // nested nodes of mobileData.
                            value = mobileData.SelectToken(entry.Key.ToString()).ToString();
                        }
                        postedData[entry.Value] = value;
                    }

                    foreach (DictionaryEntry entry in vendorListPolicyLink)
                    {
                        // Integer entries fall back to 0 when their path is absent; a present
                        // value that cannot convert to int throws.
                        int value = 0;
                        if (PathExists(mobileData, entry.Key.ToString()))
                        {
                            value = mobileData.SelectToken(entry.Key.ToString()).ToObject<int>();
                        }
                        postedData[entry.Value] = value;
                    }

                    foreach (DictionaryEntry entry in vendorListGoogleVendors)
                    {
                        // Boolean entries fall back to false when their path is absent.
                        bool value = false;
                        if (PathExists(mobileData, entry.Key.ToString()))
                        {
                            value = mobileData.SelectToken(entry.Key.ToString()).ToObject<bool>();
                        }
                        postedData[entry.Value] = value;
                    }

                    // Collects one filter option for each feature, special feature, purpose and
                    // special purpose that has a matching group in m_PreferenceCenterUIData. The
                    // options are added in that category order, and within each category in the
                    // key order of its object.
                    JArray newFilterGroups = new JArray();
                    JObject features = m_vendorList.GetValue(CMPConstants.FEATURES).ToObject<JObject>();
                    foreach (KeyValuePair<string, JToken> features_elem in features)
                    {
                        // Each entry must be a JObject with an id; the cast throws
                        // InvalidCastException otherwise.
                        JObject item = (JObject)features[features_elem.Key];
                        string key_id = item[CMPConstants.ID].ToString();
                        JObject newFilter = new JObject();
                        newFilter["type"] = CMPConstants.FEATURES;
                        newFilter["keyID"] = key_id;
                        // The group id is the category prefix followed by the item id, for example
                        // CMPConstants.IFEV2 + "2" for feature 2, and is matched by a JSONPath
                        // filter on the groups' OPTANONGROUPID.
                        string IFEUniqueIdentifier = CMPConstants.IFEV2 + key_id;
                        IEnumerable<JToken> groups = m_PreferenceCenterUIData[CMPConstants.GROUPS].SelectTokens("$.[?(@." + CMPConstants.OPTANONGROUPID + "=='" + IFEUniqueIdentifier + "')]");
                        // Only the first matching group is used, because of the break. A feature
                        // with no matching group gets no filter entry at all, since newFilter is
                        // only added inside this loop.
                        foreach (JObject group in groups)
                        {
                            newFilter[CMPConstants.OPTANONGROUPID] = group[CMPConstants.OPTANONGROUPID];
                            newFilter[CMPConstants.PARENT] = group[CMPConstants.PARENT];
                            newFilter[CMPConstants.ISPARENT] = group[CMPConstants.ISPARENT];
                            newFilter[CMPConstants.GROUPNAMEMOBILE] = group[CMPConstants.GROUPNAMEMOBILE];
                            newFilterGroups.Add(newFilter);
                            break;
                        }
                    }
                    // The whole features object is also copied into the model, so the UI can show
                    // details beside the filter list.
                    postedData[CMPConstants.VENDORLIST_FEATURES] = features;

                    // Same lookup as for features, with the ISFV2 prefix; the features variable is
                    // reused and now holds the special features object.
                    features = m_vendorList.GetValue(CMPConstants.SPECIAL_FEATURES).ToObject<JObject>();
                    foreach (KeyValuePair<string, JToken> specialFeatures_elem in features)
                    {
                        JObject item = (JObject)features[specialFeatures_elem.Key];
                        string key_id = item["id"].ToString();
                        JObject newFilter = new JObject();
                        newFilter["type"] = CMPConstants.FEATURES;
                        newFilter["keyID"] = key_id;
                        string ISFUniqueIdentifier = CMPConstants.ISFV2 + key_id;
                        IEnumerable<JToken> groups = m_PreferenceCenterUIData[CMPConstants.GROUPS].SelectTokens("$.[?(@." + CMPConstants.OPTANONGROUPID + "=='" + ISFUniqueIdentifier + "')]");
                        foreach (JObject group in groups)
                        {
                            newFilter[CMPConstants.OPTANONGROUPID] = group[CMPConstants.OPTANONGROUPID];
                            newFilter[CMPConstants.PARENT] = group[CMPConstants.PARENT];
                            newFilter[CMPConstants.ISPARENT] = group[CMPConstants.ISPARENT];
                            newFilter[CMPConstants.GROUPNAMEMOBILE] = group[CMPConstants.GROUPNAMEMOBILE];
                            newFilterGroups.Add(newFilter);
                            break;
                        }
                    }
                    postedData[CMPConstants.VENDORLIST_SPECIALFEATURES] = features;

                    // Same lookup for purposes with the IABV2 prefix; this reads the purposes
                    // object at the top level of m_vendorList, not each vendor's purpose ids.
                    features = m_vendorList.GetValue(CMPConstants.PURPOSES).ToObject<JObject>();
                    foreach (KeyValuePair<string, JToken> purposes_elem in features)
                    {
                        JObject item = (JObject)features[purposes_elem.Key];
                        string key_id = item["id"].ToString();
                        JObject newFilter = new JObject();
                        newFilter["type"] = CMPConstants.FEATURES;
                        newFilter["keyID"] = key_id;
                        string IABUniqueIdentifier = CMPConstants.IABV2 + key_id;
                        IEnumerable<JToken> groups = m_PreferenceCenterUIData[CMPConstants.GROUPS].SelectTokens("$.[?(@." + CMPConstants.OPTANONGROUPID + "=='" + IABUniqueIdentifier + "')]");
                        foreach (JObject group in groups)
                        {
                            newFilter[CMPConstants.OPTANONGROUPID] = group[CMPConstants.OPTANONGROUPID];
                            newFilter[CMPConstants.PARENT] = group[CMPConstants.PARENT];
                            newFilter[CMPConstants.ISPARENT] = group[CMPConstants.ISPARENT];
                            newFilter[CMPConstants.GROUPNAMEMOBILE] = group[CMPConstants.GROUPNAMEMOBILE];
                            newFilterGroups.Add(newFilter);
                            break;
                        }
                    }
                    postedData[CMPConstants.VENDORLIST_PURPOSES] = features;

                    // Same lookup for special purposes with the ISPV2 prefix.
                    features = m_vendorList.GetValue(CMPConstants.SPECIAL_PURPOSES).ToObject<JObject>();
                    foreach (KeyValuePair<string, JToken> specialPurposes_elem in features)
                    {
                        JObject item = (JObject)features[specialPurposes_elem.Key];
                        string key_id = item["id"].ToString();
                        JObject newFilter = new JObject();
                        newFilter["type"] = CMPConstants.FEATURES;
                        newFilter["keyID"] = key_id;
                        string ISPUniqueIdentifier = CMPConstants.ISPV2 + key_id;
                        IEnumerable<JToken> groups = m_PreferenceCenterUIData[CMPConstants.GROUPS].SelectTokens("$.[?(@." + CMPConstants.OPTANONGROUPID + "=='" + ISPUniqueIdentifier + "')]");
                        foreach (JObject group in groups)
                        {
                            newFilter[CMPConstants.OPTANONGROUPID] = group[CMPConstants.OPTANONGROUPID];
                            newFilter[CMPConstants.PARENT] = group[CMPConstants.PARENT];
                            newFilter[CMPConstants.ISPARENT] = group[CMPConstants.ISPARENT];
                            newFilter[CMPConstants.GROUPNAMEMOBILE] = group[CMPConstants.GROUPNAMEMOBILE];
                            newFilterGroups.Add(newFilter);
                            break;
                        }
                    }
                    postedData[CMPConstants.VENDORLIST_SPECIALPURPOSES] = features;

                    // Stacks are passed through without building any filter options.
                    postedData[CMPConstants.VENDORLIST_STACKS] = m_vendorList.GetValue(CMPConstants.STACKS).ToObject<JObject>();

                    postedData[CMPConstants.VENDOR_LIST_FILTER_OPTIONS] = newFilterGroups;
                }
                // Published only after every step above has succeeded, and the event is raised
                // just after, so listeners always find the new model in place.
                m_vendorListUIData = postedData;
                raiseUIEventWithName(SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail); //Notify application that vendorlist UI data is available
            }
        }

        /// <summary>
        /// Need to collect all user changes since consent on vendors/features is treated independently from notice consent
        /// There should be a call to save the preferences from Vendor list screen
        /// </summary>
        public JObject getUnsavedVendorListChanges()
        {
            // Merges the two queues into one object keyed by vendor id. Example: a consent queue
            // {"7": true} and an LI queue {"7": false, "9": true} give {"7": {CONSENT: true, LI:
            // false}, "9": {LI: true}}. The queues are read but not cleared.
            JObject userUnsavedChanges = new JObject();
            // These locals refer to the same Hashtables as the queue fields, so changing a queue
            // during this enumeration makes the Hashtable enumerator throw.
            Hashtable tmpHashTbl = saveQueueVendorConsent;
            Hashtable tmpLiHashTbl = saveQueueVendorLegitimateInterest;
            // Keys must be strings and values boxed bools; any other key type or value type throws
            // on the cast or unbox.
            foreach(String vendorConsentId in tmpHashTbl.Keys)
            {
                if (!userUnsavedChanges.ContainsKey(vendorConsentId))
                {
                    userUnsavedChanges[vendorConsentId] = new JObject();
                }

                userUnsavedChanges[vendorConsentId][CMPConstants.CONSENT] = (bool)tmpHashTbl[vendorConsentId];
            }

            // An id already added by the consent loop gets its LI value added to the same object,
            // so each vendor appears only once.
            foreach (String vendorLIConsentId in tmpLiHashTbl.Keys)
            {
                if (!userUnsavedChanges.ContainsKey(vendorLIConsentId))
                {
                    userUnsavedChanges[vendorLIConsentId] = new JObject();
                }
                userUnsavedChanges[vendorLIConsentId][CMPConstants.LI] = (bool)tmpLiHashTbl[vendorLIConsentId];
            }
            return userUnsavedChanges;
        }

        /// <summary>
        /// Collect all user changes since there is separate section for google vendors
        /// and they have their own save preferences button
        /// </summary>
        public JObject getUnsavedGoogleVendorListChanges()
        {
            // Same merging as getUnsavedVendorListChanges, but from saveQueueGoogleVendorConsent
            // only, so each entry holds just a CONSENT value and never an LI value.
            JObject userUnsavedChanges = new JObject();
            Hashtable tmpHashTbl = saveQueueGoogleVendorConsent;
            // Keys must be strings and values boxed bools; the queue is read but not cleared.
            foreach (String vendorConsentId in tmpHashTbl.Keys)
            {
                if (!userUnsavedChanges.ContainsKey(vendorConsentId))
                {
                    userUnsavedChanges[vendorConsentId] = new JObject();
                }

                userUnsavedChanges[vendorConsentId][CMPConstants.CONSENT] = (bool)tmpHashTbl[vendorConsentId];
            }

            return userUnsavedChanges;
        }

        #endregion
    }
}
