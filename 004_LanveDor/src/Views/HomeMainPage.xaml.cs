/*
 * Hosts the home screen's tabs and opens on the second tab. On iOS, it moves the header label's
 * left margin depending on the title and on whether job search is enabled. Each time the page
 * appears, it subscribes to aggregated events, so other code can realign the header or show and
 * hide the navigation bar.
 */
using LanveDor.Common;
using LanveDor.Controls;
using LanveDor.Events;
using LanveDor.Utils;
using LanveDor.ViewModels;
using Xamarin.Forms;

namespace LanveDor.Views
{
    /// <summary>
    /// Main tabbed page container for the home view.
    /// </summary>
    public partial class HomeMainPage : CustomHomePageTabs
    {
        public HomeMainPage()
        {
            InitializeComponent();

            ChangeTitleAlignment("Home");
            // Selects the second child, so the XAML must define at least two tabs.
            CurrentPage = Children[1];
        }

        public void ToggleNavigationBar(bool option)
        {
            NavigationPage.SetHasNavigationBar(this, option);
        }

        public void ChangeTitleAlignment(string title)
        {
            if (VisualDesign.IsiOS)
            {
                var isJobsSearchShown = FeatureToggleRegistry.ContainsEnabled(Feature.ShowJobSearch);

                // Only the localized Home title with job search on sets the left margin to 80 and
                // keeps the other sides; any other title gets the fixed margin (-40, 10, 0, 0).
                if (title.Equals(ResourceHelper.GetString("Home")))
                {
                    if (isJobsSearchShown)
                    {
                        customHeaderLabel.Margin = new Thickness(80, customHeaderLabel.Margin.Top, customHeaderLabel.Margin.Right, customHeaderLabel.Margin.Bottom);
                    }
                }
                else
                {
                    customHeaderLabel.Margin = new Thickness(-40, 10, 0, 0);
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            AutomationProperties.SetIsInAccessibleTree(customHeaderLabel, true);
            customHeaderLabel.FontAttributes = FontAttributes.Bold;
            // Both handlers are resolved from the app container and take the event payload
            // directly: a title string here, and a boolean below.
            App.CurrentApp.Resolve<Prism.Events.IEventAggregator>().GetEvent<ChangeHomeMainPageTitleAlignmentEvent>().Subscribe(ChangeTitleAlignment);
            App.CurrentApp.Resolve<Prism.Events.IEventAggregator>().GetEvent<ToggleHomeMainPageNavigationBarEvent>().Subscribe(ToggleNavigationBar);
        }
    }
}
