/*
 * Data sent with an interview report: its type, reason, duration and whether to reschedule.
 */
namespace LanveDor.Services.Models
{
	public class InterviewReport
	{
		public InterviewReportType Type { get; set; }

		public string Reason { get; set; }

		public int Duration { get; set; }

		public bool ReSchedule { get; set; }
	}
}
