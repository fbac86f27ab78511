/*
 * Postal address with coordinates. It provides a display string, a map Position and value equality
 * over its fields.
 */
using System;
using LanveDor.Extensions;
using Newtonsoft.Json;
using Xamarin.Forms.Maps;

namespace LanveDor.Services.Models
{
	public class Address
	{
		public string Street1 { get; set; }

		public string Street2 { get; set; }

		public string City { get; set; }

		public string State { get; set; }

		public string Zip { get; set; }

		public double Lat { get; set; }

		public double Long { get; set; }

		/// <summary>
		/// Gives two lines when Street2 is empty, e.g. "1 Main St" then "Springfield, IL 62701".
		/// Otherwise Street2 takes the second line and city, state and zip move to a third. Not
		/// serialized.
		/// </summary>
		[JsonIgnore]
		public string FullAddress => $"{Street1}{System.Environment.NewLine}{(Street2.IsNotEmpty() ? Street2 : $"{City}, {State} {Zip}")}{(Street2.IsNotEmpty() ? $"{System.Environment.NewLine}{City}, {State} {Zip}" : string.Empty)}";

		/// <summary>
		/// A new map Position is built from Lat and Long on every read; excluded from JSON.
		/// </summary>
		[JsonIgnore]
		public Position Position => new Position(Lat, Long);

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// Requires the exact Address type, so subclasses never compare equal.
			if (obj.GetType() != typeof(Address))
			{
				return false;
			}

			var other = (Address)obj;

			return Street1 == other.Street1 && Street2 == other.Street2 && City == other.City && State == other.State && Zip == other.Zip && Lat == other.Lat && Long == other.Long;
		}

		public override int GetHashCode()
		{
			//http://stackoverflow.com/questions/263400/what-is-the-best-algorithm-for-an-overridden-system-object-gethashcode
			unchecked // Overflow is fine, just wrap
			{
				// Seed 17 with multiplier 23. State is compared in Equals but left out of the
				// hash, so addresses that differ only by State share a hash.
				var hash = 17;
				// Suitable nullity checks etc.
				hash = hash * 23 + Street1?.GetHashCode() ?? 0;
				hash = hash * 23 + Street2?.GetHashCode() ?? 0;
				hash = hash * 23 + City?.GetHashCode() ?? 0;
				hash = hash * 23 + Zip?.GetHashCode() ?? 0;
				hash = hash * 23 + Lat.GetHashCode();
				hash = hash * 23 + Long.GetHashCode();
				return hash;
			}
		}
	}
}
