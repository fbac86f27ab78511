/*
 * Shows alerts and snackbars and reports user actions through the Action callbacks passed in,
 * since neither method returns anything.
 */
using System;

namespace LanveDor.Environment
{
    public interface IAlertDialogHelper
    {
        void ShowAlert(string title, string message, string positiveButtonText, string negativeButtonText, Action onPositive, Action onNegative);

        void ShowSnackbar(string message, string action, Action onDismissed);
    }
}
