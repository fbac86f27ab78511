/*
 * Enumerations that name analytics values: modal titles, login methods, notification sources, PIN
 * errors, contact types, call buttons and error kinds. Some members carry an EnumDescription
 * attribute with readable text, and the others carry none. None of these enums sets explicit
 * numbers, so each member's value is its position, and inserting or reordering members shifts the
 * numbers of every member after it.
 */
using LanveDor.Extensions;

namespace LanveDor.Services.Analytics
{
    /// <summary>
    /// Two states for an interview modal, with Active as 0 and Inactive as 1.
    /// </summary>
    public enum InterviewModalStatus
    {
        Active,
        Inactive
    }

    /// <summary>
    /// Only one login method exists, so Username is 0 and also the default value of the type.
    /// </summary>
    public enum LoginMethod
    {
        Username
    }

    /// <summary>
    /// Titles for modals, alerts and snackbars. None comes first, so it is 0 and the default, and
    /// ISnackbarService uses it as the default for its analyticsTitle parameter.
    /// </summary>
    public enum ModalTitle
    {
        None,
        LeaveWithoutSaving,
        ConfirmLogout,
        AppUpdate,
        ConfirmAssignment,
        ReportNotComing,
        PositionNotAvailable,
        ChangeLanguageRequested,
        ChangeLanguageDetected,
        LoginExpired,
        PhoneIcon,
        WaitingForServer,
        NoDeeplinkNotification,
        MapAppUnavailable,
        WebBrowserUnavailable,
        CalendarUnavailable,
        AppRatingRequest,
        AppFeedbackRequest,
        JobNotFound,
        SomethingWentWrong,
        OfflineData,
        ReportRunningLate,
        JobOffer,
        /// <summary>
        /// OfferReminder is the first member with a readable description, and the members before it
        /// have none.
        /// </summary>
        [EnumDescription("Offer Reminder")]
        OfferReminder,
        NotificationSoftAskMyAvailability,
        NotificationSoftAskJobOffer,
        NotificationSoftAskAssignment,
        NotificationSoftAskMatchedJob,
        NotificationSoftAskPayStubs,
        NotificationSoftAskNotifications,
        JobCongrats,
        CalendarAccess,
        CalendarDenied,
        DemoMode,
        [EnumDescription("Enjoying the App?")]
        EnjoyingTheApp,
        [EnumDescription("Survey Previously Completed")]
        SurveyCompleted,
        [EnumDescription("Survey Expired")]
        SurveyExpired,
        SurveyNotFound,
        [EnumDescription("Please enter a valid email address")]
        InvalidEmailAddress,
        [EnumDescription("Please enter a valid phone number")]
        InvalidPhoneNumber,
        [EnumDescription("Survey Finished - Positive Contact")]
        SurveyFinishedPositiveContact,
        [EnumDescription("Survey Finished - Positive Don't Contact")]
        SurveyFinishedPositiveDontContact,
        [EnumDescription("Survey Finished - Negative Contact")]
        SurveyFinishedNegativeContact,
        [EnumDescription("Survey Finished - Negative Don't Contact")]
        SurveyFinishedNegativeDontContact,
        [EnumDescription("Interview Not Found")]
        InterviewNotFound,
        [EnumDescription("Outside check-in window")]
        InterviewOutsideCheckInWindow,
        [EnumDescription("Interview Late Cancel")]
        InterviewLateCancel,
        [EnumDescription("No Interview Necessary")]
        NoInterviewNecessary,
        [EnumDescription("Schedule an interview")]
        ScheduleInterview,
        [EnumDescription("I'm Here")]
        ImHere,
        [EnumDescription("Running Late")]
        RunningLate,
        [EnumDescription("Not Coming")]
        NotComing,
        Webview,
        [EnumDescription("Interview Scheduled")]
        InterviewScheduled, 
        [EnumDescription("Assignment Inactive - Report Not Coming failed")]
        AssignmentInactiveNoShow,
        [EnumDescription("Assignment Inactive - Report Late failed")]
        AssignmentInactiveReportLate,
        [EnumDescription("Satisfaction Survey")]
        SatisfactionSurvey,
        [EnumDescription("Survey Error")]
        SurveyError,
        [EnumDescription("Work Opportunity")]
        PWO,
        [EnumDescription("Thanks - PWO Accepted")]
        AcceptPWO,
        [EnumDescription("Deactivate Account")]
        DeactivateAccount,
        InterviewCanceled,
        NoDataChange,
        ChangesSaved,
        TimeSlotsUnavailable,
        ResetPassword,
        NotUsed,
        /// <summary>
        /// These four reuse the description texts of the four SurveyFinished members above, so each
        /// text belongs to two members and cannot tell them apart.
        /// </summary>
        [EnumDescription("Survey Finished - Positive Contact")]
        SurveyCompletePositiveContact,
        [EnumDescription("Survey Finished - Positive Don't Contact")]
        SurveyCompletePositiveNoContact,
        [EnumDescription("Survey Finished - Negative Contact")]
        SurveyCompleteNegativeContact,
        [EnumDescription("Survey Finished - Negative Don't Contact")]
        SurveyCompleteNegativeNoContact
    }

    /// <summary>
    /// Where a notification was opened from: a push, the message center or an in-app message.
    /// </summary>
    public enum NotificationOpenSource
    {
        Push,
        MessageCenter,
        InAppMessage
    }

    /// <summary>
    /// Each kind of PIN error carries readable text in its description attribute.
    /// </summary>
    public enum PinErrorType
    {
        [EnumDescription("Incorrect PIN")]
        IncorrectPin,
        [EnumDescription("Incorrect last 4 digits SSN")]
        IncorrectLastSsn,
        [EnumDescription("Invalid PIN format")]
        InvalidPinFormat,
        [EnumDescription("PIN mismatch")]
        PinMismatch
    }

    /// <summary>
    /// Kinds of contact a call can go to, with SAS, ComData, Supervisor and ReportTo used as they
    /// stand.
    /// </summary>
    public enum ContactType
    {
        SAS,
        ComData,
        Supervisor,
        ReportTo
    }

    /// <summary>
    /// Which control started a contact call: the phone icon, a list item or a button.
    /// </summary>
    public enum CallContactCTA
    {
        PhoneIcon,
        ListItem,
        Button
    }

    /// <summary>
    /// Kinds of error, from no connection and API errors through the handled cases to unhandled
    /// ones.
    /// </summary>
    public enum ErrorType
    {
        NoConnection,
        ApiError,
        HandledException,
        HandledForRetry,
        Handled,
        Unhandled
    }
}
