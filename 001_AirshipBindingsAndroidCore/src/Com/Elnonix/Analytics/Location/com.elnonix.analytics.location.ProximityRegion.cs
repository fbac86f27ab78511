/*
 * Exposes a Java proximity region object to managed code through JNI. Each managed constructor,
 * property or method forwards to the matching Java method through the shared _members table. Each
 * static n_ method goes the other way: it lets a Java call on the object reach the managed member,
 * including an override in a managed subclass. The Get...Handler methods create the delegates for
 * those n_ callbacks on first request and cache them; the Register attributes name these handlers.
 * Object values such as Double, Integer and String cross as JNI references, which are either
 * handed to a managed wrapper or released once the call ends.
 */
using System;
using Android.Runtime;

namespace Com.Elnonix.Analytics.Location {
	/// <summary>
	///  Wrapper around a proximity region.
	/// 
	///  Proximity regions encapsulate a major, minor and identifier.
	///  For iBeacons, major and minor are mutually exclusive, meaning one
	///  of the values must be -1.
	/// </summary>
	[global::Android.Runtime.Register ("com/elnonix/analytics/location/ProximityRegion", DoNotGenerateAcw=true)]
	public class ProximityRegion : global::Java.Lang.Object {
		/// <summary>
		/// Cached callback delegates, one per Java method that can be routed back into managed
		/// code; each stays null until its Get...Handler method is first called, and is then
		/// reused.
		/// </summary>
		static Delegate? cb_isValid;
		static Delegate? cb_getLatitude;
		static Delegate? cb_getLongitude;
		static Delegate? cb_getMajor;
		static Delegate? cb_getMinor;
		static Delegate? cb_getProximityId;
		static Delegate? cb_getRssi;
		static Delegate? cb_setRssi_Ljava_lang_Integer_;
		static Delegate? cb_setCoordinates_Ljava_lang_Double_Ljava_lang_Double_;

		/// <summary>
		/// Reads the Java class handle from _members, the same table every call below uses, so it
		/// gives the same class the instance calls are resolved against.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the Java member table for this class; together with ThresholdClass and
		/// ThresholdType it tells the runtime which declared class a call belongs to, so virtual
		/// calls still reach subclass overrides.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer decides whether this
		/// wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected ProximityRegion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java region from an id plus major and minor values, which are passed on
		/// unchanged; per the summary, for iBeacons one of major or minor is expected to be -1.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;II)V", "")]
		public unsafe ProximityRegion (string? proximityId, int major, int minor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a Java object was attached before this body ran, so the
			// method returns without creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The managed id becomes a temporary Java string local reference, which is only needed
			// for the constructor call.
			IntPtr native_proximityId = global::Android.Runtime.JNIEnv.NewString (proximityId);
			try {
				// The three arguments are packed in the order of the JNI signature
				// "(Ljava/lang/String;II)V": string handle first, then major, then minor.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_proximityId);
				__args [1] = new global::Java.Interop.JniArgumentValue (major);
				__args [2] = new global::Java.Interop.JniArgumentValue (minor);
				// StartCreateInstance produces the Java object, SetHandle gives this wrapper
				// ownership of the returned local reference, and only then does
				// FinishCreateInstance complete construction, so construction finishes on an
				// object already linked to this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;II)V", this, __args);
			} finally {
				// Deleting the temporary string in finally frees the local reference even if
				// instance creation throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_proximityId);
			}
		}

		/// <summary>
		/// Builds the native callback for isValid once and caches it in cb_isValid; later requests
		/// return the same delegate.
		/// </summary>
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Entry point for Java calls: it looks up the managed wrapper for the Java object without
		/// taking ownership of the reference, then reads IsValid, so a managed override supplies
		/// the answer.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValid;
		}

