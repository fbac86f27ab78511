/*
 * Adapts the Java DeepLinkListener callback to a managed EventHandler. Java calls OnDeepLink on
 * IDeepLinkListenerImplementor, which wraps the link in DeepLinkEventArgs. It then returns
 * whatever Handled holds once the handler has run.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions {

	public partial class DeepLinkEventArgs : global::System.EventArgs {
		public DeepLinkEventArgs (bool handled, string deepLink)
		{
			this.handled = handled;
			this.deepLink = deepLink;
		}

		bool handled;
		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}

		string deepLink;

		public string DeepLink {
			get { return deepLink; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/elnonix/actions/DeepLinkListenerImplementor")]
	internal sealed class IDeepLinkListenerImplementor : global::Java.Lang.Object, IDeepLinkListener {
		object sender;

		public IDeepLinkListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/actions/DeepLinkListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// The Java object is constructed through its no-argument constructor before the sender
			// is stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<DeepLinkEventArgs>? Handler;

		public bool OnDeepLink (string deepLink)
		{
			var __h = Handler;
			// With no subscriber, the link is reported back to Java as not handled.
			if (__h == null)
				return false;
			// Handled starts true, so a handler that never touches it still claims the link. A
			// handler that sets Handled to false makes OnDeepLink return false.
			var __e = new DeepLinkEventArgs (true, deepLink);
			__h (sender, __e);
			return __e.Handled;
		}

		internal static bool __IsEmpty (IDeepLinkListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
