/*
 * A Xamarin.Forms page base that lets a view model implementing IBackButtonAware handle the
 * hardware back button and gives the view model a delayed callback after navigation. Prism's
 * OnNavigatedTo stores the navigation parameters. The first OnSizeAllocated then waits 200 ms and
 * passes them to AfterNavigatedTo, once per page instance. OnAppearing copies the title into the
 * custom header label and, on iOS, adjusts that label's margins by its width, the title and two
 * feature toggles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Services.Analytics;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BasePage : ContentPage, INavigationAware, INavigatedAware
    {
        INavigationParameters navigatedParameters;
        /// <summary>
        /// Set on the first size allocation and never reset, so AfterNavigatedTo runs at most once
        /// per page.
        /// </summary>
        bool navigatedTo;

        public BasePage()
        {
            InitializeComponent();

        }

		protected override bool OnBackButtonPressed()
		{
            // A view model that handles the back button decides the result itself, and the default
            // handling is skipped.
            if (BindingContext is IBackButtonAware backAwareViewModel)
                return backAwareViewModel.HandleBackButton();
			return base.OnBackButtonPressed();
		}

        async Task TriggerOnAfterNavigated()
        {
            if (navigatedTo)
                return;
            navigatedTo = true;
            // Let me do the first paint call
            await Task.Delay(200);
            var vm = BindingContext as NavigationAwareViewModelBase;
            vm?.AfterNavigatedTo(navigatedParameters);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The call is not awaited. Layout can call OnSizeAllocated many times, so the
            // navigatedTo guard makes every later call return at once.
            TriggerOnAfterNavigated();
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            navigatedParameters = parameters;
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();

            customHeaderLabel.Text = Title;
            AutomationProperties.SetIsInAccessibleTree(customHeaderLabel, true);

            var jobSearchToggleEnabled = Utils.FeatureToggleRegistry.ContainsEnabled(Utils.Feature.ShowJobSearch);
            var favoriteJobsToggleEnabled = Utils.FeatureToggleRegistry.ContainsEnabled(Utils.Feature.ShowFavoriteJobs);

			if (VisualDesign.IsiOS && Title != null)
			{
                if (customHeaderLabel.Width >= 316 &&
                    !(Title.Equals(ResourceHelper.GetString("Home")))&&
                    !(Title.Equals(ResourceHelper.GetString("AntiHarassmentResourcesItemTitle"))))
                {
					// Shifts the label 20 left and adds 20 to its right margin. A left margin of 0
					// becomes -20 on one appearance and is then no longer above -20, so it does
					// not shift again.
					if (customHeaderLabel.Margin.Left > -20)
					{
                        customHeaderLabel.Margin = new Thickness(customHeaderLabel.Margin.Left - 20, customHeaderLabel.Margin.Top, customHeaderLabel.Margin.Right + 20, customHeaderLabel.Margin.Bottom);
					}
				}
                else if (Title.Equals(ResourceHelper.GetString("Home")) || Title.Equals(ResourceHelper.GetString("JobDetails")))
				{
                    if (jobSearchToggleEnabled || favoriteJobsToggleEnabled)
                    {
                        // With either toggle on, the left margin is set to 80 each time instead of
                        // being shifted.
                        customHeaderLabel.Margin = new Thickness(80.0, customHeaderLabel.Margin.Top, customHeaderLabel.Margin.Right, customHeaderLabel.Margin.Bottom);
                    }
                    else if (customHeaderLabel.Margin.Left > -20)
                    {
                        customHeaderLabel.Margin = new Thickness(customHeaderLabel.Margin.Left - 20, customHeaderLabel.Margin.Top, customHeaderLabel.Margin.Right + 20, customHeaderLabel.Margin.Bottom);
                    }
				}
			}

            // Bold is applied on every platform, outside the iOS branch.
            customHeaderLabel.FontAttributes = FontAttributes.Bold;
		}
    }
}
