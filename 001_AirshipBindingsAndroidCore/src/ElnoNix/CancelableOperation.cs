/*
 * Wraps a Java cancelable, runnable operation so managed code can build, chain and cancel it
 * through JNI. Every member looks up its Java method by name and signature in the shared _members
 * table and invokes it on this object's handle. Arguments go into stack-allocated JniArgumentValue
 * arrays, and Java results are wrapped back into managed peers. Members whose Register attribute
 * names a connector can be overridden in a managed subclass: Java then calls the static n_
 * callback, which finds the managed peer and runs the override. IsCancelled, IsDone, Cancel and
 * Run have no connector and are called nonvirtually.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {
	[Register ("com/elnonix/CancelableOperation", DoNotGenerateAcw = true)]
	public class CancelableOperation : global::Java.Lang.Object, global::ElnoNix.ICancelable, global::Java.Lang.IRunnable {
		/// <summary>
		/// Binds this type to its Java class name. Every method lookup and call below goes through
		/// this one table, so the names and signatures in the __id strings must match that Java
		/// class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/CancelableOperation", typeof (CancelableOperation));

		/// <summary>
		/// Connector delegates are created on first request and cached in these static fields. Each
		/// JNI callback is therefore marshalled once per process, and the delegate stays reachable
		/// for native code.
		/// </summary>
		private static System.Delegate? cb_getHandler;
		private static System.Delegate? cb_addOnCancel_Lcom_elnonix_Cancelable_;
		private static System.Delegate? cb_addOnRun_Ljava_lang_Runnable_;
		private static System.Delegate? cb_onCancel;
		private static System.Delegate? cb_onRun;
		/// <summary>
		/// Raw handle of the Java class reference held by _members, for code that needs the class
		/// itself rather than an instance.
		/// </summary>
		internal static nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether this wrapper takes over the
		/// given reference or leaves it with the caller. The runtime uses this constructor when
		/// Java hands back an object of this class.
		/// </summary>
		protected CancelableOperation (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CancelableOperation () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and this managed peer is being attached. In that case creating a second
			// Java object is skipped.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get its own Java counterpart class instead
			// of the base one. The handle must be set before FinishCreateInstance, which runs the
			// Java constructor on this instance. TransferLocalRef makes the wrapper own the new
			// local reference.
			var o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register (".ctor", "(Landroid/os/Looper;)V", "")]
		public unsafe CancelableOperation (global::Android.OS.Looper? looper) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null looper is sent to Java as null; otherwise the wrapper's handle is passed.
				__args [0] = new JniArgumentValue ((looper == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				var o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Looper;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Looper;)V", this, __args);
			} finally {
				// Keeps the looper wrapper alive until the Java constructor returns, so its handle
				// cannot be released while Java still reads it.
				global::System.GC.KeepAlive (looper);
			}
		}

		private static global::System.Delegate GetGetHandlerHandler ()
		{
			// Connector named in the Register attribute of Handler. The runtime asks for it only
			// when a managed subclass overrides the property.
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		private static nint n_GetHandler (nint jnienv, nint native__this)
		{
			// Looks up the managed peer for the Java this without taking ownership of Java's
			// reference. The property's result is then handed back as a new local reference that
			// Java will own.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.CancelableOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Handler);
		}

		public virtual unsafe global::Android.OS.Handler Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Landroid/os/Handler;";
			
				// Virtual dispatch lets a Java subclass's getHandler answer. The returned local
				// reference is passed to the new wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public unsafe bool IsCancelled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='isCancelled' and count(parameter)=0]"
			[Register ("isCancelled", "()Z", "")]
			get {
				const string __id = "isCancelled.()Z";
			
				try {
					// Nonvirtual call, so the Java implementation in this class is used even on
					// subclasses. The C# property is not virtual and has no connector.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe bool IsDone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='isDone' and count(parameter)=0]"
			[Register ("isDone", "()Z", "")]
			get {
				const string __id = "isDone.()Z";
			
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		private static global::System.Delegate GetAddOnCancel_Lcom_elnonix_Cancelable_Handler ()
		{
			if (cb_addOnCancel_Lcom_elnonix_Cancelable_ == null)
				cb_addOnCancel_Lcom_elnonix_Cancelable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddOnCancel_Lcom_elnonix_Cancelable_);
			return cb_addOnCancel_Lcom_elnonix_Cancelable_;
		}

		private static nint n_AddOnCancel_Lcom_elnonix_Cancelable_ (nint jnienv, nint native__this, nint native_cancelable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.CancelableOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The cancelable passed by Java is wrapped without taking over Java's reference. The
			// returned operation becomes a new local reference owned by Java.
			var cancelable = global::Java.Lang.Object.GetObject<global::ElnoNix.ICancelable> (native_cancelable, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddOnCancel (cancelable));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='addOnCancel' and count(parameter)=1 and parameter[1][@type='com.elnonix.Cancelable']]"
		[Register ("addOnCancel", "(Lcom/elnonix/Cancelable;)Lcom/elnonix/CancelableOperation;", "GetAddOnCancel_Lcom_elnonix_Cancelable_Handler")]
		public virtual unsafe global::ElnoNix.CancelableOperation? AddOnCancel (global::ElnoNix.ICancelable? cancelable)
		{
			const string __id = "addOnCancel.(Lcom/elnonix/Cancelable;)Lcom/elnonix/CancelableOperation;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cancelable reaches Java as null; otherwise the wrapper's handle is passed
				// as is.
				__args [0] = new JniArgumentValue (cancelable == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) cancelable).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The Java result is wrapped with ownership of its local reference. A null result
				// yields null, as the nullable return type allows.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.CancelableOperation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's wrapper alive until Java returns, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (cancelable);
			}
		}

		private static global::System.Delegate GetAddOnRun_Ljava_lang_Runnable_Handler ()
		{
			if (cb_addOnRun_Ljava_lang_Runnable_ == null)
				cb_addOnRun_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddOnRun_Ljava_lang_Runnable_);
			return cb_addOnRun_Ljava_lang_Runnable_;
		}

		private static nint n_AddOnRun_Ljava_lang_Runnable_ (nint jnienv, nint native__this, nint native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.CancelableOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AddOnRun (runnable));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='addOnRun' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("addOnRun", "(Ljava/lang/Runnable;)Lcom/elnonix/CancelableOperation;", "GetAddOnRun_Ljava_lang_Runnable_Handler")]
		public virtual unsafe global::ElnoNix.CancelableOperation? AddOnRun (global::Java.Lang.IRunnable? runnable)
		{
			const string __id = "addOnRun.(Ljava/lang/Runnable;)Lcom/elnonix/CancelableOperation;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same packing, null and ownership rules as AddOnCancel, with a Java runnable as
				// the argument.
				__args [0] = new JniArgumentValue (runnable == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.CancelableOperation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()Z", "")]
		public unsafe bool Cancel ()
		{
			const string __id = "cancel.()Z";
			try {
				// The parameterless overload maps to Java's cancel()Z, and Java's boolean result
				// is returned unchanged.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='cancel' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("cancel", "(Z)Z", "")]
		public unsafe bool Cancel (bool mayInterruptIfRunning)
		{
			const string __id = "cancel.(Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag is sent as a JNI boolean. Which Java overload runs is fixed by the (Z)Z
				// signature in __id, not by the C# overload.
				__args [0] = new JniArgumentValue (mayInterruptIfRunning);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		private static global::System.Delegate GetOnCancelHandler ()
		{
			if (cb_onCancel == null)
				cb_onCancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCancel);
			return cb_onCancel;
		}

		private static void n_OnCancel (nint jnienv, nint native__this)
		{
			// Routes Java's onCancel into the managed override. The peer is found without taking
			// Java's reference.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.CancelableOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCancel ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='onCancel' and count(parameter)=0]"
		[Register ("onCancel", "()V", "GetOnCancelHandler")]
		protected virtual unsafe void OnCancel ()
		{
			const string __id = "onCancel.()V";
			try {
				// When called from a managed override through base, this reaches the Java
				// implementation. The threshold check stops the call from routing back into the
				// override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		private static global::System.Delegate GetOnRunHandler ()
		{
			if (cb_onRun == null)
				cb_onRun = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRun);
			return cb_onRun;
		}

		private static void n_OnRun (nint jnienv, nint native__this)
		{
			// Routes Java's onRun into the managed override, in the same way n_OnCancel handles
			// onCancel.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.CancelableOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRun ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='onRun' and count(parameter)=0]"
		[Register ("onRun", "()V", "GetOnRunHandler")]
		protected virtual unsafe void OnRun ()
		{
			const string __id = "onRun.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='CancelableOperation']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "")]
		public unsafe void Run ()
		{
			const string __id = "run.()V";
			try {
				// Run is called nonvirtually, so Java's own run() executes. It has no connector,
				// so a managed override cannot replace it.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
