/*
 * Wraps the Java class com/elnonix/json/JsonTypeConverters so managed code can convert between
 * strings and JsonMap, JsonPredicate and JsonValue objects in both directions. Each conversion has
 * two paths. A managed caller uses the public virtual method, which marshals its argument into a
 * JNI value and invokes the Java method virtually. When Java calls a method that a managed
 * subclass overrides, the call goes through a static n_ callback, reached through the cached
 * delegate that the handler getter named in that method's Register attribute returns. Every path
 * resolves the class and method IDs through the single static _members descriptor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Json {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']"
	[global::Android.Runtime.Register ("com/elnonix/json/JsonTypeConverters", DoNotGenerateAcw=true)]
	public class JsonTypeConverters : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle held by _members; the new modifier hides the base member of
		/// the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this type's shared _members, so member lookups
		/// resolve against com/elnonix/json/JsonTypeConverters.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members read from _members, so they always agree with JniPeerMembers on
		/// the Java class and the managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected JsonTypeConverters (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type and shared by all instances; the JNI name must match the Java
		/// class exactly, or class and method lookups fail at runtime.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/elnonix/json/JsonTypeConverters", typeof (JsonTypeConverters));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']/constructor[@name='JsonTypeConverters' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JsonTypeConverters () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, for example when Java
			// constructed the object. Continuing would create and attach a second Java instance.
			if (Handle != global::System.IntPtr.Zero) {
				return;
			}

			global::Java.Interop.JniObjectReference reference;

			// "()V" is the JNI signature of a constructor with no parameters and no return value.
			const string __id = "()V";
			// Passing the runtime type of this lets a managed subclass get its own matching Java
			// type constructed, instead of the base Java class.
			reference = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor, so the peer
			// is already registered if that constructor calls back into managed code.
			// TransferLocalRef hands the local reference over to this wrapper.
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate; it stays null until the handler getter is first called.
		/// </summary>
		static Delegate? cb_jsonMapFromString_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this getter, named in JsonMapFromString's Register attribute, when it
		/// binds a managed override to Java. It creates the delegate lazily with no lock.
		/// Concurrent first calls may each create one, and the last assignment wins, but every such
		/// delegate wraps the same method.
		/// </summary>
		static Delegate GetJsonMapFromString_Ljava_lang_String_Handler ()
		{
			if (cb_jsonMapFromString_Ljava_lang_String_ == null)
				cb_jsonMapFromString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsonMapFromString_Ljava_lang_String_);
			return cb_jsonMapFromString_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles a Java-to-managed call. It finds the managed peer for the Java this and copies
		/// the Java string into a managed one. DoNotTransfer is used because the JNI caller owns
		/// both references. The virtual call lets an override run, and the result goes back as a
		/// local JNI handle.
		/// </summary>
		static IntPtr n_JsonMapFromString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonTypeConverters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.JsonMapFromString (value));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']/method[@name='jsonMapFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("jsonMapFromString", "(Ljava/lang/String;)Lcom/elnonix/json/JsonMap;", "GetJsonMapFromString_Ljava_lang_String_Handler")]
		public unsafe virtual global::ElnoNix.Json.JsonMap? JsonMapFromString (string? value)
		{
			// Creates a Java string as a local reference, which must be released below; a null
			// value gives a zero handle, which Java sees as null.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				// One stack slot, matching the single parameter in the method signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The key is the method name, a dot, then the JNI signature; it must match the
				// Java declaration exactly for the method lookup to succeed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("jsonMapFromString.(Ljava/lang/String;)Lcom/elnonix/json/JsonMap;", this, __args);
				// TransferLocalRef makes the returned wrapper own the Java call's local result
				// reference; a zero handle comes back as null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java method throws, so each call releases the local string
				// reference it created.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback delegate for jsonMapToString; null until its handler getter first runs.
		/// </summary>
		static Delegate? cb_jsonMapToString_Lcom_elnonix_json_JsonMap_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, unlocked creation as the other handler getters, here for overrides of
		/// JsonMapToString.
		/// </summary>
		static Delegate GetJsonMapToString_Lcom_elnonix_json_JsonMap_Handler ()
		{
			if (cb_jsonMapToString_Lcom_elnonix_json_JsonMap_ == null)
				cb_jsonMapToString_Lcom_elnonix_json_JsonMap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsonMapToString_Lcom_elnonix_json_JsonMap_);
			return cb_jsonMapToString_Lcom_elnonix_json_JsonMap_;
		}

		/// <summary>
		/// Java-to-managed path: it wraps the incoming map without taking ownership and calls the
		/// virtual JsonMapToString. The managed result is converted into a new Java string, which
		/// is returned to Java.
		/// </summary>
		static IntPtr n_JsonMapToString_Lcom_elnonix_json_JsonMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonTypeConverters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var map = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMap> (native_map, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.JsonMapToString (map));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']/method[@name='jsonMapToString' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonMap']]"
		[global::Android.Runtime.Register ("jsonMapToString", "(Lcom/elnonix/json/JsonMap;)Ljava/lang/String;", "GetJsonMapToString_Lcom_elnonix_json_JsonMap_Handler")]
		public unsafe virtual string? JsonMapToString (global::ElnoNix.Json.JsonMap? map)
		{
			const string __id = "jsonMapToString.(Lcom/elnonix/json/JsonMap;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null map is passed as a zero handle, which Java sees as null. Otherwise the
				// map's existing handle is reused, so no new reference is created and none needs
				// deleting.
				__args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Reads the returned Java string into a managed string and releases the local
				// reference, because ownership is transferred.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the map wrapper reachable until the Java call has returned, so its handle
				// cannot be collected while Java is still using it.
				global::System.GC.KeepAlive (map);
			}
		}

		/// <summary>
		/// Cached callback delegate for jsonPredicateFromString.
		/// </summary>
		static Delegate? cb_jsonPredicateFromString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetJsonPredicateFromString_Ljava_lang_String_Handler ()
		{
			if (cb_jsonPredicateFromString_Ljava_lang_String_ == null)
				cb_jsonPredicateFromString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsonPredicateFromString_Ljava_lang_String_);
			return cb_jsonPredicateFromString_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the JsonMap callback: it borrows the Java string, calls the virtual
		/// JsonPredicateFromString and returns the predicate as a local handle.
		/// </summary>
		static IntPtr n_JsonPredicateFromString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonTypeConverters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.JsonPredicateFromString (value));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']/method[@name='jsonPredicateFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("jsonPredicateFromString", "(Ljava/lang/String;)Lcom/elnonix/json/JsonPredicate;", "GetJsonPredicateFromString_Ljava_lang_String_Handler")]
		public unsafe virtual global::ElnoNix.Json.JsonPredicate? JsonPredicateFromString (string? value)
		{
			// The argument string is a new local reference, released in the finally block below.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The method key must match the Java method name and signature exactly, in this
				// case string to JsonPredicate.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("jsonPredicateFromString.(Ljava/lang/String;)Lcom/elnonix/json/JsonPredicate;", this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonPredicate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback delegate for jsonPredicateToString.
		/// </summary>
		static Delegate? cb_jsonPredicateToString_Lcom_elnonix_json_JsonPredicate_;
#pragma warning disable 0169
		static Delegate GetJsonPredicateToString_Lcom_elnonix_json_JsonPredicate_Handler ()
		{
			if (cb_jsonPredicateToString_Lcom_elnonix_json_JsonPredicate_ == null)
				cb_jsonPredicateToString_Lcom_elnonix_json_JsonPredicate_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsonPredicateToString_Lcom_elnonix_json_JsonPredicate_);
			return cb_jsonPredicateToString_Lcom_elnonix_json_JsonPredicate_;
		}

		/// <summary>
		/// Borrows the incoming predicate without taking ownership, then returns a new Java string
		/// built from the managed result.
		/// </summary>
		static IntPtr n_JsonPredicateToString_Lcom_elnonix_json_JsonPredicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_predicate)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonTypeConverters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var predicate = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonPredicate> (native_predicate, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.JsonPredicateToString (predicate));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']/method[@name='jsonPredicateToString' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonPredicate']]"
		[global::Android.Runtime.Register ("jsonPredicateToString", "(Lcom/elnonix/json/JsonPredicate;)Ljava/lang/String;", "GetJsonPredicateToString_Lcom_elnonix_json_JsonPredicate_Handler")]
		public unsafe virtual string? JsonPredicateToString (global::ElnoNix.Json.JsonPredicate? predicate)
		{
			const string __id = "jsonPredicateToString.(Lcom/elnonix/json/JsonPredicate;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null predicate becomes Java null, and a non-null one passes its existing
				// handle, so nothing here needs freeing.
				__args [0] = new JniArgumentValue ((predicate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) predicate).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the predicate wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (predicate);
			}
		}

		/// <summary>
		/// Cached callback delegate for jsonValueFromString.
		/// </summary>
		static Delegate? cb_jsonValueFromString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetJsonValueFromString_Ljava_lang_String_Handler ()
		{
			if (cb_jsonValueFromString_Ljava_lang_String_ == null)
				cb_jsonValueFromString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsonValueFromString_Ljava_lang_String_);
			return cb_jsonValueFromString_Ljava_lang_String_;
		}

		/// <summary>
		/// Same flow as the other string-to-object callbacks, ending in a call to the virtual
		/// JsonValueFromString.
		/// </summary>
		static IntPtr n_JsonValueFromString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonTypeConverters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.JsonValueFromString (value));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']/method[@name='jsonValueFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("jsonValueFromString", "(Ljava/lang/String;)Lcom/elnonix/json/JsonValue;", "GetJsonValueFromString_Ljava_lang_String_Handler")]
		public unsafe virtual global::ElnoNix.Json.JsonValue? JsonValueFromString (string? value)
		{
			// The Java string created here is the only reference this method owns, and the finally
			// block deletes it.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("jsonValueFromString.(Ljava/lang/String;)Lcom/elnonix/json/JsonValue;", this, __args);
				// The returned JsonValue wrapper takes ownership of the local result reference; a
				// zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback delegate for jsonValueToString.
		/// </summary>
		static Delegate? cb_jsonValueToString_Lcom_elnonix_json_JsonValue_;
#pragma warning disable 0169
		static Delegate GetJsonValueToString_Lcom_elnonix_json_JsonValue_Handler ()
		{
			if (cb_jsonValueToString_Lcom_elnonix_json_JsonValue_ == null)
				cb_jsonValueToString_Lcom_elnonix_json_JsonValue_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsonValueToString_Lcom_elnonix_json_JsonValue_);
			return cb_jsonValueToString_Lcom_elnonix_json_JsonValue_;
		}

		/// <summary>
		/// The incoming JsonValue is wrapped without taking ownership; the managed string result
		/// goes back to Java as a new Java string.
		/// </summary>
		static IntPtr n_JsonValueToString_Lcom_elnonix_json_JsonValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonTypeConverters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonValue> (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.JsonValueToString (value));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonTypeConverters']/method[@name='jsonValueToString' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonValue']]"
		[global::Android.Runtime.Register ("jsonValueToString", "(Lcom/elnonix/json/JsonValue;)Ljava/lang/String;", "GetJsonValueToString_Lcom_elnonix_json_JsonValue_Handler")]
		public unsafe virtual string? JsonValueToString (global::ElnoNix.Json.JsonValue? value)
		{
			const string __id = "jsonValueToString.(Lcom/elnonix/json/JsonValue;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is passed as Java null; otherwise the existing handle is used
				// directly.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string and releases its local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the value wrapper reachable across the Java call, the same as the map and
				// predicate methods.
				global::System.GC.KeepAlive (value);
			}
		}

	}
}
