/*
 * Binds the abstract Java ValueMatcher and exposes apply and toJsonValue in both directions: as
 * managed calls into Java, and as overridable members that Java can call back. A managed call runs
 * Apply or ToJsonValue, which put the arguments into a stack array and invoke the Java method by
 * name and signature. When Java invokes either method on a managed subclass, the registered native
 * enters n_Apply or n_ToJsonValue, which wrap the JNI handles and call the managed override. If
 * that override calls base, the call reaches the Java code non-virtually.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Json {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.json']/class[@name='ValueMatcher']"
	[global::Android.Runtime.Register ("com/elnonix/json/ValueMatcher", DoNotGenerateAcw=true)]
	public abstract partial class ValueMatcher : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/json/ValueMatcher", typeof (ValueMatcher));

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

		protected ValueMatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_apply_Lcom_elnonix_json_JsonValue_Z;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the handler name in the Register attribute below;
		/// it builds the delegate once and caches it.
		/// </summary>
		static Delegate GetApply_Lcom_elnonix_json_JsonValue_ZHandler ()
		{
			if (cb_apply_Lcom_elnonix_json_JsonValue_Z == null)
				cb_apply_Lcom_elnonix_json_JsonValue_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_Apply_Lcom_elnonix_json_JsonValue_Z);
			return cb_apply_Lcom_elnonix_json_JsonValue_Z;
		}

		static bool n_Apply_Lcom_elnonix_json_JsonValue_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_value, bool ignoreCase)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.ValueMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The wrapper owns neither this nor value, because Java holds those references for the
			// call.
			var value = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (native_value, JniHandleOwnership.DoNotTransfer);
			return __this.Apply (value, ignoreCase);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='ValueMatcher']/method[@name='apply' and count(parameter)=2]"
		[Register ("apply", "(Lcom/elnonix/json/JsonValue;Z)Z", "GetApply_Lcom_elnonix_json_JsonValue_ZHandler")]
		protected virtual unsafe bool Apply (global::ElnoNix.Json.JsonValue? value, bool ignoreCase)
		{
			const string __id = "apply.(Lcom/elnonix/json/JsonValue;Z)Z";
			try {
				// Two slots, one for each Java parameter. The stackalloc memory lasts until this
				// method returns, which covers the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null value is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [1] = new JniArgumentValue (ignoreCase);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps the managed JsonValue reachable until Java returns, so its handle cannot
				// be released in the middle of the call.
				global::System.GC.KeepAlive (value);
			}
		}

		static Delegate? cb_toJsonValue;
#pragma warning disable 0169
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.ValueMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference that Java takes over; a null result becomes a zero
			// handle.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='ValueMatcher']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
