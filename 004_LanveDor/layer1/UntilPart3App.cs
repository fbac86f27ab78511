// Until part 3: stands in for App.xaml.cs, which needs the pages, view models and PlatformInitializer.
// Same shape as the real App (constructor, start-up, the members that the services call); delete this file
// when App.xaml.cs is built.
using System;
using System.Threading.Tasks;
using DryIoc;
using LanveDor.Extensions;
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Utils;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Navigation;
using Segment.Analytics;
using Xamarin.Essentials;

namespace LanveDor
{
    public partial class App : PrismApplication
    {
        public static bool IsStartingUp { get; set; } = true;

        public static bool IsPaused { get; set; } = true;

        public static App CurrentApp { get; private set; }

        public static string BrandName { get; private set; }

        public IBrand Brand { get; set; }

        public Version AppVersion { get; set; }

        public static Analytics Analytics { get; set; }

        public static string PendingNotificationId { get; set; }

        public static bool IsLoggedIn
        {
            get => Plugin.Settings.CrossSettings.Current.GetValueOrDefault("IsLoggedIn", false);
            set => Plugin.Settings.CrossSettings.Current.AddOrUpdateValue("IsLoggedIn", value);
        }

        public string PageFromPush { get; set; }

        public string Shortcut { get; set; }

        public App(IBrand brand, IExtendedPlatformInitializer initializer) : base(initializer, true)
        {
            Brand = brand;
            BrandName = brand.Name;
            AppVersion = initializer.GetAppVersion();
        }

        protected override Rules CreateContainerRules() =>
            base.CreateContainerRules().WithDefaultIfAlreadyRegistered(IfAlreadyRegistered.Replace);

        protected override void OnInitialized()
        {
            Log.Initialize(Resolve<ILoggingService>());
            Preferences.Set("Has_App_Update_Alert_Shown", false);
            CurrentApp = this;
            IsPaused = false;
        }

        public T Resolve<T>(object serviceKey = null)
        {
            return Container.GetContainer().Resolve<T>(serviceKey);
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry) { }

        public void SetCurrentUser(User user)
        {
            Resolve<IUserProvider>().SetCurrentUser(user);
            Resolve<ICrashLogService>().SetUserInfo(user.OaeUserId.ToString());
        }

        public async Task NavigateAsync(string page, INavigationParameters parameters = null, bool? useModalNavigation = null,
            bool animated = true)
        {
            await NavigationService.SafeNavigateAsync(page, parameters, useModalNavigation, animated);
        }

        public async Task ShowOptOutAlert(string email)
        {
            await ThreadHelper.RunOnMainThread(async () =>
            {
                await Resolve<IModalService>().DisplayResetPasswordAlertAsync(
                    ResourceHelper.GetFormattedString("OptOutAlertMessage", email)
                );
            });
        }
    }
}
