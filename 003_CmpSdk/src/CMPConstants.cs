/*
 * Gathers, as internal consts, the strings the SDK uses to look up node and field names in
 * downloaded JSON, the dot-separated paths into MobileData and the keys of the vendor list UI
 * data, plus two version numbers. Many values repeat across these groups, and the MobileData paths
 * spell out node names that are also declared here separately. Because these are consts, each
 * value is compiled into the code that uses it, and the class keeps no state.
 */
namespace SolviTro
{
    /// <summary>
    /// Names the SDK looks up in the downloaded data (culture/domain nodes, MobileData paths, the IAB vendor list)
    /// and the keys it gives the vendor list UI data.
    /// </summary>
    internal static class CMPConstants
    {
        // Versions compared with sdkVersionDbl() (apiVersion major.minor).
        internal const double VERSION_6_24 = 6.24;
        /// <summary>
        /// Held as doubles, so a version check is a plain numeric comparison. For example, an
        /// apiVersion of 6.3 is above VERSION_6_24 and below VERSION_6_34.
        /// </summary>
        internal const double VERSION_6_34 = 6.34;

        // server data: nodes.
        internal const string CULTURE = "culture";
        /// <summary>
        /// DomainData, CommonData and MobileData begin with a capital letter, while the other node
        /// names in this group are camelCase. A case-sensitive JSON lookup finds each one only with
        /// the exact casing shown.
        /// </summary>
        internal const string DOMAINDATA = "DomainData";
        internal const string COMMONDATA = "CommonData";
        internal const string MOBILEDATA = "MobileData";
        /// <summary>
        /// PREFERENCECENTERDATA, VENDORLIST, GENERAL, FILTER, SEARCHBAR, SUMMARY, BUTTONS,
        /// SAVEPREFERENCESBUTTON, PURPOSELISTITEM, LINKS and POLICYLINK are the same segments that
        /// the *_MOBILEDATA paths below write out literally. Changing one of these values does not
        /// change those paths.
        /// </summary>
        internal const string PREFERENCECENTERDATA = "preferenceCenterData";
        internal const string VENDORLIST = "vendorList";
        internal const string GENERAL = "general";
        internal const string FILTER = "filter";
        internal const string SEARCHBAR = "searchBar";
        internal const string SUMMARY = "summary";
        internal const string DESCRIPTION = "description";
        internal const string BUTTONS = "buttons";
        internal const string SAVEPREFERENCESBUTTON = "savePreferencesButton";
        internal const string PURPOSELISTITEM = "purposeListItem";
        internal const string LINKS = "links";
        internal const string POLICYLINK = "policyLink";
        /// <summary>
        /// Each colour name from here on has a twin that differs only by a trailing "Dark", as in
        /// color/colorDark or textColor/textColorDark.
        /// </summary>
        internal const string COLOR = "color";
        internal const string COLORDARK = "colorDark";
        internal const string ONCOLOR = "onColor";
        internal const string ONCOLORDARK = "onColorDark";
        internal const string BACKGROUNDCOLOR = "backgroundColor";
        internal const string BACKGROUNDCOLORDARK = "backgroundColorDark";
        internal const string TEXTCOLOR = "textColor";
        internal const string TEXTCOLORDARK = "textColorDark";
        internal const string TITLETEXTCOLOR = "titleTextColor";
        internal const string TITLETEXTCOLORDARK = "titleTextColorDark";
        internal const string TOGGLEACTIVECOLOR = "toggleActiveColor";
        internal const string TOGGLEACTIVECOLORDARK = "toggleActiveColorDark";
        internal const string TOGGLEINACTIVECOLOR = "toggleInactiveColor";
        internal const string TOGGLEINACTIVECOLORDARK = "toggleInactiveColorDark";

