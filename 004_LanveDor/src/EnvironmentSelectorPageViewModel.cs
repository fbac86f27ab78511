/*
 * Builds one set of service endpoints for each ApiEnvironment value and lets the user pick one set
 * or edit it. Choosing an environment through SelectedEnvironment copies its four URLs into the
 * editable properties and records its name in Common.Environment.CurrentAPIEnvironment. Save
 * checks the four edited URLs and stores the chosen set through the environment repository, then
 * reloads it. On arrival, the stored set is shown if there is one. Otherwise the built set whose
 * key matches the current environment name is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;

namespace LanveDor
{
    public class EnvironmentSelectorPageViewModel : NavigationAwareViewModelBase
    {
        private readonly IBrand brand;
        private readonly ApiClient apiClient;
        private readonly SpecialClient specialClient;
        private readonly SchedulingApiClient schedulingClient;
        private readonly ReferralApiClient referralClient;
        private EnvironmentEndpoints selectedEnvironment;
        private readonly IEnvironmentRepository environmentRepository;
        private string oaeURL;
        private string mobileAPI;
        private string schedulingAPI;
        private string referralAPI;
        /// <summary>
        /// Holds every member of ApiEnvironment in declaration order, and BuildEnviroments makes
        /// one dictionary entry from each member.
        /// </summary>
        private ApiEnvironment[] enviromentPrefixes =
            Enum.GetValues(typeof(ApiEnvironment)).Cast<ApiEnvironment>().ToArray();
        /// <summary>
        /// Keyed by each environment's description text, which is also the Name given to its
        /// EnvironmentEndpoints, so OnNavigatedTo can look an entry up by the recorded environment
        /// name.
        /// </summary>
        private readonly Dictionary<string, EnvironmentEndpoints>
            environments = new Dictionary<string, EnvironmentEndpoints>();

        public ICommand SaveCommand { get; }
        public ICommand CloseButtonCommand { get; }

        public EnvironmentEndpoints SelectedEnvironment
        {
            get => selectedEnvironment;
            set
            {
                // A null value skips the copy, so the edited URLs and the current environment name
                // keep their old values while the selection itself becomes null.
                if (value != null)
                {
                    OAEURL = value.OAEURL;
                    MobileAPI = value.MobileAPI;
                    SchedulingAPI = value.SchedulingAPI;
                    ReferralAPI = value.ReferralAPI;
                    Common.Environment.CurrentAPIEnvironment = value.Name;
                }

                SetProperty(ref selectedEnvironment, value);
            }
        }

        public string OAEURL
        {
            get => oaeURL;
            set
            {
                SetProperty(ref oaeURL, value);
            }
        }

        public string MobileAPI
        {
            get => mobileAPI;
            set
            {
                SetProperty(ref mobileAPI, value);
            }
        }

        public string SchedulingAPI
        {
            get => schedulingAPI;
            set
            {
                SetProperty(ref schedulingAPI, value);
            }
        }
        public string ReferralAPI
        {
            get => referralAPI;
            set
            {
                SetProperty(ref referralAPI, value);
            }
        }

        public string AppVersion
        {
            get
            {
                return App.CurrentApp.AppVersion.ToString();
            }
        }


        /// <summary>
        /// Returns a new list on each read, in the dictionary's enumeration order.
        /// </summary>
        public List<EnvironmentEndpoints> Environments
        {
            get
            {
                return environments.Values.ToList();
            }
        }

        public override string Page
        {
            get { return "Login"; }
        }

        public EnvironmentSelectorPageViewModel(INavigationService navigationService, IUserProvider userProvider,
            IBrand brand, ApiClient apiClient, SpecialClient specialClient, 
            SchedulingApiClient schedulingClient, ReferralApiClient referralClient, IEnvironmentRepository environmentRepository)
            : base(navigationService, userProvider)
        {
            SaveCommand = new DelegateCommand(Save);
            CloseButtonCommand = new DelegateCommand(() => 
            {
                navigationService.GoBackAsync();
            });
            this.brand = brand;
            this.apiClient = apiClient;
            this.specialClient = specialClient;
            this.schedulingClient = schedulingClient;
            this.referralClient = referralClient;
            this.environmentRepository = environmentRepository;
            // Runs in the constructor, so the dictionary is complete before OnNavigatedTo looks up
            // the fallback entry.
            BuildEnviroments();
        }

        private void BuildEnviroments()
        {
            foreach (var env in enviromentPrefixes)
            {
                var name = env.GetDescription();
                // Other uses a fixed prefix text in its hosts rather than its description, but it
                // is still keyed and named by its description.
                if (env == ApiEnvironment.Other)
                    name = "[env]";
                environments.Add(env.GetDescription(),
                    new EnvironmentEndpoints(env.GetDescription(), $"https://{name}oae.{GetBrandURLName()}.example",
                        $"https://{name}mobileapi.staffingplatform.example", $"https://{name}schedulingapi.staffingplatform.example",
                        $"https://{name}referralapi.staffingplatform.example"));
            }
        }

        private string GetBrandURLName()
        {
            // Compares without regard to case, and one brand name maps to a different host label.
            // Every other brand uses its lowercased name.
            if (brand.Name.ToLower() == "Remedy".ToLower())
                return "brandsite";
            return brand.Name.ToLower();
        }

        /// <summary>
        /// This is async void, so its callers cannot await it, and any exception from validation,
        /// storage or navigation is routed to OnApiError.
        /// </summary>
        private async void Save()
        {
            try
            {
                if (Uri.IsWellFormedUriString(MobileAPI, UriKind.Absolute)
                    && Uri.IsWellFormedUriString(ReferralAPI, UriKind.Absolute)
                    && Uri.IsWellFormedUriString(SchedulingAPI, UriKind.Absolute)
                    && Uri.IsWellFormedUriString(OAEURL, UriKind.Absolute))
                {
                    // For Other, the edited URLs become a new endpoints object. Assigning it
                    // through the property also resets CurrentAPIEnvironment to that object's
                    // name.
                    if (selectedEnvironment.Name.Equals(ApiEnvironment.Other.ToString()))
                    {
                        SelectedEnvironment = new EnvironmentEndpoints(ApiEnvironment.Other.ToString(),
                            OAEURL, MobileAPI, schedulingAPI, ReferralAPI);
                    }
                    await environmentRepository.InsertEnviromentEndpointsAsync(SelectedEnvironment);
                    // Reloading right after the insert lets the rest of the app pick up the saved
                    // endpoints before the page goes back.
                    await environmentRepository.LoadEnvironmentAsync();
                }
                else
                {
                    DisplaySnackBar("You have entered one or more invalid URL's.", "Ok");
                    // An invalid URL keeps the user on the page, and nothing is saved.
                    return;
                }
                await NavigationService.GoBackAsync();
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            var currentEnvironment = await environmentRepository.GetEnviromentEndpointsAsync();
            // If nothing is stored, CurrentAPIEnvironment must match a dictionary key, or the
            // indexer throws KeyNotFoundException.
            SelectedEnvironment = currentEnvironment ?? environments[Common.Environment.CurrentAPIEnvironment];
            base.OnNavigatedTo(parameters);
        }
    }
}
