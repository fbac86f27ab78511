/*
 * Forms the core of the SegmentAnalytics service. It holds the injected dependencies, the string
 * constants that the event methods use for property keys, event names and categories, and the
 * methods that send user traits through SegmentAnalyticsIdentify. IDENTIFY_USER builds the fullest
 * profile from a User (contact details, a nested and a flattened address, brand, opt-in and
 * language) and then calls SegmentAnalyticsIncrementProperty with the device_id key.
 * TrackCurrentUser sends a separate trait set built around branch and employee fields. The three
 * TRACK_USER_* methods each send a small trait set for a single topic. Apart from the fields set
 * by the constructor, no state is kept between calls.
 */
using Segment.Analytics.Compat;
using System;

namespace LanveDor.Services.Analytics
{
    public partial class SegmentAnalytics : ISegmentAnalytics
    {
        /// <summary>
        /// Held as a Lazy, so the brand is only created on the first read of Value, which in this
        /// file happens in IDENTIFY_USER rather than at construction. The event methods read
        /// App.CurrentApp.Brand instead.
        /// </summary>
        readonly Lazy<Common.IBrand> brand;

        /// <summary>
        /// Assigned once in the constructor and not reassigned anywhere in this file.
        /// </summary>
        IDeviceInfoService deviceInfoService;
        Providers.IServerInfoProvider _serverInfoProvider;
        Repositories.IAnalyticsRepository _analyticsRepository;

