/*
 * Wraps the Java NativeBridge class as a managed peer. It carries only the class lookup data and a
 * constructor that adopts an existing Java object, with no bound methods.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Javascript {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.javascript']/class[@name='NativeBridge']"
	[global::Android.Runtime.Register ("com/elnonix/javascript/NativeBridge", DoNotGenerateAcw=true)]
	public partial class NativeBridge : global::Java.Lang.Object {
		/// <summary>
		/// Resolves NativeBridge by its JNI name once for the type. Every handle property here
		/// reads from this.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/javascript/NativeBridge", typeof (NativeBridge));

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
		/// Wraps a NativeBridge that already exists in Java; transfer says whether the wrapper owns
		/// that reference.
		/// </summary>
		protected NativeBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
