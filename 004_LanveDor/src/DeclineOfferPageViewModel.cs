/*
 * Builds one selectable cell per configured rejection reason and keeps the selection to one.
 * Submission is enabled only while a reason is selected and no request is running. Submit sends
 * the job id and the reason's value to the repository. On success it goes back with a declined
 * flag; otherwise it shows an alert. Exceptions go to the base class's error handling.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// Declining a job offer (pushed modally with "job"): pick one of the configured reasons, submit, and go back
    /// to the job details with "UserDeclinedOffer".
    /// </summary>
    public class DeclineOfferPageViewModel : NavigationAwareViewModelBase
    {
        private readonly IJobRepository jobRepository;
        private readonly IConfigProvider configProvider;
        private Job job;
        private ObservableCollection<ReasonListCellViewModel> reasons;

        public DeclineOfferPageViewModel(INavigationService navigationService, IUserProvider userProvider,
            IJobRepository jobRepository, IConfigProvider configProvider)
            : base(navigationService, userProvider)
        {
            this.jobRepository = jobRepository;
            this.configProvider = configProvider;

            CloseButtonCommand = new ThrottledCommand(() => NavigationService.GoBackAsync(null, true, true));
            // The CanExecute predicate is re-evaluated only when ChangeCanExecute is called, which
            // is why both selection changes and busy changes call it.
            SubmitButtonCommand = new Command(async () => await Submit(), () => SelectedReason != null && !IsBusy);
        }

        public override string Page => "Decline Offer";

        public ICommand CloseButtonCommand { get; }

        public Command SubmitButtonCommand { get; }

        public ObservableCollection<ReasonListCellViewModel> Reasons
        {
            get => reasons;
            set => SetProperty(ref reasons, value);
        }

        /// <summary>
        /// Derived on every read from the cells' IsSelected, so there is no separate selection
        /// field to keep in sync.
        /// </summary>
        private ReasonListCellViewModel SelectedReason => Reasons?.FirstOrDefault(r => r.IsSelected);

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);
            // If no job is passed, job stays null and Submit returns without sending a request.
            parameters.TryGetValue("job", out job);

            // With no configuration or no reasons, the list is empty and Submit can never be
            // enabled.
            var rejectionReasons = configProvider.CurrentConfiguration?.JobRejectionReasons ?? new ValueTextPair[0];
            Reasons = new ObservableCollection<ReasonListCellViewModel>(rejectionReasons.Select((reason, index) =>
            {
                // TabIndex is the reason's position as a string; for example, the third reason
                // gets "2".
                var cell = new ReasonListCellViewModel { Reason = reason, TabIndex = index.ToString() };
                cell.IsSelectedChanged += OnReasonSelectedChanged;
                return cell;
            }));
            IsBusy = false;
        }

        /// <summary>
        /// One reason at a time: selecting a reason clears the others.
        /// </summary>
        private void OnReasonSelectedChanged(object sender, bool isSelected)
        {
            // Deselecting a reason changes no other cell, so the user can end with no reason
            // selected and Submit disabled.
            if (isSelected)
            {
                foreach (var other in Reasons.Where(r => r != sender))
                {
                    other.IsSelected = false;
                }
            }

            SubmitButtonCommand.ChangeCanExecute();
        }

        private async Task Submit()
        {
            var reason = SelectedReason?.Reason;
            if (job == null || reason == null)
            {
                return;
            }

            // Setting IsBusy and refreshing the command disables the button while the request
            // runs, which blocks a second submission.
            IsBusy = true;
            SubmitButtonCommand.ChangeCanExecute();
            try
            {
                var response = await jobRepository.RejectOffer(job.Id, reason.Value);
                if (response?.Success == true)
                {
                    await NavigationService.GoBackAsync(new NavigationParameters { { "UserDeclinedOffer", true } }, true, true);
                }
                else
                {
                    await ModalService.DisplayPositionNotAvailableAlertAsync();
                }
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
            finally
            {
                // Busy is cleared in finally, so the button is enabled again after a failure or an
                // alert.
                IsBusy = false;
                SubmitButtonCommand.ChangeCanExecute();
            }
        }
    }
}
