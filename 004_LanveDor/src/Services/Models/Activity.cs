/*
 * Value model for a logged activity. Subject, description, date and type define equality, so
 * separately built instances with the same values compare and hash as equal.
 */
using System;
namespace LanveDor.Services.Models
{
	public class Activity
	{
		public Activity()
		{
		}

		public Activity(ActivityType activityType, string subject, string description)
		{
			ActivityType = activityType;
			Subject = subject;
			Description = description;
			// Stamped with the current UTC time; the parameterless constructor leaves Date at its
			// default.
			Date = DateTime.UtcNow;
		}

		public string Subject { get; set; }

		public string Description { get; set; }

		public DateTime Date { get; set; }

		public ActivityType ActivityType { get; set; }

		protected bool Equals(Activity other)
		{
			return string.Equals(Subject, other.Subject) && string.Equals(Description, other.Description) && Date.Equals(other.Date) && ActivityType == other.ActivityType;
		}

		public override bool Equals(Object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// Requires the exact Activity type, so a subclass instance never equals an Activity
			// even when its fields are identical.
			if (obj.GetType() != typeof(Activity))
			{
				return false;
			}

			return Equals((Activity)obj);
		}

		public override int GetHashCode()
		{
			// Multiply-by-397 and XOR fold over the same four fields that Equals compares;
			// overflow wraps.
			unchecked
			{
				int hashCode = (Subject != null ? Subject.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Description != null ? Description.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ Date.GetHashCode();
				hashCode = (hashCode * 397) ^ (int)ActivityType;
				return hashCode;
			}
		}
	}
}
