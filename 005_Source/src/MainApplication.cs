/*
 * Application object that calls Autopilot.AutomaticTakeOff with itself before the base start-up,
 * then registers itself for activity lifecycle callbacks. This keeps CrossCurrentActivity pointed
 * at the activity from the latest create, start or resume callback. On termination it unregisters
 * those callbacks and calls AutomaticTakeOff again.
 */
using Android.App;
using Android.OS;
using Plugin.CurrentActivity;
using System;
using ElnoNix;

namespace LanveDor.Droid
{
	
	//You can specify additional application information in this attribute
	[Application(Debuggable = false)]
	public class MainApplication : Application, Application.IActivityLifecycleCallbacks
	{
		/// <summary>
		/// Constructor the runtime uses to wrap an existing Java instance; it only forwards the
		/// handle and its ownership to the base.
		/// </summary>
		public MainApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transer) : base(handle, transer)
		{

		}

        public override void OnCreate()
        {
            Autopilot.AutomaticTakeOff(this);

            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
            Autopilot.AutomaticTakeOff(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        /// <summary>
        /// Destroy, pause, save and stop need no action, because only the create, start and resume
        /// callbacks replace the tracked activity.
        /// </summary>
        public void OnActivityDestroyed(Activity activity) {}

        public void OnActivityPaused(Activity activity) {}

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState) {}

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity) {}
    }
}
