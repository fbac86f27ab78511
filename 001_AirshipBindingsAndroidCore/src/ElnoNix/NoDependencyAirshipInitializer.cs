/*
 * Wraps the Java class com/elnonix/NoDependencyAirshipInitializer, an AndroidX Startup
 * IInitializer, so managed code can construct it and call create and dependencies over JNI. Each
 * method has a managed virtual member that calls the Java method through the shared _members
 * table. It also has a lazily cached delegate and a static n_ callback, which let Java invoke a
 * managed override. Results come back as managed peers: create's java.lang.Boolean as a plain
 * Java.Lang.Object, and dependencies as a list of Java.Lang.Class.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace ElnoNix {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='NoDependencyAirshipInitializer']"
	[global::Android.Runtime.RegisterAttribute ("com/elnonix/NoDependencyAirshipInitializer", DoNotGenerateAcw=true)]
	public class NoDependencyAirshipInitializer : global::Java.Lang.Object, global::AndroidX.Startup.IInitializer {
		/// <summary>
		/// Per-class JNI lookup table used by every call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/NoDependencyAirshipInitializer", typeof (NoDependencyAirshipInitializer));

		/// <summary>
		/// JNI class handle for this Java class; it hides the base member of the same name.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='NoDependencyAirshipInitializer']/constructor[@name='NoDependencyAirshipInitializer' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe NoDependencyAirshipInitializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when a Java object already backs this instance, in which case no new one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			 {
				// The no-argument constructor passes null arguments and allocates no local
				// references, so no cleanup block is needed. SetHandle sits between start and
				// finish so the finishing step sees the bound wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}
		}

		/// <summary>
		/// Hands the shared peer table to the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports which Java class and managed type this level of the
		/// hierarchy stands for.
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
		/// Wraps an existing Java reference, for example native__this in the callbacks below,
		/// instead of creating a new object.
		/// </summary>
		protected NoDependencyAirshipInitializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for Java's create callback, built on first request and then reused.
		/// </summary>
		static Delegate? cb_create_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetCreate_Landroid_content_Context_Handler ()
		{
			if (cb_create_Landroid_content_Context_ == null)
				cb_create_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Landroid_content_Context_);
			return cb_create_Landroid_content_Context_;
		}

		/// <summary>
		/// Runs when Java invokes create. It wraps the borrowed instance and context, runs the
		/// virtual Create, and returns the result to Java as a new local reference.
		/// </summary>
		static IntPtr n_Create_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.NoDependencyAirshipInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Create (context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='NoDependencyAirshipInitializer']/method[@name='create' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("create", "(Landroid/content/Context;)Ljava/lang/Boolean;", "GetCreate_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.Lang.Object? Create (global::Android.Content.Context? context)
		{
			// The Java method returns java.lang.Boolean, but the result is exposed as
			// Java.Lang.Object, so reading it as a bool needs a cast or conversion.
			const string __id = "create.(Landroid/content/Context;)Ljava/lang/Boolean;";
		
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is sent as a null JNI reference; the finally block keeps the
				// context alive until the call returns.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned reference to the wrapper, so no separate
				// delete is needed.
				return global::Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for Java's dependencies callback.
		/// </summary>
		static Delegate? cb_dependencies;
#pragma warning disable 0169
		static Delegate GetDependenciesHandler ()
		{
			if (cb_dependencies == null)
				cb_dependencies = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Dependencies);
			return cb_dependencies;
		}

		/// <summary>
		/// Runs the virtual Dependencies and converts the managed list into a Java list local
		/// reference for the caller.
		/// </summary>
		static IntPtr n_Dependencies (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.NoDependencyAirshipInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Java.Lang.Class>.ToLocalJniHandle (__this.Dependencies ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='NoDependencyAirshipInitializer']/method[@name='dependencies' and count(parameter)=0]"
		[Register ("dependencies", "()Ljava/util/List;", "GetDependenciesHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Class> Dependencies ()
		{
			const string __id = "dependencies.()Ljava/util/List;";
		
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned java.util.List and takes over its local reference; its
				// elements are exposed as Java.Lang.Class.
				return global::Android.Runtime.JavaList<global::Java.Lang.Class>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
