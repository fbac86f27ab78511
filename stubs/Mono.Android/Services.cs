// Stands in for the Android framework services the Android heads call besides activities: native alert dialogs (android.app.AlertDialog,
// shown on the phone screen through AlertDialog.Showing), logcat (android.util.Log), the package manager, the calendar provider's
// contract, and WebView's cookie store and default user agent.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class AlertDialog : Java.Lang.Object
    {
        /// <summary>The dialogs on the screen, bottom first (the phone screen shows the top one and taps its buttons).</summary>
        public static readonly List<AlertDialog> Showing = new List<AlertDialog>();

        readonly List<(string Text, Action Click)> buttons = new List<(string, Action)>();

        AlertDialog() { }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public IReadOnlyList<string> Buttons => buttons.Select(b => b.Text).ToList();

        /// <summary>The user taps <paramref name="text"/>: the dialog closes and the button's handler runs.</summary>
        public void Click(string text)
        {
            var b = buttons.First(x => x.Text == text);
            Dismiss();
            b.Click?.Invoke();
        }

        public void Dismiss() { lock (Showing) Showing.Remove(this); }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog d = new AlertDialog();
            public Builder(Context context) { }
            public Builder SetTitle(string title) { d.Title = title; return this; }
            public Builder SetMessage(string message) { d.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, -1);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, -2);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, -3);
            /// <summary>
            /// Ignores its argument, whereas Android's builder uses it to set whether the back key
            /// or a touch outside the dialog cancels it.
            /// </summary>
            public Builder SetCancelable(bool cancelable) => this;

            Builder Button(string text, EventHandler<DialogClickEventArgs> handler, int which)
            {
                if (text != null) d.buttons.Add((text, () => handler?.Invoke(d, new DialogClickEventArgs(which))));
                return this;
            }

            public AlertDialog Create() => d;
            public AlertDialog Show() { lock (Showing) Showing.Add(d); return d; }
        }
    }
}

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException() { }
    }

    public abstract partial class Context
    {
        public virtual Android.Content.PM.PackageManager PackageManager => Android.Content.PM.PackageManager.Instance;
    }
}

namespace Android.Content.PM
{
    public partial class PackageManager
    {
        public const string FeatureTelephony = "android.hardware.telephony";
        public const string FeatureCamera = "android.hardware.camera";

        internal static readonly PackageManager Instance = new PackageManager(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);

        // The emulator phone can dial and has a camera.
        public bool HasSystemFeature(string name) => name == FeatureTelephony || name == FeatureCamera;
    }
}

namespace Android.Util
{
    public class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException() { }
    }

    /// <summary>Logcat: the lines are kept (Entries), as "P/tag: message", and appended to the file $LANVEDOR_LOGCAT if set (its folder made if missing).</summary>
    public static class Log
    {
        public static readonly List<string> Entries = new List<string>();
        static readonly string logcat = System.Environment.GetEnvironmentVariable("LANVEDOR_LOGCAT");

        static int Write(char priority, string tag, string msg)
        {
            lock (Entries)
            {
                Entries.Add($"{priority}/{tag}: {msg}");
                if (!string.IsNullOrEmpty(logcat))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(logcat)));
                    System.IO.File.AppendAllText(logcat, $"{priority}/{tag}: {msg}\n");
                }
            }
            return msg?.Length ?? 0;
        }

        public static int Verbose(string tag, string msg) => Write('V', tag, msg);
        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Info(string tag, string msg) => Write('I', tag, msg);
        public static int Warn(string tag, string msg) => Write('W', tag, msg);
        public static int Error(string tag, string msg) => Write('E', tag, msg);
    }
}

namespace Android.Provider
{
    public static class CalendarContract
    {
        public const string ExtraEventBeginTime = "beginTime";
        public const string ExtraEventEndTime = "endTime";

        public static class Events
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");
        }

        public static class EventsColumns
        {
            public const string Title = "title";
            public const string EventLocation = "eventLocation";
            public const string Description = "description";
        }

        public static class RemindersColumns
        {
            public const string Minutes = "minutes";
        }
    }
}

namespace Android.Webkit
{
    public interface IValueCallback : IJavaObject { }

    /// <summary>The web views' cookie store.</summary>
    public sealed class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, string> cookies = new Dictionary<string, string>();
        CookieManager() { }
        public static CookieManager Instance { get; } = new CookieManager();
        /// <summary>
        /// Keeps one string per exact URL and replaces it, whereas Android's cookie manager adds
        /// the cookie to those already held for the URL's host and path.
        /// </summary>
        public void SetCookie(string url, string value) { lock (cookies) cookies[url] = value; }
        /// <summary>
        /// Only the exact URL string matches here, whereas Android returns every cookie whose
        /// domain and path cover the URL, joined with semicolons.
        /// </summary>
        public string GetCookie(string url) { lock (cookies) return cookies.TryGetValue(url, out var v) ? v : null; }
        /// <summary>
        /// The callback is ignored, whereas Android reports through it, when it is not null,
        /// whether any cookie was removed.
        /// </summary>
        public void RemoveAllCookies(IValueCallback callback) { lock (cookies) cookies.Clear(); }
        /// <summary>
        /// Does nothing, whereas Android writes the cookies to persistent storage.
        /// </summary>
        public void Flush() { }
    }

    public static class WebSettings
    {
        // The system WebView of this Android 13 emulator.
        public static string GetDefaultUserAgent(Android.Content.Context context)
            => "Mozilla/5.0 (Linux; Android 13; sdk_gphone64_x86_64 Build/TE1A.220922.012; wv) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/103.0.5060.71 Mobile Safari/537.36";
    }
}
