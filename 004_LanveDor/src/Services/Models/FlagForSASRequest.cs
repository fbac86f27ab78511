/*
 * Request marking a user, by id, as needing a call.
 */
namespace LanveDor.Services.Models
{
	public class FlagForSASRequest
	{
		public string UserId { get; set; }

		public bool NeedsCall { get; set; }
	}
}
