/*
 * Exposes Segment analytics settings: a space id, a data URI and an access token. It also looks up
 * data by user id and trait property.
 */
using Akavache;
using System.Reactive.Linq;
using LanveDor.Extensions;


namespace LanveDor.Services.Providers
{
    public interface ISegmentProvider
    {
        string Space_ID { get; }
        string SegmentAnalyticsData_URI { get; }
        string SegmentAnalyticsAccessToken { get; }

        string SegmentAnalyticsData(string user_id, string trait_prop);
    }
}
