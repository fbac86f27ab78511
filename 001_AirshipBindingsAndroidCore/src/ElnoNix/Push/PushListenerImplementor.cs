/*
 * Turns Java calls of the push listener's single method into a .NET event. OnPushReceived wraps
 * the message and the notification-posted flag in PushEventArgs and, if Handler is set, invokes it
 * with the sender stored at construction. __IsEmpty reports whether Handler is null.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace ElnoNix.Push {
	public class PushEventArgs : global::System.EventArgs {
		readonly global::ElnoNix.Push.PushMessage? message;

		public global::ElnoNix.Push.PushMessage? Message {
			get { return message; }
		}
		readonly bool notificationPosted;

		public bool NotificationPosted {
			get { return notificationPosted; }
		}

		public PushEventArgs (global::ElnoNix.Push.PushMessage? message, bool notificationPosted)
		{
			this.message = message;
			this.notificationPosted = notificationPosted;
		}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/push/PushListenerImplementor")]
	internal sealed class IPushListenerImplementor : global::Java.Lang.Object, global::ElnoNix.Push.IPushListener {
		private object sender;

		/// <summary>
		/// Builds the Java peer the same way as the notification listener implementor.
		/// </summary>
		public IPushListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/push/PushListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<PushEventArgs> Handler;

		public void OnPushReceived (global::ElnoNix.Push.PushMessage? message, bool notificationPosted)
		{
			// Reading Handler into a local first keeps the null check and the invocation on the
			// same delegate, even if the field changes in between.
			global::System.EventHandler<PushEventArgs>? handler = Handler;
			if (handler != null)
				handler (sender, new PushEventArgs (message, notificationPosted));
		}

		internal static bool __IsEmpty (IPushListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
