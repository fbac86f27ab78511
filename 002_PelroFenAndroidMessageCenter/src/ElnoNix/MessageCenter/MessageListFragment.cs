/*
 * Wraps the Java class com/elnonix/messagecenter/MessageListFragment. It derives from the AndroidX
 * Fragment binding, so it can be used wherever a Fragment is expected. The shared peer table
 * supplies its class handle and managed type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.MessageCenter {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.messagecenter']/class[@name='MessageListFragment']"
	[global::Android.Runtime.Register ("com/elnonix/messagecenter/MessageListFragment", DoNotGenerateAcw=true)]
	public partial class MessageListFragment : global::AndroidX.Fragment.App.Fragment {
		/// <summary>
		/// Per-type peer table. This type keeps its own table, separate from the Fragment base
		/// class, so lookups target this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/messagecenter/MessageListFragment", typeof (MessageListFragment));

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
		/// Wraps an existing Java fragment handle, passing ownership handling to the Fragment base.
		/// </summary>
		protected MessageListFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
