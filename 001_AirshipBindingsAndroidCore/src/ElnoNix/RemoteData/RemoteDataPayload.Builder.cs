/*
 * Binds the Java RemoteDataPayload$Builder so C# can assemble a payload. A caller creates a
 * Builder, sets its type, timestamp, data and metadata, then calls Build to get a
 * RemoteDataPayload. Each setter forwards to its Java method through _members and wraps the
 * Builder that Java returns, so the calls can be chained. Build and each setter also have a static
 * n_ callback and a handler method that caches its delegate, so Java calls on a managed subclass
 * reach the C# override.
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
	public partial class RemoteDataPayload {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload$Builder']"
		[Register ("com/elnonix/remotedata/RemoteDataPayload$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Static peer members that resolve the Java builder class by name. Every constructor,
			/// Build and setter call below goes through them.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/remotedata/RemoteDataPayload$Builder", typeof (Builder));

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
			/// The runtime uses this to wrap an existing Java builder. transfer decides whether the
			/// new peer owns the reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload$Builder']/constructor[@name='RemoteDataPayload.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a Java object is already attached, for example when the runtime activates
				// this peer from Java, no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				// ()V is the JNI signature of the no-argument constructor that returns nothing.
				const string __id = "()V";
				// The actual runtime type is passed, so a managed subclass is matched to its own
				// Java type rather than the base builder class.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new Java reference to this peer and takes ownership of the local
				// reference before FinishCreateInstance completes construction.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed build callback.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in the Register attribute on Build; it creates the delegate
			/// once and then returns the cached one.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Runs when Java calls build on a managed subclass. It finds the peer without taking
			/// ownership and returns a new local reference to the payload that the C# Build
			/// produced.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::ElnoNix.RemoteData.RemoteDataPayload.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload$Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/elnonix/remotedata/RemoteDataPayload;", "GetBuildHandler")]
			public virtual unsafe global::ElnoNix.RemoteData.RemoteDataPayload Build ()
			{
				// The signature takes no arguments and returns a RemoteDataPayload, so null is
				// passed as the argument array below.
				const string __id = "build.()Lcom/elnonix/remotedata/RemoteDataPayload;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the payload Java returned and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Cached delegate for the setData callback.
			/// </summary>
			static Delegate cb_setData_Lcom_elnonix_json_JsonMap_;
#pragma warning disable 0169
			static Delegate GetSetData_Lcom_elnonix_json_JsonMap_Handler ()
			{
				if (cb_setData_Lcom_elnonix_json_JsonMap_ == null)
					cb_setData_Lcom_elnonix_json_JsonMap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetData_Lcom_elnonix_json_JsonMap_);
				return cb_setData_Lcom_elnonix_json_JsonMap_;
			}

			/// <summary>
			/// Java-to-managed path for setData. The JsonMap is wrapped without taking ownership,
			/// and the builder returned by the C# override goes back to Java as a new local
			/// reference.
			/// </summary>
			static IntPtr n_SetData_Lcom_elnonix_json_JsonMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
			{
				global::ElnoNix.RemoteData.RemoteDataPayload.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ElnoNix.Json.JsonMap? data = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (native_data, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetData (data!));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload$Builder']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonMap']]"
			[Register ("setData", "(Lcom/elnonix/json/JsonMap;)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;", "GetSetData_Lcom_elnonix_json_JsonMap_Handler")]
			public virtual unsafe global::ElnoNix.RemoteData.RemoteDataPayload.Builder? SetData (global::ElnoNix.Json.JsonMap? data)
			{
				// Takes a JsonMap and returns the builder, which allows chaining.
				const string __id = "setData.(Lcom/elnonix/json/JsonMap;)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null data is sent as a zero handle, which Java sees as null.
					__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the data wrapper reachable until Java has read its handle.
					global::System.GC.KeepAlive (data);
				}
			}

			/// <summary>
			/// Cached delegate for the setMetadata callback.
			/// </summary>
			static Delegate cb_setMetadata_Lcom_elnonix_json_JsonMap_;
#pragma warning disable 0169
			static Delegate GetSetMetadata_Lcom_elnonix_json_JsonMap_Handler ()
			{
				if (cb_setMetadata_Lcom_elnonix_json_JsonMap_ == null)
					cb_setMetadata_Lcom_elnonix_json_JsonMap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMetadata_Lcom_elnonix_json_JsonMap_);
				return cb_setMetadata_Lcom_elnonix_json_JsonMap_;
			}

			/// <summary>
			/// Java-to-managed path for setMetadata, handled the same way as setData: the map is
			/// wrapped without ownership and the returned builder becomes a local reference.
			/// </summary>
			static IntPtr n_SetMetadata_Lcom_elnonix_json_JsonMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_metadata)
			{
				global::ElnoNix.RemoteData.RemoteDataPayload.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ElnoNix.Json.JsonMap? metadata = global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonMap> (native_metadata, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMetadata (metadata!));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload$Builder']/method[@name='setMetadata' and count(parameter)=1 and parameter[1][@type='com.elnonix.json.JsonMap']]"
			[Register ("setMetadata", "(Lcom/elnonix/json/JsonMap;)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;", "GetSetMetadata_Lcom_elnonix_json_JsonMap_Handler")]
			public virtual unsafe global::ElnoNix.RemoteData.RemoteDataPayload.Builder? SetMetadata (global::ElnoNix.Json.JsonMap? metadata)
			{
				// Same shape as setData: a JsonMap in, the builder out.
				const string __id = "setMetadata.(Lcom/elnonix/json/JsonMap;)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null metadata map is sent as Java null.
					__args [0] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) metadata).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Holds the metadata wrapper alive across the Java call.
					global::System.GC.KeepAlive (metadata);
				}
			}

			/// <summary>
			/// Cached delegate for the setTimeStamp callback.
			/// </summary>
			static Delegate cb_setTimeStamp_J;
#pragma warning disable 0169
			static Delegate GetSetTimeStamp_JHandler ()
			{
				if (cb_setTimeStamp_J == null)
					cb_setTimeStamp_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetTimeStamp_J);
				return cb_setTimeStamp_J;
			}

			/// <summary>
			/// Here the timestamp arrives as a plain 64-bit value, so there is no reference to wrap
			/// or release.
			/// </summary>
			static IntPtr n_SetTimeStamp_J (IntPtr jnienv, IntPtr native__this, long timestamp)
			{
				global::ElnoNix.RemoteData.RemoteDataPayload.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetTimeStamp (timestamp));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload$Builder']/method[@name='setTimeStamp' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTimeStamp", "(J)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;", "GetSetTimeStamp_JHandler")]
			public virtual unsafe global::ElnoNix.RemoteData.RemoteDataPayload.Builder SetTimeStamp (long timestamp)
			{
				// J in the signature is a Java long, which matches the 64-bit C# long. Because no
				// reference is created, the method needs no try/finally.
				const string __id = "setTimeStamp.(J)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (timestamp);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Cached delegate for the setType callback.
			/// </summary>
			static Delegate cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetType_Ljava_lang_String_Handler ()
			{
				if (cb_setType_Ljava_lang_String_ == null)
					cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetType_Ljava_lang_String_);
				return cb_setType_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string into a managed string without freeing the caller's reference,
			/// then calls the C# SetType.
			/// </summary>
			static IntPtr n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
			{
				global::ElnoNix.RemoteData.RemoteDataPayload.Builder __this = global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetType (type));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.remotedata']/class[@name='RemoteDataPayload$Builder']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setType", "(Ljava/lang/String;)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;", "GetSetType_Ljava_lang_String_Handler")]
			public virtual unsafe global::ElnoNix.RemoteData.RemoteDataPayload.Builder? SetType (string? type)
			{
				const string __id = "setType.(Ljava/lang/String;)Lcom/elnonix/remotedata/RemoteDataPayload$Builder;";

				// Creates a Java string as a local reference; a null type gives a zero handle.
				// This method owns that reference.
				IntPtr native_type = JNIEnv.NewString (type);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_type);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::ElnoNix.RemoteData.RemoteDataPayload.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java string reference whether or not the call throws.
					JNIEnv.DeleteLocalRef (native_type);
				}
			}

		}
	}
}
