/*
 * Turns push notifications on or off through the Airship SDK, and ties the device to the signed-in
 * user by setting the named user to that user's OaeUserId.
 */
using System;
using LanveDor.Services.Providers;
using ElnoNix.NETStandard;
using ElnoNix.NETStandard.Model;

namespace LanveDor.Services
{
    public class PushNotificationService : IPushNotificationService
    {
        private readonly IUserProvider userProvider;

        public PushNotificationService(IUserProvider userProvider)
        {
            this.userProvider = userProvider;
        }

        public void RegisterForNotifications()
        {
            var user = userProvider.CurrentUser;

            // With no signed-in user nothing changes, so notifications stay as they were.
            if (user != null)
            {
                Airship.Instance.UserNotificationsEnabled = true;
                Airship.Instance.NamedUser = user.OaeUserId.ToString();
            }
        }

        public void DeregisterFromNotifications()
        {
            Airship.Instance.UserNotificationsEnabled = false;
            Airship.Instance.NamedUser = String.Empty;
        }

        public bool IsNamedUserNull()
        {
            // Null and empty both count as having no named user.
            return String.IsNullOrEmpty(Airship.Instance.NamedUser);
        }
    }
}
