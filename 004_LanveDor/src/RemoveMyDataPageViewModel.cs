/*
 * Lets the current user ask for their data to be removed. Cancel returns to the previous page.
 * Continue asks for confirmation and, on Yes, posts the user's CRM id, name and email as JSON to
 * an opt-out endpoint. The URL and API key for that endpoint come from a resolved
 * IOptOutUrlProvider. It then shows a success message and goes back, or shows a generic error
 * modal. A screen-view event is tracked once initialization finishes.
 */
using System;
using System.Text;
using System.Net.Http;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;

namespace LanveDor
{
    public class RemoveMyDataPageViewModel : ViewModels.NavigationAwareViewModelBase
    {
        public ICommand CancelCommand { get; }
        public ICommand ContinueCommand { get; set; }
        /// <summary>
        /// One client per view model instance; its default headers persist across presses of
        /// Continue.
        /// </summary>
        readonly HttpClient _Client = new HttpClient();


        public RemoveMyDataPageViewModel(INavigationService navigationService, IAuthenticationService authenticationService, IUserProvider userProvider)
            : base(navigationService, userProvider)
        {
            CancelCommand = new DelegateCommand(() =>
            {
                NavigationService.GoBackAsync();
            });
            ContinueCommand = new Command(ContinueButtonClicked);
        }

        public override string Page => "Remove My Data";

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            // Base initialization finishes before the screen view is tracked; a tracking failure
            // is passed to HandleException rather than thrown.
            await base.InitializeAsync(parameters);
            try
            {
                SegmentAnalytics.TRACK_SCREEN_VIEW(Convert.ToString(UserProvider.CurrentUser.OaeUserId), Page);
            }
            catch (Exception ex)
            {
                await HandleException(ex);
            }
        }

        async void ContinueButtonClicked()
        {
            try
            {
                // Nothing is sent unless the user picks Yes.
                if (await App.Current.MainPage.DisplayAlert(string.Empty, ResourceHelper.GetString("OptOutConfirmationAlert"), ResourceHelper.GetString("Yes"), ResourceHelper.GetString("Cancel")))
                {
                    IsBusy = true;

                    // Marks userId as the CRM employee id.
                    var request = new OptoutRequest()
                    {
                        userId = UserProvider.CurrentUser.CrmEmployeeId,
                        idSource = "CRM",
                        firstName = UserProvider.CurrentUser.FirstName,
                        lastName = UserProvider.CurrentUser.LastName,
                        email = UserProvider.CurrentUser.EmailAddress
                    };

                    var json = JsonConvert.SerializeObject(request);

                    // Removing before adding keeps a single x-api-key value when Continue is
                    // pressed again, since Add alone would append a second value.
                    _Client.DefaultRequestHeaders.Remove("x-api-key");
                    _Client.DefaultRequestHeaders.Add("x-api-key", App.CurrentApp.Resolve<IOptOutUrlProvider>().OptOutHeaderKey);

                    var response = await _Client.PostAsync(App.CurrentApp.Resolve<IOptOutUrlProvider>().OptOutUrl, new StringContent(json, Encoding.UTF8, "application/json"));
                    // Any 2xx status counts as success.
                    if (response.IsSuccessStatusCode)
                    {
                        await ModalService.DisplayResetPasswordAlertAsync(ResourceHelper.GetString("OptOutSuccessfullMessage"));
                        await NavigationService.GoBackAsync();
                    }
                    else
                    {
                        await ModalService.DisplaySomethingWentWrontModalAsync();
                    }
                    // Reached after either outcome has been shown.
                    IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                // Failures from the alert, the request or navigation go to the shared API error
                // handler.
                OnApiError(ex);
            }
        }
    }
}