        // server data: groups.
        internal const string GROUPS = "groups";
        /// <summary>
        /// OptanonGroupId, Parent and GroupNameMobile are PascalCase, but isParent is camelCase.
        /// PARENT and ISPARENT are therefore two distinct keys, not spellings of one key.
        /// </summary>
        internal const string OPTANONGROUPID = "OptanonGroupId";
        internal const string PARENT = "Parent";
        internal const string ISPARENT = "isParent";
        internal const string GROUPNAMEMOBILE = "GroupNameMobile";
        /// <summary>
        /// The four V2 values each end in an underscore, unlike every other string in this class.
        /// </summary>
        internal const string IABV2 = "IABV2_";
        internal const string ISPV2 = "ISPV2_";
        internal const string IFEV2 = "IFEV2_";
        internal const string ISFV2 = "ISFV2_";

        // server data: DomainData texts (REJECTALLBUTTONTEXT, SHOWREJECTALLBUTTON, the filter texts, VENDORLISTSEARCHTITLE,
        // PCENTERBACKTEXT and the aria labels are also the keys of the vendor list UI data).
        internal const string PCVENDORLIST = "PCenterVendorsListText";
        internal const string CONFIRMTEXT = "ConfirmText";
        internal const string REJECTALLBUTTONTEXT = "PCenterRejectAllButtonText";
        internal const string SHOWREJECTALLBUTTON = "PCenterShowRejectAllButton";
        internal const string APPLYFILTERSTEXT = "PCenterApplyFiltersText";
        internal const string CLEARFILTERSTEXT = "PCenterClearFiltersText";
        internal const string CANCELFILTERSTEXT = "PCenterCancelFiltersText";
        internal const string GOOGLEVENDORSTEXT = "PCGoogleVendorsText";
        internal const string IABVENDORSTEXT = "PCIABVendorsText";
        internal const string VENDORLISTSEARCHTITLE = "PCenterVendorListSearch";
        /// <summary>
        /// The lifespan texts are split into separate singular and plural keys for day and month.
        /// The UI data group below repeats that same day/days/month/months split.
        /// </summary>
        internal const string PCENTERVENDORLISTLIFESPAN = "PCenterVendorListLifespan";
        internal const string PCENTERVENDORLISTLIFESPANDAY = "PCenterVendorListLifespanDay";
        internal const string PCENTERVENDORLISTLIFESPANDAYS = "PCenterVendorListLifespanDays";
        internal const string PCENTERVENDORLISTLIFESPANMONTH = "PCenterVendorListLifespanMonth";
        internal const string PCENTERVENDORLISTLIFESPANMONTHS = "PCenterVendorListLifespanMonths";
        internal const string PCENTERVENDORLISTNONCOOKIEUSAGE = "PCenterVendorListNonCookieUsage";
        internal const string PCENTERVIEWPRIVACYPOLICYTEXT = "PCenterViewPrivacyPolicyText";
        internal const string PCENTERBACKTEXT = "PCenterBackText";
        internal const string VENDORLIST_FILTERSELECTED_ARIALABEL = "PCVendorListFilterSelectedAriaLabel";
        internal const string VENDORLIST_FILTERUNSELECTED_ARIALABEL = "PCVendorListFilterUnselectedAriaLabel";
        internal const string VENDORLIST_PRIVACYLINK_ARIALABEL = "PCVendorListPrivacyLinkAriaLabel";
        /// <summary>
        /// Unlike the PC/PCenter names around it, this value is lower case and hyphenated.
        /// </summary>
        internal const string CONSENT_OPT_OUT = "opt-out";

        // server data: CommonData texts.
        internal const string BCONSENTPURPOSESTEXT = "BConsentPurposesText";
        /// <summary>
        /// Each B*Text name in this group has a UI data key below that ends the same way:
        /// consentPurposesText, specialPurposesText, featuresText, specialFeaturesText,
        /// legitimateInterestText and consentText.
        /// </summary>
        internal const string BSPECIALPURPOSESTEXT = "BSpecialPurposesText";
        internal const string BFEATURESTEXT = "BFeaturesText";
        internal const string BSPECIALFEATURESTEXT = "BSpecialFeaturesText";
        internal const string BLEGITINTERESTTEXT = "BLegitInterestText";
        internal const string BCONSENTTEXT = "BConsentText";

        // IAB global vendor list.
        internal const string VENDORS = "vendors";
        internal const string ID = "id";
        internal const string PURPOSES = "purposes";
        internal const string LEGIINTPURPOSES = "legIntPurposes";
        internal const string SPECIAL_PURPOSES = "specialPurposes";
        internal const string FEATURES = "features";
        internal const string SPECIAL_FEATURES = "specialFeatures";
        internal const string STACKS = "stacks";

