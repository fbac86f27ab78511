using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using FFImageLoading.Forms.Platform;
using LanveDor.Common;
using LanveDor.Services.Background;
using LanveDor.Shortcuts;
using Plugin.CurrentActivity;
using Xamarin.Forms.Platform.Android;

namespace LanveDor.Droid
{
    /// <summary>
    /// The activity of each brand app that hosts the Forms app. It starts the Forms stack with the brand's
    /// platform initializer and hands the intents it receives (deep links of the brand's scheme,
    /// message center messages and app shortcuts) to the app.
    /// </summary>
    public abstract class MainActivityBase : FormsAppCompatActivity
    {
        /// <summary>Action of the message center's intents; their data is message:&lt;message id&gt;.</summary>
        public const string ViewRichPushMessageAction = "com.elnonix.VIEW_RICH_PUSH_MESSAGE";

        /// <summary>Host of the app shortcuts' data, e.g. bramelix://shortcut/PayStubs (a <see cref="ShortcutKey"/>), sent with the
        /// splash activity's shortcut action ${applicationId}.shortcut.</summary>
        public const string ShortcutHost = "shortcut";

        /// <summary>
        /// The brand supplies the colors and the deep link scheme that intents are matched against.
        /// </summary>
        public abstract IBrand Brand { get; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The current activity is set first so that services using CrossCurrentActivity, such
            // as the alert dialogs, find it.
            CrossCurrentActivity.Current.Activity = this;
            Rg.Plugins.Popup.Popup.Init(this);
            // The Forms, maps, image and scanner inits all run before LoadApplication creates the
            // App.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            global::Xamarin.FormsMaps.Init(this, savedInstanceState);
            CachedImageRenderer.Init(true);
            global::ZXing.Net.Mobile.Forms.Android.Platform.Init();

            var brand = Brand;
            brand.InitializeColors();
            LoadApplication(new App(brand, new AndroidInitializer(brand)));
            // Resolve runs here on the UI thread. Only Fetch runs on the thread pool, and its task
            // is not awaited.
            Task.Run(App.CurrentApp.Resolve<IAssignmentBackgroundFetchService>().Fetch);

            // The launch intent is routed too. Routing skips it while App.CurrentApp is null.
            HandleIntent(Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Replacing Intent makes later reads see the newest intent rather than the one that
            // launched the activity.
            Intent = intent;
            HandleIntent(intent);
        }

        /// <summary>The back button closes the top popup first.</summary>
        public override void OnBackPressed()
        {
            Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
        }

        /// <summary>The QR code scanner asks for the camera.</summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            global::ZXing.Net.Mobile.Android.PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        private void HandleIntent(Intent intent)
        {
            // The task is discarded, but RouteIntent catches and logs everything, so no exception
            // is lost.
            _ = RouteIntent(intent);
        }

        private async Task RouteIntent(Intent intent)
        {
            try
            {
                if (intent == null || App.CurrentApp == null)
                {
                    return;
                }

                var data = intent.DataString;

                if (intent.Action == ViewRichPushMessageAction)
                {
                    // For example, "message:abc" gives "abc". Without a ':' the whole string is
                    // used, and null data gives null, which OpenMessage ignores.
                    await OpenMessage(data?.Substring(data.IndexOf(':') + 1));
                }
                else if (data != null && data.StartsWith(Brand.DeeplinkScheme + ":", StringComparison.OrdinalIgnoreCase))
                {
                    // The scheme prefix was matched ignoring case, so "Bramelix:" matches as well.
                    var uri = new Uri(data);
                    // Only the action <package>.shortcut marks a shortcut. Any other action with
                    // the brand's scheme is a deep link.
                    if (intent.Action == PackageName + "." + ShortcutHost)
                    {
                        if (Enum.TryParse<ShortcutKey>(uri.AbsolutePath.Trim('/'), true, out var key))
                        {
                            await App.CurrentApp.NavigateFromShortcut(ShortcutPage(key));
                        }
                    }
                    else
                    {
                        await App.CurrentApp.NavigateFromPushNotification(DeeplinkHandler.GetNavigationDeeplinkPath(data), data, true);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// A message center message was tapped: the app shows it from the notifications inbox. When nobody is
        /// logged in the message is kept pending and shown after login.
        /// </summary>
        private static async Task OpenMessage(string messageId)
        {
            if (string.IsNullOrEmpty(messageId))
            {
                return;
            }

            if (!App.IsLoggedIn)
            {
                // The id is kept for after login, and navigation still goes ahead.
                App.PendingNotificationId = messageId;
            }

            await App.CurrentApp.NavigateFromPushNotification(DeeplinkHandler.GetNavigationDeeplinkPath(null, messageId));
        }

        private static string ShortcutPage(ShortcutKey key)
        {
            switch (key)
            {
                case ShortcutKey.PayStubs:
                    return "app:///MainNavigationPage/Navigation/ProfilePage?selectedTab=PayStubsPage";
                case ShortcutKey.Notification:
                    return "app:///MainNavigationPage/Navigation/HomeMainPage/NotificationsPage";
                case ShortcutKey.Settings:
                    return "app:///MainNavigationPage/Navigation/SettingsPage";
                case ShortcutKey.MyAvailability:
                    return "app:///MainNavigationPage/Navigation/AvailabilityPage";
                // Any other key opens the contact page.
                default:
                    return "app:///MainNavigationPage/Navigation/ContactPage";
            }
        }
    }
}
