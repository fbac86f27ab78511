/*
 * Keys under which values are stored and read when data passes between pages, kept as constants so
 * both sides use identical text. The values mix casing: some are camelCase, such as "job", "jobId"
 * and "url", and others PascalCase, such as "UserAppliedForJob" and "CallOffReason". Retyping a
 * key by hand with different casing would not match the stored one.
 */
namespace LanveDor.Common
{
    public static class NavigationParametersKeys
    {
        public const string USER_APPLIED_FOR_JOB = "UserAppliedForJob";
        public const string SHOULD_REFRESH = "ShouldRefresh";
        /// <summary>
        /// JOB and JOB_ID are separate keys, "job" and "jobId", so an object and its id can travel
        /// side by side. The same pattern holds for INTERVIEW and INTERVIEW_ID.
        /// </summary>
        public const string JOB = "job";
        public const string JOB_ID = "jobId";
        public const string INTERVIEW = "interview";
        public const string INTERVIEW_SAVED = "interviewSaved";
        public const string PAGE_FROM_PUSH = "pageFromPush";
        public const string JOB_OFFER_ID = "jobOfferId";
        public const string ASSIGNMENT_ID = "assignmentId";
        public const string PAY_STUB_ITEM = "payStubItem";
        public const string USER_DECLINED_OFFER = "UserDeclinedOffer";
        public const string USER_ACCEPTED_OFFER = "UserAcceptedOffer";
        public const string NOTIFICATION_DIALOG_MESSAGE = "NotificationDialogMessage";
        public const string NOTIFICATION_DIALOG_TITLE = "NotificationDialogTitle";
        public const string NOTIFICATION_DIALOG_TYPE = "NotificationDialogType";
        public const string APPLIED_JOB_ID = "AppliedJobId";
        public const string JOB_FAILED_TO_LOAD = "JobFailedToLoad";
        public const string DEMO_MODE_LOGIN = "DemoModeLogin";
        public const string APP_STARTUP = "AppStartup";
        public const string EXCEPTION = "Exception";
        public const string IS_UNAUTHENTICATED_PUSH = "IsUnauthenticatedPush";
        public const string PUSH_MESSAGE_ID = "PushMessageId";
        public const string IS_SHORTCUT = "IsShortcut";
        public const string SURVEY_ID = "surveyId";
        public const string SURVEY_UNAVAILABLE = "surveyUnavailable";
        public const string SURVEY_RESULT = "surveyResult";
        public const string SURVEY_RESULT_CONTACT = "surveyResultContact";
        public const string ID = "id";
        /// <summary>
        /// The five PIN keys all begin with "pin" and are distinct strings. PIN_CHALLENGE_RESULT
        /// likely pairs with the PinChallengeResult enum value it names.
        /// </summary>
        public const string PIN_FORWARDING_PAGE = "pinForwardingPage";
        public const string PIN_CALLBACK = "pinCallback";
        public const string PIN_CHALLENGE_RESULT = "pinChallengeResult";
        public const string PIN_SCREEN_STATE = "pinScreenState";
        public const string PIN_SCREEN_TITLE_STATE = "pinScreenTitleState";
        public const string SHOULD_OPEN_INTERVIEW_SCHEDULING = "shouldOpenInterviewScheduling";
        public const string INTERVIEW_ID = "interviewId";
        public const string SHOULD_OPEN_WEBVIEW = "shouldOpenWebview";
        public const string URL = "url";
        public const string NEEDS_SSO = "needsSSO";
        public const string MESSAGE = "message";
        public const string RESOURCE_ITEM = "resourceItem";
        public const string RESOURCE_TYPE = "resourceType";
        public const string REFERRAL_NOT_SUPPORTED = "referralNotSupported";
        public const string REFERRAL_SECTION = "referralSection";
        /// <summary>
        /// The constant is spelled CALLOFF but its value is "CallOffReason" with a capital O, and
        /// CALLOFF_CONFIRMED follows the same pattern.
        /// </summary>
        public const string CALLOFF_REASON = "CallOffReason";
        public const string CALLOFF_CONFIRMED = "CallOffConfirmed";
        public const string REFERRAL_OFFER_LIST = "referralOfferList";
        public const string REFERRAL_EMPLOYEE_DETAILS = "referralEmployeeDetails";
        public const string REFERRAL_AVAILABLE_OFFERS = "referralAvailableOffers";
        public const string REFERRAL_CODE = "referralCode";
        public const string PWO_INTERESTED_CONFIRMED = "PWOInterestedConfirmed";
        public const string JOB_NO_LONGER_AVAILABLE = "JobNoLongerAvailable";
        public const string INFO_CONTENT = "infoContent";
        public const string INFO_TITLE = "infoTitle";
        public const string INTERVIEW_CANCELLATION_REASON = "InterviewCancellationReason";
        /// <summary>
        /// The value "accessibilityItem" drops the word "Statement" that appears in the constant
        /// name.
        /// </summary>
        public const string ACCESSIBILITY_STATEMENT_ITEM = "accessibilityItem";
        public const string INTERVIEW_LATE_COMING = "InterviewLateComing";
    }
}