        #region Keys
        /// <summary>
        /// These literals are the exact property names sent to Segment; the constant names are only
        /// C# handles. Changing a value sends a new key from then on rather than renaming the old
        /// one. The early keys use snake_case and the later ones use Title Case with spaces.
        /// </summary>
        private const string PLATFORM_PROPERTY = "platform";
        private const string CATEGORY_PROPERTY = "category";
        private const string LABEL_PROPERTY = "label";
        private const string SOURCE_BRAND_PROPERTY = "source_brand";
        /// <summary>
        /// Puts the user id inside the identify properties as a string, in addition to the userId
        /// argument that IDENTIFY_USER passes.
        /// </summary>
        private const string USER_ID_PROPERTY = "user_id";
        private const string EMAIL_PROPERTY = "email";
        private const string FIRST_NAME_PROPERTY = "first_name";
        private const string LAST_NAME_PROPERTY = "last_name";
        private const string PHONE_PROPERTY = "phone";
        /// <summary>
        /// ADDRESS_PROPERTY holds a nested Properties object, and STREET, CITY, STATE and
        /// POSTAL_CODE are the keys inside it. POSTAL_CODE is the only camelCase key in the group.
        /// </summary>
        private const string ADDRESS_PROPERTY = "address";
        private const string STREET_PROPERTY = "street";
        private const string CITY_PROPERTY = "city";
        private const string STATE_PROPERTY = "state";
        private const string POSTAL_CODE_PROPERTY = "postalCode";
        /// <summary>
        /// TRACK_USER_AVAILABILITY fills these with one boolean for the current state and one per
        /// weekday, plus START_TIME and END_TIME for the time range.
        /// </summary>
        private const string CURRENTLY_AVAILABLE_PROPERTY = "currently_available";
        private const string AVAILABLE_MON_PROPERTY = "available_monday";
        private const string AVAILABLE_TUE_PROPERTY = "available_tuesday";
        private const string AVAILABLE_WED_PROPERTY = "available_wednesday";
        private const string AVAILABLE_THU_PROPERTY = "available_thursday";
        private const string AVAILABLE_FRI_PROPERTY = "available_friday";
        private const string AVAILABLE_SAT_PROPERTY = "available_saturday";
        private const string AVAILABLE_SUN_PROPERTY = "available_sunday";
        private const string START_TIME_PROPERTY = "start_time";
        private const string END_TIME_PROPERTY = "end_time";
        /// <summary>
        /// This is not sent as a plain trait; IDENTIFY_USER passes it as the key to
        /// SegmentAnalyticsIncrementProperty.
        /// </summary>
        private const string DEVICE_ID_PROPERTY = "device_id";
        /// <summary>
        /// These are .NET standard format specifiers, not property keys. "s" is the sortable
        /// date/time pattern, without fractional seconds or offset; "O" is the round-trip pattern,
        /// which keeps fractional seconds and offset information.
        /// </summary>
        private const string DATE_FORMAT = "s";
        private const string TIMESTAMP_FORMAT = "O";
        private const string METHOD_PROPERTY = "method";
        private const string USES_MOBILE_PROPERTY = "uses_mobile";
        private const string IS_MOBILE_PROPERTY = "is_mobile";
        private const string BRANCH_ID_PROPERTY = "branch_id";
        private const string STATUS_PROPERTY = "status";
        private const string MINUTES_LATE_PROPERTY = "minutes_late";
        private const string CANCELLED_PROPERTY = "cancelled";
        private const string TITLE_PROPERTY = "title";
        private const string ITEM_PROPERTY = "item";
        private const string AVAILABILITY_PROPERTY = "availability";
        private const string RESOURCE_PROPERTY = "resource";
        /// <summary>
        /// These four keys hold the booleans sent by SETTINGS_UPDATED, one per notification switch.
        /// </summary>
        private const string JOB_OFFER_PROPERTY = "job_offer";
        private const string ASSIGNMENT_START_PROPERTY = "assignment_start_date";
        private const string UPDATE_AVAILABILITY_PROPERTY = "update_availability";
        private const string PAYMENT_DEPOSIT_PROPERTY = "payment_deposit";
        /// <summary>
        /// OPT_IN and LANGUAGE serve both as event properties and as user traits in IDENTIFY_USER,
        /// TRACK_USER_LANGUAGE and TRACK_USER_ELECTRONIC_COMMUNICATION, so a change here affects
        /// both uses.
        /// </summary>
        private const string OPT_IN_PROPERTY = "opt_in";
        private const string LANGUAGE_PROPERTY = "language";
        private const string LINK_PROPERTY = "link";
        private const string OPTION_PROPERTY = "option";
        private const string GROSS_PROPERTY = "gross";
        private const string NET_PROPERTY = "net";
        private const string HOURS_PROPERTY = "hours";
        private const string ASSIGNMENT_ID_PROPERTY = "assignement_id";
        private const string REASON_AVAILABLE_PROPERTY = "reason_available";
        private const string ACTIVE_PROPERTY = "active";
        private const string OFFER_PROPERTY = "offer";
        private const string JOB_NUMBER_PROPERTY = "job_number";
        private const string JOB_TITLE_PROPERTY = "job_title";
        private const string FIRST_DAY_PROPERTY = "first_day";
        private const string SHIFT_TIME_PROPERTY = "shift_time";
        private const string ENABLED_PROPERTY = "enabled";
        private const string UPDATED_PROPERTY = "updated";
        private const string INTERVIEW_DATE_PROPERTY = "interview_date";
        private const string ACTION_PROPERTY = "action";
        private const string REASON_PROPERTY = "reason";
        /// <summary>
        /// This key is lowercase with spaces, unlike both the snake_case keys above it and the
        /// Title Case keys below it; it is sent exactly as written.
        /// </summary>
        private const string SECURITY_PIN_ERROR_PROPERTY = "pin error type";
        /// <summary>
        /// From here on, most keys are Title Case words separated by spaces, so new keys in this
        /// block should follow that style to stay consistent.
        /// </summary>
        private const string ZIP_PROPERTY = "Zip";
        private const string POSTED_DATE_PROPERTY = "Posted Date";
        private const string JOB_TYPE_PROPERTY = "Job Type";
        private const string JOB_ID_PROPERTY = "Job Id";
        private const string PWO_SHIFT_TYPE_PROPERTY = "Shift Number";
        private const string JOB_EMPLOYMENT_TYPE_PROPERTY = "Job Employment Type";
        private const string JOB_DURATION_PROPERTY = "Job Duration";
        private const string DISTANCE_PROPERTY = "Distance";
        private const string PAY_RATE_PROPERTY = "Pay Rate";
        private const string EMPLOYMENT_TYPE_PROPERTY = "Employment Type";
        private const string SISTER_BRAND_PROPERTY = "Sister Brand";
        private const string RAF_CHANNEL_PROPERTY = "Channel";
        private const string RAF_LAST_TANDC_UPDATED_PROPERTY = "T&C Updated Date";
        private const string CALL_OFF_REASON_SELECTED_PROPERTY = "Call-Off Reason Selected";
        private const string CALL_START_TIME_PROPERTY = "Call Start Time";
        private const string CALL_END_TIME_PROPERTY = "Call End Time";
        private const string CALL_DURATION_MS_PROPERTY = "Call Duration";
        private const string CALL_URL_PROPERTY = "Call Url";
        private const string BASE_URL_PROPERTY = "Base Url";
        private const string ENDPOINT_PROPERTY = "Endpoint";
        private const string UNIQUE_ID_PROPERTY = "Unique ID";
        private const string CALL_METHOD_PROPERTY = "Call Method";
        private const string CALL_STATUS_PROPERTY = "Call Status";
        private const string ALERT_NAME_PROPERTY = "Alert Name";
        private const string SURVEY_ID_PROPERTY = "Survey Id";
        private const string SURVEY_QUESTION_PROPERTY = "Survey Question";
        private const string APP_CRASHED_EXCEPTION_NAME_PROPERTY = "Exception Name";
        private const string APP_CRASHED_EXCEPTION_REASON_PROPERTY = "Exception Reason";
        private const string ORIGINATING_SCREEN_PROPERTY = "Originating Screen";
        private const string DESTINATION_SCREEN_PROPERTY = "Destination Screen";
        private const string NAVIGATION_START_TIME_PROPERTY = "Start Time";
        private const string NAVIGATION_END_TIME_PROPERTY = "End Time";
        private const string NAVIGATION_DURATION_MS_PROPERTY = "Duration";
        private const string LOGIN_METHOD_PROPERTY = "Login Method";
        private const string USER_NAME_PROPERTY = "Username";
        private const string ERROR_HTTP_STATUS_PROPERTY = "HTTP Status";
        private const string ERROR_RESPONSE_BODY = "API response body";
        private const string ERROR_MESSAGE_PROPERTY = "Message";
        private const string JOB_COMPANY_PROPERTY = "Job Company";
        private const string SURVEY_DESCRIPTION_PROPERTY = "Survey Description";
        private const string POSITIVE_FEEDBACK_QUESTION_PROPERTY = "Positive Feedback Question";
        private const string NEGATIVE_FEEDBACK_QUESTION_PROPERTY = "Negative Feedback Question";
        private const string SURVEY_TYPE_PROPERTY = "Survey Type";
        private const string SENTIMENT_PROPERTY = "Response Sentiment";
        private const string RATING_PROPERTY = "Rating";
        private const string RESPONSE_IDS_PROPERTY = "Response IDs";
        private const string RESPONSE_LABELS_PROPERTY = "Response Labels";
        private const string CONTACT_ME_PROPERTY = "Contact Me";
        private const string CONTACT_VALUE_PROPERTY = "Contact Value";
        private const string FEEDBACK_PROPERTY = "Feedback";
        private const int MAX_FEEDBACK = 4000;
        private const string ASSIGNMENT_TYPE_PROPERTY = "Assignment Type";
        private const string ACTIVE = "Active";
        private const string PAST = "Past";
        private const string CONTACT_TYPE_PROPERTY = "Contact Type";
        private const string OPTION_TAPPED_PROPERTY = "Option Tapped";
        private const string SCREEN_PROPERTY = "Screen";
        private const string POSITIONS_REMAINING_PROPERTY = "Positions Remaining";
        private const string FETCHED_DATE_PROPERTY = "Fetched Date";
        /// <summary>
        /// These two constants are event names, not property keys, although they sit in the Keys
        /// region.
        /// </summary>
        private const string ACCEPT_PWO_EVENT = "Accept PWO";
        private const string DECLINE_PWO_EVENT = "Decline PWO";
        private const string HIGH_PRIORITY_PROPERTY = "High Priority";
        private const string EMPLOYEE_TIER_PROPERTY = "Employee Tier";
        private const string JOB_TIER_PROPERTY = "Job Tier";