        // paths in MobileData.
        internal const string VENDORLIST_PAGEHEADERTITLE_MOBILEDATA = "preferenceCenterData.vendorList.general.pageHeaderTitle";
        /// <summary>
        /// Each path starts at the MobileData root and uses dots to separate node names. For
        /// example, VENDORLIST_FILTER_ONCOLOR_MOBILEDATA walks preferenceCenterData, vendorList,
        /// general, filter and onColor, the same segments as PREFERENCECENTERDATA, VENDORLIST,
        /// GENERAL, FILTER and ONCOLOR above.
        /// </summary>
        internal const string VENDORLIST_ALLOWALLCONSENTTEXT_MOBILEDATA = "preferenceCenterData.vendorList.general.allowAllConsentText";
        internal const string VENDORLIST_FILTER_ONCOLOR_MOBILEDATA = "preferenceCenterData.vendorList.general.filter.onColor";
        internal const string VENDORLIST_FILTER_ONCOLORDARK_MOBILEDATA = "preferenceCenterData.vendorList.general.filter.onColorDark";
        internal const string VENDORLIST_FILTER_COLOR_MOBILEDATA = "preferenceCenterData.vendorList.general.filter.color";
        internal const string VENDORLIST_FILTER_COLORDARK_MOBILEDATA = "preferenceCenterData.vendorList.general.filter.colorDark";
        internal const string VENDORLIST_GENERAL_SEARCHBAR_TEXTCOLOR_MOBILEDATA = "preferenceCenterData.vendorList.general.searchBar.textColor";
        internal const string VENDORLIST_GENERAL_SEARCHBAR_TEXTCOLORDARK_MOBILEDATA = "preferenceCenterData.vendorList.general.searchBar.textColorDark";
        internal const string VENDORLIST_GENERAL_SEARCHBAR_SEARCHPLACEHOLDER_MOBILEDATA = "preferenceCenterData.vendorList.general.searchBar.searchPlaceholder";
        internal const string VENDORLIST_GENERAL_SEARCHBAR_NORESULTS_MOBILEDATA = "preferenceCenterData.vendorList.general.searchBar.noResults";
        internal const string VENDORLIST_GENERAL_SEARCHBAR_RESULTSTOTAL_MOBILEDATA = "preferenceCenterData.vendorList.general.searchBar.resultsTotal";
        /// <summary>
        /// This path runs under vendorList.general.searchBar even though the constant's name has no
        /// GENERAL. Only a dark background path is defined for the search bar; it has no light one.
        /// </summary>
        internal const string VENDORLIST_SEARCHBAR_BACKGROUNDCOLORDARK_MOBILEDATA = "preferenceCenterData.vendorList.general.searchBar.backgroundColorDark";
        /// <summary>
        /// The GENERAL_* paths sit at preferenceCenterData.general, one level above
        /// vendorList.general. Leaf names such as backgroundColor appearing under both parents are
        /// therefore different paths.
        /// </summary>
        internal const string GENERAL_BACKGROUNDCOLOR_MOBILEDATA = "preferenceCenterData.general.backgroundColor";
        internal const string GENERAL_BACKGROUNDCOLORDARK_MOBILEDATA = "preferenceCenterData.general.backgroundColorDark";
        internal const string GENERAL_TOGGLEACTIVECOLOR_MOBILEDATA = "preferenceCenterData.general.toggleActiveColor";
        internal const string GENERAL_TOGGLEACTIVECOLORDARK_MOBILEDATA = "preferenceCenterData.general.toggleActiveColorDark";
        internal const string GENERAL_TOGGLEINACTIVECOLOR_MOBILEDATA = "preferenceCenterData.general.toggleInactiveColor";
        internal const string GENERAL_TOGGLEINACTIVECOLORDARK_MOBILEDATA = "preferenceCenterData.general.toggleInactiveColorDark";
        internal const string GENERAL_LINEBREAKCOLOR_MOBILEDATA = "preferenceCenterData.general.lineBreakColor";
        /// <summary>
        /// The purposeListItem paths hang directly off preferenceCenterData, not under vendorList.
        /// </summary>
        internal const string PURPOSELISTITEM_TITLEFONTSIZE_MOBILEDATA = "preferenceCenterData.purposeListItem.titleFontSize";
        internal const string PURPOSELISTITEM_TITLETEXTALIGN_MOBILEDATA = "preferenceCenterData.purposeListItem.titleTextAlign";
        internal const string PURPOSELISTITEM_TITLETEXTCOLOR_MOBILEDATA = "preferenceCenterData.purposeListItem.titleTextColor";
        internal const string PURPOSELISTITEM_TITLETEXTCOLORDARK_MOBILEDATA = "preferenceCenterData.purposeListItem.titleTextColorDark";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_BORDERRADIUS_MOBILEDATA = "preferenceCenterData.buttons.savePreferencesButton.borderRadius";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_COLOR_MOBILEDATA = "preferenceCenterData.buttons.savePreferencesButton.color";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_COLORDARK_MOBILEDATA = "preferenceCenterData.buttons.savePreferencesButton.colorDark";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_FONTSIZE_MOBILEDATA = "preferenceCenterData.buttons.savePreferencesButton.fontSize";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLOR_MOBILEDATA = "preferenceCenterData.buttons.savePreferencesButton.textColor";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLORDARK_MOBILEDATA = "preferenceCenterData.buttons.savePreferencesButton.textColorDark";
        internal const string SUMMARY_TITLE_FONTSIZE_MOBILEDATA = "preferenceCenterData.summary.title.fontSize";
        /// <summary>
        /// Both of these paths run through a googleVendors node, which has no constant of its own
        /// here. The GENERAL in their names is the node below it.
        /// </summary>
        internal const string GENERAL_SHOW_MOBILEDATA = "preferenceCenterData.googleVendors.general.show";
        internal const string GENERAL_TEXT_GOOGLEVENDOR_MOBILEDATA = "preferenceCenterData.googleVendors.general.text";
        internal const string POLICYLINK_FONTSIZE_MOBILEDATA = "preferenceCenterData.links.policyLink.fontSize";
        /// <summary>
        /// These policy link constants end in _MOBILE_DATA rather than _MOBILEDATA, so a search for
        /// one spelling misses the other.
        /// </summary>
        internal const string POLICYLINK_SHOW_MOBILE_DATA = "preferenceCenterData.links.policyLink.show";
        internal const string POLICYLINK_TEXT_MOBILE_DATA = "preferenceCenterData.links.policyLink.text";
        internal const string POLICYLINK_TEXTALIGN_MOBILE_DATA = "preferenceCenterData.links.policyLink.textAlign";
        internal const string POLICYLINK_TEXTCOLOR_MOBILE_DATA = "preferenceCenterData.links.policyLink.textColor";
        internal const string POLICYLINK_TEXTCOLORDARK_MOBILE_DATA = "preferenceCenterData.links.policyLink.textColorDark";
        internal const string POLICYLINK_URL_MOBILE_DATA = "preferenceCenterData.links.policyLink.url";

