/*
 * Holds the reason text given for rejecting a job.
 */
namespace LanveDor.Services.Models
{
	public class JobRejection
	{
		public string Reason { get; set; }
	}
}
