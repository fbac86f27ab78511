/*
 * Report request data: report type, integer duration and an optional reason code.
 */
namespace LanveDor.Services.Models
{
    public class ReportInfo
    {
        public ReportType Type { get; set; }
        public int Duration { get; set; }
        public int? Reason { get; set; }
    }
}
