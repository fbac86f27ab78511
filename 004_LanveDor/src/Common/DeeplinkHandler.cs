using LanveDor.Extensions;
using LanveDor.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Common;
using Prism.Navigation;

namespace LanveDor.Common
{
    /// <summary>
    /// Handles Deeplink URIs from CMP
    /// </summary>
    public static class DeeplinkHandler
    {
        public static bool ShouldHandleNormally(string uri, bool isAppForegrounded)
        {
            if (!isAppForegrounded || string.IsNullOrWhiteSpace(uri))
            {
                return true;
            }
            else
            {
                var parsedUri = new Uri(uri);
                var absolutePath = parsedUri.AbsolutePath;

                // This line is reached only when the app is foregrounded and the URI is not blank,
                // so the result depends on the path alone.
                return isAppForegrounded && !absolutePath.Equals("/jobOfferDetails", StringComparison.OrdinalIgnoreCase);
            }
        }

        public static string GetNavigationDeeplinkPath(string uri, string messageId = null)
        {

            // A blank URI falls back to the notifications inbox route instead of being parsed.
            var deeplink = string.IsNullOrWhiteSpace(uri) ? "app:///MainNavigationPage/Navigation/HomeMainPage/NotificationsPage" : DeeplinkToPage(uri);

            // The message id is appended once; if the route already mentions PushMessageId, it is
            // left alone.
            if (!string.IsNullOrWhiteSpace(messageId) && !deeplink.Contains("PushMessageId"))
            {
                var messageIdParam = "PushMessageId=" + messageId;
                var paramDelimeter = deeplink.Contains("?") ? "&" : "?";
                deeplink = deeplink + paramDelimeter + messageIdParam;
            }

            return deeplink;
        }

        /// <summary>
        /// Turns a deeplink URI into a Prism.Forms page by name
        /// </summary>
        /// <param name="uri">Uri.</param>
        public static string DeeplinkToPage(string uri)
        {
            var deeplinkBuilderString = "";

            var deeplinkUri = new Uri(uri);

            // The match is exact and case-sensitive on the path, so "/Home" or "/home/" falls
            // through to the default case.
            switch (deeplinkUri.AbsolutePath)
            {
                case DeeplinkConstants.ASSIGNMENT_DETAILS:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage";
                    break;
                case DeeplinkConstants.HOME:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage";
                    break;
                case DeeplinkConstants.INTERVIEW_DETAILS:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage";
                    break;
                case DeeplinkConstants.JOB_OFFER_DETAILS:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage";
                    break;
                case DeeplinkConstants.MY_AVAILABILITY:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/AvailabilityPage";
                    break;
                case DeeplinkConstants.NOTIFICATIONS_INBOX:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage/NotificationsPage";
                    break;
                case DeeplinkConstants.PAY_STUBS:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ProfilePage?selectedTab=PayStubsPage";
                    break;
                case DeeplinkConstants.SIGN_IN:
                    deeplinkBuilderString = "app:///LoginPage";
                    break;
                case DeeplinkConstants.CONTACT:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ContactPage";
                    break;
                // Survey returns early with only surveyId, taken from the incoming "id" parameter,
                // and drops every other incoming parameter. A missing id gives null from GetParam,
                // which interpolates as an empty "surveyId=".
                case DeeplinkConstants.SURVEY:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage";
                    var surveyId = GetParam(uri, "id");
                    return $"{deeplinkBuilderString}?surveyId={surveyId}";
                case DeeplinkConstants.SCHEDULE_INTERVIEW:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage";
                    // Like the resource and referral subpages below, this case returns before the
                    // merge step, so the incoming query is not carried over.
                    return $"{deeplinkBuilderString}?shouldOpenInterviewScheduling=true";
                case DeeplinkConstants.WEBVIEW:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage";
                    break;
                case DeeplinkConstants.RESOURCES:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ResourcesPage";
                    break;
                case DeeplinkConstants.RESOURCES_BWLA:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ResourcesPage";
                    return $"{deeplinkBuilderString}?resourceType={ResourceType.Bwla}";
                case DeeplinkConstants.RESOURCES_COMDATA:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ResourcesPage";
                    return $"{deeplinkBuilderString}?resourceType={ResourceType.ComData}";
                case DeeplinkConstants.RESOURCES_TIMETRAK:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ResourcesPage";
                    return $"{deeplinkBuilderString}?resourceType={ResourceType.TimeTrak}";
                case DeeplinkConstants.RESOURCES_W2:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ResourcesPage";
                    return $"{deeplinkBuilderString}?resourceType={ResourceType.W2}";
                case DeeplinkConstants.RESOURCES_ANTI_HARASSMENT:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ResourcesPage";
                    return $"{deeplinkBuilderString}?resourceType={ResourceType.AntiHarassment}";
                case DeeplinkConstants.RAF:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ReferralsPage";
                    break;
                case DeeplinkConstants.RAF_TANDC:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ReferralsPage";
                    return $"{deeplinkBuilderString}?referralSection={ReferralSection.TermsAndConditions}";
                case DeeplinkConstants.RAF_PROGRAMS:
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/ReferralsPage";
                    return $"{deeplinkBuilderString}?referralSection={ReferralSection.Programs}";
                default:
                    // Unknown paths go to the invalid-deeplink page but still pass through the
                    // merge step below.
                    deeplinkBuilderString = "app:///MainNavigationPage/Navigation/HomeMainPage/InvalidDeeplinkPage";
                    break;
            }

            // Incoming query parameters are copied into a dictionary so they can be added to the
            // route's parameters.
            var queryResult = new NavigationParameters(deeplinkUri.Query).ToDictionary(k => k.Key, v => v.Value);

            // Parameters already embedded in the route, such as selectedTab for pay stubs, are
            // parsed first, and the incoming ones are added after them.
            var deeplinkQueryParams = new NavigationParameters(new Uri(deeplinkBuilderString).Query);
            deeplinkQueryParams.AddRange(queryResult);

            if (deeplinkUri.AbsolutePath == DeeplinkConstants.WEBVIEW)
            {
                deeplinkQueryParams.Add("shouldOpenWebview", true);
            }

            // The merged parameters are used only when the incoming URI has a query. Otherwise the
            // bare route is returned, so a "/webview" link without a query carries no
            // shouldOpenWebview flag.
            return deeplinkUri.Query.IsNotEmpty() ? $"{deeplinkBuilderString}{deeplinkQueryParams}" : deeplinkBuilderString;
        }

