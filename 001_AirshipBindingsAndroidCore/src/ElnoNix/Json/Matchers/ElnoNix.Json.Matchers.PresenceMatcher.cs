/*
 * Wraps the Java PresenceMatcher, built from one boolean, so managed code can call its apply and
 * toJsonValue. Calls out go through the static _members with JNI signature strings. Calls in go
 * through cached delegates to static n_ methods that resolve the managed wrapper and call its
 * virtual method. Every method call depends on the constructor having attached a Java peer first.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Json.Matchers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.json.matchers']/class[@name='PresenceMatcher']"
	[global::Android.Runtime.RegisterAttribute ("com/elnonix/json/matchers/PresenceMatcher", DoNotGenerateAcw=true)]
	public class PresenceMatcher : global::ElnoNix.Json.ValueMatcher {
		/// <summary>
		/// Register links this to Java's IS_PRESENT_VALUE_KEY, and the value "is_present" is copied
		/// into callers at compile time.
		/// </summary>
		[Register ("IS_PRESENT_VALUE_KEY")]
		public const string IsPresentValueKey = (string) "is_present";

		/// <summary>
		/// Per-class peer members, which all JNI lookups in this type share.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/json/matchers/PresenceMatcher", typeof (PresenceMatcher));

		/// <summary>
		/// Shadows the base class_ref to give PresenceMatcher's own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when a Java object already exists, and transfer states whether its reference is
		/// taken over.
		/// </summary>
		protected PresenceMatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// (Z)V is a constructor that takes one boolean.
		/// </summary>
		[Register (".ctor", "(Z)V", "")]
		public unsafe PresenceMatcher (bool isPresent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Z)V";

			// An attached handle means the peer already exists, so nothing more is built.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// No try/finally here, because the only argument is a bool and there is no wrapper to
			// keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isPresent);
			// GetType() lets a managed subclass get a Java peer of its own class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Takes over the new object's local reference before the Java constructor is run by
			// FinishCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate? cb_apply_Lcom_elnonix_json_JsonValue_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the apply callback delegate once and reuses it, and the runtime asks for it when
		/// a subclass overrides Apply.
		/// </summary>
		static Delegate GetApply_Lcom_elnonix_json_JsonValue_ZHandler ()
		{
			if (cb_apply_Lcom_elnonix_json_JsonValue_Z is null)
				cb_apply_Lcom_elnonix_json_JsonValue_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_Apply_Lcom_elnonix_json_JsonValue_Z);

			return cb_apply_Lcom_elnonix_json_JsonValue_Z;
		}

		/// <summary>
		/// Borrows both JNI references from the Java caller and forwards to the virtual Apply.
		/// </summary>
		static bool n_Apply_Lcom_elnonix_json_JsonValue_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_value, bool ignoreCase)
		{
			global::ElnoNix.Json.Matchers.PresenceMatcher __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.Matchers.PresenceMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::ElnoNix.Json.JsonValue? value = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (native_value, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Apply (value, ignoreCase);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json.matchers']/class[@name='PresenceMatcher']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='com.elnonix.json.JsonValue'] and parameter[2][@type='boolean']]"
		[Register ("apply", "(Lcom/elnonix/json/JsonValue;Z)Z", "GetApply_Lcom_elnonix_json_JsonValue_ZHandler")]
		protected override unsafe bool Apply (global::ElnoNix.Json.JsonValue? value, bool ignoreCase)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [1] = new JniArgumentValue (ignoreCase);
				// The "Z" at the end of the signature is a boolean return, read straight back as
				// the result.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("apply.(Lcom/elnonix/json/JsonValue;Z)Z", this, __args);
			} finally {
				GC.KeepAlive (value);
			}
		}

		static Delegate? cb_toJsonValue;
#pragma warning disable 0169
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue is null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);

			return cb_toJsonValue;
		}

		/// <summary>
		/// Returns the managed JsonValue to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			global::ElnoNix.Json.Matchers.PresenceMatcher __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.Matchers.PresenceMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json.matchers']/class[@name='PresenceMatcher']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public override unsafe global::ElnoNix.Json.JsonValue ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			// The wrapper owns the returned reference. A null from Java passes through as null
			// even with !.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
