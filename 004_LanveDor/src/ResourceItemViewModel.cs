/*
 * Holds the display data for one resource entry and handles a tap on it. The constructor binds
 * ClickedCommand to Present, which branches on the English title. For the handbook entry it
 * downloads a PDF into app storage and opens it with the platform launcher. For any other entry it
 * records an analytics event and navigates to the details page, passing this instance along. The
 * nested CTA type describes a call-to-action that can only be built through factory methods, each
 * of which fills the fields for its own kind.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Extensions;
using LanveDor.Services.Analytics;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LanveDor
{
    public class ResourceItemViewModel
    {
        public ResourceType ResourceType { get; set; }
        public string Title { get; set; }
        public string AccessibleTitle { get; set; }
        public string EnglishTitle { get; set; }
        public string Description { get; set; }
        public string ShortDescription { get; set; }
        public string Logo { get; set; }
        public CTA PrimaryCta { get; set; }
        public CTA SecondaryCta { get; set; }
        /// <summary>
        /// These flags come from null checks on the properties they read.
        /// </summary>
        public bool HasLogo => Logo != null;
        public bool HasSecondaryCta => SecondaryCta != null;
        private IBrand Brand { get; }
        private readonly INavigationService navigationService;
        public ICommand ClickedCommand { get; set; }

        public ResourceItemViewModel(INavigationService navigationService, IBrand brand)
        {
            this.navigationService = navigationService;
            Brand = brand;
            ClickedCommand = new Command(Present);
        }

        public async void Present()
        {
            // The branch compares EnglishTitle rather than Title, so a translated display title
            // does not change which path runs. The comparison is exact and case-sensitive.
            if (EnglishTitle == "Employee Handbook")
            {
                var localFile = await DownloadHandBookAsync();


                // A null path means the download failed and has already been logged, so nothing is
                // opened.
                if (localFile != null)
                {
                    await Launcher.OpenAsync(new OpenFileRequest
                    {
                        File = new ReadOnlyFile(localFile, "application/pdf")
                    });
                }


                // Returning here means the handbook path never tracks analytics and never
                // navigates.
                return;
            }

            TrackSegmentAnalytics();
            // The details page receives this view model itself under the "resourceItem" key.
            var parameters = new NavigationParameters()
            {
                { "resourceItem", this }
            };

            await navigationService.SafeNavigateAsync(nameof(ResourcesDetailsPage), parameters);
        }


        async Task<string> DownloadHandBookAsync()
        {
            string fileName = $"EmployeeHandbook.pdf";
            // The file name is fixed, so each download overwrites the previous copy in the app
            // data directory.
            var filePath = Path.Combine(FileSystem.AppDataDirectory, fileName);

            var httpClient = new HttpClient();
            ISecureStorageUrlProvider urlProvider = App.CurrentApp.Resolve<ISecureStorageUrlProvider>();
            // The API key header and the URL parts come from a provider resolved from the app
            // container at call time.
            httpClient.DefaultRequestHeaders.Add("x-api-key", urlProvider.SecureStorageHeaderKey);

            try
            {
                // The file ID is appended directly to the base URL, with no separator added
                // between them.
                byte[] contents = await httpClient.GetByteArrayAsync($"{urlProvider.SecureStorageUrl}{urlProvider.FileID}");
                File.WriteAllBytes(filePath, contents);

                return filePath;
            }
            catch (Exception e)
            {
                // Any failure in the request or the file write is logged and swallowed, and
                // control then falls through to return null.
                Log.Error(e);
            }

            return null;
        }

        public void TrackSegmentAnalytics()
        {
            var _UserProvider = App.CurrentApp.Resolve<IUserProvider>();
            var _SegmentAnalytics = App.CurrentApp.Resolve<ISegmentAnalytics>();
            var currentOaeUserId = Convert.ToString(_UserProvider.CurrentUser.OaeUserId);
            // The event is sent with the English title, so it does not depend on the display
            // language.
            _SegmentAnalytics.RESOURCE_CLICKED(currentOaeUserId, EnglishTitle);
        }

        public class CTA
        {
            public Type CTAType { get; private set; }
            public string Title { get; private set; }
            public string Url { get; private set; }
            public string PhoneNumber { get; private set; }
            public ContactType PhoneNumberContactType { get; private set; }
            public string MailTo { get; private set; }
            public string MailSubject { get; private set; }
            public string MailBody { get; private set; }

            /// <summary>
            /// The constructor is private, so instances come only from the factories. Fields that
            /// do not belong to the chosen Type stay at their default values.
            /// </summary>
            private CTA(string title, Type type)
            {
                Title = title;
                CTAType = type;
            }

            public static CTA CreateWithURL(string title, string url)
                => new CTA(title, Type.Url)
                {
                    Url = url
                };

            public static CTA CreateWithPhoneNumber(string title, string phoneNumber, ContactType contactType)
                => new CTA(title, Type.Dial)
                {
                    PhoneNumber = phoneNumber,
                    PhoneNumberContactType = contactType
                };

            public static CTA CreateMail(string title, string to, string subject, string body)
                => new CTA(title, Type.Mail)
                {
                    MailTo = to,
                    MailSubject = subject,
                    MailBody = body,
                };

            /// <summary>
            /// A None CTA carries only its title.
            /// </summary>
            public static CTA CreateWithNoAction(string title)
                => new CTA(title, Type.None);

            public enum Type
            {
                Url,
                Dial,
                Mail,
                None
            }
        }
    }
}
