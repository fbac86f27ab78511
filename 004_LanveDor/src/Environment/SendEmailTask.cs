/*
 * Opens the device's mail handler with a prefilled message. InitiateEmail fills the MailToFormat
 * resource with recipient, subject and body, escapes and logs the result, then hands it to
 * Device.OpenUri. InitiateFeedbackEmail builds a contact message from brand, current user and
 * device details and sends it through that same path.
 */
using System;
using LanveDor.Common;
using LanveDor.Services.Providers;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace LanveDor.Environment
{
    public class SendEmailTask : ISendEmailTask
    {
        private readonly IBrand brand;
        private readonly IUserProvider userProvider;

        public SendEmailTask(IUserProvider userProvider, IBrand brand)
        {
            this.brand = brand;
            this.userProvider = userProvider;
        }

        public void InitiateEmail(string to, string subject, string body)
        {
            var uriString = Uri.EscapeUriString(ResourceHelper.GetFormattedString("MailToFormat", to, subject, body));
            Log.Debug(uriString);
            Device.OpenUri(new Uri(uriString));
        }

        public void InitiateFeedbackEmail()
        {
            var email = brand.ContactUsEmail;
            var subject = ResourceHelper.GetFormattedString("ContactUsEmailSubjectFormat", brand.Name);
            // CurrentUser is read five times, so it must be set before this runs; the argument
            // order must match the placeholders in ContactUsEmailBodyFormat.
            var body = ResourceHelper.GetFormattedString("ContactUsEmailBodyFormat", userProvider.CurrentUser.FullName, userProvider.CurrentUser.EmployeeNumber,
                userProvider.CurrentUser.OaeUserId, userProvider.CurrentUser.CellPhoneNumber, userProvider.CurrentUser.Branch, brand.Name,
                App.CurrentApp.AppVersion, CrossDeviceInfo.Current.Platform, CrossDeviceInfo.Current.VersionNumber);

            InitiateEmail(email, subject, body);
        }
    }
}
