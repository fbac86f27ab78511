/*
 * Turns the Java ApplicationListener background and foreground callbacks into managed events.
 * IApplicationListenerImplementor holds one handler field per callback. It raises that handler
 * with the stored sender and the callback's milliseconds value, wrapped in BackgroundEventArgs or
 * ForegroundEventArgs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.App {

	public partial class BackgroundEventArgs : global::System.EventArgs {
		public BackgroundEventArgs (long milliseconds)
		{
			this.milliseconds = milliseconds;
		}

		long milliseconds;

		public long Milliseconds {
			get { return milliseconds; }
		}
	}

	public partial class ForegroundEventArgs : global::System.EventArgs {
		public ForegroundEventArgs (long milliseconds)
		{
			this.milliseconds = milliseconds;
		}

		long milliseconds;

		public long Milliseconds {
			get { return milliseconds; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/app/ApplicationListenerImplementor")]
	internal sealed class IApplicationListenerImplementor : global::Java.Lang.Object, IApplicationListener {
		object sender;

		public IApplicationListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/app/ApplicationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is constructed before the sender is recorded.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<BackgroundEventArgs>? OnBackgroundHandler;

		public void OnBackground (long milliseconds)
		{
			// A local copy of the field keeps a concurrent unsubscribe from turning the invoke
			// into a null call.
			var __h = OnBackgroundHandler;
			if (__h != null)
				__h (sender, new BackgroundEventArgs (milliseconds));
		}

		public EventHandler<ForegroundEventArgs>? OnForegroundHandler;

		public void OnForeground (long milliseconds)
		{
			var __h = OnForegroundHandler;
			if (__h != null)
				__h (sender, new ForegroundEventArgs (milliseconds));
		}

		internal static bool __IsEmpty (IApplicationListenerImplementor value)
		{
			// True only when neither the background nor the foreground handler is set.
			return value.OnBackgroundHandler == null && value.OnForegroundHandler == null;
		}
	}
}
