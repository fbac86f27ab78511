/*
 * Managed peer for com/elnonix/channel/NamedUser that binds no Java methods, only the class
 * identity and handle plumbing the runtime needs to wrap Java NamedUser references.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Channel {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.channel']/class[@name='NamedUser']"
	[global::Android.Runtime.Register ("com/elnonix/channel/NamedUser", DoNotGenerateAcw=true)]
	public partial class NamedUser : global::Java.Lang.Object {
		/// <summary>
		/// The Java class is looked up through this table, and class_ref and ThresholdClass both
		/// return its handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/NamedUser", typeof (NamedUser));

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
		/// Runtime entry point for wrapping a received Java reference.
		/// </summary>
		protected NamedUser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
