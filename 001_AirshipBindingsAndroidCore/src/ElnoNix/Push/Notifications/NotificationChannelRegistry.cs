/*
 * Wraps a Java notification channel registry class so that managed code can call it and managed
 * subclasses can override its methods. Each Java method has four pieces: a cached delegate field,
 * a handler getter that builds that delegate once, a static n_ callback that Java invokes, and the
 * public virtual method that calls the Java method through the shared _members lookup table. The
 * n_ callback forwards to the managed virtual method. Outgoing calls pass object handles, or new
 * local string references that finally blocks release. Returned Java objects are wrapped, and the
 * wrapper takes ownership of their local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push.Notifications {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']"
	[global::Android.Runtime.Register ("com/elnonix/push/notifications/NotificationChannelRegistry", DoNotGenerateAcw=true)]
	public class NotificationChannelRegistry : global::Java.Lang.Object {
		/// <summary>
		/// One per-class table of the JNI class and of method lookups keyed by Java name and
		/// signature. Every wrapper call and the threshold properties read from it, so this Java
		/// class name must match the one in the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/notifications/NotificationChannelRegistry", typeof (NotificationChannelRegistry));

		/// <summary>
		/// Each field caches the delegate for one Java method's callback. The matching handler
		/// getter fills it on first use. Being static, the field keeps the delegate reachable while
		/// native code may still call it.
		/// </summary>
		static Delegate? cb_createDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_;
		static Delegate? cb_createNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_;
		static Delegate? cb_createNotificationChannels_I;
		static Delegate? cb_deleteNotificationChannel_Ljava_lang_String_;
		static Delegate? cb_getNotificationChannel_Ljava_lang_String_;
		static Delegate? cb_getNotificationChannelSync_Ljava_lang_String_;

		/// <summary>
		/// JNI class handle for this Java class. It hides the base class_ref, so code in this type
		/// uses this class instead of the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Hands the inherited Java.Lang.Object machinery this class's lookup table, so base
		/// helpers resolve members against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// Reports this binding's Java class handle to the runtime, taken from the same lookup
		/// table as every other call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type the lookup table was built for, which is this binding type and
		/// not any subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {  return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. Transfer says whether
		/// the new wrapper takes over the given reference.
		/// </summary>
		protected NotificationChannelRegistry (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']/constructor[@name='NotificationChannelRegistry' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.elnonix.AirshipConfigOptions']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ051:Don't call overridable members in constructor", Justification = "Doesn't really apply to android")]
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;)V", "")]
		public unsafe NotificationChannelRegistry (global::Android.Content.Context? context, global::ElnoNix.AirshipConfigOptions? configOptions) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this wrapper, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument block lives on the stack for this call only. A null context or null
				// options is sent to Java as a zero handle, that is, a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((configOptions == null) ? IntPtr.Zero : configOptions.Handle);
				// Creation runs in three ordered steps. StartCreateInstance makes the Java object
				// for the runtime type of this instance. SetHandle binds it to this wrapper and
				// takes over the local reference. FinishCreateInstance completes construction with
				// the same signature and arguments. The handle is bound before the finish step so
				// that the Java object already maps to this managed instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/elnonix/AirshipConfigOptions;)V", this, __args);
			} finally {
				// KeepAlive holds the managed wrappers until the JNI call has returned, so their
				// handles stay valid for the whole call.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (configOptions);
			}
		}

		/// <summary>
		/// Returns the delegate named in the Register attribute of
		/// CreateDeferredNotificationChannel. Calls that Java makes on an instance of a managed
		/// subclass are routed through it.
		/// </summary>
		static Delegate GetCreateDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_Handler ()
		{
			// Built lazily on the first request and reused afterwards.
			if (cb_createDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ == null)
				cb_createDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_);
			return cb_createDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_;
		}

		/// <summary>
		/// Entry point when Java calls createDeferredNotificationChannel. It finds the managed peer
		/// and the channel wrapper without taking ownership of Java's references, then calls the
		/// virtual method so that any managed override runs.
		/// </summary>
		static void n_CreateDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelCompat)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var channelCompat = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (native_channelCompat, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.CreateDeferredNotificationChannel (channelCompat);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']/method[@name='createDeferredNotificationChannel' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.notifications.NotificationChannelCompat']]"
		[global::Android.Runtime.Register ("createDeferredNotificationChannel", "(Lcom/elnonix/push/notifications/NotificationChannelCompat;)V", "GetCreateDeferredNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_Handler")]
		public unsafe virtual void CreateDeferredNotificationChannel (global::ElnoNix.Push.Notifications.NotificationChannelCompat? channelCompat)
		{
			// Passes the channel's handle, or zero for null, and invokes the Java method by its
			// name and signature through the shared lookup table.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((channelCompat == null) ? IntPtr.Zero : channelCompat.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createDeferredNotificationChannel.(Lcom/elnonix/push/notifications/NotificationChannelCompat;)V", this, __args);
			} finally {
				// Keeps the channel wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (channelCompat);
			}
		}

		/// <summary>
		/// Same lazy-cache pattern, for createNotificationChannel.
		/// </summary>
		static Delegate GetCreateNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_Handler ()
		{
			if (cb_createNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ == null)
				cb_createNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CreateNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_);
			return cb_createNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_;
		}

		/// <summary>
		/// Callback from Java that forwards to the managed CreateNotificationChannel, so a subclass
		/// override is honoured.
		/// </summary>
		static void n_CreateNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelCompat)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var channelCompat = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (native_channelCompat, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.CreateNotificationChannel (channelCompat);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']/method[@name='createNotificationChannel' and count(parameter)=1 and parameter[1][@type='com.elnonix.push.notifications.NotificationChannelCompat']]"
		[global::Android.Runtime.Register ("createNotificationChannel", "(Lcom/elnonix/push/notifications/NotificationChannelCompat;)V", "GetCreateNotificationChannel_Lcom_elnonix_push_notifications_NotificationChannelCompat_Handler")]
		public unsafe virtual void CreateNotificationChannel (global::ElnoNix.Push.Notifications.NotificationChannelCompat? channelCompat)
		{
			// Same argument marshalling as the deferred variant, but this targets the Java
			// createNotificationChannel method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((channelCompat == null) ? IntPtr.Zero : channelCompat.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createNotificationChannel.(Lcom/elnonix/push/notifications/NotificationChannelCompat;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (channelCompat);
			}
		}

		/// <summary>
		/// This uses a different delegate type because the Java argument is an int and not an
		/// object reference.
		/// </summary>
		static Delegate GetCreateNotificationChannels_IHandler ()
		{
			if (cb_createNotificationChannels_I == null)
				cb_createNotificationChannels_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_CreateNotificationChannels_I);
			return cb_createNotificationChannels_I;
		}

		/// <summary>
		/// The resource id arrives as a plain int, so only the peer lookup is needed before
		/// forwarding.
		/// </summary>
		static void n_CreateNotificationChannels_I (IntPtr jnienv, IntPtr native__this, int resourceId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.CreateNotificationChannels (resourceId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']/method[@name='createNotificationChannels' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("createNotificationChannels", "(I)V", "GetCreateNotificationChannels_IHandler")]
		public unsafe virtual void CreateNotificationChannels (int resourceId)
		{
			// There is no try/finally here because an int carries no reference to keep alive or
			// release.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (resourceId);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("createNotificationChannels.(I)V", this, __args);
		}

		/// <summary>
		/// Lazy-cached callback delegate for deleteNotificationChannel.
		/// </summary>
		static Delegate GetDeleteNotificationChannel_Ljava_lang_String_Handler ()
		{
			if (cb_deleteNotificationChannel_Ljava_lang_String_ == null)
				cb_deleteNotificationChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteNotificationChannel_Ljava_lang_String_);
			return cb_deleteNotificationChannel_Ljava_lang_String_;
		}

		static void n_DeleteNotificationChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's string into a managed string. DoNotTransfer leaves Java's reference
			// alone because the caller still owns it.
			var id = Android.Runtime.JNIEnv.GetString (native_id, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.DeleteNotificationChannel (id);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']/method[@name='deleteNotificationChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteNotificationChannel", "(Ljava/lang/String;)V", "GetDeleteNotificationChannel_Ljava_lang_String_Handler")]
		public unsafe virtual void DeleteNotificationChannel (string? id)
		{
			// NewString creates a local Java string reference that this method owns. The finally
			// releases it even if the Java call throws, so repeated calls do not fill the local
			// reference table.
			IntPtr native_id = Android.Runtime.JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteNotificationChannel.(Ljava/lang/String;)V", this, __args);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// This delegate type returns a handle because the Java method returns an object.
		/// </summary>
		static Delegate GetGetNotificationChannel_Ljava_lang_String_Handler ()
		{
			if (cb_getNotificationChannel_Ljava_lang_String_ == null)
				cb_getNotificationChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNotificationChannel_Ljava_lang_String_);
			return cb_getNotificationChannel_Ljava_lang_String_;
		}

		static IntPtr n_GetNotificationChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var id = Android.Runtime.JNIEnv.GetString (native_id, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed result into a new local reference and returns it to the Java
			// caller.
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetNotificationChannel (id));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']/method[@name='getNotificationChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getNotificationChannel", "(Ljava/lang/String;)Lcom/elnonix/PendingResult;", "GetGetNotificationChannel_Ljava_lang_String_Handler")]
		public unsafe virtual global::ElnoNix.PendingResult? GetNotificationChannel (string? id)
		{
			// The id is marshalled into a local string reference exactly as in
			// DeleteNotificationChannel.
			IntPtr native_id = Android.Runtime.JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				// The Java method returns a PendingResult object as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationChannel.(Ljava/lang/String;)Lcom/elnonix/PendingResult;", this, __args);
				// TransferLocalRef hands the returned reference to the new wrapper, so this method
				// must not delete it too.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.PendingResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

		/// <summary>
		/// Lazy-cached callback delegate for getNotificationChannelSync.
		/// </summary>
		static Delegate GetGetNotificationChannelSync_Ljava_lang_String_Handler ()
		{
			if (cb_getNotificationChannelSync_Ljava_lang_String_ == null)
				cb_getNotificationChannelSync_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNotificationChannelSync_Ljava_lang_String_);
			return cb_getNotificationChannelSync_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback from Java that returns the managed override's channel as a new local handle.
		/// </summary>
		static IntPtr n_GetNotificationChannelSync_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var id = Android.Runtime.JNIEnv.GetString (native_id, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetNotificationChannelSync (id));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.notifications']/class[@name='NotificationChannelRegistry']/method[@name='getNotificationChannelSync' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getNotificationChannelSync", "(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationChannelCompat;", "GetGetNotificationChannelSync_Ljava_lang_String_Handler")]
		public unsafe virtual global::ElnoNix.Push.Notifications.NotificationChannelCompat? GetNotificationChannelSync (string? id)
		{
			// Unlike GetNotificationChannel, this returns the NotificationChannelCompat itself
			// instead of a PendingResult. The string handling is the same.
			IntPtr native_id = Android.Runtime.JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationChannelSync.(Ljava/lang/String;)Lcom/elnonix/push/notifications/NotificationChannelCompat;", this, __args);
				// Ownership of the returned local reference passes to the channel wrapper.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.Notifications.NotificationChannelCompat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is released here; the returned reference now belongs to
				// the wrapper.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}

	}
}
