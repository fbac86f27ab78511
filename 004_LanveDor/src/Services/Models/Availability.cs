/*
 * Availability window made of days, start and end times and a reason. It supports value equality
 * and a Copy that builds an independent instance. Equality matches the day lists with
 * HasSameElements and compares the reason case-insensitively.
 */
using System;
using LanveDor.Extensions;
using LanveDor.Services.JsonConverters;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace LanveDor.Services.Models
{
	public class Availability
	{
		/// <summary>
		/// Serialized under the JSON name available.
		/// </summary>
		[JsonProperty("available")]
		public bool IsAvailable { get; set; }

		[JsonConverter(typeof(DaysOfWeekJsonConverter))]
		public List<DayOfWeek> DaysOfWeek { get; set; }

		public DateTime StartTime { get; set; }

		public DateTime EndTime { get; set; }

		public string Reason { get; set; }

		public override int GetHashCode()
		{
			unchecked
			{
				// FNV-style offset and prime constants; overflow wraps inside the unchecked block.
				int hash = ((int)2166136261);
				hash = (hash * 16777619) ^ (IsAvailable == null ? 0 : IsAvailable.GetHashCode());
				// Days are de-duplicated and XOR-folded, so order and repeats do not change the
				// hash. For example, [Mon, Tue, Mon] and [Tue, Mon] both give Mon's hash XOR
				// Tue's.
				hash = (hash * 16777619) ^ (DaysOfWeek == null ? 0 : DaysOfWeek.Distinct().Aggregate(0, (acc, day) => acc ^ day.GetHashCode()));
				hash = (hash * 16777619) ^ (StartTime == null ? 0 : StartTime.GetHashCode());
				hash = (hash * 16777619) ^ (EndTime == null ? 0 : EndTime.GetHashCode());
				hash = (hash * 16777619) ^ (Reason == null ? 0 : Reason.GetHashCode());
				return hash;
			}
		}

		public override bool Equals(object obj)
		{
			// An argument that is not an Availability becomes null through as and returns false.
			return Equals(obj as Availability);
		}

		public bool Equals(Availability other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			var isAvailableMatches = this.IsAvailable == other.IsAvailable;
			var daysOfWeekMatches = this.DaysOfWeek == null ? other.DaysOfWeek == null : this.DaysOfWeek.HasSameElements(other.DaysOfWeek);
			var startTimeMatches = this.StartTime == other.StartTime;
			var endTimeMatches = this.EndTime == other.EndTime;
			// Reason is matched ignoring case, and two null reasons match.
			var reasonMatches = this.Reason == null ? other.Reason == null : this.Reason.Equals(other.Reason, StringComparison.OrdinalIgnoreCase);

			return isAvailableMatches && daysOfWeekMatches && startTimeMatches && endTimeMatches && reasonMatches;
		}

		public Availability Copy()
		{
			if (this == null)
			{
				return null;
			}

			// Days go into a fresh array and then a new list, so edits to the copy's days leave
			// this list untouched; null stays null.
			DayOfWeek[] dayOfWeek = null;
			if (DaysOfWeek != null)
			{
				dayOfWeek = new DayOfWeek[DaysOfWeek.Count];
				DaysOfWeek.CopyTo(dayOfWeek);
			}

			return new Availability
			{
				IsAvailable = this.IsAvailable,
				DaysOfWeek = dayOfWeek?.ToList(),
				StartTime = new DateTime(this.StartTime.Ticks),
				EndTime = new DateTime(this.EndTime.Ticks),
				Reason = this.Reason != null ? new string(this.Reason.ToCharArray()) : null,
			};
		}
	}
}
