/*
 * Wraps the Java class com/elnonix/LoggingCore so managed code can create instances and call its
 * logging methods over JNI, and so Java can call back into managed subclasses that override them.
 * Each public member converts its arguments to JNI values and calls the Java method through the
 * shared _members table, using its name-and-signature id. It then releases any local references it
 * made. Each overridable Java method also has a static n_ callback and a getter that lazily caches
 * a delegate to it; the Register attribute names that getter. The callback finds the managed peer
 * of the Java object and runs the virtual member, so an override answers. Level, tag, listeners
 * and the default-logger switch live on the Java object, not in managed fields.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace ElnoNix {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']"
	[global::Android.Runtime.RegisterAttribute ("com/elnonix/LoggingCore", DoNotGenerateAcw=true)]
	public class LoggingCore : global::Java.Lang.Object {
		/// <summary>
		/// Per-class lookup table for the Java type, its constructors and its methods; every call
		/// below resolves through it by its id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/LoggingCore", typeof (LoggingCore));

		/// <summary>
		/// Raw JNI class handle taken from the same table; it hides the base class member of the
		/// same name.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared peer table to the base class, so inherited Java.Lang.Object members
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, reports which Java class and managed type this level
		/// of the type hierarchy corresponds to.
		/// </summary>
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
		/// Wraps an existing Java object instead of creating one, for example when a callback needs
		/// a managed peer for native__this; transfer says whether the wrapper takes over the
		/// reference.
		/// </summary>
		protected LoggingCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe LoggingCore (int logLevel, string? tag) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so creating
			// another here would leave one of them unbound.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(ILjava/lang/String;)V";
			// The tag becomes a Java string local reference that the finally block frees, whether
			// or not construction succeeds.
			IntPtr native_tag = JNIEnv.NewString (tag);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new JniArgumentValue (logLevel);
				__args [1] = new JniArgumentValue (native_tag);
				// StartCreateInstance obtains the Java object for GetType(), so a managed subclass
				// maps to its own type. SetHandle must come before FinishCreateInstance, so the
				// finishing step sees this wrapper bound to the new object and passes logLevel and
				// the tag to it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// TransferLocalRef hands the returned local reference to this wrapper, so it is
				// not deleted here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees only the tag string; the new object's reference now belongs to the
				// wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Cached delegate for Java's getLogLevel callback; GetGetLogLevelHandler, named by the
		/// Register attribute on LogLevel, fills it on first request.
		/// </summary>
		static Delegate? cb_getLogLevel;
#pragma warning disable 0169
		static Delegate GetGetLogLevelHandler ()
		{
			// Created once, then the same delegate is returned on every later request.
			if (cb_getLogLevel == null)
				cb_getLogLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLogLevel);
			return cb_getLogLevel;
		}

		/// <summary>
		/// Runs when Java calls getLogLevel. It finds the managed peer without taking over the
		/// borrowed reference and reads the virtual LogLevel, so a managed override supplies the
		/// value.
		/// </summary>
		static int n_GetLogLevel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.LoggingCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LogLevel;
		}
#pragma warning restore 0169

		static Delegate? cb_setLogLevel_I;
#pragma warning disable 0169
		static Delegate GetSetLogLevel_IHandler ()
		{
			if (cb_setLogLevel_I == null)
				cb_setLogLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLogLevel_I);
			return cb_setLogLevel_I;
		}

		/// <summary>
		/// Setter counterpart of n_GetLogLevel: routes Java's setLogLevel(int) to the managed
		/// LogLevel setter.
		/// </summary>
		static void n_SetLogLevel_I (IntPtr jnienv, IntPtr native__this, int logLevel)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.LoggingCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogLevel = logLevel;
		}
#pragma warning restore 0169

		/// <summary>
		/// The level is not cached on the managed side; each get and set is a separate JNI call on
		/// the Java object.
		/// </summary>
		public virtual unsafe int LogLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']/method[@name='getLogLevel' and count(parameter)=0]"
			[Register ("getLogLevel", "()I", "GetGetLogLevelHandler")]
			get {
				const string __id = "getLogLevel.()I";
			
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
					// No arguments are needed, so null is passed, and Java's int is returned
					// unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLogLevel", "(I)V", "GetSetLogLevel_IHandler")]
			set {
				const string __id = "setLogLevel.(I)V";
			
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The int value travels as the single JNI argument.
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as for LogLevel, here for Java's addListener callback.
		/// </summary>
		static Delegate GetAddListener_Lcom_elnonix_LoggerListener_Handler ()
		{
			if (cb_addListener_Lcom_elnonix_LoggerListener_ == null)
				cb_addListener_Lcom_elnonix_LoggerListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_elnonix_LoggerListener_);
			return cb_addListener_Lcom_elnonix_LoggerListener_;
		}

		/// <summary>
		/// Both pointers are borrowed from the Java caller, so DoNotTransfer leaves their lifetime
		/// with Java; the listener is mapped to its managed ILoggerListener peer.
		/// </summary>
		static void n_AddListener_Lcom_elnonix_LoggerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.LoggingCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<ElnoNix.ILoggerListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.AddListener (listener);
		}
#pragma warning restore 0169

		static Delegate? cb_addListener_Lcom_elnonix_LoggerListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.LoggerListener']]"
		[Register ("addListener", "(Lcom/elnonix/LoggerListener;)V", "GetAddListener_Lcom_elnonix_LoggerListener_Handler")]
		public virtual unsafe void AddListener (ElnoNix.ILoggerListener? listener)
		{
			const string __id = "addListener.(Lcom/elnonix/LoggerListener;)V";
		
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null listener is sent as a null JNI reference; otherwise its existing Java
				// handle is passed, and the cast throws if the listener is not a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the Java call returns, so its handle stays
				// valid throughout.
				global::System.GC.KeepAlive (listener);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate cache for Java's varargs log callback.
		/// </summary>
		static Delegate GetLog_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_log_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_log_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLL_V) n_Log_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_log_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// The priority arrives as is; the throwable is wrapped without taking ownership, the
		/// message becomes a managed string and the Object[] becomes a managed array.
		/// </summary>
		static void n_Log_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int priority, IntPtr native_throwable, IntPtr native_message, IntPtr native_args)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.LoggingCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var throwable = global::Java.Lang.Object.GetObject<Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			// This managed array is a copy, so anything the managed Log changes in it must be
			// written back afterwards.
			var args = (global::Java.Lang.Object[]?) global::Android.Runtime.JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.Log (priority, throwable, message, args!);
			// Writes the managed elements back into the Java array so the Java caller sees any
			// replacements; skipped when Java passed no array.
			if (args != null)
				global::Android.Runtime.JNIEnv.CopyArray (args, native_args);
		}
#pragma warning restore 0169

		static Delegate? cb_log_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']/method[@name='log' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("log", "(ILjava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "GetLog_ILjava_lang_Throwable_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void Log (int priority, Java.Lang.Throwable? throwable, string? message, params Java.Lang.Object?[]? args)
		{
			const string __id = "log.(ILjava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V";
			// The message and args become new local references that the finally block releases.
			IntPtr native_message = JNIEnv.NewString (message);
			// Java receives a new Object[] filled from args, not the managed array itself.
			IntPtr native_args = JNIEnv.NewArray (args);
		
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new JniArgumentValue (priority);
				// A null throwable is sent as a null JNI reference.
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) throwable).Handle);
				__args [2] = new JniArgumentValue (native_message);
				__args [3] = new JniArgumentValue (native_args);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed unconditionally once the call has finished with it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				if (args != null) {
					// Copies any element changes made on the Java side back into the caller's args
					// before the Java copy is freed; with args null there is nothing to copy or
					// free.
					global::Android.Runtime.JNIEnv.CopyArray (native_args, args);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_args);
				}
				// The throwable and args stay reachable until after the call and the copy-back.
				global::System.GC.KeepAlive (throwable);
				global::System.GC.KeepAlive (args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate cache for removeListener, the same as for addListener.
		/// </summary>
		static Delegate GetRemoveListener_Lcom_elnonix_LoggerListener_Handler ()
		{
			if (cb_removeListener_Lcom_elnonix_LoggerListener_ == null)
				cb_removeListener_Lcom_elnonix_LoggerListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lcom_elnonix_LoggerListener_);
			return cb_removeListener_Lcom_elnonix_LoggerListener_;
		}

		/// <summary>
		/// Maps the borrowed references to the managed peer and listener, then runs the virtual
		/// RemoveListener.
		/// </summary>
		static void n_RemoveListener_Lcom_elnonix_LoggerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.LoggingCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<ElnoNix.ILoggerListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveListener (listener);
		}
#pragma warning restore 0169

		static Delegate? cb_removeListener_Lcom_elnonix_LoggerListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.elnonix.LoggerListener']]"
		[Register ("removeListener", "(Lcom/elnonix/LoggerListener;)V", "GetRemoveListener_Lcom_elnonix_LoggerListener_Handler")]
		public virtual unsafe void RemoveListener (ElnoNix.ILoggerListener? listener)
		{
			const string __id = "removeListener.(Lcom/elnonix/LoggerListener;)V";
		
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Same rules as AddListener: null is sent as a null reference, and the listener is
				// kept alive until the call returns.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate cache for Java's setDefaultLoggerEnabled(boolean) callback.
		/// </summary>
		static Delegate GetSetDefaultLoggerEnabled_ZHandler ()
		{
			if (cb_setDefaultLoggerEnabled_Z == null)
				cb_setDefaultLoggerEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDefaultLoggerEnabled_Z);
			return cb_setDefaultLoggerEnabled_Z;
		}

		/// <summary>
		/// The boolean arrives already converted and is passed straight to the virtual managed
		/// method.
		/// </summary>
		static void n_SetDefaultLoggerEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.LoggingCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDefaultLoggerEnabled (enabled);
		}
#pragma warning restore 0169

		static Delegate? cb_setDefaultLoggerEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']/method[@name='setDefaultLoggerEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDefaultLoggerEnabled", "(Z)V", "GetSetDefaultLoggerEnabled_ZHandler")]
		public virtual unsafe void SetDefaultLoggerEnabled (bool enabled)
		{
			const string __id = "setDefaultLoggerEnabled.(Z)V";
		
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazy delegate cache for Java's setTag callback.
		/// </summary>
		static Delegate GetSetTag_Ljava_lang_String_Handler ()
		{
			if (cb_setTag_Ljava_lang_String_ == null)
				cb_setTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTag_Ljava_lang_String_);
			return cb_setTag_Ljava_lang_String_;
		}

		static void n_SetTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.LoggingCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; the reference itself stays with the
			// Java caller.
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTag (tag);
		}
#pragma warning restore 0169

		static Delegate? cb_setTag_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='LoggingCore']/method[@name='setTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTag", "(Ljava/lang/String;)V", "GetSetTag_Ljava_lang_String_Handler")]
		public virtual unsafe void SetTag (string? tag)
		{
			const string __id = "setTag.(Ljava/lang/String;)V";
			// Created here and freed in finally, so each call leaves no local reference behind.
			IntPtr native_tag = JNIEnv.NewString (tag);
		
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Builds an ILoggerListenerImplementor bound to this LoggingCore instance.
		/// </summary>
		private ILoggerListenerImplementor? __CreateILoggerListenerImplementor ()
		{
			return new ILoggerListenerImplementor (this);
		}
	}
}
