/*
 * Wraps the Java ActionArguments class as a managed peer. It adds only the lookup data and a
 * constructor for adopting an existing Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions']/class[@name='ActionArguments']"
	[global::Android.Runtime.Register ("com/elnonix/actions/ActionArguments", DoNotGenerateAcw=true)]
	public partial class ActionArguments : global::Java.Lang.Object {
		/// <summary>
		/// Holds the ActionArguments class handle, looked up by JNI name once for the type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/ActionArguments", typeof (ActionArguments));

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
		/// Used by the runtime, for example when n_Perform wraps the arguments Java passed in.
		/// </summary>
		protected ActionArguments (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
