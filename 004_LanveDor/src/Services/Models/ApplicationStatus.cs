/*
 * Holds the fixed status strings an application can carry and decides which of them let a user
 * into the app.
 */
namespace LanveDor.Services.Models
{
    public class ApplicationStatus
    {
        public const string UNKNOWN = "Unknown";
        public const string ACTIVE_APPLICATION = "Active (Application)";
        public const string ACTIVE_SCREENING = "Active (Screening)";
        public const string ACTIVE_COMPLETE = "Active (Complete)";
        public const string ACTIVE_ONBOARDING = "Active (Onboarding)";
        public const string INACTIVE_HIRE = "Inactive (Hire)";
        public const string INACTIVE_NO_HIRE = "Inactive (No Hire)";
        public const string BRANCH_NOT_ALLOWED = "Branch Not Allowed";

        /// <summary>
        /// Exact, case-sensitive match against the four Active statuses; Unknown, both Inactive
        /// statuses, Branch Not Allowed, null and any other text return false.
        /// </summary>
        public static bool IsUserAllowedInApp(string status)
        {
            return status == ACTIVE_ONBOARDING ||
                   status == ACTIVE_COMPLETE ||
                   status == ACTIVE_APPLICATION ||
                   status == ACTIVE_SCREENING;
        }
    }
}
