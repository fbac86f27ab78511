/*
 * Shows native alert dialogs over the activity that CrossCurrentActivity reports as current. A
 * snackbar request becomes a one-button dialog.
 */
using System;
using LanveDor.Environment;
using Plugin.CurrentActivity;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Native alert dialogs over the current activity; a snackbar is shown as a dialog with its one action.
    /// </summary>
    public class AlertDialogHelper : IAlertDialogHelper
    {
        /// <summary>
        /// Either button closes the dialog after its callback; null callbacks are skipped.
        /// </summary>
        public void ShowAlert(string title, string message, string positiveButtonText, string negativeButtonText, Action onPositive, Action onNegative)
        {
            new Android.App.AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                .SetTitle(title)
                .SetMessage(message)
                .SetPositiveButton(positiveButtonText, (sender, e) => onPositive?.Invoke())
                .SetNegativeButton(negativeButtonText, (sender, e) => onNegative?.Invoke())
                .Show();
        }

        /// <summary>
        /// onDismissed runs only when the action button is tapped, not when the dialog is cancelled
        /// by the back button or a touch outside.
        /// </summary>
        public void ShowSnackbar(string message, string action, Action onDismissed)
        {
            new Android.App.AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                .SetMessage(message)
                .SetPositiveButton(action, (sender, e) => onDismissed?.Invoke())
                .Show();
        }
    }
}
