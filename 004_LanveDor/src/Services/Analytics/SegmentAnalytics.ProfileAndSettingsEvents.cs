/*
 * Records profile, settings, security PIN, referral, application and phone-interview actions as
 * Segment track events, with one public method per event. Each method builds a fresh Properties
 * bag that starts with four shared keys: the platform from Xamarin.Essentials DeviceInfo, a fixed
 * category constant, a label equal to the event name, and the brand name read from App.CurrentApp.
 * It then adds any values specific to the event and passes the user ID, the event name and the bag
 * to SegmentAnalyticsTrackEvent. REMOVE_MY_DATA_OPENED and ACCOUNT_DELETED differ: their caller
 * supplies the platform, category, label and brand instead of the method computing them. No method
 * keeps state between calls, and arguments go into the bag exactly as given, with no checks for
 * null or empty values.
 */
using Segment.Analytics;
using Segment.Analytics.Compat;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LanveDor.Services.Analytics
{
    public partial class SegmentAnalytics : ISegmentAnalytics
    {
        /// <summary>
        /// Sends the four notification switches as separate boolean keys: job_offer,
        /// update_availability, assignment_start_date and payment_deposit. The bag lists them in a
        /// different order than the parameters, so match each argument to its key by name, not by
        /// position, when editing.
        /// </summary>
        public void SETTINGS_UPDATED(string user_ID, bool job_offer, bool assignment_startDate, bool payment_deposit, bool update_availability)
        {
            // DeviceInfo.Platform.ToString() gives the platform name as text, for example
            // "Android" or "iOS". It is read again on every call rather than cached.
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SETTINGS_UPDATED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_OFFER_PROPERTY, job_offer },
                { UPDATE_AVAILABILITY_PROPERTY, update_availability},
                { ASSIGNMENT_START_PROPERTY, assignment_startDate },
                { PAYMENT_DEPOSIT_PROPERTY, payment_deposit },
            };

            // The label and the event name here are the same constant, which keeps each event and
            // its label in step. Every method in this file that computes its own properties
            // follows the same pattern.
            SegmentAnalyticsTrackEvent(user_ID, SETTINGS_UPDATED_EVENT, pr);
        }

        /// <summary>
        /// The opt_in value is recorded exactly as passed. TRACK_USER_ELECTRONIC_COMMUNICATION
        /// writes the same "opt_in" key as a user trait rather than as an event property.
        /// </summary>
        public void OPT_IN_TOGGLED(string user_ID, bool opt_in)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, OPT_IN_TOGGLED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { OPT_IN_PROPERTY, opt_in }
            };

            SegmentAnalyticsTrackEvent(user_ID, OPT_IN_TOGGLED_EVENT, pr);
        }

        /// <summary>
        /// The language string goes through unchanged under "language". IDENTIFY_USER and
        /// TRACK_USER_LANGUAGE use the same key for the user trait, so event and trait data share
        /// one name.
        /// </summary>
        public void LANGUAGE_SWITCHED(string user_ID, string language)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, LANGUAGE_SWITCHED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { LANGUAGE_PROPERTY, language }
            };

            SegmentAnalyticsTrackEvent(user_ID, LANGUAGE_SWITCHED_EVENT, pr);
        }

        /// <summary>
        /// Carries only the four shared keys and no value specific to the event.
        /// </summary>
        public void SETTINGS_LINK_CLICKED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SETTINGS_LINK_CLICKED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
            };

            SegmentAnalyticsTrackEvent(user_ID, SETTINGS_LINK_CLICKED_EVENT, pr);
        }

        /// <summary>
        /// This is the only event in the file filed under the "Contact Us" category. The link text
        /// is sent as given under "link".
        /// </summary>
        public void CONTACT_LINK_CLICKED(string user_ID, string link)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, CONTACT_US_CATEGORY },
                { LABEL_PROPERTY, CONTACT_LINK_CLICKED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { LINK_PROPERTY, link }
            };

            SegmentAnalyticsTrackEvent(user_ID, CONTACT_LINK_CLICKED_EVENT, pr);
        }

        /// <summary>
        /// The option text is sent under "option" with no check that it belongs to a known set of
        /// values.
        /// </summary>
        public void PROFILE_OPTION_SELECTED(string user_ID, string option)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, PROFILE_CATEGORY },
                { LABEL_PROPERTY, PROFILE_OPTION_SELECTED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { OPTION_PROPERTY, option }
            };

            SegmentAnalyticsTrackEvent(user_ID, PROFILE_OPTION_SELECTED_EVENT, pr);
        }

        /// <summary>
        /// The gross, net and hours values are strings and pass through verbatim, with no parsing
        /// or formatting. A caller that sends "1,234.56" records exactly that text, so any
        /// consistency in number formats depends on the caller.
        /// </summary>
        public void PAYSTUB_OPENED(string user_ID, string gross, string net, string hours)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, PROFILE_CATEGORY },
                { LABEL_PROPERTY, PAYSTUB_OPENED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { GROSS_PROPERTY, gross },
                { NET_PROPERTY, net},
                { HOURS_PROPERTY, hours}
            };

            SegmentAnalyticsTrackEvent(user_ID, PAYSTUB_OPENED_EVENT, pr);
        }

        /// <summary>
        /// The online-view event has no pay figures, unlike PAYSTUB_OPENED; it sends only the
        /// shared keys.
        /// </summary>
        public void PAYSTUB_VIEWED_ONLINE(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, PROFILE_CATEGORY },
                { LABEL_PROPERTY, PAYSTUB_VIEWED_ONLINE_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
            };

            SegmentAnalyticsTrackEvent(user_ID, PAYSTUB_VIEWED_ONLINE_EVENT, pr);
        }

        /// <summary>
        /// The assignment id is sent as the caller's string, unchanged, under
        /// ASSIGNMENT_ID_PROPERTY.
        /// </summary>
        public void PAST_ASSIGNMENT_OPENED(string user_ID, string assignment_id)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, PROFILE_CATEGORY },
                { LABEL_PROPERTY, PAST_ASSIGNMENT_OPENED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name  },
                { ASSIGNMENT_ID_PROPERTY, assignment_id}
            };

            SegmentAnalyticsTrackEvent(user_ID, PAST_ASSIGNMENT_OPENED_EVENT, pr);
        }

        /// <summary>
        /// EDIT_PROFILE_CLICKED and EDIT_PROFILE_UPDATED send identical property sets. They differ
        /// only in the event name and label, so the two are told apart by name alone.
        /// </summary>
        public void EDIT_PROFILE_CLICKED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, PROFILE_CATEGORY },
                { LABEL_PROPERTY, EDIT_PROFILE_CLICKED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, EDIT_PROFILE_CLICKED_EVENT, pr);
        }

        public void EDIT_PROFILE_UPDATED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, PROFILE_CATEGORY },
                { LABEL_PROPERTY, EDIT_PROFILE_UPDATED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, EDIT_PROFILE_UPDATED_EVENT, pr);
        }

        /// <summary>
        /// This event is filed under the Profile category and carries no reply content, only the
        /// shared keys.
        /// </summary>
        public void MATCH_JOB_DESCRIPTION_REPLIED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, PROFILE_CATEGORY },
                { LABEL_PROPERTY, MATCH_JOB_DESCRIPTION_REPLIED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, MATCH_JOB_DESCRIPTION_REPLIED_EVENT, pr);
        }

        /// <summary>
        /// The PIN lifecycle events (started, skipped, created, toggled, reset, reset confirmed)
        /// all use the Settings category. Only SECURITY_PIN_TOGGLED adds a value of its own.
        /// </summary>
        public void SECURITY_PIN_STARTED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_STARTED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_STARTED_EVENT, pr);
        }

        public void SECURITY_PIN_SKIPPED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_SKIPPED_EVENT},
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_SKIPPED_EVENT, pr);
        }

        public void SECURITY_PIN_CREATED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_CREATED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_CREATED_EVENT, pr);
        }

        /// <summary>
        /// This is the only event here in the Availability category. The reason string is sent
        /// unchanged under "reason_available".
        /// </summary>
        public void CURRENT_AVAILABILITY_UPDATED(string user_ID, string reason_available)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, AVAILABILITY_CATEGORY },
                { LABEL_PROPERTY, CURRENT_AVAILABILITY_UPDATED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { REASON_AVAILABLE_PROPERTY, reason_available}
            };

            SegmentAnalyticsTrackEvent(user_ID, CURRENT_AVAILABILITY_UPDATED_EVENT, pr);
        }

        /// <summary>
        /// The active flag is recorded exactly as passed under the "active" key.
        /// </summary>
        public void SECURITY_PIN_TOGGLED(string user_ID, bool active)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_TOGGLED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { ACTIVE_PROPERTY, active}
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_TOGGLED_EVENT, pr);
        }

        /// <summary>
        /// SECURITY_PIN_RESET and SECURITY_PIN_RESET_CONFIRMED send the same keys and differ only
        /// in event name and label.
        /// </summary>
        public void SECURITY_PIN_RESET(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_RESET_EVENT},
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_RESET_EVENT, pr);
        }

        /// <summary>
        /// All four base properties come from the caller, so the label may differ from the event
        /// name, which stays fixed as "Remove My Data Opened". Null arguments are stored as null
        /// values.
        /// </summary>
        public void REMOVE_MY_DATA_OPENED(string user_ID,string platform, string category, string label, string source_brand)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY, platform },
                { CATEGORY_PROPERTY, category },
                { LABEL_PROPERTY, label },
                { SOURCE_BRAND_PROPERTY, source_brand },
            };

            SegmentAnalyticsTrackEvent(user_ID, REMOVE_MY_DATA_OPENED_EVENT, pr);
        }

        /// <summary>
        /// Follows the same pattern as REMOVE_MY_DATA_OPENED: the caller supplies platform,
        /// category, label and brand, and only the event name is fixed here.
        /// </summary>
        public void ACCOUNT_DELETED(string user_ID, string platform, string category, string label, string source_brand)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY, platform },
                { CATEGORY_PROPERTY, category },
                { LABEL_PROPERTY, label },
                { SOURCE_BRAND_PROPERTY, source_brand },
            };

            SegmentAnalyticsTrackEvent(user_ID, ACCOUNT_DELETED_EVENT, pr);
        }

        /// <summary>
        /// LOGOUT and LOGOUT_CANCELLED both use the Settings category and carry no extra data.
        /// </summary>
        public void LOGOUT(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, LOGOUT_EVENT},
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, LOGOUT_EVENT, pr);
        }

        public void LOGOUT_CANCELLED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, LOGOUT_CANCELLED_EVENT},
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, LOGOUT_CANCELLED_EVENT, pr);
        }

        public void SECURITY_PIN_RESET_CONFIRMED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_RESET_CONFIRMED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_RESET_CONFIRMED_EVENT, pr);
        }

        /// <summary>
        /// The referral group (code shared, all offers viewed, offer opened, terms viewed) shares
        /// REFERRAL_CATEGORY. Only OFFER_OPENED adds a value.
        /// </summary>
        public void REFERRAL_CODE_SHARED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, REFERRAL_CATEGORY },
                { LABEL_PROPERTY, REFERRAL_CODE_SHARED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, REFERRAL_CODE_SHARED_EVENT, pr);
        }

        public void ALL_OFFERS_VIEWED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, REFERRAL_CATEGORY },
                { LABEL_PROPERTY, ALL_OFFERS_VIEWED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, ALL_OFFERS_VIEWED_EVENT, pr);
        }

        /// <summary>
        /// The offer string is sent under "offer" exactly as the caller passes it.
        /// </summary>
        public void OFFER_OPENED(string user_ID, string offer)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, REFERRAL_CATEGORY },
                { LABEL_PROPERTY, OFFER_OPENED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { OFFER_PROPERTY, offer }
            };

            SegmentAnalyticsTrackEvent(user_ID, OFFER_OPENED_EVENT, pr);
        }

        public void REFERRAL_TERMS_AND_CONDITIONS_VIEWED(string user_ID)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, REFERRAL_CATEGORY },
                { LABEL_PROPERTY, REFERRAL_TERMS_AND_CONDITIONS_VIEWED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, REFERRAL_TERMS_AND_CONDITIONS_VIEWED_EVENT, pr);
        }

        /// <summary>
        /// Files the event under the Application category. The job number, title, first day and
        /// shift time are all strings passed through without parsing, so their format is whatever
        /// the caller supplies.
        /// </summary>
        public void JOB_APPLIED(string user_ID, string job_number, string job_title, string first_day, string shift_time)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, JOB_APPLIED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_NUMBER_PROPERTY, job_number },
                { JOB_TITLE_PROPERTY, job_title },
                { FIRST_DAY_PROPERTY, first_day },
                { SHIFT_TIME_PROPERTY, shift_time }
            };

            SegmentAnalyticsTrackEvent(user_ID, JOB_APPLIED_EVENT, pr);
        }

        /// <summary>
        /// Files the event under the Assignment category and sends the updated flag as a boolean
        /// under "updated".
        /// </summary>
        public void PHONE_INTERVIEW_NUMBER_UPDATED(string user_ID, bool updated)
        {
            Properties pr = new Properties()
            {
                { PLATFORM_PROPERTY,  DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
                { LABEL_PROPERTY, PHONE_INTERVIEW_NUMBER_UPDATED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { UPDATED_PROPERTY, updated },
            };

            SegmentAnalyticsTrackEvent(user_ID, PHONE_INTERVIEW_NUMBER_UPDATED_EVENT, pr);
        }

    }
}
