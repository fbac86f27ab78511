/*
 * Wraps one past AssignedJobSummary as a list row. It derives display text from Job, shows the
 * date range only when both dates are later than DateTimeExtensions.MIN_DATE, and flags a pending
 * survey. The throttled tap command records an analytics event, then opens JobDetailsPage with a
 * JobCardViewModel marked as past.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using LanveDor.Services.Models;
using LanveDor.Common;
using LanveDor.Extensions;
using Prism.Navigation;
using LanveDor.Services.Providers;
using LanveDor.Services.Analytics;

namespace LanveDor.ViewModels
{
    public class PastAssignmentViewModel : ViewModelBase
    {
        public string Company => Job?.Company;
        public string JobTitle => Job?.JobTitle;
        public string DateRange => $"{Job?.StartDate.GetLongFormattedDate()} - {Job?.EndDate.GetLongFormattedDate()}";
        public bool IsDateRangeVisible => Job.StartDate > DateTimeExtensions.MIN_DATE && Job.EndDate > DateTimeExtensions.MIN_DATE;
        public string AccessibilityViewTitle => GetFormattedString(name: "ViewDisclosureButtonName", Job?.Company);
        public AssignedJobSummary Job { get; set; }
        public ThrottledCommand PastAssignmentTappedCommand { get; set; }

        private readonly INavigationService navigationService;

        public PastAssignmentViewModel(AssignedJobSummary job, INavigationService navigationService) : base()
        {
            Job = job;
            PastAssignmentTappedCommand = new ThrottledCommand(OnPastAssignmentTapped);
            this.navigationService = navigationService;
        }

        private async Task OnPastAssignmentTapped()
        {
            var parameters = new NavigationParameters
            {
                { "job", new JobCardViewModel(Job, past: true) }
            };

            TrackSegmentAnalytics(Job);
            await navigationService.SafeNavigateAsync("JobDetailsPage", parameters, true);
        }

        public void TrackSegmentAnalytics(AssignedJobSummary jobSummary)
        {
            // Both services are resolved from the app container on each call, since the
            // constructor receives only the navigation service.
            var userProvider = App.CurrentApp.Resolve<IUserProvider>();
            var segmentAnalytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
            string user_id = Convert.ToString(userProvider.CurrentUser.OaeUserId);
            segmentAnalytics.PAST_ASSIGNMENT_OPENED(user_id, jobSummary.AssignmentId);
		}

        /// <summary>
        /// True only when SurveyId and SurveyQuestion are both non-empty and Rating has no value; a
        /// rated job, or one with no question, gives false.
        /// </summary>
        public bool HasPendingSurvey => Job.SurveyId.IsNotEmpty() && Job.SurveyQuestion.IsNotEmpty() ? !Job.Rating.HasValue : false;
	}
}
