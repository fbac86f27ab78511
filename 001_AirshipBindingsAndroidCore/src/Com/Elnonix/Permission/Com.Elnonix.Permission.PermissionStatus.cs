/*
 * Mirrors a Java enum of permission states in managed code, exposing three of its constants. Each
 * constant can be converted to and from a JSON value and a name string. The constant properties,
 * the Value getter and the static helpers all go through the shared static _members table. That
 * table resolves fields and methods on the Java class by name and JNI signature. Each Java
 * reference that comes back is a local one, handed to GetObject, GetString or GetArray with
 * TransferLocalRef, so the conversion also frees it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Permission {

	[global::Android.Runtime.Register ("com/elnonix/permission/PermissionStatus", DoNotGenerateAcw=true)]
	public sealed class PermissionStatus : global::Java.Lang.Enum, global::ElnoNix.Json.IJsonSerializable {



		[global::Android.Runtime.Register ("DENIED")]
		public static global::Com.Elnonix.Permission.PermissionStatus Denied {
			get {
				// The static field is read on every access rather than cached. The key is the
				// field name and its type signature, joined by a dot.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus> (_members.StaticFields.GetObjectValue ("DENIED.Lcom/elnonix/permission/PermissionStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}





		[global::Android.Runtime.Register ("GRANTED")]
		public static global::Com.Elnonix.Permission.PermissionStatus Granted {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus> (_members.StaticFields.GetObjectValue ("GRANTED.Lcom/elnonix/permission/PermissionStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}





		[global::Android.Runtime.Register ("NOT_DETERMINED")]
		public static global::Com.Elnonix.Permission.PermissionStatus NotDetermined {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus> (_members.StaticFields.GetObjectValue ("NOT_DETERMINED.Lcom/elnonix/permission/PermissionStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// Returns the handle of the Java enum class held by _members, which all instances share.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050", Justification = "Types are preserved by the MarshalType on JniTypeManager.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference to a constant; the transfer value decides whether this
		/// wrapper takes ownership of that reference.
		/// </summary>
		internal PermissionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}



		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/elnonix/permission/PermissionStatus", typeof (PermissionStatus));

		public unsafe string Value {
			[global::Android.Runtime.Register ("getValue", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getValue.()Ljava/lang/String;";
				// Calls getValue on the Java constant. GetString then converts the returned Java
				// string and releases its local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		[Register("fromJson", "(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/permission/PermissionStatus;", "")]
		public static unsafe global::Com.Elnonix.Permission.PermissionStatus FromJson (global::ElnoNix.Json.JsonValue value)
		{
			const string __id = "fromJson.(Lcom/elnonix/json/JsonValue;)Lcom/elnonix/permission/PermissionStatus;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null value is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps the managed JSON wrapper, and so its handle, from being
				// collected while the Java call is still using it.
				global::System.GC.KeepAlive (value);
			}
		}



		[Register("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "")]
		public unsafe global::ElnoNix.Json.JsonValue ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			try {
				// Calls toJsonValue on this constant and wraps the resulting Java object, taking
				// ownership of its local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}



		[Register("valueOf", "(Ljava/lang/String;)Lcom/elnonix/permission/PermissionStatus;", "")]
		public static unsafe global::Com.Elnonix.Permission.PermissionStatus ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/elnonix/permission/PermissionStatus;";
			// NewString creates a local reference to a Java copy of name, and the finally block
			// deletes it even if valueOf throws. Java enum names match exactly: for example,
			// "GRANTED" yields Granted, while "granted" matches no constant and makes the Java
			// side throw.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Permission.PermissionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}



		[Register("values", "()[Lcom/elnonix/permission/PermissionStatus;", "")]
		public static unsafe global::Com.Elnonix.Permission.PermissionStatus[] Values ()
		{
			const string __id = "values.()[Lcom/elnonix/permission/PermissionStatus;";
			try {
				// values() returns a Java array. GetArray converts it into a managed
				// PermissionStatus[] and frees the local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Elnonix.Permission.PermissionStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Elnonix.Permission.PermissionStatus));
			} finally {
			}
		}

	}
}
