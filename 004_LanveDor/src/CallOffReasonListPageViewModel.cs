/*
 * Lists the configured call-off reasons and lets the user pick one before moving on to the
 * disclaimer page. Each reason cell reports its selection through an event, and the handler keeps
 * exactly one cell selected. Continue forwards the job and the chosen reason. When the disclaimer
 * reports a confirmed call-off, this page pops itself and passes the same parameters on.
 */
using System;
using System.Linq;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using LanveDor.Resources;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;

namespace LanveDor
{
    public class CallOffReasonListPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
    {
        private readonly IConfigProvider configProvider;
        private CallOffReason selectedReason;
        private AssignedJobDetails assignment;

        public CallOffReasonListPageViewModel(IConfigProvider configProvider, INavigationService navigationService,
            IUserProvider userProvider, IBrand brand) : base(navigationService, userProvider)
        {
            this.configProvider = configProvider;
            // Cells are built in the constructor, from the configuration and user culture
            // available at that moment.
            this.CreateReasonsList();
            this.ContinueButtonCommand = new DelegateCommand(this.Continue);
            this.CloseButtonCommand = new DelegateCommand(this.Close);

            // Fills the brand name into the localized message template.
            this.Message = string.Format(GetString(nameof(AppResources.CallOffReasonsListMessage)), brand.Name);
        }

        public override string Page => "Call-Off Reasons List";

        public string Message { get; private set; }

        public ICommand ContinueButtonCommand { get; set; }

        public ICommand CloseButtonCommand { get; set; }

        public System.Collections.Generic.IEnumerable<CallOffReasonListCellViewModel> Reasons { get; private set; }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Happens when the disclaimer page returns after a successful report. This page then
            // goes back as well, forwarding the parameters so the page under it sees
            // ShouldRefresh. The navigation call is not awaited.
            if (parameters.TryGetValue("CallOffConfirmed", out bool @confirmed) && @confirmed)
            {
                this.NavigationService.GoBackAsync(parameters);
                return;
            }

            if (parameters.TryGetValue("job", out AssignedJobDetails job))
                this.assignment = job;

            SegmentAnalytics.TRACK_SCREEN_VIEW(this.UserProvider.CurrentUser.OaeUserId.ToString(), this.Page);
        }

        public override bool HandleBackButton()
        {
            this.Close();
            return true;
        }

        private async void Continue()
        {
            // selectedReason is null if nothing was tapped; the disclaimer page then reports "None
            // Selected".
            var parameters = new NavigationParameters {
                { "job", this.assignment },
                { "CallOffReason", this.selectedReason }
            };

            await NavigationService.SafeNavigateAsync(
                "CallOffDisclaimerPage",
                parameters,
                null,
                true,
                3,
                true);
        }

        private async void Close()
        {
            // Needs assignment from OnNavigatedTo, because its fields are read without null
            // checks.
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.TrackCORAbandoned(userId, assignment.Id, assignment.JobTitle, assignment.Number, assignment.EmploymentType, assignment.Distance, assignment.SisterBrandName);
            await this.NavigationService.GoBackAsync();
        }

        private void CreateReasonsList()
        {
            // Uses English when there is no user or no preferred culture.
            var culture = this.UserProvider.CurrentUser?.PreferredCulture ?? Language.ENGLISH.Culture;

            // Reasons stays null if the configuration or its reason list is missing.
            this.Reasons = this.configProvider.CurrentConfiguration?.CallOffReasons
                ?.Select(reason =>
                {
                    var cell = new CallOffReasonListCellViewModel(culture, reason)
                    {
                        CellTabIndex = "60"
                    };

                    // Each cell raises IsSelectedChanged, which keeps the single-selection rule.
                    cell.IsSelectedChanged += this.OnReasonSelectedChanged;
                    return cell;
                }).ToList();
        }

        /// <summary>
        /// Records the reason and then marks as selected only the cells whose Item equals it by ==.
        /// The result is a single-choice list even though each cell toggles on its own.
        /// </summary>
        private void OnReasonSelectedChanged(object sender, CallOffReason selected)
        {
            this.selectedReason = selected;

            foreach (var reason in this.Reasons)
                reason.IsSelected = reason.Item == this.selectedReason;
        }
    }
}
