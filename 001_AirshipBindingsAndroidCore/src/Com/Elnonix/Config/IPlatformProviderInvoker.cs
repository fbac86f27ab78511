/*
 * Exposes a Java object implementing the Java PlatformProvider interface as an IPlatformProvider,
 * whose single member returns the platform as a Java int. Construction checks the handle against
 * the interface and keeps a global reference to the object's concrete class until Dispose. The
 * Platform getter looks up getPlatform against that class on first use and then calls it.
 * n_GetPlatform serves Java callers whose target is a managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Elnonix.Config {
	[global::Android.Runtime.Register ("com/elnonix/config/PlatformProvider", DoNotGenerateAcw=true)]
	internal class IPlatformProviderInvoker : global::Java.Lang.Object, global::Com.Elnonix.Config.IPlatformProvider {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/config/PlatformProvider", typeof (IPlatformProviderInvoker));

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

		global::System.IntPtr class_ref;

		public static new IPlatformProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Elnonix.Config.IPlatformProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle for an object that does not implement the interface raises
			// InvalidCastException, with the object's real Java class name in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.config.PlatformProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below mean a second Dispose does not delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPlatformProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// The local class reference is released immediately; only the global copy is kept.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getPlatform;
#pragma warning disable 0169
		static Delegate GetGetPlatformHandler ()
		{
			if (cb_getPlatform == null)
				cb_getPlatform = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlatform);
			return cb_getPlatform;
		}

		static int n_GetPlatform (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Config.IPlatformProvider __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Config.IPlatformProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// An int crosses JNI by value, so unlike object results it needs no handle conversion.
			return __this.Platform;
		}
#pragma warning restore 0169

		IntPtr id_getPlatform;
		public int Platform {
			get {
				if (id_getPlatform == IntPtr.Zero)
					id_getPlatform = JNIEnv.GetMethodID (class_ref, "getPlatform", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getPlatform);
			}
		}

	}
}