        private const string OFFER_ACCEPT_LENGTH_PROPERTY = "Offer Accept Length";
        private const string OFFER_VIEW_LENGTH_PROPERTY = "Offer View Length";
        private const string OFFER_DECLINE_LENGTH_PROPERTY = "Offer Decline Length";
        private const string PWO_ACCEPT_LENGTH_PROPERTY = "PWO Accept Length";
        private const string EMAIL_REASON_PROPERTY = "Email Reason";
        private const string URL_PROPERTY = "URL";
        private const string REDIRECT_URL_PROPERTY = "Redirect URL";
        private const string REDIRECT_QUERY_STRING = "redirect";
        private const string LAST_ACCEPTED_JOB_PROPERTY = "Last Job Accepted";
        private const string LAST_JOB_APPLIED_PROPERTY = "Last Job Applied";
        private const string LAST_JOB_DECLINED_PROPERTY = "Last Job Declined";
        private const string LAST_LOGIN_PROPERTY = "Last Login";
        private const string PREFERRED_NAME_PROPERTY = "Preferred Name";
        /// <summary>
        /// The leading dollar sign is part of the literal and is sent as is. TrackCurrentUser puts
        /// the user's FullName under this key.
        /// </summary>
        private const string NAME_PROPERTY = "$name";
        private const string OAE_ID_PROPERTY = "OAE ID";
        /// <summary>
        /// The "Current Branch …" keys have matching plain "Branch …" keys further down.
        /// TrackCurrentUser fills both sets from the same user fields.
        /// </summary>
        private const string CURRENT_BRANCH_AREA_PROPERTY = "Current Branch Area";
        private const string CURRENT_BRANCH_NAME_PROPERTY = "Current Branch Name";
        private const string CURRENT_BRANCH_NUMBER_PROPERTY = "Current Branch Number";
        private const string CURRENT_BRANCH_REGION_PROPERTY = "Current Branch Region";
        private const string CURRENT_OAE_BRANCH_ID_PROPERTY = "Current OAE Branch ID";
        private const string APPLICATION_STATUS_PROPERTY = "Application Status";
        private const string ERROR_FULL_URL_PROPERTY = "Endpoint URL";
        private const string ERROR_FRIENDLY_NAME_PROPERTY = "Endpoint Friendly Name";
        private const string ERROR_REFERENCE_ID_PROPERTY = "Reference ID";
        private const string ERROR_TYPE_PROPERTY = "Type";
        private const string CALL_CONTACT_CTA_PROPERTY = "CTA Type";
        /// <summary>
        /// These are the plain branch keys that mirror the "Current Branch …" set above with
        /// identical values.
        /// </summary>
        private const string BRANCH_AREA_PROPERTY = "Branch Area";
        private const string BRANCH_NAME_PROPERTY = "Branch Name";
        private const string BRANCH_NUMBER_PROPERTY = "Branch Number";
        private const string BRANCH_REGION_PROPERTY = "Branch Region";
        private const string OAE_BRANCH_ID_PROPERTY = "OAE Branch ID";
        private const string EID_PROPERTY = "EID";
        private const string PREFERRED_LANGUAGE_PROPERTY = "Preferred Language";
        private const string TOTAL_LOGINS_PROPERTY = "Total Logins";
        private const string JOBS_APPLIED_PROPERTY = "Jobs Applied";
        private const string JOB_OFFERS_ACCEPTED_PROPERTY = "Job Offers Accepted";
        private const string JOB_OFFERS_DECLINED_PROPERTY = "Job Offers Declined";
        #endregion