        public static string RemoveRootSchema(string uri)
        {
            var rootSchema = "app:///MainNavigationPage/";

            if (uri.StartsWith(rootSchema, StringComparison.CurrentCulture))
            {
                return uri.Substring(rootSchema.Length);
            }
            else
            {
                return uri;
            }
        }

        /// <summary>
        /// Turns a deeplink URI into a Prism.Forms page by relative name
        /// </summary>
        /// <param name="deeplink">Deeplink String</param>
        /// <param name="messageId">Optional message id</param>
        /// <param name="parameters">Optional page navigation parameters</param>
        /// <returns></returns>
        public static string DeeplinkToRelativePage(string deeplink, out NavigationParameters parameters, string messageId = null)
        {
            // Only the survey path maps to a relative page. Every other path, including a string
            // that is not an absolute URI, gets the absolute invalid-deeplink route.
            string page = null;

            // When parsing fails, uri stays null and the null-conditional switch value selects the
            // default case instead of throwing.
            Uri.TryCreate(deeplink, UriKind.Absolute, out var uri);

            // The out parameter is always a fresh object, so callers never receive null.
            parameters = new NavigationParameters();

            switch (uri?.AbsolutePath)
            {
                case DeeplinkConstants.SURVEY:
                    page = "SurveyPage";
                    parameters.Add("surveyId", GetParam(deeplink, "id"));
                    break;
                default:
                    page = "app:///MainNavigationPage/Navigation/HomeMainPage/InvalidDeeplinkPage";
                    break;
            }

            if (messageId.IsNotEmpty())
            {
                parameters.Add("PushMessageId", messageId);
            }

            return page;
        }

