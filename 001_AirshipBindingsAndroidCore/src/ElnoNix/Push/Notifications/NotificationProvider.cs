/*
 * Maps the Java notification provider type into C# in three parts: an abstract class carrying the
 * default channel constant, an obsolete alias of that class, and an invoker that implements the
 * managed INotificationProvider interface over any Java object of that type. The invoker checks
 * the handle's class and keeps a global reference to the object's actual class. It looks up each
 * method id on first use and then calls through JNI. In the other direction, each handler method
 * builds and caches a delegate once; the callback it wraps turns raw Java handles into peers,
 * calls the managed implementation and converts any returned object to a local JNI handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;


namespace ElnoNix.Push.Notifications {
	/// <summary>
	/// The internal constructor stops code outside this assembly from subclassing this type, so
	/// from outside it serves only to publish the constant.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationProvider", DoNotGenerateAcw=true)]
	public abstract class NotificationProvider : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationProvider']/field[@name='DEFAULT_NOTIFICATION_CHANNEL']"
		[Register ("DEFAULT_NOTIFICATION_CHANNEL")]
		public const string DefaultNotificationChannel = (string) "com.elnonix.default";

		internal NotificationProvider () {}
	}

	/// <summary>
	/// Marked obsolete with error set to true, so any use fails to compile; the private constructor
	/// blocks construction and subclassing from other types.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationProvider", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'NotificationProvider' type. This type will be removed in a future release.", true)]
	public abstract class NotificationProviderConsts : global::ElnoNix.Push.Notifications.NotificationProvider {

		private NotificationProviderConsts ()
		{
		}
	}

	/// <summary>
	/// Used when Java hands C# an object typed only as the provider; its calls reach whatever Java
	/// class the object really is.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationProvider", DoNotGenerateAcw=true)]
	internal class INotificationProviderInvoker : global::Java.Lang.Object, global::ElnoNix.Push.Notifications.INotificationProvider {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationProvider", typeof (INotificationProviderInvoker));

		/// <summary>
		/// Class handle of the declared Java type; only Validate uses it, to check incoming
		/// objects.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the wrapped object's own class from class_ref rather than the declared type,
			// so lookups resolve against the concrete Java class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object; it is set in the
		/// constructor, released in Dispose, and the method ids below are looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing peer or a new one for handle, typed as the interface; `new` hides
		/// the inherited static GetObject.
		/// </summary>
		public static new global::ElnoNix.Push.Notifications.INotificationProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before this peer exists, so a handle of the wrong
		/// Java class throws InvalidCastException naming the object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.push.notifications.NotificationProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference and zeroes it, so a second Dispose does not
			// delete it again, then leaves the rest to the base class.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INotificationProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that does not outlive the current JNI
			// frame, so it is promoted to a global reference and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cache, built on the first request by the handler below.
		/// </summary>
		static Delegate? cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_;
#pragma warning disable 0169
		static Delegate GetOnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_OnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		/// <summary>
		/// Entry point for Java calls into a managed implementation. The handles are wrapped
		/// without taking ownership, and the NotificationResult is returned as a new local
		/// reference for Java to use.
		/// </summary>
		static IntPtr n_OnCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_arguments)
		{
			global::ElnoNix.Push.Notifications.INotificationProvider __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.Notifications.NotificationArguments? arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.Notifications.NotificationResult __ret = __this.OnCreateNotification (context, arguments);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id for this instance; zero means it has not been looked up yet, and the first
		/// call fills it from class_ref.
		/// </summary>
		IntPtr id_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_;
		public unsafe global::ElnoNix.Push.Notifications.NotificationResult OnCreateNotification (global::Android.Content.Context? context, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			if (id_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ == IntPtr.Zero)
				id_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_ = JNIEnv.GetMethodID (class_ref, "onCreateNotification", "(Landroid/content/Context;Lcom/elnonix/push/notifications/NotificationArguments;)Lcom/elnonix/push/notifications/NotificationResult;");
			// The arguments are stack allocated for this one call; a null managed argument becomes
			// a null Java reference.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (arguments == null ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
			// TransferLocalRef hands the local reference returned by CallObjectMethod to the
			// result peer, so the reference is owned once the method returns.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationResult> (JNIEnv.CallObjectMethod (Handle, id_onCreateNotification_Landroid_content_Context_Lcom_elnonix_push_notifications_NotificationArguments_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Delegate cache for the onCreateNotificationArguments callback, filled on first request.
		/// </summary>
		static Delegate? cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_;
#pragma warning disable 0169
		static Delegate GetOnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_Handler ()
		{
			if (cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ == null)
				cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_OnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_);
			return cb_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_;
		}

		/// <summary>
		/// Same pattern as the callback above, for onCreateNotificationArguments, which takes a
		/// context and a PushMessage and returns NotificationArguments as a local reference.
		/// </summary>
		static IntPtr n_OnCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_message)
		{
			global::ElnoNix.Push.Notifications.INotificationProvider __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.PushMessage? message = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushMessage> (native_message, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.Notifications.NotificationArguments __ret = __this.OnCreateNotificationArguments (context, message);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id looked up on first call against class_ref; it is kept per instance because
		/// each invoker may wrap a different concrete class.
		/// </summary>
		IntPtr id_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_;
		public unsafe global::ElnoNix.Push.Notifications.NotificationArguments OnCreateNotificationArguments (global::Android.Content.Context? context, global::ElnoNix.Push.PushMessage? message)
		{
			if (id_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ == IntPtr.Zero)
				id_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_ = JNIEnv.GetMethodID (class_ref, "onCreateNotificationArguments", "(Landroid/content/Context;Lcom/elnonix/push/PushMessage;)Lcom/elnonix/push/notifications/NotificationArguments;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
			// The returned local reference is owned by the new peer, as in OnCreateNotification.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (JNIEnv.CallObjectMethod (Handle, id_onCreateNotificationArguments_Landroid_content_Context_Lcom_elnonix_push_PushMessage_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Delegate cache for the onNotificationCreated callback, built once.
		/// </summary>
		static Delegate? cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_;
#pragma warning disable 0169
		static Delegate GetOnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_Handler ()
		{
			if (cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ == null)
				cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_);
			return cb_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_;
		}

		/// <summary>
		/// Callback with no return value, so nothing is converted back for Java; all three handles
		/// are wrapped without taking ownership.
		/// </summary>
		static void n_OnNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_notification, IntPtr native_arguments)
		{
			global::ElnoNix.Push.Notifications.INotificationProvider __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.INotificationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Notification? notification = global::Java.Lang.Object.GetObject<global::Android.App.Notification> (native_notification, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.Notifications.NotificationArguments? arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationArguments> (native_arguments, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNotificationCreated (context, notification, arguments);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method id for onNotificationCreated, looked up on first call; zero means not yet looked
		/// up.
		/// </summary>
		IntPtr id_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_;
		public unsafe void OnNotificationCreated (global::Android.Content.Context? context, global::Android.App.Notification? notification, global::ElnoNix.Push.Notifications.NotificationArguments? arguments)
		{
			if (id_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ == IntPtr.Zero)
				id_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_ = JNIEnv.GetMethodID (class_ref, "onNotificationCreated", "(Landroid/content/Context;Landroid/app/Notification;Lcom/elnonix/push/notifications/NotificationArguments;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JValue (notification == null ? IntPtr.Zero : ((global::Java.Lang.Object) notification).Handle);
			__args [2] = new JValue (arguments == null ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
			// CallVoidMethod dispatches virtually on Handle, so an override in the concrete Java
			// class is the code that runs.
			JNIEnv.CallVoidMethod (Handle, id_onNotificationCreated_Landroid_content_Context_Landroid_app_Notification_Lcom_elnonix_push_notifications_NotificationArguments_, __args);
		}

	}

}
