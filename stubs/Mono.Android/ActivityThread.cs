// Stands in for Android's activity manager and main thread (android.app.ActivityThread, the app's task and back stack):
// it creates the [Application], starts activities (explicit intents, or implicit ones matched against the installed app's
// [IntentFilter]s, honouring LaunchMode/NoHistory/ClearTop), walks them through their lifecycle, and reports what the app asks
// the OS to open to Application.OsRequests. The host (examples/Phone, tests) drives it as the launcher's icon, the Home and
// back buttons and the OS handing an intent do; work it queues runs on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public static class ActivityThread
    {
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly List<Activity> stack = new List<Activity>();
        static readonly List<Assembly> installed = new List<Assembly>();
        static Type launcher;

        /// <summary>The application id of the installed app (Context.PackageName, ${applicationId} in intent filters).</summary>
        public static string PackageName { get; set; } = "com.lanvedor";

        public static Application Application { get; private set; }

        /// <summary>The back stack, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities => stack;

        /// <summary>The activity on the screen (the resumed top of the back stack), or null when the app is not in front.</summary>
        public static Activity Foreground => stack.Count > 0 && stack[stack.Count - 1].IsResumed ? stack[stack.Count - 1] : null;

        /// <summary>Set by the UI toolkit so that the main looper and its UI queue are one queue; until then work waits for RunPending.</summary>
        public static Action<Action> Dispatcher { get; set; }

        public static void Post(Action action)
        {
            var d = Dispatcher;
            if (d != null) { d(action); return; }
            lock (queue) queue.Enqueue(action);
        }

        /// <summary>Runs the work queued here (when no Dispatcher took it); returns how much ran.</summary>
        public static int RunPending()
        {
            int n = 0;
            while (true)
            {
                Action a;
                lock (queue) { if (queue.Count == 0) return n; a = queue.Dequeue(); }
                a();
                n++;
            }
        }

        /// <summary>Process start: creates the [Application] class and calls its OnCreate.</summary>
        public static Application StartApplication(Type applicationType)
        {
            Install(applicationType.Assembly);
            var app = (Application)Create(applicationType);
            Application = app;
            app.OnCreate();
            return app;
        }

        /// <summary>The launcher starts <paramref name="activityType"/> (the app's MainLauncher activity) with <paramref name="intent"/>;
        /// when the app's task still has activities it comes to the front instead (its top one restarts, starts and resumes).</summary>
        public static void Launch(Type activityType, Intent intent)
        {
            Install(activityType.Assembly);
            launcher = activityType;
            intent.ComponentType = activityType;
            Post(() =>
            {
                if (stack.Count == 0) { Start(intent); return; }
                var top = stack[stack.Count - 1];
                if (!top.IsStarted) top.PerformRestart();
                top.PerformResume();
            });
            RunPending();
        }

        /// <summary>The user taps the app's icon in the launcher (after the first Launch).</summary>
        public static void Launch() => Launch(launcher, new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));

        /// <summary>The Home button: the app's task goes to the back (its activities pause and stop).</summary>
        public static void HomePressed()
        {
            MoveTaskToBack();
            RunPending();
        }

        /// <summary>The OS hands the app an intent (a link, a tapped notification): it goes where Android would send it.</summary>
        public static void Deliver(Intent intent)
        {
            Post(() => Start(intent));
            RunPending();
        }

        /// <summary>The hardware back button.</summary>
        public static void BackPressed()
        {
            Foreground?.OnBackPressed();
            RunPending();
        }

        static void Install(Assembly asm)
        {
            if (installed.Contains(asm)) return;
            installed.Add(asm);
            foreach (var name in asm.GetReferencedAssemblies())
            {
                var loaded = AssemblyLoadContext.GetLoadContext(asm).Assemblies.FirstOrDefault(a => a.GetName().Name == name.Name);
                if (loaded != null && loaded.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android") && !installed.Contains(loaded))
                    installed.Add(loaded);
            }
        }

        static object Create(Type type)
        {
            var withHandle = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (type.GetConstructor(Type.EmptyTypes) == null && withHandle != null)
                return withHandle.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer });
            return Activator.CreateInstance(type, true);
        }

        internal static void StartActivity(Intent intent) => Post(() => Start(intent));

        internal static void Finish(Activity activity) => Post(() => Destroy(activity));

        static void Start(Intent intent)
        {
            var target = intent.ComponentType ?? Resolve(intent);
            if (target == null)
            {
                // An intent that no activity of the installed app takes is only recorded as an OS
                // request and nothing starts; on Android it would go to another app that handles
                // it, or startActivity would throw ActivityNotFoundException if none does.
                Application.Report(intent.Describe());
                return;
            }
            var attr = target.GetCustomAttribute<ActivityAttribute>();
            var mode = attr?.LaunchMode ?? LaunchMode.Multiple;
            var top = stack.LastOrDefault();
            // Only ClearTop and SingleTop among the intent flags change what happens here; Android
            // also acts on others, such as NewTask and ClearTask.
            bool clearTop = (intent.Flags & ActivityFlags.ClearTop) != 0;

            if ((mode == LaunchMode.SingleTop || (intent.Flags & ActivityFlags.SingleTop) != 0) && top != null && top.GetType() == target && !top.IsFinishing)
            {
                Renew(top, intent);
                return;
            }
            // SingleInstance is treated like SingleTask inside the one back stack; Android gives a
            // SingleInstance activity a task of its own, holding no other activity.
            if (mode == LaunchMode.SingleTask || mode == LaunchMode.SingleInstance || clearTop)
            {
                var existing = stack.LastOrDefault(a => a.GetType() == target && !a.IsFinishing);
                if (existing != null)
                {
                    foreach (var above in stack.Skip(stack.IndexOf(existing) + 1).Reverse().ToList()) Destroy(above);
                    if (mode != LaunchMode.Multiple || (intent.Flags & ActivityFlags.SingleTop) != 0)
                    {
                        Renew(existing, intent);
                        return;
                    }
                    Destroy(existing);
                    top = stack.LastOrDefault();
                }
            }

            top?.PerformPause();
            var activity = (Activity)Create(target);
            activity.Intent = intent;
            stack.Add(activity);
            activity.PerformCreate(null);
            if (!activity.IsFinishing) activity.PerformResume();
            if (top != null && !top.IsDestroyed)
            {
                if (top.IsFinishing || top.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) Destroy(top);
                else top.PerformStop();
            }
        }

        // An existing activity gets the intent (onNewIntent) and comes to the front.
        static void Renew(Activity activity, Intent intent)
        {
            var top = stack.LastOrDefault();
            if (top != activity) top?.PerformPause();
            activity.PerformPause();
            if (!activity.IsStarted) activity.PerformRestart();
            activity.PerformNewIntent(intent);
            activity.PerformResume();
            if (top != null && top != activity && !top.IsDestroyed) top.PerformStop();
        }

        static void Destroy(Activity activity)
        {
            if (activity.IsDestroyed) return;
            bool wasTop = stack.LastOrDefault() == activity;
            activity.PerformDestroy();
            stack.Remove(activity);
            if (wasTop && stack.Count > 0)
            {
                var next = stack[stack.Count - 1];
                if (!next.IsStarted) next.PerformRestart();
                next.PerformResume();
            }
        }

        /// <summary>The task goes to the back: its activities stop, none is destroyed.</summary>
        internal static void MoveTaskToBack()
        {
            foreach (var a in stack.AsEnumerable().Reverse()) a.PerformStop();
        }

        // Implicit intent: an activity of the installed app whose filter takes the action, every category and the data's scheme/host.
        static Type Resolve(Intent intent)
        {
            if (intent.Action == null) return null;
            // DEFAULT is added only when the intent names no category; Android adds
            // CATEGORY_DEFAULT to every implicit intent passed to startActivity, so a filter must
            // list it even when other categories are given.
            var categories = intent.Categories.Count == 0 ? new[] { Intent.CategoryDefault } : intent.Categories.ToArray();
            // The first match in assembly and type order wins and Priority is ignored; Android
            // weighs filter priority and, when several activities still match, may ask the user to
            // choose.
            foreach (var asm in installed)
                foreach (var type in Types(asm).Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract))
                    foreach (var f in type.GetCustomAttributes<IntentFilterAttribute>())
                        if (f.Matches(intent.Action, categories, intent.Data, PackageName)) return type;
            return null;
        }

        static IEnumerable<Type> Types(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }

    public partial class Application
    {
        static readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        /// <summary>What the app asked the OS to open or show (a page, a dialler, a share sheet, an e-mail, a notification), oldest first.</summary>
        public static readonly List<string> OsRequests = new List<string>();

        /// <summary>Raised with each description as it is added to OsRequests.</summary>
        public static event Action<string> OsRequested;

        internal static void Report(string description)
        {
            lock (OsRequests) OsRequests.Add(description);
            OsRequested?.Invoke(description);
        }

        /// <summary>The application context.</summary>
        public static Context Context => ActivityThread.Application;

        public virtual void OnCreate() { }

        public virtual void OnTerminate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) { lock (callbacks) callbacks.Add(callback); }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) { lock (callbacks) callbacks.Remove(callback); }

        internal static void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            IActivityLifecycleCallbacks[] all;
            lock (callbacks) all = callbacks.ToArray();
            foreach (var c in all) call(c);
        }

        public interface IActivityLifecycleCallbacks : IJavaObject, Java.Interop.IJavaPeerable
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public partial class Activity
    {
        Intent intent;
        Android.Views.Window window;

        public bool IsStarted { get; private set; }
        public bool IsResumed { get; private set; }
        public bool IsDestroyed { get; private set; }
        public virtual bool IsFinishing { get; private set; }

        public virtual Intent Intent { get => intent; set => intent = value; }

        public Application Application => ActivityThread.Application;

        public virtual Android.Views.Window Window => window ??= new Android.Views.Window();

        public virtual Android.Views.IWindowManager WindowManager => Android.Views.Display.Manager;

        /// <summary>
        /// Always null here; Android returns the view that has focus in the activity's window.
        /// </summary>
        public virtual Android.Views.View CurrentFocus => null;

        // The base of each lifecycle step tells the application's lifecycle callbacks, as Android's does.
        protected virtual void OnCreate(Bundle savedInstanceState) => Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnStart() => Application.Dispatch(c => c.OnActivityStarted(this));
        protected virtual void OnRestart() { }
        protected virtual void OnResume() => Application.Dispatch(c => c.OnActivityResumed(this));
        protected virtual void OnPause() => Application.Dispatch(c => c.OnActivityPaused(this));
        protected virtual void OnStop() => Application.Dispatch(c => c.OnActivityStopped(this));
        protected virtual void OnDestroy() => Application.Dispatch(c => c.OnActivityDestroyed(this));
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>The back button: by default the activity finishes.</summary>
        public virtual void OnBackPressed() => Finish();

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            ActivityThread.Finish(this);
        }

        /// <summary>
        /// nonRoot is ignored and true is always returned; Android, given false, moves the task
        /// only when called from the task's root activity and otherwise returns false.
        /// </summary>
        public virtual bool MoveTaskToBack(bool nonRoot)
        {
            ActivityThread.MoveTaskToBack();
            return true;
        }

        public void RunOnUiThread(Action action) => ActivityThread.Post(action);

        /// <summary>
        /// The request code is dropped and OnActivityResult is never called here; Android delivers
        /// the started activity's result to OnActivityResult when that activity finishes.
        /// </summary>
        public virtual void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);

        internal void PerformCreate(Bundle state) => OnCreate(state);
        internal void PerformStart() { if (IsStarted) return; IsStarted = true; OnStart(); }
        internal void PerformRestart() { if (IsStarted) return; OnRestart(); PerformStart(); }
        internal void PerformResume() { PerformStart(); if (IsResumed) return; IsResumed = true; OnResume(); }
        internal void PerformPause() { if (!IsResumed) return; IsResumed = false; OnPause(); }
        /// <summary>
        /// Stopping here never saves instance state or tells callbacks OnActivitySaveInstanceState;
        /// Android does both around onStop for an activity that is not finishing.
        /// </summary>
        internal void PerformStop() { PerformPause(); if (!IsStarted) return; IsStarted = false; OnStop(); }
        internal void PerformNewIntent(Intent i) => OnNewIntent(i);
        internal void PerformDestroy() { PerformStop(); if (IsDestroyed) return; IsDestroyed = true; IsFinishing = true; OnDestroy(); }
    }

    public partial class Service : Android.Content.ContextWrapper
    {
        public Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool AllowBackup { get; set; }
        public bool LargeHeap { get; set; }
        public bool SupportsRtl { get; set; }
        public bool UsesCleartextTraffic { get; set; }
        public string NetworkSecurityConfig { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool Exported { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Name { get; set; }
        public string TaskAffinity { get; set; }
        public bool ExcludeFromRecents { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string[] DataSchemes { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataMimeType { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public int Priority { get; set; }
        public bool AutoVerify { get; set; }

        /// <summary>
        /// DataMimeType takes no part here; Android also matches the intent's MIME type against the
        /// filter's, so a filter naming a type turns away an intent without one.
        /// </summary>
        internal bool Matches(string action, string[] categories, Android.Net.Uri data, string packageName)
        {
            string Expand(string s) => s?.Replace("${applicationId}", packageName);
            if (!Actions.Any(a => Expand(a) == action)) return false;
            if (categories.Any(c => !(Categories ?? Array.Empty<string>()).Contains(c))) return false;
            var schemes = (DataSchemes ?? Array.Empty<string>()).Concat(DataScheme == null ? Array.Empty<string>() : new[] { DataScheme }).ToList();
            if (data == null) return schemes.Count == 0;
            if (!schemes.Contains(data.Scheme)) return false;
            if (DataHost != null && DataHost != data.Host) return false;
            return DataPathPrefix == null || (data.Path ?? "").StartsWith(DataPathPrefix, StringComparison.Ordinal);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public bool Enabled { get; set; }
        public string Label { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
        public string Resource { get; set; }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, FullSensor = 10, Locked = 14 }

    [Flags]
    public enum ConfigChanges { Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128,
        ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, Density = 4096, LayoutDirection = 8192 }

    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Java.Interop
{
    /// <summary>Marks a method Java code may call by name (the UI-test backdoors).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