        #region Event

        /// <summary>
        /// Event names are passed to SegmentAnalyticsTrackEvent, and the event methods also use
        /// them as the label value, so changing one alters both the event name and its label.
        /// </summary>
        private const string EMP_HANDBOOK_VIEWED_EVENT = "Employee Handbook Viewed";
        private const string EMP_HANDBOOK__SNACKBAR_CLOSED_EVENT = "Employee Handbook Snackbar Closed";
        private const string CALL_US_CLICKED_EVENT = "Call Us Clicked";
        private const string SIGNED_UP_CLICKED_EVENT = "Signed Up Clicked";
        private const string SIGNED_IN_EVENT = "Signed In";
        private const string MENU_OPENED_EVENT = "Menu Opened";
        private const string MAP_INTERVIEW_OPENED_EVENT = "Map Assignment Opened";
        private const string INTERVIEW_DETAILS_VIEWED_EVENT = "Assignment Details Viewed";
        private const string NOTIFICATIONS_OPENED_EVENT = "Notifications Opened";
        private const string JOBSEARCH_OPENED_EVENT = "Job Search Opened";
        private const string CALENDAR_EVENT_ADDED_EVENT = "Calendar Event Added";
        private const string DIRECTIONS_OPENED_EVENT = "Directions Opened";
        private const string INTERVIEW_CHECKED_IN_EVENT = "Assignment Checked In";
        private const string INTERVIEW_STATUS_EVENT = "Assignment Status";
        private const string INTERVIEW_LATE_UPDATED_EVENT = "Assignment Late Updated";
        private const string INTERVIEW_LATE_CONFIRMED_EVENT = "Assignment Late Confirmed";
        private const string NOTIFICATION_CLICKED_EVENT = "Notification Clicked";
        private const string MENU_ITEM_OPENED_EVENT = "Menu Item Opened";
        private const string AVAILABILITY_UPDATED_EVENT = "Availability Updated";
        private const string RESOURCE_CLICKED_EVENT = "Resource Clicked";
        private const string ANTIHARASSMENT_TRAINING_CLICKED_EVENT = "AntiHarassment Training Clicked";
        private const string COMDATA_OPENED_EVENT = "ComData Opened";
        private const string COMDATA_CALLED_EVENT = "ComData Called";
        private const string PEOPLENET_OPENED_EVENT = "PeopleNet Opened";
        private const string W2_OPENED_EVENT = "W2 Opened";
        private const string W2_ERROR_EMAILED_EVENT = "W2 Error Emailed";
        private const string SETTINGS_UPDATED_EVENT = "Settings Updated";
        private const string OPT_IN_TOGGLED_EVENT = "Opt In Toggled";
        private const string LANGUAGE_SWITCHED_EVENT = "Language Switched";
        private const string SETTINGS_LINK_CLICKED_EVENT = "Settings Link Clicked";
        private const string CONTACT_LINK_CLICKED_EVENT = "Contact Link Clicked";
        private const string PROFILE_OPTION_SELECTED_EVENT = "Profile Option Selected";
        private const string PAYSTUB_OPENED_EVENT = "Paystub Opened";
        private const string PAYSTUB_VIEWED_ONLINE_EVENT = "Paystub Viewed Online";
        private const string PAST_ASSIGNMENT_OPENED_EVENT = "Past Assignment Opened";
        private const string EDIT_PROFILE_CLICKED_EVENT = "Edit Profile Clicked";
        private const string EDIT_PROFILE_UPDATED_EVENT = "Edit Profile Updated";
        private const string MATCH_JOB_DESCRIPTION_REPLIED_EVENT = "Match Job Description Replied";
        private const string SECURITY_PIN_STARTED_EVENT = "Security Pin Started";
        private const string SECURITY_PIN_SKIPPED_EVENT = "Security Pin Skipped";
        private const string SECURITY_PIN_CREATED_EVENT = "Security Pin Created";
        private const string CURRENT_AVAILABILITY_UPDATED_EVENT = "Current Availability Updated";
        private const string SECURITY_PIN_TOGGLED_EVENT = "Security Pin Toggled";
        private const string SECURITY_PIN_RESET_EVENT = "Security Pin Reset";
        private const string REMOVE_MY_DATA_OPENED_EVENT = "Remove My Data Opened";
        private const string ACCOUNT_DELETED_EVENT = "Account Deleted";
        private const string LOGOUT_EVENT = "Logout";
        private const string LOGOUT_CANCELLED_EVENT = "Logout Cancelled";
        private const string SECURITY_PIN_RESET_CONFIRMED_EVENT = "Security Pin Reset Confirmed";
        private const string REFERRAL_CODE_SHARED_EVENT = "Referral Code Shared";
        private const string ALL_OFFERS_VIEWED_EVENT = "All Offers Viewed";
        private const string OFFER_OPENED_EVENT = "Offer Opened";
        private const string REFERRAL_TERMS_AND_CONDITIONS_VIEWED_EVENT = "Referral Terms and Conditions Viewed";
        private const string JOB_APPLIED_EVENT = "Job Applied";
        private const string NOTIFICATIONS_ENABLED_EVENT = "Notifications Enabled";
        private const string PHONE_INTERVIEW_NUMBER_UPDATED_EVENT = "Phone Interview Number Updated";
        private const string PHONE_INTERVIEW_NUMBER_RESCHEDULED_EVENT = "Phone Interview Rescheduled";
        private const string PHONE_INTERVIEW_NUMBER_CANCELLED_EVENT = "Phone Interview Cancelled";
        private const string INTERVIEW_CANCELLED_EVENT = "Assignment Cancelled";
        private const string INTERVIEW_CANCELLED_CONFIRMED_EVENT = "Assignment Cancelled Confirmed";
        private const string ACCESSIBILITY_STATEMENT_OPENED_EVENT = "Accessibility Statement Opened";
        private const string SECURITY_PIN_ENTERED_EVENT = "PIN Entered";
        private const string SECURITY_PIN_ERROR_EVENT = "PIN Error";
        /// <summary>
        /// This is the only public constant in the class, so code outside SegmentAnalytics can
        /// refer to it, and changing its value reaches those callers as well.
        /// </summary>
        public const string FORGOT_PASSWORD_CLICKED_EVENT = "Forgot Password Clicked";
        private const string CALLOFF_ABANDONED_EVENT = "Call-Off Work Flow Abandoned";
        private const string REFERRAL_CODE_COPIED_EVENT = "Referral Link Copied";
        private const string PWO_DETAILS_VIEWED_EVENT = "PWO Details Viewed";
        private const string RAF_TANDC_ACCEPTED_EVENT = "Accepted RAF T&C";
        private const string ASSIGNMENT_NOT_COMING_EVENT = "Assignment Not Coming";
        private const string API_CALL_EVENT = "API Call";
        private const string DISPLAY_TOAST_ALERT_EVENT = "Display Toast Alert";
        /// <summary>
        /// The "app: " prefix is part of the event name and is sent as written.
        /// </summary>
        private const string APP_CRASHED_EVENT = "app: App Crashed";
        private const string DEMO_MODE_EVENT = "app: Entered Demo Mode";
        private const string NAVIGATION_TRANSITION_EVENT = "Navigation Transition";
        private const string LOGIN_FAILED_EVENT = "Login failed";
        private const string SURVEY_COMPLETED_EVENT = "Survey Completed";
        private const string SURVEY_CLOSED_EVENT = "Survey Closed";
        private const string DISMISS_TOAST_ALERT_EVENT = "Dismiss Toast Alert";
        private const string IOS_REVIEW_PROMPT_REQUESTED_EVENT = "iOS Review Prompt Requested";
        private const string VIDEO_ACCESSED_EVENT = "Video Accessed";
        private const string JOB_CARD_VIEWED_EVENT = "Job Card Viewed";
        private const string DISMISS_MODAL_EVENT = "Dismiss Modal Alert";

