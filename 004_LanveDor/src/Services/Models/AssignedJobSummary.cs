/*
 * Job as assigned to the worker, adding assignment dates, shift start, sister-brand branding,
 * survey data and an active flag on top of Job. AssignmentId and AssignmentNumber alias the
 * inherited Id and Number, so either name reads and writes the same value.
 */
using System;
using LanveDor.Services.JsonConverters;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
	public class AssignedJobSummary : Job
	{
		/// <summary>
		/// A JSON null is ignored on deserialization, leaving the default date.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime StartDate { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime EndDate { get; set; }

		public string ShiftStart { get; set; }

		public string SisterBrandName { get; set; }

		public string SisterBrandLogoUrl { get; set; }

		public string SurveyId { get; set; }

		public string SurveyQuestion { get; set; }

		public SurveyRating? Rating { get; set; }

		public bool Active { get; set; }

		/// <summary>
		/// Public way to set Job.Id, whose own setter is protected.
		/// </summary>
		public string AssignmentId
		{
			get { return Id; }
			set { Id = value; }
		}

		public string AssignmentNumber
		{
			get { return Number; }
			set { Number = value; }
		}

		public override bool Equals(object obj)
		{
			var other = obj as AssignedJobSummary;

			// Combines Job's comparison with this class's fields. Rating is a nullable value
			// compared through object.Equals, so two nulls match.
			return other != null && (base.Equals(obj) && string.Equals(other.ShiftStart, ShiftStart) && Equals(other.StartDate, StartDate) && Equals(other.EndDate, EndDate)
			                         && string.Equals(other.SisterBrandName, SisterBrandName) && string.Equals(other.SisterBrandLogoUrl, SisterBrandLogoUrl) && string.Equals(other.SurveyId, SurveyId)
			                         && string.Equals(other.SurveyQuestion, SurveyQuestion) && Equals(other.Rating, Rating) && other.Active == Active);
		}

		/// <summary>
		/// Hashes a subset of the fields Equals checks, starting from Job's hash, so equal
		/// summaries still hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				int hash = base.GetHashCode();
				hash = (hash * 23) ^ GetHashCodeForProperty(ShiftStart);
				hash = (hash * 23) ^ GetHashCodeForProperty(StartDate);
				hash = (hash * 23) ^ GetHashCodeForProperty(EndDate);
				hash = (hash * 23) ^ GetHashCodeForProperty(SisterBrandName);
				hash = (hash * 23) ^ GetHashCodeForProperty(SisterBrandLogoUrl);
				hash = (hash * 23) ^ GetHashCodeForProperty(Active);
				return hash;
			}
		}
	}
}
