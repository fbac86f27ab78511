/*
 * Lets managed code call a Java object that implements the contact conflict listener, and lets
 * Java call a managed implementation, passing contact data and a user id string. Construction
 * validates the handle and keeps a global reference to the object's concrete class. OnConflict
 * uses it to cache its method ID, and Dispose frees it. Outgoing calls create a temporary Java
 * string for the id and delete it after the call. Incoming calls wrap both arguments without
 * taking Java's references.
 */
using System;
using Android.Runtime;

namespace Com.Elnonix.Contacts
{
	/// <java-name>
	/// com/elnonix/contacts/ContactConflictListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/elnonix/contacts/ContactConflictListener", DoNotGenerateAcw=true)]
	internal class IContactConflictListenerInvoker : global::Java.Lang.Object, IContactConflictListener {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/ContactConflictListener", typeof (IContactConflictListenerInvoker));

		static Delegate? cb_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built once and found by name through the interface's Register metadata; it wraps the n_
		/// method below with the runtime's exception handling.
		/// </summary>
		static Delegate GetOnConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_Handler ()
		{
			if (cb_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_ == null)
				cb_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_);
			return cb_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_;
		}

		/// <summary>
		/// Java owns the argument references during a callback, so the listener, the contact data
		/// and the string are all read with DoNotTransfer. The string is copied into a managed
		/// string before the managed OnConflict runs.
		/// </summary>
		static void n_OnConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_anonymousContactData, IntPtr native_namedUserId)
		{
			global::Com.Elnonix.Contacts.IContactConflictListener __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.IContactConflictListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Elnonix.Contacts.ContactData? anonymousContactData = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.ContactData> (native_anonymousContactData, JniHandleOwnership.DoNotTransfer);
			string? namedUserId = JNIEnv.GetString (native_namedUserId, JniHandleOwnership.DoNotTransfer);
			__this.OnConflict (anonymousContactData!, namedUserId!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, zero until OnConflict is first called.
		/// </summary>
		IntPtr id_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_;
		public unsafe void OnConflict (global::Com.Elnonix.Contacts.ContactData anonymousContactData, string namedUserId)
		{
			// The ID is looked up against the object's concrete class, using the signature that
			// takes contact data and a string and returns void.
			if (id_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_ == IntPtr.Zero)
				id_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onConflict", "(Lcom/elnonix/contacts/ContactData;Ljava/lang/String;)V");
			// NewString creates a local reference to a fresh Java string; it is deleted once the
			// call returns.
			IntPtr native_namedUserId = JNIEnv.NewString (namedUserId);
			JValue* __args = stackalloc JValue [2];
			// The contact data is passed through its existing handle, so no extra reference is
			// created or freed for it.
			__args [0] = new JValue (anonymousContactData);
			__args [1] = new JValue (native_namedUserId);
			JNIEnv.CallVoidMethod (Handle, id_onConflict_Lcom_elnonix_contacts_ContactData_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_namedUserId);
		}

		/// <summary>
		/// Handle of the interface class itself, used only to check incoming objects in Validate.
		/// </summary>
		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base GetObject so the result is typed as the listener interface.
		/// </summary>
		public static new IContactConflictListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IContactConflictListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle whose object does not implement the interface, naming its actual Java
		/// class in the InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.elnonix.contacts.ContactConflictListener'.");
			return handle;
		}

		/// <summary>
		/// Frees the global class reference once; zeroing the field makes a repeated Dispose skip
		/// the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor adopts the handle.
		/// </summary>
		public IContactConflictListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference. A global copy is kept for later method
			// lookups and ThresholdClass, and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
