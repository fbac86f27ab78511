/*
 * Exposes a Java retrying executor to .NET through JNI. Each public member packs its arguments
 * into JniArgumentValue slots and calls the matching Java method by its signature string through
 * the shared _members table; any returned reference is wrapped as a managed peer. The static
 * Get…Handler methods and n_… callbacks run the other way, so Java calls on a managed subclass
 * reach the virtual Execute and SetPaused overrides. Work is given as IOperation objects whose Run
 * returns a Result, such as the ones CancelResult, FinishedResult and RetryResult produce. Status
 * mirrors the Java enum with CANCEL, FINISHED and RETRY.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace ElnoNix.Util {
	[global::Android.Runtime.Register ("com/elnonix/util/RetryingExecutor", DoNotGenerateAcw=true)]
	public class RetryingExecutor : global::Java.Lang.Object, global::Java.Util.Concurrent.IExecutor {
		/// <summary>
		/// Cached member table for the Java class. Every instance and static call, class_ref and
		/// ThresholdClass resolve through it, so the JNI class name here must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/RetryingExecutor", typeof (global::ElnoNix.Util.RetryingExecutor));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		/// <summary>
		/// Used by the runtime when a Java object already exists and needs a managed wrapper;
		/// transfer says whether this wrapper takes over the given reference.
		/// </summary>
		protected RetryingExecutor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Handler;Ljava/util/concurrent/Executor;)V", "")]
		public unsafe RetryingExecutor (global::Android.OS.Handler scheduler, global::Java.Util.Concurrent.IExecutor executor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a peer is already bound to this wrapper, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((scheduler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scheduler).Handle);
				__args [1] = new JniArgumentValue ((executor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) executor).Handle);
				// StartCreateInstance returns the new Java reference for the runtime type from
				// GetType(). SetHandle binds it to this wrapper and takes over the local
				// reference, and FinishCreateInstance completes construction with the same
				// arguments. The handle is bound between the two calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Handler;Ljava/util/concurrent/Executor;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Handler;Ljava/util/concurrent/Executor;)V", this, __args);
			} finally {
				// The raw handles in __args do not keep the argument wrappers alive, so without
				// KeepAlive they could be collected and their Java references freed during the
				// call.
				global::System.GC.KeepAlive (scheduler);
				global::System.GC.KeepAlive (executor);
			}
		}

		/// <summary>
		/// Each cb_ field caches its delegate once, on first request. The static field keeps the
		/// delegate reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named in the Register attribute on the matching Execute, which is how the
		/// runtime finds the callback for a managed subclass.
		/// </summary>
		static Delegate GetExecute_Lcom_elnonix_util_RetryingExecutor_Operation_Handler ()
		{
			if (cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_ == null)
				cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Execute_Lcom_elnonix_util_RetryingExecutor_Operation_);
			return cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_;
		}

		/// <summary>
		/// Resolves the managed peer of the Java object and wraps the operation with DoNotTransfer,
		/// because the caller still owns that reference. It then calls the virtual Execute so a
		/// subclass override runs. A null Java operation arrives as null despite the ! operator.
		/// </summary>
		static void n_Execute_Lcom_elnonix_util_RetryingExecutor_Operation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operation)
		{
			global::ElnoNix.Util.RetryingExecutor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Util.RetryingExecutor.IOperation? operation = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.IOperation> (native_operation, JniHandleOwnership.DoNotTransfer);
			__this.Execute (operation!);
		}
#pragma warning restore 0169

		static Delegate cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_J;
#pragma warning disable 0169
		static Delegate GetExecute_Lcom_elnonix_util_RetryingExecutor_Operation_JHandler ()
		{
			if (cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_J == null)
				cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_Execute_Lcom_elnonix_util_RetryingExecutor_Operation_J);
			return cb_execute_Lcom_elnonix_util_RetryingExecutor_Operation_J;
		}

		/// <summary>
		/// Same route as the single-operation callback, with nextBackOff forwarded unchanged as a
		/// long.
		/// </summary>
		static void n_Execute_Lcom_elnonix_util_RetryingExecutor_Operation_J (IntPtr jnienv, IntPtr native__this, IntPtr native_operation, long nextBackOff)
		{
			global::ElnoNix.Util.RetryingExecutor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::ElnoNix.Util.RetryingExecutor.IOperation? operation = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.IOperation> (native_operation, JniHandleOwnership.DoNotTransfer);
			__this.Execute (operation!, nextBackOff);
		}
#pragma warning restore 0169

		static Delegate cb_execute_arrayLcom_elnonix_util_RetryingExecutor_Operation_;
#pragma warning disable 0169
		static Delegate GetExecute_arrayLcom_elnonix_util_RetryingExecutor_Operation_Handler ()
		{
			if (cb_execute_arrayLcom_elnonix_util_RetryingExecutor_Operation_ == null)
				cb_execute_arrayLcom_elnonix_util_RetryingExecutor_Operation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Execute_arrayLcom_elnonix_util_RetryingExecutor_Operation_);
			return cb_execute_arrayLcom_elnonix_util_RetryingExecutor_Operation_;
		}

		static void n_Execute_arrayLcom_elnonix_util_RetryingExecutor_Operation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operations)
		{
			global::ElnoNix.Util.RetryingExecutor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array of IOperation wrappers.
			global::ElnoNix.Util.RetryingExecutor.IOperation?[]? operations = (global::ElnoNix.Util.RetryingExecutor.IOperation?[]?) JNIEnv.GetArray (native_operations, JniHandleOwnership.DoNotTransfer, typeof (global::ElnoNix.Util.RetryingExecutor.IOperation))!;
			__this.Execute (operations!);
			// After the override returns, managed elements are written back into the Java array,
			// so elements the override replaced are visible to the Java caller. A null Java array
			// skips the copy-back.
			if (operations != null)
				JNIEnv.CopyArray (operations, native_operations);
		}
#pragma warning restore 0169

		static Delegate cb_execute_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetExecute_Ljava_lang_Runnable_Handler ()
		{
			if (cb_execute_Ljava_lang_Runnable_ == null)
				cb_execute_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Execute_Ljava_lang_Runnable_);
			return cb_execute_Ljava_lang_Runnable_;
		}

		static void n_Execute_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
		{
			global::ElnoNix.Util.RetryingExecutor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer);
			__this.Execute (runnable!);
		}
#pragma warning restore 0169

		static Delegate cb_setPaused_Z;
#pragma warning disable 0169
		static Delegate GetSetPaused_ZHandler ()
		{
			if (cb_setPaused_Z == null)
				cb_setPaused_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPaused_Z);
			return cb_setPaused_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java straight to the virtual SetPaused.
		/// </summary>
		static void n_SetPaused_Z (IntPtr jnienv, IntPtr native__this, bool isPaused)
		{
			global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.SetPaused (isPaused);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("cancelResult", "()Lcom/elnonix/util/RetryingExecutor$Result;", "")]
		public static unsafe global::ElnoNix.Util.RetryingExecutor.Result CancelResult ()
		{
			// Static call with no arguments. TransferLocalRef hands the returned local reference
			// to the new wrapper, so it is not deleted here.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Result> (_members.StaticMethods.InvokeObjectMethod ("cancelResult.()Lcom/elnonix/util/RetryingExecutor$Result;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// InvokeVirtualVoidMethod dispatches virtually, so a Java-side override of execute runs. A
		/// null operation is sent as a null Java reference.
		/// </summary>
		[global::Android.Runtime.Register ("execute", "(Lcom/elnonix/util/RetryingExecutor$Operation;)V", "GetExecute_Lcom_elnonix_util_RetryingExecutor_Operation_Handler")]
		public virtual unsafe void Execute (global::ElnoNix.Util.RetryingExecutor.IOperation operation)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((operation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) operation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Lcom/elnonix/util/RetryingExecutor$Operation;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (operation);
			}
		}

		[global::Android.Runtime.Register ("execute", "(Lcom/elnonix/util/RetryingExecutor$Operation;J)V", "GetExecute_Lcom_elnonix_util_RetryingExecutor_Operation_JHandler")]
		public virtual unsafe void Execute (global::ElnoNix.Util.RetryingExecutor.IOperation operation, long nextBackOff)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((operation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) operation).Handle);
				// nextBackOff is passed as a jlong without any range check.
				__args [1] = new JniArgumentValue (nextBackOff);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Lcom/elnonix/util/RetryingExecutor$Operation;J)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (operation);
			}
		}

		/// <summary>
		/// params lets callers write Execute(a, b), which sends a two-element Java array.
		/// </summary>
		[global::Android.Runtime.Register ("execute", "([Lcom/elnonix/util/RetryingExecutor$Operation;)V", "GetExecute_arrayLcom_elnonix_util_RetryingExecutor_Operation_Handler")]
		public virtual unsafe void Execute (params global::ElnoNix.Util.RetryingExecutor.IOperation?[]? operations)
		{
			// Builds a Java array whose elements are the handles of the managed operations.
			IntPtr native_operations = JNIEnv.NewArray (operations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_operations);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.([Lcom/elnonix/util/RetryingExecutor$Operation;)V", this, __args);
			} finally {
				// Elements the Java side changed are copied back into the caller's array, and then
				// the local array reference is released. Both steps run only for a non-null array.
				if (operations != null) {
					JNIEnv.CopyArray (native_operations, operations);
					JNIEnv.DeleteLocalRef (native_operations);
				}

				global::System.GC.KeepAlive (operations);
			}
		}

		/// <summary>
		/// Implements IExecutor.Execute by forwarding the Runnable to the Java execute(Runnable).
		/// </summary>
		[global::Android.Runtime.Register ("execute", "(Ljava/lang/Runnable;)V", "GetExecute_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void Execute (global::Java.Lang.IRunnable runnable)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Ljava/lang/Runnable;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (runnable);
			}
		}

		[global::Android.Runtime.Register ("finishedResult", "()Lcom/elnonix/util/RetryingExecutor$Result;", "")]
		public static unsafe global::ElnoNix.Util.RetryingExecutor.Result FinishedResult ()
		{
			// Same pattern as CancelResult. The wrapper takes ownership of the returned local
			// reference.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Result> (_members.StaticMethods.InvokeObjectMethod ("finishedResult.()Lcom/elnonix/util/RetryingExecutor$Result;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Static factory. The looper's handle is passed as-is, so a null looper reaches Java as
		/// null, and the returned wrapper owns the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("newSerialExecutor", "(Landroid/os/Looper;)Lcom/elnonix/util/RetryingExecutor;", "")]
		public static unsafe global::ElnoNix.Util.RetryingExecutor NewSerialExecutor (global::Android.OS.Looper looper)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((looper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) looper).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newSerialExecutor.(Landroid/os/Looper;)Lcom/elnonix/util/RetryingExecutor;", __args);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (looper);
			}
		}

		[global::Android.Runtime.Register ("retryResult", "()Lcom/elnonix/util/RetryingExecutor$Result;", "")]
		public static unsafe global::ElnoNix.Util.RetryingExecutor.Result RetryResult ()
		{
			// No-argument form of RetryResult; the one-argument overload below supplies its own
			// nextBackOff.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Result> (_members.StaticMethods.InvokeObjectMethod ("retryResult.()Lcom/elnonix/util/RetryingExecutor$Result;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("retryResult", "(J)Lcom/elnonix/util/RetryingExecutor$Result;", "")]
		public static unsafe global::ElnoNix.Util.RetryingExecutor.Result RetryResult (long nextBackOff)
		{
			// nextBackOff is sent as a jlong and returned as a Result wrapper that owns its local
			// reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nextBackOff);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Result> (_members.StaticMethods.InvokeObjectMethod ("retryResult.(J)Lcom/elnonix/util/RetryingExecutor$Result;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("setPaused", "(Z)V", "GetSetPaused_ZHandler")]
		public virtual unsafe void SetPaused (bool isPaused)
		{
			// The bool is marshalled as a JNI boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isPaused);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPaused.(Z)V", this, __args);
		}

		/// <summary>
		/// Wraps Java objects that implement Operation but have no managed peer, so they can be
		/// used through IOperation. The Register attribute on IOperation names this type as its
		/// invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/util/RetryingExecutor$Operation", DoNotGenerateAcw=true)]
		internal class IOperationInvoker : global::Java.Lang.Object, IOperation {
			/// <summary>
			/// Per-instance global reference to the object's actual runtime class. Run looks up
			/// methods on it, and Dispose releases it.
			/// </summary>
			private IntPtr class_ref;
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/RetryingExecutor$Operation", typeof (IOperationInvoker));
			
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			
			public static global::ElnoNix.Util.RetryingExecutor.IOperation? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.IOperation> (handle, transfer);
			}
			
			/// <summary>
			/// Runs before the base constructor stores the handle. If the object does not implement
			/// Operation, it throws InvalidCastException with the object's real Java class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					                                               JNIEnv.GetClassNameFromInstance (handle), "com.elnonix.util.RetryingExecutor.Operation"));
				return handle;
			}
			
			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference at most once; zeroing it makes a repeated
				// Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			public IOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class comes back as a local reference, which is only valid for the current
				// JNI frame. It is promoted to a global reference for reuse across calls, and the
				// local one is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			static Delegate cb_run;
#pragma warning disable 0169
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Run);
				return cb_run;
			}
			
			/// <summary>
			/// Called when Java invokes run on a managed IOperation. It finds the peer, calls its
			/// Run, and converts the Result to a new local JNI handle for Java to receive.
			/// </summary>
			static IntPtr n_Run (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ElnoNix.Util.RetryingExecutor.IOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Run ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance after the first lookup, so later Run calls skip
			/// GetMethodID.
			/// </summary>
			IntPtr id_run;
			public unsafe global::ElnoNix.Util.RetryingExecutor.Result Run ()
			{
				if (id_run == IntPtr.Zero)
					id_run = JNIEnv.GetMethodID (class_ref, "run", "()Lcom/elnonix/util/RetryingExecutor$Result;");
				// CallObjectMethod dispatches on the object's own class, so the Java
				// implementation of run executes. The returned local reference is handed to the
				// wrapper.
				return global::Java.Lang.Object.GetObject<ElnoNix.Util.RetryingExecutor.Result> (JNIEnv.CallObjectMethod  (Handle, id_run), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Opaque Java result. It has only the handle constructor, so managed code gets instances
		/// from the static factories or from Run, not by construction.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/util/RetryingExecutor$Result", DoNotGenerateAcw=true)]
		public class Result : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			protected Result (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/RetryingExecutor$Result", typeof (global::ElnoNix.Util.RetryingExecutor.Result));
		}

		[global::Android.Runtime.Register ("com/elnonix/util/RetryingExecutor$Status", DoNotGenerateAcw=true)]
		public sealed class Status : global::Java.Lang.Enum {
			/// <summary>
			/// Each access reads the Java static field again and returns a wrapper for the same
			/// Java constant.
			/// </summary>
			[global::Android.Runtime.Register ("CANCEL")]
			public static global::ElnoNix.Util.RetryingExecutor.Status Cancel {
				get {
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Status> (_members.StaticFields.GetObjectValue ("CANCEL.Lcom/elnonix/util/RetryingExecutor$Status;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("FINISHED")]
			public static global::ElnoNix.Util.RetryingExecutor.Status Finished {
				get {
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Status> (_members.StaticFields.GetObjectValue ("FINISHED.Lcom/elnonix/util/RetryingExecutor$Status;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("RETRY")]
			public static global::ElnoNix.Util.RetryingExecutor.Status Retry {
				get {
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Status> (_members.StaticFields.GetObjectValue ("RETRY.Lcom/elnonix/util/RetryingExecutor$Status;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			/// <summary>
			/// Internal, so only the runtime creates Status wrappers from existing Java handles.
			/// </summary>
			internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/elnonix/util/RetryingExecutor$Status;", "")]
			public static unsafe global::ElnoNix.Util.RetryingExecutor.Status ValueOf (string name)
			{
				// The Java string is deleted in finally, so it is freed even when Java rejects an
				// unknown name with an exception.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/elnonix/util/RetryingExecutor$Status;", __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.Util.RetryingExecutor.Status> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/elnonix/util/RetryingExecutor$Status;", "")]
			public static unsafe global::ElnoNix.Util.RetryingExecutor.Status[] Values ()
			{
				// Returns a new managed array each call, holding wrappers for the constants in the
				// Java enum's order.
				return (global::ElnoNix.Util.RetryingExecutor.Status[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/elnonix/util/RetryingExecutor$Status;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ElnoNix.Util.RetryingExecutor.Status));
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/RetryingExecutor$Status", typeof (global::ElnoNix.Util.RetryingExecutor.Status));
		}

		/// <summary>
		/// The third Register argument names IOperationInvoker, which is used to wrap Java
		/// Operation objects that have no managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/elnonix/util/RetryingExecutor$Operation", "", "ElnoNix.Util.RetryingExecutor/IOperationInvoker")]
		public interface IOperation : IJavaObject {
			/// <summary>
			/// The handler entry points at IOperationInvoker.GetRunHandler, so managed
			/// implementations receive Java run calls through n_Run.
			/// </summary>
			[global::Android.Runtime.Register ("run", "()Lcom/elnonix/util/RetryingExecutor$Result;", "GetRunHandler:ElnoNix.Util.RetryingExecutor/IOperationInvoker, PelroFen.Android.Core")]
			global::ElnoNix.Util.RetryingExecutor.Result? Run ();
		}

		/// <summary>
		/// Mirrors the Java constant: 30000 milliseconds is 30 seconds. Because it is a C# const,
		/// callers compile the value in and need a rebuild if the Java value changes.
		/// </summary>
		[global::Android.Runtime.Register ("INITIAL_BACKOFF_MILLIS")]
		public const long InitialBackoffMillis = (long) 30000L;
	}
}
