/*
 * Holds fixed display strings used as names in analytics reporting, grouped by nested classes:
 * deep link target pages, app screens, email reasons, screen states and one other reason. Every
 * member is a const string, so the compiler copies the value into each caller. After a value
 * changes, every assembly that reads it must be rebuilt to report the new text. Some values repeat
 * across groups, such as "Login", "Home", "Notifications", "Resources List" and "Refer & Earn", so
 * the text alone does not tell which group a reported name came from.
 */
namespace LanveDor.Services.Analytics
{
	public class AnalyticsConstants
	{
		/// <summary>
		/// Names for pages reached through a deep link, including one for a link that could not be
		/// resolved. The four resource detail names share the "Resources Detail - " prefix followed
		/// by a topic, whereas the matching app screen value carries no suffix.
		/// </summary>
		public class DeepLinkPages
		{
			public const string ASSIGNMENT_DETAILS_PAGE_NAME = "Assignment Details";
			public const string HOME_PAGE_NAME = "Home";
			public const string JOB_OFFER_DETAILS_PAGE_NAME = "Job Offer Details";
			public const string MY_AVAILABILITY_PAGE_NAME = "My Availability";
			public const string NOTIFICATIONS_INBOX_PAGE_NAME = "Notifications";
			public const string PAY_STUBS_PAGE_NAME = "Pay Stubs";
			public const string SIGN_IN_PAGE_NAME = "Login";
			public const string CONTACT = "Contact";
			public const string SURVEY = "Survey";
			public const string RESOURCES_LIST = "Resources List";
			public const string RESOURCES_DETAIL_BWLA = "Resources Detail - Better WorkLife Academy";
			public const string RESOURCES_DETAIL_COMDATA = "Resources Detail - ComData Pay Card";
			public const string RESOURCES_DETAIL_TIMETRAK = "Resources Detail - Time trak PeopleNet";
			public const string RESOURCES_DETAIL_W2 = "Resources Detail - W-2 Tax Forms";
			public const string REFER_A_FRIEND = "Refer & Earn";
			public const string REFER_A_FRIEND_TERMS = "Terms & Conditions";
			public const string REFER_A_FRIEND_OFFERS = "Available Offers";
			public const string INVALID_DEEPLINK_PAGE_NAME = "Invalid Deeplink";
			public const string PWO_DEEPLINK_PAGE_NAME = "PWO Details";
		}

