/*
 * Wraps the Java RegionEvent class as a managed subclass of the Event wrapper. It adds no members
 * of its own, so EventData and Type come from Event.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Analytics.Location {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.analytics.location']/class[@name='RegionEvent']"
	[global::Android.Runtime.Register ("com/elnonix/analytics/location/RegionEvent", DoNotGenerateAcw=true)]
	public partial class RegionEvent : global::ElnoNix.Analytics.Event {
		/// <summary>
		/// Resolves this Java class by its JNI name once for the type. Both class_ref and
		/// ThresholdClass read their handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/analytics/location/RegionEvent", typeof (RegionEvent));

		/// <summary>
		/// The new keyword hides Event.class_ref, so this type reports the RegionEvent class rather
		/// than its base.
		/// </summary>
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
		/// Lets the runtime wrap a RegionEvent that already exists in Java.
		/// </summary>
		protected RegionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
