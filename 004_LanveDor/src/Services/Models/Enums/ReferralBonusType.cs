namespace LanveDor.Services.Models.Enums
{
    /// <summary>
    /// Explicit numbers, not declaration order, identify each type; keep them when adding members.
    /// </summary>
    public enum ReferralBonusType
    {
        /// <summary>
        /// Triggered at branch hire date by clicking "Hired or Started"
        /// </summary>
        BranchProgram = 754440000,

        /// <summary>
        /// Triggered at 90 days worked date
        /// </summary>
        JobTypeSpecific = 754440001,

        /// <summary>
        /// Account paid at time of assignment 
        /// </summary>
        AccountSpecific = 754440002
    }
}
