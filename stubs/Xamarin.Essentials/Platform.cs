// Stand-in for Xamarin.Essentials.Platform, here the hooks between the app and the phone screen (examples/Phone) and tests.
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        // What the app asked the phone to open (a browser page, a file ...), oldest first: the phone screen prints them, tests read them.
        public static readonly List<string> Opened = new List<string>();

        // Raised with each description as it is added to Opened.
        public static event Action<string> OpenRequested;

        // Set by the phone to run an action on its UI thread; while unset, MainThread runs it at once on the caller's thread.
        public static Action<Action> MainThreadDispatcher { get; set; }

        internal static void Open(string description)
        {
            lock (Opened)
                Opened.Add(description);
            OpenRequested?.Invoke(description);
        }
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action)
        {
            var dispatcher = Platform.MainThreadDispatcher;
            if (dispatcher == null)
                action();
            else
                dispatcher(action);
        }
    }
}
