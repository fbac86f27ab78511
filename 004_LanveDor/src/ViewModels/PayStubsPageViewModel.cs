/*
 * Loads the user's pay stubs each time this tab becomes active and turns each one into a display
 * item. It also sends taps on an item to a details page. On activation it sets IsBusy and
 * subscribes to GetPayStubs on the UserInitiated service. Results come back on the current
 * synchronization context, and OnPayStubsLoaded then rebuilds PayStubs, sets IsEmpty and clears
 * IsBusy. OnNavigatedTo reads the IsShortcut flag and records a screen view before calling the
 * base. Item taps are throttled through lastTapAt.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using LanveDor.Extensions;
using LanveDor.Resources;
using LanveDor.Services;
using LanveDor.Services.Providers;
using LanveDor.Views;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace LanveDor.ViewModels
{
    public class PayStubsPageViewModel : ChildTabbedPageViewModelBase
    {
        private ObservableRangeCollection<PayStubItemViewModel> payStubs;
        private bool isEmpty;
        private bool openedFromShortcut;
        private bool supportsReferAFriend;
        /// <summary>
        /// Starts at MinValue so the first tap is never throttled. Each accepted tap moves it to
        /// the current time.
        /// </summary>
        private DateTime lastTapAt = DateTime.MinValue;

        public PayStubsPageViewModel(INavigationService navigationService,
            IApiService<IPayStubService> payStubService,
            IUserProvider userProvider)
            : base("Navigation/ProfilePage", navigationService, userProvider)
        {
            PayStubService = payStubService;
            PayStubs = new ObservableRangeCollection<PayStubItemViewModel>();
            // The handler runs on every change of IsActive but loads only when it becomes true, so
            // each reactivation fetches again.
            IsActiveChanged += OnIsActiveChanged;
            PayStubItemTappedCommand = new DelegateCommand<PayStubItemViewModel>(OnPayStubItemTapped);
            ReferAFriendCommand = new DelegateCommand(ReferAFriend);
            PayStubsReferAFriendMessage = GetFormattedString("PayStubsReferAFriendMessage", App.CurrentApp.Brand.Name);
            // Read once here from the current user and not refreshed on activation.
            SupportsReferAFriend = userProvider.CurrentUser.BranchSupportsReferAFriend;
        }

        public override string Page => "Pay Stub List";

        public ObservableRangeCollection<PayStubItemViewModel> PayStubs
        {
            get => payStubs;
            set => SetProperty(ref payStubs, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether there are no pay stubs.
        /// </summary>
        public bool IsEmpty
        {
            get => isEmpty;
            set => SetProperty(ref isEmpty, value);
        }

        public bool SupportsReferAFriend
        {
            get => supportsReferAFriend;
            set => SetProperty(ref supportsReferAFriend, value);
        }

        public IApiService<IPayStubService> PayStubService { get; }
        public DelegateCommand<PayStubItemViewModel> PayStubItemTappedCommand { get; set; }
        public ICommand ReferAFriendCommand { get; private set; }
        public string PayStubsReferAFriendMessage { get; set; }

        public bool OpenedFromShortcut => openedFromShortcut;

        private void OnIsActiveChanged(object sender, EventArgs e)
        {
            if (IsActive)
            {
                IsBusy = true;
                PayStubService.UserInitiated.GetPayStubs()
                              .ObserveOn(SynchronizationContext.Current)
                              .Retry(2)
                              .Subscribe(OnPayStubsLoaded, OnApiError);
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                // When parameters is null the field keeps whatever value it had before.
                parameters.TryGetValue("IsShortcut", out openedFromShortcut);
            }

            SegmentAnalytics.TRACK_SCREEN_VIEW(UserProvider.CurrentUser.OaeUserId.ToString(), "Pay Stub List");

            base.OnNavigatedTo(parameters);
        }

        private void OnPayStubsLoaded(IEnumerable<Services.Models.PayStub> loadedPayStubs)
        {
            // Null or an empty sequence gives true. Three stubs give false.
            IsEmpty = (loadedPayStubs?.Any() == true) ? false : true;
            // Cleared first so a reload replaces the list instead of appending to it.
            PayStubs.Clear();

            if (loadedPayStubs != null)
            {
                PayStubs.AddRange(loadedPayStubs.Select(item =>
                {
                    var itemViewModel = new PayStubItemViewModel(NavigationService);

                    itemViewModel.Id = item.CheckId;
                    itemViewModel.Title = item.EmployerName;
                    itemViewModel.DateRange = $"{item.PeriodStartingDate.ToLocalizedString("d")} - {item.PeriodEndingDate.ToLocalizedString("d")}";
                    // Only iOS gets the long spoken-style range; other platforms get an empty
                    // string.
                    itemViewModel.AccessibilityDateRange = VisualDesign.IsiOS
                        ? $"{item.PeriodStartingDate.GetAccessibilityLongFormattedDate()} - {item.PeriodEndingDate.GetAccessibilityLongFormattedDate()}"
                        : string.Empty;
                    itemViewModel.GrossPay = item.GrossPay.ToCurrencyString();
                    itemViewModel.NetPay = item.NetPay.ToCurrencyString();
                    // Uses the fixed-point format with English culture whatever the UI language,
                    // so 37.5 hours shows as "37.50".
                    itemViewModel.Hours = item.TotalHours.ToString("F", Services.Models.Language.ENGLISH.Culture);
                    itemViewModel.AccessibilityViewTitle = GetFormattedString("ViewDisclosureButtonName", item.EmployerName);
                    itemViewModel.PayStub = item;

                    return itemViewModel;
                }), NotifyCollectionChangedAction.Add);
            }

            IsBusy = false;
        }

        private async void OnPayStubItemTapped(PayStubItemViewModel payStubItemViewModel)
        {
            // Drops taps within two seconds of the last accepted one. After a tap at 10:00:00, a
            // tap at 10:00:01.5 is ignored and one at 10:00:02 is accepted.
            if (DateTime.Now < lastTapAt.AddSeconds(2))
            {
                return;
            }

            var userId = Convert.ToString(UserProvider.CurrentUser.OaeUserId);
            SegmentAnalytics.PAYSTUB_OPENED(userId, payStubItemViewModel.GrossPay, payStubItemViewModel.NetPay, payStubItemViewModel.Hours);

            var navigationParameters = new NavigationParameters
            {
                {"payStubItem", payStubItemViewModel},
            };
            // Set before awaiting navigation, so repeat taps while the page opens are dropped.
            // Analytics above fire only for accepted taps.
            lastTapAt = DateTime.Now;
            await NavigationService.SafeNavigateAsync("PayStubDetailsPage", navigationParameters, false);
        }

        private async void ReferAFriend()
        {
            await NavigationService.SafeNavigateAsync("app:///MainNavigationPage/Navigation/ReferralsPage");
        }
    }
}