        // vendor list UI data (dataForVendorList).
        internal const string TITLE = "title";
        /// <summary>
        /// Several keys in this group repeat values from the node-name group.
        /// VENDORLIST_BACKGROUNDCOLOR(DARK) equals BACKGROUNDCOLOR(DARK), and
        /// TOGGLE_ACTIVE_COLOR(DARK) and TOGGLE_INACTIVE_COLOR(DARK) equal TOGGLEACTIVECOLOR(DARK)
        /// and TOGGLEINACTIVECOLOR(DARK).
        /// </summary>
        internal const string CONFIRMCHOICESBUTTONTEXT = "confirmMyChoiceButtonText";
        internal const string SHOWLEGITINTONTOGGLEVENDOR = "shouldShowLegitimateInterestToggleForVendor";
        internal const string SHOWCONSENTTOGGLEVENDOR = "shouldShowConsentToggleForVendor";
        internal const string LITOGGLEON = "vendorLegitimateInterestToggleIsOn";
        internal const string CONSENTTOGGLEON = "vendorConsentToggleIsOn";
        internal const string VENDORLIST_PAGEHEADERTITLE = "pageHeaderTitle";
        internal const string VENDORLIST_ALLOWALLCONSENTTEXT = "allowAllConsentText";
        internal const string VENDORLIST_FILTER_ONCOLOR = "filterOnColor";
        internal const string VENDORLIST_FILTER_ONCOLORDARK = "filterOnColorDark";
        /// <summary>
        /// Most themed colours here come as three keys: the light value, the Dark value and a
        /// *Calculated key, as with filterOnColor, filterOnColorDark and filterOnColorCalculated.
        /// DESCRIPTIONTEXTCOLOR_CALCULATED has no light or dark key, and the search bar background
        /// has only a dark one.
        /// </summary>
        internal const string VENDORLIST_FILTER_ONCOLOR_CALCULATED = "filterOnColorCalculated";
        internal const string VENDORLIST_FILTER_COLOR = "filterColor";
        internal const string VENDORLIST_FILTER_COLORDARK = "filterColorDark";
        internal const string VENDORLIST_FILTER_COLOR_CALCULATED = "filterColorCalculated";
        internal const string VENDORLIST_BACKGROUNDCOLOR = "backgroundColor";
        internal const string VENDORLIST_BACKGROUNDCOLORDARK = "backgroundColorDark";
        internal const string VENDORLIST_BACKGROUNDCOLOR_CALCULATED = "backgroundColorCalculated";
        internal const string TOGGLE_ACTIVE_COLOR = "toggleActiveColor";
        internal const string TOGGLE_ACTIVE_COLORDARK = "toggleActiveColorDark";
        internal const string TOGGLEACTIVECOLOR_CALCULATED = "toggleActiveColorCalculated";
        internal const string TOGGLE_INACTIVE_COLOR = "toggleInactiveColor";
        internal const string TOGGLE_INACTIVE_COLORDARK = "toggleInactiveColorDark";
        internal const string TOGGLEINACTIVECOLOR_CALCULATED = "toggleInactiveColorCalculated";
        internal const string LISTITEM_TITLEFONTSIZE = "listItemTitleFontSize";
        internal const string LISTITEM_TITLETEXTALIGN = "listItemTitleTextAlign";
        internal const string LISTITEM_TITLETEXTCOLOR = "listItemTitleTextColor";
        internal const string LISTITEM_TITLETEXTCOLORDARK = "listItemTitleTextColorDark";
        internal const string LISTITEM_TITLETEXTCOLOR_CALCULATED = "listItemTitleTextColorCalculated";
        internal const string LINEBREAKCOLOR = "lineBreakColor";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_BORDERRADIUS = "savePreferencesButtonBorderRadius";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_COLOR = "savePreferencesButtonColor";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_COLORDARK = "savePreferencesButtonColorDark";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_COLOR_CALCULATED = "savePreferencesButtonColorCalculated";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_FONTSIZE = "savePreferencesButtonFontSize";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLOR = "savePreferencesButtonTextColor";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLORDARK = "savePreferencesButtonTextColorDark";
        internal const string BUTTONS_SAVEPREFERENCESBUTTON_TEXTCOLOR_CALCULATED = "savePreferencesButtonTextColorCalculated";
        /// <summary>
        /// The UI data key is titleFontSize, while its MobileData path is summary.title.fontSize.
        /// Other keys likewise join path parts into one camelCase word, as policyLinkFontSize does
        /// for links.policyLink.fontSize.
        /// </summary>
        internal const string SUMMARY_TITLE_FONTSIZE = "titleFontSize";
        internal const string DESCRIPTIONTEXTCOLOR_CALCULATED = "descriptionTextColorCalculated";
        internal const string VENDORLIST_CONSENTPURPOSESTEXT = "consentPurposesText";
        internal const string VENDORLIST_SPECIALPURPOSESTEXT = "specialPurposesText";
        internal const string VENDORLIST_FEATURESTEXT = "featuresText";
        internal const string VENDORLIST_SPECIALFEATURESTEXT = "specialFeaturesText";
        internal const string VENDORLIST_LEGITINTREST = "legitimateInterestText";
        internal const string VENDORLIST_CONSENT = "consentText";
        /// <summary>
        /// The day/days and month/months keys match the singular and plural lifespan names in the
        /// DomainData group.
        /// </summary>
        internal const string VENDORLIST_LIFESPAN = "lifespanText";
        internal const string VENDORLIST_LIFESPANDAY = "lifespanDayText";
        internal const string VENDORLIST_LIFESPANDAYS = "lifespanDaysText";
        internal const string VENDORLIST_LIFESPANMONTH = "lifespanMonthText";
        internal const string VENDORLIST_LIFESPANMONTHS = "lifespanMonthsText";
        internal const string VENDORLIST_NONCOOKIEUSAGE = "nonCookieUsageText";
        internal const string VENDORLIST_COOKIEPOLICYTEXT = "cookiePolicyText";
        internal const string VENDORLIST_SEARCHBAR_TEXTCOLOR = "searchBarTextColor";
        internal const string VENDORLIST_SEARCHBAR_TEXTCOLORDARK = "searchBarTextColorDark";
        internal const string VENDORLIST_SEARCHBAR_TEXTCOLOR_CALCULATED = "searchBarTextColorCalculated";
        internal const string VENDORLIST_SEARCHBAR_SEARCHPLACEHOLDER = "searchBarPlaceholder";
        internal const string VENDORLIST_SEARCHBAR_NORESULTS = "searchBarNoResults";
        internal const string VENDORLIST_SEARCHBAR_RESULTSTOTAL = "searchBarResultsTotal";
        internal const string VENDORLIST_SEARCHBAR_BACKGROUNDCOLORDARK = "searchBarBackgroundColorDark";
        internal const string VENDORLIST_SEARCHBAR_BACKGROUNDCOLOR_CALCULATED = "searchBarBackgroundColorCalculated";
        /// <summary>
        /// These pair with GENERAL_SHOW_MOBILEDATA and GENERAL_TEXT_GOOGLEVENDOR_MOBILEDATA, whose
        /// names share less with these keys than the other path/key pairs do.
        /// </summary>
        internal const string GOOGLEVENDORS_SHOW = "googleVendorsShow";
        internal const string GOOGLEVENDORS_TEXT = "googleVendorsText";
        internal const string POLICYLINK_FONTSIZE = "policyLinkFontSize";
        internal const string POLICYLINK_SHOW = "policyLinkShow";
        internal const string POLICYLINK_TEXT = "policyLinkText";
        internal const string POLICYLINK_TEXTALIGN = "policyLinkTextAlign";
        internal const string POLICYLINK_TEXTCOLOR = "policyLinkTextColor";
        internal const string POLICYLINK_TEXTCOLORDARK = "policyLinkTextColorDark";
        internal const string POLICYLINK_TEXTCOLOR_CALCULATED = "policyLinkTextColorCalculated";
        /// <summary>
        /// Ends in an upper-case URL, whereas the path leaf in POLICYLINK_URL_MOBILE_DATA is a
        /// lower-case url.
        /// </summary>
        internal const string POLICYLINK_URL = "policyLinkURL";
        /// <summary>
        /// These five values equal PURPOSES, SPECIAL_PURPOSES, FEATURES, SPECIAL_FEATURES and
        /// STACKS in the IAB vendor list group. They are declared twice, so changing one leaves the
        /// other unchanged.
        /// </summary>
        internal const string VENDORLIST_FEATURES = "features";
        internal const string VENDORLIST_SPECIALFEATURES = "specialFeatures";
        internal const string VENDORLIST_PURPOSES = "purposes";
        internal const string VENDORLIST_SPECIALPURPOSES = "specialPurposes";
        internal const string VENDORLIST_STACKS = "stacks";
        internal const string VENDOR_LIST_FILTER_OPTIONS = "filterOptions";

        // vendor states (getUnsavedVendorListChanges), as in getCurrentVendorStateForUI.
        internal const string CONSENT = "consent";
        /// <summary>
        /// Matched as exact strings. "consent" is the value of no other constant here, although it
        /// begins consentText and consentPurposesText.
        /// </summary>
        internal const string LI = "li";
    }
}
