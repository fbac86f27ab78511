/*
 * Maps a Segment profile response into typed traits and a paging cursor.
 */
namespace LanveDor.Services.Models
{
    public class SegmentAnalyticsResponse
    {
        public Traits traits { get; set; }
        public Cursor cursor { get; set; }
    }

    /// <summary>
    /// Paging state returned with the traits; has_more and next indicate whether and where the
    /// listing continues.
    /// </summary>
    public class Cursor
    {
        public string url { get; set; }
        public bool has_more { get; set; }
        public string next { get; set; }
        public int limit { get; set; }

    }

    public class Traits
    {
        public string OaeUserId { get; set; }

        /// <summary>
        /// JsonProperty binds trait names that contain spaces, such as "Jobs Applied", to these
        /// counters; a missing trait leaves the counter at 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Jobs Applied")]
        public int JOBS_APPLIED { get; set; }
        [Newtonsoft.Json.JsonProperty("Job Offers Accepted")]
        public int JOBS_OFFERS_ACCEPTED { get; set; }

        [Newtonsoft.Json.JsonProperty("Job Offers Declined")]
        public int JOB_OFFERS_DECLINED { get; set; }

        [Newtonsoft.Json.JsonProperty("Job PWOs Accepted")]
        public int PWO_JOBS_ACCEPTED { get; set; }

        [Newtonsoft.Json.JsonProperty("Total Logins")]
        public int TOTAL_LOGINS { get; set; }

        [Newtonsoft.Json.JsonProperty("device_id")]
        public string Device_Id { get; set; }
    }


}
