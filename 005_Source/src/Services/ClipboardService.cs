/*
 * Copies a string to the system clipboard as plain text.
 */
using Android.Content;
using LanveDor.Services;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Copies text to the system clipboard.
    /// </summary>
    public class ClipboardService : IClipboardService
    {
        public void CopyToClipboard(string text)
        {
            var context = Android.App.Application.Context;
            var clipboard = (ClipboardManager)context.GetSystemService(Context.ClipboardService);
            // The text doubles as the clip's label, and the new clip replaces whatever was on the
            // clipboard.
            clipboard.PrimaryClip = ClipData.NewPlainText(text, text);
        }
    }
}
