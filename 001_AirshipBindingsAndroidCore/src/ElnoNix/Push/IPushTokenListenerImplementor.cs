/*
 * Turns a Java push-token callback into a .NET event. The Java-side implementor object calls
 * OnPushTokenUpdated, which wraps the token in PushTokenEventArgs and invokes Handler with the
 * sender stored at construction.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {

	// event args for com.elnonix.push.PushTokenListener.onPushTokenUpdated
	public partial class PushTokenEventArgs : global::System.EventArgs {
		public PushTokenEventArgs (string token)
		{
			this.token = token;
		}

		string token;

		public string Token {
			get { return token; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/push/PushTokenListenerImplementor")]
	internal sealed class IPushTokenListenerImplementor : global::Java.Lang.Object, IPushTokenListener {
		object sender;

		public IPushTokenListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/push/PushTokenListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Creation runs in two steps: StartCreateInstance allocates the Java object for the
			// no-argument constructor, and FinishCreateInstance runs that constructor once this
			// managed peer owns the handle.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<PushTokenEventArgs>? Handler;

		public void OnPushTokenUpdated (string token)
		{
			// Handler is copied to a local before the null check, so an unsubscribe between the
			// check and the call cannot leave a null delegate to invoke.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PushTokenEventArgs (token));
		}

		internal static bool __IsEmpty (IPushTokenListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
