/*
 * Wraps the Java class com/elnonix/wallet/Field so managed code can hold its instances. All type
 * plumbing comes from one shared peer table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Wallet {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.wallet']/class[@name='Field']"
	[global::Android.Runtime.Register ("com/elnonix/wallet/Field", DoNotGenerateAcw=true)]
	public partial class Field : global::Java.Lang.Object {
		/// <summary>
		/// Per-type peer table for the Java class name. The handle and threshold properties read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/wallet/Field", typeof (Field));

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
		/// Wraps an existing Java handle; transfer chooses whether the reference is adopted or left
		/// with the caller.
		/// </summary>
		protected Field (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
