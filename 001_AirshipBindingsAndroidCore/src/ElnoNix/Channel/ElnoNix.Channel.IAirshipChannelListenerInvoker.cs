/*
 * Wraps a Java object that implements the channel listener interface, in both directions. For
 * managed callers, the constructor validates the handle and keeps a global reference to its class.
 * Each public method then resolves its Java method ID once, converts the channel id to a Java
 * string, calls the method and frees that string. For calls coming from Java, the static n_
 * methods map the native this and string to managed objects and forward to the managed listener.
 * The Get*Handler methods cache the delegates that wrap those n_ methods. Dispose releases the
 * class reference.
 */
using System;
using System.Text;
using Android.Runtime;

namespace ElnoNix.Channel
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.channel']/interface[@name='AirshipChannelListener']"
	[global::Android.Runtime.Register ("com/elnonix/channel/AirshipChannelListener", DoNotGenerateAcw=true)]
	internal class IAirshipChannelListenerInvoker : global::Java.Lang.Object, global::ElnoNix.Channel.IAirshipChannelListener {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IAirshipChannelListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAirshipChannelListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so it runs before any peer is built. A Java
		/// object that is not an instance of the listener interface throws InvalidCastException,
		/// and the message names its actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.channel.AirshipChannelListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference that the constructor created, then zeroes the
			// field so a second Dispose does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAirshipChannelListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid during the current JNI
			// frame. It is promoted to a global reference kept for the object's lifetime, and the
			// local one is then released.
			var __c = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (__c);
			JNIEnv.DeleteLocalRef (__c);
		}

		static Delegate cb_onChannelCreated_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnChannelCreated_Ljava_lang_String_Handler ()
		{
			// The wrapping delegate is created on the first request and cached in the static field
			// for later requests.
			if (cb_onChannelCreated_Ljava_lang_String_ == null)
				cb_onChannelCreated_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelCreated_Ljava_lang_String_);
			return cb_onChannelCreated_Ljava_lang_String_;
		}

		static void n_OnChannelCreated_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelId)
		{
			// DoNotTransfer leaves ownership of the incoming this and string references with the
			// Java caller, so neither is released here.
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Channel.IAirshipChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var channelId = JNIEnv.GetString (native_channelId, JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelCreated (channelId);
		}
#pragma warning restore 0169

		IntPtr id_onChannelCreated_Ljava_lang_String_;
		public unsafe void OnChannelCreated (string channelId)
		{
			// The method ID is looked up on the instance's class only while the field is still
			// zero; after that it is cached per instance.
			if (id_onChannelCreated_Ljava_lang_String_ == IntPtr.Zero)
				id_onChannelCreated_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onChannelCreated", "(Ljava/lang/String;)V");
			IntPtr native_channelId = JNIEnv.NewString (channelId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_channelId);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onChannelCreated_Ljava_lang_String_, __args);
			// NewString returns a local reference. It is deleted after the call so that repeated
			// calls do not fill the local reference table.
			JNIEnv.DeleteLocalRef (native_channelId);
		}

		static Delegate cb_onChannelUpdated_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnChannelUpdated_Ljava_lang_String_Handler ()
		{
			if (cb_onChannelUpdated_Ljava_lang_String_ == null)
				cb_onChannelUpdated_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelUpdated_Ljava_lang_String_);
			return cb_onChannelUpdated_Ljava_lang_String_;
		}

		static void n_OnChannelUpdated_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelId)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Channel.IAirshipChannelListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var channelId = JNIEnv.GetString (native_channelId, JniHandleOwnership.DoNotTransfer)!;
			__this.OnChannelUpdated (channelId);
		}
#pragma warning restore 0169

		IntPtr id_onChannelUpdated_Ljava_lang_String_;
		public unsafe void OnChannelUpdated (string channelId)
		{
			if (id_onChannelUpdated_Ljava_lang_String_ == IntPtr.Zero)
				id_onChannelUpdated_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onChannelUpdated", "(Ljava/lang/String;)V");
			IntPtr native_channelId = JNIEnv.NewString (channelId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_channelId);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onChannelUpdated_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_channelId);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/AirshipChannelListener", typeof (IAirshipChannelListenerInvoker));
	}

}
