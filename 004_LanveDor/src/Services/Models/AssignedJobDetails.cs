/*
 * Full detail of an assigned job, extending the summary with contacts, schedule, site notes and
 * required PPE. Equality and hashing chain through AssignedJobSummary and Job via base calls. A
 * details object therefore equals another only when every inherited field matches as well.
 */
using System;
using System.Linq;
using LanveDor.Services.JsonConverters;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
	public class AssignedJobDetails : AssignedJobSummary
	{
		public Contact Supervisor { get; set; }

		public Contact ReportsTo { get; set; }

		public string Transit { get; set; }

		public DayOfWeek[] DaysOfWeek { get; set; }

		public string ShiftEnd { get; set; }

		public double TotalHours { get; set; }

		public string Parking { get; set; }

		public string DressCode { get; set; }

		public string FoodAndDrink { get; set; }

		public string SecurityDetails { get; set; }

		public string AdditionalInfo { get; set; }

		public string RequiredPpe { get; set; }

		/// <summary>
		/// A JSON null is skipped during deserialization, leaving the DateTime at its default
		/// instead of failing.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime LastCallOffDate { get; set; }

		public override bool Equals(object obj)
		{
			// Uses as, so null or any object that is not AssignedJobDetails yields false.
			var otherJob = obj as AssignedJobDetails;
			if (otherJob == null)
				return false;

			// Days are compared in order with SequenceEqual, so Monday-Tuesday differs from
			// Tuesday-Monday. Two null arrays count as equal; a single null counts as unequal.
			return base.Equals(obj) && Equals(otherJob.Supervisor, Supervisor) && Equals(otherJob.ReportsTo, ReportsTo) && string.Equals(otherJob.Transit, Transit)
			       && (otherJob.DaysOfWeek == null ? DaysOfWeek == null : DaysOfWeek != null && otherJob.DaysOfWeek.SequenceEqual(DaysOfWeek))
			       && string.Equals(otherJob.ShiftEnd, ShiftEnd) && otherJob.TotalHours == TotalHours
			       && string.Equals(otherJob.Parking, Parking) && string.Equals(otherJob.DressCode, DressCode) && string.Equals(otherJob.FoodAndDrink, FoodAndDrink)
			       && string.Equals(otherJob.SecurityDetails, SecurityDetails) && string.Equals(otherJob.AdditionalInfo, AdditionalInfo) && string.Equals(otherJob.RequiredPpe, RequiredPpe);
		}

		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				// Starts from the summary's hash and folds in each field by multiplying by 23 and
				// XOR. GetHashCodeForProperty maps nulls to 0.
				int hash = base.GetHashCode();
				hash = (hash * 23) ^ GetHashCodeForProperty(Supervisor);
				hash = (hash * 23) ^ GetHashCodeForProperty(ReportsTo);
				hash = (hash * 23) ^ GetHashCodeForProperty(Transit);
				hash = (hash * 23) ^ GetHashCodeForProperty(DaysOfWeek);
				hash = (hash * 23) ^ GetHashCodeForProperty(ShiftEnd);
				hash = (hash * 23) ^ GetHashCodeForProperty(TotalHours);
				hash = (hash * 23) ^ GetHashCodeForProperty(Parking);
				hash = (hash * 23) ^ GetHashCodeForProperty(DressCode);
				hash = (hash * 23) ^ GetHashCodeForProperty(FoodAndDrink);
				hash = (hash * 23) ^ GetHashCodeForProperty(SecurityDetails);
				hash = (hash * 23) ^ GetHashCodeForProperty(AdditionalInfo);
				hash = (hash * 23) ^ GetHashCodeForProperty(RequiredPpe);
				return hash;
			}
		}
	}
}
