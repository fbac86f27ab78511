/*
 * Request body carrying the phone number to be called back.
 */
namespace LanveDor.Services.Models
{
	public class CallMeRequest
	{
		public string PhoneNumber { get; set; }
	}
}
