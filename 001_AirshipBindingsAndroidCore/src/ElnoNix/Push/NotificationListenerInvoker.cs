/*
 * Wraps a Java object that implements com/elnonix/push/NotificationListener so .NET code can call
 * it, and also carries calls from Java into the managed INotificationListener a handle maps to.
 * Each interface method has two paths. Inbound, a static n_ method turns raw JNI handles into
 * managed objects and calls the managed implementation, through a delegate that its Get...Handler
 * method builds once and caches. Outbound, an instance method looks up the Java method ID on first
 * use, packs the arguments into JValue slots and calls into Java. The constructor checks the
 * handle's type and keeps a global reference to its class, which the method-ID lookups use and
 * Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='NotificationListener']"
	[global::Android.Runtime.Register ("com/elnonix/push/NotificationListener", DoNotGenerateAcw=true)]
	internal class INotificationListenerInvoker : global::Java.Lang.Object, global::ElnoNix.Push.INotificationListener {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, set in the constructor and
		/// reset to zero by Dispose; every GetMethodID lookup below resolves against it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Stays null until the first call to the matching Get...Handler method, then holds the
		/// delegate returned on every later call.
		/// </summary>
		static Delegate cb_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use. The delegate type in the cast must match the
		/// parameter list and return type of the n_ method it wraps.
		/// </summary>
		static Delegate GetOnNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_Handler ()
		{
			if (cb_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ is null)
				cb_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_);
			return cb_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
		}

		/// <summary>
		/// Entry point for calls from Java. native__this is resolved to the managed listener,
		/// asserted non-null with !, and each object argument arrives as a raw handle.
		/// DoNotTransfer leaves ownership of those references with the caller.
		/// </summary>
		static void n_OnNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationInfo, IntPtr native_actionButtonInfo)
		{
			global::ElnoNix.Push.INotificationListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.NotificationInfo? notificationInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.NotificationInfo> (native_notificationInfo, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.NotificationActionButtonInfo> (native_actionButtonInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationBackgroundAction (notificationInfo, actionButtonInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache, zero until the first outbound call looks it up by name and JNI
		/// signature.
		/// </summary>
		IntPtr id_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
		/// <summary>
		/// The signature string passed to GetMethodID must match the Java method exactly. A null
		/// managed argument is sent as a zero handle, which JNI treats as Java null. The stackalloc
		/// array lives only for the duration of this call.
		/// </summary>
		public unsafe void OnNotificationBackgroundAction (global::ElnoNix.Push.NotificationInfo? notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo)
		{
			if (id_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ == IntPtr.Zero)
				id_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationBackgroundAction", "(Lcom/elnonix/push/NotificationInfo;Lcom/elnonix/push/NotificationActionButtonInfo;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (notificationInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationInfo).Handle);
			__args [1] = new JValue (actionButtonInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) actionButtonInfo).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNotificationBackgroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_, __args);
		}

		/// <summary>
		/// Follows the same caching scheme as the background-action delegate, for the one-argument
		/// dismissed callback.
		/// </summary>
		static Delegate cb_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_;
#pragma warning disable 0169
		static Delegate GetOnNotificationDismissed_Lcom_elnonix_push_NotificationInfo_Handler ()
		{
			if (cb_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_ is null)
				cb_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNotificationDismissed_Lcom_elnonix_push_NotificationInfo_);
			return cb_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_;
		}

		/// <summary>
		/// Follows the same resolution as the background-action entry point, with only the
		/// NotificationInfo handle to convert.
		/// </summary>
		static void n_OnNotificationDismissed_Lcom_elnonix_push_NotificationInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationInfo)
		{
			global::ElnoNix.Push.INotificationListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.NotificationInfo? notificationInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.NotificationInfo> (native_notificationInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationDismissed (notificationInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until OnNotificationDismissed first looks the method up.
		/// </summary>
		IntPtr id_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_;
		public unsafe void OnNotificationDismissed (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			if (id_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_ == IntPtr.Zero)
				id_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationDismissed", "(Lcom/elnonix/push/NotificationInfo;)V");
			// There is one JValue slot because the Java method takes a single object argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (notificationInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationInfo).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNotificationDismissed_Lcom_elnonix_push_NotificationInfo_, __args);
		}

		/// <summary>
		/// Cached delegate for the foreground-action entry point. Unlike the background one, it
		/// returns a bool to Java.
		/// </summary>
		static Delegate cb_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
#pragma warning disable 0169
		static Delegate GetOnNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_Handler ()
		{
			if (cb_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ is null)
				cb_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_OnNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_);
			return cb_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
		}

		/// <summary>
		/// Passes the managed implementation's bool straight back to Java, so the managed Handled
		/// result reaches the Java caller.
		/// </summary>
		static bool n_OnNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationInfo, IntPtr native_actionButtonInfo)
		{
			global::ElnoNix.Push.INotificationListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.NotificationInfo? notificationInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.NotificationInfo> (native_notificationInfo, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.NotificationActionButtonInfo> (native_actionButtonInfo, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.OnNotificationForegroundAction (notificationInfo, actionButtonInfo);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first outbound foreground-action call.
		/// </summary>
		IntPtr id_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_;
		/// <summary>
		/// The signature ends in Z, so the call goes through CallBooleanMethod to obtain the Java
		/// method's result.
		/// </summary>
		public unsafe bool OnNotificationForegroundAction (global::ElnoNix.Push.NotificationInfo? notificationInfo, global::ElnoNix.Push.NotificationActionButtonInfo? actionButtonInfo)
		{
			if (id_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ == IntPtr.Zero)
				id_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationForegroundAction", "(Lcom/elnonix/push/NotificationInfo;Lcom/elnonix/push/NotificationActionButtonInfo;)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (notificationInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationInfo).Handle);
			__args [1] = new JValue (actionButtonInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) actionButtonInfo).Handle);
			var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onNotificationForegroundAction_Lcom_elnonix_push_NotificationInfo_Lcom_elnonix_push_NotificationActionButtonInfo_, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the opened entry point, which also returns a bool.
		/// </summary>
		static Delegate cb_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_;
#pragma warning disable 0169
		static Delegate GetOnNotificationOpened_Lcom_elnonix_push_NotificationInfo_Handler ()
		{
			if (cb_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_ is null)
				cb_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnNotificationOpened_Lcom_elnonix_push_NotificationInfo_);
			return cb_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_;
		}

		/// <summary>
		/// Converts the single handle and returns the managed listener's answer unchanged.
		/// </summary>
		static bool n_OnNotificationOpened_Lcom_elnonix_push_NotificationInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationInfo)
		{
			global::ElnoNix.Push.INotificationListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.NotificationInfo? notificationInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.NotificationInfo> (native_notificationInfo, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.OnNotificationOpened (notificationInfo);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first outbound opened call.
		/// </summary>
		IntPtr id_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_;
		/// <summary>
		/// Calls Java's onNotificationOpened and returns its boolean result; a null
		/// notificationInfo goes across as a zero handle.
		/// </summary>
		public unsafe bool OnNotificationOpened (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			if (id_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_ == IntPtr.Zero)
				id_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationOpened", "(Lcom/elnonix/push/NotificationInfo;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (notificationInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationInfo).Handle);
			var __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onNotificationOpened_Lcom_elnonix_push_NotificationInfo_, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for the posted entry point, which has the same shape as the dismissed
		/// one.
		/// </summary>
		static Delegate cb_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_;
#pragma warning disable 0169
		static Delegate GetOnNotificationPosted_Lcom_elnonix_push_NotificationInfo_Handler ()
		{
			if (cb_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_ is null)
				cb_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNotificationPosted_Lcom_elnonix_push_NotificationInfo_);
			return cb_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_;
		}

		/// <summary>
		/// Converts the one handle without taking ownership and forwards it to the managed
		/// listener.
		/// </summary>
		static void n_OnNotificationPosted_Lcom_elnonix_push_NotificationInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationInfo)
		{
			global::ElnoNix.Push.INotificationListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.NotificationInfo? notificationInfo = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.NotificationInfo> (native_notificationInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationPosted (notificationInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first outbound posted call.
		/// </summary>
		IntPtr id_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_;
		public unsafe void OnNotificationPosted (global::ElnoNix.Push.NotificationInfo? notificationInfo)
		{
			if (id_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_ == IntPtr.Zero)
				id_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationPosted", "(Lcom/elnonix/push/NotificationInfo;)V");
			// Packs the one argument the same way as OnNotificationDismissed.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (notificationInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationInfo).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNotificationPosted_Lcom_elnonix_push_NotificationInfo_, __args);
		}

		/// <summary>
		/// Shared by all instances. It binds the Java interface name to this type, and
		/// java_class_ref reads the interface's class handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/NotificationListener", typeof (INotificationListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the instance's own runtime class from class_ref, not the interface class held in
		/// java_class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves a handle to a managed INotificationListener, passing the caller's ownership
		/// choice through unchanged.
		/// </summary>
		public static global::ElnoNix.Push.INotificationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.INotificationListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose Java object is not a
		/// NotificationListener throws InvalidCastException, naming its actual class, before the
		/// base constructor runs.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.push.NotificationListener"));
			return handle;
		}

		/// <summary>
		/// After the first call class_ref is zero, so a repeated Dispose skips DeleteGlobalRef. The
		/// base class is disposed only after the class reference is released.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame.
		/// Promoting it to a global reference keeps class_ref usable for later GetMethodID calls,
		/// and the local reference is freed right away.
		/// </summary>
		public INotificationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