        /// <summary>
        /// These keys use the Title Case style even though they sit in the Event region.
        /// </summary>
        private const string POSTING_AGE_PROPERTY = "Posting Age";

        private const string PWO_VIEW_LENGTH_PROPERTY = "PWO View Length";
        private const string PWO_DECLINE_LENGTH_PROPERTY = "PWO Decline Length";

        private const string PWO_LAST_ACCEPTED_PROPERTY = "Last PWO Accepted";
        private const string PWO_JOBS_ACCEPTED_PROPERTY = "Job PWOs Accepted";

        #region Track Action Names

        /// <summary>
        /// Grouped separately as a track action name; it is used the same way as the other
        /// event-name constants.
        /// </summary>
        private const string APPLY_TO_JOB_EVENT = "Apply to Job";
        #endregion

        #region Data Event Names
        /// <summary>
        /// These are further event names, grouped under their own region heading and using the same
        /// Title Case style.
        /// </summary>
        private const string ACCEPT_JOB_EVENT = "Accept Job";
        private const string DECLINE_JOB_EVENT = "Decline Job";
        private const string INITIATED_EMAIL_EVENT = "Initiated E-mail";
        private const string OPEN_EXTERNAL_WEBVIEW_EVENT = "Open External Webview";
        private const string ERROR_EVENT = "Error";
        private const string CALL_CONTACT_EVENT = "Call contact";
        #endregion

