/*
 * Defines the names of the events the SDK raises and the codes for profile management warnings,
 * plus the argument type passed to SolviTroEventsSubscription handlers.
 */
using System;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    [Serializable]
    public class SolviTroEvent
    {
        public SolviTroEvent()
        {
        }


        /// <summary>
        /// Members have no explicit values, so each takes its position counted from zero; inserting
        /// or reordering entries changes the numbers that any stored or serialized value relies on.
        /// </summary>
        public enum EventNamesEnum
        {
            banner_reject_onClick,
            banner_accept_onClick,
            banner_closeButton_onClick,
            vendor_rejectAll_onClick,
            vendor_acceptAll_onClick,
            vendor_saveChanges_onClick,
            prefCenter_rejectAll_onClick,
            prefCenter_acceptAll_onClick,
            prefCenter_saveChanges_onClick,
            consentProfile_newValuesAvailable,
            cmp_uploadReceiptAvail,
            cmp_unrecoverableError,
            cmp_vendorListDataAvail,
            cmp_gotErrorButWillRetry,
            cmp_TCFV2StringAvail,
            cmp_bannerDataAvail,
            cmp_groupsDataChanged,
            cmp_IABTCF_AddtlConsentAvail,
            cmp_profileManagementWarning,
            cmp_SDKConsentValuesChanged,
            DataChangedForBanner,
            DataChangedForPreferenceCenter,
            DataChangedForvendorList,
            UserProfileSwitched,
            UserProfileCopied,
            UserProfileDeleted,
            UserProfileCreated
        };

        /// <summary>
        /// Numbered explicitly from 1 to 11, so no warning equals the default value 0.
        /// </summary>
        public enum ProfileManagementWarningEnum
        {
            SwitchProfile_LoadedAnonymousUser = 1,
            SwitchProfile_LoadedKnownUser = 2,
            SwitchProfile_MultiProfileConsentIsDisabled = 3,
            SwitchProfile_MaxProfileLimitReached = 4,
            DeleteProfile_Success_ActiveProfileDeletedNowAnonymous = 5,
            DeleteProfile_Success_StoredProfileDeleted = 6,
            DeleteProfile_NoProfileForIDFound = 7,
            RenameProfile_Sucess = 8,
            RenameProfile_NoAnonFound = 9,
            RenameProfile_NewNameAlreadyExists = 10,
            RenameProfile_NoProfileFoundAgainstRenameID = 11
        };
    }

    [Serializable]
    public class SolviTroEventArgs : EventArgs
    {
        /// <summary>
        /// Handlers switch on this value; raiseUIEventWithName fills only this field, leaving
        /// eventPropertybag null and hasException false.
        /// </summary>
        public SolviTroEvent.EventNamesEnum eventName;
        public JObject eventPropertybag;
        public bool hasException;
        public Exception exception;
    }
}
