/*
 * Turns the server's banner JSON into one flat JObject of settings for the banner view.
 * buildDataForBanner checks sdkVersionDbl and sends versions below 6.24 to
 * buildDataForBannerPre624. Otherwise it reads the MobileData, DomainData and CommonData sections
 * under "culture" and downloads the branding logo into m_SolviTro_ImagesDirectory. It then fills
 * the result from typed path maps, from colours picked by isDarkMode and from fields copied
 * straight across. Both paths write the logo's file path to Preferences under "brandingLogoPath"
 * and download through sharedWebClient.
 */
using System;
using System.Linq;
using System.IO;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;
using System.Collections;
using Newtonsoft.Json;
using System.Net.Http;
using System.Collections.Specialized;
using System.Runtime.InteropServices.ComTypes;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Returns the flat banner settings for the view. Mapped fields get a default when absent,
        /// while the "Calculated" colours and the DomainData and CommonData lookups index directly,
        /// so a missing node there throws into the catch below.
        /// </summary>
        internal JObject buildDataForBanner(JObject serverData)
        {
            try
            {
                // A strict comparison: 6.23 takes the older builder, while 6.24 and later continue
                // here.
                if (sdkVersionDbl() < 6.24)
                {
                    return this.buildDataForBannerPre624(serverData);
                }

                // Fields with different names (Object mapping paradigm: KEY fieldname in JSON from server -> VALUE => fieldname in JSON transmitted to View)
                ListDictionary tStringMap = new ListDictionary();
                ListDictionary tArrayMap = new ListDictionary();
                ListDictionary tIntMap = new ListDictionary();
                ListDictionary tBoolMap = new ListDictionary();

                // A missing "culture" key leaves GetValue with nothing to convert, so this line
                // throws and the catch logs and rethrows.
                JObject translatedCultureData = serverData.GetValue("culture").ToObject<JObject>();

                JObject mobileData = translatedCultureData.GetValue("MobileData").ToObject<JObject>();
                JObject domainData = translatedCultureData.GetValue("DomainData").ToObject<JObject>();
                JObject commonData = translatedCultureData.GetValue("CommonData").ToObject<JObject>();
                JObject uiData = new JObject();

                // Data Mapping + Calculated data
                ///////////////////////////////////////////////////////////////////////////////////////////////////////////////////
                string ourLogoURL = commonData["OptanonLogo"].ToString();
                if (mobileData != null)
                {
                    string mobileDataLogoURL = mobileData["bannerData"]["logo"]["url"].ToObject<string>();
                    if (mobileDataLogoURL != null && mobileDataLogoURL != String.Empty && mobileDataLogoURL.ToLower().StartsWith("http"))
                    {
                        ourLogoURL = mobileDataLogoURL;
                    }
                }

                // Ticks make the file name new on every build, e.g.
                // ".../bannerBrandingLogo_638000000000000000.png". The path is saved to
                // Preferences before the download, so the stored path names the file this call is
                // about to write.
                string brandingLogoPath = string.Format("{0}/bannerBrandingLogo_{1}.png", m_SolviTro_ImagesDirectory, DateTime.Now.Ticks);
                DirectoryInfo dirInfo = new DirectoryInfo(m_SolviTro_ImagesDirectory);
                
                this.Preferences.Set("brandingLogoPath", brandingLogoPath);
                // Old logos are removed before the download, so the new file, which does not exist
                // yet, is never deleted. The prefix also matches the fixed-name file written by
                // the pre-6.24 builder, e.g. "bannerBrandingLogo.png".
                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    if(file.Name.StartsWith("bannerBrandingLogo")) File.Delete(file.FullName);
                }
                // The download is synchronous and runs on every call, with no cache check. If it
                // fails, the exception reaches the catch and no banner data is returned.
                sharedWebClient.DownloadFile(new Uri(ourLogoURL), brandingLogoPath);
                uiData["logoLocalPathForBanner"] = brandingLogoPath;

                // Each map entry pairs a dotted path inside MobileData with the key to write in
                // uiData. The loops further down read these maps in insertion order and fill in
                // typed defaults. ListDictionary.Add throws on a duplicate key, so every path may
                // appear only once.
                tStringMap.Add("bannerData.general.layoutHeight", "layoutHeight");
                tStringMap.Add("bannerData.general.backgroundColor", "backgroundColor");
                tStringMap.Add("bannerData.general.backgroundColorDark", "backgroundColorDark");
                // Pattern used for each "Calculated" colour: isDarkMode picks the Dark or the
                // light variant. The raw pair is still mapped as well, so the view gets all three
                // values.
                uiData["backgroundColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["general"]["backgroundColorDark"].ToString() : mobileData["bannerData"]["general"]["backgroundColor"].ToString();
                tBoolMap.Add("bannerData.logo.show", "logoShow");
                tStringMap.Add("bannerData.logo.url", "logoURL");
                tIntMap.Add("bannerData.summary.title.fontSize", "titleFontSize");
                tBoolMap.Add("bannerData.summary.title.show", "titleShow");
                tStringMap.Add("bannerData.summary.title.text", "titleText");
                tStringMap.Add("bannerData.summary.title.textAlign", "titleTextAlign");
                tStringMap.Add("bannerData.summary.title.textColor", "titleTextColor");
                tStringMap.Add("bannerData.summary.title.textColorDark", "titleTextColorDark");
                uiData["titleTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["summary"]["title"]["textColorDark"].ToString() : mobileData["bannerData"]["summary"]["title"]["textColor"].ToString();
                tIntMap.Add("bannerData.summary.description.fontSize", "descriptionFontSize");
                tBoolMap.Add("bannerData.summary.description.show", "descriptionShow");
                tStringMap.Add("bannerData.summary.description.text", "descriptionText");
                tStringMap.Add("bannerData.summary.description.textAlign", "descriptionTextAlign");
                tStringMap.Add("bannerData.summary.description.textColor", "descriptionTextColor");
                tStringMap.Add("bannerData.summary.description.textColorDark", "descriptionTextColorDark");
                uiData["descriptionTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["summary"]["description"]["textColorDark"].ToString() : mobileData["bannerData"]["summary"]["description"]["textColor"].ToString();                                                                                                                                                  
                tIntMap.Add("bannerData.summary.additionalDescription.fontSize", "additionalDescriptionFontSize");
                tBoolMap.Add("bannerData.summary.additionalDescription.show", "additionalDescriptionShow");
                tStringMap.Add("bannerData.summary.additionalDescription.text", "additionalDescriptionText");
                tStringMap.Add("bannerData.summary.additionalDescription.textAlign", "additionalDescriptionTextAlign");
                tStringMap.Add("bannerData.summary.additionalDescription.textColor", "additionalDescriptionTextColor");
                tStringMap.Add("bannerData.summary.additionalDescription.textColorDark", "additionalDescriptionTextColorDark");
                uiData["additionalDescriptionTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["summary"]["additionalDescription"]["textColorDark"].ToString() : mobileData["bannerData"]["summary"]["additionalDescription"]["textColor"].ToString();
                // Placement comes from DomainData rather than MobileData and is copied as text
                // without a default.
                uiData["additionalDescriptionPlacement"] = domainData["BannerAdditionalDescPlacement"].ToString();
                tStringMap.Add("bannerData.summary.dpdTitle.text", "dpdTitle");
                tStringMap.Add("bannerData.summary.dpdDescription.text", "dpdDescription");
                tStringMap.Add("bannerData.buttons.closeButton.color", "closeButtonColor");
                tStringMap.Add("bannerData.buttons.closeButton.colorDark", "closeButtonColorDark");
                uiData["closeButtonColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["closeButton"]["colorDark"].ToString() : mobileData["bannerData"]["buttons"]["closeButton"]["color"].ToString();
                tBoolMap.Add("bannerData.buttons.closeButton.showAsLink", "closeButtonShowAsLink");
                tStringMap.Add("bannerData.buttons.closeButton.borderRadius", "closeButtonBorderRadius");
                tStringMap.Add("bannerData.buttons.closeButton.fontSize", "closeButtonFontSize");
                tBoolMap.Add("bannerData.buttons.closeButton.show", "closeButtonShow");
                tBoolMap.Add("bannerData.buttons.closeButton.showText", "closeButtonShowText");
                tStringMap.Add("bannerData.buttons.closeButton.text", "closeButtonText");
                tStringMap.Add("bannerData.buttons.closeButton.textColor", "closeButtonTextColor");
                tStringMap.Add("bannerData.buttons.closeButton.textColorDark", "closeButtonTextColorDark");
                uiData["closeButtonTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["closeButton"]["textColorDark"].ToString() : mobileData["bannerData"]["buttons"]["closeButton"]["textColor"].ToString();
                // Empty colours fall back to the summary description's colours, but only for the
                // empty side. Example: textColor "" and textColorDark "#FFFFFF" give light mode
                // the description's textColor and dark mode "#FFFFFF". If both are empty, only
                // this first branch runs, so dark mode keeps "".
                if (mobileData["bannerData"]["buttons"]["closeButton"]["textColor"].ToString() == "")
                {
                    uiData["closeButtonTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["closeButton"]["textColorDark"].ToString() : mobileData["bannerData"]["summary"]["description"]["textColor"].ToString();
                }
                else if (mobileData["bannerData"]["buttons"]["closeButton"]["textColorDark"].ToString() == "")
                {
                    // Reached only when textColor is non-empty and textColorDark is "". Dark mode
                    // then takes the description's textColorDark, and light mode keeps the
                    // button's own textColor.
                    uiData["closeButtonTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["summary"]["description"]["textColorDark"].ToString() : mobileData["bannerData"]["buttons"]["closeButton"]["textColor"].ToString();
                }

                // The accept-all, reject-all and show-preferences button blocks share one layout:
                // radius, colour pair, font size, visibility, text and text colour pair, each with
                // its own "Calculated" pick.
                tStringMap.Add("bannerData.buttons.acceptAll.borderRadius", "acceptAllButtonBorderRadius");
                tStringMap.Add("bannerData.buttons.acceptAll.color", "acceptAllButtonColor");
                tStringMap.Add("bannerData.buttons.acceptAll.colorDark", "acceptAllButtonColorDark");
                uiData["acceptAllButtonColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["acceptAll"]["colorDark"].ToString() : mobileData["bannerData"]["buttons"]["acceptAll"]["color"].ToString();
                tIntMap.Add("bannerData.buttons.acceptAll.fontSize", "acceptAllButtonFontSize");
                tBoolMap.Add("bannerData.buttons.acceptAll.show", "acceptAllButtonShow");
                tStringMap.Add("bannerData.buttons.acceptAll.text", "acceptAllButtonText");
                tStringMap.Add("bannerData.buttons.acceptAll.textColor", "acceptAllButtonTextColor");
                tStringMap.Add("bannerData.buttons.acceptAll.textColorDark", "acceptAllButtonTextColorDark");
                uiData["acceptAllButtonTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["acceptAll"]["textColorDark"].ToString() : mobileData["bannerData"]["buttons"]["acceptAll"]["textColor"].ToString();

                tStringMap.Add("bannerData.buttons.rejectAll.borderRadius", "rejectAllButtonBorderRadius");
                tStringMap.Add("bannerData.buttons.rejectAll.color", "rejectAllButtonColor");
                tStringMap.Add("bannerData.buttons.rejectAll.colorDark", "rejectAllButtonColorDark");
                uiData["rejectAllButtonColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["rejectAll"]["colorDark"].ToString() : mobileData["bannerData"]["buttons"]["rejectAll"]["color"].ToString();
                tIntMap.Add("bannerData.buttons.rejectAll.fontSize", "rejectAllButtonFontSize");
                tBoolMap.Add("bannerData.buttons.rejectAll.show", "rejectAllButtonShow");
                tStringMap.Add("bannerData.buttons.rejectAll.text", "rejectAllButtonText");
                tStringMap.Add("bannerData.buttons.rejectAll.textColor", "rejectAllButtonTextColor");
                tStringMap.Add("bannerData.buttons.rejectAll.textColorDark", "rejectAllButtonTextColorDark");
                uiData["rejectAllButtonTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["rejectAll"]["textColorDark"].ToString() : mobileData["bannerData"]["buttons"]["rejectAll"]["textColor"].ToString();

                tStringMap.Add("bannerData.buttons.showPreferences.borderRadius", "showPreferencesButtonBorderRadius");
                tStringMap.Add("bannerData.buttons.showPreferences.color", "showPreferencesButtonColor");
                tStringMap.Add("bannerData.buttons.showPreferences.colorDark", "showPreferencesButtonColorDark");
                uiData["showPreferencesButtonColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["showPreferences"]["colorDark"].ToString() : mobileData["bannerData"]["buttons"]["showPreferences"]["color"].ToString();
                tIntMap.Add("bannerData.buttons.showPreferences.fontSize", "showPreferencesButtonFontSize");
                tBoolMap.Add("bannerData.buttons.showPreferences.show", "showPreferencesButtonShow");
                tBoolMap.Add("bannerData.buttons.showPreferences.showAsLink", "showPreferencesButtonShowAsLink");
                // This button text is taken from DomainData's AlertMoreInfoText instead of a
                // MobileData path. The same source feeds manageMySettingsText further down, so the
                // two labels always match.
                uiData["showPreferencesButtonText"] = domainData["AlertMoreInfoText"].ToString();
                tStringMap.Add("bannerData.buttons.showPreferences.textColor", "showPreferencesButtonTextColor");
                tStringMap.Add("bannerData.buttons.showPreferences.textColorDark", "showPreferencesButtonTextColorDark");
                uiData["showPreferencesButtonTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["showPreferences"]["textColorDark"].ToString() : mobileData["bannerData"]["buttons"]["showPreferences"]["textColor"].ToString();

                // Both vendorListText and vendorListTextNonIAB are passed on, leaving the choice
                // between them to the view.
                tBoolMap.Add("bannerData.buttons.vendorList.show", "vendorListShow");
                tStringMap.Add("bannerData.buttons.vendorList.text", "vendorListText");
                tStringMap.Add("bannerData.buttons.vendorList.textNonIAB", "vendorListTextNonIAB");
                tStringMap.Add("bannerData.buttons.vendorList.textColor", "vendorListTextColor");
                tStringMap.Add("bannerData.buttons.vendorList.textColorDark", "vendorListTextColorDark");
                uiData["vendorListTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["buttons"]["vendorList"]["textColorDark"].ToString() : mobileData["bannerData"]["buttons"]["vendorList"]["textColor"].ToString();

                tStringMap.Add("bannerData.links.policyLink.show", "policyLinkShow");
                tStringMap.Add("bannerData.links.policyLink.text", "policyLinkText");
                tStringMap.Add("bannerData.links.policyLink.textAlign", "policyLinkTextAlign");
                tIntMap.Add("bannerData.links.policyLink.fontSize", "policyLinkFontSize");
                tStringMap.Add("bannerData.links.policyLink.textColor", "policyLinkTextColor");
                tStringMap.Add("bannerData.links.policyLink.textColorDark", "policyLinkTextColorDark");
                uiData["policyLinkTextColorCalculated"] = (this.isDarkMode) ? mobileData["bannerData"]["links"]["policyLink"]["textColorDark"].ToString() : mobileData["bannerData"]["links"]["policyLink"]["textColor"].ToString();
                tStringMap.Add("bannerData.links.policyLink.url", "policyLinkURL");

                // Both keys are always present: below 6.34 they are set to empty strings instead
                // of being read from DomainData.
                if (sdkVersionDbl() >= 6.34)
                {
                    uiData["bannerCloseButtonText"] = domainData["BannerCloseButtonText"].ToString();
                    uiData["pcPrivacyLinkActionAriaLabel"] = domainData["PCPrivacyLinkActionAriaLabel"].ToString();
                } else { 
                    uiData["bannerCloseButtonText"] = "";
                    uiData["pcPrivacyLinkActionAriaLabel"] = "";
                }

                // String fields default to null. SelectToken is reached only when PathExists
                // accepts the path. A dotted key such as "bannerData.general.layoutHeight" walks
                // the nested MobileData objects.
                foreach (DictionaryEntry item in tStringMap)
                {
                    string data = null;
                    if (this.PathExists(mobileData, item.Key.ToString()))
                    {
                        data = mobileData.SelectToken(item.Key.ToString()).ToString();
                    }

                    uiData[item.Value] = data;
                }

                foreach (DictionaryEntry item in tArrayMap)
                {
                }

                // Integer fields default to 0 when the path is absent. A present value that cannot
                // convert to int throws into the catch instead of falling back.
                foreach (DictionaryEntry item in tIntMap)
                {
                    int data = 0;
                    if (this.PathExists(mobileData, item.Key.ToString()))
                    {
                        data = mobileData.SelectToken(item.Key.ToString()).ToObject<int>();
                    }

                    uiData[item.Value] = data;
                }

                // Boolean fields default to false when the path is absent. A present value is
                // converted with ToObject<bool>.
                foreach (DictionaryEntry item in tBoolMap)
                {
                    bool data = false;
                    if (this.PathExists(mobileData, item.Key.ToString()))
                    {
                        data = mobileData.SelectToken(item.Key.ToString()).ToObject<bool>();
                    }

                    uiData[item.Value] = data;
                }
                // Depends on the string loop having already written dpdDescription: any text gives
                // true, "" gives false.
                uiData["dpdShow"] = (uiData["dpdDescription"].ToString().Length > 0);
                // These keys have the same names as in the pre-6.24 output, so the view can read
                // them from either builder.
                uiData["bannerTitle"] = domainData["BannerTitle"].ToString();
                uiData["bannerNoticeText"] = domainData["AlertNoticeText"].ToString();
                // The visibility flags are read from CommonData and DomainData, apart from the
                // MobileData show flags mapped above, and are converted with ToObject<bool>.
                uiData["showManageMySettingsButton"] = commonData["ShowBannerCookieSettings"].ToObject<bool>();
                uiData["manageMySettingsText"] = domainData["AlertMoreInfoText"].ToString();
                uiData["showRejectAllButton"] = domainData["BannerShowRejectAllButton"].ToObject<bool>();
                uiData["rejectAllText"] = domainData["BannerRejectAllButtonText"].ToString();
                uiData["showAcceptAllButton"] = commonData["ShowBannerAcceptButton"].ToObject<bool>();
                uiData["acceptAllText"] = domainData["AlertAllowCookiesText"].ToString();
                uiData["bannerIABPartnersLink"] = domainData["BannerIABPartnersLink"].ToString();

                return uiData;
            }
            catch (Exception ex)
            {
                // The full exception text is logged and the exception is rethrown, so callers
                // still see the failure.
                OTSDK_logger("buildDataForBanner error -> " + ex.ToString());
                throw ex;
            }

        }

        /// <summary>
        /// Builds the smaller banner data set used for SDK versions below 6.24. It has no catch of
        /// its own, so exceptions go straight to buildDataForBanner's catch, which logs and
        /// rethrows them.
        /// </summary>
        private JObject buildDataForBannerPre624(JObject serverData)
        {
             JObject translatedCultureData = serverData.GetValue("culture").ToObject<JObject>();
             JObject domainData = translatedCultureData.GetValue("DomainData").ToObject<JObject>();
             JObject commonData = translatedCultureData.GetValue("CommonData").ToObject<JObject>();
             JObject mobileData = translatedCultureData.GetValue("MobileData").ToObject<JObject>();
             JObject uiData = new JObject();

             // Same logo choice as the newer builder: a MobileData URL starting with "http"
             // replaces the CommonData default.
             string ourLogoURL = commonData["OptanonLogo"].ToString();
             if (mobileData != null)
             {
                 string mobileDataLogoURL = mobileData["bannerData"]["logo"]["url"].ToObject<string>();
                 if (mobileDataLogoURL != null && mobileDataLogoURL != String.Empty && mobileDataLogoURL.ToLower().StartsWith("http"))
                 {
                     ourLogoURL = mobileDataLogoURL;
                 }
             }

             // The last downloaded URL is cached in Preferences. The "-1" default can never equal
             // a chosen URL, so the first run always downloads. The same URL is not downloaded
             // again.
             string otBrandingLogoURL = Preferences.Get("SolviTro_brandingLogoURL", "-1");
             if (otBrandingLogoURL != ourLogoURL)
             {
               string brandingLogoPath = string.Format("{0}/{1}{2}", m_SolviTro_ImagesDirectory, "bannerBrandingLogo", Path.GetExtension(new Uri(ourLogoURL).AbsolutePath));
                 Preferences.Set("brandingLogoPath", brandingLogoPath);
                 sharedWebClient.DownloadFile(new Uri(ourLogoURL), brandingLogoPath);
                 // The URL is recorded only after DownloadFile returns, so a failed download
                 // leaves the old URL and is tried again on the next call.
                 Preferences.Set("SolviTro_brandingLogoURL", ourLogoURL);
             }

             // Always empty here. Only the 6.24+ builder reads the background colour from
             // MobileData.
             uiData["backgroundColor"] = "";
             uiData["bannerTitle"] = domainData["BannerTitle"].ToString();
             uiData["bannerNoticeText"] = domainData["AlertNoticeText"].ToString();
             uiData["showManageMySettingsButton"] = commonData["ShowBannerCookieSettings"].ToObject<bool>();
             uiData["manageMySettingsText"] = domainData["AlertMoreInfoText"].ToString();
             uiData["showRejectAllButton"] = domainData["BannerShowRejectAllButton"].ToObject<bool>();
             uiData["rejectAllText"] = domainData["BannerRejectAllButtonText"].ToString();
             uiData["showAcceptAllButton"] = commonData["ShowBannerAcceptButton"].ToObject<bool>();
             uiData["acceptAllText"] = domainData["AlertAllowCookiesText"].ToString();
             // The DPD fields use different keys from the newer builder: bannerDPDTitle and
             // bannerDPDDescription. The description stays a JArray, and no dpdShow flag is
             // derived.
             uiData["bannerDPDTitle"] = domainData["BannerDPDTitle"].ToString();
             uiData["bannerDPDDescription"] = domainData["BannerDPDDescription"].ToObject<JArray>();
             uiData["bannerIABPartnersLink"] = domainData["BannerIABPartnersLink"].ToString();

             // Preference-center texts appear only in this older output. The 6.24+ builder sets no
             // such keys.
             uiData["preferenceCenterMainText"] = domainData["MainText"].ToString();
             uiData["preferenceCenterMainInfotext"] = domainData["MainInfoText"].ToString();

             return uiData;
        }
    }
}
