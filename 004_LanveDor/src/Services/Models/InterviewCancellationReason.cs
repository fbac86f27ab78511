/*
 * Interview cancellation option: code, cancellation type, and English and Spanish wording.
 */
using LanveDor.Services.Models.Enums;

namespace LanveDor.Services.Models
{
	public class InterviewCancellationReason
	{
		public int CancellationCode { get; set; }

		public InterviewCancellationType CancellationType { get; set; }

		public string CancellationReasonEnglish { get; set; }

		public string CancellationReasonSpanish { get; set; }
	}
}
