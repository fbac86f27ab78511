/*
 * Keeps three cached lists (assignments, offers, and survey ids derived from the assignments) and
 * one selection for each. Each selection setter rebuilds the whole Deeplinks list when the value
 * changes. The constructor builds the list once, before any data is loaded. InitializeAsync then
 * fills the pickers from the job repository's cache only. Every action on a row first goes through
 * GetUri, which adds the brand's deep link scheme to the path. The row is then opened through the
 * app's push-notification navigation, copied to the clipboard, or scheduled as a local
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LanveDor.Common;
using LanveDor.Services;
using LanveDor.Services.Models;
using LanveDor.Services.Providers;
using LanveDor.Services.Repositories;
using Prism.Commands;
using Prism.Navigation;

namespace LanveDor.ViewModels
{
    /// <summary>
    /// Test tool (Settings): builds every deep link the app handles, filled with a cached assignment, offer or survey,
    /// and opens it in the app, copies it, or sends it as a local notification.
    /// </summary>
    public class DeepLinkBuilderPageViewModel : NavigationAwareViewModelBase
    {
        private readonly IJobRepository jobRepository;
        private readonly IClipboardService clipboardService;
        private readonly IBrand brand;

        private IList<AssignedJobSummary> assignments;
        private IList<OfferedJob> offers;
        private IList<string> surveys;
        private AssignedJobSummary assignment;
        private OfferedJob offer;
        private string survey;
        /// <summary>
        /// Replaced by a new list on every build rather than edited in place, so the view sees a
        /// single property change.
        /// </summary>
        private IList<DeeplinkViewModel> deeplinks;

        public DeepLinkBuilderPageViewModel(INavigationService navigationService, IUserProvider userProvider,
            IJobRepository jobRepository, IClipboardService clipboardService, IBrand brand)
            : base(navigationService, userProvider)
        {
            this.jobRepository = jobRepository;
            this.clipboardService = clipboardService;
            this.brand = brand;

            DeeplinkTappedCommand = new DelegateCommand<DeeplinkViewModel>(OpenDeeplink);
            CopyCommand = new DelegateCommand<DeeplinkViewModel>(CopyDeeplink);
            PushCommand = new DelegateCommand<DeeplinkViewModel>(PushDeeplink);

            // No selection exists yet at this point, so every row starts as a bare path without
            // parameters.
            Title = "Deep Link Builder";
            BuildDeeplinks();
        }

        public override string Page => "Deep Link Builder";

        public ICommand DeeplinkTappedCommand { get; }

        public ICommand CopyCommand { get; }

        public ICommand PushCommand { get; }

        public IList<AssignedJobSummary> Assignments
        {
            get => assignments;
            set => SetProperty(ref assignments, value);
        }

        public IList<OfferedJob> Offers
        {
            get => offers;
            set => SetProperty(ref offers, value);
        }

        public IList<string> Surveys
        {
            get => surveys;
            set => SetProperty(ref surveys, value);
        }

        public AssignedJobSummary Assignment
        {
            get => assignment;
            // SetProperty runs the BuildDeeplinks callback only when the value differs, so
            // selecting the same assignment again does not rebuild the list.
            set => SetProperty(ref assignment, value, BuildDeeplinks);
        }

        public OfferedJob Offer
        {
            get => offer;
            set => SetProperty(ref offer, value, BuildDeeplinks);
        }

        public string Survey
        {
            get => survey;
            set => SetProperty(ref survey, value, BuildDeeplinks);
        }

        public IList<DeeplinkViewModel> Deeplinks
        {
            get => deeplinks;
            set => SetProperty(ref deeplinks, value);
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            await base.InitializeAsync(parameters);
            try
            {
                // A null result from the cache becomes an empty list, so Surveys can be derived
                // below without a null check.
                Assignments = (await jobRepository.GetAssignmentsFromCache())?.ToList() ?? new List<AssignedJobSummary>();
                Offers = (await jobRepository.GetOffersFromCache())?.ToList() ?? new List<OfferedJob>();
                // Null or empty ids are dropped and repeats are kept once. For example, ids "a",
                // "", "a", "b" give "a", "b".
                Surveys = Assignments.Select(a => a.SurveyId).Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// The deep links with the selected assignment, offer and survey as their parameters.
        /// </summary>
        private void BuildDeeplinks()
        {
            // Each of the three paths gets its parameter only while its matching selection is
            // non-null. Otherwise, and for every other path, the when guard falls through to
            // default and the bare path is kept.
            Deeplinks = DeeplinkConstants.Deeplinks.Select(path =>
            {
                switch (path)
                {
                    case DeeplinkConstants.ASSIGNMENT_DETAILS when Assignment != null:
                        return DeeplinkHandler.BuildDeeplinkPathWithParameter(path, "assignmentId", Assignment.Id);
                    case DeeplinkConstants.JOB_OFFER_DETAILS when Offer != null:
                        // The offer link carries the offer's JobId under the jobOfferId parameter
                        // name.
                        return DeeplinkHandler.BuildDeeplinkPathWithParameter(path, "jobOfferId", Offer.JobId);
                    case DeeplinkConstants.SURVEY when Survey != null:
                        // A survey is just its id string, passed as the id parameter.
                        return DeeplinkHandler.BuildDeeplinkPathWithParameter(path, "id", Survey);
                    default:
                        return path;
                }
            }).Select(path => new DeeplinkViewModel { DeeplinkPath = path }).ToList();
        }

        /// <summary>
        /// A row stores only the path, and the scheme from IBrand is added each time the link is
        /// used. This way all three actions use the same URI.
        /// </summary>
        private string GetUri(DeeplinkViewModel deeplink) => DeeplinkHandler.BuildDeeplinkUri(deeplink.DeeplinkPath, brand.DeeplinkScheme);

        /// <summary>
        /// As an async void command handler, it has no caller that could await an exception, so
        /// everything is caught and logged here.
        /// </summary>
        private async void OpenDeeplink(DeeplinkViewModel deeplink)
        {
            try
            {
                var uri = GetUri(deeplink);
                // The navigation path is first extracted from the full URI, then both are handed
                // to the same entry point the app uses for push notifications.
                await App.CurrentApp.NavigateFromPushNotification(DeeplinkHandler.GetNavigationDeeplinkPath(uri), uri, true);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private void CopyDeeplink(DeeplinkViewModel deeplink)
        {
            // Copies the full URI with its scheme, not the bare path shown in the row.
            clipboardService.CopyToClipboard(GetUri(deeplink));
        }

        private void PushDeeplink(DeeplinkViewModel deeplink)
        {
            try
            {
                // The notification service is resolved from the app container at call time. Each
                // message gets a fresh Guid id and uses the path as both title and description, so
                // every push becomes a separate unread inbox entry.
                App.CurrentApp.Resolve<ILocalNotificationService>().Schedule(new InboxMessage
                {
                    Id = Guid.NewGuid().ToString(),
                    Title = deeplink.DeeplinkPath,
                    Description = deeplink.DeeplinkPath,
                    Deeplink = GetUri(deeplink),
                    SentDate = DateTime.Now,
                    IsUnread = true
                });
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// One row of the list: a deep link path with its parameters.
        /// </summary>
        public class DeeplinkViewModel
        {
            /// <summary>
            /// The path with any parameter added, but without the scheme, which GetUri adds later.
            /// </summary>
            public string DeeplinkPath { get; set; }
        }
    }
}
