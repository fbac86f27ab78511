/*
 * Lists the configured cancellation reasons as single-choice cells and forwards the chosen reason,
 * with the interview, to the disclaimer page. The constructor builds the list once from the
 * current configuration in the user's culture. Each cell reports selection through
 * IsSelectedChanged, which records the choice and deselects the other cells. The back button and
 * the close command both pop the modal.
 */
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace LanveDor
{
    public class InterviewCancellationReasonPageViewModel : NavigationAwareViewModelBase,
                                                            IBackButtonAware
    {
        private readonly IConfigProvider configProvider;
        private InterviewCancellationReason selectedReason;
        private InterviewCardViewModel interview;

        public InterviewCancellationReasonPageViewModel(IConfigProvider configProvider,
                                                        INavigationService navigationService,
                                                        IUserProvider userProvider,
                                                        IBrand brand,
                                                        ISchedulingRepository schedulingRepository)
            : base(navigationService, userProvider)
        {
            this.configProvider = configProvider;

            // Runs at construction, before any navigation, so the culture is read from the user at
            // that moment.
            this.CreateReasonsList();

            this.ContinueButtonCommand = new DelegateCommand(this.Continue);
            this.CloseButtonCommand = new DelegateCommand(this.Close);

            // The brand name is inserted into the localized list message.
            this.Message = string.Format(this.GetString("InterviewCancellationReasonsListMessage"), brand.Name);
        }

        public override string Page => "Interview Cancellation Reasons";
        public string Message { get; private set; }
        public ICommand ContinueButtonCommand { get; set; }
        public ICommand CloseButtonCommand { get; set; }
        public IEnumerable<InterviewCancellationReasonCellViewModel> Reasons { get; private set; }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // The interview is known only after navigation; Continue passes it on unchanged, and
            // it is null if the parameter was absent.
            if (parameters.TryGetValue("interview", out InterviewCardViewModel interview))
                this.interview = interview;

            this.SegmentAnalytics.TRACK_SCREEN_VIEW(this.UserProvider.CurrentUser.OaeUserId.ToString(), this.Page);
        }

        /// <summary>
        /// Closes the modal, and returning true marks the back press as handled.
        /// </summary>
        public override bool HandleBackButton()
        {
            this.Close();
            return true;
        }

        private async void Continue()
        {
            // With no reason chosen, the button does nothing.
            if (this.selectedReason == null)
                return;
            var userId = Convert.ToString(this.UserProvider.CurrentUser.OaeUserId);
            this.SegmentAnalytics.INTERVIEW_CANCELLED_REASON(userId, this.selectedReason.CancellationReasonEnglish);
            // These keys must match the ones the disclaimer page reads in InitializeAsync.
            await NavigationService.SafeNavigateAsync("InterviewCancellationDisclaimerPage", new NavigationParameters() { { "interview", this.interview }, { "InterviewCancellationReason", selectedReason } });
        }

        private async void Close() =>
            await NavigationService.GoBackAsync(useModalNavigation: true);

        private void CreateReasonsList()
        {
            var culture = this.UserProvider.CurrentUser?.PreferredCulture ?? Language.ENGLISH.Culture;
            // Reasons stays null when the configuration or its reason list is null.
            Reasons = configProvider.CurrentConfiguration?.InterviewCancellationReasons?
                .Select(reason =>
                {
                    var vm = new InterviewCancellationReasonCellViewModel(culture, reason);
                    vm.IsSelectedChanged += this.OnReasonSelectedChanged;
                    return vm;
                }).ToList();
        }

        /// <summary>
        /// Stores the choice, then sets IsSelected only on the cell whose Item equals it (compared
        /// with ==), so at most one cell stays selected.
        /// </summary>
        private void OnReasonSelectedChanged(object sender, InterviewCancellationReason selected)
        {
            this.selectedReason = selected;
            foreach (var r in this.Reasons)
            {
                r.IsSelected = r.Item == this.selectedReason;
            }
        }
    }
}
