/*
 * Contract for sending analytics events with parameters and for setting the user id along with
 * user properties.
 */
using System.Collections.Generic;
using Xamarin.Forms.Internals;

namespace LanveDor.Services.Analytics
{
    public interface IFirebaseAnalyticsService
    {
        void LogEvent( string eventId, IDictionary<string, object> parameters );
        void SetUserId( string userId, IDictionary<string, object> properties );
    }
}
