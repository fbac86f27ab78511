/*
 * Wraps the Java enum PromptSupport nested in AirshipNotificationManager. Each static property
 * reads the matching Java static field through the shared _members lookup and wraps the returned
 * object. ValueOf and Values call the enum's own static methods. The Java side holds the
 * constants, and this class maps them to managed objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace ElnoNix.Push {
	[Register ("com/elnonix/push/AirshipNotificationManager$PromptSupport", DoNotGenerateAcw = true)]
	public sealed class AirshipNotificationManagerPromptSupport : Java.Lang.Enum {

		[Register ("COMPAT")]
		public static AirshipNotificationManagerPromptSupport Compat {
			get {
				// The id joins the field name and its JNI type signature, which the lookup needs
				// to find the static field.
				const string __id = "COMPAT.Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;";
				// The field is read from Java on every access; nothing is stored on the managed
				// side here.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<AirshipNotificationManagerPromptSupport> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_SUPPORTED")]
		public static AirshipNotificationManagerPromptSupport NotSupported {
			get {
				const string __id = "NOT_SUPPORTED.Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<AirshipNotificationManagerPromptSupport> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SUPPORTED")]
		public static AirshipNotificationManagerPromptSupport Supported {
			get {
				const string __id = "SUPPORTED.Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<AirshipNotificationManagerPromptSupport> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared by every member below; it resolves the Java class for this type and looks up
		/// field and method ids by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/AirshipNotificationManager$PromptSupport", typeof (AirshipNotificationManagerPromptSupport));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; the transfer value says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		internal AirshipNotificationManagerPromptSupport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;", "")]
		public static unsafe AirshipNotificationManagerPromptSupport ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;";
			// The name is copied into a new Java string whose local reference must be freed, which
			// the finally block does even if the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf matches names exactly, so "Supported" finds nothing while
				// "SUPPORTED" returns Supported; a name with no match makes the Java side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<AirshipNotificationManagerPromptSupport> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;", "")]
		public static unsafe AirshipNotificationManagerPromptSupport[] Values ()
		{
			const string __id = "values.()[Lcom/elnonix/push/AirshipNotificationManager$PromptSupport;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the returned Java array into a managed array of wrappers and releases the
			// array's local reference.
			return (AirshipNotificationManagerPromptSupport[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (AirshipNotificationManagerPromptSupport));
		}
	}
}
