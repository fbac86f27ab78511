/*
 * Report kinds that JobRepository sends in ReportInfo for late and no-show reports.
 */
namespace LanveDor.Services.Models
{
    public enum ReportType
    {
        Unknown = 0,
        Late = 1,
        NoShow = 2
    }
}
