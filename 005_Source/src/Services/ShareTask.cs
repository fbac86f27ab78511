/*
 * Sends the title and text as a plain-text share inside a chooser that has the same title.
 */
using System.Threading.Tasks;
using Android.Content;
using LanveDor.Environment;

namespace LanveDor.Droid.Services
{
    /// <summary>
    /// Shares text through the system's share sheet.
    /// </summary>
    public class ShareTask : IShareTask
    {
        public Task ShareText(string title, string text)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraSubject, title);
            intent.PutExtra(Intent.ExtraText, text);
            var chooser = Intent.CreateChooser(intent, title);
            // The application context is not an activity, so the chooser needs NewTask to start.
            chooser.AddFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(chooser);
            return Task.CompletedTask;
        }
    }
}
