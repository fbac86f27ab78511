/*
 * Backs the accessibility statement screen: the constructor fills the title, description and
 * button text from string resources and wires the button to ContactUs through a ThrottledCommand.
 * The public constructor fixes the menu path, while the protected one lets a subclass pass its own
 * path, such as null from the login variant. The e-mail sender and brand are kept in protected
 * fields so an override of ContactUs can use them. Each time the page is opened, an analytics
 * event is reported with the current user's id.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using Prism.Navigation;

namespace LanveDor
{
    /// <summary>
    /// The accessibility statement (menu and Contact page): the text, and a button to contact the brand by e-mail.
    /// </summary>
    public class AccessibilityStatementPageViewModel : NavigationAwareViewModelBase
    {
        protected readonly ISendEmailTask sendEmailTask;
        protected readonly IBrand brand;

        public AccessibilityStatementPageViewModel(INavigationService navigationService, IUserProvider userProvider,
            ISendEmailTask sendEmailTask, IBrand brand)
            : this("Navigation/AccessibilityStatementPage", navigationService, userProvider, sendEmailTask, brand)
        {
        }

        protected AccessibilityStatementPageViewModel(string menuPagePath, INavigationService navigationService, IUserProvider userProvider,
            ISendEmailTask sendEmailTask, IBrand brand)
            : base(menuPagePath, navigationService, userProvider)
        {
            this.sendEmailTask = sendEmailTask;
            this.brand = brand;

            Title = GetString("AccessbilityStatement");
            Description = GetString("AccessibilityStatementContactUs");
            PrimaryButtonText = GetString("ContactUs", IsAndroid);
            PrimaryButtonCommand = new ThrottledCommand(ContactUs);
        }

        public override string Page => "Accessibility Statement";

        public string Description { get; }

        public string PrimaryButtonText { get; }

        public ICommand PrimaryButtonCommand { get; }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // With no signed-in user, ?. yields null and Convert.ToString turns it into an empty
            // string, so the event is still sent.
            SegmentAnalytics.ACCESSIBILITY_STATEMENT_OPENED(Convert.ToString(UserProvider.CurrentUser?.OaeUserId));
        }

        /// <summary>
        /// The base version opens the feedback e-mail; sending starts synchronously, so a completed
        /// task is returned.
        /// </summary>
        protected virtual Task ContactUs()
        {
            sendEmailTask.InitiateFeedbackEmail();
            return Task.CompletedTask;
        }
    }
}
