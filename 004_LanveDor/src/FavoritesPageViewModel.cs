/*
 * Shows the signed-in user's favourite jobs by reusing the home page view model with IsHomeScreen
 * turned off. On each arrival it runs the base navigation logic and records a screen view. It then
 * subscribes to the user's favourite job ids and rebuilds FavoriteJobItems from the matching
 * entries in ListViewItems. After a delay it publishes the menu item to select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.Navigation;

namespace LanveDor
{
    public class FavoritesPageViewModel : HomePageViewModel
	{
		public FavoritesPageViewModel(INavigationService navigationService, IApiService<ILoginService> loginService,
		IApiService<IGetStoreAppVersion> appVersionService,
		IJobRepository jobRepository, ISchedulingRepository schedulingRepository, IApiService<IUserService> userService, IPhoneCallTask phoneCallTask, IActivityRepository activityRepository, IConfigProvider configProvider, IUserProvider userProvider, ISingleSignOnService singleSignOnService, IBrowser browser, IBrand brand, ISendEmailTask sendEmailTask, IApplicationStateManager applicationStateManager, IOptimizelyFlag optimizelyFlag)
			: base(navigationService, loginService, appVersionService, jobRepository, schedulingRepository, userService, phoneCallTask, activityRepository, configProvider, userProvider, singleSignOnService, browser, brand, sendEmailTask, applicationStateManager, optimizelyFlag)
		{
			IsHomeScreen = false;
		}

        public override string Page => "Favorites";

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Favorites");
            GetCurrentUserFavouriteJobs();
            // Because this method is async void, the caller has already resumed. The menu event is
            // published 1.5 seconds after the favourites request starts, whether or not results
            // have arrived.
            await Task.Delay(1500);
            EventAggregator.GetEvent<SelectMenuItemEvent>().Publish("Navigation/FavoritesPage");
        }

        #region Methods
        private void GetCurrentUserFavouriteJobs()
        {
            UserProvider.GetCurrentUserFavouriteJobs().ObserveOn(SynchronizationContext.Current)
            .Subscribe(GetFavoriteJobs, OnApiError);
            // IsBusy is cleared right after Subscribe returns, not in the result or error
            // handlers.
            IsBusy = false;
        }

        private void GetFavoriteJobs(List<FavoriteJobResponse> result)
        {
            FavoriteJobItems.Clear();
            // Only the first response element's jobIds are used, and an empty response leaves the
            // list cleared.
            if (result.Any())
            {
                foreach (var jobIds in result[0].jobIds)
                {
                    // FirstOrDefault gives the default value when no loaded item has that id, and
                    // that value is added as it is. So FavoriteJobItems keeps the order of the
                    // ids, and the match depends on ListViewItems already being filled.
                    FavoriteJobItems.Add(ListViewItems.FirstOrDefault(x => x.Id == jobIds));
                }
            }
        }
        #endregion
	}
}