        #region Categories
        /// <summary>
        /// These are the values for the "category" key. The event methods use Settings, Contact Us,
        /// Profile, Referral, Application, Assignment and Availability.
        /// </summary>
        private const string WELCOME_CATEGORY = "Welcome";
        private const string ACCOUNT_CATEGORY = "Account";
        private const string HOME_CATEGORY = "Home";
        private const string ASSIGNMENT_CATEGORY = "Assignment";
        private const string NOTIFICATIONS_CATEGORY = "Notifications";
        private const string MENU_CATEGORY = "Menu";
        private const string AVAILABILITY_CATEGORY = "Availability";
        private const string RESOURCES_CATEGORY = "Resources";
        private const string SETTINGS_CATEGORY = "Settings";
        private const string CONTACT_US_CATEGORY = "Contact Us";
        private const string PROFILE_CATEGORY = "Profile";
        private const string REFERRAL_CATEGORY = "Referral";
        private const string APPLICATION_CATEGORY = "Application";

        /// <summary>
        /// The constant is named FEEDBACK_CATEGORY but its value is "Survey", so the data shows
        /// "Survey" as the category.
        /// </summary>
        private const string FEEDBACK_CATEGORY = "Survey";
        #endregion

        #endregion

        /// <summary>
        /// Only stores the dependencies it receives. The Lazy brand is not evaluated here, so
        /// building the service does not resolve the brand.
        /// </summary>
        public SegmentAnalytics(IConnectivityService connectivityService, Lazy<Common.IBrand> brand, IDeviceInfoService deviceInfoService, Providers.IServerInfoProvider serverInfoProvider, Repositories.IAnalyticsRepository analyticsRepository)
        {
            this.brand = brand;
            this.deviceInfoService = deviceInfoService;
            this._serverInfoProvider = serverInfoProvider;
            this._analyticsRepository = analyticsRepository;
        }

