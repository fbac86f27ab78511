/*
 * Binds the Java ChannelRegistrationPayload and its nested Builder as two separate managed peers,
 * and neither one exposes methods. Each keeps its own _members table keyed by its own JNI name,
 * with the nested one using the dollar-sign form Java gives inner classes, so handles and method
 * lookups stay apart between them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Channel {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.channel']/class[@name='ChannelRegistrationPayload']"
	[global::Android.Runtime.Register ("com/elnonix/channel/ChannelRegistrationPayload", DoNotGenerateAcw=true)]
	public partial class ChannelRegistrationPayload : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.channel']/class[@name='ChannelRegistrationPayload.Builder']"
		[global::Android.Runtime.Register ("com/elnonix/channel/ChannelRegistrationPayload$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The managed type passed here has to be Builder so that ThresholdType and
			/// ManagedPeerType report the nested class rather than the outer payload.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/ChannelRegistrationPayload$Builder", typeof (Builder));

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

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// The outer class keeps its table in a separate static field, so its class_ref resolves
		/// the outer Java class and not the Builder.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/channel/ChannelRegistrationPayload", typeof (ChannelRegistrationPayload));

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
		/// Wraps an existing Java payload reference; the transfer flag says whether the wrapper
		/// releases it later.
		/// </summary>
		protected ChannelRegistrationPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
