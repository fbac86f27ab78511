/*
 * Interview time slot for an employee: duration, entity ids for the slot and its SWIS day,
 * application, start and end times, level, openings, day and interview method.
 */
namespace LanveDor.Services.Models
{
	public class InterviewTimeSlot
	{
		public string Duration { get; set; }

		public string EmployeeId { get; set; }

		public string TimeSlotEntityId { get; set; }

		public string SwisDayEntityId { get; set; }

		public int ApplicationId { get; set; }

		public string StartTime { get; set; }

		public string StartTimeAmPm { get; set; }

		public string EndTime { get; set; }

		public string Level { get; set; }

		public string Openings { get; set; }

		public string Day { get; set; }

		public TimeSlotInterviewMethod InterviewMethod { get; set; }
	}
}
