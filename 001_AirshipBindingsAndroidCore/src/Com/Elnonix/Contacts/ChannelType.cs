/*
 * Exposes a Java enum with three constants (email, open and SMS) to C# through JNI. Each constant
 * property reads the matching static field of the Java class on every access and wraps the
 * returned reference in a managed peer. ValueOf and Values call the enum's static Java methods the
 * same way. All lookups share one peer-member table keyed to the Java class name, which also gives
 * the base class the class handle and managed type it uses for dispatch.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Contacts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ChannelType']"
	[global::Android.Runtime.Register ("com/elnonix/contacts/ChannelType", DoNotGenerateAcw=true)]
	public sealed class ChannelType : global::Java.Lang.Enum
	{

		/// <summary>
		/// The JNI class name here must match the Java class exactly, because every field and
		/// method lookup below resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/ChannelType", typeof (ChannelType));
		internal static IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference; transfer tells the
		/// wrapper whether it takes over that reference.
		/// </summary>
		internal ChannelType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ChannelType']/field[@name='EMAIL']"
		[Register ("EMAIL")]
		public static global::Com.Elnonix.Contacts.ChannelType Email {
			get {
				// The key joins the field name with its JNI type signature. TransferLocalRef hands
				// the local reference to the wrapper, so no manual delete is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ChannelType> (_members.StaticFields.GetObjectValue ("EMAIL.Lcom/elnonix/contacts/ChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ChannelType']/field[@name='OPEN']"
		[Register ("OPEN")]
		public static global::Com.Elnonix.Contacts.ChannelType Open {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ChannelType> (_members.StaticFields.GetObjectValue ("OPEN.Lcom/elnonix/contacts/ChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ChannelType']/field[@name='SMS']"
		[Register ("SMS")]
		public static global::Com.Elnonix.Contacts.ChannelType Sms {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ChannelType> (_members.StaticFields.GetObjectValue ("SMS.Lcom/elnonix/contacts/ChannelType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ChannelType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/elnonix/contacts/ChannelType;", "")]
		public static unsafe global::Com.Elnonix.Contacts.ChannelType ValueOf (string name)
		{
			// Makes a Java string local reference from the C# name. The finally block deletes it
			// even when the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf matches names exactly and case-sensitively, so "SMS" resolves but
				// "Sms" makes the Java side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/elnonix/contacts/ChannelType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ChannelType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='ChannelType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/elnonix/contacts/ChannelType;", "")]
		public static unsafe global::Com.Elnonix.Contacts.ChannelType[] Values ()
		{
			// The Java array comes back as a local reference that GetArray takes over and turns
			// into a managed array of wrapped constants.
			return (global::Com.Elnonix.Contacts.ChannelType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/elnonix/contacts/ChannelType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Elnonix.Contacts.ChannelType));
		}

	}
}
