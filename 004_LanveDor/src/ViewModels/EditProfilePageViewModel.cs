/*
 * Loads the signed-in user's profile into bindable fields, tracks whether those fields differ from
 * what was loaded, and sends edits back to the server. On navigation the provider is refreshed and
 * LoadProfile fills every field from a snapshot kept in originalUser, then starts listening to
 * PropertyChanged so each later change recomputes IsDirty against that snapshot. Saving needs
 * unsaved edits and no flagged server error; it copies the provider's current user, overwrites it
 * from the fields and updates it, closing the page on success. Server validation errors come back
 * as model paths, which modelPathToPropertyMap turns into property names flagged in
 * HasApiValidationError.
 */
using LanveDor.Services.Analytics;
using System.Runtime.CompilerServices;
using System;
using System.Threading;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using System.Collections.Generic;
using System.Linq;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using Prism.Navigation;
using Prism.Services;
using Prism.Events;
using Plugin.Connectivity.Abstractions;
using Xamarin.Forms;
using Xamarin.Essentials;
using LanveDor.Events;
using Xamarin.CommunityToolkit.Extensions;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Controls.Effects;

namespace LanveDor.ViewModels
{
    public class EditProfilePageViewModel : NavigationAwareViewModelBase, IRefreshableOnResume
    {
        /// <summary>
        /// Baseline for change detection in OnPropertyChanged and RefreshOnResume; its cell phone
        /// is stored in CleanPhone form so comparisons use one shape.
        /// </summary>
        private User originalUser;

        private string firstName;
        private string preferredFirstName;
        private string lastName;
        private string primaryPhone;
        private string email;
        private string homeAddressLine1;
        private string homeAddressLine2;
        private string homeCity;
        private string homeState;
        private string homeZip;
        private string mailingAddressLine1;
        private string mailingAddressLine2;
        private string mailingCity;
        private string mailingState;
        private string mailingZip;
        private string emergencyContactName;
        private string emergencyContactPhoneNumber;
        private bool isMailingAddressSameAsHome;
        private string isMailingAddressSameAsHomeSwitchText;
        private StackOrientation stateZipLayoutOrientation;
        private string stateLabelText;

        /// <summary>
        /// Server validation flags keyed by view-model property name; MapErrorToProperty sets
        /// entries to true, and the dictionary is cleared on navigation and before each update
        /// attempt.
        /// </summary>
        private IDictionary<string, bool> hasApiValidationError =
            new DefaultableDictionary<string, bool>(false);

        /// <summary>
        /// Server model path to property name; replaced with the full table by
        /// InitModelPathToPropertyMap in the constructor.
        /// </summary>
        private Dictionary<string, string> modelPathToPropertyMap = new Dictionary<string, string>();

        public EditProfilePageViewModel(
            INavigationService navigationService,
            IUserProvider userProvider
        ) : base(
            navigationService,
            userProvider
        )
        {
            // Built before anything else so error mapping works for any save made on this
            // instance.
            InitModelPathToPropertyMap();

            CloseButtonCommand = new Command(CloseClick);
            SaveButtonCommand = new Command(SaveClick);
            IsMailingAddressSameAsHomeChangedCommand = new Command(OnIsMailingAddressSameAsHomeChanged);
            // Android stacks the state and zip inputs; other platforms place them side by side.
            StateZipLayoutOrientation = IsAndroid ? StackOrientation.Vertical : StackOrientation.Horizontal;
            // The picker shows the display values of States.All, so HomeState and MailingState
            // hold display values and are converted back to keys only when saving.
            AddressStates = States.All.Values.ToList();
            // On iOS the localized state label ends with a colon; elsewhere it is used as is.
            var colon = IsiOS ? ":" : "";
            StateLabelText = GetString("State") + colon;
        }

        public override string Page => "Edit My Info";

        public string StateLabelText
        {
            get { return stateLabelText; }
            set { SetProperty(ref stateLabelText, value); }
        }

