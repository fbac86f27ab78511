namespace LanveDor.ViewModels
{
    using System;
    using Extensions;
    using Prism.Commands;
    using Prism.Navigation;
    using Services.Analytics;
    using Services.Providers;
    using Xamarin.Forms;

    /// <inheritdoc />
    public class InvalidDeeplinkPageViewModel : NavigationAwareViewModelBase
    {
        /// <summary>
        /// This is the class constructor in the InvalidDeeplinkPageViewModel class
        /// </summary>
        public InvalidDeeplinkPageViewModel(INavigationService navigationService, IUserProvider userProvider) : base(navigationService,userProvider)
        {
            this.DefaultCommand = new DelegateCommand(this.OnButtonPressed);
            // The error snackbar is shown as soon as the view model is built, before the page is
            // navigated to.
            DisplaySnackBar(GetString("ApiErrorMessageOthers"), "Ok");
        }

        /// <summary>
        /// This is async void, so errors are caught and logged here because no caller can see them.
        /// </summary>
        private async void OnButtonPressed()
        {

            try
            {
                await NavigationService.SafeNavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Gets or sets the default command. This property is a generic one used for a Command triggered by the Action Button.
        /// </summary>
        /// <value>The default command.</value>
        public DelegateCommand DefaultCommand { get; set; }

        /// <inheritdoc />
        public override string Page => @"Invalid Deeplink";
    }
}
