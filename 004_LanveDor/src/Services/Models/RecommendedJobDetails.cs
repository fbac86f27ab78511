using System;

namespace LanveDor.Services.Models
{
    public class RecommendedJobDetails : RecommendedJob
    {
        public string Transit { get; set; }
        public string ShiftStart { get; set; }
        public string ShiftEnd { get; set; }
        public DayOfWeek[] DaysOfWeek { get; set; }
        public string EmployeeTier { get; set; }
        public string JobTier { get; set; }
        public bool Priority { get; set; }
        public string SisterBrandName { get; set; }
        public string DeepLink { get; set; }

        // Whole days since the job was posted, as of the given (server) time.
        public int? GetPostingAgeDays(DateTime utcNow)
        {
            // An unset posting date gives null rather than an age counted from year one.
            if (DatePosted == default(DateTime)) return null;
            // The cast truncates toward zero: 1.9 days gives 1, and a future posting date gives a
            // negative age.
            return (int)(utcNow - DatePosted.ToUniversalTime()).TotalDays;
        }

        // Seconds the offer has been open, as of the given (server) time.
        public int? GetOfferLengthSeconds(DateTime utcNow)
        {
            if (DatePosted == default(DateTime)) return null;
            return (int)(utcNow - DatePosted.ToUniversalTime()).TotalSeconds;
        }
    }
}
