/*
 * Branch record returned by the service, with contact data, interview options and a success flag.
 */
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
	public class BranchDetails
	{
		public string BranchId { get; set; }

		public string Name { get; set; }

		public string Address { get; set; }

		public string State { get; set; }

		public string Zip { get; set; }

		public double Lat { get; set; }

		public double Long { get; set; }

		public string City { get; set; }

		public string Phone { get; set; }

		public bool Success { get; set; }

		public string Message { get; set; }

		public bool OffersPhoneInterview { get; set; }

		/// <summary>
		/// Defaults to true when the JSON omits it.
		/// </summary>
		public bool EnableSwisInPerson { get; set; } = true;

		/// <summary>
		/// Builds a new Address from the flat fields on each read, leaving Street2 unset; not
		/// serialized.
		/// </summary>
		[JsonIgnore]
		public Address AddressInstance => new Address
		{
			Street1 = Address,
			Zip = Zip,
			Lat = Lat,
			Long = Long,
			City = City,
			State = State
		};
	}
}
