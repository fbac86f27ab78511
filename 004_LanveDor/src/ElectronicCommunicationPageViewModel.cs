/*
 * Loads the current user's DesireElectronicCommunication, treating a missing value as false, and
 * tracks whether the switch has changed. Save sends the user object with the new value, records an
 * analytics event and closes. The original value is kept so that CheckIsDirty can compare against
 * it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Services.Providers;
using LanveDor.ViewModels;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// Consent to receive documents electronically (modal from Settings): the switch shows the user's choice,
    /// Save patches the user (DesireElectronicCommunication) and closes.
    /// </summary>
    public class ElectronicCommunicationPageViewModel : NavigationAwareViewModelBase
    {
        private bool isOptedIntoElectronicCommunication;
        /// <summary>
        /// Nullable because the user or its flag may be absent; every comparison treats null as
        /// false.
        /// </summary>
        private bool? originalValue;

        public ElectronicCommunicationPageViewModel(INavigationService navigationService, IUserProvider userProvider)
            : base(navigationService, userProvider)
        {
            CloseCommand = new ThrottledCommand(() => NavigationService.GoBackAsync(null, true, true));
            SaveCommand = new Command(async () => await Save(), () => IsDirty && !IsBusy);
            OptedIntoElectronicCommunicationCommand = new Command(OnOptedIntoElectronicCommunicationToggled);
        }

        public override string Page => "Electronic Communication";

        public ICommand CloseCommand { get; }

        public Command SaveCommand { get; }

        public ICommand OptedIntoElectronicCommunicationCommand { get; }

        public bool IsOptedIntoElectronicCommunication
        {
            get => isOptedIntoElectronicCommunication;
            set
            {
                SetProperty(ref isOptedIntoElectronicCommunication, value);
                IsDirty = true; // the switch's Toggled event comes before its binding sets this value
                SaveCommand?.ChangeCanExecute();
            }
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);
            originalValue = UserProvider.CurrentUser?.DesireElectronicCommunication;
            IsOptedIntoElectronicCommunication = originalValue ?? false;
            // Setting the property above marks the view model dirty, so IsDirty is reset
            // afterwards and Save starts disabled.
            IsDirty = false;
            IsBusy = false;
        }

        protected override bool CheckIsDirty()
        {
            return IsOptedIntoElectronicCommunication != (originalValue ?? false);
        }

        /// <summary>
        /// Each toggle marks the form dirty and logs the property's value at that moment.
        /// </summary>
        private void OnOptedIntoElectronicCommunicationToggled()
        {
            IsDirty = true;
            SegmentAnalytics.OPT_IN_TOGGLED(UserId, IsOptedIntoElectronicCommunication);
            SaveCommand.ChangeCanExecute();
        }

        private string UserId => Convert.ToString(UserProvider.CurrentUser?.OaeUserId);

        private async Task Save()
        {
            IsBusy = true;
            SaveCommand.ChangeCanExecute();
            try
            {
                // The flag is set on the object returned by DeepCloneJson, not on CurrentUser, and
                // that object is what UpdateUser receives.
                var user = UserProvider.CurrentUser.DeepCloneJson();
                user.DesireElectronicCommunication = IsOptedIntoElectronicCommunication;
                await UserProvider.UpdateUser(user);

                SegmentAnalytics.TRACK_USER_ELECTRONIC_COMMUNICATION(UserId, IsOptedIntoElectronicCommunication);
                // Storing the saved value as the original before closing keeps CheckIsDirty false
                // for it.
                originalValue = IsOptedIntoElectronicCommunication;
                IsDirty = false;
                await NavigationService.GoBackAsync(null, true, true);
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
            finally
            {
                // This also runs after a successful save and navigation, and it re-enables Save
                // only if IsDirty is still true.
                IsBusy = false;
                SaveCommand.ChangeCanExecute();
            }
        }
    }
}
