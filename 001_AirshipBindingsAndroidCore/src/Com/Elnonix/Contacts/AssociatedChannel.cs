/*
 * Wraps the Java AssociatedChannel class as a managed peer. It has no bound members of its own,
 * only the JNI lookup data and a constructor that wraps an existing Java object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Contacts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='AssociatedChannel']"
	[global::Android.Runtime.Register ("com/elnonix/contacts/AssociatedChannel", DoNotGenerateAcw=true)]
	public partial class AssociatedChannel : global::Java.Lang.Object {
		/// <summary>
		/// Looks up the Java class once for this type. class_ref and ThresholdClass both return its
		/// handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/AssociatedChannel", typeof (AssociatedChannel));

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
		/// The runtime calls this with a Java reference and says whether the wrapper takes
		/// ownership of it.
		/// </summary>
		protected AssociatedChannel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
