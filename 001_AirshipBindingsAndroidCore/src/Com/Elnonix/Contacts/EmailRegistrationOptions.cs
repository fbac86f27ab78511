/*
 * Exposes a Java email-registration options class to managed code. Four string constants mirror
 * the Java class's static key fields, and three static factories build instances on the Java side.
 * Each factory packs its arguments into a stack-allocated JNI argument array, turning a null
 * managed argument into a null Java reference. It then calls the static Java method through the
 * shared _members table and wraps the returned reference as a managed peer. ToJsonValue and its n_
 * handler form a two-way bridge: the method calls into Java, and the handler lets Java reach a
 * managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Elnonix.Contacts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']"
	[global::Android.Runtime.Register ("com/elnonix/contacts/EmailRegistrationOptions", DoNotGenerateAcw=true)]
	public class EmailRegistrationOptions : global::Java.Lang.Object, global::ElnoNix.Json.IJsonSerializable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/field[@name='COMMERCIAL_OPTED_IN_KEY']"
		[Register ("COMMERCIAL_OPTED_IN_KEY")]
		public const string CommercialOptedInKey = (string) "commercial_opted_in";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/field[@name='DOUBLE_OPT_IN_KEY']"
		[Register ("DOUBLE_OPT_IN_KEY")]
		public const string DoubleOptInKey = (string) "double_opt_in";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/field[@name='PROPERTIES_KEY']"
		[Register ("PROPERTIES_KEY")]
		public const string PropertiesKey = (string) "properties";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/field[@name='TRANSACTIONAL_OPTED_IN_KEY']"
		[Register ("TRANSACTIONAL_OPTED_IN_KEY")]
		public const string TransactionalOptedInKey = (string) "transactional_opted_in";

		/// <summary>
		/// Peer-member table for the Java class, shared by the static factory calls and the
		/// instance ToJsonValue call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/EmailRegistrationOptions", typeof (EmailRegistrationOptions));

		/// <summary>
		/// Raw JNI handle of the Java class, for other code in the assembly.
		/// </summary>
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

		/// <summary>
		/// These overrides report the declared Java class and managed type, which the base object
		/// compares with the actual instance type when choosing how to dispatch calls.
		/// </summary>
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
		/// Wraps an existing Java reference. The factories reach it through GetObject, since no
		/// public constructor is declared.
		/// </summary>
		protected EmailRegistrationOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/method[@name='commercialOptions' and count(parameter)=3 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='com.elnonix.json.JsonMap']]"
		[Register ("commercialOptions", "(Ljava/util/Date;Ljava/util/Date;Lcom/elnonix/json/JsonMap;)Lcom/elnonix/contacts/EmailRegistrationOptions;", "")]
		public static unsafe global::Com.Elnonix.Contacts.EmailRegistrationOptions? CommercialOptions (global::Java.Util.Date? commercialOptedIn, global::Java.Util.Date? transactionalOptedIn, global::ElnoNix.Json.JsonMap? properties)
		{
			// The try/finally makes the KeepAlive calls run even when the Java method throws.
			try {
				// One slot per Java parameter, in the order given by the JNI signature; the array
				// exists only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Date becomes IntPtr.Zero, which Java sees as null. Otherwise the
				// wrapper's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((commercialOptedIn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) commercialOptedIn).Handle);
				__args [1] = new JniArgumentValue ((transactionalOptedIn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transactionalOptedIn).Handle);
				__args [2] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				// Static call on the Java class. The key must match the Java method name and full
				// signature, including the return type.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("commercialOptions.(Ljava/util/Date;Ljava/util/Date;Lcom/elnonix/json/JsonMap;)Lcom/elnonix/contacts/EmailRegistrationOptions;", __args);
				// Takes ownership of the returned local reference and yields the managed peer for
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.EmailRegistrationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the three wrappers reachable until the Java call has returned, so
				// collection or finalization cannot release their handles while Java is still
				// using them.
				global::System.GC.KeepAlive (commercialOptedIn);
				global::System.GC.KeepAlive (transactionalOptedIn);
				global::System.GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/method[@name='options' and count(parameter)=2 and parameter[1][@type='com.elnonix.json.JsonMap'] and parameter[2][@type='boolean']]"
		[Register ("options", "(Lcom/elnonix/json/JsonMap;Z)Lcom/elnonix/contacts/EmailRegistrationOptions;", "")]
		public static unsafe global::Com.Elnonix.Contacts.EmailRegistrationOptions? Options (global::ElnoNix.Json.JsonMap? properties, bool doubleOptIn)
		{
			// Two-argument overload: properties in the first slot, the double-opt-in flag in the
			// second.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				// The bool goes to Java as a primitive JNI boolean (the Z in the signature), so it
				// needs no handle and no KeepAlive.
				__args [1] = new JniArgumentValue (doubleOptIn);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("options.(Lcom/elnonix/json/JsonMap;Z)Lcom/elnonix/contacts/EmailRegistrationOptions;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.EmailRegistrationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the reference-type argument has to be kept alive.
				global::System.GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/method[@name='options' and count(parameter)=3 and parameter[1][@type='java.util.Date'] and parameter[2][@type='com.elnonix.json.JsonMap'] and parameter[3][@type='boolean']]"
		[Register ("options", "(Ljava/util/Date;Lcom/elnonix/json/JsonMap;Z)Lcom/elnonix/contacts/EmailRegistrationOptions;", "")]
		public static unsafe global::Com.Elnonix.Contacts.EmailRegistrationOptions? Options (global::Java.Util.Date? transactionalOptedIn, global::ElnoNix.Json.JsonMap? properties, bool doubleOptIn)
		{
			// Three-argument overload, which adds a transactional opt-in date in front. Like the
			// two-argument form, it ends with the flag, matching the trailing Z in its signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null date is passed to Java as a null reference, the same as in
				// CommercialOptions.
				__args [0] = new JniArgumentValue ((transactionalOptedIn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transactionalOptedIn).Handle);
				__args [1] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [2] = new JniArgumentValue (doubleOptIn);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("options.(Ljava/util/Date;Lcom/elnonix/json/JsonMap;Z)Lcom/elnonix/contacts/EmailRegistrationOptions;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.EmailRegistrationOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both reference arguments stay reachable until the call has finished; the bool
				// needs no such guard.
				global::System.GC.KeepAlive (transactionalOptedIn);
				global::System.GC.KeepAlive (properties);
			}
		}

		/// <summary>
		/// Cached callback delegate, built on first request.
		/// </summary>
		static Delegate? cb_toJsonValue;
#pragma warning disable 0169
		/// <summary>
		/// Resolved by name from the connector string on ToJsonValue's Register attribute.
		/// </summary>
		static Delegate GetToJsonValueHandler ()
		{
			if (cb_toJsonValue == null)
				cb_toJsonValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJsonValue);
			return cb_toJsonValue;
		}

		/// <summary>
		/// Looks up the managed peer without taking Java's reference, runs ToJsonValue (possibly an
		/// override), and returns the result to Java as a new local reference.
		/// </summary>
		static IntPtr n_ToJsonValue (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.EmailRegistrationOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToJsonValue ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.contacts']/class[@name='EmailRegistrationOptions']/method[@name='toJsonValue' and count(parameter)=0]"
		[Register ("toJsonValue", "()Lcom/elnonix/json/JsonValue;", "GetToJsonValueHandler")]
		public virtual unsafe global::ElnoNix.Json.JsonValue? ToJsonValue ()
		{
			const string __id = "toJsonValue.()Lcom/elnonix/json/JsonValue;";

			// A managed override of this method still reaches the Java implementation from here,
			// without re-entry.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetObject takes ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::ElnoNix.Json.JsonValue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
