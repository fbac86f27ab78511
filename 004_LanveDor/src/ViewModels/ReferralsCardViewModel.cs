/*
 * Builds the display text for one referral bonus card. The constructor copies the bonus, brand and
 * user's preferred language, sets a currency title, then picks one of three formatters by bonus
 * type. Each formatter sets Description and Details from localized format strings and calls
 * FormatExpirationDate for the two expiration texts. All text is computed once at construction, so
 * every card property is ready as soon as the instance exists.
 */
using System;
using System.Windows.Input;
using DryIoc;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.ErrorHandling;
using LanveDor.Services.Models;
using LanveDor.Services.Models.Enums;
using LanveDor.Services.Providers;

namespace LanveDor.ViewModels
{
    public class ReferralsCardViewModel : ViewModelBase
    {
        private readonly IBrand brand;
        private ReferralEmployeeDetails employeeDetails;
        /// <summary>
        /// Captured once from the current user; later job-type choices use this copy, so a language
        /// change after construction does not alter an existing card.
        /// </summary>
        private string currentLanguage;

        public ReferralsCardViewModel(
            ReferralBonusDetails bonusDetails,
            ReferralEmployeeDetails employeeDetails,
            string parentPage,
            IBrand brand,
            IUserProvider userProvider,
            IModalService modalService,
            IErrorHandlingService errorHandingService,
            IConnectivityService connectivityService)
            : base(modalService, errorHandingService, connectivityService)
        {
            this.brand = brand;
            this.employeeDetails = employeeDetails;
            this.currentLanguage = userProvider.CurrentUser.PreferredLanguage;

            BonusDetails = bonusDetails;
            // "c0" formats as currency with no decimals in the current culture, so a BonusAmount
            // of 500 under en-US becomes "$500" before insertion into the "Earn" string.
            Title = ResourceHelper.GetFormattedString("Earn", bonusDetails.BonusAmount.ToString("c0"));
            ParentPage = parentPage;
            // There is no default branch. A bonus type other than these three leaves Description,
            // Details and both expiration texts null and IsBranchOffer false.
            switch (bonusDetails.BonusType)
            {
                case ReferralBonusType.BranchProgram:
                    FormatBranchBonusProgram(bonusDetails);
                    break;

                case ReferralBonusType.AccountSpecific:
                    FormatClientSpecificBonusProgram(bonusDetails);
                    break;

                case ReferralBonusType.JobTypeSpecific:
                    FormatJobSpecificBonusProgram(bonusDetails);
                    break;
            }
        }

        public ReferralBonusDetails BonusDetails { get; set; }

