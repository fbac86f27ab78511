/*
 * Wraps the Java class com/elnonix/util/AttributeSetConfigParser as a managed peer type. It has no
 * callable methods here, only the plumbing that ties a managed wrapper to a Java instance. That
 * plumbing is one shared peer table read by the class handle and threshold properties.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.util']/class[@name='AttributeSetConfigParser']"
	[global::Android.Runtime.Register ("com/elnonix/util/AttributeSetConfigParser", DoNotGenerateAcw=true)]
	public partial class AttributeSetConfigParser : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class name given here is what every handle and member lookup for this type
		/// resolves against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/util/AttributeSetConfigParser", typeof (AttributeSetConfigParser));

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
		/// Builds a wrapper around a Java object that already exists; transfer sets who owns the
		/// JNI reference.
		/// </summary>
		protected AttributeSetConfigParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