        /// <summary>
        /// Requires a non-null user, because user.OaeUserId is read without a null check.
        /// HomeAddress may be null, since every address field is read with ?. and becomes null.
        /// </summary>
        public void IDENTIFY_USER(Models.User user)
        {
            // Entries are added in a fixed order, each under its own key, ending with
            // source_brand, opt_in and language.
            var identify = new Properties();
            identify.Add(USER_ID_PROPERTY, user.OaeUserId.ToString());
            identify.Add(EMAIL_PROPERTY, user.EmailAddress);
            // The uses_mobile key is always sent as true, whatever the user's data.
            identify.Add(USES_MOBILE_PROPERTY, true);
            identify.Add(FIRST_NAME_PROPERTY, user.FirstName);
            identify.Add(LAST_NAME_PROPERTY, user.LastName);
            identify.Add(PHONE_PROPERTY, user.CellPhoneNumber);
            // The street value joins Street1 and Street2 with a comma. C# treats a null operand as
            // empty, so Street1 "12 Main" with a null Street2 gives "12 Main, ", and a null
            // HomeAddress gives just ", ".
            identify.Add(ADDRESS_PROPERTY, new Properties
            {
                { STREET_PROPERTY, user.HomeAddress?.Street1 + ", " + user.HomeAddress?.Street2 },
                { CITY_PROPERTY, user.HomeAddress?.City },
                { STATE_PROPERTY, user.HomeAddress?.State },
                { POSTAL_CODE_PROPERTY, user.HomeAddress?.Zip }
            });
            // This is the first read of brand.Value in this file, which creates the lazy brand if
            // it does not exist yet.
            identify.Add(SOURCE_BRAND_PROPERTY, brand.Value.Name);
            identify.Add(OPT_IN_PROPERTY, user.DesireElectronicCommunication);
            identify.Add(LANGUAGE_PROPERTY, user.PreferredLanguage);

            // Adds the address a second time as flat address_* keys built by the same expressions
            // as the nested object, so the same null behavior applies.
            var traits = identify;
            traits.Add("address_street", user.HomeAddress?.Street1 + ", " + user.HomeAddress?.Street2);
            traits.Add("address_city", user.HomeAddress?.City);
            traits.Add("address_state", user.HomeAddress?.State);
            traits.Add("address_postalCode", user.HomeAddress?.Zip);

            // The same id is rendered as a string for the identify call and for the increment that
            // follows.
            var userId = Convert.ToString(user.OaeUserId);
            SegmentAnalyticsIdentify(userId, identify, traits);

            // Runs after the identify call and passes the device_id key to be incremented for this
            // user.
            SegmentAnalyticsIncrementProperty(userId, DEVICE_ID_PROPERTY);
        }

