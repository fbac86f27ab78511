/*
 * Holds the automation identifiers that tests use to find UI elements: sign-in fields, images, job
 * actions, employee details, profile entries for home and mailing addresses, snackbars, pickers
 * and support sections. Each constant is matched by its string value, not by the constant's name,
 * so renaming a constant is harmless but changing a value breaks any lookup still using the old
 * text.
 */
namespace LanveDor.Common.Automation
{
    /// <summary>
    /// Several values are longer than their constant names: VIEW_CARD_DETAILS is
    /// "ViewCardDetailsButton", LAST_NAME is "LastNameEntry" and SIGN_IN_OPTIONS is
    /// "SignInWithOptions".
    /// </summary>
    public static class Ids
    {
        public const string USERNAME_ENTRY = "UsernameEntry";
        public const string PASSWORD_ENTRY = "PasswordEntry";
        public const string ALERT_IMAGE = "AlertImage";
        public const string LOGO_IMAGE = "LogoImage";
        public const string BRAND_APP_STATUS_TRACKING = "BrandAppStatusTracking";
        public const string VIEW_CARD_DETAILS = "ViewCardDetailsButton";
        public const string JOB_TYPE_LABEL = "JobTypeLabel";
        public const string EMPLOYEE_ID = "EmployeeId";
        public const string EMPLOYEE_NAME = "EmployeeName";
        public const string COMMUNICATION_PREFERENCE_SWITCH = "CommunicationPreferenceSwitch";
        public const string JOB_SEARCH = "JobSearch";
        public const string JOB_FAVORITE = "JobFavorite";
        public const string JOB_SHARE = "JobShare";
        public const string NOTIFICATION_BELL = "NotificationBell";
        /// <summary>
        /// The profile entries end in "Entry", apart from the two
        /// MAILING_ADDRESS_SAME_HOME_ADDRESS-style toggles. For example, PREFERRED_FIRST_NAME is
        /// "PreferredFirstNameEntry".
        /// </summary>
        public const string FIRST_NAME_ENTRY = "FirstNameEntry";
        public const string PREFERRED_FIRST_NAME = "PreferredFirstNameEntry";
        public const string LAST_NAME = "LastNameEntry";
        public const string PHONE_NUMBER = "PhoneNumberEntry";
        public const string EMAIL_ADDRESS = "EmailAddressEntry";
        /// <summary>
        /// The home and mailing groups mirror each other line for line. State fields carry
        /// "PickerEntry" and the second address line carries "Optional", so a new field added to
        /// one group usually needs its twin in the other.
        /// </summary>
        public const string HOME_ADDRESS_LINE_1 = "HomeAddressLineOneEntry";
        public const string HOME_ADDRESS_LINE_2_OPTIONAL = "HomeAddressLineTwoOptionalEntry";
        public const string HOME_STATE = "HomeStatePickerEntry";
        public const string HOME_CITY = "HomeCityEntry";
        public const string HOME_ZIP_CODE = "HomeZipCodeEntry";
        public const string EMERGENCY_NAME = "EmergencyNameEntry";
        public const string EMERGENCY_HOME_PHONE = "EmergencyHomePhoneEntry";
        public const string MAILING_ADDRESS_SAME_HOME_ADDRESS = "MailingAddressSameAsHomeAddress";
        public const string MAILING_ADDRESS_LINE_1 = "MailingAddressLineOneEntry";
        public const string MAILING_ADDRESS_LINE_2_OPTIONAL = "MailingAddressLineTwoOptionalEntry";
        public const string MAILING_STATE = "MailingStatePickerEntry";
        public const string MAILING_CITY = "MailingCityEntry";
        public const string MAILING_ZIP_CODE = "MailingZipCodeEntry";
        public const string EMPTY_CARD = "EmptyCard";
        public const string NO_JOBS_FOR_YOU_LABEL = "NoJobsForYouLabel";
        public const string CALL_BRAND_BUTTON = "CallBrandButton";
        public const string QUESTIONS_ABOUT_YOUR_JOB_SECTION = "QuestionsAboutYourJobSection";
        public const string QUESTIONS_ABOUT_YOUR_PAYCARD = "QuestionsAboutYourPaycard";
        public const string OTHER_FEEDBACK = "OtherFeedback";
        public const string SIGN_IN_FIELDS = "SignInFields";
        public const string SIGN_IN_OPTIONS = "SignInWithOptions";
        public const string ERROR_SNACKBAR = "ErrorSnackbar";
        public const string PAST_ASSIGNMENT_CELL = "PastAssignmentCell";
        public const string DECLINE_REASON = "DeclineReason";
        /// <summary>
        /// These two values start in lower case, unlike every other identifier here.
        /// </summary>
        public const string TOOLBAR = "toolbar";
        public const string BUTTON_PANEL = "buttonPanel";
        public const string NOT_COMING_SNACKBAR = "NotComingSnackbar";
        public const string RUNNING_LATE_SNACKBAR = "RunningLateSnackbar";
        public const string RUNNING_LATE_PICKER = "RunningLatePicker";
        public const string CANCEL_INTERVIEW_REASON_PICKER = "CancelInterviewReasonPicker";
        public const string ACCESSIBILITY_STATEMENT = "AccessibilityStatement";
    }
}
