/*
 * Sorts jobs by card-type rank, then by ascending distance; null jobs go last.
 */
using System.Collections.Generic;
using LanveDor.Extensions;
using LanveDor.Services.Models;

namespace LanveDor.Comparers
{
    /// <summary>
    /// Order of the job cards: assignments, offers, possible work, matched jobs; then the nearest first.
    /// </summary>
    public class JobComparer : IComparer<Job>
    {
        public int Compare(Job x, Job y)
        {
            if (ReferenceEquals(x, y)) return 0;
            if (x == null) return 1;
            if (y == null) return -1;

            // For example, an Offer 12 away comes before a Recommended card 1 away, because rank 1
            // is less than rank 3.
            var byType = Rank(x.GetCardType()).CompareTo(Rank(y.GetCardType()));
            return byType != 0 ? byType : x.Distance.CompareTo(y.Distance);
        }

        /// <summary>
        /// Recommended, Past, Interview and Posted all share rank 3, so among themselves they are
        /// ordered only by distance.
        /// </summary>
        private static int Rank(CardType type)
        {
            switch (type)
            {
                case CardType.Assigned: return 0;
                case CardType.Offer: return 1;
                case CardType.PWO: return 2;
                default: return 3;
            }
        }
    }
}
