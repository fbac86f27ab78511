/*
 * Turns calls made through the INotificationListener interface into .NET events. Each interface
 * method reads its matching handler field. If a handler is set, the method wraps its arguments in
 * one of the EventArgs classes above and invokes the handler with the sender captured at
 * construction. Two of the EventArgs classes carry a writable Handled flag, and its final value
 * becomes the return value of the two bool methods. __IsEmpty lets a caller tell when every
 * handler field is null.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace ElnoNix.Push {
	public class NotificationBackgroundActionEventArgs : global::System.EventArgs {
		readonly global::ElnoNix.Push.NotificationInfo? notificationInfo;

		public global::ElnoNix.Push.NotificationInfo? NotificationInfo {
			get { return notificationInfo; }
		}
		readonly global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo;

		public global::ElnoNix.Push.NotificationActionButtonInfo? ActionButtonInfo {
			get { return actionButtonInfo; }
		}

		public NotificationBackgroundActionEventArgs (global::ElnoNix.Push.NotificationInfo? notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo)
		{
			this.notificationInfo = notificationInfo;
			this.actionButtonInfo = actionButtonInfo;
		}
	}

	public class NotificationDismissedEventArgs : global::System.EventArgs {
		readonly global::ElnoNix.Push.NotificationInfo? notificationInfo;

		public global::ElnoNix.Push.NotificationInfo? NotificationInfo {
			get { return notificationInfo; }
		}

		public NotificationDismissedEventArgs (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			this.notificationInfo = notificationInfo;
		}
	}

	/// <summary>
	/// Handled is the only member a handler can change, which is how it reports back whether it
	/// consumed the action.
	/// </summary>
	public class NotificationForegroundActionEventArgs : global::System.EventArgs {

		bool handled;
		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}
		readonly global::ElnoNix.Push.NotificationInfo? notificationInfo;

		public global::ElnoNix.Push.NotificationInfo? NotificationInfo {
			get { return notificationInfo; }
		}
		readonly global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo;

		public global::ElnoNix.Push.NotificationActionButtonInfo? ActionButtonInfo {
			get { return actionButtonInfo; }
		}

		public NotificationForegroundActionEventArgs (bool handled, global::ElnoNix.Push.NotificationInfo? notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo)
		{
			this.handled = handled;
			this.notificationInfo = notificationInfo;
			this.actionButtonInfo = actionButtonInfo;
		}
	}

	public class NotificationOpenedEventArgs : global::System.EventArgs {

		bool handled;
		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}
		readonly global::ElnoNix.Push.NotificationInfo? notificationInfo;

		public global::ElnoNix.Push.NotificationInfo? NotificationInfo {
			get { return notificationInfo; }
		}

		public NotificationOpenedEventArgs (bool handled, global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			this.handled = handled;
			this.notificationInfo = notificationInfo;
		}
	}

	public class NotificationPostedEventArgs : global::System.EventArgs {
		readonly global::ElnoNix.Push.NotificationInfo? notificationInfo;

		public global::ElnoNix.Push.NotificationInfo? NotificationInfo {
			get { return notificationInfo; }
		}

		public NotificationPostedEventArgs (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			this.notificationInfo = notificationInfo;
		}
	}

	/// <summary>
	/// The Register attribute and the StartCreateInstance call below use the same Java type name,
	/// tying this managed class to its Java peer.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/elnonix/push/NotificationListenerImplementor")]
	internal sealed class INotificationListenerImplementor : global::Java.Lang.Object, global::ElnoNix.Push.INotificationListener {
		private object sender;

		/// <summary>
		/// StartCreateInstance and FinishCreateInstance together build the Java peer with the "()V"
		/// constructor signature, and TransferLocalRef hands the new reference to the base class.
		/// sender is stored afterwards and is reported as the source of every event raised.
		/// </summary>
		public INotificationListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/push/NotificationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<NotificationBackgroundActionEventArgs> OnNotificationBackgroundActionHandler;

		public void OnNotificationBackgroundAction (global::ElnoNix.Push.NotificationInfo? notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo)
		{
			// Copying the field to a local before the null check keeps the check and the call on
			// the same delegate, even if the field is reassigned in between.
			global::System.EventHandler<NotificationBackgroundActionEventArgs>? handler = OnNotificationBackgroundActionHandler;
			if (handler != null)
				handler (sender, new NotificationBackgroundActionEventArgs (notificationInfo, actionButtonInfo));
		}

		public global::System.EventHandler<NotificationDismissedEventArgs> OnNotificationDismissedHandler;

		public void OnNotificationDismissed (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			global::System.EventHandler<NotificationDismissedEventArgs>? handler = OnNotificationDismissedHandler;
			if (handler != null)
				handler (sender, new NotificationDismissedEventArgs (notificationInfo));
		}

		public global::System.EventHandler<NotificationForegroundActionEventArgs> OnNotificationForegroundActionHandler;

		public bool OnNotificationForegroundAction (global::ElnoNix.Push.NotificationInfo? notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo)
		{
			// With no handler this returns false. Otherwise the args start with Handled = true, so
			// a handler that leaves the flag alone counts as having handled the action, and one
			// that sets it to false makes this return false. With several handlers subscribed they
			// share one args object, so the last write to Handled decides the result.
			var __handler = OnNotificationForegroundActionHandler;
			if (__handler == null)
				return false;

			var __args = new NotificationForegroundActionEventArgs (true, notificationInfo, actionButtonInfo);
			__handler (sender, __args);
			return __args.Handled;
		}

		public global::System.EventHandler<NotificationOpenedEventArgs> OnNotificationOpenedHandler;

		public bool OnNotificationOpened (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			// Uses the same rule as OnNotificationForegroundAction: false when no handler is set,
			// otherwise whatever Handled holds after the handler runs, starting from true.
			var __handler = OnNotificationOpenedHandler;
			if (__handler == null)
				return false;

			var __args = new NotificationOpenedEventArgs (true, notificationInfo);
			__handler (sender, __args);
			return __args.Handled;
		}

		public global::System.EventHandler<NotificationPostedEventArgs> OnNotificationPostedHandler;

		public void OnNotificationPosted (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			global::System.EventHandler<NotificationPostedEventArgs>? handler = OnNotificationPostedHandler;
			if (handler != null)
				handler (sender, new NotificationPostedEventArgs (notificationInfo));
		}

		/// <summary>
		/// Returns true only when all five handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (INotificationListenerImplementor value)
		{
			return value.OnNotificationBackgroundActionHandler == null && value.OnNotificationDismissedHandler == null && value.OnNotificationForegroundActionHandler == null && value.OnNotificationOpenedHandler == null && value.OnNotificationPostedHandler == null;
		}
	}

}
