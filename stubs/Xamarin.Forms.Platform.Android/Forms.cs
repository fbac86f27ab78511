// Stands in for Xamarin.Forms.Platform.Android's entry points: Forms.Init, FormsAppCompatActivity (LoadApplication and the
// application lifecycle it drives), ExportRendererAttribute, and the ToPixels/ToAndroid extensions.
using System;
using System.ComponentModel;
using Android.Runtime;
using Xamarin.Forms.Platform.Android;
using AContext = global::Android.Content.Context;
using ABundle = global::Android.OS.Bundle;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static AContext Context { get; private set; }

        internal static AContext ActivityContext { get; private set; }

        /// <summary>
        /// This stub ignores the bundle and only records the activity as both contexts, sets
        /// Device.RuntimePlatform and marks the library initialized, whereas Xamarin.Forms' Init
        /// also sets up device services and registers the exported renderers.
        /// </summary>
        public static void Init(AContext activity, ABundle bundle)
        {
            ActivityContext = activity;
#pragma warning disable CS0618
            Context = activity;
#pragma warning restore CS0618
            Device.RuntimePlatform = Device.Android;
            IsInitialized = true;
        }
    }

    /// <summary>The app's renderer for a Forms view type; the phone creates it for each such view it shows.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        public ExportRendererAttribute(Type handler, Type target) { Handler = handler; Target = target; }
        internal Type Handler { get; }
        internal Type Target { get; }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::AndroidX.AppCompat.App.AppCompatActivity
    {
        enum State { Uninitialized, OnCreate, OnStart, OnResume, OnPause, OnStop, OnRestart, OnDestroy }

        Application application;
        State previous = State.Uninitialized, current = State.Uninitialized;

        public FormsAppCompatActivity() { }
        protected FormsAppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal Application LoadedApplication => application;

        /// <summary>Makes <paramref name="application"/> the running app and puts its pages on the phone's screen.</summary>
        protected void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.Current = application;
            PhoneScreen.Instance.Show(this, application);
            OnStateChanged();
        }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState) { base.OnCreate(savedInstanceState); Move(State.OnCreate); }
        protected override void OnStart() { base.OnStart(); Move(State.OnStart); }
        protected override void OnRestart() { base.OnRestart(); Move(State.OnRestart); }
        protected override void OnResume() { base.OnResume(); Move(State.OnResume); }
        protected override void OnPause() { base.OnPause(); Move(State.OnPause); }
        protected override void OnStop() { base.OnStop(); Move(State.OnStop); }
        protected override void OnDestroy() { base.OnDestroy(); Move(State.OnDestroy); }

        void Move(State next)
        {
            previous = current;
            current = next;
            OnStateChanged();
        }

        // As Xamarin.Forms: the app starts on the first OnCreate→OnStart, resumes on OnRestart→OnStart, sleeps on OnPause→OnStop.
        void OnStateChanged()
        {
            if (application == null) return;
            if (previous == State.OnCreate && current == State.OnStart) application.SendStart();
            else if (previous == State.OnRestart && current == State.OnStart) application.SendResume();
            else if (previous == State.OnPause && current == State.OnStop) application.SendSleep();
        }

        /// <summary>Back: the shown page handles it (a navigation page pops, a modal page closes), else the activity's own back.</summary>
        public override void OnBackPressed()
        {
            if (application != null && PhoneScreen.SendBackButtonPressed(application)) return;
            base.OnBackPressed();
        }
    }

    public static class ContextExtensions
    {
        public static float ToPixels(this AContext self, double dp) => (float)Math.Round(dp * self.Resources.DisplayMetrics.Density);
        public static double FromPixels(this AContext self, double pixels) => pixels / self.Resources.DisplayMetrics.Density;
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self)
            => new global::Android.Graphics.Color(Byte(self.R), Byte(self.G), Byte(self.B), Byte(self.A));

        static int Byte(double v) => (int)(255 * Math.Max(0, Math.Min(1, v)));
    }
}
