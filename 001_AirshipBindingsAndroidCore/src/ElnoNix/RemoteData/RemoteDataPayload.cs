/*
 * Wraps a Java RemoteDataPayload, a record of type, timestamp, data and metadata that is assembled
 * with RemoteDataPayload.Builder. NewBuilder calls the Java static factory. Each property getter
 * calls its Java getter non-virtually and wraps the result. The three string constants mirror Java
 * static fields and are compiled into callers as literal values.
 */
using System;
using AndroidX.Work;
using Android.App;
using Android.Database;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Net;
using Java.Interop;
using ElnoNix.Json;

namespace ElnoNix.RemoteData {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']"
	[global::Android.Runtime.Register ("com/elnonix/remotedata/RemoteDataPayload", DoNotGenerateAcw=true)]
	public partial class RemoteDataPayload : global::Java.Lang.Object {
		/// <summary>
		/// Static peer members for the payload class. NewBuilder and every property getter call
		/// through them.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/remotedata/RemoteDataPayload", typeof (RemoteDataPayload));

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
		/// The runtime wraps Java payloads through this constructor, for example those returned by
		/// Builder.Build or by a parser.
		/// </summary>
		protected RemoteDataPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/field[@name='METADATA_COUNTRY']"
		[Register ("METADATA_COUNTRY")]
		public const string MetadataCountry = (string) "country";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/field[@name='METADATA_LANGUAGE']"
		[Register ("METADATA_LANGUAGE")]
		public const string MetadataLanguage = (string) "language";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/field[@name='METADATA_SDK_VERSION']"
		[Register ("METADATA_SDK_VERSION")]
		public const string MetadataSdkVersion = (string) "sdk_version";

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/method[@name='newBuilder' and count(parameter)=0]"
		[Register ("newBuilder", "()Lcom/elnonix/remotedata/RemoteDataPayload$Builder;", "")]
		public static unsafe global::ElnoNix.RemoteData.RemoteDataPayload.Builder? NewBuilder ()
		{
			// A static method with no arguments that returns a new Builder.
			const string __id = "newBuilder.()Lcom/elnonix/remotedata/RemoteDataPayload$Builder;";
			try {
				// A static call has no instance and no arguments, so null is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned builder, taking ownership of its local reference; a null Java
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/method[@name='getData' and count(parameter)=0]"
		public unsafe global::ElnoNix.Json.JsonMap? Data {
			[Register ("getData", "()Lcom/elnonix/json/JsonMap;", "")]
			get {
				// Returns the payload's data as a JsonMap, or null if Java returns null.
				const string __id = "getData.()Lcom/elnonix/json/JsonMap;";
				// Non-virtual dispatch runs the getter declared on RemoteDataPayload itself, even
				// when a Java subclass overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/method[@name='getMetadata' and count(parameter)=0]"
		public unsafe global::ElnoNix.Json.JsonMap? Metadata {
			[Register ("getMetadata", "()Lcom/elnonix/json/JsonMap;", "")]
			get {
				const string __id = "getMetadata.()Lcom/elnonix/json/JsonMap;";
				// Same pattern as Data: the getter is called non-virtually and the returned
				// reference is handed to the wrapper.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/method[@name='getTimestamp' and count(parameter)=0]"
		public unsafe long Timestamp {
			[Register ("getTimestamp", "()J", "")]
			get {
				const string __id = "getTimestamp.()J";
				// Returns the Java long directly, so there is no reference to release.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload']/method[@name='getType' and count(parameter)=0]"
		public unsafe string? Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and frees the local reference; a
				// null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
