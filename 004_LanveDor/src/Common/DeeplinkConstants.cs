namespace LanveDor.Common
{
    /// <summary>
    /// Container for the deeplink constants that LanveDor will support
    /// </summary>
    public static class DeeplinkConstants
    {
        /// <summary>
        /// Pay stubs page
        /// </summary>
        public const string PAY_STUBS = "/payStubs";

        /// <summary>
        /// Availability calendar page
        /// </summary>
        public const string MY_AVAILABILITY = "/myAvailability";

        /// <summary>
        /// Job Offer Details Page
        /// </summary>
        public const string JOB_OFFER_DETAILS = "/jobOfferDetails";

        /// <summary>
        /// Assignment Details Page
        /// </summary>
        public const string ASSIGNMENT_DETAILS = "/assignmentDetails";

        /// <summary>
        /// Home Page
        /// </summary>
        public const string HOME = "/home";

        /// <summary>
        /// Notifications Inbox Page
        /// </summary>
        public const string NOTIFICATIONS_INBOX = "/notifications";

        /// <summary>
        /// Login page in case a user is not logged in
        /// </summary>
        public const string SIGN_IN = "/sign_in";

        /// <summary>
        /// Contact us page
        /// </summary>
        public const string CONTACT = "/contact";

        /// <summary>
        /// Surveys Page
        /// </summary>
        public const string SURVEY = "/survey";

        /// <summary>
        /// Interview scheduling calendar page
        /// </summary>
        public const string SCHEDULE_INTERVIEW = "/interview/schedule";

        /// <summary>
        /// Interview Details
        /// </summary>
        public const string INTERVIEW_DETAILS = "/interview";

        /// <summary>
        /// Webview click-through options for CMP notifications
        /// </summary>
        public const string WEBVIEW = "/webview";

        /// <summary>
        /// Resources Page
        /// </summary>
        public const string RESOURCES = "/resources";

        /// <summary>
        /// Resource choice - BWLA
        /// </summary>
        public const string RESOURCES_BWLA = "/resources/bwla";

        /// <summary>
        /// Resource choice - ComData
        /// </summary>
        public const string RESOURCES_COMDATA = "/resources/comdata";

        /// <summary>
        /// Resource choice - TimeTrak
        /// </summary>
        public const string RESOURCES_TIMETRAK = "/resources/timetrak";

        /// <summary>
        /// Resource choice - W2
        /// </summary>
        public const string RESOURCES_W2 = "/resources/w2";

        /// <summary>
        /// Resource choice - Anti-harassment
        /// </summary>
        public const string RESOURCES_ANTI_HARASSMENT = "/resources/antiHarassment";

        /// <summary>
        /// Raf page
        /// </summary>
        public const string RAF = "/raf";

        /// <summary>
        /// Raf Terms and Conditions page
        /// </summary>
        public const string RAF_TANDC = "/raf/tandc";

        /// <summary>
        /// Raf Programs page
        /// </summary>
        public const string RAF_PROGRAMS = "/raf/programs";

        /// <summary>
        /// Array of deep links
        /// </summary>
        public static string[] Deeplinks => new[]
        {
            PAY_STUBS,
            MY_AVAILABILITY,
            JOB_OFFER_DETAILS,
            ASSIGNMENT_DETAILS,
            HOME,
            NOTIFICATIONS_INBOX,
            SIGN_IN,
            CONTACT,
            SURVEY,
            SCHEDULE_INTERVIEW,
            INTERVIEW_DETAILS,
            WEBVIEW,
            RESOURCES,
            RESOURCES_BWLA,
            RESOURCES_COMDATA,
            RESOURCES_TIMETRAK,
            RESOURCES_W2,
            RAF,
            RAF_TANDC,
            RAF_PROGRAMS
        };
    }
}
