using System;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    /// <summary>
    /// AcceptedTerms is true only when the employee opted in, an update date is set, and the last
    /// acceptance is on or after that update. An unset update date (DateTime.MinValue) always gives
    /// false, even when opted in. Example: update at 10:00 and acceptance at 10:00 gives true;
    /// acceptance at 09:59 gives false. Fields that skip a JSON null keep false, 0 or MinValue.
    /// </summary>
    public class ReferralEmployeeDetails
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
        /// The Employees provided referral code if one exists; maybe null if not in CRM
        /// </summary>
        public string ReferralCode { get; set; }

        /// <summary>
        /// Whether or not the Employees Home Branch offers the Referal A Friend Program
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool BranchOffersReferAFriend { get; set; }

        /// <summary>
        /// The aggregate amount the employee has earned referring their friends
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal TotalEarnings { get; set; }

        /// <summary>
        /// Whether or not the employee has opted in to the Referral A Friend program 
        /// </summary>
        public bool OptedInForReferAFriend { get; set; }

        /// <summary>
        /// The last time the employee accepted the terms and conditions
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime LastTermsAndConditionsAccept { get; set; }

        /// <summary>
        /// The last time the terms and conditions were updated to a new version
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime LastTermsAndConditionsUpdate { get; set; }

        /// <summary>
        /// Helper Property to check if the employee has opted in to the Refer A Friend Program and accepted the latest version of the terms and conditions
        /// </summary>
        public bool AcceptedTerms => OptedInForReferAFriend && LastTermsAndConditionsUpdate > DateTime.MinValue && LastTermsAndConditionsAccept >= LastTermsAndConditionsUpdate;
    }
}
