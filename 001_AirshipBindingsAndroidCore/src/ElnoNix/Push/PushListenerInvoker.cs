/*
 * Lets .NET code call a Java object implementing com/elnonix/push/PushListener, and lets Java
 * reach a managed IPushListener. It uses the same two paths as the notification listener invoker.
 * Calls in from Java go through a cached delegate over a static n_ method. Calls out use a method
 * ID looked up on first use. The constructor validates the handle's type and holds a global
 * reference to its class until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.push']/interface[@name='PushListener']"
	[global::Android.Runtime.Register ("com/elnonix/push/PushListener", DoNotGenerateAcw=true)]
	internal class IPushListenerInvoker : global::Java.Lang.Object, global::ElnoNix.Push.IPushListener {
		IntPtr class_ref;
		/// <summary>
		/// Stays null until GetOnPushReceived_Lcom_elnonix_push_PushMessage_ZHandler first runs,
		/// then is reused on every later call.
		/// </summary>
		static Delegate cb_onPushReceived_Lcom_elnonix_push_PushMessage_Z;
#pragma warning disable 0169
		static Delegate GetOnPushReceived_Lcom_elnonix_push_PushMessage_ZHandler ()
		{
			if (cb_onPushReceived_Lcom_elnonix_push_PushMessage_Z is null)
				cb_onPushReceived_Lcom_elnonix_push_PushMessage_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_OnPushReceived_Lcom_elnonix_push_PushMessage_Z);
			return cb_onPushReceived_Lcom_elnonix_push_PushMessage_Z;
		}

		/// <summary>
		/// notificationPosted arrives as a plain bool. The message arrives as a handle and is
		/// turned into a managed PushMessage without taking ownership.
		/// </summary>
		static void n_OnPushReceived_Lcom_elnonix_push_PushMessage_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_message, bool notificationPosted)
		{
			global::ElnoNix.Push.IPushListener __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Push.PushMessage? message = global::Java.Lang.Object.GetObject<global::ElnoNix.Push.PushMessage> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnPushReceived (message, notificationPosted);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first outbound call looks up onPushReceived.
		/// </summary>
		IntPtr id_onPushReceived_Lcom_elnonix_push_PushMessage_Z;
		public unsafe void OnPushReceived (global::ElnoNix.Push.PushMessage? message, bool notificationPosted)
		{
			if (id_onPushReceived_Lcom_elnonix_push_PushMessage_Z == IntPtr.Zero)
				id_onPushReceived_Lcom_elnonix_push_PushMessage_Z = JNIEnv.GetMethodID (class_ref, "onPushReceived", "(Lcom/elnonix/push/PushMessage;Z)V");
			// The first slot holds the message handle, or zero when message is null. The second
			// holds the bool directly, matching the Z in the signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
			__args [1] = new JValue (notificationPosted);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPushReceived_Lcom_elnonix_push_PushMessage_Z, __args);
		}

		/// <summary>
		/// Binds the Java interface name to this type; java_class_ref reads the class handle that
		/// Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/PushListener", typeof (IPushListenerInvoker));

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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::ElnoNix.Push.IPushListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Push.IPushListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose Java object is not a PushListener
		/// throws InvalidCastException naming its actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.push.PushListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference at most once, since class_ref is zeroed afterwards,
		/// and then disposes the base object.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Turns the local class reference from GetObjectClass into a global one so that later
		/// GetMethodID calls can still use it. The local reference is freed immediately.
		/// </summary>
		public IPushListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
