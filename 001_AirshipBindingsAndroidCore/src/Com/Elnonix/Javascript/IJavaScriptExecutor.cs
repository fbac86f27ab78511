/*
 * Wraps a Java object that implements the Java `JavaScriptExecutor` interface, so managed code can
 * call its `executeJavaScript` method through JNI, and routes calls made from Java into a managed
 * implementation. The constructor first checks that the handle really implements the interface. It
 * then holds a global reference to the object's concrete Java class, which `ExecuteJavaScript`
 * uses to look up and cache the method ID on its first call. `Dispose` releases that global
 * reference. The handler getter builds a delegate once; when Java invokes `executeJavaScript`,
 * that delegate converts the JNI string and forwards it to the managed `ExecuteJavaScript`.
 */
using System;
using Android.Runtime;

namespace Com.Elnonix.Javascript
{
    /// <summary>
    /// Interface for Javascript executor.
    /// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.javascript']/interface[@name='JavaScriptExecutor']"

	[global::Android.Runtime.Register ("com/elnonix/javascript/JavaScriptExecutor", DoNotGenerateAcw=true)]
	internal class IJavaScriptExecutorInvoker : global::Java.Lang.Object, global::Com.Elnonix.Javascript.IJavaScriptExecutor {
		/// <summary>
		/// Peer-member table keyed by the Java interface name; `JniPeerMembers`, `ThresholdType`
		/// and the interface class handle are all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/javascript/JavaScriptExecutor", typeof (IJavaScriptExecutorInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class rather than the interface.
		/// It is set in the constructor, released in `Dispose`, and used for the method-ID lookup.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Handle of the Java interface type itself; only `Validate` uses it, for the instance-of
		/// check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static new global::Com.Elnonix.Javascript.IJavaScriptExecutor? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.IJavaScriptExecutor> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the interface throws `InvalidCastException`, naming both class names, before any wrapper
		/// exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.javascript.JavaScriptExecutor"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete means a second `Dispose` skips the delete instead of
			// releasing the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IJavaScriptExecutorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// `GetObjectClass` returns a local reference that is valid only in the current JNI
			// frame. Promoting it to global and then deleting the local keeps the class usable
			// across later calls.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_executeJavaScript_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI-callable delegate on the first request and returns the cached instance
		/// afterwards.
		/// </summary>
		static Delegate GetExecuteJavaScript_Ljava_lang_String_Handler ()
		{
			if (cb_executeJavaScript_Ljava_lang_String_ == null)
				cb_executeJavaScript_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ExecuteJavaScript_Ljava_lang_String_);
			return cb_executeJavaScript_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. `DoNotTransfer` leaves both references owned by
		/// the caller, and the string is copied into a managed string before dispatch.
		/// </summary>
		static void n_ExecuteJavaScript_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_javaScript)
		{
			global::Com.Elnonix.Javascript.IJavaScriptExecutor? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Javascript.IJavaScriptExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? javaScript = JNIEnv.GetString (native_javaScript, JniHandleOwnership.DoNotTransfer)!;
			__this.ExecuteJavaScript (javaScript);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_executeJavaScript_Ljava_lang_String_;
		public unsafe void ExecuteJavaScript (string? javaScript)
		{
			if (id_executeJavaScript_Ljava_lang_String_ == IntPtr.Zero)
				id_executeJavaScript_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "executeJavaScript", "(Ljava/lang/String;)V");
			// The Java string is a local reference created for this call and deleted right after
			// it.
			IntPtr native_javaScript = JNIEnv.NewString (javaScript);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_javaScript);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_executeJavaScript_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_javaScript);
		}

	}
}
