/*
 * Startup hook for the push SDK. It builds the SDK's configuration from the brand's push
 * constants. Once the SDK reports it is ready, it installs a custom notification factory,
 * registers an in-app message listener and starts an initial inbox fetch. Failures in either step
 * are logged and then rethrown, so they still reach the SDK.
 */
using System;
using Android.Content;
using LanveDor;
using ElnoNix;
using ElnoNix.Automation;
using ElnoNix.MessageCenter;
using ElnoNix.Push.Notifications;

namespace LanveDor.Droid.PushNotifications
{
    public class ElnoNixAutoPilot : Autopilot
    {
        /// <summary>
        /// The getter has no setter or initializer here, so Brand is null unless a subclass
        /// overrides it. In that case reading PushConstants fails, and the error is logged and
        /// rethrown.
        /// </summary>
        public virtual Common.IBrand Brand { get; }

        public override void OnAirshipReady(UAirship airship)
        {
            try
            {
                //Custom notification factory
                var notificationFactory = new CustomNotificationFactory(UAirship.ApplicationContext, airship.AirshipConfigOptions);
                // The factory replaces the SDK's default notification provider, so every posted
                // push notification is built by it.
                airship.PushManager.NotificationProvider = notificationFactory;

                //Listen to in app messages
                InAppAutomation.Shared().InAppMessageManager.AddListener(new InAppMessageListener());

                //Fetch initial inbox messages
                MessageCenterClass.Shared().Inbox.FetchMessages(success =>
                {
                    // The callback only logs the result, and a failed fetch is not retried here.
                    Log.Info(success ? "Inbox messages loaded" : "ERROR loading inbox messages");
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw ex;
            }
        }

        public override AirshipConfigOptions CreateAirshipConfigOptions(Context context)
        {
            try
            {
                Log.Debug("*************************************");
                Log.Debug("Calling CreateAirshipConfigOptions");
                // The null check is logged before Brand is dereferenced, so the log shows the
                // cause when the next line fails.
                Log.Debug($"Brand is null = {Brand == null}");
                Log.Debug("*************************************");
                var constants = Brand.PushConstants;
                //Build the production config from the brand's push constants
                return new AirshipConfigOptions.Builder()
                .SetInProduction(true)
                .SetProductionAppKey(constants.AppKey)
                .SetProductionAppSecret(constants.AppSecret)
                .SetNotificationIcon(Resource.Mipmap.icon)
                .Build();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw ex;
            }
        }
    }
}
