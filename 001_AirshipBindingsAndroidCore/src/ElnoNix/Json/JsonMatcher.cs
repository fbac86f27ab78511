/*
 * Exposes a Java JSON matcher and its builder to .NET through JNI. Each managed method looks up
 * its Java method in a static peer-member table by a "name.signature" string, invokes it, and
 * wraps any returned reference as a managed peer. Each virtual member also has a lazily cached
 * static delegate and an n_ callback, so Java calls can reach a managed override; the Register
 * attribute names the getter that supplies that delegate. Matchers are made either by NewBuilder,
 * chained setter calls that return a builder, and then Build, or by Parse of a JsonValue. Apply
 * tests a serializable value, and ToJsonValue converts the matcher back to JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Json
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonMatcher']"
	[Register ("com/elnonix/json/JsonMatcher", DoNotGenerateAcw=true)]
	public class JsonMatcher : global::Java.Lang.Object, global::ElnoNix.IPredicate, global::ElnoNix.Json.IJsonSerializable {

		/// <summary>
		/// Cached JNI callback for apply; it stays null until
		/// GetApply_Lcom_elnonix_json_JsonSerializable_Handler first builds it, and is reused after
		/// that.
		/// </summary>
		static Delegate cb_apply_Lcom_elnonix_json_JsonSerializable_;
#pragma warning disable 0169
		/// <summary>
		/// Cached JNI callback for toJsonValue, filled lazily by GetToJsonValueHandler.
		/// </summary>
		static Delegate cb_toJsonValue;
#pragma warning restore 0169

		/// <summary>
		/// JNI class handle for com/elnonix/json/JsonMatcher, resolved through _members; declared
		/// new because the base type has its own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's member table, so the base Java.Lang.Object helpers resolve
			// methods against the JsonMatcher Java class and not a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class handle that the runtime compares against when deciding how to dispatch
			// calls made on managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass, used in the same dispatch decision.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected JsonMatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the delegate once and caches it in the static field;
		/// JNINativeWrapper.CreateDelegate wraps n_Apply so it can be registered as a native method
		/// for Java to call.
		/// </summary>
		static Delegate GetApply_Lcom_elnonix_json_JsonSerializable_Handler ()
		{
			if (cb_apply_Lcom_elnonix_json_JsonSerializable_ == null)
				cb_apply_Lcom_elnonix_json_JsonSerializable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Apply_Lcom_elnonix_json_JsonSerializable_);
			return cb_apply_Lcom_elnonix_json_JsonSerializable_;
		}

		/// <summary>
		/// Entry point when Java calls apply on an object backed by a managed subclass: both
		/// handles are turned into managed peers, and the virtual Apply runs, so an override is
		/// honored.
		/// </summary>
		static bool n_Apply_Lcom_elnonix_json_JsonSerializable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonSerializable)
		{
			// DoNotTransfer because the incoming references belong to the JNI call frame, not to
			// the wrapper.
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonSerializable = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.IJsonSerializable> (native_jsonSerializable, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Apply (jsonSerializable);
			return __ret;
		}

		/// <summary>
		/// The signature takes a JsonSerializable and returns Z (a Java boolean); the third
		/// argument names the handler getter that makes the method overridable from .NET.
		/// </summary>
		[Register ("apply", "(Lcom/elnonix/json/JsonSerializable;)Z", "GetApply_Lcom_elnonix_json_JsonSerializable_Handler")]
		public virtual unsafe bool Apply (global::ElnoNix.Json.IJsonSerializable jsonSerializable)
		{
			// Lookup key made of the Java method name plus its JNI signature; if it does not match
			// the Java class exactly, the lookup fails at run time.
			const string __id = "apply.(Lcom/elnonix/json/JsonSerializable;)Z";

			try {
				// A single argument slot on the stack, so the call needs no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is passed as IntPtr.Zero, which Java sees as null; any other
				// value must derive from Java.Lang.Object, or the cast throws
				// InvalidCastException.
				__args [0] = new JniArgumentValue (jsonSerializable == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonSerializable).Handle);
				// Virtual invocation, so a Java subclass's apply is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the argument's wrapper reachable until the Java call returns, so its
				// handle cannot be released during the call.
				GC.KeepAlive (jsonSerializable);
			}
		}

		/// <summary>
		/// The empty connector means this static method has no callback and cannot be overridden.
		/// </summary>
		[Register ("newBuilder", "()Lcom/elnonix/json/JsonMatcher$Builder;", "")]
		public static unsafe global::ElnoNix.Json.JsonMatcher.Builder NewBuilder ()
		{
			const string __id = "newBuilder.()Lcom/elnonix/json/JsonMatcher$Builder;";
			try {
				// The method takes no parameters, so no argument array is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// then owns and releases it.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMatcher.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("parse", "(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/json/JsonMatcher;", "")]
		public static unsafe global::ElnoNix.Json.JsonMatcher Parse (global::ElnoNix.Json.JsonValue? jsonValue)
		{
			const string __id = "parse.(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/json/JsonMatcher;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jsonValue == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonValue).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is owned by the wrapper, as in NewBuilder.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (jsonValue);
			}
		}

		/// <summary>
		/// Same lazy caching pattern as the apply handler, using the no-argument, object-returning
		/// marshal shape.
		/// </summary>
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a local reference for the Java caller to receive as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}

		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			try {
				// No arguments, so null is passed; virtual dispatch picks any Java override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Explicit IPredicate implementation: p0 is cast to IJsonSerializable with JavaCast and
		/// passed to the typed Apply, so both entry points share one Java call.
		/// </summary>
		bool global::ElnoNix.IPredicate.Apply (global::Java.Lang.Object? p0)
		{
			return Apply (global::Java.Interop.JavaObjectExtensions.JavaCast<global::ElnoNix.Json.IJsonSerializable> (p0));
		}

		/// <summary>
		/// One member table for all of JsonMatcher's static and instance calls; it maps the Java
		/// class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/json/JsonMatcher", typeof (JsonMatcher));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.json']/class[@name='JsonMatcher.Builder']"
		[Register ("com/elnonix/json/JsonMatcher$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The Builder's own table, separate from the outer class's; inside Builder, the name
			/// _members refers to this field.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/json/JsonMatcher$Builder", typeof (Builder));

			/// <summary>
			/// Builder callback caches, one per overridable Java method; the two setScope overloads
			/// need separate caches because their JNI signatures differ.
			/// </summary>
			static Delegate cb_build;
			static Delegate cb_setKey_Ljava_lang_String_;
			static Delegate cb_setScope_Ljava_lang_String_;
			static Delegate cb_setScope_Ljava_util_List_;
			static Delegate cb_setValueMatcher_Lcom_elnonix_json_ValueMatcher_;

			/// <summary>
			/// JNI class handle for the nested Java class JsonMatcher$Builder.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the base helpers at the Builder Java class.
				get { return _members; }
			}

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
			/// Runtime wrapping constructor for an existing Java Builder reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-managed bridge for build; the resulting matcher is returned to Java as a
			/// fresh local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMatcher.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			[Register ("build", "()Lcom/elnonix/json/JsonMatcher;", "GetBuildHandler")]
			public virtual unsafe global::ElnoNix.Json.JsonMatcher Build ()
			{
				const string __id = "build.()Lcom/elnonix/json/JsonMatcher;";
				try {
					// Asks Java to produce the matcher from whatever the earlier setter calls
					// configured.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate GetSetKey_Ljava_lang_String_Handler ()
			{
				if (cb_setKey_Ljava_lang_String_ == null)
					cb_setKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetKey_Ljava_lang_String_);
				return cb_setKey_Ljava_lang_String_;
			}

			static IntPtr n_SetKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMatcher.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java string to a .NET string without taking ownership of the
				// caller's reference.
				var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetKey (key));
			}

			[Register ("setKey", "(Ljava/lang/String;)Lcom/elnonix/json/JsonMatcher$Builder;", "GetSetKey_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Json.JsonMatcher.Builder SetKey (string key)
			{
				const string __id = "setKey.(Ljava/lang/String;)Lcom/elnonix/json/JsonMatcher$Builder;";
				// NewString creates a local reference that belongs to this method, so the finally
				// block deletes it.
				var native_key = JNIEnv.NewString (key);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_key);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The setter returns a builder, so calls can be chained.
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMatcher.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the local reference stops repeated setter calls from filling the
					// JNI local reference table.
					JNIEnv.DeleteLocalRef (native_key);
				}
			}

			static Delegate GetSetScope_Ljava_lang_String_Handler ()
			{
				if (cb_setScope_Ljava_lang_String_ == null)
					cb_setScope_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetScope_Ljava_lang_String_);
				return cb_setScope_Ljava_lang_String_;
			}

			static IntPtr n_SetScope_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scope)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMatcher.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same conversion as in SetKey: the scope is read as a borrowed string.
				var scope = JNIEnv.GetString (native_scope, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetScope (scope));
			}

			[Register ("setScope", "(Ljava/lang/String;)Lcom/elnonix/json/JsonMatcher$Builder;", "GetSetScope_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.Json.JsonMatcher.Builder SetScope (string scope)
			{
				const string __id = "setScope.(Ljava/lang/String;)Lcom/elnonix/json/JsonMatcher$Builder;";
				// A local Java string for the single-scope overload, deleted in finally.
				var native_scope = JNIEnv.NewString (scope);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_scope);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMatcher.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_scope);
				}
			}

			static Delegate GetSetScope_Ljava_util_List_Handler ()
			{
				if (cb_setScope_Ljava_util_List_ == null)
					cb_setScope_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetScope_Ljava_util_List_);
				return cb_setScope_Ljava_util_List_;
			}

			static IntPtr n_SetScope_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scope)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMatcher.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Presents the incoming java.util.List as an IList<string> so the managed overload
				// can receive it.
				var scope = global::Android.Runtime.JavaList<string>.FromJniHandle (native_scope, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetScope (scope));
			}

			[Register ("setScope", "(Ljava/util/List;)Lcom/elnonix/json/JsonMatcher$Builder;", "GetSetScope_Ljava_util_List_Handler")]
			public virtual unsafe global::ElnoNix.Json.JsonMatcher.Builder SetScope (global::System.Collections.Generic.IList<string> scope)
			{
				const string __id = "setScope.(Ljava/util/List;)Lcom/elnonix/json/JsonMatcher$Builder;";
				// Produces a local Java list reference for the call; it is deleted in finally.
				IntPtr native_scope = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (scope);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_scope);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMatcher.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_scope);
					// Keeps the managed list reachable until the Java call has finished.
					GC.KeepAlive (scope);
				}
			}

			static Delegate GetSetValueMatcher_Lcom_elnonix_json_ValueMatcher_Handler ()
			{
				if (cb_setValueMatcher_Lcom_elnonix_json_ValueMatcher_ == null)
					cb_setValueMatcher_Lcom_elnonix_json_ValueMatcher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetValueMatcher_Lcom_elnonix_json_ValueMatcher_);
				return cb_setValueMatcher_Lcom_elnonix_json_ValueMatcher_;
			}

			static IntPtr n_SetValueMatcher_Lcom_elnonix_json_ValueMatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_valueMatcher)
			{
				var __this = global::Java.Lang.Object.GetObject<ElnoNix.Json.JsonMatcher.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The matcher argument is wrapped without taking ownership of the caller's
				// reference.
				var valueMatcher = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.ValueMatcher> (native_valueMatcher, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetValueMatcher (valueMatcher));
			}

			[Register ("setValueMatcher", "(Lcom/elnonix/json/ValueMatcher;)Lcom/elnonix/json/JsonMatcher$Builder;", "GetSetValueMatcher_Lcom_elnonix_json_ValueMatcher_Handler")]
			public virtual unsafe global::ElnoNix.Json.JsonMatcher.Builder SetValueMatcher (global::ElnoNix.Json.ValueMatcher? valueMatcher)
			{
				const string __id = "setValueMatcher.(Lcom/elnonix/json/ValueMatcher;)Lcom/elnonix/json/JsonMatcher$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null valueMatcher is sent as a Java null; any other value is passed by its
					// existing handle, with no new reference to free.
					__args [0] = new JniArgumentValue (valueMatcher == null ? IntPtr.Zero : ((global::Java.Lang.Object) valueMatcher).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMatcher.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the matcher's wrapper alive for the duration of the Java call.
					GC.KeepAlive (valueMatcher);
				}
			}

		}
	}
}
