/*
 * The kinds of job card; JobComparer ranks Assigned, Offer and PWO first.
 */
namespace LanveDor
{
    public enum CardType
    {
        Recommended,
        Offer,
        PWO,
        Assigned,
        Past,
        Interview,
        Posted
    }
}
