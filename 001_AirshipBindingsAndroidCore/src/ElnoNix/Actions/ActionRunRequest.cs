/*
 * Exposes the Java class com/elnonix/actions/ActionRunRequest to .NET on Android, forwarding each
 * managed call through JNI to the Java method with the matching signature. A request comes from
 * the constructor or one of the static CreateRequest overloads. Setters return whatever
 * ActionRunRequest the Java method hands back, wrapped as a managed object, and Run or RunSync
 * then executes it. Each virtual method is paired with a static n_ method and a handler getter
 * that lazily caches a delegate in a cb_ field, so Java calls on a managed subclass reach the
 * managed override. The two Run overloads taking a System.Action wrap it in
 * ActionCompletionCallback, a Java-visible object whose OnFinish invokes the delegate.
 */
namespace ElnoNix.Actions;

/// <summary>
/// Maps this managed type to the Java class name. DoNotGenerateAcw=true means no Android Callable
/// Wrapper is produced for this exact type, because the Java class it names already exists.
/// </summary>
[global::Android.Runtime.Register ("com/elnonix/actions/ActionRunRequest", DoNotGenerateAcw=true)]
public class ActionRunRequest : global::Java.Lang.Object {


		/// <summary>
		/// Wraps the delegate in a new ActionCompletionCallback and passes it to
		/// Run(IActionCompletionCallback). A null delegate still produces a non-null wrapper, so
		/// Java receives a callback object whose OnFinish simply does nothing.
		/// </summary>
		public virtual void Run (global::System.Action<global::ElnoNix.Actions.ActionArguments, global::ElnoNix.Actions.ActionResult>? callback)
		{
			Run (new global::ElnoNix.Actions.ActionCompletionCallback (callback));
		}


		/// <summary>
		/// Same wrapping as the single-argument overload, but note the argument order flips: the
		/// Java overload takes the looper first and the callback second.
		/// </summary>
		public virtual void Run (global::System.Action<global::ElnoNix.Actions.ActionArguments, global::ElnoNix.Actions.ActionResult>? callback, global::Android.OS.Looper? looper)
		{
			Run (looper, new global::ElnoNix.Actions.ActionCompletionCallback (callback));
		}

		/// <summary>
		/// Shared by every call in this class: it looks up and caches the Java class and method IDs
		/// by the JNI names in each method constant. The managed type lets the runtime tell this
		/// class apart from managed subclasses when dispatching.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/elnonix/actions/ActionRunRequest", typeof (ActionRunRequest));

		/// <summary>
		/// Each cb_ field stays null until its handler getter is first asked for it. After that it
		/// holds the marshaling delegate, so the delegate is built once per method rather than on
		/// every registration.
		/// </summary>
		static global::System.Delegate? cb_run;
		static global::System.Delegate? cb_run_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_;
		static global::System.Delegate? cb_run_Lcom_elnonix_actions_ActionCompletionCallback_;
		static global::System.Delegate? cb_runSync;
		static global::System.Delegate? cb_setExecutor_Ljava_util_concurrent_Executor_;
		static global::System.Delegate? cb_setMetadata_Landroid_os_Bundle_;
		static global::System.Delegate? cb_setSituation_I;
		static global::System.Delegate? cb_setValue_Lcom_elnonix_actions_ActionValue_;
		static global::System.Delegate? cb_setValue_Ljava_lang_Object_;

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same _members lookup that the method
		/// calls use.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this gives the interop layer the class that declares these
		/// bindings, so it can compare it against a subclass's runtime type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object. The transfer value says whether this wrapper
		/// takes ownership of the passed reference or leaves it with the caller.
		/// </summary>
		protected ActionRunRequest (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java ActionRunRequest around the given action; a null action is passed to
		/// Java as a null reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/elnonix/actions/Action;)V", "")]
		public unsafe ActionRunRequest (global::ElnoNix.Actions.Action? action) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Lcom/elnonix/actions/Action;)V";

