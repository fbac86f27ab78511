/*
 * Managed wrapper over the Java `JavaScriptEnvironment` class and its nested `Builder`, letting C#
 * assemble an environment from named getters and then ask it for JavaScript text. `NewBuilder`
 * calls the static Java factory. Each `AddGetter` overload converts its arguments to JNI values,
 * calls the matching Java `addGetter` overload, and wraps the builder Java returns, so calls can
 * be chained on that result. `Build` returns the resulting environment, and `GetJavaScript` passes
 * an Android `Context` and converts the Java string result to a managed string. Each virtual
 * method is paired with a cached callback delegate and a static `n_` handler, so Java calls can
 * reach a managed override.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Javascript
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']"
	[global::Android.Runtime.Register ("com/elnonix/javascript/JavaScriptEnvironment", DoNotGenerateAcw=true)]
	public partial class JavaScriptEnvironment : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table for the Java class; instance and static calls below look up Java
		/// methods through it by their "name.signature" keys.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/javascript/JavaScriptEnvironment", typeof (JavaScriptEnvironment));

		/// <summary>
		/// JNI handle of the Java class, resolved through the peer-member table on each read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; `transfer` says whether this wrapper takes
		/// over the passed reference.
		/// </summary>
		protected JavaScriptEnvironment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getJavaScript_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the `(Context) -&gt; String` signature once and reuses it on
		/// later requests.
		/// </summary>
		static Delegate GetGetJavaScript_Landroid_content_Context_Handler ()
		{
			if (cb_getJavaScript_Landroid_content_Context_ == null)
				cb_getJavaScript_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetJavaScript_Landroid_content_Context_);
			return cb_getJavaScript_Landroid_content_Context_;
		}

		/// <summary>
		/// Reached when Java calls `getJavaScript` on a managed subclass. It wraps both references
		/// without taking ownership, calls the virtual `GetJavaScript`, and returns the result as a
		/// new Java string local reference that Java receives as the return value.
		/// </summary>
		static IntPtr n_GetJavaScript_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Elnonix.Javascript.JavaScriptEnvironment? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetJavaScript (context!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']/method[@name='getJavaScript' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getJavaScript", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetJavaScript_Landroid_content_Context_Handler")]
		public virtual unsafe string? GetJavaScript (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a null JNI reference instead of being rejected.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Virtual dispatch through the peer members, so an override of `getJavaScript` on
				// the Java side is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getJavaScript.(Landroid/content/Context;)Ljava/lang/String;", this, __args);
				// `TransferLocalRef` makes `GetString` release the returned local reference after
				// copying it; a null Java result comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed context wrapper, and with it the handle passed above, from
				// being collected until the Java call has returned.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']/method[@name='newBuilder' and count(parameter)=0]"
		[Register ("newBuilder", "()Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", "")]
		public static unsafe global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder NewBuilder ()
		{
			// Static call with no arguments; the wrapper takes over the returned local reference,
			// so the caller does not delete it.
			return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (_members.StaticMethods.InvokeObjectMethod ("newBuilder.()Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", null)!.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']/class[@name='JavaScriptEnvironment$Builder']"
		[global::Android.Runtime.Register ("com/elnonix/javascript/JavaScriptEnvironment$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder's own peer-member table, keyed by the nested class's Java name with `$`.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/javascript/JavaScriptEnvironment$Builder", typeof (Builder));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping an existing Java builder, such as the one `NewBuilder` or
			/// `AddGetter` returns.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_addGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily created delegate for the `(String, JsonSerializable) -&gt; Builder` overload.
			/// </summary>
			static Delegate GetAddGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_Handler ()
			{
				if (cb_addGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_ == null)
					cb_addGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_);
				return cb_addGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_;
			}

			/// <summary>
			/// Reached when Java calls this `addGetter` overload on a managed subclass. It copies
			/// the name, wraps the serializable object without owning it, calls the virtual
			/// `AddGetter`, and hands the resulting builder back as a fresh local reference.
			/// </summary>
			static IntPtr n_AddGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_functionName, IntPtr native_value)
			{
				global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string functionName = JNIEnv.GetString (native_functionName, JniHandleOwnership.DoNotTransfer)!;
				global::ElnoNix.Json.IJsonSerializable? value = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.IJsonSerializable> (native_value, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddGetter (functionName, value!));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']/class[@name='JavaScriptEnvironment$Builder']/method[@name='addGetter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.elnonix.json.JsonSerializable']]"
			[Register ("addGetter", "(Ljava/lang/String;Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", "GetAddGetter_Ljava_lang_String_Lcom_elnonix_json_JsonSerializable_Handler")]
			public virtual unsafe global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder? AddGetter (string? functionName, global::ElnoNix.Json.IJsonSerializable? value)
			{
				// The name's Java string is created before the `try`, so the `finally` deletes it
				// even when the Java call throws.
				IntPtr native_functionName = JNIEnv.NewString (functionName);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_functionName);
					// A null value is passed as a null JNI reference.
					__args [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addGetter.(Ljava/lang/String;Lcom/elnonix/json/JsonSerializable;)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", this, __args);
					// Wraps whatever builder object Java returns and takes over its local
					// reference; chained calls continue on that object.
					return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_functionName);
					// Keeps the value's wrapper alive until Java has finished using its handle.
					GC.KeepAlive (value);
				}
			}

			static Delegate? cb_addGetter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily created delegate for the `(String, String) -&gt; Builder` overload.
			/// </summary>
			static Delegate GetAddGetter_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_addGetter_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_addGetter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddGetter_Ljava_lang_String_Ljava_lang_String_);
				return cb_addGetter_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for the string overload; both strings are copied into managed
			/// strings before the virtual call.
			/// </summary>
			static IntPtr n_AddGetter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_functionName, IntPtr native_value)
			{
				global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string functionName = JNIEnv.GetString (native_functionName, JniHandleOwnership.DoNotTransfer)!;
				string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddGetter (functionName, value));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']/class[@name='JavaScriptEnvironment$Builder']/method[@name='addGetter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("addGetter", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", "GetAddGetter_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder? AddGetter (string? functionName, string? value)
			{
				// Each argument becomes its own local reference, and both are deleted in the
				// `finally` block whether or not the call succeeds.
				IntPtr native_functionName = JNIEnv.NewString (functionName);
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_functionName);
					__args [1] = new JniArgumentValue (native_value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addGetter.(Ljava/lang/String;Ljava/lang/String;)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_functionName);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static Delegate? cb_addGetter_Ljava_lang_String_J;
#pragma warning disable 0169
			/// <summary>
			/// Lazily created delegate for the `(String, long) -&gt; Builder` overload.
			/// </summary>
			static Delegate GetAddGetter_Ljava_lang_String_JHandler ()
			{
				if (cb_addGetter_Ljava_lang_String_J == null)
					cb_addGetter_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_AddGetter_Ljava_lang_String_J);
				return cb_addGetter_Ljava_lang_String_J;
			}

			/// <summary>
			/// The `long` arrives as a primitive `jlong`, so only the name needs converting.
			/// </summary>
			static IntPtr n_AddGetter_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_functionName, long value)
			{
				global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string functionName = JNIEnv.GetString (native_functionName, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddGetter (functionName, value));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']/class[@name='JavaScriptEnvironment$Builder']/method[@name='addGetter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
			[Register ("addGetter", "(Ljava/lang/String;J)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", "GetAddGetter_Ljava_lang_String_JHandler")]
			public virtual unsafe global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder? AddGetter (string? functionName, long value)
			{
				// Only the name needs a local reference; the number travels by value inside the
				// argument slot.
				IntPtr native_functionName = JNIEnv.NewString (functionName);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_functionName);
					// A 64-bit value matching the `J` in the Java signature, so a value such as
					// 5000000000 passes without truncation.
					__args [1] = new JniArgumentValue (value);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addGetter.(Ljava/lang/String;J)Lcom/elnonix/javascript/JavaScriptEnvironment$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_functionName);
				}
			}

			static Delegate? cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Lazily created delegate for the no-argument `build` method.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Reached when Java calls `build` on a managed subclass; the returned environment is
			/// handed back as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build ());
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='JavaScriptEnvironment']/class[@name='JavaScriptEnvironment$Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/javascript/JavaScriptEnvironment;", "GetBuildHandler")]
			public virtual unsafe global::Com.Elnonix.Javascript.JavaScriptEnvironment Build ()
			{
				// Called with a null argument pointer because `build` takes no parameters; the
				// wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.JavaScriptEnvironment> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/elnonix/javascript/JavaScriptEnvironment;", this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
