/*
 * Wraps the abstract Java BaseTagsAction as an abstract subclass of the managed Action wrapper. It
 * adds no members, so AcceptsArguments and Perform are inherited from Action.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Actions.Tags {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.actions.tags']/class[@name='BaseTagsAction']"
	[global::Android.Runtime.Register ("com/elnonix/actions/tags/BaseTagsAction", DoNotGenerateAcw=true)]
	public abstract partial class BaseTagsAction : global::ElnoNix.Actions.Action {
		/// <summary>
		/// Gives this type its own Java class handle, which class_ref and ThresholdClass return
		/// instead of the Action class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/actions/tags/BaseTagsAction", typeof (BaseTagsAction));

		internal static new IntPtr class_ref {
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
		/// Called by the runtime to wrap an existing Java object of a concrete subclass.
		/// </summary>
		protected BaseTagsAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