        public string FirstName
        {
            get { return firstName; }
            set { SetProperty(ref firstName, value); }
        }

        public string PreferredFirstName
        {
            get { return preferredFirstName; }
            set { SetProperty(ref preferredFirstName, value); }
        }

        public string LastName
        {
            get { return lastName; }
            set { SetProperty(ref lastName, value); }
        }

        public string PrimaryPhone
        {
            get { return primaryPhone; }
            set { SetProperty(ref primaryPhone, value); }
        }

        public string Email
        {
            get { return email; }
            set { SetProperty(ref email, value); }
        }

        public string HomeAddressLine1
        {
            get { return homeAddressLine1; }
            set { SetProperty(ref homeAddressLine1, value); }
        }

        public string HomeAddressLine2
        {
            get { return homeAddressLine2; }
            set { SetProperty(ref homeAddressLine2, value); }
        }

        public string HomeCity
        {
            get { return homeCity; }
            set { SetProperty(ref homeCity, value); }
        }

        public string HomeState
        {
            get { return homeState; }
            set { SetProperty(ref homeState, value); }
        }

        public string HomeZip
        {
            get { return homeZip; }
            set { SetProperty(ref homeZip, value); }
        }

        public string MailingAddressLine1
        {
            get { return mailingAddressLine1; }
            set { SetProperty(ref mailingAddressLine1, value); }
        }

        public string MailingAddressLine2
        {
            get { return mailingAddressLine2; }
            set { SetProperty(ref mailingAddressLine2, value); }
        }

        public string MailingCity
        {
            get { return mailingCity; }
            set { SetProperty(ref mailingCity, value); }
        }

        public string MailingState
        {
            get { return mailingState; }
            set { SetProperty(ref mailingState, value); }
        }

        public string MailingZip
        {
            get { return mailingZip; }
            set { SetProperty(ref mailingZip, value); }
        }

        public string EmergencyContactName
        {
            get { return emergencyContactName; }
            set { SetProperty(ref emergencyContactName, value); }
        }

        public string EmergencyContactPhoneNumber
        {
            get { return emergencyContactPhoneNumber; }
            set { SetProperty(ref emergencyContactPhoneNumber, value); }
        }

        public bool IsMailingAddressSameAsHome
        {
            get { return isMailingAddressSameAsHome; }
            set { SetProperty(ref isMailingAddressSameAsHome, value); }
        }

        public string IsMailingAddressSameAsHomeSwitchText
        {
            get { return isMailingAddressSameAsHomeSwitchText; }
            set { SetProperty(ref isMailingAddressSameAsHomeSwitchText, value); }
        }

        public StackOrientation StateZipLayoutOrientation
        {
            get { return stateZipLayoutOrientation; }
            set { SetProperty(ref stateZipLayoutOrientation, value); }
        }

        public List<string> AddressStates { get; set; }

        public Command CloseButtonCommand { get; private set; }
        public Command SaveButtonCommand { get; private set; }

        public Command IsMailingAddressSameAsHomeChangedCommand { get; private set; }

        public IDictionary<string, bool> HasApiValidationError => hasApiValidationError;

        /// <summary>
        /// Clears flags left from an earlier visit and shows the busy state until LoadProfile
        /// finishes. LoadProfile is observed on the captured synchronization context so the bound
        /// setters run there; failures go to OnApiError. The screen-view event reads CurrentUser's
        /// id at once, without waiting for the refresh.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            hasApiValidationError.Clear();
            IsBusy = true;

            UserProvider.Refresh()
                 .ObserveOn(SynchronizationContext.Current)
                 .Subscribe(LoadProfile, OnApiError);
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Edit My Info");
        }

