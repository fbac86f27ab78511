/*
 * Wraps the Java Permission enum. The only constructor is internal and wraps an existing
 * reference, so managed values are wrappers around Java enum constants.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Permission {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.permission']/class[@name='Permission']"
	[global::Android.Runtime.Register ("com/elnonix/permission/Permission", DoNotGenerateAcw=true)]
	public sealed partial class Permission : global::Java.Lang.Enum {
		/// <summary>
		/// Holds the enum's Java class, looked up by JNI name once for this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/permission/Permission", typeof (Permission));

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
		/// Wraps an existing enum constant reference.
		/// </summary>
		internal Permission (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