        public bool IsBranchOffer { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Details { get; set; }

        private string expiration;
        /// <summary>
        /// Expiration and AccessibilityExpiration go through SetProperty, unlike the other card
        /// properties, which are plain auto-properties assigned only in the constructor.
        /// </summary>
        public string Expiration {
            get => expiration;
            set => SetProperty(ref expiration, value);
        }

        private string accessibilityExpiration;
        public string AccessibilityExpiration {
            get => accessibilityExpiration;
            set => SetProperty(ref accessibilityExpiration, value);
        }

        public string ParentPage { get; set; }

        public bool IsSelected { get; set; }

        public ICommand OnCardTappedCommand { get; set; }

        private void FormatBranchBonusProgram(ReferralBonusDetails bonusDetails)
        {
            // Only the branch formatter sets this flag, so it is true for BranchProgram bonuses
            // alone.
            IsBranchOffer = true;

            // Branch bonuses without a valid end date show the "Unlimited" text, while the other
            // two types use "LimitedOpenings".
            FormatExpirationDate(bonusDetails.EndDate, "Unlimited");

            // The same IsValid test as FormatExpirationDate picks the key, so the date appears in
            // Details exactly when Expiration shows a date rather than the fallback text.
            if (bonusDetails.EndDate.IsValid())
            {
                Details = ResourceHelper.GetFormattedString(
                    key: "ReferralBranchBonusDescription_WithExpiration",
                    brand.Name,
                    bonusDetails.EndDate?.GeFullFormattedDate(),
                    bonusDetails.MinHoursRequired,
                    bonusDetails.BonusAmount.ToString("c0"));
            }
            else
            {
                Details = ResourceHelper.GetFormattedString(
                    key: "ReferralBranchBonusDescription_NoExpiration",
                    brand.Name,
                    bonusDetails.MinHoursRequired,
                    bonusDetails.BonusAmount.ToString("c0"));
            }
        }

        private void FormatClientSpecificBonusProgram(ReferralBonusDetails bonusDetails)
        {
            // For account-specific bonuses the card's subtitle is the account name, not a job
            // type.
            Description = bonusDetails.AccountName;
            FormatExpirationDate(bonusDetails.EndDate, "LimitedOpenings");

            // Two independent choices, end date valid or not and job type valid or not, select one
            // of four format keys, each with a different argument list.
            if (bonusDetails.EndDate.IsValid())
            {
                // Only the "WithTitle" keys take a job type argument, so a bonus without a valid
                // job type never shows one.
                if (bonusDetails.HasValidJobType)
                {
                    Details = ResourceHelper.GetFormattedString(
                        key: "ReferralClientBonusDescription_WithTitle_WithExpiration",
                        bonusDetails.AccountName,
                        currentLanguage?.ToUpper() == "SPANISH" ? bonusDetails.JobTypeSpanish : bonusDetails.JobTypeEnglish,
                        bonusDetails.EndDate?.GeFullFormattedDate(),
                        bonusDetails.MinHoursRequired,
                        bonusDetails.BonusAmount.ToString("c0"));
                }
                else
                {
                    Details = ResourceHelper.GetFormattedString(
                        key: "ReferralClientBonusDescription_NoTitle_WithExpiration",
                        bonusDetails.AccountName,
                        bonusDetails.EndDate?.GeFullFormattedDate(),
                        bonusDetails.MinHoursRequired,
                        bonusDetails.BonusAmount.ToString("c0"));
                }
            }
            else
            {
                if (bonusDetails.HasValidJobType)
                {
                    Details = ResourceHelper.GetFormattedString(
                        key: "ReferralClientBonusDescription_WithTitleNoExpiration",
                        bonusDetails.AccountName,
                        currentLanguage?.ToUpper() == "SPANISH" ? bonusDetails.JobTypeSpanish : bonusDetails.JobTypeEnglish,
                        bonusDetails.MinHoursRequired,
                        bonusDetails.BonusAmount.ToString("c0"));
                }
                else
                {
                    Details = ResourceHelper.GetFormattedString(
                    key: "ReferralClientBonusDescription_NoTitle_NoExpiration",
                    bonusDetails.AccountName,
                    bonusDetails.MinHoursRequired,
                    bonusDetails.BonusAmount.ToString("c0"));
                }
            }
        }

        private void FormatJobSpecificBonusProgram(ReferralBonusDetails bonusDetails)
        {
            // The Spanish job type is used when the language upper-cases to "SPANISH" ("spanish"
            // matches too). A null or any other language falls back to English.
            Description = currentLanguage?.ToUpper() == "SPANISH" ? bonusDetails.JobTypeSpanish : bonusDetails.JobTypeEnglish;
            FormatExpirationDate(bonusDetails.EndDate, "LimitedOpenings");

            if (bonusDetails.EndDate.IsValid())
            {
                Details = ResourceHelper.GetFormattedString(
                    key: "ReferralJobBonusDescription_WithExpiration",
                    brand.Name,
                    currentLanguage?.ToUpper() == "SPANISH" ? bonusDetails.JobTypeSpanish : bonusDetails.JobTypeEnglish,
                    bonusDetails.EndDate?.GeFullFormattedDate(),
                    bonusDetails.MinHoursRequired,
                    bonusDetails.BonusAmount.ToString("c0"));
            }
            else
            {
                Details = ResourceHelper.GetFormattedString(
                    key: "ReferralJobBonusDescription_NoExpiration",
                    brand.Name,
                    currentLanguage?.ToUpper() == "SPANISH" ? bonusDetails.JobTypeSpanish : bonusDetails.JobTypeEnglish,
                    bonusDetails.MinHoursRequired,
                    bonusDetails.BonusAmount.ToString("c0"));
            }
        }

        /// <summary>
        /// Fills both expiration texts. A valid end date uses the "BranchBonusProgramExpiration"
        /// key for every bonus type, and an invalid one shows the caller's fallback resource.
        /// </summary>
        void FormatExpirationDate(DateTime? endDate, string unlimitedKeyMessage)
        {
            if (endDate.IsValid())
            {
                // The visible text uses the short date pattern "d".
                Expiration = ResourceHelper.GetFormattedString("BranchBonusProgramExpiration", endDate.Value.ToLocalizedString("d"));
                // A separate long-form date is built for accessibility on iOS only; on other
                // platforms this text is an empty string.
                AccessibilityExpiration = VisualDesign.IsiOS ? ResourceHelper.GetFormattedString("BranchBonusProgramExpiration", endDate.Value.GetAccessibilityLongFormattedDate()) : string.Empty;
            }
            else
            {
                // The fallback is looked up as a plain resource key, not a format string, so it
                // takes no arguments.
                Expiration = ResourceHelper.GetString(unlimitedKeyMessage);
                AccessibilityExpiration = VisualDesign.IsiOS ? ResourceHelper.GetString(unlimitedKeyMessage) : string.Empty;
            }
        }
    }
}
