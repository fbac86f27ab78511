/*
 * Handles the forgotten-password screen. Submit checks the email, posts it as JSON to a fixed
 * endpoint with a brand-specific header, shows a confirmation, and navigates back on success. On a
 * failure status or exception it shows an error modal and leaves the user on the page.
 */
using LanveDor.Common;
using LanveDor.Models;
using LanveDor.Services;
using LanveDor.Services.Providers;
using LanveDor.Views;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Polly;
using Refit;
using System;
using System.Net.Http;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor.ViewModels
{
    public class ResetPasswordPageViewModel : NavigationAwareViewModelBase
    {
        public string ResetPasswordEmailUrl { get { return $"https://services.example/api/Account/SendResetPasswordEmail"; } }

        /// <summary>
        /// One HttpClient lives as long as the view model and is reused across submits, so its
        /// default headers persist between requests.
        /// </summary>
        private HttpClient _Client = new HttpClient();

        private string email;
        public string Email
        {
            get { return email; }
            set { SetProperty(ref email, value); }
        }

        private readonly IBrand brand;
        private bool enableSubmitButton = true;
        public bool EnableSubmitButton
        {
            get { return enableSubmitButton; }
            set { SetProperty(ref enableSubmitButton, value); }
        }

        public ICommand CloseButtonCommand { get; }

        public ICommand SubmitCommand { get; set; }

        public override string Page => "Reset Password";

        public ResetPasswordPageViewModel(INavigationService navigationService, IAuthenticationService authenticationService, IUserProvider userProvider, IBrand brand)
            : base(navigationService, userProvider)
        {
            this.brand = brand;

            CloseButtonCommand = new DelegateCommand(() => navigationService.GoBackAsync());
            SubmitCommand = new Command(SubmitButtonClicked);
        }

        async void SubmitButtonClicked()
        {
            try
            {
                // An empty or whitespace-only email sends no request and only shows a snackbar.
                if (string.IsNullOrWhiteSpace(Email))
                {
                    DisplaySnackBar(ResourceHelper.GetString("EmailMustBeFilled"), "Ok");
                }
                else
                {
                    // The busy flag and disabled button block repeat submits. Every path below
                    // re-enables them before showing a modal.
                    IsBusy = true;
                    EnableSubmitButton = false;
                    string serializedRegistration = JsonConvert.SerializeObject(new EmailModel { Email = Email });

                    // Remove runs before Add because DefaultRequestHeaders.Add appends. On the
                    // reused client, a second submit would otherwise send the header twice.
                    _Client.DefaultRequestHeaders.Remove("EB-Referrer");
                    _Client.DefaultRequestHeaders.Add("EB-Referrer", brand.ForgotPasswordHeaderUrl);
                    var response = await _Client.PostAsync(ResetPasswordEmailUrl, new StringContent(serializedRegistration, Encoding.UTF8, "application/json"));

                    // PostAsync does not throw for error status codes, so failure responses are
                    // handled here, and the catch below sees only thrown failures.
                    if (response.IsSuccessStatusCode)
                    {
                        IsBusy = false;
                        EnableSubmitButton = true;
                        // The address is appended directly after the localized message text.
                        await ModalService.DisplayResetPasswordAlertAsync(ResourceHelper.GetString("ResetPasswordSuccessfulMessage") + Email);
                        await NavigationService.GoBackAsync();
                    }
                    else
                    {
                        IsBusy = false;
                        EnableSubmitButton = true;
                        await ModalService.DisplaySomethingWentWrontModalAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch also covers the awaits inside the success branch. Because the method
                // is async void, nothing else would observe these exceptions.
                IsBusy = false;
                EnableSubmitButton = true;
                OnApiError(ex);
                await ModalService.DisplaySomethingWentWrontModalAsync();
            }
        }
    }

    /// <summary>
    /// Used only as the request body shape for the reset call.
    /// </summary>
    class EmailModel
    {
        public string Email { get; set; }
    }
}
