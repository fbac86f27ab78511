using System;
using LanveDor.Common;
using LanveDor.Events;
using LanveDor.Services.Repositories;
using LanveDor.Utils;
using LanveDor.Views;
using SolviTro;
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanveDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : BasePage
    {
        SubscriptionToken inboxUpdatedSubscription;

        public HomePage()
        {
            InitializeComponent();

            ApplySafeAreas();
            (BindingContext as HomePageViewModel)?.MainPageViewModelAsync(SolviTroContentFrame, SolviTroContentViewer);
        }

        private void ApplySafeAreas()
        {
            if (VisualDesign.IsiOS && VisualDesign.HasSafeAreas)
            {

                // carousel margin
                jobsList.Margin = new Thickness(0, 0, 0, VisualDesign.BottomSafeAreaHeight);

            }
        }

        public bool HasUnreadMessages => App.CurrentApp?.Resolve<IMessageCenterRepository>()?.HasUnreadMessages ?? false;

        public void AddNotificationsToolbarItem(bool hasUnreadNotifications)
        {
            var ShowJobSearch = FeatureToggleRegistry.ContainsEnabled(Feature.ShowJobSearch);

            var notificationsToolbarItem1 = new ToolbarItem
            {
                IconImageSource = "ic_search",
                Order = ToolbarItemOrder.Primary,
                Priority = 0,
                AutomationId = "JobSearch"
            };

            var notificationsToolbarItem2 = new ToolbarItem
            {
                IconImageSource = hasUnreadNotifications ? "ic_notifications_bell_unread" : "ic_notifications_bell",
                Order = ToolbarItemOrder.Primary,
                Priority = 1,
                AutomationId = "NotificationBell"
            };

            notificationsToolbarItem1.SetBinding(MenuItem.CommandProperty,
                new Binding { Path = "BindingContext.OpenJobSearchPageCommand", Source = RelativeBindingSource.TemplatedParent });

            notificationsToolbarItem2.SetBinding(MenuItem.CommandProperty,
                new Binding { Path = "BindingContext.OpenNotificationsPageCommand", Source = RelativeBindingSource.TemplatedParent });

            AutomationProperties.SetIsInAccessibleTree(notificationsToolbarItem1, true);
            AutomationProperties.SetIsInAccessibleTree(notificationsToolbarItem2, true);
            AutomationProperties.SetName(notificationsToolbarItem1, ResourceHelper.GetString("Search"));
            AutomationProperties.SetName(notificationsToolbarItem2, ResourceHelper.GetString("Notifications"));

            Device.BeginInvokeOnMainThread(() =>
            {
                ToolbarItems.Clear();
                if (ShowJobSearch == true)
                {
                    ToolbarItems.Add(notificationsToolbarItem1);
                }
                ToolbarItems.Add(notificationsToolbarItem2);

                // Publish toolbar items updated event
                if (VisualDesign.IsiOS)
                {
                    App.CurrentApp.Resolve<IEventAggregator>().GetEvent<ToolbarItemsUpdatedEvent>().Publish(null);
                }
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            inboxUpdatedSubscription = App.CurrentApp
                .Resolve<IEventAggregator>()
                .GetEvent<InboxUpdatedEvent>()
                .Subscribe(OnInboxUpdated);

            AddNotificationsToolbarItem(HasUnreadMessages);

            (BindingContext as HomePageViewModel)?.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            inboxUpdatedSubscription?.Dispose();

            (BindingContext as HomePageViewModel)?.OnDisappearing();
        }

        private void OnInboxUpdated(object obj)
        {
            bool hasUnreadMessages = HasUnreadMessages;
            Log.Debug($"OnInboxUpdated with unread messages {hasUnreadMessages}");
            AddNotificationsToolbarItem(hasUnreadMessages);
        }

        private void OnCarouselItemTapped(object sender, EventArgs e)
        {
            if(sender is CarouselItemView)
            {
                map.UpdatePosition();
            }
            

        }
    }
}
