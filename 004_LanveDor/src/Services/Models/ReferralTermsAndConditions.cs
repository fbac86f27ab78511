using System;

namespace LanveDor.Services.Models
{
    /// <summary>
    /// ReferralEmployeeDetails.AcceptedTerms applies an on-or-after rule against a field of the
    /// same name, so an acceptance exactly at the update time counts as accepted.
    /// </summary>
    public class ReferralTermsAndConditions
    {
        /// <summary>
        /// The last time the terms and conditions were updated (logic should be: if users last accepted date is less than the this date, then they are required to accept before being able to participate in referral program)
        /// </summary>
        public DateTime LastTermsAndConditionsUpdate { get; set; }

        /// <summary>
        /// The latest version of the terms and conditions (English). May contain html tags for formatting.
        /// </summary>
        public string CurrentTermsAndConditionsEnglish { get; set; }

        /// <summary>
        /// The latest version of the terms and conditions (Spanish). May contain html tags for formatting.
        /// </summary>
        public string CurrentTermsAndConditionsSpanish { get; set; }
    }
}
