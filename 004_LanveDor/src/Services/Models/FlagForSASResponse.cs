/*
 * Outcome of the flag request: a success flag and a message.
 */
namespace LanveDor.Services.Models
{
	public class FlagForSASResponse
	{
		public string Message { get; set; }

		public bool Success { get; set; }
	}
}
