/*
 * Call-off reason with English and Spanish text and its code.
 */
namespace LanveDor.Services.Models
{
	public class CallOffReason
	{
		public string CallOffEnglish { get; set; }

		public string CallOffSpanish { get; set; }

		public int ReasonCode { get; set; }
	}
}
