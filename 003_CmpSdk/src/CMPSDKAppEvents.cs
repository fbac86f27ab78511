/*
 * Re-raises certain SDK events under app-facing names on the same event,
 * SolviTroEventsSubscription. The static constructor attaches raiseAppEventFor to that event. Each
 * incoming event whose name maps to an app-facing name is raised again through raiseAppEvent with
 * the same property bag. The new names match no case in the switch, so each re-raised event passes
 * through the handler once more and stops.
 */
using System;
using Newtonsoft.Json.Linq;

namespace SolviTro
{
    public partial class CMPSDK
    {
        /// <summary>
        /// Runs once, before the type is first used. It depends on instance already being set when
        /// it runs.
        /// </summary>
        static CMPSDK()
        {
            // Subscribes before any event is raised, so no data-available or profile events are
            // missed.
            instance.SolviTroEventsSubscription += instance.raiseAppEventFor;
        }

        /// <summary>
        /// The app's view (SolviTroContentView) listens for the DataChangedFor* and UserProfile* names: each time the SDK
        /// announces new banner, preference center or vendor list data, or a profile change, it is announced again under them.
        /// </summary>
        private void raiseAppEventFor(object sender, SolviTroEventArgs e)
        {
            // Event names not listed here, including the app-facing names this handler raises
            // itself, fall through without any action.
            switch (e.eventName)
            {
                case SolviTroEvent.EventNamesEnum.cmp_bannerDataAvail:
                    raiseAppEvent(SolviTroEvent.EventNamesEnum.DataChangedForBanner, e.eventPropertybag);
                    break;
                case SolviTroEvent.EventNamesEnum.cmp_groupsDataChanged:
                    raiseAppEvent(SolviTroEvent.EventNamesEnum.DataChangedForPreferenceCenter, e.eventPropertybag);
                    break;
                case SolviTroEvent.EventNamesEnum.cmp_vendorListDataAvail:
                    raiseAppEvent(SolviTroEvent.EventNamesEnum.DataChangedForvendorList, e.eventPropertybag);
                    break;
                case SolviTroEvent.EventNamesEnum.cmp_profileManagementWarning:
                    // The bag must carry an integer "id", cast to the warning enum. Warning ids
                    // with no case below raise nothing.
                    switch ((SolviTroEvent.ProfileManagementWarningEnum)e.eventPropertybag["id"].ToObject<int>())
                    {
                        case SolviTroEvent.ProfileManagementWarningEnum.SwitchProfile_LoadedAnonymousUser:
                        case SolviTroEvent.ProfileManagementWarningEnum.SwitchProfile_LoadedKnownUser:
                            raiseAppEvent(SolviTroEvent.EventNamesEnum.UserProfileSwitched, e.eventPropertybag);
                            break;
                        case SolviTroEvent.ProfileManagementWarningEnum.DeleteProfile_Success_ActiveProfileDeletedNowAnonymous:
                        case SolviTroEvent.ProfileManagementWarningEnum.DeleteProfile_Success_StoredProfileDeleted:
                            raiseAppEvent(SolviTroEvent.EventNamesEnum.UserProfileDeleted, e.eventPropertybag);
                            break;
                        // Both the anonymous-user and known-user switches count as a profile
                        // switch.
                        case SolviTroEvent.ProfileManagementWarningEnum.RenameProfile_Sucess:
                            // the profile's consents now stand under the new identifier
                            raiseAppEvent(SolviTroEvent.EventNamesEnum.UserProfileCopied, e.eventPropertybag);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds new event args around the same property bag object and raises them on the shared
        /// event. Every subscriber, including raiseAppEventFor, receives them.
        /// </summary>
        private void raiseAppEvent(SolviTroEvent.EventNamesEnum eventName, JObject eventPropertybag)
        {
            SolviTroEventArgs args = new SolviTroEventArgs();
            args.eventName = eventName;
            args.eventPropertybag = eventPropertybag;
            // The ?. skips the call when the event has no subscribers.
            SolviTroEventsSubscription?.Invoke(this, args);
        }
    }
}
