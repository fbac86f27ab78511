/*
 * Error codes read from API error responses. Value 4 is unassigned, and the members after
 * ForceLogout = 99 count on from it, making InvalidToken 100 through RegistrationNotPending 103.
 */
namespace LanveDor.Services.Models
{
    public enum ErrorResponseCodes
    {
        Unknown = 0,
        Required = 1,
        NotFormattedCorrectly = 2,
        IncorrectAppVersion = 3,
        NoAccountFound = 5,
        BrandMismatch = 6,
        AccountMerged = 7,
        AssignmentInactive = 8,
        ForceLogout = 99,
        InvalidToken,
        TokenExpired,
        JobApplyInactive,
        RegistrationNotPending
    }
}
