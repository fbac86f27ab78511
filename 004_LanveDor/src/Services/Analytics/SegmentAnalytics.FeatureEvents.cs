/*
 * Turns user actions in the app into analytics calls through the Segment library. Nearly every
 * method builds a Properties map with the same four base entries (device platform, a category, a
 * label equal to the event name, and the current brand name), adds any values passed in, and hands
 * the map to SegmentAnalyticsTrackEvent with the user id and event name. The one exception is
 * TRACK_USER_NOTIFICATION_SETTINGS, which sends four notification preferences through
 * SegmentAnalyticsIdentify, so they are stored as traits on the user rather than as an event. The
 * methods share no state beyond the class's constants and the current app brand, so they can be
 * called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Akavache;
using LanveDor.Models;
using Segment.Analytics;
using Segment.Analytics.Compat;
using Xamarin.Essentials;

namespace LanveDor.Services.Analytics
{
    public partial class SegmentAnalytics : ISegmentAnalytics
    {
        #region Profile

        /// <summary>
        /// Turns the user's communication settings into four true/false traits and attaches them to
        /// the user id with an identify call. The list is scanned once for each of the four
        /// communication types, so its order only matters when a type appears more than once.
        /// </summary>
        public void TRACK_USER_NOTIFICATION_SETTINGS(string user_ID, IList<CommunicationSettingsViewModel> commSettings)
        {

            // Each preference starts out false, so a communication type missing from the list is
            // reported as off rather than left out. For example, a list holding only JobOffer=true
            // and PaymentDeposit=false gives true, false, false, false.
            bool jobOffer = false;
            // FirstOrDefault takes the first entry of this type, so later duplicates are ignored.
            // If the list itself is null, LINQ throws ArgumentNullException here and no identify
            // call is made.
            var jobOffers = commSettings.FirstOrDefault(x => x.Communication == ECommunication.JobOffer);
            if (jobOffers != null)
            {
                jobOffer = jobOffers.Preference;
            }

            // The same lookup pattern is repeated for the assignment-start type, with the same
            // default of false when no entry matches.
            bool assignmentStart = false;
            var assignmentStarts = commSettings.FirstOrDefault(x => x.Communication == ECommunication.AssignmentStart);
            if (assignmentStarts != null)
            {
                assignmentStart = assignmentStarts.Preference;
            }

            // The payment-deposit preference follows the same rule: the first matching entry wins,
            // and it falls back to false when there is none.
            bool paymentDeposit = false;
            var paymentDeposits = commSettings.FirstOrDefault(x => x.Communication == ECommunication.PaymentDeposit);
            if (paymentDeposits != null)
            {
                paymentDeposit = paymentDeposits.Preference;
            }

            // The update-availability preference is resolved last, again defaulting to false when
            // no entry matches.
            bool updateAvailability = false;
            var updateAvailabilities = commSettings.FirstOrDefault(x => x.Communication == ECommunication.UpdateAvailability);
            if (updateAvailabilities != null)
            {
                updateAvailability = updateAvailabilities.Preference;
            }

            // All four traits are always present in the map, even when the list was empty, so the
            // user profile always has an explicit value for each one.
            Properties traits = new Properties
            {
                    {JOB_OFFER_PROPERTY, jobOffer},
                    {ASSIGNMENT_START_PROPERTY, assignmentStart},
                    {PAYMENT_DEPOSIT_PROPERTY, paymentDeposit},
                    {UPDATE_AVAILABILITY_PROPERTY, updateAvailability},
            };
            // The traits are sent with an identify call rather than a track call, so they update
            // the user's stored profile instead of being recorded as an event.
            SegmentAnalyticsIdentify(user_ID, traits);

        }
      
        #endregion

        #region HomePage

        /// <summary>
        /// Records that the user viewed the employee handbook, filed under the home category.
        /// </summary>
        public void EMPLOYEE_HANDBOOK_VIWED(string user_ID)
        {
            // DeviceInfo.Platform.ToString() gives the running platform's name, such as "Android"
            // or "iOS". The brand name is read from the current app at call time, so the event
            // carries whatever brand is active when it fires.
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, HOME_CATEGORY},
                    {LABEL_PROPERTY, EMP_HANDBOOK_VIEWED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            // The label property and the event name passed here are the same constant. This
            // pairing holds in every track method in this class.
            SegmentAnalyticsTrackEvent(user_ID,EMP_HANDBOOK_VIEWED_EVENT, properties);
        }

        /// <summary>
        /// Records that the employee handbook snackbar was closed. The event constant's name
        /// contains a double underscore, and it is used exactly as written for both the label and
        /// the event name.
        /// </summary>
        public void EMPLOYEE_HANDBOOK_SNACKBAR_CLOSED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, HOME_CATEGORY},
                    {LABEL_PROPERTY, EMP_HANDBOOK__SNACKBAR_CLOSED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,EMP_HANDBOOK__SNACKBAR_CLOSED_EVENT, properties);
        }

        /// <summary>
        /// Records a tap on the call-us action. Unlike its neighbours, it is filed under the
        /// welcome category rather than the home category.
        /// </summary>
        public void CALL_US_CLICKED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, WELCOME_CATEGORY},
                    {LABEL_PROPERTY, CALL_US_CLICKED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,CALL_US_CLICKED_EVENT, properties);
        }

        /// <summary>
        /// Records a sign-in under the account category. The email and the sign-in method string
        /// are sent as given, and is_mobile defaults to true when the caller does not pass it.
        /// </summary>
        public void SIGNED_IN(string user_ID, string email, string method, bool is_mobile = true)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ACCOUNT_CATEGORY},
                    {LABEL_PROPERTY, SIGNED_IN_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {EMAIL_PROPERTY, email},
                    {METHOD_PROPERTY, method},
                    {IS_MOBILE_PROPERTY, is_mobile},
            };
            // The email sits in the event properties only. The user id passed alongside it is what
            // ties this event to a user.
            SegmentAnalyticsTrackEvent(user_ID, SIGNED_IN_EVENT, properties);
        }

        /// <summary>
        /// Records that the menu was opened, filed under the home category.
        /// </summary>
        public void MENU_OPENED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, HOME_CATEGORY},
                    {LABEL_PROPERTY, MENU_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,MENU_OPENED_EVENT, properties);
        }


        /// <summary>
        /// Records a tap on sign-up under the account category, with only the four base properties.
        /// </summary>
        public void SIGNED_UP_CLICKED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ACCOUNT_CATEGORY},
                    {LABEL_PROPERTY, SIGNED_UP_CLICKED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},

            };
            SegmentAnalyticsTrackEvent(user_ID,SIGNED_UP_CLICKED_EVENT, properties);
        }

        /// <summary>
        /// Records that the interview map was opened. The branch id string is sent unchanged in its
        /// own property.
        /// </summary>
        public void MAP_INTERVIEW_OPENED(string user_ID, string branch_id)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, HOME_CATEGORY},
                    {LABEL_PROPERTY, MAP_INTERVIEW_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {BRANCH_ID_PROPERTY,branch_id},
            };
            SegmentAnalyticsTrackEvent(user_ID,MAP_INTERVIEW_OPENED_EVENT, properties);
        }
        /// <summary>
        /// Records that interview details were viewed. It is filed under the assignment category
        /// even though it sits with the home-page methods.
        /// </summary>
        public void INTERVIEW_DETAILS_VIEWED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY},
                    {LABEL_PROPERTY, INTERVIEW_DETAILS_VIEWED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID, INTERVIEW_DETAILS_VIEWED_EVENT, properties);
        }
        /// <summary>
        /// Records the notification-enabled state as a boolean property. Passing false records the
        /// setting as off; it does not skip the event.
        /// </summary>
        public void NOTIFICATIONS_ENABLED(string user_ID, bool enabled)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, HOME_CATEGORY},
                    {LABEL_PROPERTY, NOTIFICATIONS_ENABLED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {ENABLED_PROPERTY,enabled}
            };
            SegmentAnalyticsTrackEvent(user_ID,NOTIFICATIONS_ENABLED_EVENT, properties);
        }
        /// <summary>
        /// Records that the notifications screen was opened, under the home category.
        /// </summary>
        public void NOTIFICATIONS_OPENED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, HOME_CATEGORY},
                    {LABEL_PROPERTY, NOTIFICATIONS_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,NOTIFICATIONS_OPENED_EVENT, properties);
        }
        /// <summary>
        /// Records that job search was opened, under the home category.
        /// </summary>
        public void JOBSEARCH_OPENED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, HOME_CATEGORY},
                    {LABEL_PROPERTY, JOBSEARCH_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID, JOBSEARCH_OPENED_EVENT, properties);
        }

        #endregion

        #region Assignment

        /// <summary>
        /// Records that an assignment was added to the calendar, under the assignment category.
        /// </summary>
        public void CALENDAR_EVENT_ADDED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY},
                    {LABEL_PROPERTY, CALENDAR_EVENT_ADDED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,CALENDAR_EVENT_ADDED_EVENT, properties);
        }

        /// <summary>
        /// Records that directions were opened for an assignment.
        /// </summary>
        public void DIRECTIONS_OPENED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY},
                    {LABEL_PROPERTY, DIRECTIONS_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,DIRECTIONS_OPENED_EVENT, properties);
        }

        /// <summary>
        /// Records an interview check-in with only the base properties.
        /// </summary>
        public void INTERVIEW_CHECKED_IN(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY},
                    {LABEL_PROPERTY, INTERVIEW_CHECKED_IN_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,INTERVIEW_CHECKED_IN_EVENT, properties);
        }

        /// <summary>
        /// Records an interview status. The status string is sent unchanged, so its exact spelling
        /// decides how events group in reporting.
        /// </summary>
        public void INTERVIEW_STATUS(string user_ID,string status)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY},
                    {LABEL_PROPERTY, INTERVIEW_STATUS_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {STATUS_PROPERTY, status},
            };
            SegmentAnalyticsTrackEvent(user_ID,INTERVIEW_STATUS_EVENT, properties);
        }
        
        /// <summary>
        /// Records a late-arrival update. minutes_late is a string and is sent as text, so "15"
        /// arrives as a string value, not a number.
        /// </summary>
        public void INTERVIEW_LATE_UPDATED(string user_ID,string minutes_late)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY},
                    {LABEL_PROPERTY, INTERVIEW_LATE_UPDATED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {MINUTES_LATE_PROPERTY,minutes_late}
            };
            SegmentAnalyticsTrackEvent(user_ID,INTERVIEW_LATE_UPDATED_EVENT, properties);
        }

        /// <summary>
        /// Records the confirmation of a late arrival. The cancelled flag is sent as a boolean.
        /// </summary>
        public void INTERVIEW_LATE_CONFIRMED(string user_ID, bool cancelled)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, ASSIGNMENT_CATEGORY},
                    {LABEL_PROPERTY, INTERVIEW_LATE_CONFIRMED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {CANCELLED_PROPERTY,cancelled}
            };
            SegmentAnalyticsTrackEvent(user_ID,INTERVIEW_LATE_CONFIRMED_EVENT, properties);
        }

        #endregion

        #region NotificationSettings

        /// <summary>
        /// Records a tap on a notification under the notifications category. The notification title
        /// is sent as a property.
        /// </summary>
        public void NOTIFICATION_CLICKED(string user_ID, string title)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, NOTIFICATIONS_CATEGORY},
                    {LABEL_PROPERTY, NOTIFICATION_CLICKED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {TITLE_PROPERTY, title},
            };
            SegmentAnalyticsTrackEvent(user_ID,NOTIFICATION_CLICKED_EVENT, properties);
        }

        #endregion

        #region Menu

        /// <summary>
        /// Records which menu item was opened. The item string is sent unchanged under the menu
        /// category.
        /// </summary>
        public void MENU_ITEM_OPENED(string user_ID, string item)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, MENU_CATEGORY},
                    {LABEL_PROPERTY, MENU_ITEM_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {ITEM_PROPERTY,item},
            };
            SegmentAnalyticsTrackEvent(user_ID,MENU_ITEM_OPENED_EVENT, properties);
        }

        #endregion

        #region UpdateAvailability

        /// <summary>
        /// Records an availability update. The availability text is sent exactly as the caller
        /// formats it.
        /// </summary>
        public void AVAILABILITY_UPDATED(string user_ID, string availability)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, AVAILABILITY_CATEGORY},
                    {LABEL_PROPERTY, AVAILABILITY_UPDATED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {AVAILABILITY_PROPERTY,availability},
            };
            SegmentAnalyticsTrackEvent(user_ID,AVAILABILITY_UPDATED_EVENT, properties);
        }

        #endregion

        #region Resources

        /// <summary>
        /// Records a tap on a resource entry. The resource string tells the entries apart within
        /// the resources category.
        /// </summary>
        public void RESOURCE_CLICKED(string user_ID, string resource)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, RESOURCES_CATEGORY},
                    {LABEL_PROPERTY, RESOURCE_CLICKED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
                    {RESOURCE_PROPERTY, resource},
            };
            SegmentAnalyticsTrackEvent(user_ID, RESOURCE_CLICKED_EVENT, properties);
        }
        /// <summary>
        /// Records a tap on the anti-harassment training entry, with the base properties only.
        /// </summary>
        public void ANTIHARASSMENT_TRAINING_CLICKED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, RESOURCES_CATEGORY},
                    {LABEL_PROPERTY, ANTIHARASSMENT_TRAINING_CLICKED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID, ANTIHARASSMENT_TRAINING_CLICKED_EVENT, properties);
        }

        /// <summary>
        /// Records that COMDATA was opened, under the resources category.
        /// </summary>
        public void COMDATA_OPENED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, RESOURCES_CATEGORY},
                    {LABEL_PROPERTY, COMDATA_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID, COMDATA_OPENED_EVENT, properties);
        }

        /// <summary>
        /// Records a call placed from the COMDATA entry, under the resources category.
        /// </summary>
        public void COMDATA_CALLED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, RESOURCES_CATEGORY},
                    {LABEL_PROPERTY, COMDATA_CALLED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,COMDATA_CALLED_EVENT, properties);
        }

        /// <summary>
        /// Records that PEOPLENET was opened, under the resources category.
        /// </summary>
        public void PEOPLENET_OPENED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, RESOURCES_CATEGORY},
                    {LABEL_PROPERTY, PEOPLENET_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,PEOPLENET_OPENED_EVENT, properties);
        }

        /// <summary>
        /// Records that the W2 entry was opened, under the resources category.
        /// </summary>
        public void W2_OPENED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, RESOURCES_CATEGORY},
                    {LABEL_PROPERTY, W2_OPENED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,W2_OPENED_EVENT, properties);
        }

        /// <summary>
        /// Records that a W2 error was emailed. Like the other resource events, it carries only the
        /// four base properties.
        /// </summary>
        public void W2_ERROR_EMAILED(string user_ID)
        {
            Properties properties = new Properties
            {
                    {PLATFORM_PROPERTY, DeviceInfo.Platform.ToString()},
                    {CATEGORY_PROPERTY, RESOURCES_CATEGORY},
                    {LABEL_PROPERTY, W2_ERROR_EMAILED_EVENT},
                    {SOURCE_BRAND_PROPERTY, App.CurrentApp.Brand.Name},
            };
            SegmentAnalyticsTrackEvent(user_ID,W2_ERROR_EMAILED_EVENT, properties);
        }

        #endregion

    }
}