		/// <summary>
		/// Screen names. Where a screen can also be opened by deep link, the two names may match
		/// ("Login", "Home") or differ ("Availability" against "My Availability"), so screen and
		/// deep link reports for one area do not always line up by text.
		/// </summary>
		public class AppScreens
		{
			public const string LOGIN_SCREEN = "Login";
			public const string APPLICATION_STATUS_SCREEN = "Application Status";
			public const string HOME_SCREEN = "Home";
			public const string AVAILABILITY_SCREEN = "Availability";
			public const string AVAILABILITY_START_SCREEN = "Availability Start Time";
			public const string AVAILABILITY_END_SCREEN = "Availability End Time";
			public const string CONTACT_US_SCREEN = "Contact Us";
			public const string SETTINGS_SCREEN = "Settings";
			public const string ABOUT_SCREEN = "About";
			public const string OPEN_SOURCE_CREDIT_SCREEN = "Open Source Credit";
			public const string JOB_DETAILS_SCREEN = "Job Details";
			public const string INTERVIEW_DETAILS_SCREEN = "Interview Details";
			public const string NOTIFICATIONS_SCREEN = "Notifications";
			public const string PAY_STUB_LIST_SCREEN = "Pay Stub List";
			public const string PAY_STUB_DETAILS_SCREEN = "Pay Stub Details";
			public const string MY_INFO_SCREEN = "My Info";
			public const string MY_ACTIVITY_SCREEN = "My Activity";
			public const string EDIT_MY_INFO_SCREEN = "Edit My Info";
			public const string SURVEY_SCREEN = "Survey Details";
			public const string PIN_INFO_SCREEN = "PIN Info";
			public const string PIN_ENTRY_SCREEN = "PIN Entry";
			public const string SELF_SCHEDULING_SCREEN = "Self Scheduling";
			/// <summary>
			/// The date and time picker name extends the self scheduling name with " - Select Date
			/// And Time", so both share one prefix.
			/// </summary>
			public const string SELF_SCHEDULING_DATE_TIME_PICKER_SCREEN = "Self Scheduling - Select Date And Time";
            public const string RESOURCES_SCREEN = "Resources List";
            public const string RESOURCES_DETAILS_SCREEN = "Resources Detail";
            public const string CALL_OFF_DISCLAIMER = "Call-Off Disclaimer";
            public const string COR_LIST_SCREEN = "Call-Off Reasons List";
            public const string REFERRALS_SCREEN = "Refer & Earn";
            /// <summary>
            /// The referral sub-screen and modal names carry a "RAF" prefix, while the main
            /// referral screen uses the same "Refer &amp; Earn" text as the deep link page.
            /// </summary>
            public const string REFERRALS_TERMS_SCREEN = "RAF Terms & Conditions";
            public const string REFERRALS_OFFERS_SCREEN = "RAF View All Programs";
            public const string REFERRALS_DETAILS_MODAL = "RAF Program Detail Modal";
            public const string DEEP_LINK_BUILDER = "Deep Link Builder";
            public const string CACHE_BROWSER = "Cache Browser";
            public const string INTERVIEW_CANCELLATION_REASON_SCREEN = "Interview Cancellation Reasons";
            public const string INTERVIEW_CANCELLATION_DISCLAIMER = "Interview Cancellation Disclaimer";
            public const string ACCESSIBILITY_STATEMENT_SCREEN = "Accessibility Statement";
            public const string LATE_COMING_SCREEN = "Late Coming";
            public const string ELECTRONIC_COMMUNICATION_SCREEN = "Electronic Communication Details";
            public const string RESET_PASSWORD_SCREEN = "Reset Password";
            public const string REMOVE_MYDATA_SCREEN = "Remove My Data";
            public const string CREATE_ACCOUNT_SCREEN = "Create Account";
            public const string JOB_SEARCH_SCREEN = "Job Serach";
            public const string FAVOURITE_SCREEN = "Favorites";
        }

        /// <summary>
        /// Two reasons, each plain text with no prefix.
        /// </summary>
        public class EmailReasons
        {
            public const string APP_FEEDBACK = "App Feedback";
            public const string W2_ERROR = "W-2 Error";
        }

		/// <summary>
		/// State labels whose member names share a prefix per group: seven begin AS_, two AV_ and
		/// one HS_. The two inactive no-hire values differ only in their reapply wording.
		/// </summary>
		public class ScreenStates
		{
			public const string AS_ACTIVE_APPLICATION = "Active (Application)";
			public const string AS_ACTIVE_SCREENING = "Active (Screening)";
			public const string AS_INACTIVE_NO_HIRE = "Inactive (No hire) no Reapply";
			public const string AS_INACTIVE_NO_HIRE_REAPPLY = "Inactive (No hire) with Reapply";
			public const string AS_INACTIVE_HIRE = "Inactive (Hire)";
			public const string AS_BRANCH_NOT_ALLOWED = "Branch not allowed";
			public const string AS_STATUS_UNKNOWN = "Status unknown";
			public const string AV_AVAILABLE = "Available";
			public const string AV_UNAVAILABLE = "Unavailable";
			public const string HS_NEEDS_ONBOARDING = "Onboarding Alert";
		}

        /// <summary>
        /// Unlike its siblings this nested class is static, so it cannot be instantiated; its
        /// single value names a missing connection.
        /// </summary>
        public static class OtherConstants
        {
            public const string NOT_CONNECTED_REASON = "No Connection";
        }
	}
}
