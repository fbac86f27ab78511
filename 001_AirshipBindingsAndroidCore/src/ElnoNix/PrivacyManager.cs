/*
 * Managed binding for the Java PrivacyManager class that exposes no members. It provides just the
 * class registration and handle plumbing needed to wrap Java PrivacyManager references.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix']/class[@name='PrivacyManager']"
	[global::Android.Runtime.Register ("com/elnonix/PrivacyManager", DoNotGenerateAcw=true)]
	public partial class PrivacyManager : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/PrivacyManager", typeof (PrivacyManager));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members describe this binding itself, and the runtime compares them
		/// against an instance's type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PrivacyManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
