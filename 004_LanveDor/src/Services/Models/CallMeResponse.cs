/*
 * Response holding the estimate returned for a call-back request.
 */
namespace LanveDor.Services.Models
{
	public class CallMeResponse
	{
		public double Estimate { get; set; }
	}
}
