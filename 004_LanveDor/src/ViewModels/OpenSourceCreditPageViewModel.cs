/*
 * Backs a page that lists open-source credits. The constructor reads a bundled JSON resource
 * through IFileReader, deserializes it into OpenSourceCredit items, and fills the app version text
 * and brand name, all before any navigation happens. The close command navigates back, and
 * OnNavigatedTo records a screen view for the current user.
 */
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.Generic;
using System.Windows.Input;

namespace LanveDor.ViewModels
{
    public class OpenSourceCreditPageViewModel : NavigationAwareViewModelBase
    {
        #region Public Properties

        public ICommand CloseButtonCommand { get; }
        public ICommand OnNavigatingCommand { get; }
        public ICommand OnNavigatedCommand { get; }

        /// <summary>
        /// Used only for its Name, which is copied once into BrandName during construction.
        /// </summary>
        protected readonly IBrand brand;

        List<OpenSourceCredit> openSourceCreditItems;

        public override string Page => "Create Account";
        public string AppVersion { get; set; }
        public string BrandName { get; set; }
        public List<OpenSourceCredit> OpenSourceCreditItems
        {
            get { return openSourceCreditItems; }
            set { SetProperty(ref openSourceCreditItems, value); }
        }
        #endregion Public Properties

        #region Private Properties

        readonly IFileReader fileReader;

        #endregion Private Properties

        #region Constructor and initialization methods

        public OpenSourceCreditPageViewModel(INavigationService navigationService,
                                             IAuthenticationService authenticationService,
                                             IUserProvider userProvider,
                                             IBrand brand,
                                             IFileReader fileReader)
                                             : base(navigationService, userProvider)
        {
            this.brand = brand;
            this.fileReader = fileReader;

            // The task returned by GoBackAsync is not awaited, so the command returns at once and
            // navigation errors are not observed here.
            CloseButtonCommand = new DelegateCommand(() => { navigationService.GoBackAsync(); });

            AppVersion = GetAppVersion();
            BrandName = this.brand.Name;

            // Runs synchronously inside the constructor, so a missing resource or malformed JSON
            // throws while the view model is being created.
            LoadOpenSourceCredit();
        }

        #endregion Constructor and initialization methods

        #region INavigationAware

        /// <summary>
        /// Called when the implementing page is used as a navigation target.
        /// </summary>
        /// <param name="parameters">the navigation parameters</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            var userId = UserProvider.CurrentUser.OaeUserId.ToString();
            SegmentAnalytics.TRACK_SCREEN_VIEW(userId, "Open Source Credit");
        }

        #endregion INavigationAware

        #region Private Methods

        private void LoadOpenSourceCredit()
        {
            // Reading open source credit list from json
            var path = "DemoModeData.open_source_credit.json";
            var itemsTxt = fileReader.ReadFile(path);
            // The JSON must be an array of OpenSourceCredit objects; assigning through the
            // property raises change notification for the bound list.
            OpenSourceCreditItems = JsonConvert.DeserializeObject<List<OpenSourceCredit>>(itemsTxt);
        }

        private string GetAppVersion()
        {
            // Inserts the running app version into the localized AppVersionXFormat string.
            return GetFormattedString("AppVersionXFormat", App.CurrentApp.AppVersion.ToString());
        }
        #endregion Private Methods
    }
}
