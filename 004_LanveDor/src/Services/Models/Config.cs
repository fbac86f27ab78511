/*
 * Configuration payload bundling phone numbers and the brand URL. It also carries lookup lists for
 * rejection, unavailability, call-off and interview-cancellation reasons, communication
 * preferences, shift types, W2 info and the self-scheduling switch.
 */
using LanveDor.Services.Models;
using Xamarin.Forms;

namespace LanveDor.Services.Models
{
	public class Config
	{
		public string SasPhoneNumber { get; set; }
		public string ComDataPhoneNumber { get; set; }
		public string BrandUrl { get; set; }
		public ValueTextPair[] JobRejectionReasons { get; set; }
		public ValueTextPair[] ReasonsNotAvailable { get; set; }
		public ConfigCommunicationPreference[] CommunicationPreferences { get; set; }
		public W2TaxInfoType W2TaxInfo { get; set; }
		public CallOffReason[] CallOffReasons { get; set; }
		public ShiftType[] ShiftTypes { get; set; }
		public bool IsSelfSchedulingOffered { get; set; }
		public InterviewCancellationReason[] InterviewCancellationReasons { get; set; }
	}
}
