/*
 * Outcome of a cancel-interview call: a success flag and a message.
 */
namespace LanveDor.Services.Models
{
	public class CancelInterviewResponse
	{
		public string Message { get; set; }

		public bool Success { get; set; }
	}
}
