/*
 * Turns the Java listener callback into a .NET event: the implementor is a Java-visible object
 * whose OnNotificationResponse packs both arguments into InternalNotificationEventArgs and raises
 * Handler with the stored sender.
 */
using System;
using Android.Runtime;

namespace ElnoNix.Push
{
    /// <summary>
    /// Immutable holder; both values are set once in the constructor and exposed read-only.
    /// </summary>
    public class InternalNotificationEventArgs : EventArgs
    {
        private NotificationInfo notificationInfo;
        public NotificationInfo NotificationInfo
        {
            get { return notificationInfo; }
        }
        private NotificationActionButtonInfo actionButtonInfo;
        public NotificationActionButtonInfo ActionButtonInfo
        {
            get { return actionButtonInfo; }
        }

        public InternalNotificationEventArgs(NotificationInfo notificationInfo, NotificationActionButtonInfo actionButtonInfo)
        {
            this.notificationInfo = notificationInfo;
            this.actionButtonInfo = actionButtonInfo;
        }
    }

	[Register ("mono/com/elnonix/push/InternalNotificationListenerImplementor")]
	internal sealed class IInternalNotificationListenerImplementor : Java.Lang.Object, IInternalNotificationListener
	{
		public global::System.EventHandler<ElnoNix.Push.InternalNotificationEventArgs> Handler;

		private object sender;

		/// <summary>
		/// The Java object is made with its no-argument constructor in two steps:
		/// StartCreateInstance allocates it and the base takes the local reference, then
		/// FinishCreateInstance runs the constructor once Handle is set.
		/// </summary>
		public IInternalNotificationListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/elnonix/push/InternalNotificationListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnNotificationResponse (global::ElnoNix.Push.NotificationInfo notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo actionButtonInfo)
		{
			// Copying the field first means a handler removed between the check and the call
			// cannot cause a null invocation; with no handler the response is dropped.
			global::System.EventHandler<InternalNotificationEventArgs> handler = this.Handler;
			if (handler != null)
				handler (sender, new InternalNotificationEventArgs (notificationInfo, actionButtonInfo));
		}

		internal static bool __IsEmpty (IInternalNotificationListenerImplementor value)
		{
			// True when no handler is attached.
			return value.Handler == null;
		}
	}
}