        private void LoadProfile(User user)
        {
            // From here on the form is filled from the snapshot, not the passed user, so the
            // displayed values and the baseline start out identical.
            originalUser = user.DeepCloneJson();
            originalUser.CellPhoneNumber = originalUser.CellPhoneNumber.CleanPhone();
            user = originalUser;
            FirstName = user.FirstName;
            PreferredFirstName = user.PreferredFirstName;
            LastName = user.LastName;
            // The phone is shown masked, built from the cleaned number; PhonesEqual later treats
            // the masked and cleaned forms as equal when they clean to the same value.
            PrimaryPhone = PhoneMaskEffect.FormatPhone(user.CellPhoneNumber);
            Email = user.EmailAddress;
            HomeAddressLine1 = user.HomeAddress?.Street1;
            HomeAddressLine2 = user.HomeAddress?.Street2;
            HomeCity = user.HomeAddress?.City;
            // Stored state keys become display values; when no key matches, FirstOrDefault yields
            // a default pair whose Value is null, so the picker shows nothing selected.
            HomeState = States.All.Where(k => k.Key == user.HomeAddress?.State).FirstOrDefault().Value;
            HomeZip = user.HomeAddress?.Zip;
            MailingAddressLine1 = user.MailingAddress?.Street1;
            MailingAddressLine2 = user.MailingAddress?.Street2;
            MailingCity = user.MailingAddress?.City;
            MailingState = States.All.Where(k => k.Key == user.MailingAddress?.State).FirstOrDefault().Value;
            MailingZip = user.MailingAddress?.Zip;
            // The switch starts on when every address field matches; two null addresses also count
            // as the same.
            IsMailingAddressSameAsHome = IsSameAddress(user.HomeAddress, user.MailingAddress);
            EmergencyContactName = user.EmergencyContactName;
            EmergencyContactPhoneNumber = PhoneMaskEffect.FormatPhone(user.EmergencyContactPhoneNumber);
            // The dirty flag is reset by hand because the change handler is not yet attached, and
            // the Save command is told to re-query its state.
            IsDirty = false;
            SaveButtonCommand.ChangeCanExecute();
            IsBusy = false;
            // Attached last so the many assignments above do not trigger dirty checks against a
            // half-filled form; detached in OnNavigatedFrom and after a successful update.
            PropertyChanged += OnPropertyChanged;
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            PropertyChanged -= OnPropertyChanged;
        }

