/*
 * Binds the Java Action class so managed code can both call it and subclass it. acceptsArguments
 * and perform each take two paths. The public virtual method calls into Java, while a lazily built
 * connector delegate and its n_ callback let Java reach a managed override. The third argument of
 * each Register attribute names the connector getter, which is how the runtime finds the callback
 * for a managed subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions']/class[@name='Action']"
	[global::Android.Runtime.Register ("com/elnonix/actions/Action", DoNotGenerateAcw=true)]
	public partial class Action : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/Action", typeof (Action));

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

		protected Action (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Kept in a static field so the callback delegate is built once and stays referenced while
		/// Java may still call through it.
		/// </summary>
		static Delegate? cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_;
#pragma warning disable 0169
		static Delegate GetAcceptsArguments_Lcom_elnonix_actions_ActionArguments_Handler ()
		{
			if (cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_ == null)
				cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AcceptsArguments_Lcom_elnonix_actions_ActionArguments_);
			return cb_acceptsArguments_Lcom_elnonix_actions_ActionArguments_;
		}

		/// <summary>
		/// Runs when Java calls acceptsArguments on a managed subclass. Both handles are wrapped
		/// with DoNotTransfer because the Java caller still owns those references. The managed
		/// virtual method then supplies the boolean.
		/// </summary>
		static bool n_AcceptsArguments_Lcom_elnonix_actions_ActionArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arguments)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.Action> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			return __this.AcceptsArguments (arguments);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='Action']/method[@name='acceptsArguments' and count(parameter)=1]"
		[Register ("acceptsArguments", "(Lcom/elnonix/actions/ActionArguments;)Z", "GetAcceptsArguments_Lcom_elnonix_actions_ActionArguments_Handler")]
		public virtual unsafe bool AcceptsArguments (global::ElnoNix.Actions.ActionArguments? arguments)
		{
			const string __id = "acceptsArguments.(Lcom/elnonix/actions/ActionArguments;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes IntPtr.Zero, the null Java reference.
				__args [0] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				// The virtual invoke decides between virtual and nonvirtual dispatch from the
				// declaring type. A managed override that calls base therefore reaches the Java
				// implementation instead of re-entering itself.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps the arguments wrapper alive until the Java call returns, so its handle
				// placed in __args cannot be released by finalization mid-call.
				global::System.GC.KeepAlive (arguments);
			}
		}

		static Delegate? cb_perform_Lcom_elnonix_actions_ActionArguments_;
#pragma warning disable 0169
		static Delegate GetPerform_Lcom_elnonix_actions_ActionArguments_Handler ()
		{
			if (cb_perform_Lcom_elnonix_actions_ActionArguments_ == null)
				cb_perform_Lcom_elnonix_actions_ActionArguments_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Perform_Lcom_elnonix_actions_ActionArguments_);
			return cb_perform_Lcom_elnonix_actions_ActionArguments_;
		}

		/// <summary>
		/// Java's route into a managed Perform override. It mirrors n_AcceptsArguments but has to
		/// hand an object back to Java.
		/// </summary>
		static IntPtr n_Perform_Lcom_elnonix_actions_ActionArguments_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arguments)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.Action> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var arguments = global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionArguments> (native_arguments, JniHandleOwnership.DoNotTransfer);
			// Returns the managed result as a new local reference that the Java caller receives.
			return JNIEnv.ToLocalJniHandle (__this.Perform (arguments));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.actions']/class[@name='Action']/method[@name='perform' and count(parameter)=1]"
		[Register ("perform", "(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;", "GetPerform_Lcom_elnonix_actions_ActionArguments_Handler")]
		public virtual unsafe global::ElnoNix.Actions.ActionResult? Perform (global::ElnoNix.Actions.ActionArguments? arguments)
		{
			const string __id = "perform.(Lcom/elnonix/actions/ActionArguments;)Lcom/elnonix/actions/ActionResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arguments == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arguments).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take over the local reference Java returned,
				// so no separate delete is needed here.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Actions.ActionResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same reason as in AcceptsArguments: the argument's handle must stay valid for
				// the whole Java call.
				global::System.GC.KeepAlive (arguments);
			}
		}
	}
}
