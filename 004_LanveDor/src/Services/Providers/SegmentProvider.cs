/*
 * Holds constant Segment profile-API settings and builds the relative path for reading one user's
 * traits.
 */
namespace LanveDor.Services.Providers
{
    public class SegmentProvider : ISegmentProvider
    {
        public string Space_ID => $"<SEGMENT_SPACE_ID>"; 


        public string SegmentAnalyticsData_URI => $"https://profiles.segment.com/";


        public string SegmentAnalyticsAccessToken => 
            $"<SEGMENT_ACCESS_TOKEN>";

        /// <summary>
        /// E.g. user_id 42 and trait_prop email give
        /// v1/spaces/{Space_ID}/collections/users/profiles/user_id:42/traits?include=email, with
        /// the inputs appended as given.
        /// </summary>
        public string SegmentAnalyticsData(string user_id, string trait_prop)
        {
            return $"v1/spaces/" + Space_ID + "/collections/users/profiles/user_id:" + user_id + "/traits?include=" + trait_prop;
        }


    }
}
