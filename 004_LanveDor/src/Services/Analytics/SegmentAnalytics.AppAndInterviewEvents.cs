/*
 * Builds Segment event payloads for interview changes, the accessibility statement, app lifecycle,
 * push notifications, deep links, account and PIN actions, pre work order views, call-offs,
 * referrals, API timings, survey toasts and crashes, then passes each payload to
 * SegmentAnalyticsTrackEvent with a user ID and event name. Most methods start from the same four
 * entries: device platform, a category constant, a label equal to the event name, and the current
 * brand name from App.CurrentApp. The lifecycle methods use fixed string event names and
 * VersionTracking data instead, and some resolve the user ID themselves from IUserProvider. Each
 * call builds a fresh Properties object, and the methods keep no state between calls.
 */
using System;
using Microsoft.AppCenter.Crashes;
using Segment.Analytics;
using Segment.Analytics.Compat;
using Xamarin.Essentials;
using LanveDor.Extensions;
using LanveDor.Services.Providers;
using LanveDor.Services.Models;
using LanveDor.Services.Models.Segment;
using LanveDor.Services.Repositories;

namespace LanveDor.Services.Analytics
{
    public partial class SegmentAnalytics : ISegmentAnalytics
    {
        /// <summary>
        /// Sends interview_date through exactly as given, so its format depends on the caller
        /// rather than on this method.
        /// </summary>
        public void PHONE_INTERVIEW_NUMBER_RESCHEDULED(string user_ID, string interview_date)
        {
            var properties = new Properties
            {
               { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
               { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
               { LABEL_PROPERTY, PHONE_INTERVIEW_NUMBER_RESCHEDULED_EVENT },
               { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
               { INTERVIEW_DATE_PROPERTY, interview_date }
            };

            SegmentAnalyticsTrackEvent(user_ID, PHONE_INTERVIEW_NUMBER_RESCHEDULED_EVENT, properties);
        }

        /// <summary>
        /// Same payload shape as the rescheduled event; only the label and event name differ.
        /// </summary>
        public void PHONE_INTERVIEW_NUMBER_CANCELLED(string user_ID, string interview_date)
        {
            var properties = new Properties
            {
               { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
               { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
               { LABEL_PROPERTY, PHONE_INTERVIEW_NUMBER_CANCELLED_EVENT },
               { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
               { INTERVIEW_DATE_PROPERTY, interview_date }
            };

            SegmentAnalyticsTrackEvent(user_ID, PHONE_INTERVIEW_NUMBER_CANCELLED_EVENT, properties);
        }

        /// <summary>
        /// The caller's action string is recorded under ACTION_PROPERTY without checking or
        /// changing it.
        /// </summary>
        public void INTERVIEW_CANCELLED(string user_ID, string action)
        {
            var properties = new Properties
            {
               { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
               { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
               { LABEL_PROPERTY, INTERVIEW_CANCELLED_EVENT },
               { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
               { ACTION_PROPERTY, action }
            };

            SegmentAnalyticsTrackEvent(user_ID, INTERVIEW_CANCELLED_EVENT, properties);
        }

        /// <summary>
        /// Reports under the same INTERVIEW_CANCELLED_EVENT name and label as INTERVIEW_CANCELLED.
        /// The two calls can be told apart downstream only by whether REASON_PROPERTY or
        /// ACTION_PROPERTY is present.
        /// </summary>
        public void INTERVIEW_CANCELLED_REASON(string user_ID, string reason)
        {
            var properties = new Properties
            {
               { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
               { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
               { LABEL_PROPERTY, INTERVIEW_CANCELLED_EVENT },
               { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
               { REASON_PROPERTY, reason }
            };

            SegmentAnalyticsTrackEvent(user_ID, INTERVIEW_CANCELLED_EVENT, properties);
        }

        /// <summary>
        /// Sends only the four shared entries, because the confirmation carries no extra data.
        /// </summary>
        public void INTERVIEW_CANCELLED_CONFIRMED(string user_ID)
        {
            var properties = new Properties
            {
               { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
               { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
               { LABEL_PROPERTY, INTERVIEW_CANCELLED_CONFIRMED_EVENT },
               { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, INTERVIEW_CANCELLED_CONFIRMED_EVENT, properties);
        }

        // == Accessibility Statement ==
        public void ACCESSIBILITY_STATEMENT_OPENED(string user_ID)
        {
            // Filed under WELCOME_CATEGORY rather than ASSIGNMENT_CATEGORY, which the interview
            // events above use.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, WELCOME_CATEGORY },
                { LABEL_PROPERTY, ACCESSIBILITY_STATEMENT_OPENED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, ACCESSIBILITY_STATEMENT_OPENED_EVENT, properties);
        }
        // == Deep Links ==

        public void TRACK_APP_INSTALLED()
        {
            // Carries only version and build from Xamarin.Essentials VersionTracking, with none of
            // the platform, category or brand entries that the constant-named events send.
            var properties = new Properties
            {
                { "version", VersionTracking.CurrentVersion },
                { "build", VersionTracking.CurrentBuild }
            };

            // The null-conditional chain yields null rather than throwing when the provider or its
            // CurrentUser is null. Convert.ToString then turns the ID into the string passed on.
            var userID = Convert.ToString(App.CurrentApp.Resolve<IUserProvider>()?.CurrentUser?.OaeUserId);
            SegmentAnalyticsTrackEvent(userID, "Application Installed", properties);
        }

        public void TRACK_APP_OPENED()
        {
            // from_background is always true and url and referring_application are always empty
            // strings. Nothing about how the app was actually launched is read here.
            var properties = new Properties
            {
                { "from_background", true },
                { "url", "" },
                { "referring_application", "" },
                { "version", VersionTracking.CurrentVersion },
                { "build", VersionTracking.CurrentBuild }
            };
            var userID = Convert.ToString(App.CurrentApp.Resolve<IUserProvider>()?.CurrentUser?.OaeUserId);
            SegmentAnalyticsTrackEvent(userID, "Application Opened", properties);
        }

        public void TRACK_APP_UPDATED()
        {
            // VersionTracking's previous version and build can be null when no earlier version has
            // been recorded, so these two entries may carry null.
            var properties = new Properties
            {
                { "previous_version", VersionTracking.PreviousVersion },
                { "previous_build", VersionTracking.PreviousBuild },
                { "version", VersionTracking.CurrentVersion },
                { "build", VersionTracking.CurrentBuild }
            };

            var userID = Convert.ToString(App.CurrentApp.Resolve<IUserProvider>()?.CurrentUser?.OaeUserId);
            SegmentAnalyticsTrackEvent(userID, "Application Updated", properties);
        }

        public void TRACK_APP_BACKGROUNDED()
        {
            // The backgrounded event sends an empty property set.
            var properties = new Properties();
            // Starts empty so that a logged-out user is reported with an empty ID instead of a
            // resolved one.
            var userID = string.Empty;

            if(App.IsLoggedIn)
            {
                // Unlike the other lifecycle methods, this calls CurrentUser on the Resolve result
                // without ?., so an IUserProvider must be resolvable whenever App.IsLoggedIn is
                // true.
                userID = Convert.ToString(App.CurrentApp.Resolve<IUserProvider>().CurrentUser?.OaeUserId);
            }

            SegmentAnalyticsTrackEvent(userID, "Application Backgrounded", properties);
        }

        public void TRACK_PUSH_NOTIFICATION_RECEIVED(string user_ID, string name, string content)
        {
            // Campaign data is nested as a second Properties object under "campaign". Medium and
            // source are fixed strings, and name and content come from the caller.
            var properties = new Properties
            {
                { "campaign", new Properties {
                    { "medium", "Push Notification" },
                    { "source", "Airship" },
                    { "name", name },
                    { "content", content }
                } }
            };

            SegmentAnalyticsTrackEvent(user_ID, "Push Notification Received", properties);
        }

        public void TRACK_PUSH_NOTIFICATION_TAPPED(string user_ID, string name, string content)
        {
            // Builds the same payload as the received event; only the event name passed below
            // differs.
            var properties = new Properties
            {
                { "campaign", new Properties {
                    { "medium", "Push Notification" },
                    { "source", "Airship" },
                    { "name", name },
                    { "content", content }
                } }
            };

            SegmentAnalyticsTrackEvent(user_ID, "Push Notification Tapped", properties);
        }

        public void TRACK_DEEPLINK_CLICKED(string user_ID, string deep_link_url)
        {
            // The provider is fixed as "Airship" and the URL string is recorded as passed.
            var properties = new Properties {
                    { "deep_link_provider", "Airship" },
                    { "deep_link_url", deep_link_url }
                };

            SegmentAnalyticsTrackEvent(user_ID, "Deep Link Clicked", properties);
        }

        public void TRACK_DEEPLINK_OPENED(string user_ID, string deep_link_url)
        {
            // Identical payload to TRACK_DEEPLINK_CLICKED, reported under "Deep Link Opened".
            var properties = new Properties {
                    { "deep_link_provider", "Airship" },
                    { "deep_link_url", deep_link_url }
                };

            SegmentAnalyticsTrackEvent(user_ID, "Deep Link Opened", properties);
        }

        // == Account ==
        public void FORGOT_PASSWORD_CLICKED()
        {
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ACCOUNT_CATEGORY },
                { LABEL_PROPERTY, FORGOT_PASSWORD_CLICKED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            // The method takes no user argument, so null is passed as the user ID.
            SegmentAnalyticsTrackEvent(null, FORGOT_PASSWORD_CLICKED_EVENT, properties);
        }

        public void SECURITY_PIN_ENTERED(string user_ID)
        {
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_ENTERED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name }
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_ENTERED_EVENT, properties);
        }

        public void SECURITY_PIN_ERROR(string user_ID, PinErrorType type)
        {
            // The PinErrorType value is added as the enum itself, not converted with ToString or
            // GetDescription like the other enum properties in this file.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, SETTINGS_CATEGORY },
                { LABEL_PROPERTY, SECURITY_PIN_ERROR_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { SECURITY_PIN_ERROR_PROPERTY, type }
            };

            SegmentAnalyticsTrackEvent(user_ID, SECURITY_PIN_ERROR_EVENT, properties);
        }



        // == Pre Work Orders ==

        public void TrackPWODetailsViewed(string user_ID, RecommendedJobDetails pwo)
        {
            // pwo must be non-null because its members are read directly, but Address may be null,
            // in which case city, state and zip are sent as null. JobDuration and PayRate are
            // rounded to two places, so 7.456 becomes 7.46. The posted date uses the sortable "s"
            // pattern yyyy-MM-ddTHH:mm:ss with no time zone part.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
                { LABEL_PROPERTY, PWO_DETAILS_VIEWED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_ID_PROPERTY, pwo.Id},
                { PWO_SHIFT_TYPE_PROPERTY, pwo.ShiftType},
                { JOB_TITLE_PROPERTY, pwo.JobTitle},
                { JOB_EMPLOYMENT_TYPE_PROPERTY, pwo.EmploymentType.GetDescription()},
                { JOB_TYPE_PROPERTY, pwo.OfferType.ToString()},
                { JOB_DURATION_PROPERTY, Math.Round(pwo.JobDuration, 2)},
                { JOB_NUMBER_PROPERTY, pwo.Number },
                { DISTANCE_PROPERTY, pwo.Distance },
                { CITY_PROPERTY, pwo.Address?.City },
                { STATE_PROPERTY, pwo.Address?.State },
                { ZIP_PROPERTY, pwo.Address?.Zip },
                { POSTED_DATE_PROPERTY, pwo.DatePosted.ToString("s", Services.Models.Language.ENGLISH.Culture) },
                { PAY_RATE_PROPERTY, Math.Round((double)pwo.PayRate, 2) }
            };

            // The "Job Details" screen view is emitted before the details event, so the two reach
            // SegmentAnalyticsTrackEvent in that order.
            TRACK_SCREEN_VIEW(user_ID, "Job Details");
            SegmentAnalyticsTrackEvent(user_ID, PWO_DETAILS_VIEWED_EVENT, properties);

            // The offer length is measured against the server's UTC time from _serverInfoProvider.
            // It is stored for pwo.Id only when GetOfferLengthSeconds returns a value, and a null
            // result skips the repository write.
            var secondsOfOfferView = pwo.GetOfferLengthSeconds(_serverInfoProvider.UtcServerTime);
            if (secondsOfOfferView.HasValue)
                _analyticsRepository.PutOfferViewLength(pwo.Id, secondsOfOfferView.Value);
        }

        public void TrackCORAbandoned(string user_ID, string jobId, string jobTitle, string jobNumber, EmploymentType employmentType, double distance, string sisterBrand)
        {
            // Employment type goes under EMPLOYMENT_TYPE_PROPERTY, while TrackPWODetailsViewed
            // uses JOB_EMPLOYMENT_TYPE_PROPERTY. Distance is rounded to two places here, so
            // 3.14159 becomes 3.14.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY },
                { LABEL_PROPERTY, CALLOFF_ABANDONED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_ID_PROPERTY, jobId},
                { JOB_TITLE_PROPERTY, jobTitle},
                { JOB_NUMBER_PROPERTY, jobNumber },
                { EMPLOYMENT_TYPE_PROPERTY, employmentType.GetDescription()},
                { DISTANCE_PROPERTY, Math.Round(distance, 2)},
                { SISTER_BRAND_PROPERTY, sisterBrand}
            };

            SegmentAnalyticsTrackEvent(user_ID, CALLOFF_ABANDONED_EVENT, properties);
        }

        // == Referral Tracking ==

        public void TrackReferralCodeCopied(string user_ID)
        {
            // Sends only the shared entries under REFERRAL_CATEGORY.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, REFERRAL_CATEGORY },
                { LABEL_PROPERTY, REFERRAL_CODE_COPIED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
            };

            SegmentAnalyticsTrackEvent(user_ID, REFERRAL_CODE_COPIED_EVENT, properties);
        }

        public void TrackRAFTAndCAccepted(string user_ID, DateTime lastTAndCUpdated)
        {
            // The channel is fixed as "App". The terms date is written with the "s" pattern, which
            // records neither the offset nor the DateTime Kind.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, REFERRAL_CATEGORY },
                { LABEL_PROPERTY, RAF_TANDC_ACCEPTED_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { RAF_CHANNEL_PROPERTY, "App" },
                { RAF_LAST_TANDC_UPDATED_PROPERTY, lastTAndCUpdated.ToString("s", Services.Models.Language.ENGLISH.Culture)},
            };

            SegmentAnalyticsTrackEvent(user_ID, RAF_TANDC_ACCEPTED_EVENT, properties);
        }

        public void TrackCORAssignmentNotComing(CorAssignmentNotComingParams corAssignmentNotComingParams)
        {
            // Every value, including the user ID, comes from the parameter object, which must be
            // non-null. Distance is sent unrounded, unlike in TrackCORAbandoned.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, REFERRAL_CATEGORY },
                { LABEL_PROPERTY, ASSIGNMENT_NOT_COMING_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { JOB_ID_PROPERTY, corAssignmentNotComingParams.jobId},
                { JOB_TITLE_PROPERTY, corAssignmentNotComingParams.jobTitle},
                { EMPLOYMENT_TYPE_PROPERTY, corAssignmentNotComingParams.employmentType.GetDescription()},
                { JOB_NUMBER_PROPERTY, corAssignmentNotComingParams.jobNumber},
                { DISTANCE_PROPERTY, corAssignmentNotComingParams.distance},
                { SISTER_BRAND_PROPERTY, corAssignmentNotComingParams.sisterBrandName},
                { CALL_OFF_REASON_SELECTED_PROPERTY, corAssignmentNotComingParams.reason}
            };

            SegmentAnalyticsTrackEvent(corAssignmentNotComingParams.user_ID, ASSIGNMENT_NOT_COMING_EVENT, properties);
        }

        public void TrackApiDuration(ApiDurationParams apiDurationParams)
        {
            // Start and end use the round-trip "O" format, which keeps fractional seconds and
            // offset information. The duration is taken from the caller and not computed here from
            // start and end.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, API_CALL_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { CALL_URL_PROPERTY, apiDurationParams.url },
                { BASE_URL_PROPERTY, apiDurationParams.baseUrl },
                { ENDPOINT_PROPERTY, apiDurationParams.endpoint },
                { UNIQUE_ID_PROPERTY, apiDurationParams.uniqueID },
                { CALL_METHOD_PROPERTY, apiDurationParams.method},
                { CALL_STATUS_PROPERTY, apiDurationParams.statusCode},
                { CALL_START_TIME_PROPERTY, apiDurationParams.start.ToString("O")},
                { CALL_END_TIME_PROPERTY, apiDurationParams.end.ToString("O")},
                { CALL_DURATION_MS_PROPERTY, apiDurationParams.duration}
            };

            SegmentAnalyticsTrackEvent(apiDurationParams.user_ID, API_CALL_EVENT, properties);
        }

        public void TrackSatisfactionSurveyToastAlert(string user_ID, string question, string surveyId)
        {
            // The alert name is the description of ModalTitle.SatisfactionSurvey, so it changes if
            // that enum value's description changes.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, FEEDBACK_CATEGORY },
                { LABEL_PROPERTY, DISPLAY_TOAST_ALERT_EVENT },
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { ALERT_NAME_PROPERTY, ModalTitle.SatisfactionSurvey.GetDescription() },
                { SURVEY_QUESTION_PROPERTY, question },
                { SURVEY_ID_PROPERTY, surveyId }
            };

            SegmentAnalyticsTrackEvent(user_ID, DISPLAY_TOAST_ALERT_EVENT, properties);
        }

        // == App Crashes ==
        public void TRACK_APP_CRASHED(string exceptionName, string exceptionReason)
        {
            // Exception name and reason are recorded as given.
            var properties = new Properties
            {
                { PLATFORM_PROPERTY, DeviceInfo.Platform.ToString() },
                { CATEGORY_PROPERTY, APPLICATION_CATEGORY },
                { LABEL_PROPERTY, APP_CRASHED_EVENT },                
                { SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name },
                { APP_CRASHED_EXCEPTION_NAME_PROPERTY, exceptionName },
                { APP_CRASHED_EXCEPTION_REASON_PROPERTY, exceptionReason }
            };

            // As in TRACK_APP_BACKGROUNDED, the Resolve result is used without ?., so
            // IUserProvider must resolve; a missing CurrentUser only makes the ID null.
            var userID = Convert.ToString(App.CurrentApp.Resolve<IUserProvider>().CurrentUser?.OaeUserId);
            SegmentAnalyticsTrackEvent(userID, APP_CRASHED_EVENT, properties);
        }
    }
}
