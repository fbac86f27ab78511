/*
 * Lets managed code hold and call a Java object that implements the contact change listener
 * interface, and lets Java call a managed implementation. The constructor validates the handle,
 * then keeps a global reference to the object's concrete class. OnContactChanged uses that
 * reference to look up and cache its method ID, and Dispose releases it. n_OnContactChanged runs
 * the opposite way, forwarding a Java call to the managed implementation.
 */
using System;
using Android.Runtime;

namespace Com.Elnonix.Contacts
{
	/// <java-name>
	/// com/elnonix/contacts/ContactChangeListener
	/// </java-name>
	[global::Android.Runtime.Register ("com/elnonix/contacts/ContactChangeListener", DoNotGenerateAcw=true)]
	internal class IContactChangeListenerInvoker : global::Java.Lang.Object, IContactChangeListener {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/elnonix/contacts/ContactChangeListener", typeof (IContactChangeListenerInvoker));

		static Delegate? cb_onContactChanged;
#pragma warning disable 0169
		/// <summary>
		/// Built once and found by name through the interface's Register metadata; it wraps
		/// n_OnContactChanged with the runtime's exception handling.
		/// </summary>
		static Delegate GetOnContactChangedHandler ()
		{
			if (cb_onContactChanged == null)
				cb_onContactChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnContactChanged);
			return cb_onContactChanged;
		}

		/// <summary>
		/// Resolves the managed implementation of native__this without taking Java's reference and
		/// forwards the call.
		/// </summary>
		static void n_OnContactChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Elnonix.Contacts.IContactChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Elnonix.Contacts.IContactChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnContactChanged ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, zero until the first call of OnContactChanged.
		/// </summary>
		IntPtr id_onContactChanged;
		public unsafe void OnContactChanged ()
		{
			// The ID is looked up against the concrete class held in class_ref, not the interface
			// class.
			if (id_onContactChanged == IntPtr.Zero)
				id_onContactChanged = JNIEnv.GetMethodID (class_ref, "onContactChanged", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onContactChanged);
		}

		/// <summary>
		/// Handle of the interface class itself; Validate checks incoming objects against it.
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
		/// Hides the base GetObject so callers get the result typed as the interface.
		/// </summary>
		public static new IContactChangeListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IContactChangeListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the object's actual Java class when it does not
		/// implement the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.elnonix.contacts.ContactChangeListener'.");
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once. Zeroing it stops a second Dispose from deleting
		/// it again.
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
		/// Validate runs as the base constructor's argument, so a wrong handle is rejected before
		/// the base adopts it.
		/// </summary>
		public IContactChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference. It is promoted to a global one so it stays
			// valid for later calls, and the local is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
