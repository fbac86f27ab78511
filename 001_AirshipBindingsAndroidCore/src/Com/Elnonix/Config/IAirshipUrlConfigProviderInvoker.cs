/*
 * Wraps a Java object that implements the Java AirshipUrlConfigProvider interface so managed code
 * can read its config through IAirshipUrlConfigProvider. The constructor first checks the handle
 * against the interface class. It then keeps a global reference to the object's own runtime class,
 * and Dispose releases that reference. The Config getter resolves getConfig against that class
 * once and calls it through JNI. n_GetConfig works in the other direction: Java calls into a
 * managed implementation and gets its config back as a new local reference.
 */
using System;
using Android.Runtime;

namespace Com.Elnonix.Config {
	[global::Android.Runtime.Register ("com/elnonix/config/AirshipUrlConfigProvider", DoNotGenerateAcw=true)]
	internal class IAirshipUrlConfigProviderInvoker : global::Java.Lang.Object, global::Com.Elnonix.Config.IAirshipUrlConfigProvider {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/config/AirshipUrlConfigProvider", typeof (IAirshipUrlConfigProviderInvoker));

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

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, not the interface; the
		/// method ID is looked up against it, and it stays valid until Dispose deletes it.
		/// </summary>
		global::System.IntPtr class_ref;

		public static new IAirshipUrlConfigProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Elnonix.Config.IAirshipUrlConfigProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose object does not implement the interface, so a wrong cast fails
			// here and names the object's actual Java class, instead of failing at the first
			// method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.config.AirshipUrlConfigProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAirshipUrlConfigProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would expire with the current JNI
			// frame, so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getConfig;
#pragma warning disable 0169
		static Delegate GetGetConfigHandler ()
		{
			// The delegate is built on first request and cached in a static, so every later
			// registration reuses one wrapper.
			if (cb_getConfig == null)
				cb_getConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfig);
			return cb_getConfig;
		}

		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Config.IAirshipUrlConfigProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.IAirshipUrlConfigProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Config);
		}
#pragma warning restore 0169

		IntPtr id_getConfig;
		public global::Com.Elnonix.Config.AirshipUrlConfig Config {
			get {
				// The method ID is cached per instance; zero means it has not been resolved yet.
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetMethodID (class_ref, "getConfig", "()Lcom/elnonix/config/AirshipUrlConfig;");
				// TransferLocalRef lets the returned wrapper take over, and later free, the local
				// reference that CallObjectMethod produced.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.AirshipUrlConfig> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getConfig), JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
