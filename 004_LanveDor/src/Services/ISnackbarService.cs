/*
 * Contract for showing, queuing and dismissing snackbars and for getting the snackbar currently
 * shown.
 */
using System;
using System.Threading.Tasks;
using LanveDor.Services.Analytics;

namespace LanveDor.Services
{
    public interface ISnackbarService
    {
        /// <summary>
        /// Only message and acceptButtonKey are required. The defaults are no actions, no analytics
        /// tracking, priority 99, not global, ModalTitle.None, no calling page and no automation
        /// id.
        /// </summary>
        void DisplaySnackBar(string message,
                             string acceptButtonKey,
                             Func<Task> acceptAction = null,
                             string dismissButtonKey = null,
                             Func<Task> dismissAction = null,
                             bool trackAnalytics = false,
                             int priority = 99,
                             bool isGlobal = false,
                             ModalTitle analyticsTitle = ModalTitle.None,
                             string callingPage = null,
                             string automationId = null,
                             bool isAllInLine = false);

        void DisplayPendingSnackbar();

        void CleanupBeforeNavigation();

        /// <summary>
        /// Returns the outcome of the dismissal as a bool.
        /// </summary>
        bool DismissSnackbar();

        Snackbar GetCurrentSnackbar();
    }
}
