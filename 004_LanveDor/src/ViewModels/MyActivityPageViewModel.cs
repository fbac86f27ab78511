/*
 * Shows a paged list of the user's activities on a tab. When the tab becomes active, the list
 * resets to page 1, requests data and tracks a screen view. LoadMoreCommand then requests further
 * pages until a response comes back empty. Responses are observed on the synchronization context
 * current when the request is made. They are converted into ActivityItemViewModel entries with
 * local, formatted dates. Page 1 replaces the list, and later pages are appended. The page and
 * isLastPage fields are shared between the activation handler, the load callback and LoadNextPage.
 */
namespace LanveDor.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Threading;
    using Common;
    using Extensions;
    using Prism.Commands;
    using Prism.Navigation;
    using Services;
    using Services.Analytics;
    using Services.Providers;
    using Services.Repositories;

#pragma warning disable 618

    /// <inheritdoc />
    public class MyActivityPageViewModel : ChildTabbedPageViewModelBase
    {
        #region Fields

        /// <summary>
        /// A month abbreviation, the day, and a 12-hour time with its designator, applied through
        /// ToLocalizedString.
        /// </summary>
        private const string DATE_FORMAT = @"MMM d, hh:mm tt";

        /// <summary>
        /// The page of the latest request. It is reset to 1 on activation and incremented by
        /// LoadNextPage.
        /// </summary>
        private int page = 1;

        private bool isEmpty;
        #endregion

        #region Properties

        public IActivityRepository ActivityRepository { get; }

        public DelegateCommand LoadMoreCommand { get; }

        /// <summary>
        /// Set from each response: true when the response is null or has no items, which stops
        /// LoadNextPage from requesting more.
        /// </summary>
        private bool isLastPage;

        private ObservableRangeCollection<ActivityItemViewModel> activites;

        public ObservableRangeCollection<ActivityItemViewModel> Activities
        {
            get => this.activites;
            set => this.SetProperty(ref this.activites, value);
        }

        public bool IsEmpty
        {
            get => this.isEmpty;
            set => this.SetProperty(ref this.isEmpty, value);
        }

        #endregion

        #region Constructors

        /// <inheritdoc />
        public MyActivityPageViewModel(INavigationService navigationService, IActivityRepository activityRepository, IUserProvider userProvider) : base("Navigation/ProfilePage", navigationService,userProvider)
        {
            this.page = 1;
            
            this.ActivityRepository = activityRepository;
            this.Activities = new ObservableRangeCollection<ActivityItemViewModel>();
            this.LoadMoreCommand = new DelegateCommand(this.LoadNextPage);
            // Loading is driven by activation, not construction, so data is refetched each time
            // the tab becomes active.
            this.IsActiveChanged += this.OnIsActiveChanged;
        }

        #endregion

        /// <inheritdoc />
        public override string Page => @"My Activity";

        #region Event handlers

        /// <summary>
        /// Loads activities list from api
        /// </summary>
        /// <param name="sender">Instance of event invoker</param>
        /// <param name="e">Event arguments</param>
        private void OnIsActiveChanged(object sender, EventArgs e)
        {
            if (this.IsActive)
            {
                this.IsBusy = true;
                // Resetting to 1 makes OnActivitiesLoaded clear the list instead of appending to
                // stale entries.
                this.page = 1;

                // ObserveOn uses the context captured at this call, so OnActivitiesLoaded updates
                // the bound collection on that context.
                this.ActivityRepository.GetActivities(this.page).ObserveOn(SynchronizationContext.Current).Subscribe(this.OnActivitiesLoaded, this.OnApiError);

                SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), @"My Activity");
            }
        }

        /// <summary>
        /// Called when activities are loaded.
        /// </summary>
        /// <param name="loadedActivities">List of activities</param>
        private void OnActivitiesLoaded(IEnumerable<Services.Models.Activity> loadedActivities)
        {
            // A null response and an empty response both count as the last page.
            this.isLastPage = !(loadedActivities?.Any() ?? false);

            if (loadedActivities != null)
            {
                // Select is deferred, so the view models are built when AddRange enumerates them.
                var models = loadedActivities.Select(item =>
                {
                    return new ActivityItemViewModel
                    {
                        Subject = item.Subject,
                        Description = item.Description,
                        Date = item.Date.ToLocalTime().ToLocalizedString(DATE_FORMAT)
                    };
                });

                // Only the first page replaces existing entries; later pages are added after them.
                if (this.page == 1)
                {
                    this.Activities.Clear();
                }

                this.Activities.AddRange(models, NotifyCollectionChangedAction.Add);
            }

            //The IsEmpty condition is very important, it decides to show empty view
            this.IsEmpty = !this.Activities?.Any() ?? true;
            // Cleared here for every response, including a null or empty one.
            this.IsBusy = false;
        }

        /// <summary>
        /// Loads the next page
        /// </summary>
        private void LoadNextPage()
        {
            // For example, if pages 1 and 2 had items and page 3 came back empty, page stays 3 and
            // further commands do nothing until the next activation reloads page 1.
            if (!this.isLastPage)
            {
                this.IsBusy = true;
                this.page++;
                this.ActivityRepository.GetActivities(this.page).ObserveOn(SynchronizationContext.Current).Subscribe(this.OnActivitiesLoaded, this.OnApiError);
            }
        }

        #endregion
    }
}