        /// <summary>
        /// Converts the deeplink into a page string for use in the analytics portion of the OnStart delegate
        /// </summary>
        /// <returns>The analytics page.</returns>
        /// <param name="uri">Uri.</param>
        public static string GetAnalyticsPage(string uri)
        {
            // Returns null for a null or empty URI, so no analytics page is recorded.
            if (string.IsNullOrEmpty(uri))
            {
                return null;
            }

            var deeplinkUri = new Uri(uri);

            // Paths without a case here, such as "/webview" or "/interview/schedule", report
            // "Invalid Deeplink".
            switch (deeplinkUri.AbsolutePath)
            {
                case DeeplinkConstants.ASSIGNMENT_DETAILS:
                    return "Assignment Details";

                case DeeplinkConstants.HOME:
                    return "Home";

                case DeeplinkConstants.JOB_OFFER_DETAILS:
                    return "Job Offer Details";

                case DeeplinkConstants.MY_AVAILABILITY:
                    return "My Availability";

                case DeeplinkConstants.NOTIFICATIONS_INBOX:
                    return "Notifications";

                case DeeplinkConstants.PAY_STUBS:
                    return "Pay Stubs";

                case DeeplinkConstants.SIGN_IN:
                    return "Login";

                case DeeplinkConstants.CONTACT:
                    return "Contact";

                case DeeplinkConstants.SURVEY:
                    return "Survey";

                case DeeplinkConstants.RESOURCES:
                    return "Resources List";

                case DeeplinkConstants.RESOURCES_BWLA:
                    return "Resources Detail - Better WorkLife Academy";

                case DeeplinkConstants.RESOURCES_COMDATA:
                    return "Resources Detail - ComData Pay Card";

                case DeeplinkConstants.RESOURCES_TIMETRAK:
                    return "Resources Detail - Time trak PeopleNet";

                case DeeplinkConstants.RESOURCES_W2:
                    return "Resources Detail - W-2 Tax Forms";

                case DeeplinkConstants.RAF:
                    return "Refer & Earn";

                case DeeplinkConstants.RAF_TANDC:
                    return "Terms & Conditions";

                case DeeplinkConstants.RAF_PROGRAMS:
                    return "Available Offers";

                default:
                    return "Invalid Deeplink";
            }
        }

        /// <summary>
        /// Gets the query parameters of the deeplink and returns them for analytics
        /// </summary>
        /// <returns>The analytics parameters.</returns>
        /// <param name="uri">Uri.</param>
        public static string GetAnalyticsParams(string uri)
        {
            // A null or empty URI gives string.Empty, while a URI with no query gives null, so
            // callers can see two different "no parameters" values.
            if (string.IsNullOrEmpty(uri))
            {
                return string.Empty;
            }

            var deepLinkUri = new Uri(uri);

            if (!string.IsNullOrWhiteSpace(deepLinkUri.Query))
            {
                // The leading '?' is removed, so "?id=5&x=1" becomes "id=5&x=1".
                return deepLinkUri.Query.Substring(1);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Parses query parameters for a specific URI
        /// </summary>
        /// <returns>The parameter.</returns>
        /// <param name="uri">Uri.</param>
        /// <param name="paramName">Parameter name.</param>
        public static string GetParam(string uri, string paramName)
        {
            if (string.IsNullOrEmpty(uri))
            {
                return string.Empty;
            }

            var parsedDeepLink = ParseQueryString(new Uri(uri));

            if (!parsedDeepLink.ContainsKey(paramName))
            {
                return null;
            }

            return parsedDeepLink[paramName];
        }

        public static string BuildDeeplinkUri(string deeplinkPath, string deeplinkScheme)
        {
            return $"{deeplinkScheme}://deeplink{deeplinkPath}";
        }

        public static string BuildDeeplinkPathWithParameter(string path, string parameterName, string parameter)
        {
            // Any query already in the path is parsed by Prism, the new parameter is added to it,
            // and the collection's string form is appended after the original path.
            var parameters = Prism.Common.UriParsingHelper.GetSegmentParameters(path);
            parameters.Add(parameterName, parameter);
            return $"{path}{parameters}";
        }

        public static Dictionary<string, string> ParseQueryString(Uri uri)
        {
            // Takes everything after the first '?' and splits it on '&' and then '='. Pieces
            // without exactly one '=', such as "flag" or "a=b=c", are dropped. Keys and values are
            // percent-decoded but '+' is kept, and a repeated key makes ToDictionary throw. An
            // empty query yields an empty dictionary.
            return uri.Query.Substring(uri.Query.IndexOf('?') + 1).Split('&').Select(o => o.Split('=')).Where(items => items.Count() == 2).ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => Uri.UnescapeDataString(pair[1]));
        }
    }
}
