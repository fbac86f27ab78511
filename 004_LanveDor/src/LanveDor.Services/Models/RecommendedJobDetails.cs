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
    }
}
