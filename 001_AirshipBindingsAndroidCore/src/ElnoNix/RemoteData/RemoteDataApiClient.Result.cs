/*
 * Exposes the Java RemoteDataApiClient$Result class to C# as a managed peer. It adds no methods of
 * its own, only the lookup members that tie the managed type to its JNI class so the runtime can
 * wrap Java instances.
 */
using System;
using AndroidX.Work;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Database;
using Android.Net;
using Java.Interop;
using ElnoNix.Json;

namespace ElnoNix.RemoteData {
	public partial class RemoteDataApiClient {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataApiClient.Result']"
		[Register ("com/elnonix/remotedata/RemoteDataApiClient$Result", DoNotGenerateAcw=true)]
		public partial class Result : global::Java.Lang.Object {
			/// <summary>
			/// Resolves the JNI class by its slash-separated name, once for the type. class_ref,
			/// JniPeerMembers, ThresholdClass and ThresholdType all read through this one shared
			/// instance.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/remotedata/RemoteDataApiClient$Result", typeof (Result));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// The runtime uses this to wrap an existing Java reference. transfer decides whether
			/// this peer takes ownership of the handle or only borrows it.
			/// </summary>
			protected Result (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
