/*
 * Implements the Java EventListener interface in managed code so that AnalyticsClass can raise its
 * Event event. AnalyticsClass creates the instance, holds it only through a weak reference and
 * registers it with AddEventListener. Each onEventAdded call is passed to every delegate in
 * Handler, with the stored sender. __IsEmpty lets the event helper tell when no handler is left.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Analytics {
	public partial class AnalyticsClass {
		[global::Android.Runtime.Register ("mono/com/elnonix/analytics/Analytics_EventListenerImplementor")]
		internal sealed partial class IEventListenerImplementor : global::Java.Lang.Object, global::ElnoNix.Analytics.AnalyticsClass.IEventListener {

			object sender;

			public IEventListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/analytics/Analytics_EventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The Java object must exist before FinishCreateInstance runs its no-argument
				// constructor.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public EventHandler<global::ElnoNix.Analytics.AnalyticsClass.EventEventArgs> Handler;
#pragma warning disable 0169
			public void OnEventAdded (global::ElnoNix.Analytics.Event e, string sessionId)
			{
				// Handler is copied first so that a handler removed on another thread cannot cause
				// a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::ElnoNix.Analytics.AnalyticsClass.EventEventArgs (e, sessionId));
			}

			internal static bool __IsEmpty (global::ElnoNix.Analytics.AnalyticsClass.IEventListenerImplementor value)
			{
				return value.Handler == null;
			}
#pragma warning restore 0169
		}
	}
}