        /// <summary>
        /// Sends a second trait set built around the user's name, contact details, application
        /// status, branch, employee number and language. It requires a non-null user.
        /// </summary>
        public void TrackCurrentUser(Models.User user)
        {
            var globalProperties = new Properties();
            globalProperties.Add(PREFERRED_NAME_PROPERTY, GetAnalyticsPreferredName(user));
            globalProperties.Add(NAME_PROPERTY, user.FullName);
            // Unlike the userId argument, the OAE ID trait keeps OaeUserId in its original type
            // instead of converting it to a string.
            globalProperties.Add(OAE_ID_PROPERTY, user.OaeUserId);
            globalProperties.Add(EMAIL_PROPERTY, user.EmailAddress);
            globalProperties.Add(PHONE_PROPERTY, user.CellPhoneNumber);
            globalProperties.Add(APPLICATION_STATUS_PROPERTY, user.ApplicationStatus);
            // The same five branch fields are sent twice: first under the "Current Branch …" keys
            // and then under the plain "Branch …" keys.
            globalProperties.Add(CURRENT_BRANCH_NAME_PROPERTY, user.Branch);
            globalProperties.Add(CURRENT_BRANCH_NUMBER_PROPERTY, user.BranchNumber);
            globalProperties.Add(CURRENT_BRANCH_AREA_PROPERTY, user.BranchArea);
            globalProperties.Add(CURRENT_BRANCH_REGION_PROPERTY, user.BranchRegion);
            globalProperties.Add(CURRENT_OAE_BRANCH_ID_PROPERTY, user.OaeBranchId);
            globalProperties.Add(BRANCH_NAME_PROPERTY, user.Branch);
            globalProperties.Add(BRANCH_NUMBER_PROPERTY, user.BranchNumber);
            globalProperties.Add(BRANCH_AREA_PROPERTY, user.BranchArea);
            globalProperties.Add(BRANCH_REGION_PROPERTY, user.BranchRegion);
            globalProperties.Add(OAE_BRANCH_ID_PROPERTY, user.OaeBranchId);
            globalProperties.Add(EID_PROPERTY, user.EmployeeNumber);
            globalProperties.Add(PREFERRED_LANGUAGE_PROPERTY, user.PreferredLanguage);

            // Passes null for traits, so only globalProperties goes to SegmentAnalyticsIdentify.
            SegmentAnalyticsIdentify(Convert.ToString(user.OaeUserId), globalProperties, null);
        }

        /// <summary>
        /// The caller supplies the user id, and it is used as given. The availability object and
        /// its DaysOfWeek collection must be non-null, because both are read without checks.
        /// </summary>
        public void TRACK_USER_AVAILABILITY(string user_ID, Models.Availability availability)
        {
            var globalProperties = new Properties();

            globalProperties.Add(CURRENTLY_AVAILABLE_PROPERTY, availability.IsAvailable);
            // Each weekday becomes its own boolean. For example, DaysOfWeek {Monday, Friday} gives
            // available_monday and available_friday true and the other five days false.
            globalProperties.Add(AVAILABLE_MON_PROPERTY, availability.DaysOfWeek.Contains(DayOfWeek.Monday));
            globalProperties.Add(AVAILABLE_TUE_PROPERTY, availability.DaysOfWeek.Contains(DayOfWeek.Tuesday));
            globalProperties.Add(AVAILABLE_WED_PROPERTY, availability.DaysOfWeek.Contains(DayOfWeek.Wednesday));
            globalProperties.Add(AVAILABLE_THU_PROPERTY, availability.DaysOfWeek.Contains(DayOfWeek.Thursday));
            globalProperties.Add(AVAILABLE_FRI_PROPERTY, availability.DaysOfWeek.Contains(DayOfWeek.Friday));
            globalProperties.Add(AVAILABLE_SAT_PROPERTY, availability.DaysOfWeek.Contains(DayOfWeek.Saturday));
            globalProperties.Add(AVAILABLE_SUN_PROPERTY, availability.DaysOfWeek.Contains(DayOfWeek.Sunday));
            // TimeOfDay keeps only the clock time and drops the date part, so a start of 8:30 AM
            // is sent as the time span 08:30:00.
            globalProperties.Add(START_TIME_PROPERTY, availability.StartTime.TimeOfDay);
            globalProperties.Add(END_TIME_PROPERTY, availability.EndTime.TimeOfDay);

            // Passes null for traits, matching TrackCurrentUser and the other two TRACK_USER_*
            // methods.
            SegmentAnalyticsIdentify(user_ID, globalProperties, null);
        }

        /// <summary>
        /// Sends only the "language" trait, the same key IDENTIFY_USER sets, so the caller's value
        /// takes the place of the profile's language under that key.
        /// </summary>
        public void TRACK_USER_LANGUAGE(string user_ID, String language)
        {
            var globalProperties = new Properties();
            globalProperties.Add(LANGUAGE_PROPERTY, language);

            SegmentAnalyticsIdentify(user_ID, globalProperties, null);
        }

        /// <summary>
        /// Sends only the "opt_in" trait, the same key IDENTIFY_USER fills from
        /// DesireElectronicCommunication.
        /// </summary>
        public void TRACK_USER_ELECTRONIC_COMMUNICATION(string user_ID, Boolean opt_in)
        {
            var globalProperties = new Properties();
            globalProperties.Add(OPT_IN_PROPERTY, opt_in);

            SegmentAnalyticsIdentify(user_ID, globalProperties, null);
        }
    }
}
