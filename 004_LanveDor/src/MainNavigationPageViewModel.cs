/*
 * Backs the app's side menu. It builds the MenuButtons list, marks as pressed the button whose
 * command parameter equals the selected page, and shows the current user's name and formatted
 * employee number. The menu is rebuilt from scratch on the main thread in three cases: in the
 * constructor, after the UI config loads, and when a UserChangedEvent reports a refer-a-friend
 * change. Menu taps go through NavigateCommand, which records the new page and the previous one.
 * The previous page restores the highlight when SelectMenuItemEvent arrives with an empty page.
 * The constructor also stores this instance's navigation service on App.MasterNavigation.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using LanveDor.Common;
using LanveDor.Environment;
using LanveDor.Events;
using LanveDor.Extensions;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using LanveDor.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using Device = Xamarin.Essentials.DeviceInfo;

namespace LanveDor
{
    public class MainNavigationPageViewModel : NavigationAwareViewModelBase, IRefreshableOnResume
    {
        string name;
        string employeeId;
        /// <summary>
        /// Set while Navigate is in progress, so taps during that time are dropped.
        /// </summary>
        bool clicked;

        private IApplicationStateManager ApplicationStateManager { get; }

	 	public ObservableCollection<MenuButton> MenuButtons { get; private set; }

        public MainNavigationPageViewModel
        (
            INavigationService navigationService,
            IApplicationManager applicationManager,
            IUserProvider userProvider,
            IUIConfigProvider uiConfigProvider,
            IApplicationStateManager applicationStateManager
        )
        : base(navigationService, userProvider)
        {
            ApplicationManager = applicationManager;
            // This is a static assignment, so the most recently constructed instance's navigation
            // service is the one stored.
            App.MasterNavigation = NavigationService;
            NavigateCommand = new DelegateCommand<string>(Navigate);
            MenuButtons = new ObservableCollection<MenuButton>();
            this.uiConfigProvider = uiConfigProvider;
            ApplicationStateManager = applicationStateManager;

            // Started without awaiting. Unless GetUIConfig finishes synchronously, the LoadMenu
            // call below runs with uiConfig still null, so the accessibility entry appears only
            // after GetUIConfig rebuilds the menu.
            GetUIConfig().ConfigureAwait(false);
            LoadMenu();

            // SelectMenuItemEvent stays subscribed for the instance's lifetime. UserChanged is
            // subscribed only here and is removed in OnNavigatedFrom.
            EventAggregator.GetEvent<SelectMenuItemEvent>().Subscribe(ToggleSelectedItem);
            EventAggregator.GetEvent<UserChangedEvent>().Subscribe(UserChanged);
        }

        #region Properties

        public DelegateCommand<string> NavigateCommand { get; set; }

        private bool isPresentedVal;

        public bool IsPresentedVal
        {
            get { return isPresentedVal; }
            set { SetProperty(ref isPresentedVal, value); }
        }

        /// <summary>
        /// The route of the currently selected menu item; it is null until the first selection.
        /// </summary>
        public override string Page => page;

        string page;
        /// <summary>
        /// The page selected before the current one; ToggleSelectedItem restores it when given an
        /// empty page.
        /// </summary>
        string previousPage;
        public readonly IUIConfigProvider uiConfigProvider;
        UIConfig uiConfig;

        public string Name
        {
            get { return name; }
            set { SetProperty(ref name, value); }
        }

        public string EmployeeId
        {
            get { return employeeId; }
            set { SetProperty(ref employeeId, value); }
        }

        public IApplicationManager ApplicationManager { get; }

        #endregion

        #region Overrides

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            Log.Trace(this);
            // Only UserChanged is removed; SelectMenuItemEvent handling continues after leaving.
            EventAggregator.GetEvent<UserChangedEvent>().Unsubscribe(UserChanged);
            base.OnNavigatedFrom(parameters);
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            Log.Trace(this);
            // Sometimes the user updates backend data,
            // then we'd like to refresh user info
            RefreshUserNameAndId();

            // Home is highlighted on every arrival, but the page field is not changed, so Page
            // keeps its earlier value.
            UpdateMenuButtonsState("app:///MainNavigationPage/Navigation/HomeMainPage");
            base.OnNavigatedTo(parameters);
        }

        public void OnMenuOpened()
        {
            // The OAE id is converted to a string for the menu-opened event.
            string oaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

            SegmentAnalytics.MENU_OPENED(oaeUserId);
        }

        async Task GetUIConfig()
        {
            // Cached data is refreshed through RefreshWithCache, otherwise through Refresh. Either
            // result replaces uiConfig, and the menu is then rebuilt so the accessibility flag
            // takes effect.
            if (uiConfigProvider.HasCachedData())
            {
                uiConfig = await uiConfigProvider.RefreshWithCache();
            }
            else
            {
                uiConfig = await uiConfigProvider.Refresh();
            }

            LoadMenu();
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            Log.Trace(this);
            await base.InitializeAsync(parameters);
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Empty override, so this view model does no snackbar cleanup of its own.
        /// </summary>
        internal override void CleanupSnackbars()
        {
        }

        /// <summary>
        /// On resume, only the name and employee id are refreshed; the menu is not rebuilt.
        /// </summary>
        public void RefreshOnResume()
        {
            RefreshUserNameAndId();
        }

        async void Navigate(string page)
        {
            Log.Trace(this, parameter: page);

            // A second tap while navigation is in progress returns here. The finally block resets
            // the flag even when navigation throws.
            if (clicked)
            {
                return;
            }
            clicked = true;

            try
            {
                // The highlight moves before navigation starts.
                ToggleSelectedItem(page);
                await NavigationService.SafeNavigateAsync(page);
            }
            catch (Exception error)
            {
               OnApiError(error);
            }
            finally
            {
                clicked = false;
                // Runs in finally, so the menu item is tracked even when navigation fails. Taps
                // dropped by the guard are not tracked.
                TrackSegmentAnalytics(page);
            }
        }

        public void TrackSegmentAnalytics(string Page)
        {
            string oaeUserId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);

            SegmentAnalytics.MENU_ITEM_OPENED(oaeUserId, Page);
        }
        void ToggleSelectedItem(string page)
        {
            // A non-empty page becomes the selection and the old one is kept as previous; an empty
            // page reverts to previous. Example: Home, then Navigate("Navigation/ProfilePage"),
            // then an empty SelectMenuItemEvent leaves page back at Home.
            if (page.IsNotEmpty())
            {
                previousPage = this.page;
                this.page = page;
            }
            else
            {
                this.page = previousPage;
            }

            Log.Trace(this, parameter: this.page);

            // Copied to a local so the queued main-thread update uses the selection as it is now,
            // even if page changes before the callback runs.
            var selectedPage = this.page;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                UpdateMenuButtonsState(selectedPage);
            });
        }

        void UpdateMenuButtonsState(string selectedPage)
        {
            foreach (var button in MenuButtons)
            {
                 // Exact string match against the command parameter. If nothing matches, for
                 // example an unknown route, every button ends up Normal.
                 if (button.Button.CommandParameter?.ToString() == selectedPage)
                {
                    button.Button.State = ControlState.Pressed;
                }
                else
                {
                    button.Button.State = ControlState.Normal;
                }
            }
        }

        void RefreshUserNameAndId()
        {
            Name = GetUserName();
            EmployeeId = GetEmployeeId();
        }

         void UserChanged(UserChangedEventArgs args)
        {
            RefreshUserNameAndId();

            // Name and id are always refreshed. The menu is rebuilt only when refer-a-friend
            // support changed, because that flag decides whether the Referrals entry exists.
            if(args.SupportsReferAFriendChanged)
            {
                LoadMenu();
                UpdateMenuButtonsState(page);
            }
        }

        string GetEmployeeId()
        {
            // A null user or a blank number yields an empty string. Otherwise, the number is
            // inserted into the EmployeeIdFormat resource string.
            var employeeNumber = UserProvider.CurrentUser?.EmployeeNumber;
            if (!string.IsNullOrWhiteSpace(employeeNumber))
            {
                return GetFormattedString("EmployeeIdFormat", employeeNumber);
            }
            return string.Empty;
        }

        string GetUserName()
        {
            return UserProvider.CurrentUser?.FullName;
        }

         void LoadMenu()
        {
            try
            {
                // The rebuild is queued on the main thread because the UI binds to MenuButtons.
                // The try only covers queuing the work.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    // Cleared first so each rebuild replaces the list. The order is Home, Profile,
                    // optional Favorites, Availability, optional Referrals, Resources (the only
                    // entry with a separator), Settings, Contact and an optional accessibility
                    // statement.
                    MenuButtons.ClearCollection();

                    // Home
                    MenuButtons.Add(new MenuButton
                    {
                        HasSeparator = false,
                        Button = new StateButton
                        {
                            Text = GetString("Home"),
                            Command = NavigateCommand,
                            CommandParameter = "app:///MainNavigationPage/Navigation/HomeMainPage",
                            NormalImage = "ic_home_black_24_px",
                            PressedImage = "ic_home_active_24_px"
                        }
                    });

                    // Profile
                    MenuButtons.Add(new MenuButton
                    {
                        HasSeparator = false,
                        Button = new StateButton
                        {
                            Text = GetString("MyProfile"),
                            Command = NavigateCommand,
                            CommandParameter = "Navigation/ProfilePage",
                            NormalImage = "ic_account_circle_black_24_px",
                            PressedImage = "ic_account_circle_active_24_px",
                        }
                    });

                    // Favoritos
                    if (FeatureToggleRegistry.ContainsEnabled(Feature.ShowFavoriteJobs))
                    {
                        // Shown only while the ShowFavoriteJobs feature is enabled at rebuild
                        // time.
                        MenuButtons.Add(new MenuButton
                        {
                            HasSeparator = false,
                            Button = new StateButton
                            {
                                Text = GetString("Favorites"),
                                Command = NavigateCommand,
                                CommandParameter = "Navigation/FavoritesPage",
                                NormalImage = "ic_star_circle_black_24_px",
                                PressedImage = "ic_star_circle_active_24_px"
                            },
                        });
                    }

                    // Disponibilidad
                    MenuButtons.Add(new MenuButton
                    {
                        HasSeparator = false,
                        Button = new StateButton
                        {
                            Text = GetString("Availability"),
                            Command = NavigateCommand,
                            CommandParameter = "Navigation/AvailabilityPage",
                            NormalImage = "ic_date_range_black_24_px",
                            PressedImage = "ic_date_range_active_24_px",
                        }
                    });

                    // Referidos
                    if ((UserProvider.CurrentUser?.BranchSupportsReferAFriend ?? false) ||
                            ApplicationStateManager.IsInDemoMode)
                    {
                        // Shown when the user's branch supports referrals, or whenever demo mode
                        // is on, even with no current user.
                        MenuButtons.Add(new MenuButton
                        {
                            HasSeparator = false,
                            Button = new StateButton
                            {
                                Text = GetString("ReferAndEarn"),
                                Command = NavigateCommand,
                                CommandParameter = "Navigation/ReferralsPage",
                                NormalImage = "ic_refer_inactive",
                                PressedImage = "ic_refer_active"
                            },
                        });
                    }

                    // Recursos
                    MenuButtons.Add(new MenuButton
                    {
                        HasSeparator = true,
                        Button = new StateButton
                        {
                            Text = GetString("Resources"),
                            Command = NavigateCommand,
                            CommandParameter = "Navigation/ResourcesPage",
                            NormalImage = "ic_resources_inactive",
                            PressedImage = "ic_resources_active"
                        },
                    });

                    // Ajustes
                    MenuButtons.Add(new MenuButton
                    {
                        HasSeparator = false,
                        Button = new StateButton
                        {
                            Text = GetString("Settings"),
                            Command = NavigateCommand,
                            CommandParameter = "Navigation/SettingsPage",
                            NormalImage = "ic_settings_black_24_px",
                            PressedImage = "ic_settings_active_24_px",
                        }
                    });

                    // Contáctenos
                    MenuButtons.Add(new MenuButton
                    {
                        HasSeparator = false,
                        Button = new StateButton
                        {
                            Text = GetString("ContactUs"),
                            Command = NavigateCommand,
                            CommandParameter = "Navigation/ContactPage",
                            NormalImage = "ic_chat_bubble_black_24_px",
                            PressedImage = "ic_chat_bubble_active_24_px",
                        }
                    });

                    // Hidden while uiConfig is still null, so this entry depends on GetUIConfig
                    // having completed.
                    if (uiConfig?.ShowADAMessage ?? false)
                    {
                        MenuButtons.Add(new MenuButton
                        {
                            HasSeparator = false,
                            Button = new StateButton
                            {
                                Text = GetString("AccessbilityStatement"),
                                Command = NavigateCommand,
                                CommandParameter = "Navigation/AccessibilityStatementPage",
                                NormalImage = "ic_accessibility_statement",
                                PressedImage = "ic_accessibility_statement_active",
                            }
                        });
                    }
                });
            }
            catch (Exception er)
            {
                Log.Error(er);
            }
        }

        #endregion
    }
}
