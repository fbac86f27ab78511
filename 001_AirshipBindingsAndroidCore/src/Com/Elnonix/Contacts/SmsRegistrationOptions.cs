/*
 * Wraps a Java object that is built from an SMS sender ID and can serialize itself to a JsonValue.
 * New instances come from the static Options factory, which turns the sender ID into a Java
 * string, calls Java's options method and wraps the result. ToJsonValue calls Java's toJsonValue
 * through the shared _members table. n_ToJsonValue and its cached cb_toJsonValue delegate let Java
 * reach a managed override of ToJsonValue.
 */
using System;
using Android.Runtime;
using Com.Elnonix.Contacts;
using Java.Interop;
using ElnoNix.Json;


namespace Com.Elnonix.Contacts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='SmsRegistrationOptions']"
	[global::Android.Runtime.Register ("com/elnonix/contacts/SmsRegistrationOptions", DoNotGenerateAcw=true)]
	public partial class SmsRegistrationOptions : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='SmsRegistrationOptions']/field[@name='SENDER_ID_KEY']"
		[Register ("SENDER_ID_KEY")]
		public const string SenderIdKey = (string) "sender_id";

		/// <summary>
		/// JNI lookup cache for com/elnonix/contacts/SmsRegistrationOptions. Options and
		/// ToJsonValue both resolve their Java methods through it by "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/SmsRegistrationOptions", typeof (SmsRegistrationOptions));

		/// <summary>
		/// Null until GetToJsonValueHandler is first called, and reused after that.
		/// </summary>
		static Delegate cb_toJsonValue;

		/// <summary>
		/// Raw JNI class handle, for other code in this assembly that needs the class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, makes ToJsonValue on a managed subclass reach the Java
		/// implementation instead of the managed override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. Managed code gets new instances from Options.
		/// </summary>
		protected SmsRegistrationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='SmsRegistrationOptions']/method[@name='options' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("options", "(Ljava/lang/String;)Lcom/elnonix/contacts/SmsRegistrationOptions;", "")]
		public static unsafe global::Com.Elnonix.Contacts.SmsRegistrationOptions? Options (string? senderId)
		{
			// A null senderId reaches Java as null. The new Java string is a local reference owned
			// by this method and is deleted in finally, whether or not Java throws.
			var native_senderId = JNIEnv.NewString (senderId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_senderId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("options.(Ljava/lang/String;)Lcom/elnonix/contacts/SmsRegistrationOptions;", __args);
				// Returns null when Java returns null; otherwise the wrapper takes over the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.SmsRegistrationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// No KeepAlive is needed, because the only argument was a managed string and its
				// Java copy is released here.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_senderId);
			}
		}

		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ToJsonValue));
			return cb_toJsonValue;
		}

		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this. The override's result goes back
			// as a new local reference, or as zero for null.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.SmsRegistrationOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToJsonValue ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='SmsRegistrationOptions']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";
			// A zero-argument virtual call whose JsonValue result owns the returned local
			// reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
