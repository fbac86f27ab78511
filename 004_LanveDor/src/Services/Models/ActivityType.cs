namespace LanveDor.Services.Models
{
    // These values are derived from the activity entity in CRM
    public enum ActivityType
    {
        /// <summary>
        /// Values must match the CRM activity codes exactly and run consecutively from 754440000.
        /// </summary>
        AppliedToJob = 754440000,
        AcceptedJobOffer = 754440001,
        DeclinedJobOffer = 754440002,
        ReportedLate = 754440003,
        ReportedNoShow = 754440004,
        PlacedOutboundCall = 754440005,
        RequestedCallback = 754440006,
        UpdatedAvailability = 754440007,
        UpdatedProfile = 754440008
    }
}
