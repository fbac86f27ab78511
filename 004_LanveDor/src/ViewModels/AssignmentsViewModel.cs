/*
 * Fills a home-screen list of job cards from the job repository and opens a details page when a
 * card is tapped. Loading starts from the constructor and is not awaited, so the list fills in
 * later. Outside demo mode it shows full live assignments, and falls back to live offers when
 * there are none. In demo mode it shows only live assignments. Each load replaces the list with
 * the jobs sorted by JobComparer and numbered in that order. Taps go through throttled commands
 * that navigate modally, and opening a job also sends an analytics event.
 */
using LanveDor.Comparers;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Models;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Convert = System.Convert;

namespace LanveDor.ViewModels
{
    public class AssignmentsViewModel : NavigationAwareViewModelBase
    {
        #region Private Properties
        private ObservableRangeCollection<CardViewModel> listViewItems;

        /// <summary>
        /// Shared empty sequence, so a null offers result still reaches PopulateCarouselItems and
        /// clears the list.
        /// </summary>
        private IEnumerable<Job> EmptyJobsList { get; } = Enumerable.Empty<Job>();

        private IJobRepository JobRepository { get; }
       private IApplicationStateManager _applicationStateManager { get; }

        #endregion

        #region Public Properties

        public ThrottledCommand<JobCardViewModel> OpenJobDetailsCommand { get; set; }
        public ThrottledCommand<InterviewCardViewModel> OpenInterviewDetailsCommand { get; set; }

        public ObservableRangeCollection<CardViewModel> ListViewItems
        {
            get => listViewItems;
            set => SetProperty(ref listViewItems, value);
        }

        #endregion

        #region Constructors

        public AssignmentsViewModel(INavigationService navigationService, 
                                    IJobRepository jobRepository, 
                                    IUserProvider userProvider,
                                    IApplicationStateManager applicationStateManager) : base(navigationService, userProvider)
        {
            JobRepository = jobRepository;
            OpenJobDetailsCommand = new ThrottledCommand<JobCardViewModel>(OpenJobDetails);
            OpenInterviewDetailsCommand = new ThrottledCommand<InterviewCardViewModel>(OpenInterviewDetails);

            ListViewItems = new ObservableRangeCollection<CardViewModel>();
            _applicationStateManager = applicationStateManager;
            // The returned Task is discarded, so the view model is usable before any data arrives
            // and ListViewItems fills asynchronously.
            PrePopulateAssignments();
        }
        #endregion


        private async Task PrePopulateAssignments()
        {
            if (!_applicationStateManager.IsInDemoMode)
            {
                var assignmentsWithCheckInTime = await JobRepository.GetFullLiveAssignments();
                // A null or empty assignments result falls through to offers, so the list is never
                // left blank only because there are no assignments.
                if (assignmentsWithCheckInTime != null && assignmentsWithCheckInTime.Any())
                {
                    PopulateCarouselItems(assignmentsWithCheckInTime);
                }
                else
                {
                    // Only the offers fetch is guarded. A failure is written to the console and
                    // the list keeps whatever it held.
                    try
                    {
                        var offers = await JobRepository.GetLiveOffers();
                        PopulateCarouselItems(offers ?? EmptyJobsList);
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.StackTrace);
                        System.Console.WriteLine(ex.Message);
                    }
                }
            }
            else
            {
                var assignments = await JobRepository.GetLiveAssignments();
                // In demo mode an empty result skips PopulateCarouselItems entirely, so the list
                // is not cleared.
                if (assignments != null && assignments.Any())
                {
                    PopulateCarouselItems(assignments);
                }
            }
        }

        private async Task OpenJobDetails(JobCardViewModel jobCard)
        {
            var navigationParameters = new NavigationParameters
            {
                { "job", jobCard }
            };
            // The card itself travels under the key "job". The analytics call below runs only
            // after navigation completes.
            await NavigationService.SafeNavigateAsync(
                "JobDetailsPage",
                navigationParameters,
                true,
                true);

            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.INTERVIEW_DETAILS_VIEWED(userId);
        }

        /// <summary>
        /// On iOS it waits 250 ms before navigating. It clears IsBusy before the modal push.
        /// </summary>
        private async Task SafeNavigateModalAsync(string page, NavigationParameters parameters = null)
        {
            if (IsiOS)
            {
                await Task.Delay(250);
            }

            IsBusy = false;
            await NavigationService.SafeNavigateAsync(page, parameters, true, true);
        }


        /// <summary>
        /// Always clears first. A null jobs value therefore leaves an empty list.
        /// </summary>
        private void PopulateCarouselItems(IEnumerable<Job> jobs = null, CardType? jobType = null)
        {
            ListViewItems.Clear();


            if (jobs != null)
            {
                // The count is taken before sorting and passed to every card. Three jobs give each
                // card a total of 3 and positions 0, 1 and 2 in sorted order.
                var jobCount = jobs.Count();
                jobs = jobs
                   .OrderBy(j => j, new JobComparer());
                // Incremented inside the Select lambda. AddRange enumerates the projection once,
                // so each card gets the next number.
                int jobNumber = 0;

                ListViewItems.AddRange(jobs.Select(job =>
                    new JobCardViewModel(job, jobType.GetValueOrDefault(job.GetCardType()), jobNumber++, jobCount, true)
                    { OpenJobDetailsCommand = OpenJobDetailsCommand }), NotifyCollectionChangedAction.Add);
            }


        }

        private async Task OpenInterviewDetails(InterviewCardViewModel interviewCard)
        {

            // The interview card is passed under the key "interview" and opened through the
            // iOS-delayed modal helper.
            var navigationParameters = new NavigationParameters
            {
                { "interview", interviewCard }
            };
            await SafeNavigateModalAsync("InterviewDetailsPage", navigationParameters);

        }

        public override string Page => "Home";
    }
}
