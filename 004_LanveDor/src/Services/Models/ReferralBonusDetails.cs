using System;
using LanveDor.Services.Models.Enums;
using Newtonsoft.Json;

namespace LanveDor.Services.Models
{
    /// <summary>
    /// EffectiveDate and EndDate skip a JSON null when read, so a missing EffectiveDate stays
    /// DateTime.MinValue and a missing EndDate stays null. On write, a null EndDate is left out.
    /// HasValidJobType needs both labels; a whitespace-only label still counts as valid, because
    /// only null or empty fails. BonusAmount is decimal to keep dollar amounts exact.
    /// </summary>
    public class ReferralBonusDetails
    {
        /// <summary>
        /// Job Type English label (i.e. Production)
        /// </summary>
        public string JobTypeEnglish { get; set; }

        /// <summary>
        /// Job Type Spanish label (i.e. Producción)
        /// </summary>
        public string JobTypeSpanish { get; set; }

        /// <summary>
        /// Account name (i,e. The Really Good Companyllc)
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Bonus Program Idenfification Number from CRM Opportunity
        /// </summary>
        public string ProgramId { get; set; }

        /// <summary>
        /// Bonus Name from CRM Opportunity (i.e. New Employee Referral Program - Very Good Company)
        /// </summary>
        public string BonusName { get; set; }

        /// <summary>
        /// Bonus Type as Text (i.e. Single Time, Ongoing, Recurring)
        /// </summary>
        public string BonusTypeName { get; set; }

        /// <summary>
        ///Bonus Type Optionset as Int (i.e. 865600000, 865600001, 865600002)
        /// </summary>
        public ReferralBonusType BonusType { get; set; }

        /// <summary>
        /// Minimum hours required to qualify for bonus check
        /// </summary>
        public int MinHoursRequired { get; set; }

        /// <summary>
        /// Dollar amount of bonus
        /// </summary>
        public decimal BonusAmount { get; set; }

        /// <summary>
        /// When the Accounts' referral program began
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// When the Accounts' referral program ends (can be null)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Check if both JobTypes are non-null and not empty 
        /// </summary>
        public bool HasValidJobType => !string.IsNullOrEmpty(JobTypeEnglish) && !string.IsNullOrEmpty(JobTypeSpanish);
    }
}
