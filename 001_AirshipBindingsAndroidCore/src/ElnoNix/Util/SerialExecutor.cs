/*
 * Exposes to .NET a Java executor that is built over another Executor. The constructor creates the
 * Java object around the given executor, Execute forwards a Runnable to Java's execute, and the
 * registered callback routes Java calls back to the virtual Execute so managed subclasses can
 * override it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace ElnoNix.Util {
	[global::Android.Runtime.Register ("com/elnonix/util/SerialExecutor", DoNotGenerateAcw=true)]
	public class SerialExecutor : global::Java.Lang.Object, global::Java.Util.Concurrent.IExecutor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/SerialExecutor", typeof (global::ElnoNix.Util.SerialExecutor));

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

		protected SerialExecutor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/concurrent/Executor;)V", "")]
		public unsafe SerialExecutor (global::Java.Util.Concurrent.IExecutor executor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The wrapped executor's handle is passed as-is; a null executor reaches Java as a
				// null reference.
				__args [0] = new JniArgumentValue ((executor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) executor).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/concurrent/Executor;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/concurrent/Executor;)V", this, __args);
			} finally {
				// Keeps the executor wrapper alive while its raw handle is in use during
				// construction.
				global::System.GC.KeepAlive (executor);
			}
		}

		static Delegate cb_execute_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetExecute_Ljava_lang_Runnable_Handler ()
		{
			if (cb_execute_Ljava_lang_Runnable_ == null)
				cb_execute_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Execute_Ljava_lang_Runnable_);
			return cb_execute_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Wraps the runnable with DoNotTransfer, since Java keeps ownership of it, and calls the
		/// virtual Execute.
		/// </summary>
		static void n_Execute_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
		{
			global::ElnoNix.Util.SerialExecutor __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Util.SerialExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable? runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer);
			__this.Execute (runnable!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("execute", "(Ljava/lang/Runnable;)V", "GetExecute_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void Execute (global::Java.Lang.IRunnable runnable)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				// Virtual dispatch, so a Java-side override of execute runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Ljava/lang/Runnable;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (runnable);
			}
		}
	}
}
