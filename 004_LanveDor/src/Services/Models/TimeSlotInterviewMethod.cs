/*
 * Value/text pair naming an interview method for a time slot.
 */
namespace LanveDor.Services.Models
{
    public class TimeSlotInterviewMethod
    {
        public string Value { get; set; }
        public string Text { get; set; }
    }
}
