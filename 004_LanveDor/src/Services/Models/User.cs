/*
 * Holds the signed-in user's profile, branch, status and preference data, with helpers for
 * display, language, deep copying and validation paths.
 */
using System;
using System.Globalization;
using LanveDor.Common;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace LanveDor.Services.Models
{
    public class User
    {
        private const string MODEL_PATH_PREFIX = "model.";
        private const string MODEL_PATH_SEPARATOR = ".";

        public string EmployeeNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PreferredFirstName { get; set; }
        public string CellPhoneNumber { get; set; }
        public string EmergencyContactName { get; set; }
        public string EmergencyContactPhoneNumber { get; set; }
        public Address HomeAddress { get; set; }
        public Address MailingAddress { get; set; }
        public string EmailAddress { get; set; }
        public string Branch { get; set; }
        public string BranchNumber { get; set; }
        public string BranchArea { get; set; }
        public string BranchRegion { get; set; }
        public string OaeBranchId { get; set; }
        public string PreferredLanguage { get; set; }
        public string ApplicationStatus { get; set; }
        public DateTime ReapplicationDate { get; set; }
        public int OaeUserId { get; set; }
        public string CrmEmployeeId { get; set; }
        public int PreferredJobRadius { get; set; }
        public UserCommunicationPreference[] CommunicationPreferences { get; set; }
        public CrmStatus CrmStatus { get; set; }
        public string LastFourSSN { get; set; }
        public bool NeedsInterview { get; set; }
        public bool IsAntiHarassmentTrainingRequired { get; set; }
        public bool BwlaEligible { get; set; }
        public bool IsFlaggedForSASCall { get; set; }
        public bool TimeTrakEligible { get; set; }
        /// <summary>
        /// A JSON null here is skipped rather than assigned, leaving the property false.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool BranchSupportsReferAFriend { get; set; }
        public string ReferralCode { get; set; }

        public bool IsSelfSchedulingOffered { get; set; }

        public string BranchPhoneNumber { get; set; }

        /// <summary>
        /// Nullable, so null means no value was given, which is distinct from false.
        /// </summary>
        public bool? DesireElectronicCommunication { get; set; }

        /// <summary>
        /// Reads the device preference "User_Preferred_Language", not the PreferredLanguage
        /// property. The stored value is upper-cased, so "spanish" selects Spanish, and a missing
        /// key or any other value gives English.
        /// </summary>
        [JsonIgnore]
        public CultureInfo PreferredCulture => Preferences.Get("User_Preferred_Language", "ENGLISH")?.ToUpper() == "SPANISH" ? ResourceHelper.SPANISH_CULTURE : ResourceHelper.ENGLISH_CULTURE;

        /// <summary>
        /// Plain concatenation, so a null LastName leaves a trailing space: "A" plus null gives "A
        /// ".
        /// </summary>
        [JsonIgnore]
        public string FullName => FirstName + " " + LastName;

        /// <summary>
        /// Copies through a JSON round trip, so the clone shares no object references with the
        /// original; JsonIgnore properties are recomputed rather than copied.
        /// </summary>
        public User DeepCloneJson() =>
            Newtonsoft.Json.JsonConvert.DeserializeObject<User>(
                Newtonsoft.Json.JsonConvert.SerializeObject(this)
            );

        /// <summary>
        /// Joins the names with dots after "model.": ("HomeAddress", "City") gives
        /// "model.HomeAddress.City", and no arguments give "model.".
        /// </summary>
        public static string ValidationModelPath(params string[] properties) => MODEL_PATH_PREFIX + string.Join(MODEL_PATH_SEPARATOR, properties);
    }
}
