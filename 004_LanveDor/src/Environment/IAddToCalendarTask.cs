/*
 * Checks and requests calendar access, then creates events. Results come back only through the
 * callbacks passed in, since every method returns void.
 */
using System;
using LanveDor.Services.Models;

namespace LanveDor.Environment
{
    public interface IAddToCalendarTask
    {
        void CheckAccess(Action onAccessGranted, Action onFirstAsk, Action onAccessDenied);

        void RequestAccess(string brandName, Action onSuccess, Action onDenied, Action onError);

        /// <summary>
        /// remindBefore is a TimeSpan offset from startTime. The location is an Address model
        /// rather than plain text.
        /// </summary>
        void CreateEvent(string name,
                         Address location,
                         DateTime startTime,
                         DateTime endTime,
                         string details,
                         TimeSpan remindBefore,
                         Action onSuccess,
                         Action onError);
    }
}
