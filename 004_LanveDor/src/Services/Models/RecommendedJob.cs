/*
 * A recommended job that adds apply, accept and reject links, optional shift and offer types and a
 * start date to Job. Equality and hashing cover all of these.
 */
using System;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    public class RecommendedJob : Job
    {
        /// <summary>
        /// JobId reads and writes the inherited Id, so both names always hold the same value.
        /// </summary>
        public string JobId { get => Id; set => Id = value; }
        public string ApplyUrl { get; set; }
        public string AcceptUrl { get; set; }
        public string RejectUrl { get; set; }
        public int? ShiftType { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime StartDate { get; set; }
        public OfferType? OfferType { get; set; }

        /// <summary>
        /// Beyond base Job equality, the three links match by ordinal string comparison. The
        /// nullable ShiftType and OfferType match when both are null or both hold equal values.
        /// DateTime.Equals compares StartDate ticks and ignores Kind.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is RecommendedJob recommendedJob)
            {
                return base.Equals(obj)
                    && string.Equals(recommendedJob.ApplyUrl, ApplyUrl)
                    && string.Equals(recommendedJob.AcceptUrl, AcceptUrl)
                    && string.Equals(recommendedJob.RejectUrl, RejectUrl)
                    && recommendedJob.ShiftType == ShiftType
                    && DateTime.Equals(recommendedJob.StartDate, StartDate)
                    && recommendedJob.OfferType == OfferType;
            }
            
            return false;
        }

        public override int GetHashCode() {
            var hash = base.GetHashCode();
            hash = (hash * 23) ^ GetHashCodeForProperty(ApplyUrl);
            hash = (hash * 23) ^ GetHashCodeForProperty(AcceptUrl);
            hash = (hash * 23) ^ GetHashCodeForProperty(RejectUrl);
            hash = (hash * 23) ^ GetHashCodeForProperty(ShiftType);
            hash = (hash * 23) ^ GetHashCodeForProperty(StartDate);
            hash = (hash * 23) ^ GetHashCodeForProperty(OfferType);
			return hash;
        }
    }
}
