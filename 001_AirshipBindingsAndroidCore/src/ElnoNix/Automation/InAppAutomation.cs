/*
 * Exposes the Java InAppAutomation component to managed code. Shared calls a static Java method
 * and wraps the object it returns, and InAppMessageManager calls the Java getter on an instance.
 * Every call looks up its Java method by name plus JNI signature through the shared _members
 * table, which caches those lookups.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Automation {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.automation']/class[@name='InAppAutomation']"
	[global::Android.Runtime.Register ("com/elnonix/automation/InAppAutomation", DoNotGenerateAcw=true)]
	public partial class InAppAutomation : global::ElnoNix.AirshipComponent {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/automation/InAppAutomation", typeof (InAppAutomation));

		/// <summary>
		/// Hides the class_ref of AirshipComponent so that this type reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell the bound type apart from a managed subclass when it chooses
		/// between a virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected InAppAutomation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.automation']/class[@name='InAppAutomation']/method[@name='shared' and count(parameter)=0]"
		[Register ("shared", "()Lcom/elnonix/automation/InAppAutomation;", "")]
		public static unsafe global::ElnoNix.Automation.InAppAutomation? Shared ()
		{
			const string __id = "shared.()Lcom/elnonix/automation/InAppAutomation;";
			// No arguments are passed. TransferLocalRef gives the returned local reference to the
			// wrapper, and a Java null comes back as null.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.InAppAutomation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getInAppMessageManager;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first use and caches it; it is registered as the Java native for
		/// the getter and is named by the Register attribute below.
		/// </summary>
		static Delegate GetGetInAppMessageManagerHandler ()
		{
			if (cb_getInAppMessageManager == null)
				cb_getInAppMessageManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInAppMessageManager);
			return cb_getInAppMessageManager;
		}

		static IntPtr n_GetInAppMessageManager (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ElnoNix.Automation.InAppAutomation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference, or zero for null, and Java then owns
			// it.
			return JNIEnv.ToLocalJniHandle (__this.InAppMessageManager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.automation']/class[@name='InAppAutomation']/method[@name='getInAppMessageManager' and count(parameter)=0]"
		public virtual unsafe global::ElnoNix.Iam.InAppMessageManager? InAppMessageManager {
			[Register ("getInAppMessageManager", "()Lcom/elnonix/iam/InAppMessageManager;", "GetGetInAppMessageManagerHandler")] get {
				const string __id = "getInAppMessageManager.()Lcom/elnonix/iam/InAppMessageManager;";
				// For a managed subclass this call is non-virtual, so base.InAppMessageManager
				// reaches the Java getter instead of calling the override again.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Iam.InAppMessageManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
