/*
 * Turns the server's culture payload into one flat JObject of preference-center settings for the
 * CMPSDK partial class. Older SDK versions are handed to buildDataForPreferenceCenterPre624.
 * Otherwise the method reads the CommonData, MobileData and DomainData sections, downloads the
 * branding logo into the images directory and saves its path in Preferences. Most output keys come
 * from four path-to-key maps that are filled in one long pass and read at the end, each converting
 * its values to a different type. The rest are set directly, including "Calculated" colors picked
 * by isDarkMode; any exception is logged and rethrown.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.IO;
using Xamarin.Essentials;
using System.Collections.Specialized;
using static SolviTro.RulesEngine;

/// <summary>
/// The root class containing all of the Consent SDK content.
/// </summary>
namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Builds and returns the preference-center JObject from serverData, which must hold a
        /// "culture" object with CommonData, MobileData and DomainData. The result mixes values
        /// assigned directly with values copied from MobileData through dotted paths. For every
        /// color pair it also holds a "...Calculated" entry that has already been resolved for the
        /// current isDarkMode. Besides returning the object, it replaces cached logo files on disk
        /// and writes the new logo path to Preferences.
        /// </summary>
        internal JObject buildDataForPreferenceCenter(JObject serverData)
        {
            // Everything, including the pre-6.24 branch, runs inside this try, so every failure
            // reaches the catch below, where it is logged and rethrown.
            try
            {
                // Version gate on the numeric SDK version: for example, 6.2 takes the older
                // builder and returns its result unchanged, while 6.24 or 6.3 continue down this
                // method.
                if(sdkVersionDbl() < 6.24){
                    return buildDataForPreferenceCenterPre624(serverData);
                }

                // Maps from a dotted path inside MobileData to an output key in remote. The same
                // path may appear in several maps, but never twice in one, because
                // ListDictionary.Add throws on a duplicate key. In the final loops, entries in
                // payload_keys become strings, or null if the path is missing.
                ListDictionary payload_keys = new ListDictionary();
                // Also string-valued, like payload_keys. It exists because its purposeListItem
                // title paths are added to payload_keys again at the end under other output names,
                // and a second Add of the same key to one ListDictionary would throw.
                ListDictionary payload_keys_d = new ListDictionary();
                // Entries here are converted to int in the final loop, defaulting to 0 when the
                // path is absent.
                ListDictionary payload_keys_s = new ListDictionary();
                // Despite the name, these are the boolean entries (show flags, showAsLink and
                // similar), converted with ToObject<bool>, with false used when the path is
                // absent.
                ListDictionary payload_keys_logo = new ListDictionary();

                // The result object; the key names written into it are what the consumers of this
                // data read.
                JObject remote = new JObject();

                // Each section is required: GetValue returns null for a missing property, and
                // calling ToObject on it then throws, which the catch logs and rethrows.
                JObject remote_culture = serverData.GetValue("culture").ToObject<JObject>();
                JObject common = remote_culture.GetValue("CommonData").ToObject<JObject>();
                JObject mobile = remote_culture.GetValue("MobileData").ToObject<JObject>();
                JObject domain = remote_culture.GetValue("DomainData").ToObject<JObject>();

                // The consent groups from DomainData, copied to remote["groups"] near the end.
                JArray remote_groups = domain.GetValue("Groups").ToObject<JArray>();

                // Only the general block of preferenceCenterData is taken here, for the optional
                // sdkLevelOptOutShow flag.
                var general = mobile.GetValue("preferenceCenterData").ToObject<JObject>().GetValue("general").ToObject<JObject>();

                // Defaults to false, so remote always gets a boolean even when the server omits
                // the flag.
                bool sdkLevelOptOutShow = false;
                // Checks that the property name exists before reading it, because indexing a
                // missing property would give null and ToObject<bool> on null would throw.
                if(general.Properties().Select(p => p.Name).ToList().Contains("sdkLevelOptOutShow")){
                   sdkLevelOptOutShow = general["sdkLevelOptOutShow"].ToObject<bool>();
                }

                 // Set in every case, so consumers can rely on the key being present.
                 remote["sdkLevelOptOutShow"] = sdkLevelOptOutShow;

                // CommonData's OptanonLogo is the fallback logo URL; the preference-center logo
                // below replaces it only when usable.
                String branding_logo = common["OptanonLogo"].ToString();
                if (mobile != null)
                {
                    // Reads logo.url under preferenceCenterData; each step of this chain must
                    // exist, or the indexer throws.
                    string pc_logo = mobile["preferenceCenterData"]["logo"]["url"].ToObject<string>();
                    if (pc_logo != null && pc_logo != string.Empty && pc_logo.ToLower().StartsWith("http"))
                    {
                        branding_logo = pc_logo;
                    }
                }

                //Get the logo image.  Delete any already cached image.
                string logoFileName = string.Format("{0}/preferenceCenterBrandingLogo_{1}.png", m_SolviTro_ImagesDirectory, DateTime.Now.Ticks);

                // Old preferenceCenterBrandingLogo files are removed first. Each call uses a new
                // name built from DateTime.Now.Ticks, so without this step the directory would
                // keep one logo per build.
                DirectoryInfo di = new DirectoryInfo(m_SolviTro_ImagesDirectory);
                foreach (FileInfo file in di.GetFiles())
                {
                    // Only files with this prefix are deleted; other images cached in the same
                    // directory stay.
                    if (file.Name.StartsWith("preferenceCenterBrandingLogo"))
                        System.IO.File.Delete(file.FullName);
                }

                // The new path is stored before the download runs; if DownloadFile throws, the
                // catch logs the error and rethrows it.
                Preferences.Set("brandingLogoPath_PC", logoFileName);

                // Synchronous download through the shared WebClient; new Uri throws for a string
                // that is not an absolute URI, such as an empty OptanonLogo.
                sharedWebClient.DownloadFile(new Uri(branding_logo), logoFileName);                

                // Returned as well, so callers can use the path without reading Preferences.
                remote["logoLocalPathForPC"] = logoFileName;
                remote["IabLegalTextUrl"] = common["IabLegalTextUrl"].ToString();

                //Banner keys
                payload_keys.Add("bannerData.general.layoutHeight", "layoutHeight");
                // Banner colors are copied under the same output keys as the preference-center
                // colors added next. The loop reads the map in insertion order, so the
                // preference-center value overwrites the banner value, and a missing
                // preference-center path writes null over it.
                payload_keys.Add("bannerData.general.backgroundColor", "backgroundColor");
                payload_keys.Add("bannerData.general.backgroundColorDark", "backgroundColorDark");


                //PC Keys
                payload_keys.Add("preferenceCenterData.general.backgroundColor", "backgroundColor");
                // Both the light and dark values are copied through the map, and the next line
                // also stores the one that fits the current mode.
                payload_keys.Add("preferenceCenterData.general.backgroundColorDark", "backgroundColorDark");

                // Calculated colors follow one pattern: isDarkMode picks the ...Dark field,
                // otherwise the light field. For example, with isDarkMode true this stores
                // general.backgroundColorDark. These reads index directly, so each field must
                // exist.
                remote["backgroundColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["general"]["backgroundColorDark"].ToString() : mobile["preferenceCenterData"]["general"]["backgroundColor"].ToString();

                payload_keys.Add("preferenceCenterData.general.toggleActiveColor", "toggleActiveColor");
                payload_keys.Add("preferenceCenterData.general.toggleActiveColorDark", "toggleActiveColorDark");
                // Same dark/light choice as above, for the active toggle color.
                remote["toggleActiveColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["general"]["toggleActiveColorDark"].ToString() : mobile["preferenceCenterData"]["general"]["toggleActiveColor"].ToString();


                payload_keys.Add("preferenceCenterData.general.toggleInactiveColor", "toggleInactiveColor");
                payload_keys.Add("preferenceCenterData.general.toggleInactiveColorDark", "toggleInactiveColorDark");

                // Same choice for the inactive toggle color.
                remote["toggleInactiveColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["general"]["toggleInactiveColorDark"].ToString() : mobile["preferenceCenterData"]["general"]["toggleInactiveColor"].ToString();

                // logo.show goes to the boolean map, while logo.url is copied as a string under
                // logoURL. This is separate from the downloaded logo path stored above.
                payload_keys_logo.Add("preferenceCenterData.logo.show", "logoShow");
                payload_keys.Add("preferenceCenterData.logo.url", "logoURL");
                
                // titleFontSize is in the string map, so it comes out as text, unlike the sizes in
                // payload_keys_s, which come out as ints.
                payload_keys.Add("preferenceCenterData.summary.title.fontSize", "titleFontSize");
                payload_keys_logo.Add("preferenceCenterData.summary.title.show", "titleShow");
                payload_keys.Add("preferenceCenterData.summary.title.text", "titleText");
                payload_keys.Add("preferenceCenterData.summary.title.textAlign", "titleTextAlign");
                payload_keys.Add("preferenceCenterData.summary.title.textColor", "titleTextColor");
                payload_keys.Add("preferenceCenterData.summary.title.textColorDark", "titleTextColorDark");

                // Title text color resolved for the current mode.
                remote["titleTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["summary"]["title"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["summary"]["title"]["textColor"].ToString();

                payload_keys_logo.Add("preferenceCenterData.summary.description.show", "descriptionShow");
                // The description font size goes to the int map, so a missing value becomes 0
                // rather than null.
                payload_keys_s.Add("preferenceCenterData.summary.description.fontSize", "descriptionFontSize");
                payload_keys.Add("preferenceCenterData.summary.description.text", "descriptionText");
                payload_keys.Add("preferenceCenterData.summary.description.textAlign", "descriptionTextAlign");
                payload_keys.Add("preferenceCenterData.summary.description.textColor", "descriptionTextColor");
                payload_keys.Add("preferenceCenterData.summary.description.textColorDark", "descriptionTextColorDark");

                
                // Description text color resolved for the current mode; the close button fallback
                // below also reuses these description colors.
                remote["descriptionTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["summary"]["description"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["summary"]["description"]["textColor"].ToString();

                // The show flag comes from generalVendors, while the title comes from vendorList
                // and its style from purposeListItem. Each value lands under its own
                // generalVendorList output key.
                payload_keys_logo.Add("preferenceCenterData.generalVendors.general.show", "generalVendorListShow");
                payload_keys.Add("preferenceCenterData.vendorList.general.pageHeaderTitle", "generalVendorListTitle");
                payload_keys_s.Add("preferenceCenterData.purposeListItem.titleFontSize", "generalVendorListTitleFontSize");
                // These three purposeListItem paths are also added to payload_keys near the end,
                // so they are kept in payload_keys_d to avoid a duplicate-key exception. This way
                // each value is written under both output names.
                payload_keys_d.Add("preferenceCenterData.purposeListItem.titleTextAlign", "generalVendorListTitleAlign");
                payload_keys_d.Add("preferenceCenterData.purposeListItem.titleTextColor", "generalVendorListTitleColor");
                payload_keys_d.Add("preferenceCenterData.purposeListItem.titleTextColorDark", "generalVendorListTitleColorDark");

                // The calculated color is read from purposeList title colors, not from the
                // purposeListItem paths copied just above.
                remote["generalVendorListTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["purposeList"]["titleTextColorDark"].ToString() : mobile["preferenceCenterData"]["purposeList"]["titleTextColor"].ToString();
                
                payload_keys.Add("preferenceCenterData.buttons.closeButton.color", "closeButtonColor");
                payload_keys.Add("preferenceCenterData.buttons.closeButton.colorDark", "closeButtonColorDark");
                // Close button color resolved for the current mode.
                remote["closeButtonColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["closeButton"]["colorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["closeButton"]["color"].ToString();

                // showAsLink, show and showText are booleans; borderRadius and text go through the
                // string map.
                payload_keys_logo.Add("preferenceCenterData.buttons.closeButton.showAsLink", "closeButtonShowAsLink");
                payload_keys.Add("preferenceCenterData.buttons.closeButton.borderRadius", "closeButtonBorderRadius");
                payload_keys_s.Add("preferenceCenterData.buttons.closeButton.fontSize", "closeButtonFontSize");
                payload_keys_logo.Add("preferenceCenterData.buttons.closeButton.show", "closeButtonShow");
                payload_keys_logo.Add("preferenceCenterData.buttons.closeButton.showText", "closeButtonShowText");
                payload_keys.Add("preferenceCenterData.buttons.closeButton.text", "closeButtonText");
                payload_keys.Add("preferenceCenterData.buttons.closeButton.textColor", "closeButtonTextColor");
                payload_keys.Add("preferenceCenterData.buttons.closeButton.textColorDark", "closeButtonTextColorDark");

                // First pass for the close button text color; the checks below may replace it when
                // one of the two values is empty.
                remote["closeButtonTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["closeButton"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["closeButton"]["textColor"].ToString();

                //Check if when we try to get textcolor we get a blank result; then we look for the general text color and set the calculated
                if (mobile["preferenceCenterData"]["buttons"]["closeButton"]["textColor"].ToString() == "")
                {
                    // Light color empty: dark mode keeps the close button's own dark color, while
                    // light mode falls back to the description text color. For example, with
                    // textColor "" and light mode, the value becomes
                    // summary.description.textColor.
                    remote["closeButtonTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["closeButton"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["summary"]["description"]["textColor"].ToString();
                }
                else if (mobile["preferenceCenterData"]["buttons"]["closeButton"]["textColorDark"].ToString() == "")
                {
                    // Reached only when the light value is set and the dark one is empty: dark
                    // mode uses the description's dark text color, while light mode keeps the
                    // close button color. If both are empty, only the first branch runs.
                    remote["closeButtonTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["summary"]["description"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["closeButton"]["textColor"].ToString();
                }

                payload_keys.Add("preferenceCenterData.buttons.acceptAll.borderRadius", "acceptAllButtonBorderRadius");
                payload_keys.Add("preferenceCenterData.buttons.acceptAll.color", "acceptAllButtonColor");
                payload_keys.Add("preferenceCenterData.buttons.acceptAll.colorDark", "acceptAllButtonColorDark");

                // Accept-all button background resolved for the current mode.
                remote["acceptAllButtonColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["acceptAll"]["colorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["acceptAll"]["color"].ToString();

                // The font size is an int and the show flag a boolean; text and colors are
                // strings.
                payload_keys_s.Add("preferenceCenterData.buttons.acceptAll.fontSize", "acceptAllButtonFontSize");
                payload_keys_logo.Add("preferenceCenterData.buttons.acceptAll.show", "acceptAllButtonShow");
                payload_keys.Add("preferenceCenterData.buttons.acceptAll.text", "acceptAllButtonText");
                payload_keys.Add("preferenceCenterData.buttons.acceptAll.textColor", "acceptAllButtonTextColor");
                payload_keys.Add("preferenceCenterData.buttons.acceptAll.textColorDark", "acceptAllButtonTextColorDark");

                // Accept-all button text color resolved for the current mode.
                remote["acceptAllButtonTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["acceptAll"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["acceptAll"]["textColor"].ToString();

                payload_keys.Add("preferenceCenterData.buttons.rejectAll.borderRadius", "rejectAllButtonBorderRadius");
                payload_keys.Add("preferenceCenterData.buttons.rejectAll.color", "rejectAllButtonColor");
                payload_keys.Add("preferenceCenterData.buttons.rejectAll.colorDark", "rejectAllButtonColorDark");

                // Reject-all button background resolved for the current mode.
                remote["rejectAllButtonColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["rejectAll"]["colorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["rejectAll"]["color"].ToString();

                payload_keys_s.Add("preferenceCenterData.buttons.rejectAll.fontSize", "rejectAllButtonFontSize");
                payload_keys_logo.Add("preferenceCenterData.buttons.rejectAll.show", "rejectAllButtonShow");
                payload_keys.Add("preferenceCenterData.buttons.rejectAll.text", "rejectAllButtonText");
                payload_keys.Add("preferenceCenterData.buttons.rejectAll.textColor", "rejectAllButtonTextColor");
                payload_keys.Add("preferenceCenterData.buttons.rejectAll.textColorDark", "rejectAllButtonTextColorDark");

                // Reject-all button text color resolved for the current mode.
                remote["rejectAllButtonTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["rejectAll"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["rejectAll"]["textColor"].ToString();


                payload_keys.Add("preferenceCenterData.buttons.savePreferencesButton.borderRadius", "savePreferencesButtonBorderRadius");
                payload_keys.Add("preferenceCenterData.buttons.savePreferencesButton.color", "savePreferencesButtonColor");
                payload_keys.Add("preferenceCenterData.buttons.savePreferencesButton.colorDark", "savePreferencesButtonColorDark");

                // Save-preferences button background resolved for the current mode.
                remote["savePreferencesButtonColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["savePreferencesButton"]["colorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["savePreferencesButton"]["color"].ToString();

                // This fontSize is in the string map, so it comes out as text rather than the int
                // the other button sizes get.
                payload_keys.Add("preferenceCenterData.buttons.savePreferencesButton.fontSize", "savePreferencesButtonFontSize");
                payload_keys.Add("preferenceCenterData.buttons.savePreferencesButton.text", "savePreferencesButtonText");
                payload_keys.Add("preferenceCenterData.buttons.savePreferencesButton.textColor", "savePreferencesButtonTextColor");
                payload_keys.Add("preferenceCenterData.buttons.savePreferencesButton.textColorDark", "savePreferencesButtonTextColorDark");

                // Save-preferences button text color resolved for the current mode.
                remote["savePreferencesButtonTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["buttons"]["savePreferencesButton"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["buttons"]["savePreferencesButton"]["textColor"].ToString();

                // Policy link font size as an int and its show flag as a boolean; text, alignment,
                // colors and the URL are strings.
                payload_keys_s.Add("preferenceCenterData.links.policyLink.fontSize", "policyLinkFontSize");
                payload_keys_logo.Add("preferenceCenterData.links.policyLink.show", "policyLinkShow");
                payload_keys.Add("preferenceCenterData.links.policyLink.text", "policyLinkText");
                payload_keys.Add("preferenceCenterData.links.policyLink.textAlign", "policyLinkTextAlign");
                payload_keys.Add("preferenceCenterData.links.policyLink.textColor", "policyLinkTextColor");
                payload_keys.Add("preferenceCenterData.links.policyLink.textColorDark", "policyLinkTextColorDark");

                // Policy link text color resolved for the current mode.
                remote["policyLinkTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["links"]["policyLink"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["links"]["policyLink"]["textColor"].ToString();

                payload_keys.Add("preferenceCenterData.links.policyLink.url", "policyLinkURL");

                // Always-active label: the show flag is a boolean, and the text, colors and font
                // size are strings.
                payload_keys_logo.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelTextShow", "purposeListItemAlwaysActiveLabelTextShow");
                payload_keys.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelText", "purposeListItemAlwaysActiveLabelText");
                payload_keys.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelColor", "purposeListItemAlwaysActiveLabelColor");
                payload_keys.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelColorDark", "purposeListItemAlwaysActiveLabelColorDark");


                // Always-active label color resolved for the current mode.
                remote["purposeListItemAlwaysActiveLabelColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["purposeListItem"]["alwaysActiveLabelColorDark"].ToString() : mobile["preferenceCenterData"]["purposeListItem"]["alwaysActiveLabelColor"].ToString();

                payload_keys.Add("preferenceCenterData.purposeListItem.alwaysActiveLabelFontSize", "purposeListItemAlwaysActiveLabelFontSize");

                // The same path is in payload_keys_s under generalVendorListTitleFontSize, so this
                // size appears twice in the output, once as an int and once here as a string.
                payload_keys.Add("preferenceCenterData.purposeListItem.titleFontSize", "purposeListItemTitleFontSize");
                payload_keys.Add("preferenceCenterData.purposeListItem.titleTextAlign", "purposeListItemTitleTextAlign");
                payload_keys.Add("preferenceCenterData.purposeListItem.titleTextColor", "purposeListItemTitleTextColor");
                payload_keys.Add("preferenceCenterData.purposeListItem.titleTextColorDark", "purposeListItemTitleTextColorDark");

                // Purpose item title color resolved for the current mode.
                remote["purposeListItemTitleTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["purposeListItem"]["titleTextColorDark"].ToString() : mobile["preferenceCenterData"]["purposeListItem"]["titleTextColor"].ToString();

                // The consent and legitimate-interest labels come from CommonData, not from the
                // mobile payload.
                remote["purposeListItemConsentText"] = common["BConsentText"].ToString();
                remote["purposeListItemLegitInterestText"] = common["BLegitInterestText"].ToString();

                // purposeList title: the show flag is a boolean, the font size an int, and the
                // text and alignment strings.
                payload_keys_logo.Add("preferenceCenterData.purposeList.titleShow", "purposeListTitleShow");
                payload_keys.Add("preferenceCenterData.purposeList.titleText", "purposeListTitleText");
                payload_keys_s.Add("preferenceCenterData.purposeList.titleFontSize", "purposeListTitleFontSize");
                payload_keys.Add("preferenceCenterData.purposeList.titleTextAlign", "purposeListTitleAlign");

                // Besides the resolved color, both raw colors are copied directly from MobileData
                // on the next two lines, without the path check used by the maps.
                remote["purposeListTitleTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["purposeList"]["titleTextColorDark"].ToString() : mobile["preferenceCenterData"]["purposeList"]["titleTextColor"].ToString();
                remote["purposeListTitleColor"] = mobile["preferenceCenterData"]["purposeList"]["titleTextColor"].ToString();
                remote["purposeListTitleColorDark"] = mobile["preferenceCenterData"]["purposeList"]["titleTextColorDark"].ToString();
                

                // The legitimate-interest toggle flag is a boolean; the remaining purpose detail
                // texts and the link position are strings.
                payload_keys_logo.Add("preferenceCenterData.purposeDetails.general.showLegitIntToggle", "purposeDetailsShowLegitIntToggle");
                payload_keys.Add("preferenceCenterData.purposeDetails.general.descriptionDetails", "purposeDetailsDescriptionDetails");
                payload_keys.Add("preferenceCenterData.purposeDetails.links.position", "purposeDetailsLinksPosition");
                payload_keys.Add("preferenceCenterData.purposeDetails.links.sdkListText", "purposeDetailsLinksSDKListText");
                payload_keys.Add("preferenceCenterData.purposeDetails.links.vendorListText", "purposeDetailsLinksVendorListText");
                payload_keys.Add("preferenceCenterData.purposeDetails.links.fullLegalText", "purposeDetailsLinksFullLegalText");


                // Both flags come from CommonData and must be present, since ToObject<bool> on a
                // missing entry throws.
                remote["purposeDetailsLinksShowSDKList"] = common["ShowCookieList"].ToObject<bool>();
                remote["purposeDetailsShowCookieDescription"] = common["PCShowCookieDescription"].ToObject<bool>();
      

                // Filter button labels for the SDK list come from DomainData.
                remote["sdklistApplyFiltersText"] = domain["PCenterApplyFiltersText"].ToString(); ;
                remote["sdklistClearFiltersText"] = domain["PCenterClearFiltersText"].ToString(); ;
                remote["sdklistCancelFiltersText"] = domain["PCenterCancelFiltersText"].ToString(); ;

                // In light mode the search bar background reuses the general preference-center
                // background, because only the dark search bar color is read from searchBar.
                remote["vendorListSearchBackgroundColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["backgroundColorDark"].ToString() : mobile["preferenceCenterData"]["general"]["backgroundColor"].ToString();
                // Search bar text color resolved for the current mode.
                remote["vendorListSearchBarTextColorCalculated"] = isDarkMode ? mobile["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["textColorDark"].ToString() : mobile["preferenceCenterData"]["vendorList"]["general"]["searchBar"]["textColor"].ToString();

                // Cookie list search text from DomainData.
                remote["pCenterCookieListSearch"] = domain["PCenterCookieListSearch"].ToString();


                // Divider color, SDK list labels and the allow-all text are copied as strings; the
                // SDK list and divider flags go to the boolean map.
                payload_keys.Add("preferenceCenterData.general.lineBreakColor", "lineBreakColor");

                payload_keys.Add("preferenceCenterData.general.sdkListManageServicesLabel","sdkListManageServicesLabel");

                payload_keys.Add("preferenceCenterData.general.sdkListLabel", "sdkListLabel");
                payload_keys_logo.Add("preferenceCenterData.general.sdkListShow", "sdkListShow");
                payload_keys_logo.Add("preferenceCenterData.dsIdDetails.showDividerBar", "showDividerBar");
                payload_keys.Add("preferenceCenterData.vendorList.general.allowAllConsentText", "sdkListAllowAllConsentText");

                // Accessibility texts are read from DomainData only from version 6.34 on, and each
                // must then exist, because ToString on a missing entry throws.
                if( sdkVersionDbl() >= 6.34  ){
                    // Copies the filter, search, logo, privacy link and close labels into remote.
                    remote["pCenterVendorListFilterAria"] = domain["PCenterVendorListFilterAria"].ToString();
                    remote["pCenterCookieListFilterAria"] = domain["PCenterCookieListFilterAria"].ToString();
                    remote["pCenterCookieSearchAriaLabel"] = domain["PCenterCookieSearchAriaLabel"].ToString();
                    remote["pCenterVendorSearchAriaLabel"] = domain["PCenterVendorSearchAriaLabel"].ToString();
                    remote["bannerLogoAriaLabel"] = domain["BannerLogoAriaLabel"].ToString();
                    remote["pcPrivacyLinkActionAriaLabel"] = domain["PCPrivacyLinkActionAriaLabel"].ToString();
                    remote["pcVendorListFilterSelectedAriaLabel"] = domain["PCVendorListFilterSelectedAriaLabel"].ToString();
                    remote["pcVendorListFilterUnselectedAriaLabel"] = domain["PCVendorListFilterUnselectedAriaLabel"].ToString();
                    remote["pcDSIDCopyAriaLabel"] = domain["PCDSIDCopyAriaLabel"].ToString();
                    remote["pCenterVendorListScreenReader"] = domain["PCenterVendorListScreenReader"].ToString();
                    remote["pcLogoScreenReader"] = domain["PCLogoScreenReader"].ToString();
                    remote["pCenterBackText"] = domain["PCenterBackText"].ToString();
                    remote["closeText"] = domain["CloseText"].ToString();
                }else{

                    // Below 6.34 every key is still written, as an empty string, so consumers get
                    // the same key set at any version.
                    remote["pCenterVendorListFilterAria"] = "";
                    remote["pCenterCookieListFilterAria"] = "";
                    remote["pCenterCookieSearchAriaLabel"] = "";
                    remote["pCenterVendorSearchAriaLabel"] = "";
                    remote["bannerLogoAriaLabel"] = "";
                    remote["pcPrivacyLinkActionAriaLabel"] = "";
                    remote["pcVendorListFilterSelectedAriaLabel"] = "";
                    remote["pcVendorListFilterUnselectedAriaLabel"] = "";
                    remote["pcDSIDCopyAriaLabel"] = "";
                    remote["pCenterVendorListScreenReader"] ="";
                    remote["pcLogoScreenReader"] = "";
                    remote["pCenterBackText"] = "";
                    remote["closeText"] = "";
                }

                // Legitimate-interest settings are passed through as a JSON token, not converted.
                remote["LegIntSettings"] = domain["LegIntSettings"];
                // Groups are passed through as the JArray read from DomainData.
                remote["groups"] = remote_groups;


                // Runs after all direct assignments, so a map entry would overwrite an explicit
                // key with the same name. Within the map, later entries win, which is how the
                // preference-center colors replace the banner colors.
                foreach (DictionaryEntry key in payload_keys)
                {
                    string val = null;

                    // PathExists guards the lookup so that an absent path yields a JSON null in
                    // the output instead of an exception.
                    if (PathExists(mobile, key.Key.ToString()))
                    {
                        val = mobile.SelectToken(key.Key.ToString()).ToString();
                    }
                    // With a null val, the output key is still created and holds null, so
                    // consumers see the key even when the server omitted it.
                    remote[key.Value] = val;
                }

                // Same conversion as above, for the purposeListItem style paths kept apart to
                // avoid duplicate keys.
                foreach (DictionaryEntry key in payload_keys_d)
                {
                    string val = null;

                    if (PathExists(mobile, key.Key.ToString()))
                    {
                        val = mobile.SelectToken(key.Key.ToString()).ToString();
                    }
                    remote[key.Value] = val;
                    
                }

                // Integer entries: an absent path gives 0, while a value that cannot convert to
                // int throws into the catch.
                foreach (DictionaryEntry key in payload_keys_s)
                {
                    int val = 0;

                    if (PathExists(mobile, key.Key.ToString()))
                    {
                        // SelectToken walks the dotted path, for example
                        // preferenceCenterData.buttons.acceptAll.fontSize, and then converts the
                        // value found there.
                        val = mobile.SelectToken(key.Key.ToString()).ToObject<int>();
                    }
                    remote[key.Value] = val;
                }

                // Boolean entries: an absent path gives false, so hidden is the default for show
                // flags.
                foreach (DictionaryEntry key in payload_keys_logo)
                {
                    bool val = false;

                    if (PathExists(mobile, key.Key.ToString()))
                    {
                        // A value that cannot convert to bool throws here, and the catch logs it
                        // and rethrows.
                        val = mobile.SelectToken(key.Key.ToString()).ToObject<bool>();
                    }
                    remote[key.Value] = val;
                }

                // Returned only when every step above succeeded; on any failure the caller gets
                // the exception instead.
                return remote;
            }
            catch (Exception e)
            {
                // Logs the full exception text with the method name, then rethrows, so the failure
                // still reaches the caller.
                OTSDK_logger("buildDataForPreferenceCenter error -> " + e.ToString());
                throw e;
            }
        }
    }
}
