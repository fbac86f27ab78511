/*
 * Builds Segment analytics payloads for app, account, feedback and assignment events, such as demo
 * mode, navigation timing, failed logins, surveys, toast alerts, modals, job cards, declined
 * offers and job applications. Each method fills a Properties dictionary and passes it, with an
 * event name and a user ID, to SegmentAnalyticsTrackEvent. Every payload starts with the same four
 * keys: platform, category, label and source brand. The ModalTitle overloads turn the enum into
 * its description text and forward to the string overloads. TrackDeclinePWO awaits a repository
 * lookup before sending. TrackApplyToJob follows its event with an identify call and a counter
 * increment.
 */
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Segment.Analytics.Compat;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace LanveDor.Services.Analytics
{
    public partial class SegmentAnalytics : ISegmentAnalytics
    {
        /// <summary>
        /// Passes null as the user ID, so this event carries no user ID from here. It is built only
        /// from the platform, the brand and fixed constants.
        /// </summary>
        public void TrackDemoMode()
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, DEMO_MODE_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };
            SegmentAnalyticsTrackEvent(null, DEMO_MODE_EVENT, data);
        }

        /// <summary>
        /// The duration is sent as the caller gives it and is not worked out from start and end, so
        /// callers must keep the three values consistent. Both times use the "s" sortable pattern
        /// (yyyy-MM-ddTHH:mm:ss) with no offset and no UTC conversion. This differs from the
        /// fetched dates further down, which are converted to universal time first.
        /// </summary>
        public void TrackNavigationTransition(string originatingScreen, string destinationScreen, DateTime start, DateTime end, double duration)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, NAVIGATION_TRANSITION_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { ORIGINATING_SCREEN_PROPERTY, originatingScreen },
                { DESTINATION_SCREEN_PROPERTY, destinationScreen },
                { NAVIGATION_START_TIME_PROPERTY, start.ToString("s") },
                { NAVIGATION_END_TIME_PROPERTY, end.ToString("s") },
                { NAVIGATION_DURATION_MS_PROPERTY, duration }
            };
            // The ?. means a missing current user yields no id instead of throwing. Unlike most
            // methods here, this one looks up the user ID itself rather than taking it as a
            // parameter.
            var user_ID = Convert.ToString(App.CurrentApp.Resolve<IUserProvider>().CurrentUser?.OaeUserId);
            SegmentAnalyticsTrackEvent(user_ID, NAVIGATION_TRANSITION_EVENT, data);
        }

        /// <summary>
        /// loginMethod is nullable, and calling ToString on a Nullable with no value gives an empty
        /// string rather than throwing. httpStatus and responseBody are stored as given, so either
        /// may be null. The user ID is null, as in TrackDemoMode.
        /// </summary>
        public void TrackLoginFailed(LoginMethod? loginMethod, string username, string message, HttpStatusCode? httpStatus = null, string responseBody = null)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ACCOUNT_CATEGORY },
                { LABEL_PROPERTY, LOGIN_FAILED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { LOGIN_METHOD_PROPERTY, loginMethod.ToString() },
                { USER_NAME_PROPERTY, username },
                { ERROR_MESSAGE_PROPERTY, message },
                { ERROR_HTTP_STATUS_PROPERTY, httpStatus },
                { ERROR_RESPONSE_BODY, responseBody }
            };
            SegmentAnalyticsTrackEvent(null, LOGIN_FAILED_EVENT, data);
        }

        /// <summary>
        /// Survey fields are read straight off survey and response, so neither may be null. Empty
        /// response ids become null through NullIfEmpty, and a missing ContactType becomes null
        /// through ?.. Feedback is cut to at most MAX_FEEDBACK characters: text shorter than the
        /// limit passes whole, and longer text keeps only its first MAX_FEEDBACK characters. Empty
        /// feedback is sent as null. assignmentActive picks ACTIVE when true and PAST when false.
        /// </summary>
        public void TrackSurveyCompleted(string user_ID, Survey survey, List<SurveyResponseOption> responseOptions, SurveyResponse response, bool assignmentActive)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, FEEDBACK_CATEGORY },
                { LABEL_PROPERTY, SURVEY_COMPLETED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_TITLE_PROPERTY, survey.JobTitle },
                { JOB_COMPANY_PROPERTY, survey.Company },
                { JOB_ID_PROPERTY, survey.JobId },
                { SURVEY_ID_PROPERTY, survey.SurveyId },
                { SURVEY_QUESTION_PROPERTY, survey.SurveyQuestion },
                { SURVEY_DESCRIPTION_PROPERTY, survey.SurveyDescription },
                { POSITIVE_FEEDBACK_QUESTION_PROPERTY, survey.PositiveFeedbackQuestion },
                { NEGATIVE_FEEDBACK_QUESTION_PROPERTY, survey.NegativeFeedbackQuestion },
                { SURVEY_TYPE_PROPERTY, survey.SurveyType.ToString() },
                { SENTIMENT_PROPERTY, response.Sentiment() },
                { RATING_PROPERTY, response.Rating.ToString() },
                { RESPONSE_IDS_PROPERTY, response.ResponseIds().NullIfEmpty() },
                { RESPONSE_LABELS_PROPERTY, response.ResponseLabels(responseOptions) },
                { CONTACT_ME_PROPERTY, response.ContactMe.ToString() },
                { CONTACT_TYPE_PROPERTY, response.ContactType?.ToString() },
                { CONTACT_VALUE_PROPERTY, response.ContactValue },
                { FEEDBACK_PROPERTY, response.Feedback.IsNotEmpty() ? response.Feedback.Substring(0, Math.Min(response.Feedback.Length, MAX_FEEDBACK)).NullIfEmpty() : null },
                { ASSIGNMENT_TYPE_PROPERTY, assignmentActive ? ACTIVE : PAST }
            };
            SegmentAnalyticsTrackEvent(user_ID, SURVEY_COMPLETED_EVENT, data);
        }

        /// <summary>
        /// Sends only the survey's identity and question texts under SURVEY_CLOSED_EVENT. No
        /// response, job or rating data is included, unlike TrackSurveyCompleted.
        /// </summary>
        public void TrackSurveyClosed(string user_ID, Survey survey)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, FEEDBACK_CATEGORY },
                { LABEL_PROPERTY, SURVEY_CLOSED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { SURVEY_ID_PROPERTY, survey.SurveyId },
                { SURVEY_QUESTION_PROPERTY, survey.SurveyQuestion },
                { POSITIVE_FEEDBACK_QUESTION_PROPERTY, survey.PositiveFeedbackQuestion },
                { NEGATIVE_FEEDBACK_QUESTION_PROPERTY, survey.NegativeFeedbackQuestion }
            };
            SegmentAnalyticsTrackEvent(user_ID, SURVEY_CLOSED_EVENT, data);
        }

        /// <summary>
        /// Turns the ModalTitle into its description text and forwards to the string overload. Both
        /// overloads therefore send the same payload.
        /// </summary>
        public void TrackDismissToastAlert(string user_ID, ModalTitle title, string screen, string cta)
        {
            TrackDismissToastAlert(user_ID, title.GetDescription(), screen, cta);
        }

        /// <summary>
        /// Records which alert was dismissed (ALERT_NAME_PROPERTY from title) and which option was
        /// tapped (OPTION_TAPPED_PROPERTY from cta).
        /// </summary>
        public void TrackDismissToastAlert(string user_ID, string title, string screen, string cta)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, DISMISS_TOAST_ALERT_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { ALERT_NAME_PROPERTY, title },
                { OPTION_TAPPED_PROPERTY, cta }
            };
            SegmentAnalyticsTrackEvent(user_ID, DISMISS_TOAST_ALERT_EVENT, data);
        }

        /// <summary>
        /// Same conversion as the dismiss overload: GetDescription, then forward to the string
        /// version.
        /// </summary>
        public void TrackDisplayToastAlert(string user_ID, ModalTitle title, string screen)
        {
            TrackDisplayToastAlert(user_ID, title.GetDescription(), screen);
        }

        /// <summary>
        /// Unlike the dismiss event, this payload carries the screen along with the alert name.
        /// </summary>
        public void TrackDisplayToastAlert(string user_ID, string title, string screen)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, DISPLAY_TOAST_ALERT_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { SCREEN_PROPERTY, screen },
                { ALERT_NAME_PROPERTY, title },
            };
            SegmentAnalyticsTrackEvent(user_ID, DISPLAY_TOAST_ALERT_EVENT, data);
        }

        /// <summary>
        /// Sends only the four common keys under IOS_REVIEW_PROMPT_REQUESTED_EVENT. Nothing here
        /// checks the platform, so the event can be sent from any platform.
        /// </summary>
        public void TrackiOSReviewPromptRequested(string user_ID)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, IOS_REVIEW_PROMPT_REQUESTED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };
            SegmentAnalyticsTrackEvent(user_ID, IOS_REVIEW_PROMPT_REQUESTED_EVENT, data);
        }

        /// <summary>
        /// Sends only the four common keys with the VIDEO_ACCESSED_EVENT label.
        /// </summary>
        public void TrackVideoAccessed(string user_ID)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, VIDEO_ACCESSED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };
            SegmentAnalyticsTrackEvent(user_ID, VIDEO_ACCESSED_EVENT, data);
        }

        /// <summary>
        /// Uses the same JOB_CARD_VIEWED_EVENT label as TrackJobCardViewed but sends fewer fields:
        /// no company, fetched date, positions, sister brand or job number. Address fields become
        /// null when jobCard.Address is null. jobCard.Job must not be null. Math.Round uses
        /// banker's rounding, so a duration of 2.5 becomes 2 and 3.5 becomes 4. A pay rate of
        /// 18.456 becomes 18.46.
        /// </summary>
        public void TrackPWOCardViewed(string user_ID, JobCardViewModel jobCard)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
                { LABEL_PROPERTY, JOB_CARD_VIEWED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_ID_PROPERTY, jobCard.Job.Id },
                { JOB_TITLE_PROPERTY, jobCard.Job.JobTitle },
                { CITY_PROPERTY, jobCard.Address?.City },
                { STATE_PROPERTY, jobCard.Address?.State },
                { ZIP_PROPERTY, jobCard.Address?.Zip },
                { POSTED_DATE_PROPERTY, jobCard.Job.DatePosted.ToString("s", Language.ENGLISH.Culture) },
                { EMPLOYMENT_TYPE_PROPERTY, jobCard.Job.EmploymentType.GetDescription() },
                { JOB_TYPE_PROPERTY, jobCard.Type.ToString() },
                { JOB_DURATION_PROPERTY, Math.Round(jobCard.Job.JobDuration) },
                { PAY_RATE_PROPERTY, Math.Round(jobCard.Job.PayRate, 2) },
                { DISTANCE_PROPERTY, jobCard.Job.Distance }
            };
            SegmentAnalyticsTrackEvent(user_ID, JOB_CARD_VIEWED_EVENT, data);
        }

        /// <summary>
        /// The posted date is formatted as is, but the fetched date is converted to UTC first, so
        /// the two can differ in time basis. Positions remaining is sent only for Offer cards and
        /// is null otherwise. The sister brand is sent only for Assigned cards whose Job is really
        /// an AssignedJobSummary; the as cast yields null for any other type. Rounding works as in
        /// TrackPWOCardViewed.
        /// </summary>
        public void TrackJobCardViewed(string user_ID, JobCardViewModel jobCard)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
                { LABEL_PROPERTY, JOB_CARD_VIEWED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_ID_PROPERTY, jobCard.Job.Id },
                { JOB_TITLE_PROPERTY, jobCard.Job.JobTitle },
                { JOB_COMPANY_PROPERTY, jobCard.Job.Company },
                { CITY_PROPERTY, jobCard.Address?.City },
                { STATE_PROPERTY, jobCard.Address?.State },
                { ZIP_PROPERTY, jobCard.Address?.Zip },
                { POSTED_DATE_PROPERTY, jobCard.Job.DatePosted.ToString("s", Language.ENGLISH.Culture) },
                { FETCHED_DATE_PROPERTY, jobCard.Job.DateFetched.ToUniversalTime().ToString("s", Language.ENGLISH.Culture) },
                { EMPLOYMENT_TYPE_PROPERTY, jobCard.Job.EmploymentType.GetDescription() },
                { JOB_TYPE_PROPERTY, jobCard.Type.ToString() },
                { JOB_DURATION_PROPERTY, Math.Round(jobCard.Job.JobDuration) },
                { PAY_RATE_PROPERTY, Math.Round(jobCard.Job.PayRate, 2) },
                { DISTANCE_PROPERTY, jobCard.Job.Distance },
                { POSITIONS_REMAINING_PROPERTY, jobCard.Type == CardType.Offer ? jobCard.Job.PositionsRemaining : (int?)null },
                { SISTER_BRAND_PROPERTY, jobCard.Type == CardType.Assigned ? (jobCard.Job as AssignedJobSummary)?.SisterBrandName : null },
                { JOB_NUMBER_PROPERTY, jobCard.Job.Number }
            };
            SegmentAnalyticsTrackEvent(user_ID, JOB_CARD_VIEWED_EVENT, data);
        }

        /// <summary>
        /// Takes ModalTitle directly and converts it with GetDescription here rather than through a
        /// string overload. The payload includes screen, alert name and tapped option under
        /// DISMISS_MODAL_EVENT.
        /// </summary>
        public void TrackModalDismiss(string user_ID, string screen, ModalTitle title, string cta)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, DISMISS_MODAL_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { SCREEN_PROPERTY, screen },
                { ALERT_NAME_PROPERTY, title.GetDescription() },
                { OPTION_TAPPED_PROPERTY, cta }
            };
            SegmentAnalyticsTrackEvent(user_ID, DISMISS_MODAL_EVENT, data);
        }

        /// <summary>
        /// The offer view length is awaited from the repository, keyed by job id, while the
        /// dictionary is built. The event is therefore sent only after that lookup completes, and
        /// if the lookup throws, nothing is sent. A negative posting age is sent as null (for
        /// example -1 becomes null, while 3.5 stays 3.5). Other parameter values pass through
        /// unchanged.
        /// </summary>
        public async Task TrackDeclinePWO(Models.Segment.DeclinePwoParams declinePwoParams)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
                { LABEL_PROPERTY, DECLINE_PWO_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_ID_PROPERTY, declinePwoParams.jobId },
                { JOB_TITLE_PROPERTY, declinePwoParams.jobTitle },
                { PWO_SHIFT_TYPE_PROPERTY, declinePwoParams.shiftNumber },
                { EMPLOYMENT_TYPE_PROPERTY, declinePwoParams.employmentType },
                { JOB_DURATION_PROPERTY, declinePwoParams.duration },
                { JOB_NUMBER_PROPERTY, declinePwoParams.number },
                { PAY_RATE_PROPERTY, declinePwoParams.payRate },
                { DISTANCE_PROPERTY, declinePwoParams.distance },
                { CITY_PROPERTY, declinePwoParams.city },
                { STATE_PROPERTY, declinePwoParams.state },
                { ZIP_PROPERTY, declinePwoParams.zip },
                { POSTING_AGE_PROPERTY, declinePwoParams.postingAge < 0 ? null : (double?)declinePwoParams.postingAge },
                { PWO_VIEW_LENGTH_PROPERTY, await _analyticsRepository.TakeOfferViewLength(declinePwoParams.jobId) },
                { PWO_DECLINE_LENGTH_PROPERTY, declinePwoParams.pwoDeclineLength }
            };
            SegmentAnalyticsTrackEvent(declinePwoParams.user_ID, DECLINE_PWO_EVENT, data);
        }

        /// <summary>
        /// A negative posting age becomes null, as in TrackDeclinePWO. Blank or whitespace-only
        /// tiers are sent as null, so "  " becomes null and "Gold" is kept. The fetched date is
        /// converted to UTC before "s" formatting.
        /// </summary>
        public void TrackApplyToJob(Models.Segment.ApplyToJobParams applyToJobParams)
        {
            var data = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
                { LABEL_PROPERTY, APPLY_TO_JOB_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_ID_PROPERTY, applyToJobParams.jobId },
                { PAY_RATE_PROPERTY, applyToJobParams.payRate },
                { EMPLOYMENT_TYPE_PROPERTY, applyToJobParams.employmentType },
                { DISTANCE_PROPERTY, applyToJobParams.distance },
                { HIGH_PRIORITY_PROPERTY, applyToJobParams.highPriority },
                { FETCHED_DATE_PROPERTY, applyToJobParams.dateFetched.ToUniversalTime().ToString("s", Language.ENGLISH.Culture) },
                { POSTING_AGE_PROPERTY, applyToJobParams.postingAge < 0 ? null : (double?)applyToJobParams.postingAge },
                { EMPLOYEE_TIER_PROPERTY, string.IsNullOrWhiteSpace(applyToJobParams.employeeTier) ? null : applyToJobParams.employeeTier },
                { JOB_TIER_PROPERTY, string.IsNullOrWhiteSpace(applyToJobParams.jobTier) ? null : applyToJobParams.jobTier },
                { JOB_NUMBER_PROPERTY, applyToJobParams.number },
            };

            // The apply event is sent before the user traits are touched. The identify and
            // increment calls below run after it, in that order.
            SegmentAnalyticsTrackEvent(applyToJobParams.user_ID, APPLY_TO_JOB_EVENT, data);

            // Stamps the user with the current UTC time as the last job applied, formatted with
            // the English culture so the text does not depend on device locale.
            var traits = new Properties
            {
                { LAST_JOB_APPLIED_PROPERTY, DateTime.UtcNow.ToString("s", Language.ENGLISH.Culture) }
            };
            SegmentAnalyticsIdentify(applyToJobParams.user_ID, traits);
            // Bumps the user's applied-jobs counter by calling SegmentAnalyticsIncrementProperty.
            // Each call to TrackApplyToJob reaches this line once.
            SegmentAnalyticsIncrementProperty(applyToJobParams.user_ID, JOBS_APPLIED_PROPERTY);
        }
    }
}