		/// <summary>
		/// Asks the Java object through a virtual JNI boolean call; the test that decides validity
		/// runs on the Java side.
		/// </summary>
		public virtual unsafe bool IsValid {
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatitude);
			return cb_getLatitude;
		}

		/// <summary>
		/// Returns a new local reference to the managed Latitude value, for the Java caller to
		/// receive as its result.
		/// </summary>
		static IntPtr n_GetLatitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Latitude);
		}

		/// <summary>
		///  Gets the latitude.
		/// 
		///  @return The latitude.
		/// </summary>
		public virtual unsafe global::Java.Lang.Double? Latitude {
			[global::Android.Runtime.Register ("getLatitude", "()Ljava/lang/Double;", "GetGetLatitudeHandler")]
			get {
				const string __id = "getLatitude.()Ljava/lang/Double;";
				// The Java getter returns a local reference that GetObject then takes over with
				// TransferLocalRef, so the wrapper releases it; a null Java result gives null
				// here.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLongitude);
			return cb_getLongitude;
		}

		/// <summary>
		/// Same pattern as n_GetLatitude, for the longitude value.
		/// </summary>
		static IntPtr n_GetLongitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Longitude);
		}

		/// <summary>
		///  Gets the longitude.
		/// 
		///  @return The longitude.
		/// </summary>
		public virtual unsafe global::Java.Lang.Double? Longitude {
			[global::Android.Runtime.Register ("getLongitude", "()Ljava/lang/Double;", "GetGetLongitudeHandler")]
			get {
				// Mirrors Latitude: virtual object call, then the returned local reference is
				// handed to a managed Double wrapper.
				const string __id = "getLongitude.()Ljava/lang/Double;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetMajorHandler ()
		{
			if (cb_getMajor == null)
				cb_getMajor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMajor);
			return cb_getMajor;
		}

		/// <summary>
		/// Major is a primitive int, so no JNI references need creating or freeing in this callback
		/// or in the getter below.
		/// </summary>
		static int n_GetMajor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Major;
		}

		/// <summary>
		/// Returns whatever the Java getMajor reports, for example -1 when the region was created
		/// with major -1.
		/// </summary>
		public virtual unsafe int Major {
			[global::Android.Runtime.Register ("getMajor", "()I", "GetGetMajorHandler")]
			get {
				const string __id = "getMajor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate GetGetMinorHandler ()
		{
			if (cb_getMinor == null)
				cb_getMinor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMinor);
			return cb_getMinor;
		}

		/// <summary>
		/// Same primitive path as n_GetMajor, for the minor value.
		/// </summary>
		static int n_GetMinor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Minor;
		}

		public virtual unsafe int Minor {
			[global::Android.Runtime.Register ("getMinor", "()I", "GetGetMinorHandler")]
			get {
				const string __id = "getMinor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate GetGetProximityIdHandler ()
		{
			if (cb_getProximityId == null)
				cb_getProximityId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProximityId);
			return cb_getProximityId;
		}

		/// <summary>
		/// NewString builds a fresh Java string from the managed id to return to the Java caller.
		/// </summary>
		static IntPtr n_GetProximityId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ProximityId);
		}

		/// <summary>
		///  Gets the proximity unique id.
		/// 
		///  @return The proximity unique id.
		/// </summary>
		public virtual unsafe string? ProximityId {
			[global::Android.Runtime.Register ("getProximityId", "()Ljava/lang/String;", "GetGetProximityIdHandler")]
			get {
				const string __id = "getProximityId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and frees the local
				// reference because of TransferLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRssiHandler ()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRssi);
			return cb_getRssi;
		}

		/// <summary>
		/// Returns the managed Rssi Integer to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Rssi);
		}

		static Delegate GetSetRssi_Ljava_lang_Integer_Handler ()
		{
			if (cb_setRssi_Ljava_lang_Integer_ == null)
				cb_setRssi_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRssi_Ljava_lang_Integer_);
			return cb_setRssi_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Wraps the incoming Integer reference without taking ownership, since the Java caller
		/// still owns it, then runs the managed Rssi setter.
		/// </summary>
		static void n_SetRssi_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rssi)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Integer? rssi = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_rssi, JniHandleOwnership.DoNotTransfer);
			__this.Rssi = rssi;
		}

		/// <summary>
		///  Gets the Rssi.
		/// 
		///  @return The Rssi.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? Rssi {
			[global::Android.Runtime.Register ("getRssi", "()Ljava/lang/Integer;", "GetGetRssiHandler")]
			get {
				const string __id = "getRssi.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setRssi", "(Ljava/lang/Integer;)V", "GetSetRssi_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setRssi.(Ljava/lang/Integer;)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null value is sent as a zero JNI reference; otherwise the existing handle
					// of the Integer wrapper is passed, and no new reference is created.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Integer wrapper reachable until the Java call returns, so its
					// handle cannot be collected while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Caches the delegate for the two-argument setCoordinates callback, as the other handlers
		/// do.
		/// </summary>
		static Delegate GetSetCoordinates_Ljava_lang_Double_Ljava_lang_Double_Handler ()
		{
			if (cb_setCoordinates_Ljava_lang_Double_Ljava_lang_Double_ == null)
				cb_setCoordinates_Ljava_lang_Double_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetCoordinates_Ljava_lang_Double_Ljava_lang_Double_);
			return cb_setCoordinates_Ljava_lang_Double_Ljava_lang_Double_;
		}

		/// <summary>
		/// Looks up wrappers for this object and both Double arguments without taking ownership,
		/// then calls SetCoordinates so a managed override can handle the Java call.
		/// </summary>
		static void n_SetCoordinates_Ljava_lang_Double_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latitude, IntPtr native_longitude)
		{
			global::Com.Elnonix.Analytics.Location.ProximityRegion __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Analytics.Location.ProximityRegion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Double? latitude = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_latitude, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double? longitude = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_longitude, JniHandleOwnership.DoNotTransfer);
			__this.SetCoordinates (latitude, longitude);
		}

		/// <summary>
		/// Sets both coordinates in one Java call; each of latitude and longitude may be null
		/// independently.
		/// </summary>
		[global::Android.Runtime.Register ("setCoordinates", "(Ljava/lang/Double;Ljava/lang/Double;)V", "GetSetCoordinates_Ljava_lang_Double_Ljava_lang_Double_Handler")]
		public virtual unsafe void SetCoordinates (global::Java.Lang.Double? latitude, global::Java.Lang.Double? longitude)
		{
			const string __id = "setCoordinates.(Ljava/lang/Double;Ljava/lang/Double;)V";
			try {
				// Argument order follows the signature: latitude first, then longitude, each sent
				// as a zero reference when null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((latitude == null) ? IntPtr.Zero : ((global::Java.Lang.Object) latitude).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((longitude == null) ? IntPtr.Zero : ((global::Java.Lang.Object) longitude).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive until the Java call has returned, for the same
				// reason as in the Rssi setter.
				global::System.GC.KeepAlive (latitude);
				global::System.GC.KeepAlive (longitude);
			}
		}

		/// <summary>
		/// The single table linking the Java class name to this managed type; every __id string
		/// such as "getMajor.()I" is resolved through it to the Java method that is called.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/location/ProximityRegion", typeof (ProximityRegion));
	}
}
