/*
 * Sort keys sent as text. JobRepository passes the same "distance" literal when it fetches
 * recommended jobs.
 */
namespace LanveDor.Services.Models
{
    public static class JobSortOptions
    {
        public const string DISTANCE = "distance";
        public const string PAY = "pay";
        public const string MOST_RECENT = "mostrecent";
        public const string ALPHA = "alpha";
    }
}
