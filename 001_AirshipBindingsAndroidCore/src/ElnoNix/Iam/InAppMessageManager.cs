/*
 * Exposes a Java in-app message manager class to .NET and routes listener registration in both
 * directions. A managed call to AddListener passes the listener's JNI handle to the Java
 * addListener method through the shared _members lookup. When Java calls addListener on an object
 * backed by a managed subclass, the connector named in the Register attribute supplies a cached
 * delegate to n_AddListener. That delegate wraps the raw handles again and calls the virtual
 * AddListener, so a managed override runs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Iam {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elnonix.iam']/interface[@name='InAppMessageListener']"
	[Register ("com/elnonix/iam/InAppMessageListener", "", "")]
	public partial interface IInAppMessageListener : IJavaObject, IJavaPeerable {
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.iam']/class[@name='InAppMessageManager']"
	[global::Android.Runtime.Register ("com/elnonix/iam/InAppMessageManager", DoNotGenerateAcw=true)]
	public partial class InAppMessageManager : global::Java.Lang.Object {
		/// <summary>
		/// Binds the JNI class name to this managed type; every property below and each method call
		/// resolve the class handle and method IDs through this one shared object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/iam/InAppMessageManager", typeof (InAppMessageManager));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used when an existing Java object handle is wrapped; transfer says whether this peer
		/// takes over the reference or leaves it with the caller.
		/// </summary>
		protected InAppMessageManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_addListener_Lcom_elnonix_iam_InAppMessageListener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_elnonix_iam_InAppMessageListener_Handler ()
		{
			// The delegate is created on first request and then reused;
			// JNINativeWrapper.CreateDelegate wraps n_AddListener in a form that can be registered
			// with JNI.
			if (cb_addListener_Lcom_elnonix_iam_InAppMessageListener_ == null)
				cb_addListener_Lcom_elnonix_iam_InAppMessageListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_elnonix_iam_InAppMessageListener_);
			return cb_addListener_Lcom_elnonix_iam_InAppMessageListener_;
		}

		static void n_AddListener_Lcom_elnonix_iam_InAppMessageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// DoNotTransfer wraps the handles without taking ownership, because the references
			// belong to the JNI call that is in progress.
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Iam.InAppMessageManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<global::ElnoNix.Iam.IInAppMessageListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.iam']/class[@name='InAppMessageManager']/method[@name='addListener' and count(parameter)=1]"
		[Register ("addListener", "(Lcom/elnonix/iam/InAppMessageListener;)V", "GetAddListener_Lcom_elnonix_iam_InAppMessageListener_Handler")]
		public virtual unsafe void AddListener (global::ElnoNix.Iam.IInAppMessageListener? listener)
		{
			const string __id = "addListener.(Lcom/elnonix/iam/InAppMessageListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener goes to Java as a null reference; otherwise the cast requires
				// the listener to be a Java.Lang.Object so its handle can be passed.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the Java call has returned, so its handle
				// cannot be released while Java is still using it.
				global::System.GC.KeepAlive (listener);
			}
		}
	}
}
