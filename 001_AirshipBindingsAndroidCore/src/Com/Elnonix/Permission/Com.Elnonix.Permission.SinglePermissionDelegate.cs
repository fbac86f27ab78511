/*
 * Wraps a Java permission delegate that is built from one permission string and can check or
 * request that permission. It works with an AndroidX Consumer callback. Managed code constructs it
 * with the permission name, which creates the matching Java object. It then calls
 * CheckPermissionStatus or RequestPermission, each of which forwards to the Java method with the
 * same signature. Both methods are virtual and registered with handler names, so a managed
 * subclass can override them and Java calls will reach the override through the static n_
 * callbacks. Neither method returns a value; any outcome is left to the callback passed in.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Permission {

	[global::Android.Runtime.Register ("com/elnonix/permission/SinglePermissionDelegate", DoNotGenerateAcw=true)]
	public class SinglePermissionDelegate : global::Java.Lang.Object, IPermissionDelegate {
		/// <summary>
		/// Returns the handle of the Java class held by _members, shared by all instances and not
		/// freed by any of them.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime or a subclass wrap an existing Java reference without creating a new
		/// Java object.
		/// </summary>
		protected SinglePermissionDelegate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/permission/SinglePermissionDelegate", typeof (SinglePermissionDelegate));


		/// <summary>
		/// The constructor starts with no handle, creates the Java object through its String
		/// constructor, and then attaches that object to this wrapper.
		/// </summary>
		[Register(".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SinglePermissionDelegate (string permission) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached to this object, so creating
			// a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_permission = JNIEnv.NewString (permission);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_permission);
				// Passing GetType() rather than the base type lets a managed subclass be created
				// as its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// The new object arrives as a local reference. SetHandle takes ownership of it
				// before FinishCreateInstance, which works on this already-attached peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java copy of the permission string is freed in finally, even if construction
				// throws.
				JNIEnv.DeleteLocalRef (native_permission);
			}
		}

		static Delegate? cb_checkPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_;
#pragma warning disable 0169
		static Delegate GetCheckPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_Handler ()
		{
			// The handler delegate is built once and shared by all instances. The third argument
			// of the Register attribute on CheckPermissionStatus names this getter.
			if (cb_checkPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_ == null)
				cb_checkPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CheckPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_);
			return cb_checkPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_;
		}

		static void n_CheckPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native__callback)
		{
			// Runs when Java calls checkPermissionStatus on an object with a managed peer. The
			// arguments are wrapped without taking ownership, and the call dispatches virtually,
			// so a subclass override runs.
			global::Com.Elnonix.Permission.SinglePermissionDelegate? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.SinglePermissionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.Util.IConsumer? _callback = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IConsumer> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.CheckPermissionStatus (context, _callback);
		}
#pragma warning restore 0169

		[Register("checkPermissionStatus", "(Landroid/content/Context;Landroidx/core/util/Consumer;)V", "GetCheckPermissionStatus_Landroid_content_Context_Landroidx_core_util_Consumer_Handler")]
		public virtual unsafe void CheckPermissionStatus (global::Android.Content.Context? context, global::AndroidX.Core.Util.IConsumer? callback)
		{
			const string __id = "checkPermissionStatus.(Landroid/content/Context;Landroidx/core/util/Consumer;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null context or callback is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive holds both managed wrappers until the Java call returns, so their
				// handles stay valid for its whole duration.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		static Delegate? cb_requestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_;
#pragma warning disable 0169
		static Delegate GetRequestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_Handler ()
		{
			if (cb_requestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_ == null)
				cb_requestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RequestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_);
			return cb_requestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_;
		}

		static void n_RequestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native__callback)
		{
			// Follows the same path as the check callback, ending in a virtual call to
			// RequestPermission.
			global::Com.Elnonix.Permission.SinglePermissionDelegate? __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.SinglePermissionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Core.Util.IConsumer? _callback = global::Java.Lang.Object.GetObject<global::AndroidX.Core.Util.IConsumer> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestPermission (context, _callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same argument rules as CheckPermissionStatus: nulls become null references, and
		/// both wrappers are kept alive until Java returns.
		/// </summary>
		[Register("requestPermission", "(Landroid/content/Context;Landroidx/core/util/Consumer;)V", "GetRequestPermission_Landroid_content_Context_Landroidx_core_util_Consumer_Handler")]
		public virtual unsafe void RequestPermission (global::Android.Content.Context? context, global::AndroidX.Core.Util.IConsumer? callback)
		{
			const string __id = "requestPermission.(Landroid/content/Context;Landroidx/core/util/Consumer;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
