/*
 * Builds the view models for the resource tiles, one kind per ResourceType. CreateItem switches on
 * the type and hands off to a builder for that type. Each builder fills a localized title and
 * description, an EnglishTitle taken from the English string table, an accessible title of "View"
 * plus the title, and call-to-action buttons that open a link, a phone number or a mail draft.
 * Links to brand pages are made absolute by the config provider and then passed through the single
 * sign-on service, which returns the plain URL when no user is signed in or the access token is
 * not valid.
 */
using System;
using Prism.Navigation;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;

namespace LanveDor.Services
{
    public class ResourcesService : IResourcesService
    {
        private readonly IConfigProvider configProvider;
        private readonly ISingleSignOnService singleSignOnService;
        private readonly IBrand brand;
        private readonly IUserProvider userProvider;

        public ResourcesService(IConfigProvider configProvider, ISingleSignOnService singleSignOnService, IBrand brand,
            IBrowser browser, IUserProvider userProvider)
        {
            this.configProvider = configProvider;
            this.singleSignOnService = singleSignOnService;
            this.brand = brand;
            this.userProvider = userProvider;
        }

        public ResourceItemViewModel CreateItem(INavigationService navigationService, ResourceType resourceType)
        {
            switch (resourceType)
            {
                case ResourceType.AntiHarassment:
                    return CreateAntiHarassmentItem(navigationService);
                case ResourceType.Bwla:
                    return CreateBWLAItem(navigationService);
                case ResourceType.ComData:
                    return CreateComDataItem(navigationService);
                case ResourceType.TimeTrak:
                    return CreateTimeTrakItem(navigationService);
                case ResourceType.W2:
                    return CreateW2Item(navigationService);
                case ResourceType.EmployeeHandbook:
                    return CreateEmployeeHandbookItem(navigationService);

                // A type without its own builder gets a bare model with only the navigation
                // service and brand set, so it has no title, text or buttons.
                default:
                    return new ResourceItemViewModel(navigationService, brand);
            }
        }

        /// <summary>
        /// The handbook item takes its Title from the primary-CTA string, uses one string for both
        /// the long and the short description, and sets PrimaryCta and AccessibleTitle to null, so
        /// it shows no button.
        /// </summary>
        private ResourceItemViewModel CreateEmployeeHandbookItem(INavigationService navigationService)
        {
            var ctaUrl = ResourceHelper.GetString("EmpHandbookResourcesItemDesc");
            return new ResourceItemViewModel(navigationService, brand)
            {
                ResourceType = ResourceType.EmployeeHandbook,
                Title = ResourceHelper.GetString("EmpHandbookResourcesItemPrimaryCTA"),
                EnglishTitle = ResourceHelper.GetEnglishString("EmpHandbookResourcesItemTitle"),
                Description = ctaUrl,
                ShortDescription = ctaUrl,
                PrimaryCta = null,
                AccessibleTitle = null
            };
        }

        private ResourceItemViewModel CreateAntiHarassmentItem(INavigationService navigationService)
        {
            var title = ResourceHelper.GetString("AntiHarassmentResourcesItemPrimaryCTA");
            // A brand-relative path is made absolute, then wrapped by the single sign-on service.
            var ctaUrl = configProvider.GetBrandAbsoluteUrl("/Profile/AntiHarassmentTraining");
            var singleSignOnUrl = singleSignOnService.CreateSingleSignOnUrl(ctaUrl);
            // ShortDescription is the text up to and including the first period. For example,
            // "Complete training. It takes an hour." gives "Complete training.". If there is no
            // period, IndexOf returns -1, the length becomes 0 and the short description is empty.
            var description = ResourceHelper.GetString("AntiHarassmentResourcesItemDescription");
            return new ResourceItemViewModel(navigationService, brand)
            {
                ResourceType = ResourceType.AntiHarassment,
                Title = ResourceHelper.GetString("AntiHarassmentResourcesItemTitle"),
                EnglishTitle = ResourceHelper.GetEnglishString("AntiHarassmentResourcesItemTitle"),
                Description = description,
                ShortDescription = description.Substring(0, description.IndexOf('.') + 1),
                PrimaryCta = ResourceItemViewModel.CTA.CreateWithURL(title, singleSignOnUrl),
                AccessibleTitle = $"{ResourceHelper.GetString("View")} {ResourceHelper.GetString("AntiHarassmentResourcesItemTitle")}"
            };
        }

        private ResourceItemViewModel CreateBWLAItem(INavigationService navigationService)
        {
            var ctaUrl = configProvider.GetBrandAbsoluteUrl("/Profile/Enrollment");
            var singleSignOnUrl = singleSignOnService.CreateSingleSignOnUrl(ctaUrl);
            // The description template holds a {0} placeholder for the brand name. The short text
            // is cut from the raw template before formatting, so the cut point does not depend on
            // the brand name.
            var line = ResourceHelper.GetString("BWLAResourcesItemDescription");
            var ctaPrimaryText = ResourceHelper.GetString("BWLAResourcesItemPrimaryCTA");
            return new ResourceItemViewModel(navigationService, brand)
            {
                ResourceType = ResourceType.Bwla,
                Title = ResourceHelper.GetString("BWLAResourcesItemTitle"),
                EnglishTitle = ResourceHelper.GetEnglishString("BWLAResourcesItemTitle"),
                Description = string.Format(line, brand.Name),
                ShortDescription = string.Format(line.Substring(0, line.IndexOf('.') + 1), brand.Name),
                Logo = "bwla_pf",
                PrimaryCta = ResourceItemViewModel.CTA.CreateWithURL(ctaPrimaryText, singleSignOnUrl),
                AccessibleTitle = $"{ResourceHelper.GetString("View")} {ResourceHelper.GetString("BWLAResourcesItemTitle")}"
            };
        }