        /// <summary>
        /// Goes to SaveAndClose only when there are unsaved edits and no flagged server error;
        /// otherwise the user sees the no-changes dialog. SaveAndClose catches its own API errors.
        /// </summary>
        private async void SaveClick()
        {
            Log.Trace(this);
            try
            {
                if (CanSave())
                {
                    SaveAndClose();
                    return;
                }
                else
                {
                    await ModalService.DisplayNoDataChangedAsync();
                }
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
        }

        /// <summary>
        /// Does nothing when IsValid fails. Otherwise it copies the provider's current user,
        /// overwrites the profile fields from the form, and writes into HomeAddress and
        /// MailingAddress of that copy directly, so both must be present.
        /// </summary>
        private async void SaveAndClose()
        {
            if (IsValid())
            {
                IsBusy = true;
                var user = UserProvider.CurrentUser.DeepCloneJson();
                user.FirstName = FirstName;
                user.PreferredFirstName = PreferredFirstName;
                user.LastName = LastName;
                user.CellPhoneNumber = PrimaryPhone;
                user.EmailAddress = Email;
                user.HomeAddress.Street1 = HomeAddressLine1;
                user.HomeAddress.Street2 = HomeAddressLine2;
                user.HomeAddress.City = HomeCity;
                // Reverse lookup from display value to key, e.g. a HomeState picked from
                // AddressStates gives back its key; a value not in States.All gives the default
                // pair's Key.
                user.HomeAddress.State = States.All.Where(k => k.Value == HomeState).FirstOrDefault().Key;
                user.HomeAddress.Zip = HomeZip;
                user.MailingAddress.Street1 = MailingAddressLine1;
                user.MailingAddress.Street2 = MailingAddressLine2;
                user.MailingAddress.City = MailingCity;
                user.MailingAddress.State = States.All.Where(k => k.Value == MailingState).FirstOrDefault().Key;
                user.MailingAddress.Zip = MailingZip;
                user.EmergencyContactName = EmergencyContactName;
                user.EmergencyContactPhoneNumber = EmergencyContactPhoneNumber;
                // Cleared right before the call so only errors from this response end up flagged.
                hasApiValidationError.Clear();

                try
                {
                    await UserProvider.UpdateUser(user);
                    TrackSegmentAnalytics();
                    SegmentAnalytics.IDENTIFY_USER(user);
                    // The handler is detached before IsDirty is reset so no further dirty checks
                    // run while the page closes.
                    PropertyChanged -= OnPropertyChanged;
                    IsDirty = false;
                    CloseClick();
                }
                catch (APIValidationException validationEx)
                {
                    // A validation response with an error list flags each reported field; without
                    // a list it is treated like any other API error. Busy is turned off so the
                    // user can correct the form.
                    if (validationEx?.Errors is object)
                    {
                        foreach (var responseError in validationEx.Errors)
                        {
                            MapErrorToProperty(responseError);
                        }
                    } else
                    {
                        OnApiError(validationEx);
                    }
                    IsBusy = false;
                }
                catch (Exception ex)
                {
                    OnApiError(ex);
                }

                return;
            }
        }

        /// <summary>
        /// Records the profile update event under the current user's id converted to text.
        /// </summary>
        public void TrackSegmentAnalytics()
        {
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.EDIT_PROFILE_UPDATED(userId);
        }

        /// <summary>
        /// The checks are chained with &amp;&amp; and stop at the first failure; the leading true
        /// only lets every line begin with &amp;&amp;. Email, both states and the emergency contact
        /// name are not checked here, and the Optional variants accept the mailing and second-line
        /// fields in addition to the required ones.
        /// </summary>
        private bool IsValid()
        {
            return true &&
                //Required personal Fields
                ValidationFunctions.AnyString25Chars(FirstName) &&
                ValidationFunctions.AnyString35CharsOptional(PreferredFirstName) &&
                ValidationFunctions.AnyString35Chars(LastName) &&
                ValidationFunctions.PhoneNumber(PrimaryPhone) &&
                ValidationFunctions.AnyString100Chars(HomeAddressLine1) &&
                ValidationFunctions.AnyString100CharsOptional(HomeAddressLine2) &&
                ValidationFunctions.AnyString35Chars(HomeCity) &&

                //Required Zips
                ValidationFunctions.Zip(HomeZip) &&

                //Optional Fields
                ValidationFunctions.AnyString100CharsOptional(MailingAddressLine1) &&
                ValidationFunctions.AnyString100CharsOptional(MailingAddressLine2) &&
                ValidationFunctions.AnyString35CharsOptional(MailingCity) &&
                ValidationFunctions.ZipOptional(MailingZip) &&
                ValidationFunctions.AnyString100CharsOptional(FirstName) &&
                ValidationFunctions.PhoneNumberOptional(EmergencyContactPhoneNumber);
        }

        /// <summary>
        /// Any flag set to true blocks saving; flags are cleared in OnNavigatedTo and inside
        /// SaveAndClose.
        /// </summary>
        private bool CanSave()
        {
            return IsDirty && !hasApiValidationError.Any(x => x.Value);
        }

        /// <summary>
        /// Goes back with empty navigation parameters.
        /// </summary>
        private async void CloseClick()
        {
            var p = new NavigationParameters();

            await NavigationService.GoBackAsync(p, true, true);
        }

        /// <summary>
        /// Runs on every property change of this view model and compares each field with the
        /// snapshot. Phones go through PhonesEqual so a masked display value and a cleaned stored
        /// number match, and stored state keys are turned into display values before comparing with
        /// the picker value. For example, editing a field back to its loaded value makes IsDirty
        /// false again.
        /// </summary>
        private void OnPropertyChanged(object sender, EventArgs args)
        {
            var isDirty =
                originalUser.FirstName != FirstName ||
                originalUser.PreferredFirstName != PreferredFirstName ||
                originalUser.LastName != LastName ||
                !PhonesEqual(originalUser.CellPhoneNumber, PrimaryPhone) ||
                originalUser.EmailAddress != Email ||
                originalUser.HomeAddress.Street1 != HomeAddressLine1 ||
                originalUser.HomeAddress.Street2 != HomeAddressLine2 ||
                originalUser.HomeAddress.City != HomeCity ||
                States.All.Where(k => k.Key == originalUser.HomeAddress.State).FirstOrDefault().Value != HomeState ||
                originalUser.HomeAddress.Zip != HomeZip ||
                originalUser.MailingAddress.Street1 != MailingAddressLine1 ||
                originalUser.MailingAddress.Street2 != MailingAddressLine2 ||
                originalUser.MailingAddress.City != MailingCity ||
                States.All.Where(k => k.Key == originalUser.MailingAddress.State).FirstOrDefault().Value != MailingState ||
                originalUser.MailingAddress.Zip != MailingZip ||
                originalUser.EmergencyContactName != EmergencyContactName ||
                !PhonesEqual(originalUser.EmergencyContactPhoneNumber, EmergencyContactPhoneNumber);
            // The Save command is re-queried after each recomputation so its enabled state follows
            // IsDirty.
            IsDirty = isDirty;
            SaveButtonCommand.ChangeCanExecute();
        }

        /// <summary>
        /// Turning the switch on copies every home field into the mailing fields; turning it off
        /// only changes the switch text and keeps whatever mailing values are there.
        /// </summary>
        private void OnIsMailingAddressSameAsHomeChanged()
        {
            if (IsMailingAddressSameAsHome)
            {
                MailingAddressLine1 = HomeAddressLine1;
                MailingAddressLine2 = HomeAddressLine2;
                MailingCity = HomeCity;
                MailingZip = HomeZip;
                MailingState = HomeState;
                IsMailingAddressSameAsHomeSwitchText = GetString("Yes");
            }
            else
            {
                IsMailingAddressSameAsHomeSwitchText = GetString("No");
            }
        }

        /// <summary>
        /// Equal when both numbers clean to the same text, or when both are null, empty or
        /// whitespace, which covers null against "".
        /// </summary>
        private bool PhonesEqual(string phone, string otherPhone)
        {
            return phone.CleanPhone() == otherPhone.CleanPhone() ||
            (string.IsNullOrWhiteSpace(phone) && string.IsNullOrWhiteSpace(otherPhone));
        }

        /// <summary>
        /// error.Detail is looked up as a model path; a path with no entry throws
        /// KeyNotFoundException, which is logged and otherwise ignored. The change notification on
        /// HasApiValidationError makes bindings re-read the flags.
        /// </summary>
        private void MapErrorToProperty(ErrorResponse error)
        {
            try
            {
                hasApiValidationError[modelPathToPropertyMap[error.Detail]] = true;
                RaisePropertyChanged(nameof(HasApiValidationError));
            }
            catch (KeyNotFoundException ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Each key is built by User.ValidationModelPath from User member names, with address
        /// fields given the address member and then the field. Several view-model names differ from
        /// the model ones, such as CellPhoneNumber to PrimaryPhone and Street1 to HomeAddressLine1.
        /// </summary>
        private void InitModelPathToPropertyMap()
        {
            modelPathToPropertyMap = new Dictionary<string, string>
            {
                [User.ValidationModelPath(nameof(User.FirstName))] = nameof(FirstName),
                [User.ValidationModelPath(nameof(User.PreferredFirstName))] = nameof(PreferredFirstName),
                [User.ValidationModelPath(nameof(User.LastName))] = nameof(LastName),
                [User.ValidationModelPath(nameof(User.CellPhoneNumber))] = nameof(PrimaryPhone),
                [User.ValidationModelPath(nameof(User.EmailAddress))] = nameof(Email),
                [User.ValidationModelPath(nameof(User.EmergencyContactName))] = nameof(EmergencyContactName),
                [User.ValidationModelPath(nameof(User.EmergencyContactPhoneNumber))] = nameof(EmergencyContactPhoneNumber),
                [User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.Street1))] = nameof(HomeAddressLine1),
                [User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.Street2))] = nameof(HomeAddressLine2),
                [User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.City))] = nameof(HomeCity),
                [User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.State))] = nameof(HomeState),
                [User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.Zip))] = nameof(HomeZip),
                [User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.Street1))] = nameof(MailingAddressLine1),
                [User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.Street2))] = nameof(MailingAddressLine2),
                [User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.City))] = nameof(MailingCity),
                [User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.State))] = nameof(MailingState),
                [User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.Zip))] = nameof(MailingZip)
            };
        }

        /// <summary>
        /// Reloads only when there are no unsaved edits and the provider's current user no longer
        /// matches the snapshot, so edits in progress are never overwritten on resume.
        /// </summary>
        public void RefreshOnResume()
        {
            if (!IsDirty && !IsSameUserProfile(UserProvider.CurrentUser, originalUser))
            {
                IsBusy = true;
                LoadProfile(UserProvider.CurrentUser);
                IsDirty = false;
                SaveButtonCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Compares raw state keys and cleaned phones; the null-conditional calls let a null phone
        /// or address compare equal to another null.
        /// </summary>
        private bool IsSameUserProfile(User user, User otherUser)
        {
            return user.FirstName == otherUser.FirstName &&
                   user.PreferredFirstName == otherUser.PreferredFirstName &&
                   user.LastName == otherUser.LastName &&
                   user.CellPhoneNumber?.CleanPhone() == otherUser.CellPhoneNumber?.CleanPhone() &&
                   user.EmailAddress == otherUser.EmailAddress &&
                   user.HomeAddress?.Street1 == otherUser.HomeAddress?.Street1 &&
                   user.HomeAddress?.Street2 == otherUser.HomeAddress?.Street2 &&
                   user.HomeAddress?.City == otherUser.HomeAddress?.City &&
                   user.HomeAddress?.State == otherUser.HomeAddress?.State &&
                   user.HomeAddress?.Zip == otherUser.HomeAddress?.Zip &&
                   user.MailingAddress?.Street1 == otherUser.MailingAddress?.Street1 &&
                   user.MailingAddress?.Street2 == otherUser.MailingAddress?.Street2 &&
                   user.MailingAddress?.City == otherUser.MailingAddress?.City &&
                   user.MailingAddress?.State == otherUser.MailingAddress?.State &&
                   user.MailingAddress?.Zip == otherUser.MailingAddress?.Zip &&
                   user.EmergencyContactName == otherUser.EmergencyContactName &&
                   user.EmergencyContactPhoneNumber?.CleanPhone() == otherUser.EmergencyContactPhoneNumber?.CleanPhone();
        }

        /// <summary>
        /// Because of the null-conditional reads, a null address equals an address whose five
        /// fields are all null.
        /// </summary>
        private bool IsSameAddress(Address address, Address other)
        {
            return address?.Street1 == other?.Street1 &&
                   address?.Street2 == other?.Street2 &&
                   address?.City == other?.City &&
                   address?.State == other?.State &&
                   address?.Zip == other?.Zip;
        }

        /// <summary>
        /// The expired-PIN handling always runs in modal form here, whatever argument is passed.
        /// </summary>
        public override void PinExpired(bool isModal = false) => base.PinExpired(true);

    }
}