			// A handle is already set when the runtime is activating this wrapper for an existing
			// Java object, so creating a second Java instance here would orphan the first.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				args [0] = new global::Java.Interop.JniArgumentValue ((action == null) ? global::System.IntPtr.Zero : action.Handle);
				// GetType() is passed so that, for a managed subclass, the Java object created is
				// the subclass's callable wrapper rather than the plain Java class.
				var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				// TransferLocalRef makes the wrapper own the reference; it is promoted to a global
				// reference and the local one is released.
				SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				// Keeps the action's managed wrapper reachable until the JNI call has finished
				// with its handle, so a collection mid-call cannot finalize it and free that
				// handle.
				global::System.GC.KeepAlive (action);
			}
		}

		[global::Android.Runtime.Register ("createRequest", "(Lcom/elnonix/actions/Action;)Lcom/elnonix/actions/ActionRunRequest;", "")]
		public static unsafe global::ElnoNix.Actions.ActionRunRequest? CreateRequest (global::ElnoNix.Actions.Action? action)
		{
			const string method = "createRequest.(Lcom/elnonix/actions/Action;)Lcom/elnonix/actions/ActionRunRequest;";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				args [0] = new global::Java.Interop.JniArgumentValue ((action == null) ? global::System.IntPtr.Zero : action.Handle);
				// Java returns a local reference. GetObject takes ownership of it, returns null
				// for a null result, and may hand back an existing managed wrapper for the same
				// Java object.
				var result = _members.StaticMethods.InvokeObjectMethod (method, args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (action);
			}
		}

		[global::Android.Runtime.Register ("createRequest", "(Ljava/lang/String;)Lcom/elnonix/actions/ActionRunRequest;", "")]
		public static unsafe global::ElnoNix.Actions.ActionRunRequest? CreateRequest (string? actionName)
		{
			const string method = "createRequest.(Ljava/lang/String;)Lcom/elnonix/actions/ActionRunRequest;";
			// Converts the .NET string into a Java string local reference. A null name becomes a
			// zero handle, which Java sees as null.
			global::System.IntPtr native_actionName = global::Android.Runtime.JNIEnv.NewString (actionName);
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				args [0] = new global::Java.Interop.JniArgumentValue (native_actionName);
				var result = _members.StaticMethods.InvokeObjectMethod (method, args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in finally so the local reference is freed even when the Java call
				// throws. Repeated calls in a long-running native frame would otherwise fill the
				// local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_actionName);
			}
		}

		[global::Android.Runtime.Register ("createRequest", "(Ljava/lang/String;Lcom/elnonix/actions/ActionRegistry;)Lcom/elnonix/actions/ActionRunRequest;", "")]
		public static unsafe global::ElnoNix.Actions.ActionRunRequest? CreateRequest (string? actionName, global::ElnoNix.Actions.ActionRegistry? registry)
		{
			const string method = "createRequest.(Ljava/lang/String;Lcom/elnonix/actions/ActionRegistry;)Lcom/elnonix/actions/ActionRunRequest;";
			global::System.IntPtr native_actionName = global::Android.Runtime.JNIEnv.NewString (actionName);
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [2];
				args [0] = new global::Java.Interop.JniArgumentValue (native_actionName);
				// A null registry is passed as a null Java reference; what Java does with it is up
				// to the Java method.
				args [1] = new global::Java.Interop.JniArgumentValue ((registry == null) ? global::System.IntPtr.Zero : registry.Handle);
				var result = _members.StaticMethods.InvokeObjectMethod (method, args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_actionName);
				global::System.GC.KeepAlive (registry);
			}
		}

		/// <summary>
		/// The Register attribute on Run() names this getter. The runtime calls it when it binds
		/// the Java native method of a managed subclass, and the delegate it returns forwards to
		/// n_Run.
		/// </summary>
		static global::System.Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Run));
			return cb_run;
		}

		/// <summary>
		/// Entry point when Java invokes run() on a managed subclass's Java peer.
		/// </summary>
		static void n_Run (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame. The ! is
			// there because an instance call always has a receiver.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Calls through the virtual, so a subclass's override runs.
			__this.Run ();
		}

		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string method = "run.()V";
			// For a managed subclass, the interop layer makes this call non-virtually, so an
			// override that calls base.Run reaches the Java implementation instead of looping back
			// through n_Run.
			_members.InstanceMethods.InvokeVirtualVoidMethod (method, this, null);
		}

		static global::System.Delegate GetRun_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_Handler ()
		{
			if (cb_run_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_ == null)
				cb_run_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Run_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_));
			return cb_run_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_;
		}

		static void n_Run_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_looper, global::System.IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Null handles from Java unmarshal to null managed references here, and the overload
			// receives them as null.
			var looper = global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (native_looper, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var callback = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.IActionCompletionCallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Run (looper, callback);
		}

		[global::Android.Runtime.Register ("run", "(Landroid/os/Looper;Lcom/elnonix/actions/ActionCompletionCallback;)V", "GetRun_Landroid_os_Looper_Lcom_elnonix_actions_ActionCompletionCallback_Handler")]
		public virtual unsafe void Run (global::Android.OS.Looper? looper, global::ElnoNix.Actions.IActionCompletionCallback? callback)
		{
			const string method = "run.(Landroid/os/Looper;Lcom/elnonix/actions/ActionCompletionCallback;)V";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The casts to Java.Lang.Object reach Handle. An IActionCompletionCallback
				// implementation that does not derive from Java.Lang.Object would throw
				// InvalidCastException here.
				args [0] = new global::Java.Interop.JniArgumentValue ((looper == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				args [1] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (method, this, args);
			} finally {
				// Both arguments are kept alive until Java has returned, since only their raw
				// handles were passed.
				global::System.GC.KeepAlive (looper);
				global::System.GC.KeepAlive (callback);
			}
		}

		static global::System.Delegate GetRun_Lcom_elnonix_actions_ActionCompletionCallback_Handler ()
		{
			if (cb_run_Lcom_elnonix_actions_ActionCompletionCallback_ == null)
				cb_run_Lcom_elnonix_actions_ActionCompletionCallback_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Run_Lcom_elnonix_actions_ActionCompletionCallback_));
			return cb_run_Lcom_elnonix_actions_ActionCompletionCallback_;
		}

		/// <summary>
		/// Mirrors the looper variant, unmarshaling only the receiver and the callback before
		/// dispatching to the virtual overload.
		/// </summary>
		static void n_Run_Lcom_elnonix_actions_ActionCompletionCallback_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var callback = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.IActionCompletionCallback> (native__callback, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Run (callback);
		}

		[global::Android.Runtime.Register ("run", "(Lcom/elnonix/actions/ActionCompletionCallback;)V", "GetRun_Lcom_elnonix_actions_ActionCompletionCallback_Handler")]
		public virtual unsafe void Run (global::ElnoNix.Actions.IActionCompletionCallback? callback)
		{
			const string method = "run.(Lcom/elnonix/actions/ActionCompletionCallback;)V";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null callback is sent as a null Java reference. This differs from Run(Action),
				// which always sends a wrapper object.
				args [0] = new global::Java.Interop.JniArgumentValue ((callback == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (method, this, args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		static global::System.Delegate GetRunSyncHandler ()
		{
			if (cb_runSync == null)
				cb_runSync = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_RunSync));
			return cb_runSync;
		}

		static global::System.IntPtr n_RunSync (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference for the Java caller to receive; a
			// null result becomes a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RunSync ());
		}

		[global::Android.Runtime.Register ("runSync", "()Lcom/elnonix/actions/ActionResult;", "GetRunSyncHandler")]
		public virtual unsafe global::ElnoNix.Actions.ActionResult? RunSync ()
		{
			const string method = "runSync.()Lcom/elnonix/actions/ActionResult;";
			// null arguments because runSync takes no parameters.
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, null);
			// The ActionResult may be null if Java returns null; ownership of the returned local
			// reference moves to the wrapper.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static global::System.Delegate GetSetExecutor_Ljava_util_concurrent_Executor_Handler ()
		{
			if (cb_setExecutor_Ljava_util_concurrent_Executor_ == null)
				cb_setExecutor_Ljava_util_concurrent_Executor_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetExecutor_Ljava_util_concurrent_Executor_));
			return cb_setExecutor_Ljava_util_concurrent_Executor_;
		}

		/// <summary>
		/// Shared pattern for the setters below: unmarshal receiver and argument, call the managed
		/// virtual, then return its result to Java as a fresh local reference.
		/// </summary>
		static global::System.IntPtr n_SetExecutor_Ljava_util_concurrent_Executor_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_executor)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var executor = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (native_executor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetExecutor (executor));
		}

		[global::Android.Runtime.Register ("setExecutor", "(Ljava/util/concurrent/Executor;)Lcom/elnonix/actions/ActionRunRequest;", "GetSetExecutor_Ljava_util_concurrent_Executor_Handler")]
		public virtual unsafe global::ElnoNix.Actions.ActionRunRequest? SetExecutor (global::Java.Util.Concurrent.IExecutor? executor)
		{
			const string method = "setExecutor.(Ljava/util/concurrent/Executor;)Lcom/elnonix/actions/ActionRunRequest;";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Like the callback, the executor is an interface and must be backed by a
				// Java.Lang.Object for the cast to succeed.
				args [0] = new global::Java.Interop.JniArgumentValue ((executor == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) executor).Handle);
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (executor);
			}
		}

		static global::System.Delegate GetSetMetadata_Landroid_os_Bundle_Handler ()
		{
			if (cb_setMetadata_Landroid_os_Bundle_ == null)
				cb_setMetadata_Landroid_os_Bundle_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetMetadata_Landroid_os_Bundle_));
			return cb_setMetadata_Landroid_os_Bundle_;
		}

		static global::System.IntPtr n_SetMetadata_Landroid_os_Bundle_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_metadata)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var metadata = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_metadata, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetMetadata (metadata));
		}

		[global::Android.Runtime.Register ("setMetadata", "(Landroid/os/Bundle;)Lcom/elnonix/actions/ActionRunRequest;", "GetSetMetadata_Landroid_os_Bundle_Handler")]
		public virtual unsafe global::ElnoNix.Actions.ActionRunRequest? SetMetadata (global::Android.OS.Bundle? metadata)
		{
			const string method = "setMetadata.(Landroid/os/Bundle;)Lcom/elnonix/actions/ActionRunRequest;";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null Bundle is passed to Java as null; the Java side decides whether that
				// clears or rejects the metadata.
				args [0] = new global::Java.Interop.JniArgumentValue ((metadata == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (metadata);
			}
		}

		static global::System.Delegate GetSetSituation_IHandler ()
		{
			if (cb_setSituation_I == null)
				cb_setSituation_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetSituation_I));
			return cb_setSituation_I;
		}

		/// <summary>
		/// The int arrives by value from Java, so no reference unmarshaling is needed for it.
		/// </summary>
		static global::System.IntPtr n_SetSituation_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, int situation)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetSituation (situation));
		}

		[global::Android.Runtime.Register ("setSituation", "(I)Lcom/elnonix/actions/ActionRunRequest;", "GetSetSituation_IHandler")]
		public virtual unsafe global::ElnoNix.Actions.ActionRunRequest? SetSituation (int situation)
		{
			const string method = "setSituation.(I)Lcom/elnonix/actions/ActionRunRequest;";
			// No try/finally here: an int holds no managed wrapper whose handle needs GC.KeepAlive
			// during the call.
			global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
			args [0] = new global::Java.Interop.JniArgumentValue (situation);
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, args);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static global::System.Delegate GetSetValue_Lcom_elnonix_actions_ActionValue_Handler ()
		{
			if (cb_setValue_Lcom_elnonix_actions_ActionValue_ == null)
				cb_setValue_Lcom_elnonix_actions_ActionValue_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetValue_Lcom_elnonix_actions_ActionValue_));
			return cb_setValue_Lcom_elnonix_actions_ActionValue_;
		}

		/// <summary>
		/// Handles Java calls to the ActionValue overload of setValue on a managed subclass.
		/// </summary>
		static global::System.IntPtr n_SetValue_Lcom_elnonix_actions_ActionValue_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_actionValue)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var actionValue = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionValue> (native_actionValue, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetValue (actionValue));
		}

		[global::Android.Runtime.Register ("setValue", "(Lcom/elnonix/actions/ActionValue;)Lcom/elnonix/actions/ActionRunRequest;", "GetSetValue_Lcom_elnonix_actions_ActionValue_Handler")]
		public virtual unsafe global::ElnoNix.Actions.ActionRunRequest? SetValue (global::ElnoNix.Actions.ActionValue? actionValue)
		{
			const string method = "setValue.(Lcom/elnonix/actions/ActionValue;)Lcom/elnonix/actions/ActionRunRequest;";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				args [0] = new global::Java.Interop.JniArgumentValue ((actionValue == null) ? global::System.IntPtr.Zero : actionValue.Handle);
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (actionValue);
			}
		}

		static global::System.Delegate GetSetValue_Ljava_lang_Object_Handler ()
		{
			if (cb_setValue_Ljava_lang_Object_ == null)
				cb_setValue_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetValue_Ljava_lang_Object_));
			return cb_setValue_Ljava_lang_Object_;
		}

		static global::System.IntPtr n_SetValue_Ljava_lang_Object_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native__object)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The argument is unmarshaled with static type Java.Lang.Object. Overload resolution
			// in the next line therefore picks SetValue(Java.Lang.Object) even when the runtime
			// object is an ActionValue, keeping the Java overload that was called.
			var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetValue (value));
		}

		/// <summary>
		/// Accepts any Java object as the value. Called from C# with an ActionValue-typed argument,
		/// the more specific overload above is chosen instead.
		/// </summary>
		[global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;)Lcom/elnonix/actions/ActionRunRequest;", "GetSetValue_Ljava_lang_Object_Handler")]
		public virtual unsafe global::ElnoNix.Actions.ActionRunRequest? SetValue (global::Java.Lang.Object? @object)
		{
			const string method = "setValue.(Ljava/lang/Object;)Lcom/elnonix/actions/ActionRunRequest;";
			try {
				global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Java.Lang.Object exposes Handle directly, so a null value is the only case that
				// needs special handling.
				args [0] = new global::Java.Interop.JniArgumentValue ((@object == null) ? global::System.IntPtr.Zero : @object.Handle);
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionRunRequest> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (@object);
			}
		}
}

/// <summary>
/// Adapts a .NET delegate to IActionCompletionCallback. Deriving from Java.Lang.Object gives each
/// instance a Java peer, so it can be passed to Java through its Handle as Run does.
/// </summary>
public class ActionCompletionCallback
    : Java.Lang.Object,
        global::ElnoNix.Actions.IActionCompletionCallback
{
    /// <summary>
    /// Set only by the constructor and may be null.
    /// </summary>
    private global::System.Action<ActionArguments, ActionResult>? callback;

    public ActionCompletionCallback(System.Action<ActionArguments, ActionResult>? callback)
    {
        this.callback = callback;
    }

    /// <summary>
    /// Forwards the arguments and result to the stored delegate unchanged; with no delegate the
    /// call is a no-op. An exception thrown by the delegate propagates to whoever called OnFinish.
    /// </summary>
    public void OnFinish(ActionArguments arguments, ActionResult result)
    {
        if (callback != null)
        {
            callback(arguments, result);
        }
    }
}
