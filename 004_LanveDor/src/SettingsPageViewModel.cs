/*
 * Backs a settings screen where the user edits communication preferences, PIN security, language
 * and links, with extra test tools in debug or staging builds. Preference rows are built by
 * joining the refreshed config with the user's stored choices. A snapshot of those flags, kept in
 * originalSettings, is compared with the live toggles to set IsDirty. IsDirty then gates the Save
 * command and the back-button prompt. PIN changes go through PinEntryPage with callbacks into this
 * class. OnNavigatedTo starts the loads, and RefreshOnResume reloads only when the cached user's
 * preferences have drifted from the snapshot.
 */
using LanveDor.Common;
using LanveDor.Common.TestTools;
using LanveDor.Environment;
using LanveDor.Extensions;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using LanveDor.Utils;
using LanveDor.ViewModels;
using Newtonsoft.Json;
using Prism.Navigation;
using Segment;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LanveDor
{
    /// <summary>
    /// Implements RefreshOnResume for app resume and HandleBackButton for the hardware back button,
    /// besides the base navigation hooks.
    /// </summary>
    public class SettingsPageViewModel : NavigationAwareViewModelBase, IRefreshableOnResume, IBackButtonAware
    {
        private readonly INavigationService navigationService;
        private readonly ILogoutService logoutService;
        private readonly IConfigProvider configProvider;
        private readonly IModalService modalService;
        private readonly IApplicationStateManager applicationStateManager;
        private readonly ISecurityRepository securityRepository;
        /// <summary>
        /// One shared command instance is handed to every row built in
        /// CreateCommunicationSettingsList, so flipping any toggle runs
        /// CommunicationSettingsChanged.
        /// </summary>
        private readonly Command communicationSettingsChangedCommand;
        /// <summary>
        /// Starts true and is set false only by CheckUserOptOutStatus; nothing in this class sets
        /// it back to true.
        /// </summary>
        private bool isRemoveMyAccountEnabled = true;
        private IList<CommunicationSettingsViewModel> communicationSettings;
        /// <summary>
        /// Holds the Preference flags in row order from the last load or save. It stays null until
        /// the first load completes, and RefreshOnResume returns early while it is null.
        /// </summary>
        private IEnumerable<bool> originalSettings;
        private readonly IBrowser browser;
        private bool isAllowNotificationsMessageVisible;
        private bool isPinEnabled;
        private bool isSecuritySectionVisible;
        /// <summary>
        /// Nullable because it is read through a null-conditional chain, so it stays null when
        /// there is no current user.
        /// </summary>
        private bool? isElectronicCommunication;
        private string allowNotificationsButtonText;
        private ICommand allowNotificationCommand;
        /// <summary>
        /// 30 * 1000 = 30,000 milliseconds, the wait used by the In30s branch of
        /// InvalidateAuthToken.
        /// </summary>
        private const int EXPIRY_DELAY = 30 * 1000;

        /// <summary>
        /// Each of these accessibility titles is set once in SetAccessibility and then only read by
        /// bindings.
        /// </summary>
        private string accessibleResetPinTitle;
        public string AccessibleResetPinTitle
        {
            get => accessibleResetPinTitle;
            set => SetProperty(ref accessibleResetPinTitle, value);
        }

        private string accessibleAboutBrandTitle;
        public string AccessibleAboutBrandTitle
        {
            get => accessibleAboutBrandTitle;
            set => SetProperty(ref accessibleAboutBrandTitle, value);
        }

        private string accessibleTermsOfUseTitle;
        public string AccessibleTermsOfUseTitle
        {
            get => accessibleTermsOfUseTitle;
            set => SetProperty(ref accessibleTermsOfUseTitle, value);
        }

        private string accessiblePrivacyPolicyTitle;
        public string AccessiblePrivacyPolicyTitle
        {
            get => accessiblePrivacyPolicyTitle;
            set => SetProperty(ref accessiblePrivacyPolicyTitle, value);
        }

        private string accessibleElectronicCommunicationTitle;
        public string AccessibleElectronicCommunicationTitle
        {
            get => accessibleElectronicCommunicationTitle;
            set => SetProperty(ref accessibleElectronicCommunicationTitle, value);
        }
        
        /// <summary>
        /// Starts with IsBusy true, which stays until CommunicationSettingsLoaded clears it.
        /// IsDirty starts false, so CanSave keeps Save disabled until a toggle differs from the
        /// snapshot.
        /// </summary>
        public SettingsPageViewModel(
            INavigationService navigationService,
            ILogoutService logoutService,
            IConfigProvider configProvider,
            IModalService modalService,
            IBrowser browser,
            IUserProvider userProvider,
            IApplicationStateManager applicationStateManager,
            ISecurityRepository securityRepository) : base("Navigation/SettingsPage", navigationService, userProvider)
        {
            IsDirty = false;
            IsBusy = true;
            this.modalService = modalService;
            this.logoutService = logoutService;
            this.configProvider = configProvider;
            this.applicationStateManager = applicationStateManager;
            this.securityRepository = securityRepository;
            this.browser = browser;
            this.navigationService = navigationService;

            // CanSave only reads IsDirty, so every change to IsDirty must be followed by
            // ChangeCanExecute, as ToggleSaveButton and CommunicationSettingsChanged do.
            SaveClickedCommand = new Command(OnSaveClicked, CanSave);
            LogoutCommand = new Command(Logout);
            RemoveMyDataCommand = new Command(RemoveMyData);
            communicationSettingsChangedCommand = new Command(CommunicationSettingsChanged);
            AppVersion = GetAppVersion();
            // Select is deferred, so each enumeration of Languages runs
            // CreateLanguageListCellViewModel again. Each run makes new cells with their own
            // IsSelectedChanged subscriptions.
            Languages = LanveDor.Services.Models.Language.AvailableLanguages.Select(x => CreateLanguageListCellViewModel(x));
            AboutBrandCommand = new Command(OpenAboutPage);
            // The URLs are read from the current brand when tapped, not when this view model is
            // built.
            TermsOfUseCommand = new Command(() => OnExternalPageTapped(App.CurrentApp.Brand.TermsOfUseUrl));
            PrivacyPolicyCommand = new Command(() => OnExternalPageTapped(App.CurrentApp.Brand.PrivacyPolicyUrl));
            OptedElectronicCommunicationCommand = new Command(OnOptedElectronicCommunicationTapped);
            // Fixed at construction, so a change to demo mode afterwards does not alter the label.
            LogoutText = this.applicationStateManager.IsInDemoMode ? GetString("ExitDemoMode", IsAndroid) : GetString("LogOut", IsAndroid);
            // The throttled wrapper runs the async PIN handler. The toggle's old and new values
            // are compared inside OnPinEnabledChanged, not here.
            IsPinEnabledChangedCommand = new ThrottledCommand(() => OnPinEnabledChanged());
            ResetPinCommand = new Command(OnResetPinTapped);
            SetAccessibility();

            // Outside debug or staging builds, or in demo mode, these get-only commands are never
            // assigned and stay null.
            if (TestToolsOptionsVisible)
            {
                ViewCacheBrowserCommand = new ThrottledCommand(() => ViewCacheBrowser());
                DeepLinkBuilderCommand = new ThrottledCommand(() => NavigateDeeplinkBuilder());
                CrashNowCommand = new ThrottledCommand(() => CrashNow());
                InvalidateAuthTokenCommand = new ThrottledCommand(() => InvalidateAuthToken());
            }
        }

        private async Task NavigateDeeplinkBuilder()
        {
            await this.NavigationService.SafeNavigateAsync("DeepLinkBuilderPage");
        }

        /// <summary>
        /// Each title is the localized "View" word, a space, then the localized name of the target.
        /// The About title formats the brand name into its resource.
        /// </summary>
        private void SetAccessibility()
        {
            AccessiblePrivacyPolicyTitle = $"{Common.ResourceHelper.GetString("View")} {Common.ResourceHelper.GetString("PrivacyPolicy")}";
            AccessibleTermsOfUseTitle = $"{Common.ResourceHelper.GetString("View")} {Common.ResourceHelper.GetString("TermsOfUse")}";
            AccessibleAboutBrandTitle = $"{Common.ResourceHelper.GetString("View")} {GetFormattedString("AboutBrandFormat", App.BrandName)}";
            AccessibleResetPinTitle = $"{Common.ResourceHelper.GetString("View")} {Common.ResourceHelper.GetString("ResetPin")}";
            AccessibleElectronicCommunicationTitle = $"{Common.ResourceHelper.GetString("View")} {Common.ResourceHelper.GetString("ElectronicCommunicationSettings")}";
        }

        /// <summary>
        /// Formats the app's version string through the "VersionXFormat" resource for display.
        /// </summary>
        private string GetAppVersion()
        {
            _ = Common.Environment.CurrentAPIEnvironment;
            var versionInfo = App.CurrentApp.AppVersion.ToString();
            return GetFormattedString("VersionXFormat", versionInfo);
        }

        public Command SaveClickedCommand { get; set; }

        public Command LogoutCommand { get; set; }
        public Command RemoveMyDataCommand { get; set; }
        public Command AboutBrandCommand { get; set; }
        public Command TermsOfUseCommand { get; set; }
        public Command PrivacyPolicyCommand { get; set; }
        public Command OptedElectronicCommunicationCommand { get; set; }
        public ICommand IsPinEnabledChangedCommand { get; set; }
        public ICommand ResetPinCommand { get; set; }
        public ThrottledCommand ViewCacheBrowserCommand { get; }
        public ThrottledCommand CrashNowCommand { get; }
        public ThrottledCommand DeepLinkBuilderCommand { get; }
        public ThrottledCommand InvalidateAuthTokenCommand { get; }

        public string AppVersion { get; set; }

        public IEnumerable Languages { get; private set; }

        public override string Page => "Settings";

        /// <summary>
        /// True only when not in demo mode and the environment is debug or staging; it gates the
        /// test tool commands.
        /// </summary>
        public bool TestToolsOptionsVisible => !applicationStateManager.IsInDemoMode && Common.Environment.IsDebugOrStagingEnvironment;

        public IList<CommunicationSettingsViewModel> CommunicationSettings
        {
            get => communicationSettings;
            set => SetProperty(ref communicationSettings, value);
        }

        public bool IsAllowNotificationsMessageVisible
        {
            get => isAllowNotificationsMessageVisible;
            set => SetProperty(ref isAllowNotificationsMessageVisible, value);
        }

        public string LogoutText { get; }

        public string AllowNotificationsButtonText
        {
            get => allowNotificationsButtonText;
            set => SetProperty(ref allowNotificationsButtonText, value);
        }

        /// <summary>
        /// The setter stores the old value before SetProperty. This lets OnPinEnabledChanged tell
        /// an enable from a disable. Example: stored true, user switches off, so
        /// previousIsPinEnabled becomes true and isPinEnabled false, which leads to the removal
        /// challenge.
        /// </summary>
        public bool IsPinEnabled
        {
            get => isPinEnabled;
            set
            {
                previousIsPinEnabled = isPinEnabled;
                SetProperty(ref isPinEnabled, value);
            }
        }

        /// <summary>
        /// LoadSecuritySettings also writes this to the stored state, so a reload is not mistaken
        /// for a user toggle.
        /// </summary>
        private bool previousIsPinEnabled = false;

        public bool IsRemoveMyAccountEnabled
        {
            get => isRemoveMyAccountEnabled;
            set => SetProperty(ref isRemoveMyAccountEnabled, value);
        }

        public bool IsSecuritySectionVisible
        {
            get => isSecuritySectionVisible;
            set => SetProperty(ref isSecuritySectionVisible, value);
        }

        public bool? IsElectronicCommunication

        {
            get => isElectronicCommunication;
            set => SetProperty(ref isElectronicCommunication, value);
        }

        public ICommand AllowNotificationCommand
        {
            get => allowNotificationCommand;
            set => SetProperty(ref allowNotificationCommand, value);
        }

        /// <summary>
        /// The three Load calls start observable subscriptions that are not awaited. Only the
        /// opt-out check and then the iOS permission check are awaited, in that order. The user is
        /// refreshed from the service here, unlike the cached user used on resume and back.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            LoadSecuritySettings();
            LoadElectronicCommunicationSettings();
            LoadCommunicationSettings(UserProvider.Refresh());
            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Settings");
            await CheckUserOptOutStatus();
            await VerifyNotificationPermission();
        }

        /// <summary>
        /// Re-checks notification permission on every resume. The preference list is reloaded only
        /// when the cached user's preferences no longer match the snapshot. Errors from either step
        /// go to OnApiError.
        /// </summary>
        public async void RefreshOnResume()
        {
            try
            {
                await VerifyNotificationPermission();

                if (originalSettings == null)
                {
                    return;
                }

                // SequenceEqual compares position by position. The user's preference order is
                // therefore checked against a snapshot whose order comes from the config side of
                // the join in CreateCommunicationSettingsList.
                if (!UserProvider.CurrentUser.CommunicationPreferences.Select(pref => pref.Preference).SequenceEqual(originalSettings))
                {
                    // Reloads from the cached user without a network call for the user, though the
                    // config is still refreshed, and then clears the dirty state.
                    IsBusy = true;
                    LoadElectronicCommunicationSettings();
                    LoadCommunicationSettings(Observable.Return(UserProvider.CurrentUser));
                    DisableSave();
                }
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
        }

        // Throttled
        async Task OnPinEnabledChanged()
        {
            // Equal values mean the setter ran without a real change, or a load synced both
            // fields, so no PIN flow is started.
            if (isPinEnabled != previousIsPinEnabled)
            {
                string oaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.SECURITY_PIN_TOGGLED(oaeUserId, IsPinEnabled);

                // We are in the process of disabling the pin
                if (previousIsPinEnabled)
                {
                    // Disabling requires passing a PIN challenge first. OnPinRemoved receives the
                    // result and does the actual removal.
                    var parameters = new NavigationParameters();
                    parameters.Add("pinScreenState", PinScreenState.Challenge);
                    parameters.Add("pinScreenTitleState", PinScreenState.RemovePIN);
                    parameters.Add("pinCallback", new Func<PinChallengeResult, Task<bool>>(OnPinRemoved));
                    await NavigationService.SafeNavigateAsync("PinEntryPage", parameters, true);
                }
                else
                {
                    // Enabling opens the PIN page in its initial state without a callback. The
                    // toggle keeps its new value until a later LoadSecuritySettings call re-reads
                    // the stored state.
                    var parameters = new NavigationParameters();
                    parameters.Add("pinScreenState", PinScreenState.Initial);
                    await NavigationService.SafeNavigateAsync("PinEntryPage", parameters, true);
                }
            }
        }

        private void OnResetPinTapped(object obj)
        {
            // Does nothing when the PIN is off. The navigation task is discarded, so this handler
            // returns before the page opens.
            if (isPinEnabled)
            {
                string oaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.SECURITY_PIN_RESET(oaeUserId);
                var parameters = new NavigationParameters();
                parameters.Add("pinCallback", new Func<PinChallengeResult, Task<bool>>(OnPinReseted));
                parameters.Add("pinScreenState", PinScreenState.ResetPin);
                _ = this.NavigationService.SafeNavigateAsync("PinEntryPage", parameters, true);
            }
        }

        private void OnOptedElectronicCommunicationTapped(object obj)
        {
            _ = this.NavigationService.SafeNavigateAsync("ElectronicCommunicationPage", null, true);
        }

        /// <summary>
        /// Records analytics only on Success. It returns true for Success or Canceled and false for
        /// any other result.
        /// </summary>
        private async Task<bool> OnPinReseted(PinChallengeResult challengeResult)
        {
            if (challengeResult == PinChallengeResult.Success)
            {
                var oaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                SegmentAnalytics.SECURITY_PIN_RESET_CONFIRMED(oaeUserId);
            }
            return challengeResult == PinChallengeResult.Success || challengeResult == PinChallengeResult.Canceled;
        }

        /// <summary>
        /// On success the steps run in order: remove the stored PIN, set the bypass flag, unlock
        /// the secure services, then reload security settings. The reload makes the toggle and
        /// previousIsPinEnabled match the stored state. Other results change nothing here.
        /// </summary>
        private async Task<bool> OnPinRemoved(PinChallengeResult challengeResult)
        {
            if (challengeResult == PinChallengeResult.Success)
            {
                await securityRepository.RemovePin();
                await securityRepository.SetPinBypass(true);
                NavigationService.GetSecureServices().Unlock();
                LoadSecuritySettings();
            }
            return challengeResult == PinChallengeResult.Success || challengeResult == PinChallengeResult.Canceled;
        }

        async void Logout()
        {
            await logoutService.Logout();
        }

        async void RemoveMyData()
        {
            await this.navigationService.SafeNavigateAsync("RemoveMyDataPage");
        }

        /// <summary>
        /// The try block covers only scheduling the confirmation on the main thread, not showing
        /// it. The finally block always sends the settings analytics event.
        /// </summary>
        private void SaveSuccessful()
        {
            try
            {
                ThreadHelper.RunOnMainThread(async () =>
                {
                    await ModalService.DisplayChangesSavedAsync();
                });
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }
            finally
            {
                // Each channel flag defaults to false when that channel has no row. Example: rows
                // Email=true and SMS=false only give push=false, email=true, sms=false,
                // voice=false.
                var pushNotifications = false;
                var pushNotificationsSetting = CommunicationSettings.FirstOrDefault(x => x.Communication == CommunicationPreference.PushNotifications);
                if (pushNotificationsSetting != null)
                {
                    pushNotifications = pushNotificationsSetting.Preference;
                }

                var email = false;
                var emailSetting = CommunicationSettings.FirstOrDefault(x => x.Communication == CommunicationPreference.Email);
                if (emailSetting != null)
                {
                    email = emailSetting.Preference;
                }

                var sms = false;
                var smsSetting = CommunicationSettings.FirstOrDefault(x => x.Communication == CommunicationPreference.SMS);
                if (smsSetting != null)
                {
                    sms = smsSetting.Preference;
                }

                var voiceCall = false;
                var voiceCallSetting = CommunicationSettings.FirstOrDefault(x => x.Communication == CommunicationPreference.VoiceCall);
                if (voiceCallSetting != null)
                {
                    voiceCall = voiceCallSetting.Preference;
                }

                var origin = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

                SegmentAnalytics.SETTINGS_UPDATED(origin, pushNotifications, email, sms, voiceCall);
            }
        }

        void OnSaveClicked()
        {
            // Flow: refresh the user, then for the emitted user clone it, swap in the edited
            // preferences, send the update, and copy the preferences into the cached user only
            // after the update succeeds.
            Log.Trace(this);

            try
            {
                IsBusy = true;
                UserProvider
                    .Refresh()
                    .Subscribe(
                        async u =>
                        {
                            // A JSON deep clone keeps the cached user unchanged if UpdateUser
                            // throws.
                            User userClone = UserProvider.CurrentUser.DeepCloneJson();
                            userClone.CommunicationPreferences =
                                CommunicationSettings.Select(ToUserCommunicationPreference).ToArray();

                            try
                            {
                                await UserProvider.UpdateUser(userClone);
                                UserProvider.CurrentUser.CommunicationPreferences = userClone.CommunicationPreferences;
                                SaveSuccessful();

                            }
                            catch (Exception apiException)
                            {
                                // On failure, Save is re-enabled and the error shown on the main
                                // thread. EnableSave sets IsDirty directly because the snapshot
                                // already equals the toggles, so a comparison would report no
                                // change.
                                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                                {
                                    EnableSave();
                                    OnApiError(apiException);
                                });
                            }
                        },
                        OnApiError);

                // Subscribe does not wait for the async lambda's UpdateUser. The snapshot is reset
                // to the current toggles, IsBusy is cleared and Save is disabled before the server
                // answers.
                CommunicationSettingsLoaded(CommunicationSettings);
                DisableSave();
            }
            catch (Exception ex)
            {
                // Covers exceptions thrown while setting up the subscription, leaving Save
                // available so the user can retry.
                EnableSave();
                OnApiError(ex);
            }
        }

        void EnableSave()
        {
            ToggleSaveButton(true);
        }

        void DisableSave()
        {
            ToggleSaveButton(false);
        }

        /// <summary>
        /// IsDirty drives both the Save button and the prompt in HandleBackButton. Setting it here
        /// without notifying the command would leave the button state stale.
        /// </summary>
        void ToggleSaveButton(bool enabled)
        {
            IsDirty = enabled;
            SaveClickedCommand.ChangeCanExecute();
        }

        bool CanSave()
        {
            return IsDirty;
        }

        /// <summary>
        /// Compares the live toggles with the snapshot position by position. The command is
        /// notified only when the dirty state flips. Example: snapshot [true,false] and the user
        /// turns the second on gives dirty. Turning it back off again gives clean.
        /// </summary>
        void CommunicationSettingsChanged()
        {
            var isDirty = !CommunicationSettings
                .Select(cs => cs.Preference)
                .SequenceEqual(originalSettings);

            if (isDirty != IsDirty)
            {
                IsDirty = isDirty;
                SaveClickedCommand.ChangeCanExecute();
            }
        }

        /// <summary>
        /// Assigns previousIsPinEnabled before the backing field and bypasses the IsPinEnabled
        /// setter. Both therefore hold the stored value, and a later check in OnPinEnabledChanged
        /// sees no change.
        /// </summary>
        private void LoadSecuritySettings()
        {
            Observable.FromAsync(securityRepository.IsPinSet).Subscribe(isPinSet =>
              {
                  previousIsPinEnabled = isPinSet;
                  SetProperty(ref isPinEnabled, isPinSet, nameof(IsPinEnabled)); // the stored state, not a user's toggle
                  // Shown only when the current user has a non-empty LastFourSSN; a null user
                  // gives false.
                  IsSecuritySectionVisible = UserProvider.CurrentUser?.LastFourSSN.IsNotEmpty() ?? false;
              });
        }

        /// <summary>
        /// Zip pairs the config emission with the user emission, so the list is built only when
        /// both have arrived. An error from either source goes to OnApiError.
        /// </summary>
        void LoadCommunicationSettings(IObservable<User> userObservable)
        {
            configProvider
                .Refresh()
                .Zip(userObservable,
                    (config, user) =>
                        CreateCommunicationSettingsList(config, user))
                .Subscribe(CommunicationSettingsLoaded, OnApiError);
        }

        /// <summary>
        /// The single place the snapshot is reset and IsBusy cleared. It is reached from every load
        /// and, right after subscribing, from OnSaveClicked.
        /// </summary>
        void CommunicationSettingsLoaded(IList<CommunicationSettingsViewModel> commSettings)
        {
            SegmentAnalytics.TRACK_USER_NOTIFICATION_SETTINGS(UserProvider.CurrentUser.OaeUserId.ToString(), commSettings);
            originalSettings = commSettings.Select(cs => cs.Preference).ToList(); // clone and save original
            CommunicationSettings = commSettings;

            IsBusy = false;
        }

        /// <summary>
        /// An inner join on the channel drops any channel present on only one side. Display text
        /// comes from config and the flag from the user. Rows follow config order. Example: config
        /// [Email, SMS, Push] and user [SMS, Email] give rows Email, SMS.
        /// </summary>
        IList<CommunicationSettingsViewModel> CreateCommunicationSettingsList(Config config, User user)
        {
            return config.CommunicationPreferences
                            .Join(user.CommunicationPreferences,
                                ccp => ccp.Communication,
                                ucp => ucp.Communication,
                                (ccp, ucp) => new CommunicationSettingsViewModel(ccp.Communication, ccp.DisplayText, ucp.Preference, communicationSettingsChangedCommand))
                            .ToList();
        }

        private async void OpenAboutPage()
        {
            await NavigationService.NavigateAsync("AboutPage", null, true);
        }

        private void OnExternalPageTapped(string url)
        {
            // Read through null-conditionals, so a missing user does not stop the link from
            // opening.
            var origin = Convert.ToString(UserProvider?.CurrentUser?.OaeUserId);

            // Track webview open
            SegmentAnalytics.TrackOpenExternalWebview(origin, url, Page);

            try
            {
                // An exception from opening the URL is routed to OnApiError. The click analytics
                // below is still sent afterwards.
                browser.OpenUrl(url);
            }
            catch (Exception ex)
            {
                OnApiError(ex);
            }

            SegmentAnalytics.SETTINGS_LINK_CLICKED(origin);
        }

        /// <summary>
        /// Copies back only the channel and the flag; display text stays on the row view model.
        /// </summary>
        UserCommunicationPreference ToUserCommunicationPreference(CommunicationSettingsViewModel csvm)
        {
            return new UserCommunicationPreference
            {
                Communication = csvm.Communication,
                Preference = csvm.Preference
            };
        }

        private LanguageListCellViewModel CreateLanguageListCellViewModel(Language language)
        {
            // Reads the stored preference, defaulting to "ENGLISH". Only an uppercased "SPANISH"
            // selects the Spanish culture; any other value selects English.
            CultureInfo currentCulture = (Preferences.Get("User_Preferred_Language", "ENGLISH")?.ToUpper() == "SPANISH" ? LanveDor.Common.ResourceHelper.SPANISH_CULTURE : LanveDor.Common.ResourceHelper.ENGLISH_CULTURE);
            LanguageListCellViewModel vm = new LanguageListCellViewModel {
                Item = language,
                IsSelected = language.Culture.Equals(currentCulture),
                CellTabIndex = "-150",
                IsEnabled = !applicationStateManager.IsInDemoMode
            };
            vm.IsSelectedChanged += OnLanguageSelectionChange;
            return vm;
        }

        /// <summary>
        /// Acts only after the user confirms. The outer catch logs anything thrown, including by
        /// the confirmation dialog.
        /// </summary>
        private async void OnLanguageSelectionChange(object sender, Language language)
        {
            try
            {
                Log.Trace(this);

                if (await modalService.DisplayChangeLanguageRequestAsync())
                {
                    IsBusy = true;
                    try
                    {
                        // Stored uppercased to match the uppercase comparison in
                        // CreateLanguageListCellViewModel.
                        Preferences.Set("User_Preferred_Language", language.ResourceKey.ToUpper());
                        SegmentAnalytics.TRACK_USER_LANGUAGE(UserProvider.CurrentUser.OaeUserId.ToString(), language.ResourceKey.ToUpper());

                        Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                        {
                            await navigationService.NavigateAsync("app:///MainNavigationPage/Navigation/HomeMainPage");
                        });
                    }
                    catch (Exception ex)
                    {
                        OnApiError(ex);
                    }
                    finally
                    {
                        // Runs as soon as the navigation is queued, before it finishes, so IsBusy
                        // is cleared first.
                        IsBusy = false;

                        var origin = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
                        SegmentAnalytics.LANGUAGE_SWITCHED(origin, language.ResourceKey);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Runs on iOS only. The message shows for any status other than Allowed. The button then
        /// either opens the device settings or triggers OnAllowClicked.
        /// </summary>
        private async Task VerifyNotificationPermission()
        {
            if (!IsiOS)
            {
                return;
            }
            var notificationPermissionStatus = await Permissions.GetNotificationPermissionStatus();
            IsAllowNotificationsMessageVisible = notificationPermissionStatus != PermissionStatus.Allowed;
            if (IsAllowNotificationsMessageVisible)
            {
                var isDeniedOrRestricted = notificationPermissionStatus == PermissionStatus.Denied;
                // On iOS 9 or lower with a status other than Denied, an Undetermined status is
                // treated like Denied once the AllowedPushNotificationsOniOS9 event has been
                // recorded. Any other status leaves the button as "AllowNotifications".
                if (isiOS9OrLower && !isDeniedOrRestricted)
                {
                    var hasAlreadyPromptedForPermission = notificationPermissionStatus == PermissionStatus.Undetermined;
                    if (hasAlreadyPromptedForPermission)
                    {
                        hasAlreadyPromptedForPermission = await EventsRepository.HasHappened(AppEvents.AllowedPushNotificationsOniOS9, true);
                    }
                    isDeniedOrRestricted = hasAlreadyPromptedForPermission;
                }
                AllowNotificationsButtonText = GetString(isDeniedOrRestricted ? "GoToiOSSettings" : "AllowNotifications", false);
                AllowNotificationCommand = isDeniedOrRestricted ? new Command(Permissions.GoToDeviceNotificationSettings) : new Command(OnAllowClicked);
            }
        }

        /// <summary>
        /// While dirty, the back press is consumed at once and the leave-without-saving prompt runs
        /// afterwards. On Android, confirming reloads the rows from the cached user and clears the
        /// dirty state.
        /// </summary>
        public override bool HandleBackButton()
        {
            if (IsDirty)
            {
                try
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (!await ModalService.DisplayLeaveWithoutSavingAlertAsync())
                        {
                            return;
                        }

                        if (IsAndroid)
                        {
                            LoadCommunicationSettings(Observable.Return(UserProvider.CurrentUser));
                            DisableSave();
                        }
                    });
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                // Returns true before the prompt is answered, so the base handler never runs while
                // edits are unsaved.
                return true;
            }

            // When clean, an open snackbar is dismissed in place of leaving the page.
            if (SnackbarService.DismissSnackbar())
            {
                return true;
            }

            return base.HandleBackButton();
        }

        async Task CrashNow()
        {
            // Throws on purpose after confirmation; nothing in this method catches it.
            var confirmed = await modalService.ConfirmCrashApp();
            if (confirmed)
            {
                throw new TestException();
            }
        }

        /// <summary>
        /// Passing None opens a picker, and a None result from the picker ends the method.
        /// Providers are resolved on each call. Every exception, including a token value not
        /// present in the dictionary, is logged and swallowed.
        /// </summary>
        async Task InvalidateAuthToken(AuthToken selectedAuthToken = AuthToken.None)
        {
            try
            {
                var authToken = selectedAuthToken;
                var tokens = new Dictionary<AuthToken, ITokenProvider>()
                {
                    { AuthToken.MobileAPI, App.CurrentApp.Resolve<IAuthTokenProvider>() },
                    { AuthToken.ReferralAPI, App.CurrentApp.Resolve<IReferralTokenProvider>() },
                    { AuthToken.SchedulingAPI, App.CurrentApp.Resolve<ISchedulingTokenProvider>() },
                };

                if (authToken == AuthToken.None)
                {
                    authToken = await modalService.InvalidateAuthToken();
                }

                if (authToken == AuthToken.None)
                {
                    return;
                }

                switch (await modalService.ConfirmInvalidateAuthToken(authToken))
                {
                    case ExpireAction.In30s:
                        // Waits 30,000 ms and then calls this method again on the main thread with
                        // the chosen token. That skips the picker, but the confirmation is asked
                        // again.
                        await Task
                            .Delay(EXPIRY_DELAY)
                            .ContinueWith(t => Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => await InvalidateAuthToken(authToken)));
                        break;

                    case ExpireAction.Now:
                        // AllTokens scrambles all three providers in the dictionary; any other
                        // choice scrambles just its own provider.
                        if (authToken == AuthToken.AllTokens)
                        {
                            foreach (var pair in tokens)
                            {
                                ScrambleToken(pair.Value);
                            }
                        }
                        else
                        {
                            ScrambleToken(tokens[authToken]);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void LoadElectronicCommunicationSettings()
        {
            // Reads a single flag from a deep clone, giving null when there is no user.
            var userData = UserProvider?.CurrentUser?.DeepCloneJson();
            IsElectronicCommunication = userData?.DesireElectronicCommunication;
        }

        void ScrambleToken(ITokenProvider tokenProvider)
        {
            // Only non-empty tokens are replaced, so a provider with no token stays empty.
            if (tokenProvider.Token.IsNotEmpty())
            {
                tokenProvider.Token = $"test_tool_expired_token";
            }
        }

        /// <summary>
        /// Sends a GET with the opt-out API key header and the user's CRM employee id as a query
        /// parameter. Only a success status with status "requested" disables account removal. Any
        /// other outcome leaves the flag as it was, and errors go to OnApiError.
        /// </summary>
        private async Task CheckUserOptOutStatus()
        {
            try
            {
                var optOutUrlProv = App.CurrentApp.Resolve<IOptOutUrlProvider>();

                var client = new HttpClient();
                client.DefaultRequestHeaders.Add("x-api-key", optOutUrlProv.OptOutHeaderKey);
                var response = await client.GetAsync(optOutUrlProv.OptOutUrl +
                    "?userId=" + UserProvider.CurrentUser.CrmEmployeeId);

                // The body is read only for a success status; the empty string is never parsed.
                var responseContent = response.IsSuccessStatusCode ? await response.Content.ReadAsStringAsync() : string.Empty;

                if (response.IsSuccessStatusCode)
                {
                    var optoutResponse = JsonConvert.DeserializeObject<OptoutResponse>(responseContent);

                    if (optoutResponse.status.Equals("requested"))
                    {
                        IsRemoveMyAccountEnabled = false;
                    }
                }
            }
            catch(Exception ex)
            {
                OnApiError(ex);
            }
        }

        // ThrottledCommand
        private async Task ViewCacheBrowser()
        {
            // Reachable only through ViewCacheBrowserCommand, which exists only when test tools
            // are visible.
            await this.navigationService.SafeNavigateAsync("CacheBrowserPage");
        }
    }
}
