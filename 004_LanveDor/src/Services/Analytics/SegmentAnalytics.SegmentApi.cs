/*
 * Records app events such as job accepts and declines, PWO accepts, email launches, external web
 * views, logins, errors and contact calls in Segment, and mirrors each one to Firebase Analytics.
 * Each public tracking method fills a Properties bag with shared keys (platform, category, label,
 * usually brand) plus its own values, then hands it to SegmentAnalyticsTrackEvent. Accept, decline
 * and login methods also stamp a "last ..." trait through SegmentAnalyticsIdentify and bump a
 * counter trait with SegmentAnalyticsIncrementProperty. That method reads the user's stored traits
 * over HTTP and writes the count plus one back through Identify. Track and identify calls do
 * nothing when CheckIfSegmentIsEnabled is false, and they log exceptions instead of rethrowing
 * them.
 */
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Models.Segment;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Newtonsoft.Json;
using Segment.Analytics;
using Segment.Analytics.Compat;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace LanveDor.Services.Analytics
{
    public partial class SegmentAnalytics : ISegmentAnalytics
    {
        /// <summary>
        /// Only the offer-view-length lookup is awaited. SegmentAnalyticsIncrementProperty is async
        /// void, so the Task returned here can complete before the counter's HTTP round trip and
        /// its Identify call have finished.
        /// </summary>
        public async Task TrackAcceptJob(AcceptJobParams acceptJobParams)
        {
            Properties keyValuePairs = new Properties();

            keyValuePairs.Add(PLATFORM_PROPERTY, DeviceInfo.Platform.ToString());
            keyValuePairs.Add(CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY);
            keyValuePairs.Add(LABEL_PROPERTY, ACCEPT_JOB_EVENT);
            keyValuePairs.Add(SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name);
            keyValuePairs.Add(JOB_ID_PROPERTY, acceptJobParams.jobId);
            keyValuePairs.Add(JOB_TITLE_PROPERTY, acceptJobParams.jobTitle);
            keyValuePairs.Add(JOB_COMPANY_PROPERTY, acceptJobParams.company);
            keyValuePairs.Add(PAY_RATE_PROPERTY, acceptJobParams.payRate);
            keyValuePairs.Add(EMPLOYMENT_TYPE_PROPERTY, acceptJobParams.employmentType);
            keyValuePairs.Add(DISTANCE_PROPERTY, acceptJobParams.distance);
            // The date is converted to UTC before formatting. The "s" sortable pattern
            // (yyyy-MM-ddTHH:mm:ss) is rendered with the English culture, so the text has the same
            // shape whatever the device locale is.
            keyValuePairs.Add(FETCHED_DATE_PROPERTY, acceptJobParams.dateFetched.ToUniversalTime().ToString("s", Language.ENGLISH.Culture));
            // A negative posting age is sent as null rather than as a number. For example, -1
            // becomes null and 3 stays 3. The (object) cast gives both branches of the conditional
            // a common type.
            keyValuePairs.Add(POSTING_AGE_PROPERTY, acceptJobParams.postingAge < 0 ? null : (object)acceptJobParams.postingAge);
            // Empty or whitespace-only tiers are sent as null instead of blank strings. The job
            // tier on the next line is handled the same way.
            keyValuePairs.Add(EMPLOYEE_TIER_PROPERTY, string.IsNullOrWhiteSpace(acceptJobParams.employeeTier) ? null : acceptJobParams.employeeTier);
            keyValuePairs.Add(JOB_TIER_PROPERTY, string.IsNullOrWhiteSpace(acceptJobParams.jobTier) ? null : acceptJobParams.jobTier);
            keyValuePairs.Add(OFFER_ACCEPT_LENGTH_PROPERTY, acceptJobParams.offerAcceptLengthSeconds);
            keyValuePairs.Add(HIGH_PRIORITY_PROPERTY, acceptJobParams.highPriority);
            keyValuePairs.Add(JOB_NUMBER_PROPERTY, acceptJobParams.number);
            keyValuePairs.Add(SISTER_BRAND_PROPERTY, acceptJobParams.sisterBrandName);
            // The view length comes from the analytics repository, keyed by job id. Because this
            // is the only await, the event is built and sent only after the lookup resolves.
            keyValuePairs.Add(OFFER_VIEW_LENGTH_PROPERTY, await _analyticsRepository.TakeOfferViewLength(acceptJobParams.jobId));

            // The event is sent before the traits are updated. The user id is passed along, but
            // SegmentAnalyticsTrackEvent does not read it.
            SegmentAnalyticsTrackEvent(acceptJobParams.user_ID, ACCEPT_JOB_EVENT, keyValuePairs);

            Properties propTraits = new Properties
            {
                { LAST_ACCEPTED_JOB_PROPERTY, DateTime.UtcNow.ToString("s", Language.ENGLISH.Culture) }
            };

            // The last-accepted timestamp is written as a trait first. The counter increment that
            // follows issues a separate Identify later, once its HTTP read returns.
            SegmentAnalyticsIdentify(acceptJobParams.user_ID, propTraits);
            SegmentAnalyticsIncrementProperty(acceptJobParams.user_ID, JOB_OFFERS_ACCEPTED_PROPERTY);
        }

        /// <summary>
        /// Follows the same steps as TrackAcceptJob, but adds the decline reason and the decline
        /// length in seconds, and updates the declined-offer trait and counter instead of the
        /// accepted ones.
        /// </summary>
        public async Task TrackDeclineJob(DeclineJobParams declineJobParams)
        {
            Properties keyValuePairs = new Properties();

            keyValuePairs.Add(PLATFORM_PROPERTY, DeviceInfo.Platform.ToString());
            keyValuePairs.Add(CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY);
            keyValuePairs.Add(LABEL_PROPERTY, DECLINE_JOB_EVENT);
            keyValuePairs.Add(SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name);
            keyValuePairs.Add(JOB_ID_PROPERTY, declineJobParams.jobId);
            keyValuePairs.Add(JOB_TITLE_PROPERTY, declineJobParams.title);
            keyValuePairs.Add(JOB_COMPANY_PROPERTY, declineJobParams.company);
            keyValuePairs.Add(REASON_PROPERTY, declineJobParams.reason);
            keyValuePairs.Add(PAY_RATE_PROPERTY, declineJobParams.payRate);
            keyValuePairs.Add(EMPLOYMENT_TYPE_PROPERTY, declineJobParams.employmentType);
            keyValuePairs.Add(DISTANCE_PROPERTY, declineJobParams.distance);
            keyValuePairs.Add(FETCHED_DATE_PROPERTY, declineJobParams.dateFetched.ToUniversalTime().ToString("s", Language.ENGLISH.Culture));
            keyValuePairs.Add(POSTING_AGE_PROPERTY, declineJobParams.postingAge < 0 ? null : (object)declineJobParams.postingAge);
            keyValuePairs.Add(EMPLOYEE_TIER_PROPERTY, string.IsNullOrWhiteSpace(declineJobParams.employeeTier) ? null : declineJobParams.employeeTier);
            keyValuePairs.Add(JOB_TIER_PROPERTY, string.IsNullOrWhiteSpace(declineJobParams.jobTier) ? null : declineJobParams.jobTier);
            keyValuePairs.Add(OFFER_DECLINE_LENGTH_PROPERTY, declineJobParams.offerDeclineLengthSeconds);
            keyValuePairs.Add(HIGH_PRIORITY_PROPERTY, declineJobParams.highPriority);
            keyValuePairs.Add(JOB_NUMBER_PROPERTY, declineJobParams.number);
            keyValuePairs.Add(SISTER_BRAND_PROPERTY, declineJobParams.sisterBrandName);
            keyValuePairs.Add(OFFER_VIEW_LENGTH_PROPERTY, await _analyticsRepository.TakeOfferViewLength(declineJobParams.jobId));

            SegmentAnalyticsTrackEvent(declineJobParams.user_ID, DECLINE_JOB_EVENT, keyValuePairs);

            Properties propTraits = new Properties
            {
                { LAST_JOB_DECLINED_PROPERTY, DateTime.UtcNow.ToString("s", Language.ENGLISH.Culture) }
            };

            SegmentAnalyticsIdentify(declineJobParams.user_ID, propTraits);
            SegmentAnalyticsIncrementProperty(declineJobParams.user_ID, JOB_OFFERS_DECLINED_PROPERTY);

        }

        /// <summary>
        /// Builds a PWO accept event. Besides the common keys it carries shift, duration and
        /// city/state/zip location fields, but it has no tier, sister-brand or company fields. It
        /// then stamps the PWO last-accepted trait and bumps the PWO accepted counter.
        /// </summary>
        public async Task TrackAcceptPWO(AcceptPwoParams acceptPwoParams)
        {
            Properties eventProperties = new Properties();

            eventProperties.Add(PLATFORM_PROPERTY, DeviceInfo.Platform.ToString());
            eventProperties.Add(CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY);
            eventProperties.Add(LABEL_PROPERTY, ACCEPT_PWO_EVENT);
            eventProperties.Add(SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name);
            eventProperties.Add(JOB_ID_PROPERTY, acceptPwoParams.jobId);
            eventProperties.Add(JOB_TITLE_PROPERTY, acceptPwoParams.jobTitle);
            eventProperties.Add(PWO_SHIFT_TYPE_PROPERTY, acceptPwoParams.shiftNumber);
            eventProperties.Add(EMPLOYMENT_TYPE_PROPERTY, acceptPwoParams.employmentType);
            eventProperties.Add(JOB_DURATION_PROPERTY, acceptPwoParams.duration);
            eventProperties.Add(JOB_NUMBER_PROPERTY, acceptPwoParams.number);
            eventProperties.Add(PAY_RATE_PROPERTY, acceptPwoParams.payRate);
            eventProperties.Add(DISTANCE_PROPERTY, acceptPwoParams.distance);
            eventProperties.Add(CITY_PROPERTY, acceptPwoParams.city);
            eventProperties.Add(STATE_PROPERTY, acceptPwoParams.state);
            eventProperties.Add(ZIP_PROPERTY, acceptPwoParams.zip);
            // The same repository lookup used for job offers supplies the view length here. It is
            // stored under the PWO-specific key.
            eventProperties.Add(PWO_VIEW_LENGTH_PROPERTY, await _analyticsRepository.TakeOfferViewLength(acceptPwoParams.jobId));
            eventProperties.Add(POSTING_AGE_PROPERTY, acceptPwoParams.postingAge < 0 ? null : (object)acceptPwoParams.postingAge);
            eventProperties.Add(PWO_ACCEPT_LENGTH_PROPERTY, acceptPwoParams.pwoAcceptLength);

            SegmentAnalyticsTrackEvent(acceptPwoParams.user_ID, ACCEPT_PWO_EVENT, eventProperties);

            Properties propTraits = new Properties
            {
                { PWO_LAST_ACCEPTED_PROPERTY, DateTime.UtcNow.ToString("s", Language.ENGLISH.Culture) }
            };

            SegmentAnalyticsIdentify(acceptPwoParams.user_ID, propTraits);
            SegmentAnalyticsIncrementProperty(acceptPwoParams.user_ID, PWO_JOBS_ACCEPTED_PROPERTY);
        }

        /// <summary>
        /// Initiating Email app analytics
        /// </summary>
        public void TrackInitiatedEmail(
            string user_ID,
            string screen,
            string reason,
            string category)
        {
            // Unlike the job events, the category comes from the caller instead of a fixed
            // constant. The event name doubles as the label.
            Properties keyValuePairs = new Properties();

            keyValuePairs.Add(PLATFORM_PROPERTY, DeviceInfo.Platform.ToString());
            keyValuePairs.Add(CATEGORY_PROPERTY, category);
            keyValuePairs.Add(LABEL_PROPERTY, INITIATED_EMAIL_EVENT);
            keyValuePairs.Add(SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name);
            keyValuePairs.Add(SCREEN_PROPERTY, screen);
            keyValuePairs.Add(EMAIL_REASON_PROPERTY, reason);

            SegmentAnalyticsTrackEvent(user_ID, INITIATED_EMAIL_EVENT, keyValuePairs);
        }

        /// <summary>
        /// Open External webview analytics
        /// </summary>
        public void TrackOpenExternalWebview(
            string user_ID,
            string url,
            string screen)

        {
            var redirectUrl = (string)null;
            // ParseUrl replaces url with its own result and fills redirectUrl through the out
            // parameter. Both values are sent as separate properties.
            url = ParseUrl(url, out redirectUrl);

            Properties keyValuePairs = new Properties();

            keyValuePairs.Add(PLATFORM_PROPERTY, DeviceInfo.Platform.ToString());
            keyValuePairs.Add(CATEGORY_PROPERTY, APPLICATION_CATEGORY);
            keyValuePairs.Add(LABEL_PROPERTY, OPEN_EXTERNAL_WEBVIEW_EVENT);
            keyValuePairs.Add(SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name);
            keyValuePairs.Add(URL_PROPERTY, url);
            keyValuePairs.Add(REDIRECT_URL_PROPERTY, redirectUrl);
            keyValuePairs.Add(SCREEN_PROPERTY, screen);

            SegmentAnalyticsTrackEvent(user_ID, OPEN_EXTERNAL_WEBVIEW_EVENT, keyValuePairs);
        }

        /// <summary>
        /// Increment Login Count
        /// </summary>
        public void IncrementLoginCount(string user_ID)
        {
            // Stamps the last-login time and then increments the login counter. No track event is
            // sent for a login.
            Properties propTraits = new Properties
            {
                { LAST_LOGIN_PROPERTY, DateTime.UtcNow.ToString("s", Language.ENGLISH.Culture) }
            };

            SegmentAnalyticsIdentify(user_ID, propTraits);
            SegmentAnalyticsIncrementProperty(user_ID, TOTAL_LOGINS_PROPERTY);
        }

        /// <summary>
        /// Main Error Event
        /// </summary>
        public void TrackError(
            string user_ID,
            string screen,
            Uri uri,
            string message,
            ErrorType type,
            HttpStatusCode? httpStatus)
        {
            Properties eventProperties = new Properties();
            eventProperties.Add(PLATFORM_PROPERTY, DeviceInfo.Platform.ToString());
            eventProperties.Add(CATEGORY_PROPERTY, APPLICATION_CATEGORY);
            eventProperties.Add(LABEL_PROPERTY, ERROR_EVENT);
            eventProperties.Add(SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name);
            eventProperties.Add(SCREEN_PROPERTY, screen);
            // The URI-derived fields use null-conditional access, so a null uri sends nulls for
            // the full URL, the friendly name and the reference id instead of throwing.
            eventProperties.Add(ERROR_FULL_URL_PROPERTY, uri?.AbsoluteUri);
            eventProperties.Add(ERROR_FRIENDLY_NAME_PROPERTY, uri?.GetEndpointFriendlyName());
            eventProperties.Add(ERROR_REFERENCE_ID_PROPERTY, uri?.GetParameters());
            // The "D" format writes the status as its integer value, so HttpStatusCode.NotFound is
            // sent as "404". A missing status is sent as null.
            eventProperties.Add(ERROR_HTTP_STATUS_PROPERTY, httpStatus?.ToString("D"));
            eventProperties.Add(ERROR_MESSAGE_PROPERTY, message);
            eventProperties.Add(ERROR_TYPE_PROPERTY, type.ToString());

            SegmentAnalyticsTrackEvent(user_ID, ERROR_EVENT, eventProperties);
        }

        /// <summary>
        /// Main Call Contact Event
        /// </summary>
        public void TrackCallContact(
            string user_ID,
            string screen,
            CallContactCTA source,
            ContactType type,
            CardType? jobType = null)
        {
            // Unlike the other events in this file, no source-brand property is added here.
            Properties eventProperties = new Properties();
            eventProperties.Add(PLATFORM_PROPERTY, DeviceInfo.Platform.ToString());
            eventProperties.Add(CATEGORY_PROPERTY, CONTACT_US_CATEGORY);
            eventProperties.Add(LABEL_PROPERTY, CALL_CONTACT_EVENT);
            eventProperties.Add(SCREEN_PROPERTY, screen);
            eventProperties.Add(CALL_CONTACT_CTA_PROPERTY, source.GetDescription());
            eventProperties.Add(CONTACT_TYPE_PROPERTY, type.ToString());
            // When jobType is omitted, the job type property is present with a null value.
            eventProperties.Add(JOB_TYPE_PROPERTY, jobType?.ToString());

            SegmentAnalyticsTrackEvent(user_ID, CALL_CONTACT_EVENT, eventProperties);
        }

        #region Private Methods

        /// <summary>
        /// Sends the event to Segment first and then to Firebase, after reformatting the name and
        /// properties with FirebaseEventFormat and FirebasePropertiesFormat. Both sends share one
        /// try block, so if the Segment call throws, the Firebase call is skipped and the exception
        /// is only logged.
        /// </summary>
        private void SegmentAnalyticsTrackEvent(
            string userID,
            string eventName,
            Properties keyValuePairs)
        {
            try
            {
                if (CheckIfSegmentIsEnabled()) //Check flag
                {
                    // Track Analytics via Segment
                    App.Analytics.Track(eventName, keyValuePairs);

                    // Track in Firebase Analytics
                    string eventNameFormatted = FirebaseEventFormat(eventName);
                    Properties firebaseKeyValuePairs = FirebasePropertiesFormat(keyValuePairs);
                    App.CurrentApp.Resolve<IFirebaseAnalyticsService>().LogEvent(eventNameFormatted, firebaseKeyValuePairs);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Sets user traits in Segment and Firebase. Segment receives a null user id when the app
        /// is logged out or userID is empty. Firebase gets userID whenever it is non-empty, even
        /// while logged out, and a generated anonymous id otherwise.
        /// </summary>
        private void SegmentAnalyticsIdentify(
            string userID,
            Properties keyValuePairs,
            Properties firebaseProps = null)
        {
            try
            {
                if (CheckIfSegmentIsEnabled()) //Check flag
                {
                    // Track Analytics via Segment
                    if (!App.IsLoggedIn || string.IsNullOrEmpty(userID))
                    {
                        App.Analytics.Identify(null, keyValuePairs);
                    }
                    else
                    {
                        App.Analytics.Identify(userID, keyValuePairs);
                    }

                    // Track in Firebase Analytics
                    var firebaseUserId = string.IsNullOrEmpty(userID) ? generateAnnonymousID() : userID;
                    
                    // use firebase properties instead of preset if firebase properties is filled
                    if (firebaseProps != null && (firebaseProps.Count > 0))
                    {
                        Properties firebaseKeyValuePairsSetUserId = FirebasePropertiesFormat(firebaseProps);
                        App.CurrentApp.Resolve<IFirebaseAnalyticsService>().SetUserId(firebaseUserId, firebaseKeyValuePairsSetUserId);
                    }
                    else
                    {
                        Properties firebaseKeyValuePairsSetUserId = FirebasePropertiesFormat(keyValuePairs);
                        App.CurrentApp.Resolve<IFirebaseAnalyticsService>().SetUserId(firebaseUserId, firebaseKeyValuePairsSetUserId);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Increments a counter trait by reading the user's current traits from the segment
        /// provider's data endpoint and writing the new value through
        /// IncrementProperty_Api_Success. An empty user id or trait name skips the whole operation.
        /// Because the method is async void, callers cannot await it. Every exception is caught and
        /// written to the console, so none escape.
        /// </summary>
        public async void SegmentAnalyticsIncrementProperty(string user_ID, string trait_prop)
        {
            if (!string.IsNullOrEmpty(user_ID) && !string.IsNullOrEmpty(trait_prop))
            {
                try
                {
                    ISegmentProvider segmentProvider = App.CurrentApp.Resolve<ISegmentProvider>();
                    string segmentValue = segmentProvider.SegmentAnalyticsData(user_ID, trait_prop);
                    string wrkspceToken = segmentProvider.SegmentAnalyticsAccessToken;

                    var client = new HttpClient();

                    // Builds Basic authentication from the workspace token followed by a colon,
                    // which is a username with an empty password, encoded as UTF-8 and then
                    // Base64.
                    string auth = Convert.ToBase64String(Encoding.UTF8.GetBytes(wrkspceToken + ":"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", auth);
                    // The request URI is the provider's base URI with the provider-built segment
                    // for this user and trait appended.
                    string requestUri = segmentProvider.SegmentAnalyticsData_URI + segmentValue;

                    HttpResponseMessage _httpResponseMessage = await client.GetAsync(requestUri);

                    if (_httpResponseMessage.IsSuccessStatusCode)
                    {
                        IncrementProperty_Api_Success(user_ID, trait_prop, _httpResponseMessage);
                    }
                    else
                    {
                        // A failed response is only printed, for example "404 (Not Found)". The
                        // trait is not updated in that case.
                        Console.WriteLine(
                            "{0} ({1})",
                            (int)_httpResponseMessage.StatusCode,
                            _httpResponseMessage.ReasonPhrase);
                    }
                }
                catch (Exception exc)
                {
                    Console.WriteLine(exc.Message);
                }
            }

        }

        /// <summary>
        /// Reads the profile response body synchronously through .Result and maps it onto
        /// SegmentAnalyticsResponse. When traits is null nothing is written. Exceptions raised here
        /// reach the catch in SegmentAnalyticsIncrementProperty.
        /// </summary>
        private void IncrementProperty_Api_Success(
            string user_ID,
            string trait_prop,
            HttpResponseMessage _httpResponseMessage
            )
        {
            SegmentAnalyticsResponse _segmentAnalyticsResponse =
                JsonConvert.DeserializeObject<SegmentAnalyticsResponse>(_httpResponseMessage.Content.ReadAsStringAsync().Result);

            if (_segmentAnalyticsResponse.traits != null)
            {
                // Each counter case reads the stored value and identifies with that value plus
                // one. For example, TOTAL_LOGINS 4 is written back as 5. A trait name that matches
                // no case leaves the profile unchanged.
                switch (trait_prop)
                {
                    case JOBS_APPLIED_PROPERTY:
                        int lastApplied = _segmentAnalyticsResponse.traits.JOBS_APPLIED;
                        var dict1 = new Properties
                        {
                            { JOBS_APPLIED_PROPERTY, lastApplied + 1 }
                        };
                        SegmentAnalyticsIdentify(user_ID, dict1);
                        break;
                    case JOB_OFFERS_ACCEPTED_PROPERTY:
                        int lastAccepted = _segmentAnalyticsResponse.traits.JOBS_OFFERS_ACCEPTED;
                        var dict2 = new Properties
                        {
                            { JOB_OFFERS_ACCEPTED_PROPERTY, lastAccepted + 1 }
                        };
                        SegmentAnalyticsIdentify(user_ID, dict2);
                        break;
                    case JOB_OFFERS_DECLINED_PROPERTY:
                        int lastDeclined = _segmentAnalyticsResponse.traits.JOB_OFFERS_DECLINED;
                        var dict3 = new Properties
                        {
                            { JOB_OFFERS_DECLINED_PROPERTY, lastDeclined + 1 }
                        };
                        SegmentAnalyticsIdentify(user_ID, dict3);
                        break;
                    case PWO_JOBS_ACCEPTED_PROPERTY:
                        int lastAcceptedPWO = _segmentAnalyticsResponse.traits.PWO_JOBS_ACCEPTED;
                        var dict4 = new Properties
                        {
                            { PWO_JOBS_ACCEPTED_PROPERTY, lastAcceptedPWO + 1 }
                        };
                        SegmentAnalyticsIdentify(user_ID, dict4);
                        break;
                    case TOTAL_LOGINS_PROPERTY:
                        int totalLogins = _segmentAnalyticsResponse.traits.TOTAL_LOGINS;
                        var dict5 = new Properties
                        {
                            { TOTAL_LOGINS_PROPERTY, totalLogins + 1 }
                        };
                        SegmentAnalyticsIdentify(user_ID, dict5);
                        break;
                    // This case doesn't count anything. It keeps the stored device ids as a
                    // comma-separated list and adds this device's id if it is not already present.
                    case DEVICE_ID_PROPERTY:
                        var devices = deviceInfoService.DeviceID;
                        var lastDevices = _segmentAnalyticsResponse.traits.Device_Id;
                        // With a stored list "a,b" and current id "c", the result is "a,b,c". If
                        // the current id is "b", the list stays "a,b". When nothing is stored, the
                        // current id alone is written.
                        if (!string.IsNullOrEmpty(lastDevices))
                        {
                            var lastDeviceList = lastDevices.Split(',').ToList();
                            if (!lastDeviceList.Contains(devices))
                            {
                                lastDeviceList.Add(devices);
                            }
                            devices = string.Join(",", lastDeviceList);
                        }
                        var dict7 = new Properties
                        {
                            { DEVICE_ID_PROPERTY, devices }
                        };
                        SegmentAnalyticsIdentify(user_ID, dict7);
                        break;
                }
            }
        }

        #endregion
    }
}
