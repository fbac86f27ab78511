/*
 * Exposes a Java location client, seen only through its interface, as three managed properties.
 * Background location allowed and location updates enabled are read-write; opt-in is read-only.
 * Each accessor looks up its Java method on the object's runtime class on first use, caches the
 * method ID in a per-instance field, and calls it through JNI. The static n_ methods and their
 * Get...Handler factories carry calls the other way, from Java into a managed implementation's
 * property. All lookups depend on the class reference taken in the constructor, and Dispose
 * deletes and zeroes it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Modules.Location {

	[global::Android.Runtime.Register ("com/elnonix/modules/location/AirshipLocationClient", DoNotGenerateAcw=true)]
	internal class IAirshipLocationClientInvoker : global::Java.Lang.Object, global::Com.Elnonix.Modules.Location.IAirshipLocationClient {

		/// <summary>
		/// class_ref is a global reference to the runtime class of the wrapped object, not to the
		/// interface. Every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		public static new IAirshipLocationClient? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Location.IAirshipLocationClient> (handle, transfer);
		}

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a wrong Java type throws
		/// InvalidCastException instead of producing a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.modules.location.AirshipLocationClient"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete keeps a second Dispose from freeing the same
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAirshipLocationClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference only lives for the current native call, so it is promoted
			// to a global reference and the local one is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_isBackgroundLocationAllowed;
#pragma warning disable 0169
		static Delegate GetIsBackgroundLocationAllowedHandler ()
		{
			// The delegate is created once and cached in a static field. The same pattern serves
			// each Java-callable accessor below.
			if (cb_isBackgroundLocationAllowed == null)
				cb_isBackgroundLocationAllowed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBackgroundLocationAllowed);
			return cb_isBackgroundLocationAllowed;
		}

		static bool n_IsBackgroundLocationAllowed (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller still owns native__this, hence DoNotTransfer. The value returned to
			// Java is whatever the managed implementation's getter yields.
			global::Com.Elnonix.Modules.Location.IAirshipLocationClient __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Location.IAirshipLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BackgroundLocationAllowed;
		}
#pragma warning restore 0169

		static Delegate? cb_setBackgroundLocationAllowed_Z;
#pragma warning disable 0169
		static Delegate GetSetBackgroundLocationAllowed_ZHandler ()
		{
			if (cb_setBackgroundLocationAllowed_Z == null)
				cb_setBackgroundLocationAllowed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBackgroundLocationAllowed_Z);
			return cb_setBackgroundLocationAllowed_Z;
		}

		static void n_SetBackgroundLocationAllowed_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			// The incoming JNI boolean has already been converted to a bool and is assigned
			// straight to the managed property.
			global::Com.Elnonix.Modules.Location.IAirshipLocationClient __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Location.IAirshipLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BackgroundLocationAllowed = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter IDs are cached separately, because each is looked up only when
		/// that accessor is first used.
		/// </summary>
		IntPtr id_isBackgroundLocationAllowed;
		IntPtr id_setBackgroundLocationAllowed_Z;
		public unsafe bool BackgroundLocationAllowed {
			get {
				if (id_isBackgroundLocationAllowed == IntPtr.Zero)
					id_isBackgroundLocationAllowed = JNIEnv.GetMethodID (class_ref, "isBackgroundLocationAllowed", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isBackgroundLocationAllowed);
			}
			set {
				if (id_setBackgroundLocationAllowed_Z == IntPtr.Zero)
					id_setBackgroundLocationAllowed_Z = JNIEnv.GetMethodID (class_ref, "setBackgroundLocationAllowed", "(Z)V");
				// A one-slot argument array on the stack holds the boolean for
				// setBackgroundLocationAllowed(Z)V. It exists only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setBackgroundLocationAllowed_Z, __args);
			}
		}

		static Delegate? cb_isOptIn;
#pragma warning disable 0169
		static Delegate GetIsOptInHandler ()
		{
			if (cb_isOptIn == null)
				cb_isOptIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOptIn);
			return cb_isOptIn;
		}

		static bool n_IsOptIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Modules.Location.IAirshipLocationClient __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Location.IAirshipLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOptIn;
		}
#pragma warning restore 0169

		IntPtr id_isOptIn;
		public bool IsOptIn {
			get {
				// IsOptIn has no setter, so only the getter's ID is cached here.
				if (id_isOptIn == IntPtr.Zero)
					id_isOptIn = JNIEnv.GetMethodID (class_ref, "isOptIn", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isOptIn);
			}
		}

		static Delegate? cb_isLocationUpdatesEnabled;
#pragma warning disable 0169
		static Delegate GetIsLocationUpdatesEnabledHandler ()
		{
			if (cb_isLocationUpdatesEnabled == null)
				cb_isLocationUpdatesEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLocationUpdatesEnabled);
			return cb_isLocationUpdatesEnabled;
		}

		static bool n_IsLocationUpdatesEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Modules.Location.IAirshipLocationClient __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Location.IAirshipLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LocationUpdatesEnabled;
		}
#pragma warning restore 0169

		static Delegate? cb_setLocationUpdatesEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLocationUpdatesEnabled_ZHandler ()
		{
			if (cb_setLocationUpdatesEnabled_Z == null)
				cb_setLocationUpdatesEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLocationUpdatesEnabled_Z);
			return cb_setLocationUpdatesEnabled_Z;
		}

		static void n_SetLocationUpdatesEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Elnonix.Modules.Location.IAirshipLocationClient __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Modules.Location.IAirshipLocationClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LocationUpdatesEnabled = enabled;
		}
#pragma warning restore 0169

		IntPtr id_isLocationUpdatesEnabled;
		IntPtr id_setLocationUpdatesEnabled_Z;
		public unsafe bool LocationUpdatesEnabled {
			get {
				// This uses the same lazy lookup as BackgroundLocationAllowed: the first read
				// resolves isLocationUpdatesEnabled()Z, and later reads reuse the ID.
				if (id_isLocationUpdatesEnabled == IntPtr.Zero)
					id_isLocationUpdatesEnabled = JNIEnv.GetMethodID (class_ref, "isLocationUpdatesEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isLocationUpdatesEnabled);
			}
			set {
				if (id_setLocationUpdatesEnabled_Z == IntPtr.Zero)
					id_setLocationUpdatesEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLocationUpdatesEnabled", "(Z)V");
				// Assigning true passes a single JNI boolean of true to
				// setLocationUpdatesEnabled(Z)V.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setLocationUpdatesEnabled_Z, __args);
			}
		}

		/// <summary>
		/// Holds the class of the declared Java interface, which Validate checks against. Unlike
		/// class_ref, it is static and not owned or freed by any instance.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.IntPtr ThresholdClass {
			// Returns the runtime class captured in the constructor, not the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps the Java interface name to this invoker type; java_class_ref and ThresholdType read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/modules/location/AirshipLocationClient", typeof (IAirshipLocationClientInvoker));
	}
}
