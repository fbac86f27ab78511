/*
 * Turns an event's parameter dictionary into an Android Bundle and logs it to Firebase Analytics.
 * It also sets the user id, then each user property as a string. The Firebase instance is looked
 * up from the application context on each use, not kept in a field.
 */
using System.Collections.Generic;
using Android.OS;
using Firebase.Analytics;
using LanveDor.Services.Analytics;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Sends events and the user's id and properties to Firebase Analytics.
    /// </summary>
    public class FirebaseAnalyticsService : IFirebaseAnalyticsService
    {
        private FirebaseAnalytics Analytics => FirebaseAnalytics.GetInstance(Android.App.Application.Context);

        public void LogEvent(string eventId, IDictionary<string, object> parameters)
        {
            var bundle = new Bundle();
            // A null dictionary still logs the event, with an empty bundle.
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    // Whole numbers, int or long, are stored as longs and doubles as doubles. Any
                    // other value, such as a float, bool or decimal, goes in as its ToString text,
                    // and a null value goes in as a null string.
                    switch (parameter.Value)
                    {
                        case int number:
                            bundle.PutLong(parameter.Key, number);
                            break;
                        case long number:
                            bundle.PutLong(parameter.Key, number);
                            break;
                        case double number:
                            bundle.PutDouble(parameter.Key, number);
                            break;
                        default:
                            bundle.PutString(parameter.Key, parameter.Value?.ToString());
                            break;
                    }
                }
            }

            Analytics.LogEvent(eventId, bundle);
        }

        public void SetUserId(string userId, IDictionary<string, object> properties)
        {
            Analytics.SetUserId(userId);
            if (properties != null)
            {
                foreach (var property in properties)
                {
                    Analytics.SetUserProperty(property.Key, property.Value?.ToString());
                }
            }
        }
    }
}
