using System.Collections.Generic;

namespace LanveDor.Services.Models
{
    /// <summary>
    /// Bonuses stays null if the JSON omits it, so check for null before iterating.
    /// </summary>
    public class ReferralEligiblePrograms
    {
        /// <summary>
        /// Employee Identifier
        /// </summary>
        public string EmployeeId { get; set; }

        /// <summary>
        /// The Branch Id where the employee works
        /// </summary>
        public string BranchId { get; set; }

        /// <summary>
        /// The set of available referral bonus programs for the employee
        /// </summary>
        public List<ReferralBonusDetails> Bonuses { get; set; }
    }
}
