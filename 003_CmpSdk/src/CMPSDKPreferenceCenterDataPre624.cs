/*
 * Builds the flat uiData object the preference center reads, using the server data's
 * culture.DomainData and culture.CommonData and, when present, culture.MobileData. The logo URL
 * comes from CommonData.OptanonLogo unless MobileData gives an http or https URL. The image is
 * fetched through sharedWebClient into m_SolviTro_ImagesDirectory only when the URL saved in
 * Preferences differs from it or the saved file is gone. The saved path and URL in Preferences are
 * the state carried from one call to the next.
 */
using System;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Preference center data for an apiVersion before 6.24: the groups and the texts of DomainData/CommonData,
        /// with the logo downloaded again only when its URL changed (as buildDataForBannerPre624 does).
        /// </summary>
        internal JObject buildDataForPreferenceCenterPre624(JObject serverData)
        {
            JObject translatedCultureData = serverData.GetValue("culture").ToObject<JObject>();
            JObject domainData = translatedCultureData.GetValue("DomainData").ToObject<JObject>();
            JObject commonData = translatedCultureData.GetValue("CommonData").ToObject<JObject>();
            // MobileData may be absent, so mobileData stays null and the later SelectToken lookups
            // give null, leaving the defaults in place.
            JObject mobileData = translatedCultureData.GetValue("MobileData")?.ToObject<JObject>();
            JObject uiData = new JObject();

            string ourLogoURL = commonData["OptanonLogo"].ToString();
            string mobileDataLogoURL = (string)mobileData?.SelectToken("preferenceCenterData.logo.url");
            // Lowercasing first lets "HTTP" and "https" both pass; an empty or relative value
            // keeps the CommonData logo.
            if (mobileDataLogoURL != null && mobileDataLogoURL.ToLower().StartsWith("http"))
            {
                ourLogoURL = mobileDataLogoURL;
            }

            string brandingLogoPath = Preferences.Get("brandingLogoPath_PC", "");
            // The "-1" default makes the first call always download, and a deleted file forces a
            // download even when the URL is unchanged.
            if (Preferences.Get("SolviTro_brandingLogoURL_PC", "-1") != ourLogoURL || !System.IO.File.Exists(brandingLogoPath))
            {
                brandingLogoPath = string.Format("{0}/{1}{2}", m_SolviTro_ImagesDirectory, "preferenceCenterBrandingLogo", System.IO.Path.GetExtension(new Uri(ourLogoURL).AbsolutePath));
                Preferences.Set("brandingLogoPath_PC", brandingLogoPath);
                sharedWebClient.DownloadFile(new Uri(ourLogoURL), brandingLogoPath);
                // The URL is stored only after DownloadFile returns, so a failed download leaves
                // the old URL and the next call tries again.
                Preferences.Set("SolviTro_brandingLogoURL_PC", ourLogoURL);
            }

            bool sdkLevelOptOutShow = false;
            JToken sdkLevelOptOutShowToken = mobileData?.SelectToken("preferenceCenterData.general.sdkLevelOptOutShow");
            if (sdkLevelOptOutShowToken != null)
            {
                sdkLevelOptOutShow = sdkLevelOptOutShowToken.ToObject<bool>();
            }

            uiData["logoLocalPathForPC"] = brandingLogoPath;
            uiData["sdkLevelOptOutShow"] = sdkLevelOptOutShow;
            uiData["IabLegalTextUrl"] = (string)commonData["IabLegalTextUrl"];
            uiData["preferenceCenterMainText"] = (string)domainData["MainText"];
            uiData["preferenceCenterMainInfotext"] = (string)domainData["MainInfoText"];
            uiData["confirmMyChoiceButtonText"] = (string)domainData[CMPConstants.CONFIRMTEXT];
            uiData["showRejectAllButton"] = domainData[CMPConstants.SHOWREJECTALLBUTTON]?.ToObject<bool>() ?? false;
            uiData["rejectAllText"] = (string)domainData[CMPConstants.REJECTALLBUTTONTEXT];
            uiData["purposeListItemConsentText"] = (string)commonData[CMPConstants.BCONSENTTEXT];
            uiData["purposeListItemLegitInterestText"] = (string)commonData[CMPConstants.BLEGITINTERESTTEXT];
            uiData["LegIntSettings"] = domainData["LegIntSettings"];
            // Groups is required: when it is absent, GetValue returns null and the ToObject call
            // throws.
            uiData["groups"] = domainData.GetValue("Groups").ToObject<JArray>();

            return uiData;
        }
    }
}
