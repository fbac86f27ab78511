/*
 * Holds snake-case string keys in one place. EMP_HANDBOOK_VERSION and HANDBOOK_VERSION are
 * different keys, so each one reads its own value.
 */
namespace LanveDor.Common
{
    public static class OptimizelyConstants
    {
        public const string EMP_HANDBOOK_VERSION = "emp_handbook_version";
        public const string TRACK_IN_SEGMENT = "track_in_segment";
        public const string APPLY_WITH_AIO = "apply_with_aio";
        public const string SHOW_JOB_SEARCH = "show_job_search";
        public const string SHOW_FAVORITE_JOBS = "show_favorite_jobs";
        public const string HANDBOOK_VERSION = "handbook_version";
    }
}
