/*
 * Binds the Java AirshipInitializer, which implements the AndroidX Startup IInitializer contract,
 * so managed code can create it, call it and subclass it. Managed calls to Create and Dependencies
 * go out through _members by JNI name and signature. When a managed subclass overrides them, Java
 * calls come back through the n_ callbacks. Each callback's delegate is built on first request by
 * the handler method named in its Register attribute and cached in a cb_ field. A callback finds
 * the managed peer for the Java this, runs the virtual member and returns the result as a new
 * local JNI reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

using AndroidX.Startup;

using Android.Content;
using Java.Lang;

namespace ElnoNix {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipInitializer']"
	[Register ("com/elnonix/AirshipInitializer", DoNotGenerateAcw=true)]
	public class AirshipInitializer : Java.Lang.Object, IInitializer {

		/// <summary>
		/// Hides any inherited class_ref so that this name yields the jclass for
		/// com/elnonix/AirshipInitializer.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used to wrap a Java instance that already exists; transfer decides whether the wrapper
		/// owns the reference.
		/// </summary>
		protected AirshipInitializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/AirshipInitializer", typeof (AirshipInitializer));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipInitializer']/constructor[@name='AirshipInitializer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA2011:Avoid infinite recursion", Justification = "https://github.com/xamarin/xamarin-android/issues/3992#issuecomment-392718204")]
		public unsafe AirshipInitializer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already attached to this object.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type, then takes over the local reference,
			// and only then runs the ()V constructor.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		/// <summary>
		/// Cached marshalling delegate for create; it stays null until the runtime first asks for
		/// the handler.
		/// </summary>
		static Delegate? cb_create_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through the handler name in the Register attribute on Create, not from C#
		/// code, which is why the unused-member warning is silenced around it. The delegate is
		/// built once and reused afterwards.
		/// </summary>
		static Delegate GetCreate_Landroid_content_Context_Handler ()
		{
			if (cb_create_Landroid_content_Context_ == null)
				cb_create_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Landroid_content_Context_);
			return cb_create_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point for Java calls to create on a managed subclass. DoNotTransfer leaves both
		/// incoming references owned by the Java caller. The result becomes a new local reference,
		/// or zero for null, for JNI to return.
		/// </summary>
		static IntPtr n_Create_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.AirshipInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Create (context));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipInitializer']/method[@name='create' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("create", "(Landroid/content/Context;)Ljava/lang/Boolean;", "GetCreate_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.Lang.Object? Create (Android.Content.Context? context)
		{
			// The JNI signature returns java.lang.Boolean, but this member exposes it as a plain
			// Java.Lang.Object, so callers have to cast or unwrap the value themselves.
			const string __id = "create.(Landroid/content/Context;)Ljava/lang/Boolean;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed on as a null JNI reference; it is not rejected here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper reachable until the JNI call has returned, so its
				// handle cannot be collected while Java is still using it.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for dependencies, created lazily by GetDependenciesHandler in the same
		/// way as the create delegate.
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
		/// Java-to-managed path for dependencies. JavaList.ToLocalJniHandle turns the managed IList
		/// returned by the override into a local Java list reference.
		/// </summary>
		static IntPtr n_Dependencies (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.AirshipInitializer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Java.Lang.Class>.ToLocalJniHandle (__this.Dependencies ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix']/class[@name='AirshipInitializer']/method[@name='dependencies' and count(parameter)=0]"
		[Register ("dependencies", "()Ljava/util/List;", "GetDependenciesHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Class>? Dependencies ()
		{
			const string __id = "dependencies.()Ljava/util/List;";
			JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// FromJniHandle takes over the returned local reference and exposes the Java list as
			// IList<Class>, or null if Java returned null.
			return JavaList<global::Java.Lang.Class>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
