/*
 * Lets the user report how late they will be for an interview. The constructor builds the
 * selectable lateness options and wires each one to OnSelectedReasonChanged, which deselects the
 * other options and enables submit after the first change. OnNavigatedTo supplies the interview id
 * and card, so it must run before a submit. Submitting either reports the chosen minutes through
 * RunningLate, or, for the 16-minute option, asks to cancel the interview and calls NotComing.
 * Each outcome shows a modal or snackbar, and the success and not-found paths navigate back
 * modally.
 */
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using System.Diagnostics.CodeAnalysis;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanveDor
{

	public class InterviewLateComingPageViewModel : NavigationAwareViewModelBase, IBackButtonAware
	{
		/// <summary>
		/// Set on the first selection change and never reset; CanSubmit and SubmitButtonClick both
		/// read it.
		/// </summary>
		private bool isDirty = false;
		public IServerInfoProvider ServerInfoProvider { get; }
		public IJobRepository JobRepository { get; }

		private readonly ISchedulingRepository schedulingRepository;

		private string interviewId;
		private InterviewCardViewModel interview;

		public ObservableCollection<LateComingListCellViewModel> Reasons { get; set; }


		public InterviewLateComingPageViewModel(
			[NotNull] INavigationService navigationService,
			[NotNull] IJobRepository jobRepository,
			[NotNull] ISchedulingRepository schedulingRepository,
			[NotNull] IUserProvider userProvider,
			[NotNull] IServerInfoProvider serverInfoProvider)
			: base(navigationService, userProvider)
		{
			IsBusy = false;
			this.JobRepository = jobRepository;
			this.ServerInfoProvider = serverInfoProvider;
			this.schedulingRepository = schedulingRepository;

			CloseButtonCommand = new Command(CloseButtonClick);
			SubmitButtonCommand = new Command(SubmitButtonClick, CanSubmit);

			// Each generated option is rebuilt by CreateLateComingViewModel so that it gets
			// localized text and the selection handler.
			var lateTimeList = LateComingListCellViewModel.GeneratePickerOptions(15).ToList();

			Reasons = new ObservableCollection<LateComingListCellViewModel>(lateTimeList.Select(lateComing =>
			{
				return CreateLateComingViewModel(lateComing);
			}));


		}

		public Command CloseButtonCommand { get; private set; }
		public Command SubmitButtonCommand { get; private set; }
		public Command PhoneNumberLabelTappedCommand { get; private set; }

		public override string Page => "Late Coming";

		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			this.interviewId = (string)parameters["interviewId"];
			this.interview = (InterviewCardViewModel)parameters["interview"];
			IsBusy = false;
		}

		private LateComingListCellViewModel CreateLateComingViewModel(LateComingListCellViewModel reason)
		{
			string formattedString;
			// Time 10 with MaxTime 15 gives the X-minutes text for 10, while Time 16 gives the
			// more-than text for 15. A null Time compares false and also gets the more-than text.
			if (reason.Time <= reason.MaxTime)
			{
				formattedString = String.Format(ResourceHelper.GetString("XMinutesFormat"), reason.Time);
			}
			else
			{
				formattedString = String.Format(ResourceHelper.GetString("MoreThanXMinutesFormat"), reason.MaxTime);
			}

			var result = new LateComingListCellViewModel() { Text = formattedString, Time = reason.Time, MaxTime = reason.MaxTime };
			result.IsSelectedChanged += OnSelectedReasonChanged;
			return result;
		}

		private void OnSelectedReasonChanged(object sender, bool isSelected)
		{
			if (!this.isDirty)
			{
				this.isDirty = true;
				// Marshals to the main thread so the bound button re-queries CanSubmit; this is
				// needed only once, because isDirty stays true.
				Device.BeginInvokeOnMainThread(this.SubmitButtonCommand.ChangeCanExecute);
			}

			if (isSelected)
			{
				// Keeps a single selection by clearing every other selected option, and leaves the
				// sender as it is.
				foreach (var r in Reasons.Where(x => x.IsSelected && x != sender))
				{
					r.IsSelected = false;
				}
			}
		}

		private async void CloseButtonClick()
		{
			await NavigationService.GoBackAsync(useModalNavigation: true);
		}

		private bool CanSubmit()
		{

			return this.isDirty;
		}

		private async void SubmitButtonClick()
		{
			if (!this.isDirty)
			{
				return;
			}

			try
			{
				LateComingListCellViewModel selectedReason = Reasons.FirstOrDefault(r => r.IsSelected);
				// Caps the value at 16 so that any larger time takes the cancel path. A null Time
				// becomes 0 and is reported as 0 minutes.
				var selectedTime = Math.Min(16, selectedReason.Time.GetValueOrDefault());

				if (selectedTime < 16)
				{
					IsBusy = true;
					var result = await this.schedulingRepository.RunningLate(this.interviewId, selectedTime, false);
					switch (result)
					{
						case InterviewReportResult.NotFound:
							await this.ShowInterviewNotFoundAlert();
							break;
						case InterviewReportResult.BadRequest:
							this.DisplaySnackBar(this.GetString("ItIsNotYetTime"), "Ok", analyticsTitle: ModalTitle.InterviewOutsideCheckInWindow, priority: 99);
							break;
						case InterviewReportResult.Success:
							var userId = Convert.ToString(this.UserProvider.CurrentUser.OaeUserId);
							SegmentAnalytics.INTERVIEW_LATE_UPDATED(userId, Convert.ToString(selectedTime));
							await this.ModalService.DisplayLateReportSubmitted(this.GetFormattedString("ThanksForLettingUsKnow", selectedTime));
							// Not awaited; the modal pop runs while IsBusy is reset below.
							this.CloseButtonClick();
							break;
					}
					IsBusy = false;
				}
				else
				{
					// The interview is cancelled only when the modal returns true.
					if (await this.ModalService.DisplayRunningLateCancelInterviewModalAsync())
					{
						// Not awaited; RunningLateCancelInterview handles its own errors and busy
						// state.
						this.RunningLateCancelInterview();
					}
				}
			}
			catch (Exception ex)
			{
				this.OnApiError(ex);
				IsBusy = false;
			}
		}

		/// <summary>
		/// Sends the previous page the interview id with refresh flags, so it can reload after the
		/// interview is not found.
		/// </summary>
		private async Task ShowInterviewNotFoundAlert()
		{
			await ModalService.InterviewNotFoundModalAsync();
			var navigationParameters = new NavigationParameters
			{
				{ "interviewId", this.interviewId },
				{ "ShouldRefresh", true },
				{ "InterviewLateComing", true }
			};
			await NavigationService.GoBackAsync(navigationParameters, true);
		}

		private async void RunningLateCancelInterview()
		{
			try
			{
				IsBusy = true;
				var result = await this.schedulingRepository.NotComing(this.interviewId, false);
				switch (result)
				{
					case InterviewReportResult.NotFound:
						await this.ShowInterviewNotFoundAlert();
						break;
					case InterviewReportResult.BadRequest:
						this.DisplaySnackBar(this.GetString("ApiErrorMessageOthers"), "Ok");
						break;
					// Covers Success and any other result value.
					default:
						// Refreshes the user before returning, so the previous page sees the
						// updated state.
						await this.UserProvider.Refresh();

						var navigationParameters = new NavigationParameters
						{
							{ "interview", this.interview },
							{ "ShouldRefresh", true },
							{ "CallOffConfirmed", true }
						};
						await this.NavigationService.GoBackAsync(navigationParameters, true);
						break;
				}
			}
			catch (Exception ex)
			{
				this.OnApiError(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Routes the hardware back button through the same modal close; returning true marks the
		/// press as handled.
		/// </summary>
		public override bool HandleBackButton()
		{
			this.CloseButtonClick();
			return true;
		}
	}
}
