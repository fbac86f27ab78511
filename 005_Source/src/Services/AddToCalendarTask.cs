/*
 * Adds events by opening the calendar app's new-event screen prefilled with the event's title,
 * place, description, times and reminder, so the app needs no calendar permission. Both access
 * checks succeed at once, and the user finishes or cancels the event in the calendar app.
 */
using System;
using Android.Content;
using Android.Provider;
using LanveDor.Environment;
using LanveDor.Services.Models;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Adds events through the calendar app's "new event" screen, which needs no calendar permission:
    /// access is always granted.
    /// </summary>
    public class AddToCalendarTask : IAddToCalendarTask
    {
        public void CheckAccess(Action onAccessGranted, Action onFirstAsk, Action onAccessDenied)
        {
            onAccessGranted?.Invoke();
        }

        /// <summary>
        /// The brand name is not used; success is reported at once.
        /// </summary>
        public void RequestAccess(string brandName, Action onSuccess, Action onDenied, Action onError)
        {
            onSuccess?.Invoke();
        }

        public void CreateEvent(string name, Address location, DateTime startTime, DateTime endTime, string details,
            TimeSpan remindBefore, Action onSuccess, Action onError)
        {
            try
            {
                var intent = new Intent(Intent.ActionInsert, CalendarContract.Events.ContentUri);
                intent.PutExtra(CalendarContract.EventsColumns.Title, name);
                intent.PutExtra(CalendarContract.EventsColumns.EventLocation, location?.FullAddress);
                intent.PutExtra(CalendarContract.EventsColumns.Description, details);
                // DateTimeOffset takes the local offset for Local or Unspecified times and zero
                // for Utc ones; the extras hold milliseconds since the Unix epoch.
                intent.PutExtra(CalendarContract.ExtraEventBeginTime, new DateTimeOffset(startTime).ToUnixTimeMilliseconds());
                intent.PutExtra(CalendarContract.ExtraEventEndTime, new DateTimeOffset(endTime).ToUnixTimeMilliseconds());
                // Whole minutes only: a 90.5 minute reminder becomes 90.
                intent.PutExtra(CalendarContract.RemindersColumns.Minutes, (int)remindBefore.TotalMinutes);
                // Needed because the activity is started from the application context, not from an
                // activity.
                intent.AddFlags(ActivityFlags.NewTask);
                Android.App.Application.Context.StartActivity(intent);
                // Success means the calendar screen was opened, not that the user saved the event.
                onSuccess?.Invoke();
            }
            catch (Exception e)
            {
                Log.Error(e);
                onError?.Invoke();
            }
        }
    }
}
