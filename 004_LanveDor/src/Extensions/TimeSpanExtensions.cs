/*
 * TimeSpan helpers that compare values by hour and minute, and that format a span as a time of
 * day.
 */
using System;

namespace LanveDor.Extensions
{
    public static class TimeSpanExtensions
    {
        public static bool EqualsIgnoringSeconds(this TimeSpan timeSpan1, TimeSpan timeSpan2)
        {
            // Days are ignored as well, so 1.02:30 equals 02:30.
            return timeSpan1.Hours == timeSpan2.Hours && timeSpan1.Minutes == timeSpan2.Minutes;
        }

        public static string ToFormattedString(this TimeSpan timeSpan)
        {
            return DateTime.Today.Add(timeSpan).GetFormattedTime();
        }
    }
}
