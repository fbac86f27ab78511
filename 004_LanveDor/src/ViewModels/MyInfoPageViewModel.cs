/*
 * Backs an editable profile tab. Each time the tab becomes active it refreshes the signed-in user
 * through the user provider and loads past assignments, first from cache and then from the job
 * repository. LoadProfile copies the user into originalUser and fills the bound fields. Only after
 * that does it attach OnPropertyChanged, which recomputes IsDirty against that copy on every later
 * change, so the copy must exist before any edit is tracked. Saving writes the fields onto a clone
 * of CurrentUser and calls UpdateUser. Validation errors from the server are mapped by path onto
 * property names in hasApiValidationError, and CanSave refuses to save while any of them is set.
 */
using LanveDor.Common;
using LanveDor.Controls.Effects;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.Utils;
using Newtonsoft.Json;
using Prism.Navigation;
using Segment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    /// <summary>
    /// Implements IRefreshableOnResume, so RefreshOnResume can be called from outside in addition
    /// to the IsActiveChanged path wired in the constructor.
    /// </summary>
    public class MyInfoPageViewModel : ChildTabbedPageViewModelBase, IRefreshableOnResume
    {
        /// <summary>
        /// Copy of the last loaded user, with its cell phone already passed through CleanPhone. It
        /// is the baseline for the dirty check and for the resume comparison in IsSameUserProfile.
        /// OnPropertyChanged dereferences it, which is why that handler is attached only at the end
        /// of LoadProfile.
        /// </summary>
        private User originalUser;
        private bool isEditAllowed;
        private string name;
        private string firstName;
        private string preferredFirstName;
        private string lastName;
        private readonly IJobRepository jobRepository;
        /// <summary>
        /// Last assignment sequence shown, used to skip rebuilding the list. It is compared with
        /// SequenceEqual, so whether two fetches with the same content count as equal depends on
        /// how AssignedJobSummary defines equality.
        /// </summary>
        private IEnumerable<AssignedJobSummary> previousPastAssignments;
        private ObservableRangeCollection<PastAssignmentViewModel> pastAssignments;
        /// <summary>
        /// Keyed by view-model property names taken from modelPathToPropertyMap and set to true by
        /// MapErrorToProperty. It is built with false as its default. It is cleared on activation
        /// and at the start of each save attempt.
        /// </summary>
        private readonly IDictionary<string, bool> hasApiValidationError = new DefaultableDictionary<string, bool>(false);
        private string primaryPhone;
        private bool hasPhone;
        private string email;
        private bool hasEmail;
        private string homeAddressLine1;
        private string homeAddressLine2;
        private string homeCity;
        private string homeState;
        private string homeZip;
        private string homeAddress;
        private bool hasHomeAddress;
        private string mailingAddressLine1;
        private string mailingAddressLine2;
        private string mailingCity;
        private string mailingState;
        private string mailingZip;
        private string mailingAddress;
        private bool hasMailingAddress;
        private string emergencyContactName;
        private string emergencyContactPhoneNumber;
        private bool hasEmergencyContactName;
        private bool hasEmergencyContactNumber;
        private bool isMailingAddressSameAsHome;
        private string isMailingAddressSameAsHomeSwitchText;
        /// <summary>
        /// Starts as the "Edit" resource string. EditMyInfo and a successful save switch it between
        /// "Edit" and "Cancel".
        /// </summary>
        private string editBtnText = ResourceHelper.GetString("Edit");
        private string stateLabelText;
        /// <summary>
        /// Maps a server validation path, as built by User.ValidationModelPath, to the name of the
        /// property that should be flagged. The constructor replaces this empty instance through
        /// InitModelPathToPropertyMap.
        /// </summary>
        private Dictionary<string, string> modelPathToPropertyMap = new Dictionary<string, string>();
        /// <summary>
        /// Per-row height on Android. It is multiplied by the assignment count to size the list.
        /// For example, three assignments give 3 × 109 = 327.
        /// </summary>
        private const int RowHeight = 109;
        /// <summary>
        /// Per-row height on every platform other than Android. For example, three assignments give
        /// 3 × 100 = 300.
        /// </summary>
        private const int iOsRowHeight = 100;
        private int pastAssignmentListHeight;

        public MyInfoPageViewModel(INavigationService navigationService, IJobRepository jobRepository, IUserProvider userProvider) 
            : base("Navigation/ProfilePage", navigationService, userProvider)
        {
            this.jobRepository = jobRepository;
            this.pastAssignments = new ObservableRangeCollection<PastAssignmentViewModel>();
            // The map has to be filled before any save can return validation errors, so it is
            // built here once.
            InitModelPathToPropertyMap();

            SaveButtonCommand = new Command(SaveClick);

            IsMailingAddressSameAsHomeChangedCommand = new Command(OnIsMailingAddressSameAsHomeChanged);
            EditMyInfoCommand = new ThrottledCommand(EditMyInfo, isBusy => IsBusy = IsBusy);

            // The picker shows the display values of States.All. HomeState and MailingState hold
            // those display values, and SaveAndClose turns them back into keys.
            AddressStates = States.All.Values.ToList();

            // Loading happens on activation, not in the constructor, so every return to the tab
            // fetches fresh data.
            IsActiveChanged += OnIsActiveChanged;
        }

        public ThrottledCommand EditMyInfoCommand { get; set; }

        public override string Page => "My Info";

        public ObservableRangeCollection<PastAssignmentViewModel> PastAssignments
        {
            get => pastAssignments;
            set => SetProperty(ref pastAssignments, value);
        }

        public List<string> AddressStates { get; set; }

        public bool IsEditAllowed
        {
            get => isEditAllowed;
            set => SetProperty(ref isEditAllowed, value);
        }

        public string EditBtnText
        {
            get => editBtnText;
            set => SetProperty(ref editBtnText, value);
        }

        public string StateLabelText
        {
            get => stateLabelText;
            set => SetProperty(ref stateLabelText, value);
        }

        public string FirstName
        {
            get => firstName;
            set => SetProperty(ref firstName, value);
        }

        public string PreferredFirstName
        {
            get => preferredFirstName;
            set => SetProperty(ref preferredFirstName, value);
        }

        public string LastName
        {
            get => lastName;
            set => SetProperty(ref lastName, value);
        }

        public string Name
        {
            get => name;
            set => SetProperty(ref name, value);
        }

        public string PrimaryPhone
        {
            get => primaryPhone;
            set => SetProperty(ref primaryPhone, value);
        }

        public bool HasPhone
        {
            get => hasPhone;
            set => SetProperty(ref hasPhone, value);
        }

        public string Email
        {
            get => email;
            set => SetProperty(ref email, value);
        }

        public bool HasEmail
        {
            get => hasEmail;
            set => SetProperty(ref hasEmail, value);
        }

        public string HomeAddressLine1
        {
            get => homeAddressLine1;
            set => SetProperty(ref homeAddressLine1, value);
        }

        public string HomeAddressLine2
        {
            get => homeAddressLine2;
            set => SetProperty(ref homeAddressLine2, value);
        }

        public string HomeCity
        {
            get => homeCity;
            set => SetProperty(ref homeCity, value);
        }

        public string HomeState
        {
            get => homeState;
            set => SetProperty(ref homeState, value);
        }

        public string HomeZip
        {
            get => homeZip;
            set => SetProperty(ref homeZip, value);
        }

        public string HomeAddress
        {
            get => homeAddress;
            set => SetProperty(ref homeAddress, value);
        }

        public bool HasHomeAddress
        {
            get => hasHomeAddress;
            set => SetProperty(ref hasHomeAddress, value);
        }

        public string MailingAddressLine1
        {
            get => mailingAddressLine1;
            set => SetProperty(ref mailingAddressLine1, value);
        }

        public string MailingAddressLine2
        {
            get => mailingAddressLine2;
            set => SetProperty(ref mailingAddressLine2, value);
        }

        public string MailingCity
        {
            get => mailingCity;
            set => SetProperty(ref mailingCity, value);
        }

        public string MailingState
        {
            get => mailingState;
            set => SetProperty(ref mailingState, value);
        }

        public string MailingZip
        {
            get => mailingZip;
            set => SetProperty(ref mailingZip, value);
        }

        public string MailingAddress
        {
            get => mailingAddress;
            set => SetProperty(ref mailingAddress, value);
        }

        public bool HasMailingAddress
        {
            get => hasMailingAddress;
            set => SetProperty(ref hasMailingAddress, value);
        }

        public string EmergencyContactName
        {
            get => emergencyContactName;
            set => SetProperty(ref emergencyContactName, value);
        }

        public string EmergencyContactPhoneNumber
        {
            get => emergencyContactPhoneNumber;
            set => SetProperty(ref emergencyContactPhoneNumber, value);
        }

        public bool HasEmergencyContactName
        {
            get => hasEmergencyContactName;
            set => SetProperty(ref hasEmergencyContactName, value);
        }

        public bool HasEmergencyContactNumber
        {
            get => hasEmergencyContactNumber;
            set => SetProperty(ref hasEmergencyContactNumber, value);
        }

        public bool IsMailingAddressSameAsHome
        {
            get => isMailingAddressSameAsHome;
            set => SetProperty(ref isMailingAddressSameAsHome, value);
        }

        public string IsMailingAddressSameAsHomeSwitchText
        {
            get => isMailingAddressSameAsHomeSwitchText;
            set => SetProperty(ref isMailingAddressSameAsHomeSwitchText, value);
        }

        public int PastAssignmentListHeight
        {
            get => pastAssignmentListHeight;
            set => SetProperty(ref pastAssignmentListHeight, value);
        }

        /// <summary>
        /// Exposed for binding. Changing an entry does not raise a change notification by itself,
        /// so MapErrorToProperty raises one for this name by hand.
        /// </summary>
        public IDictionary<string, bool> HasApiValidationError => hasApiValidationError;

        public Command SaveButtonCommand { get; private set; }

        public Command IsMailingAddressSameAsHomeChangedCommand { get; private set; }

        /// <summary>
        /// Runs only when the tab turns active. Stale server errors are cleared first, so CanSave
        /// is not blocked by a failed earlier save. The user refresh is started without waiting,
        /// and then the assignment load is awaited.
        /// </summary>
        private async void OnIsActiveChanged(object sender, EventArgs e)
        {
            if (IsActive)
            {
                SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "My Info");
                hasApiValidationError.Clear();
                LoadCurrentUser();
                await LoadPastAssignments();
            }
        }

        /// <summary>
        /// Sets IsBusy, which LoadProfile clears when the user arrives. Rx Retry(2) resubscribes to
        /// Refresh after an error, and a final failure goes to OnApiError.
        /// ObserveOn(SynchronizationContext.Current) captures the caller's context, so LoadProfile
        /// sets the bound properties on that context.
        /// </summary>
        private void LoadCurrentUser()
        {
            IsBusy = true;
            UserProvider.Refresh()
                .Retry(2)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(LoadProfile, OnApiError);
        }

        private async Task LoadPastAssignments()
        {
            // The cached list is shown first, if it is not empty, so the screen has content before
            // the network call returns.
            var assignments = await jobRepository.GetPastAssignmentsFromCache().ConfigureAwait(false);
            if (assignments is not null && assignments.Any())
            {
                OnAssignmentsLoaded(assignments);
            }

            // If the network call throws, assignments still holds the cached list. The second
            // OnAssignmentsLoaded call then sees the same sequence and returns early. A null or
            // empty result never clears a list that is already shown.
            try
            {
                assignments = await jobRepository.GetPastAssignments().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnApiError(e);
            }

            if (assignments is not null && assignments.Any())
            {
                OnAssignmentsLoaded(assignments);
            }
        }

        private void OnAssignmentsLoaded(IEnumerable<AssignedJobSummary> assignments)
        {
            // Equal to the list already shown, so rebuilding the row view models and recomputing
            // the height would change nothing.
            if (previousPastAssignments != null && previousPastAssignments.SequenceEqual(assignments))
            {
                // If they are the same then do nothing
                return;
            }

            previousPastAssignments = assignments;
            // The whole collection is replaced rather than edited in place. Bindings see a single
            // PastAssignments change notification.
            PastAssignments = new ObservableRangeCollection<PastAssignmentViewModel>(assignments.Select(x => new PastAssignmentViewModel(x, NavigationService)));

            // The list gets an explicit height from the row count. Android uses RowHeight and
            // every other platform uses iOsRowHeight.
            PastAssignmentListHeight = Device.RuntimePlatform == Device.Android ? PastAssignments.Count * RowHeight : PastAssignments.Count * iOsRowHeight;
        }        

        /// <summary>
        /// Toggles edit mode. Leaving it (the Cancel action) refetches the user, and LoadProfile
        /// then overwrites any unsaved field edits with server data. Entering it only records the
        /// analytics event.
        /// </summary>
        private async Task EditMyInfo()
        {
            IsEditAllowed = !IsEditAllowed;
            EditBtnText = IsEditAllowed ? ResourceHelper.GetString("Cancel") : ResourceHelper.GetString("Edit");

            if (!IsEditAllowed)
            {
                LoadCurrentUser();
            }

            if (IsEditAllowed)
            {
                var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.EDIT_PROFILE_CLICKED(userId);
            } 
        }

        /// <summary>
        /// Called with a freshly refreshed user from LoadCurrentUser, or with the provider's
        /// current user from RefreshOnResume.
        /// </summary>
        private void LoadProfile(User user)
        {
            // A DeepCloneJson copy becomes the baseline, so the dirty check always measures
            // against a separate object from the caller's user.
            this.originalUser = user.DeepCloneJson();

            originalUser.CellPhoneNumber = originalUser.CellPhoneNumber.CleanPhone();

            // From here on, every read uses the cleaned copy. As a result, PrimaryPhone is
            // formatted from the cleaned number.
            user = originalUser;

            FirstName = user.FirstName;
            PreferredFirstName = user.PreferredFirstName;
            LastName = user.LastName;
            var hasPreferredName = user.PreferredFirstName.IsNotEmpty();
            var hasFirstName = user.FirstName.IsNotEmpty();

            // The preferred name wins over the first name. For example, preferred "Sam", first
            // "Samuel" and last "Lee" give "Sam Lee". With both first names empty the result is "
            // Lee", with a leading space.
            var firstNameToDisplay = string.Empty;
            if (hasPreferredName)
            {
                firstNameToDisplay = user.PreferredFirstName;
            }
            else if (hasFirstName)
            {
                firstNameToDisplay = user.FirstName;
            }

            Name = firstNameToDisplay + " " + user.LastName;

            PrimaryPhone = PhoneMaskEffect.FormatPhone(user.CellPhoneNumber);
            HasPhone = user.CellPhoneNumber.IsNotEmpty();

            Email = user.EmailAddress;
            HasEmail = user.EmailAddress.IsNotEmpty();

            HomeAddressLine1 = user.HomeAddress?.Street1;
            HomeAddressLine2 = user.HomeAddress?.Street2;
            HomeCity = user.HomeAddress?.City;
            // Turns the stored state key into its display value. An unknown or null key matches
            // nothing, and the default pair gives a null HomeState.
            HomeState = States.All.FirstOrDefault(k => k.Key == user.HomeAddress?.State).Value;
            HomeZip = user.HomeAddress?.Zip;
            // The read-only summary uses the raw state key, unlike HomeState. A null Street2 adds
            // nothing to the concatenation, which leaves "Street1 \nCity State, Zip".
            HomeAddress = user.HomeAddress != null
                ? user.HomeAddress.Street1 + " " + user.HomeAddress.Street2 + "\n" + user.HomeAddress.City + " " +
                user.HomeAddress.State + ", " + user.HomeAddress.Zip
                : null;
            HasHomeAddress = user.HomeAddress != null && HomeAddress.IsNotEmpty();

            MailingAddressLine1 = user.MailingAddress?.Street1;
            MailingAddressLine2 = user.MailingAddress?.Street2;
            MailingCity = user.MailingAddress?.City;
            MailingState = States.All.FirstOrDefault(k => k.Key == user.MailingAddress?.State).Value;
            MailingZip = user.MailingAddress?.Zip;
            MailingAddress = user.MailingAddress != null
                ? user.MailingAddress.Street1 + " " + user.MailingAddress.Street2 + "\n" + user.MailingAddress.City + " " +
                user.MailingAddress.State + ", " + user.MailingAddress.Zip
                : null;
            HasMailingAddress = user.MailingAddress != null && MailingAddress.IsNotEmpty();

            // IsSameAddress returns true when both addresses are null, so the switch starts on for
            // a user with no addresses at all.
            IsMailingAddressSameAsHome = IsSameAddress(user.HomeAddress, user.MailingAddress);

            EmergencyContactName = user.EmergencyContactName;
            HasEmergencyContactName = user.EmergencyContactName.IsNotEmpty();

            EmergencyContactPhoneNumber = PhoneMaskEffect.FormatPhone(user.EmergencyContactPhoneNumber);
            HasEmergencyContactNumber = user.EmergencyContactPhoneNumber.IsNotEmpty();

            // The fields were just replaced with the new baseline, so the form counts as
            // unchanged. The save command is told to re-query its CanExecute.
            IsDirty = false;
            SaveButtonCommand.ChangeCanExecute();

            IsBusy = false;
            // Attached only after the fields are filled, so the initial population is never
            // compared against the baseline.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// async void command handler, so every exception must be caught here. When CanSave is
        /// false, the same no-data-changed dialog appears whether the form is clean or blocked by
        /// server validation errors.
        /// </summary>
        private async void SaveClick()
        {
            Log.Trace(this);
            try
            {
                if (CanSave())
                {
                    await SaveAndClose();
                }
                else
                {
                    await ModalService.DisplayNoDataChangedAsync();
                }
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
        }

        /// <summary>
        /// Local validation failing returns without setting IsBusy or showing anything. The server
        /// is contacted only when every IsValid check passes.
        /// </summary>
        private async Task SaveAndClose()
        {
            if (!IsValid())
            {
                return;
            }

            IsBusy = true;

            // Starting from a clone of CurrentUser carries any User fields that this form does not
            // edit through unchanged.
            User newInfo = UserProvider.CurrentUser.DeepCloneJson();

            newInfo.FirstName = FirstName;
            newInfo.PreferredFirstName = PreferredFirstName;
            newInfo.LastName = LastName;
            // PrimaryPhone is sent exactly as bound, display formatting included. CleanPhone is
            // not applied on this path.
            newInfo.CellPhoneNumber = PrimaryPhone;
            newInfo.EmailAddress = Email;
            // A missing address is created, so both addresses are always sent, even when every
            // mailing field is empty.
            newInfo.HomeAddress ??= new Address();
            newInfo.HomeAddress.Street1 = HomeAddressLine1;
            newInfo.HomeAddress.Street2 = HomeAddressLine2;
            newInfo.HomeAddress.City = HomeCity;
            // Reverse lookup from display value to key. A display value that is not in States.All
            // leaves the key null.
            newInfo.HomeAddress.State = States.All.FirstOrDefault(k => k.Value == HomeState).Key;
            newInfo.HomeAddress.Zip = HomeZip;
            newInfo.MailingAddress ??= new Address();
            newInfo.MailingAddress.Street1 = MailingAddressLine1;
            newInfo.MailingAddress.Street2 = MailingAddressLine2;
            newInfo.MailingAddress.City = MailingCity;
            newInfo.MailingAddress.State = States.All.FirstOrDefault(k => k.Value == MailingState).Key;
            newInfo.MailingAddress.Zip = MailingZip;
            newInfo.EmergencyContactName = EmergencyContactName;
            newInfo.EmergencyContactPhoneNumber = EmergencyContactPhoneNumber;

            // Only errors from this attempt should flag fields, so earlier flags are dropped
            // before the call.
            hasApiValidationError.Clear();

            try
            {
                // On success the form leaves edit mode and reloads the user from the server, so
                // the fields show what was actually stored.
                await UserProvider.UpdateUser(newInfo);

                IsEditAllowed = false;
                EditBtnText = ResourceHelper.GetString("Edit");

                LoadCurrentUser();
                TrackSegmentAnalytics();
                SegmentAnalytics.IDENTIFY_USER(newInfo);

                // Detaches the dirty-tracking handler. The LoadProfile callback started by
                // LoadCurrentUser above attaches it again.
                PropertyChanged -= OnPropertyChanged;
                IsDirty = false;
                IsBusy = false;
            }
            catch (APIValidationException e)
            {
                // With no per-field errors there is nothing to map, so the generic error path
                // runs. Otherwise each error flags its matching property.
                if (e?.Errors is null)
                {
                    OnApiError(e);
                }
                else
                {
                    foreach (ErrorResponse error in e.Errors)
                    {
                        MapErrorToProperty(error);
                    }
                }

                IsBusy = false;
            }
            catch (Exception e)
            {
                OnApiError(e);
            }
        }

        public void TrackSegmentAnalytics()
        {
            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.EDIT_PROFILE_UPDATED(userId);
        }

        /// <summary>
        /// Checks every field with ValidationFunctions. The &amp;&amp; chain stops at the first
        /// failing check and gives no per-field feedback.
        /// </summary>
        private bool IsValid()
        {
            return ValidationFunctions.AnyString25Chars(FirstName) &&
                ValidationFunctions.AnyString35CharsOptional(PreferredFirstName) &&
                ValidationFunctions.AnyString35Chars(LastName) &&
                ValidationFunctions.PhoneNumber(PrimaryPhone) &&
                ValidationFunctions.AnyString100Chars(HomeAddressLine1) &&
                ValidationFunctions.AnyString100CharsOptional(HomeAddressLine2) &&
                ValidationFunctions.AnyString35Chars(HomeCity) &&
                ValidationFunctions.Zip(HomeZip) &&
                ValidationFunctions.AnyString100CharsOptional(MailingAddressLine1) &&
                ValidationFunctions.AnyString100CharsOptional(MailingAddressLine2) &&
                ValidationFunctions.AnyString35CharsOptional(MailingCity) &&
                ValidationFunctions.ZipOptional(MailingZip) &&
                ValidationFunctions.AnyString100CharsOptional(FirstName) &&
                ValidationFunctions.PhoneNumberOptional(EmergencyContactPhoneNumber);
        }

        /// <summary>
        /// Saving needs at least one field changed from the baseline and no field still flagged by
        /// the server.
        /// </summary>
        private bool CanSave()
        {
            return IsDirty && !HasApiValidationError.Any(x => x.Value);
        }

        /// <summary>
        /// Runs on every property change, not only on form fields, and recomputes IsDirty from
        /// scratch against originalUser. States are compared by display value. Phones go through
        /// PhonesEqual, so a difference only in what CleanPhone removes does not count. Other
        /// strings are compared exactly, so an empty string differs from an original null.
        /// </summary>
        private void OnPropertyChanged(object sender, EventArgs args)
        {
            IsDirty = originalUser.FirstName != FirstName ||
                originalUser.PreferredFirstName != PreferredFirstName ||
                originalUser.LastName != LastName ||
                !PhonesEqual(originalUser.CellPhoneNumber, PrimaryPhone) ||
                originalUser.EmailAddress != Email ||
                originalUser.HomeAddress?.Street1 != HomeAddressLine1 ||
                originalUser.HomeAddress?.Street2 != HomeAddressLine2 ||
                originalUser.HomeAddress?.City != HomeCity ||
                States.All.FirstOrDefault(k => k.Key == originalUser.HomeAddress?.State).Value != HomeState ||
                originalUser.HomeAddress?.Zip != HomeZip ||
                originalUser.MailingAddress?.Street1 != MailingAddressLine1 ||
                originalUser.MailingAddress?.Street2 != MailingAddressLine2 ||
                originalUser.MailingAddress?.City != MailingCity ||
                States.All.FirstOrDefault(k => k.Key == originalUser.MailingAddress?.State).Value != MailingState ||
                originalUser.MailingAddress?.Zip != MailingZip ||
                originalUser.EmergencyContactName != EmergencyContactName ||
                !PhonesEqual(originalUser.EmergencyContactPhoneNumber, EmergencyContactPhoneNumber);

            SaveButtonCommand.ChangeCanExecute();
        }

        /// <summary>
        /// Copies every home field into the mailing fields only when the switch turns on. Turning
        /// it off changes only the label and keeps the copied values.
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
                IsMailingAddressSameAsHomeSwitchText = GetString("Yes", false);
            }
            else
            {
                IsMailingAddressSameAsHomeSwitchText = GetString("No", false);
            }
        }

        /// <summary>
        /// True when both numbers match after CleanPhone. It is also true when both are null, empty
        /// or whitespace, even if CleanPhone would map those blank forms differently.
        /// </summary>
        private bool PhonesEqual(string phone, string otherPhone)
        {
            return
                (StringExtensions.CleanPhone(phone) == StringExtensions.CleanPhone(otherPhone)) ||
                (string.IsNullOrWhiteSpace(phone) && string.IsNullOrWhiteSpace(otherPhone));
        }

        /// <summary>
        /// error.Detail must match a key built in InitModelPathToPropertyMap. An unknown path
        /// throws KeyNotFoundException, which is logged and then ignored, so that error flags no
        /// field.
        /// </summary>
        private void MapErrorToProperty(ErrorResponse error)
        {
            try
            {
                hasApiValidationError[modelPathToPropertyMap[error.Detail]] = true;
                RaisePropertyChanged("HasApiValidationError");
            }
            catch (KeyNotFoundException ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Seventeen entries: seven top-level User fields plus five fields for each address. Keys
        /// must be unique, because the collection initializer throws ArgumentException on a
        /// duplicate. The property names must match the bound properties for the flags to reach the
        /// right fields.
        /// </summary>
        private void InitModelPathToPropertyMap()
        {
            modelPathToPropertyMap = new Dictionary<string, string>
            {
                {User.ValidationModelPath(nameof(User.FirstName)), nameof(FirstName)},
                {User.ValidationModelPath(nameof(User.PreferredFirstName)), nameof(PreferredFirstName)},
                {User.ValidationModelPath(nameof(User.LastName)), nameof(LastName)},
                {User.ValidationModelPath(nameof(User.CellPhoneNumber)), nameof(PrimaryPhone)},
                {User.ValidationModelPath(nameof(User.EmailAddress)), nameof(Email)},
                {User.ValidationModelPath(nameof(User.EmergencyContactName)), nameof(EmergencyContactName)},
                {User.ValidationModelPath(nameof(User.EmergencyContactPhoneNumber)), nameof(EmergencyContactPhoneNumber)},
                {User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.Street1)), nameof(HomeAddressLine1)},
                {User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.Street2)), nameof(HomeAddressLine2)},
                {User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.City)), nameof(HomeCity)},
                {User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.State)), nameof(HomeState)},
                {User.ValidationModelPath(nameof(User.HomeAddress), nameof(Address.Zip)), nameof(HomeZip)},
                {User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.Street1)), nameof(MailingAddressLine1)},
                {User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.Street2)), nameof(MailingAddressLine2)},
                {User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.City)), nameof(MailingCity)},
                {User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.State)), nameof(MailingState)},
                {User.ValidationModelPath(nameof(User.MailingAddress), nameof(Address.Zip)), nameof(MailingZip)}
            };
        }

        /// <summary>
        /// Both users are dereferenced directly. Unlike the dirty check, state keys are compared
        /// raw and not as display values. Phones are compared after CleanPhone through
        /// null-conditional calls, so two null numbers count as equal.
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
        /// Null-safe field-by-field comparison. Two null addresses are equal, and so are a null
        /// address and one whose five fields are all null.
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
        /// async void resume hook. Assignments are reloaded first. The profile is refilled from the
        /// provider's cached user, without a network call, only when there are no unsaved edits and
        /// that user differs from the baseline, so in-progress edits survive a resume.
        /// </summary>
        public async void RefreshOnResume()
        {
            // This is to refresh all Assignments
            await LoadPastAssignments();

            if (!IsDirty && !IsSameUserProfile(UserProvider.CurrentUser, originalUser))
            {
                IsBusy = true;
                LoadProfile(UserProvider.CurrentUser);
                IsDirty = false;
                SaveButtonCommand.ChangeCanExecute();
            }

            // Always cleared here, so IsBusy ends false after a resume whether or not the profile
            // was reloaded.
            IsBusy = false;
            RaisePropertyChanged(nameof(IsEditEnabled));
        }

        /// <summary>
        /// Computed from IsBusy and has no backing field. Bindings only see it change when
        /// RefreshOnResume raises the notification by hand.
        /// </summary>
        public bool IsEditEnabled => !IsBusy;
    }
}
