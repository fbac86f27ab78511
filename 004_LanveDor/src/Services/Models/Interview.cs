/*
 * Holds one scheduled interview and gives it value equality, so two instances built from the same
 * data compare equal and hash alike. Equals and GetHashCode both cover the same thirteen fields
 * plus Id, which keeps the hash consistent with equality. InterviewMethod is left out of both.
 */
using System;
using LanveDor.Services.Models.Enums;

namespace LanveDor.Services.Models
{
	public class Interview
	{
		public string Id { get; set; }

		public string Title { get; set; }

		public string Description { get; set; }

		public Address InterviewAddress { get; set; }

		public double Duration { get; set; }

		public DateTime InterviewDate { get; set; }

		public double Distance { get; set; }

		public string PhoneNumber { get; set; }

		public string BranchTimeZone { get; set; }

		public string Level { get; set; }

		public string Brand { get; set; }

		public InterviewStatus Status { get; set; }

		public string SisterBrandLogoUrl { get; set; }

		public string SisterBrandName { get; set; }

		public InterviewMethod InterviewMethod { get; set; }

		public override bool Equals(object obj)
		{
			// The as cast yields null for any object that is not an Interview, so such objects are
			// never equal to this one.
			var other = obj as Interview;

			// The static object.Equals treats two nulls as equal and boxes value types. A null
			// Title on both sides therefore still matches, and address equality depends on the
			// Address type's own Equals.
			return other != null && (Equals(other.InterviewAddress, InterviewAddress) && Equals(other.Title, Title) && Equals(other.Description, Description)
			                         && Equals(other.Duration, Duration) && Equals(other.InterviewDate, InterviewDate) && Equals(other.Distance, Distance)
			                         && Equals(other.PhoneNumber, PhoneNumber) && Equals(other.BranchTimeZone, BranchTimeZone) && Equals(other.Level, Level)
			                         && Equals(other.Brand, Brand) && Equals(other.Status, Status) && Equals(other.SisterBrandLogoUrl, SisterBrandLogoUrl)
			                         && Equals(other.SisterBrandName, SisterBrandName)
			                         && string.Equals(other.Id, Id));
		}

		public override int GetHashCode()
		{
			// unchecked lets the repeated multiplication wrap on overflow instead of throwing in a
			// checked build.
			unchecked
			{
				// The seed is 17 * 23 = 391, and each later step multiplies by 23 and XORs in the
				// next field. For example, a null address leaves 391, and the next step is (391 *
				// 23) ^ the hash of Title.
				var hashCode = (17 * 23) ^ GetHashCodeForProperty(InterviewAddress);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Title);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Description);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Duration);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(InterviewDate);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Distance);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(PhoneNumber);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(BranchTimeZone);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Level);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Brand);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Status);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(SisterBrandLogoUrl);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(SisterBrandName);
				hashCode = (hashCode * 23) ^ GetHashCodeForProperty(Id);

				return hashCode;
			}
		}

		protected int GetHashCodeForProperty(object obj)
		{
			// Null fields contribute 0, which matches Equals treating two nulls as equal.
			if (obj == null)
			{
				return 0;
			}

			return obj.GetHashCode();
		}
	}
}
