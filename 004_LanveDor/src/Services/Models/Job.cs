/*
 * Base job posting model extended by the assigned-job types: posting data, pay, distance, contact
 * and address. It adds value equality and a formatted type-and-duration string. Subclasses extend
 * Equals and GetHashCode through base calls and reuse GetHashCodeForProperty for null-safe field
 * hashing.
 */
using System;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services.JsonConverters;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
	public class Job
	{
		public Job()
		{
			// Set at construction from TimeHelper.CurrentServerDate; a DateFetched value in
			// incoming JSON overwrites it.
			DateFetched = TimeHelper.CurrentServerDate;
		}

		public DateTime DateFetched { get; set; }

		public string JobTitle { get; set; }

		public string Company { get; set; }

		public Address Address { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime DatePosted { get; set; }

		public bool Applied { get; set; }

		[JsonConverter(typeof(EmploymentTypeJsonConverter))]
		public EmploymentType EmploymentType { get; set; }

		public double JobDuration { get; set; }

		public decimal PayRate { get; set; }

		public double Distance { get; set; }

		public Contact Contact { get; set; }

		public string Number { get; set; }

		public string Description { get; set; }

		public string JobRequirements { get; set; }

		public int PositionsRemaining { get; set; }

		public string[] EssentialFunctions { get; set; }

		/// <summary>
		/// The setter is protected; AssignedJobSummary exposes it as AssignmentId.
		/// </summary>
		public string Id { get; protected set; }

		/// <summary>
		/// Computed on each read: a friendly employment type, then " ~ ", then the humanized
		/// duration.
		/// </summary>
		public string TypeAndDuration => GetTypeAndDuration();

		public override bool Equals(object obj)
		{
			var other = obj as Job;

			// DateFetched, Applied and EssentialFunctions are left out, so two instances of the
			// same job fetched at different times still compare equal.
			return other != null && (string.Equals(other.Number, Number)
			                         && string.Equals(other.JobTitle, JobTitle) && string.Equals(other.Company, Company)
			                         && Equals(other.Address, Address) && Equals(other.Contact, Contact) && Equals(other.DatePosted, DatePosted)
			                         && Equals(other.Description, Description) && other.Distance == Distance && other.EmploymentType == EmploymentType
			                         && string.Equals(other.Id, Id) && other.JobDuration == JobDuration
			                         && string.Equals(other.JobRequirements, JobRequirements) && other.PayRate == PayRate && other.PositionsRemaining == PositionsRemaining);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Seed 391 (17 * 23) XOR the Number hash; each later field multiplies by 23 and
				// XORs in, with overflow wrapping. A null Number leaves 391.
				var hashCode = (17 * 23) ^ GetHashCodeForProperty(Number);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(JobTitle);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Company);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Address);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Contact);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(DatePosted);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Description);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Distance);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(EmploymentType);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Id);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(JobDuration);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(JobRequirements);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(PayRate);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(PositionsRemaining);

				return hashCode;
			}
		}

		/// <summary>
		/// Null-safe hash helper for this class and its subclasses: null gives 0, anything else its
		/// own GetHashCode.
		/// </summary>
		protected int GetHashCodeForProperty(object obj)
		{
			if (obj == null)
			{
				return 0;
			}

			return obj.GetHashCode();
		}

		private string GetTypeAndDuration()
		{
			var jobDurationString = Humanization.ToJobDurationString(JobDuration);
			// The separator appears only when the duration string is not empty, so a job with no
			// duration shows just the employment type.
			var separator = jobDurationString.IsNotEmpty() ? " ~ " : string.Empty;

			return $"{EmploymentType.ToFriendlyString()}{separator}{jobDurationString}";
		}
	}
}
