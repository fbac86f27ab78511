/*
 * Interview days with time slots, plus flags for any availability and for in-person slots.
 */
using System.Collections.Generic;

namespace LanveDor.Services.Models
{
    public class SchedulingTimeSlotsResponse
    {
        public List<InterviewDay> Days { get; set; }
        public bool HasAvailability { get; set; }
        public bool HasInPersonTimeSlot { get; set; }
    }
}
