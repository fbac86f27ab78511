/*
 * Exception for a calendar that could not be found, carrying a message and optionally the
 * underlying cause.
 */
using System;

namespace LanveDor.Common
{
    public class CalendarNotFoundException : Exception
    {
        public CalendarNotFoundException(string message)
            : base(message)
        {
        }

        public CalendarNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