        private ResourceItemViewModel CreateW2Item(INavigationService navigationService)
        {
            // Besides the link, the W2 item gets a second button that opens a prefilled mail
            // draft.
            var description = ResourceHelper.GetString("W2ResourcesItemDescription");
            return new ResourceItemViewModel(navigationService, brand)
            {
                ResourceType = ResourceType.W2,
                Title = ResourceHelper.GetString("W2ResourcesItemTitle"),
                EnglishTitle = ResourceHelper.GetEnglishString("W2ResourcesItemTitle"),
                Description = description,
                ShortDescription = description.Substring(0, description.IndexOf('.') + 1),
                PrimaryCta = ResourceItemViewModel.CTA.CreateWithURL(ResourceHelper.GetString("W2ResourcesItemPrimaryCTA"),
                    "https://www.paperlessemployee.com/associates"),
                SecondaryCta = CreateW2IssueMailTemplate(),
                AccessibleTitle = $"{ResourceHelper.GetString("View")} {ResourceHelper.GetString("W2ResourcesItemTitle")}"
            };
        }

        /// <summary>
        /// The mail body fills the W2MailBody template with the brand URL, then the current user's
        /// full name, employee number, OaeUserId, email, cell phone and branch, in that order as
        /// placeholders {0} to {6}. CurrentUser is read without a null check, so this needs a
        /// signed-in user.
        /// </summary>
        private ResourceItemViewModel.CTA CreateW2IssueMailTemplate()
        {
            var ctaEmail = "onlinefeedback@feedback.example";
            var subject = ResourceHelper.GetString("W2MailSubject");
            var body = string.Format(ResourceHelper.GetString("W2MailBody"), brand.BrandUrl, userProvider.CurrentUser.FullName,
                userProvider.CurrentUser.EmployeeNumber, userProvider.CurrentUser.OaeUserId, userProvider.CurrentUser.EmailAddress,
                userProvider.CurrentUser.CellPhoneNumber, userProvider.CurrentUser.Branch);
            return ResourceItemViewModel.CTA.CreateMail(ResourceHelper.GetString("W2ResourcesItemSecondaryCTA"), ctaEmail, subject, body);
        }

        /// <summary>
        /// The secondary button dials the ComData phone number from the current configuration and
        /// is tagged ContactType.ComData.
        /// </summary>
        private ResourceItemViewModel CreateComDataItem(INavigationService navigationService)
        {
            var description = ResourceHelper.GetString("ComDataResourcesItemDescription");
            return new ResourceItemViewModel(navigationService, brand)
            {
                ResourceType = ResourceType.ComData,
                Title = ResourceHelper.GetString("ComDataResourcesItemTitle"),
                EnglishTitle = ResourceHelper.GetEnglishString("ComDataResourcesItemTitle"),
                Description = description,
                ShortDescription = description.Substring(0, description.IndexOf('.') + 1),
                Logo = "comdata",
                PrimaryCta = ResourceItemViewModel.CTA.CreateWithURL(ResourceHelper.GetString("ComDataResourcesItemPrimaryCTA"),
                    "http://www.cardholder.comdata.com/"),
                SecondaryCta = ResourceItemViewModel.CTA.CreateWithPhoneNumber(ResourceHelper.GetString("ComDataResourcesItemSecondaryCTA"), configProvider.CurrentConfiguration.ComDataPhoneNumber, ContactType.ComData),
                AccessibleTitle = $"{ResourceHelper.GetString("View")} {ResourceHelper.GetString("ComDataResourcesItemTitle")}"
            };
        }

        private ResourceItemViewModel CreateTimeTrakItem(INavigationService navigationService)
        {
            // Here the brand name is formatted in before the short description is cut. A period
            // inside the brand name would therefore end the short description at that point.
            var line = string.Format(ResourceHelper.GetString("TimeTrakResourcesItemDescription"), brand.Name);
            return new ResourceItemViewModel(navigationService, brand)
            {
                ResourceType = ResourceType.TimeTrak,
                Title = ResourceHelper.GetString("TimeTrakResourcesItemTitle"),
                EnglishTitle = ResourceHelper.GetEnglishString("TimeTrakResourcesItemTitle"),
                Description = line,
                ShortDescription = line.Substring(0, line.IndexOf('.') + 1),
                PrimaryCta = ResourceItemViewModel.CTA.CreateWithURL(ResourceHelper.GetString("TimeTrakResourcesItemPrimaryCTA"),
                    "https://lanvedor.mypeoplenet.com"),
                AccessibleTitle = $"{ResourceHelper.GetString("View")} {ResourceHelper.GetString("TimeTrakResourcesItemTitle")}"
            };
        }
    }
}
