/*
 * Extends Job with an apply link and an offer type, and exposes the inherited Id as JobId.
 */
using System;

namespace LanveDor.Services.Models
{
    public class OfferedJob : Job
    {
        public string ApplyUrl { get; set; }
        public OfferType OfferType { get; set; }

        public new string JobId { get => Id; set => Id = value; }

        /// <summary>
        /// Equal only to another OfferedJob whose base Job fields, ApplyUrl (ordinal match) and
        /// OfferType all match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is OfferedJob offeredJob)
            {
                return base.Equals(obj)
                    && string.Equals(offeredJob.ApplyUrl, ApplyUrl)
                    && offeredJob.OfferType == OfferType;
            }

            return false;
        }

        public override int GetHashCode() {
            var hash = base.GetHashCode();
            // Folds each extra property into the base hash by multiplying by 23 and then XOR-ing,
            // covering the same fields Equals compares.
            hash = (hash * 23) ^ GetHashCodeForProperty(ApplyUrl);
            hash = (hash * 23) ^ GetHashCodeForProperty(OfferType);
			return hash;
        }
    }
}
