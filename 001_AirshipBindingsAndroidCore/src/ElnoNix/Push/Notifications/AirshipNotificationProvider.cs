/*
 * Binds the Java AirshipNotificationProvider, which implements INotificationProvider, so managed
 * code can create one from a Context and config options and can subclass it. Each of the three
 * provider methods has two sides. The first is a public virtual method that puts its arguments
 * into a stack array and calls the Java method by name and signature. The second is a static n_
 * method that Java enters through a registered native when a managed subclass overrides that
 * method. The methods chain through their types: OnCreateNotificationArguments returns a
 * NotificationArguments, which OnCreateNotification and OnNotificationCreated both take as input.
 * The binding holds no state of its own beyond the Java handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='AirshipNotificationProvider']"
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/AirshipNotificationProvider", DoNotGenerateAcw=true)]
	public partial class AirshipNotificationProvider : global::Java.Lang.Object, global::ElnoNix.Push.Notifications.INotificationProvider {
		/// <summary>
		/// Every constructor, method call and n_ handler here finds its Java member through this
		/// one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/AirshipNotificationProvider", typeof (AirshipNotificationProvider));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java provider reference without running a Java constructor.
		/// </summary>
		protected AirshipNotificationProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='AirshipNotificationProvider']/constructor[@name='AirshipNotificationProvider' and count(parameter)=2]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;)V", "")]
		public unsafe AirshipNotificationProvider (global::Android.Content.Context? context, global::ElnoNix.AirshipConfigOptions? configOptions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The constructor is identified by its JNI signature alone. The base call leaves
			// Handle at zero so the steps below can attach a new Java object.
			const string __id = "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;)V";

			// A nonzero handle means a Java object is already attached, so returning here avoids
			// creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Two slots, for context and configOptions; a null argument becomes a null Java
				// reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((configOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configOptions).Handle);
				// Passing GetType() lets a managed subclass get an instance of its own Java
				// callable wrapper class rather than the bound Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound to this managed object before the Java constructor runs, so
				// callbacks made from that constructor can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object with the same arguments;
				// without this step the Java object is left unconstructed.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps both argument wrappers alive until construction finishes, because only
				// their raw handles are stored in the argument array.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (configOptions);
			}
		}

		static Delegate? cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate registered as the native for onCreateNotificationArguments on first
		/// use and caches it for reuse; the Register attribute names this handler.
		/// </summary>
		static Delegate GetOnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_Handler ()
		{
			if (cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ == null)
				cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_OnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_);
			return cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_;
		}

		static IntPtr n_OnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_message)
		{
			// Java keeps ownership of this, context and message during the callback, so each one
			// is wrapped with DoNotTransfer.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.AirshipNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var message = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			// The override's result goes back as a new local reference, or as zero when it returns
			// null.
			return JNIEnv.ToLocalJniHandle (__this.OnCreateNotificationArguments (context, message));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='AirshipNotificationProvider']/method[@name='onCreateNotificationArguments' and count(parameter)=2]"
		[Register ("onCreateNotificationArguments", "(Landroid/content/Context;Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments;", "GetOnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_Handler")]
		public virtual unsafe global::ElnoNix.Push.Notifications.NotificationArguments? OnCreateNotificationArguments (global::Android.Content.Context? context, global::ElnoNix.Push.PushMessage? message)
		{
			const string __id = "onCreateNotificationArguments.(Landroid/content/Context;Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments;";
			try {
				// context and message fill the two slots in Java parameter order, and nulls become
				// null references.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				// Uses virtual dispatch for the bound type and non-virtual dispatch for a managed
				// subclass, so base.OnCreateNotificationArguments calls the Java implementation
				// instead of recursing into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the NotificationArguments
				// wrapper, and a Java null yields null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both wrappers reachable until the Java call returns, so their handles stay
				// valid.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (message);
			}
		}

		static Delegate? cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same caching pattern as above, for onCreateNotification; the delegate type
		/// matches two object arguments and an object result.
		/// </summary>
		static Delegate GetOnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_OnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		static IntPtr n_OnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_arguments)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.AirshipNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// arguments is wrapped without taking ownership, like the other parameters, and a null
			// handle gives null.
			var arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			// The NotificationResult from the override is handed back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.OnCreateNotification (context, arguments));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='AirshipNotificationProvider']/method[@name='onCreateNotification' and count(parameter)=2]"
		[Register ("onCreateNotification", "(Landroid/content/Context;Lcom/elnonix/push/notifications/NotificationArguments;)Lcom/elnonix/push/notifications/NotificationResult;", "GetOnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_Handler")]
		public virtual unsafe global::ElnoNix.Push.Notifications.NotificationResult? OnCreateNotification (global::Android.Content.Context? context, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			const string __id = "onCreateNotification.(Landroid/content/Context;Lcom/elnonix/push/notifications/NotificationArguments;)Lcom/elnonix/push/notifications/NotificationResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result becomes a managed NotificationResult that owns the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (arguments);
			}
		}

		static Delegate? cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type _JniMarshal_PPLLL_V matches three object arguments and no return
		/// value.
		/// </summary>
		static Delegate GetOnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		static void n_OnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_notification, IntPtr native_arguments)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.AirshipNotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The Android Notification is wrapped as an existing Java object, and Java keeps
			// ownership.
			var notification = global::Java.Lang.Object.GetObject<global::Android.App.Notification> (native_notification, JniHandleOwnership.DoNotTransfer);
			var arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			// This is a void callback, so nothing is passed back to Java.
			__this.OnNotificationCreated (context, notification, arguments);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='AirshipNotificationProvider']/method[@name='onNotificationCreated' and count(parameter)=3]"
		[Register ("onNotificationCreated", "(Landroid/content/Context;Landroid/app/Notification;Lcom/elnonix/push/notifications/NotificationArguments;)V", "GetOnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_Handler")]
		public virtual unsafe void OnNotificationCreated (global::Android.Content.Context? context, global::Android.App.Notification? notification, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			const string __id = "onNotificationCreated.(Landroid/content/Context;Landroid/app/Notification;Lcom/elnonix/push/notifications/NotificationArguments;)V";
			try {
				// Three slots, in the Java order context, notification, arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((notification == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
				__args [2] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// This is a void call; as with the other methods, a managed subclass calling base
				// reaches the Java method non-virtually.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers stay alive until the Java call completes.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (notification);
				global::System.GC.KeepAlive (arguments);
			}
		}
	}
}
